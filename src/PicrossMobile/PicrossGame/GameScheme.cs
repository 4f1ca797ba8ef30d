using System;
using System.Collections.Generic;

namespace PicrossMobile.PicrossGame
{
    /// <summary>
    /// Stored per cell in field. This class only ever sets Empty, Tile, Error, Flag and Locked.
    /// </summary>
    public enum BoxState : byte
    {
        Empty,
        Tile,
        Error,
        Flag,
        Locked,
        GameOver,
        Paused,
        Wait,
        Winner
    } 

    public class GameScheme
    {
        #region property
        string author = "";
        public string Author
        {
            get { return author; }
        }
        string description = "";
        public string Description
        {
            get { return description; }
        }
        bool flagMode = true;
        bool lockCellHelp = true;

        /// <summary>
        /// The solution: true marks a cell of the picture. Both arrays are indexed [x, y], column
        /// first.
        /// </summary>
        public bool[,] fieldData;
        BoxState[,] field;
        int width;
        int height;

        /// <summary>
        /// One clue list per row, all padded to the same length, so rowsTag[0].Count is the width
        /// of the clue area. This needs height of at least 1, and columnsTag needs width of at
        /// least 1.
        /// </summary>
        List<int>[] rowsTag;
        List<int>[] columnsTag;
        
        /// <summary>
        /// indexer per accedere al contenuto delle caselle
        /// </summary>
        /// <param name="x">poszione x della casella</param>
        /// <param name="y">posizione y della casella</param>
        /// <returns>ritorna lo stato della casella indicate</returns>
        public BoxState this[int x, int y]
        { get { return field[x, y]; } }

        /// <summary>
        /// proprietà per la scheme per larghezza
        /// </summary>
        public int Width
        { get { return width; } }
        /// <summary>
        /// proprietà per la scheme per altezza
        /// </summary>
        public int Height
        { get { return height; } }
        /// <summary>
        /// proprietà per bloccare le caselle accessorie
        /// </summary>
        public bool LockCellHelp
        {
            get { return lockCellHelp; }
            set { lockCellHelp = value; }
        }

        /// <summary>
        /// proprietà per la scheme per il massimo numero di righe di tag tra tutte e due i lati del scheme
        /// </summary>
        public int MaxRowsTag
        { get { return rowsTag[0].Count; } }
        /// <summary>
        /// proprietà per la scheme per il massimo numero di colonne di tag tra tutte e due i lati del scheme
        /// </summary>
        public int MaxColumnTag
        { get { return columnsTag[0].Count; } }
        /// <summary>
        ///proprietà per il gioco per segnare e cancellare le flags
        /// </summary>
        public bool FlagMode
        {
            get { return flagMode; }
            set { flagMode = value; }
        }
        #endregion

        /// <summary>
        /// Crea una scheme vuota per un nuovo gioco
        /// automaticamente il gioco considera tutti i numeri impostati a zero.
        /// </summary>
        /// <param name="width">larghezza del gioco</param>
        /// <param name="height">altezza del gioco</param>
        public GameScheme(int width, int height)
        {
            // Every character is '0', so every row and column clue is a single 0. LockHelpCell is
            // not called here, so nothing starts locked.
            Init(width, height, new string('0', width * height), "", "");
        }
   
        /// <summary>
        /// Crea una scheme vuota a partire dai dati importati
        /// </summary>
        /// <param name="file">livelli già inseriti</param>
        public GameScheme(LevelFile file)
        {
            Init(file.Width, file.Height, file.Data, file.Description, file.Author);
            // This must run after Init, because it reads fieldData and writes field. lockCellHelp
            // still holds its initial true at this point, so this call always locks.
            LockHelpCell();
        }

        /// <summary>
        /// Locks every column, then every row, that has no target cell. A cell in both an empty row
        /// and an empty column is simply set twice. Any earlier mark in such a line is overwritten.
        /// </summary>
        private void LockHelpCell()
        {
            if (!lockCellHelp)
                return;

            for (int i = 0; i < width; i++)
            {
                bool foundOne = false;
                for (int j = 0; j < height; j++)
                {
                    if (fieldData[i, j])
                    {
                        foundOne = true;
                        break;
                    }
                }
                if (!foundOne)
                {
                    for (int j = 0; j < height; j++)
                    {
                        field[i, j] = BoxState.Locked;
                    }
                }
            }
            for (int i = 0; i < height; i++)
            {
                bool foundOne = false;
                for (int j = 0; j < width; j++)
                {
                    if (fieldData[j, i])
                    {
                        foundOne = true;
                        break;
                    }
                }
                if (!foundOne)
                {
                    for (int j = 0; j < width; j++)
                    {
                        field[j, i] = BoxState.Locked;
                    }
                }
            }
        }

        /// <summary>
        /// metodo per inizzializzare i dati del gioco in base alla larghezza e altezza
        /// ad imposatare le box vuote e gli indicatori di quella da riempire
        /// </summary>
        /// <param name="width">larghezza del gioco</param>
        /// <param name="height">altezza del gioco</param>
        /// <param name="data">stringa per l'indicazione delle caselle da riempire</param>
        private void Init(int width, int height, string data, string description, string author)
        {
            this.description = description;
            this.author = author;

            this.width = width;
            this.height = height;
            field = new BoxState[width, height];
            fieldData = new bool[width, height];
            
            for (int x = 0; x < width; x++)
                for (int y = 0; y < height; y++)
                {
                    field[x, y] = BoxState.Empty;
                    // data is read row by row: cell (x, y) is character y * width + x. With width
                    // 5, cell (2, 1) is character 7. data needs at least width * height
                    // characters. Any character other than '1' is a blank cell.
                    fieldData[x, y] = data[y * width + x] == '1';
                }

            // For rows, fieldSize is the width, because each row scans width cells, and there are
            // height lists. Columns swap the two.
            rowsTag = SetTags(width, height, EnumLineType.Horizzontal);
            columnsTag = SetTags(height, width, EnumLineType.Vertical);
        }

        /// <summary>
        /// Resetta lo schema riempiendolo di caselle vuote
        /// serve per iniziare una nuova ripartita con lo stesso scheme
        /// </summary>
        public void Reset()
        {
            for (int x = 0; x < width; x++)
                for (int y = 0; y < height; y++)
                {
                    field[x, y] = BoxState.Empty;
                }
            LockHelpCell();
        }

        /// <summary>
        /// Genera i tag delle righe e colonne in base colphilate nelle fieldData
        /// </summary>
        /// <param name="fieldSize">dimendione del campo da analizzare</param>
        /// <param name="tagCount">numero di tag da stabilire</param>
        /// <param name="orientation">orientamento dello schema da 
        /// cui decidere se stabilire le rows od le columns</param>
        /// <returns>ritorna una matrice di liste indicate i tag</returns>
        private List<int>[] SetTags(int fieldSize, int tagCount, EnumLineType orientation)
        {
            // Run-length encodes each line: 11011 gives [2, 2], 00000 gives [0], and 11111 gives
            // [5]. The lists are then front-padded with zeros to the longest, so [0] becomes [0,
            // 0] and [5] becomes [0, 5].
            List<int>[] tags = new List<int>[tagCount];

            for (int pos = 0; pos < tagCount; pos++)
            {
                List<int> line = new List<int>();
                int pixel = 0, counter = 0;
                while (pixel < fieldSize)
                {
                    bool value;

                    //setto la variabile di verità in base al orientamento della scheme
                    if (orientation == EnumLineType.Horizzontal)
                        value = fieldData[pixel++, pos];
                    else
                        value = fieldData[pos, pixel++];

                    //verifico se è stato settato la box                    
                    if (value)
                        counter++;
                    else
                    {
                        // A run is closed only by a blank cell. A run that reaches the end of the
                        // line is added after the loop.
                        if (counter > 0)
                            line.Add(counter);
                        counter = 0;
                    }
                }
                
                //control: stabilisco se ho delle tags da settare
                if (counter > 0)
                    line.Add(counter);

                // A line with no runs still shows one clue, 0.
                if (line.Count == 0)
                    line.Add(0);

                //setto i tags
                tags[pos] = line;
            }

            //stabilisco la massimo numero delle righe
            int maxLines = 0;
            // Zeros are inserted at the front, so the real clues stay next to the grid and padding
            // fills the outer side.
            foreach (List<int> l in tags)            
                maxLines = Math.Max(l.Count, maxLines);            

            //facendo la seguente iterazione setto le liste a righe vuote mancnati con tag vuoti se necessario
            foreach (List<int> l in tags)
                while (l.Count < maxLines)
                    l.Insert(0, 0);


            return tags;
        }

        /// <summary>
        /// Controlla se tutte le box obiettivo sono state segnate
        /// </summary>
        /// <returns>ritorna se si hava vinto o non</returns>
        public bool CheckVictory()
        {
            // Only rows are checked: the game is won when every target cell is Tile. Error or Flag
            // marks on other cells do not block a win. The loop stops at the first incomplete row,
            // so later rows are not locked by this call.
            for (int i = 0; i < height; i++)
            {
                if (!CheckRow(i))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// True when every target cell of the row is Tile. When lockCellHelp is on, a complete row
        /// also gets all its non-target cells set to Locked, replacing any Flag or Error marks.
        /// </summary>
        public bool CheckRow(int row)
        {
            for (int j = 0; j < width; j++)
            {
                if (field[j, row] != BoxState.Tile)
                {
                    if (fieldData[j, row] == true)
                        return false;
                }
            }

            if (!lockCellHelp)
                return true;

            for (int j = 0; j < width; j++)
            {
                if (fieldData[j, row] == false)
                    field[j, row] = BoxState.Locked;
            }

            return true;
        }

        /// <summary>
        /// Same rule as CheckRow, applied down one column.
        /// </summary>
        public bool CheckColumn(int column)
        {
            for (int i = 0; i < height; i++)
            {
                if (field[column, i] != BoxState.Tile)
                {
                    if (fieldData[column, i] == true)
                        return false;
                }
            }

            if (!lockCellHelp)
                return true;

            for (int i = 0; i < height; i++)
            {
                if (fieldData[column, i] == false)
                    field[column, i] = BoxState.Locked;
            }

            return true;
        }

        /// <summary>
        /// metodo di controllo della posizione della box
        /// </summary>
        /// <param name="x">posizione casella</param>
        /// <param name="y">posizione casella</param>
        /// <param name="changed">indica se lo stato della casella è cambiato</param>
        public bool SetTile(int x, int y, out bool changed)
        {
            // Returns whether the cell belongs to the picture. changed is true only when the
            // stored state really moved, so repeating a click reports no change.
            changed = false;

            // se è giusta setto la casella a tile
            if (fieldData[x, y])
            {
                if (field[x, y] != BoxState.Tile)
                    changed = true;

                field[x, y] = BoxState.Tile;
                return true;
            }

            //controllo se posso segnare l'errore
            if (field[x, y] != BoxState.Error)
                changed = true;

            // The previous state, Flag or Locked included, is replaced here. This method does not
            // look at it.
            field[x, y] = BoxState.Error;
            return false;
        }

        /// <summary>
        /// Setta o rimuove la Flag
        /// </summary>
        /// <param name="x">posizione casella di segnaposto</param>
        /// <param name="y">posizione casella di segnaposto</param>
        public void SetFlags(int x, int y)
        {
            // In flag mode a click only places a flag on an Empty cell. Out of flag mode it only
            // removes one. Every other state is left as it is.
            if (field[x, y] == BoxState.Empty && flagMode)
                field[x, y] = BoxState.Flag;
            else if (field[x, y] == BoxState.Flag && !flagMode)
                field[x, y] = BoxState.Empty;
        }

        /// <summary>
        /// accessore per i tags delle righe se si dovesse avere il bisogno
        /// </summary>
        /// <param name="index">indice delle righe da cercare</param>
        /// <returns>ritorna la lista con i tag dela riga</returns>
        public List<int> GetRowTag(int index)
        { return rowsTag[index]; }

        /// <summary>
        /// accessore per i tags delle colonne se si dovesse avere il bisogno
        /// </summary>
        /// <param name="index">indice delle colonne da cercare</param>
        /// <returns>ritorna la lista con i tag delle colonne</returns>
        public List<int> GetColumnTag(int index)
        { return columnsTag[index]; }
    }
}

/*
 * Draws a picross board into off-screen bitmaps and maps taps on that image back to board cells.
 * The screen grid is the board plus a strip of column tags above it and a strip of row tags to its
 * left. Every method gets the cell counts and the square box size from the current
 * Game.MainGame.Field through GetScreenSize. Draw paints every cell into one of two bitmaps and
 * alternates between them. Click applies the chosen ClickType action and records which board cells
 * changed, and QuickDraw copies the last frame and repaints only those cells, so it relies on an
 * earlier Draw and a later Click.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using PicrossMobile.PicrossGame;

namespace PicrossMobile
{
    public class GameRenderer
    {
        /// <summary>
        /// Chooses what a tap on a board cell does in Click: reveal a tile, set a flag or remove
        /// one. Any other value leaves the board alone, but Click still runs its checks.
        /// </summary>
        public ClickType ClickEvent
        {
            get
            {
                return this.clickEvent;
            }
            set
            {
                clickEvent = value;
            }
        }

        private int width;
        private int height;
        private Font drawFont;
        /// <summary>
        /// Two frame buffers of the same size. flip says which one the next Draw paints into, so
        /// the bitmap returned by one call is not painted over by the next.
        /// </summary>
        private Bitmap bitA;
        private Bitmap bitB;
        private bool flip = true;
        private ClickType clickEvent;
        private Pen blackPen = new Pen(Color.Black);
        private Brush blueBrush = new SolidBrush(Color.Blue);
        private Brush whiteBrush = new SolidBrush(Color.White);
        private Brush redBrush = new SolidBrush(Color.Red);
        private Brush greenBrush = new SolidBrush(Color.Green);
        private Brush blackBrush = new SolidBrush(Color.Black);
        private Brush grayBrush = new SolidBrush(Color.Gray);
        /// <summary>
        /// Holds the board cells whose state changed during the last board tap, in screen-grid
        /// coordinates (X column, Y row, tag strips included). QuickDraw repaints only these.
        /// </summary>
        private List<Point> pointList = new List<Point>();

        /// <summary>
        /// The field must already be loaded, since GetScreenSize reads Game.MainGame.Field. Only
        /// width sets the box size; height only sizes the bitmaps.
        /// </summary>
        public GameRenderer(int width, int height)
        {
           
            this.width = width;
            this.height = height;
            bitA = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            bitB = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            int cellW, cellH, boxSize;
            GetScreenSize(out cellW, out cellH, out boxSize);
            int fontSize = 24;
            Graphics g = System.Drawing.Graphics.FromImage(bitA);
            // Starts at 24 points and shrinks one point at a time until the text "00" fits inside
            // one box in both directions, so two-digit tags fit a cell.
            while (true)
            {                
                SizeF textSize = g.MeasureString("00", new Font("Arial",fontSize, FontStyle.Regular));
                if (textSize.Width <= boxSize && textSize.Height <= boxSize)
                    break;        
                fontSize--;
            }
            g.Dispose();
            drawFont = new Font("Arial", fontSize, FontStyle.Regular);
        }

        /// <summary>
        /// Full repaint. Clearing to green gives the colour that corner cells and zero-value tags
        /// keep showing. Every screen cell is then drawn into the buffer picked by flip, and flip
        /// is toggled so consecutive calls return alternate bitmaps.
        /// </summary>
        public Bitmap Draw()
        {
            Bitmap bit;

            if (flip)
                bit = bitA;
            else
                bit = bitB;

            Graphics g = System.Drawing.Graphics.FromImage(bit);
            g.Clear(Color.Green);
            int cellW, cellH, boxSize;
            GetScreenSize(out cellW, out cellH, out boxSize);
            GameScheme scheme = Game.MainGame.Field;
            for (int j = 0; j < cellH; j++)
            {
                for (int i = 0; i < cellW; i++)
                {
                    DrawCell(g, boxSize, scheme,  j, i);
                }
            }
            g.Dispose();
            flip = !flip;
            return bit;
        }

        /// <summary>
        /// Partial repaint. It copies the bitmap returned by the previous Draw or QuickDraw into
        /// the other buffer, redraws only the pointList cells there and returns that buffer. For
        /// example, after Draw returns bitA and sets flip false, this call copies bitA into bitB,
        /// patches bitB and sets flip back to true.
        /// </summary>
        public Bitmap QuickDraw()
        {
            Bitmap bitSrc, bitDst;

            if (flip)
            {
                bitSrc = bitA;
                bitDst = bitB;
            }
            else
            {
                bitSrc = bitB;
                bitDst = bitA;
            }


            Graphics graphicSrc = System.Drawing.Graphics.FromImage(bitSrc);
            graphicSrc.DrawImage(bitDst, 0, 0);

            int cellW, cellH, boxSize;
            GetScreenSize(out cellW, out cellH, out boxSize);
            GameScheme scheme = Game.MainGame.Field;

            // Every screen cell is tested against every entry. A point is repainted once for each
            // time it appears in the list, and points outside the grid are never drawn.
            for (int j = 0; j < cellH; j++)
            {
                for (int i = 0; i < cellW; i++)
                {
                    for (int x = 0; x < pointList.Count; x++)
                    {
                        Point p = pointList[x];
                        if (p.X == i)
                        {
                            if (pointList[x].Y == j)
                            {
                                DrawCell(graphicSrc, boxSize, scheme, j, i);
                            }
                        }
                    }
                }


            }
            graphicSrc.Dispose();
            flip = !flip;
            return bitSrc;
        }

        /// <summary>
        /// Here i is the screen row and j the screen column, so pixel x is j*size and y is i*size.
        /// The top-left corner (MaxColumnTag rows by MaxRowsTag columns) is left as it is. The
        /// strip above the board shows column tags, the strip to its left shows row tags, and the
        /// rest shows board cells.
        /// </summary>
        private void DrawCell(Graphics g, int size, GameScheme scheme, int i, int j)
        {
            if ((j < scheme.MaxRowsTag) && (i < scheme.MaxColumnTag))
                return;
            if ((j >= scheme.MaxRowsTag) && (i < scheme.MaxColumnTag))
            {
                // Reads tag slot i of board column j - MaxRowsTag. A value of 0 draws nothing and
                // leaves the background showing.
                int value = scheme.GetColumnTag(j - scheme.MaxRowsTag)[i];
                if (value > 0)
                {                    
                    g.DrawRectangle(blackPen, j * size, i * size, size, size);
                    g.FillRectangle(whiteBrush, j * size + 1, i * size + 1, size - 2, size - 2);
                    // Values above 10 start at the box's left edge and others start 3 pixels in;
                    // 10 itself gets the 3-pixel offset.
                    if (value > 10)
                    {
                        g.DrawString(value.ToString(), this.drawFont, blueBrush, j * size, i * size + 1);    
                    }
                    else
                        g.DrawString(value.ToString(), this.drawFont, blueBrush, j * size + 3, i * size + 1);
                }
                return;

            }
            if ((j < scheme.MaxRowsTag) && (i >= scheme.MaxColumnTag))
            {
                // Mirrors the column tags: this reads slot j of board row i - MaxColumnTag.
                int value = scheme.GetRowTag(i - scheme.MaxColumnTag)[j];
                if (value > 0)
                {                    
                    g.DrawRectangle(blackPen, j * size, i * size, size, size);
                    g.FillRectangle(whiteBrush, j * size + 1, i * size + 1, size - 2, size - 2);
                    if (value > 10)
                    {
                        g.DrawString(value.ToString(), this.drawFont, blueBrush, j * size, i * size + 1);    
                    }
                    else
                        g.DrawString(value.ToString(), this.drawFont, blueBrush, j * size + 3, i * size + 1);
                }
                return;
            }

            else
                g.DrawRectangle(blackPen, j * size, i * size, size, size);

            // The board is indexed [column, row] once the tag strips are removed. A state not
            // listed below keeps only the outline, with whatever was beneath it.
            switch (Game.MainGame.Field[j - scheme.MaxRowsTag, i - scheme.MaxColumnTag])
            {
                case BoxState.Empty:
                    g.FillRectangle(blueBrush, j * size + 1, i * size + 1, size - 2, size - 2);
                    break;
                case BoxState.Tile:
                    g.FillRectangle(whiteBrush, j * size + 1, i * size + 1, size - 2, size - 2);
                    break;
                case BoxState.Error:
                    g.FillRectangle(blackBrush, j * size + 1, i * size + 1, size - 2, size - 2);
                    break;
                case BoxState.Flag:
                    // A flag is a red disc inset 2 pixels with no filled background, so the area
                    // around the disc keeps what was drawn before.
                    g.FillEllipse(redBrush, j * size + 2, i * size + 2, size - 4, size - 4);
                    break;
                case BoxState.Locked:
                    g.FillRectangle(grayBrush, j * size + 1, i * size + 1, size - 2, size - 2);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// cellW counts screen columns (row-tag strip plus board width) and cellH counts screen
        /// rows (column-tag strip plus board height). The box size is the panel width divided by
        /// the larger count, so cells stay square. For example, a 10 by 10 board with 5-wide strips
        /// on a 240-pixel panel gives 15 by 15 cells of 16 pixels each.
        /// </summary>
        private void GetScreenSize(out int cellW, out int cellH, out int size)
        {
            cellW = Game.MainGame.Field.MaxRowsTag + Game.MainGame.Field.Width;
            cellH = Game.MainGame.Field.MaxColumnTag + Game.MainGame.Field.Height;
            size = width / Math.Max(cellW, cellH);
        }

        /// <summary>
        /// Turns a tap in pixels into a screen cell and acts on the area it falls in. A board cell
        /// runs the ClickEvent action and returns changed, which only the Tile action can set. A
        /// tag cell puts its value in message and returns false. The corner and taps outside the
        /// grid return false with an empty message. Example: with 16-pixel boxes and 5-wide strips,
        /// a tap at (100, 40) is cell (6, 2), a column tag, so message gets slot 2 of board column
        /// 1.
        /// </summary>
        public bool Click(int x, int y, out string message)
        {
            BoxState boxS;

            message = "";
            int cellW, cellH, boxSize;
            GetScreenSize(out cellW, out cellH, out boxSize);

            int cellX = x / boxSize;
            int cellY = y / boxSize;

            if (cellX < 0 || cellX > cellW - 1 || cellY < 0 || cellY > cellH - 1)
                return false;
            
            GameScheme scheme = Game.MainGame.Field;
            if ((cellX >= scheme.MaxRowsTag) && (cellY >= scheme.MaxColumnTag))
            {
                // Snapshots every board cell before the action, indexed [column, row] like the
                // field. This lets changes anywhere on the board be found afterwards, not only at
                // the tapped cell.
                BoxState[,] before = new BoxState[scheme.Width, scheme.Height];
                for (int row = 0; row < scheme.Height; row++)
                {
                    for (int col = 0; col < scheme.Width; col++)
                    {
                        before[col, row] = scheme[col, row];
                    }
                }

                bool changed = false;

                switch (clickEvent)
                {
                    case ClickType.Tile:
                        boxS = Game.MainGame.Click(cellX - scheme.MaxRowsTag, cellY - scheme.MaxColumnTag, out changed);
                        if (boxS == BoxState.Error)
                        {
                            // Played when the revealed cell's state comes back as Error.
                            SoundPlayer.PlayError();
                        }
                        break;
                    case ClickType.Flags:
                        boxS = Game.MainGame.SetFlags(cellX - scheme.MaxRowsTag, cellY - scheme.MaxColumnTag);
                        break;
                    case ClickType.Remove:
                        boxS = Game.MainGame.DropFlags(cellX - scheme.MaxRowsTag, cellY - scheme.MaxColumnTag);
                        break;
                    default:
                        break;
                }
                // These checks run after every board tap, whatever the action, on the tapped board
                // column and row.
                Game.MainGame.Field.CheckVictory();
                Game.MainGame.Field.CheckColumn(cellX - scheme.MaxRowsTag);
                Game.MainGame.Field.CheckRow(cellY - scheme.MaxColumnTag);

                // Only board taps rebuild the list. It gets every board cell that differs from the
                // snapshot, shifted past the tag strips into screen coordinates.
                pointList.Clear();
                for (int row = 0; row < scheme.Height; row++)
                {
                    for (int col = 0; col < scheme.Width; col++)
                    {
                        if (before[col, row] != scheme[col, row])
                            pointList.Add(new Point(col + scheme.MaxRowsTag, row + scheme.MaxColumnTag));
                    }
                }
               
                return changed;
            }

            if (cellX >= scheme.MaxRowsTag && cellY < scheme.MaxColumnTag)
            {
                int value = scheme.GetColumnTag(cellX - scheme.MaxRowsTag)[cellY];
                message = value.ToString();
                return false;
            }

            if (cellX < scheme.MaxRowsTag && cellY >= scheme.MaxColumnTag)
            {
                int value = scheme.GetRowTag(cellY - scheme.MaxColumnTag)[cellX];
                message = value.ToString();
                return false;
            }

            return false;

        }
    }
        

}

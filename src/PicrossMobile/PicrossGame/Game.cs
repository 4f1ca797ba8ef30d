/*
 * Holds the single running picross game behind the static MainGame instance: the current board,
 * the life count and a timer that leaves out paused time. NewGame loads a level in the paused
 * state. StartGame or RestartGame resets the board and counters and begins play, and PauseGame and
 * ResumeGame switch between Play and Paused. Click reveals a cell, costs a life on a wrong reveal
 * and can move the state to GameOver or Winner, while SetFlags and DropFlags only mark cells.
 */
using System;

namespace PicrossMobile.PicrossGame
{
    public class Game
    {
        private static Game mainGame = new Game();
        public static Game MainGame
        {
            get
            {
                return mainGame;
            }
        }

        private Game()
        {
        }

        public bool GameOver
        {
            get
            {
                return state == EnumGameState.GameOver;
            }
        }

        public bool Winner
        {
            get
            {
                return state == EnumGameState.Winner;
            }
        }

        /// <summary>
        /// Passes straight through to the board, so a field must be loaded. StartGame and
        /// RestartGame overwrite it with GameSetting.GrayHelp.
        /// </summary>
        public bool GrayHelp
        {
            get
            {
                return field.LockCellHelp;
            }
            set
            {
                field.LockCellHelp = value;
            }
        }

        private GameScheme field;
        public GameScheme Field
        {
            get
            {
                return field;
            }
        }

        /// <summary>
        /// Starts as Paused, so TimeElapsed reads 0 and Click answers Paused until StartGame or
        /// RestartGame runs.
        /// </summary>
        private EnumGameState state = EnumGameState.Paused;
        private int startTime;
        /// <summary>
        /// Total milliseconds spent paused since the last start; TimeElapsed subtracts it from wall
        /// time.
        /// </summary>
        private int accumulatedTime;
        private int startPauseTime;//contador de pausa
        private int life;
        private int winnerTime;

        /// <summary>
        /// Returns milliseconds of play, measured from Environment.TickCount. Example: a game
        /// started at tick 10000, paused at 15000 and resumed at 18000 has accumulatedTime 3000, so
        /// at tick 20000 this returns 7000. It reads 0 while paused or after game over, and once
        /// the game is won it returns the time frozen at the win.
        /// </summary>
        public int TimeElapsed
        {
            get
            {
                switch (state)
                {
                    case EnumGameState.Play:
                        return Environment.TickCount - startTime - accumulatedTime;
                    case EnumGameState.Paused:
                        return 0;
                    case EnumGameState.GameOver:
                        return 0;
                    case EnumGameState.Winner:
                        return winnerTime;
                    default:
                        return 0;
                }

            }
        }

        public int Life
        {
            get
            {
                return life;
            }
        }

        public bool Paused
        {
            get
            {
                return state == EnumGameState.Paused;
            }
        }

        public void NewGame(LevelFile file)
        {
            field = new GameScheme(file);
            state = EnumGameState.Paused;
        }

        /// <summary>
        /// Both start methods need a field from NewGame and do nothing without one. StartGame
        /// applies the settings before resetting the board, while RestartGame resets the board
        /// first.
        /// </summary>
        public void StartGame()
        {
            if (field != null)
            {
                this.DefaultSetting();
                field.Reset();
                startTime = Environment.TickCount;
            }
        }

        public void RestartGame()
        {
            if (field != null)
            {
                field.Reset();
                DefaultSetting();
                startTime = Environment.TickCount;
            }
        }

        private void DefaultSetting()
        {
            accumulatedTime = 0;
            state = EnumGameState.Play;
            life = GameSetting.LifeCount;
            winnerTime = 0;
            startPauseTime = 0;
            field.LockCellHelp = GameSetting.GrayHelp;
        }

        public void PauseGame()
        {
            if (field != null)
            {
                if (state == EnumGameState.Play)
                {
                    state = EnumGameState.Paused;
                    startPauseTime = Environment.TickCount;
                }
            }
        }

        public void ResumeGame()
        {
            if (field != null)
            {
                if (state == EnumGameState.Paused)
                {
                    // Adds the length of this pause to the total, so the timer resumes where it
                    // stopped.
                    accumulatedTime += Environment.TickCount - startPauseTime;
                    state = EnumGameState.Play;
                }
            }
        }

        private int lastError;
        /// <summary>
        /// Refusals are checked in this order: within one second of the last mistake (Wait),
        /// paused, already won, no lives left, locked cell. Each one returns its marker state
        /// without touching the board. A reveal that SetTile rejects and that changed the cell
        /// costs one life and starts the one-second wait; reaching exactly zero lives ends the
        /// game. Victory is checked after every accepted reveal, and the method returns the cell's
        /// new state.
        /// </summary>
        public BoxState Click(int x, int y, out bool changed)
        {
            changed = false;

            if (Environment.TickCount - lastError < 1000)
                return BoxState.Wait;

            if (state == EnumGameState.Paused)
                return BoxState.Paused;

            if (state == EnumGameState.Winner)
                return BoxState.Winner;

            if (life <= 0)
                return BoxState.GameOver;

            if (field[x, y] == BoxState.Locked)
                return BoxState.Locked;

            if (field.SetTile(x, y, out changed) == false)
            {
                if (changed)
                {
                    life--;
                    lastError = Environment.TickCount;
                }
                if (life == 0)
                {
                    state = EnumGameState.GameOver;
                }

            }
                
            if (field.CheckVictory())
            {
                // Freezes the play time, because TimeElapsed returns winnerTime once the state is
                // Winner.
                winnerTime = Environment.TickCount - startTime - accumulatedTime;
                state = EnumGameState.Winner;
            }

            return field[x, y];
        }

        /// <summary>
        /// Unlike Click, flagging is not blocked by a won game or by the error wait. FlagMode stays
        /// set on the board after the call; DropFlags sets it to false before the same SetFlags
        /// call.
        /// </summary>
        public BoxState SetFlags(int x, int y)
        {
            if (state == EnumGameState.Paused)
                return BoxState.Paused;

            if (life <= 0)
                return BoxState.GameOver;

            field.FlagMode = true;
            field.SetFlags(x, y);
            return field[x, y];
        }

        public BoxState DropFlags(int x, int y)
        {
            if (state == EnumGameState.Paused)
                return BoxState.Paused;

            if (life <= 0)
                return BoxState.GameOver;

            field.FlagMode = false;
            field.SetFlags(x, y);
            return field[x, y];
        }

    }
}

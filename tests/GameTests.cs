/*
 * Plays the 5 by 3 picture below through the calls the game form makes. It clicks the picture at
 * pixel positions through GameRenderer and checks cell states, lives, the clock and best-time
 * records. All tests share the static Game.MainGame, GameSetting and RecordData, so each one
 * starts a fresh game with Begin.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using PicrossMobile.PicrossGame;
using Xunit;

namespace PicrossMobile.Tests
{
    public class GameTests
    {
        // 11011
        // 00000
        // 11111
        private const string Picture = "110110000011111";

        private GameRenderer renderer;

        public GameTests()
        {
            // These are reset for every test because xUnit builds a new instance per test, and one
            // test lowers the lives and turns gray help off.
            GameSetting.LifeCount = 5;
            GameSetting.GrayHelp = true;
            GameSetting.SoundOn = false;
        }

        // as Form1.btnBeginGame_Click starts a level
        private void Begin()
        {
            LevelFile level = new LevelFile(5, 3);
            level.Data = Picture;
            level.Description = "Test Steps";
            Game.MainGame.NewGame(level);
            Game.MainGame.StartGame();
            renderer = new GameRenderer(230, 230);
        }

        // a click on the picture at cell x, y (negative: the clues left of or above it)
        private string Click(int x, int y)
        {
            GameScheme s = Game.MainGame.Field;
            // The grid and its clues must fit in 230 pixels. With two clue rows and two clue
            // columns, max(2 + 5, 2 + 3) = 7 and size = 230 / 7 = 32, so cell (0, 0) is hit at
            // (80, 80).
            int size = 230 / Math.Max(s.MaxRowsTag + s.Width, s.MaxColumnTag + s.Height);
            string message;
            renderer.Click((x + s.MaxRowsTag) * size + size / 2, (y + s.MaxColumnTag) * size + size / 2, out message);
            return message;
        }

        private void SetPicture()
        {
            for (int i = 0; i < Picture.Length; i++)
            {
                // Row-major index i is cell (i % 5, i / 5), so i = 12 is cell (2, 2).
                if (Picture[i] == '1')
                    Click(i % 5, i / 5);
            }
        }

        [Fact]
        public void SettingThePictureWinsAndKeepsTheRecord()
        {
            RecordData.Records = new List<Record>();
            Begin();
            SetPicture();

            Assert.True(Game.MainGame.Winner);
            Assert.Equal(BoxState.Tile, Game.MainGame.Field[4, 2]);
            RecordData.SaveRecord();
            RecordData.Load();
            Record rec = RecordData.FindRecord("Test Steps");
            Assert.NotNull(rec);
            Assert.Equal(new DateTime().AddMilliseconds(Game.MainGame.TimeElapsed), rec.Time);

            Game.MainGame.PauseGame();
            Game.MainGame.ResumeGame();
            Assert.True(Game.MainGame.Winner);
        }

        [Fact]
        public void BestTimeReplacesAWorseRecordOnly()
        {
            RecordData.Records = new List<Record>();
            // A one-hour record is worse than this game's time, so saving replaces it without
            // adding a second record. The zero time set later is better, so it is kept.
            RecordData.Records.Add(new Record(new DateTime().AddHours(1), "Test Steps"));
            Begin();
            SetPicture();

            RecordData.SaveRecord();
            Assert.Single(RecordData.Records);
            DateTime won = new DateTime().AddMilliseconds(Game.MainGame.TimeElapsed);
            Assert.Equal(won, RecordData.FindRecord("Test Steps").Time);

            RecordData.FindRecord("Test Steps").Time = new DateTime();
            RecordData.SaveRecord();
            Assert.Equal(new DateTime(), RecordData.FindRecord("Test Steps").Time);
        }

        [Fact]
        public void WrongCellsCostLivesUntilGameOver()
        {
            GameSetting.LifeCount = 2;
            GameSetting.GrayHelp = false;
            Begin();

            Click(2, 0);
            Assert.Equal(BoxState.Error, Game.MainGame.Field[2, 0]);
            Assert.Equal(1, Game.MainGame.Life);
            // Cell (2, 2) is filled, yet a click right after an error is expected to do nothing.
            // The sleep below lets the next click count.
            Click(2, 2);
            Assert.Equal(BoxState.Empty, Game.MainGame.Field[2, 2]);

            Thread.Sleep(1100);
            // Picture[6] is '0', so the last life goes, the game ends and the clock is zeroed.
            Click(1, 1);
            Assert.Equal(0, Game.MainGame.Life);
            Assert.True(Game.MainGame.GameOver);
            Assert.Equal(0, Game.MainGame.TimeElapsed);
            Click(0, 0);
            Assert.Equal(BoxState.Empty, Game.MainGame.Field[0, 0]);

            Game.MainGame.RestartGame();
            Assert.Equal(2, Game.MainGame.Life);
            Assert.Equal(BoxState.Empty, Game.MainGame.Field[2, 0]);
            Thread.Sleep(1100);
        }

        [Fact]
        public void FlagsAreSetAndRemoved()
        {
            Begin();
            Click(0, 0);
            // Flags mode leaves a filled cell as Tile and puts a Flag on a blank one.
            renderer.ClickEvent = ClickType.Flags;
            Click(0, 0);
            Click(2, 0);
            Assert.Equal(BoxState.Tile, Game.MainGame.Field[0, 0]);
            Assert.Equal(BoxState.Flag, Game.MainGame.Field[2, 0]);

            renderer.ClickEvent = ClickType.Remove;
            Click(2, 0);
            Assert.Equal(BoxState.Empty, Game.MainGame.Field[2, 0]);
            Assert.Equal(5, Game.MainGame.Life);
        }

        [Fact]
        public void PauseStopsClicksAndTheClock()
        {
            Begin();
            Game.MainGame.PauseGame();
            // Clicks are ignored while paused, and the 500 ms spent paused must not reach the
            // clock.
            Click(0, 0);
            Assert.Equal(BoxState.Empty, Game.MainGame.Field[0, 0]);
            Thread.Sleep(500);

            Game.MainGame.ResumeGame();
            Assert.InRange(Game.MainGame.TimeElapsed, 0, 400);
            Click(0, 0);
            Assert.Equal(BoxState.Tile, Game.MainGame.Field[0, 0]);
        }

        [Fact]
        public void CluesCountTheRunsOfEachLine()
        {
            Begin();
            GameScheme s = Game.MainGame.Field;

            // Clue lists are padded with leading zeros: row 0, 11011, has runs 2 and 2, and column
            // 2, 0-0-1, has one run of 1.
            Assert.Equal(new List<int> { 2, 2 }, s.GetRowTag(0));
            Assert.Equal(new List<int> { 0, 0 }, s.GetRowTag(1));
            Assert.Equal(new List<int> { 0, 5 }, s.GetRowTag(2));
            Assert.Equal(new List<int> { 1, 1 }, s.GetColumnTag(0));
            Assert.Equal(new List<int> { 0, 1 }, s.GetColumnTag(2));
            // A click on a clue returns its number, and the corner left of and above the grid
            // gives an empty string.
            Assert.Equal("5", Click(-1, 2));
            Assert.Equal("1", Click(2, -1));
            Assert.Equal("", Click(-1, -1));
        }

        [Fact]
        public void GrayHelperLocksEmptyAndCompleteLines()
        {
            Begin();
            // Row 1 is blank, so gray help locks it from the start.
            Assert.Equal(BoxState.Locked, Game.MainGame.Field[3, 1]);
            // Filling (2, 2) completes column 2, so its other cells lock and clicking one costs no
            // life.
            Click(2, 2);
            Assert.Equal(BoxState.Locked, Game.MainGame.Field[2, 0]);
            Click(2, 0);
            Assert.Equal(5, Game.MainGame.Life);

            GameSetting.GrayHelp = false;
            Begin();
            Assert.Equal(BoxState.Empty, Game.MainGame.Field[3, 1]);
            Click(2, 2);
            Assert.Equal(BoxState.Empty, Game.MainGame.Field[2, 0]);
        }
    }
}

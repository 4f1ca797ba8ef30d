/*
 * Checks the bundled level list by difficulty and a save then load of one level through a stream.
 * The assembly attribute below stops xUnit from running test classes in parallel, which these
 * tests need because they share static game state and files.
 */
using System.Collections.Generic;
using System.IO;
using PicrossMobile.PicrossGame;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PicrossMobile.Tests
{
    public class LevelsTests
    {
        [Fact]
        public void LevelListHoldsTheShippedLevelsOfEachDifficulty()
        {
            // The index is the difficulty, from 0 at 5 by 5 up to 3 at 20 by 20.
            int[] sizes = { 5, 10, 15, 20 };
            for (int difficulty = 0; difficulty < sizes.Length; difficulty++)
            {
                List<LevelFile> group = Levels.Level.GetGroup(difficulty);
                Assert.NotEmpty(group);
                foreach (LevelFile level in group)
                {
                    Assert.Equal(sizes[difficulty], level.Width);
                    Assert.Equal(sizes[difficulty], level.Height);
                    // Data holds one character per cell, so its length is Width * Height.
                    Assert.Equal(level.Width * level.Height, level.Data.Length);
                }
            }
            List<string> easy = Levels.Level.GetGroup(0).ConvertAll(l => l.ToString());
            Assert.Contains("Arrow", easy);
            Assert.Contains("Heart", easy);
        }

        [Fact]
        public void LevelFileSavedThenLoadedKeepsItsPicture()
        {
            LevelFile level = new LevelFile(3, 2);
            level.Data = "101011";
            level.Description = "Steps";
            level.Author = "Tester";
            MemoryStream stream = new MemoryStream();
            level.Save(stream);
            // Rewinds so Load reads from the start of what Save wrote.
            stream.Position = 0;

            LevelFile loaded = LevelFile.Load(stream);

            Assert.Equal(3, loaded.Width);
            Assert.Equal(2, loaded.Height);
            Assert.Equal("101011", loaded.Data);
            Assert.Equal("Steps", loaded.Description);
            Assert.Equal("Tester", loaded.Author);
        }
    }
}

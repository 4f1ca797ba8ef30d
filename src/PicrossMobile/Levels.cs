/*
 * Builds one shared catalogue of picross puzzles grouped by grid size. The static field
 * initializer runs the private constructor. That constructor calls RecordData.Load, then reads
 * each *.lxm file in the Levels folder beside the executable and puts it in one of six lists by
 * its dimensions. Callers use Level to reach the catalogue and GetGroup to pick a list.
 */
using System.Collections.Generic;
using PicrossMobile.PicrossGame;
using System.IO;

namespace PicrossMobile
{
    public class Levels
    {
        List<LevelFile> levels5x5 = new List<LevelFile>();
        List<LevelFile> levels10x10 = new List<LevelFile>();
        List<LevelFile> levels15x15 = new List<LevelFile>();
        List<LevelFile> levels20x20 = new List<LevelFile>();
        List<LevelFile> levels25x25 = new List<LevelFile>();
        List<LevelFile> levelsExtra = new List<LevelFile>();

        public static Levels Level
        {
            get
            {
                return level;
            }
        }

        /// <summary>
        /// The folder is scanned only once, so files added later stay unseen until the process
        /// restarts. A file that fails to load throws here, and the first access of Level then
        /// fails with a TypeInitializationException.
        /// </summary>
        private Levels() 
        {
            levels5x5 = new List<LevelFile>();
            levels10x10 = new List<LevelFile>();
            levels15x15 = new List<LevelFile>();
            levels20x20 = new List<LevelFile>();
            levels25x25 = new List<LevelFile>();
            levelsExtra = new List<LevelFile>();
            RecordData.Load();
            string path = Program.GetPath();
            // Files arrive in the order Directory.GetFiles returns them, and that sets the order
            // within each group.
            string[] files = Directory.GetFiles(Path.Combine(path, "Levels"), "*.lxm");
            foreach (string file in files)
            {
                LevelFile f = LevelFile.Load(file);
                if ((f.Width == 5) && (f.Height == 5))
                {
                    levels5x5.Add(f);
                    continue;
                }
                else if ((f.Width == 10) && (f.Height == 10))
                {
                    levels10x10.Add(f);
                    continue;
                }
                else if ((f.Width == 15) && (f.Height == 15))
                {
                    levels15x15.Add(f);
                    continue;

                }
                else if ((f.Width == 20) && (f.Height == 20))
                {
                    levels20x20.Add(f);
                    continue;
                }
                else if ((f.Width == 25) && (f.Height == 25))
                {
                    levels25x25.Add(f);
                    continue;
                }
                else if (f.Width > 25 && f.Height > 25)
                {
                    levelsExtra.Add(f);
                }
            }


        }

        /// <summary>
        /// Maps difficulty 0 to 5 onto the 5, 10, 15, 20, 25 and extra lists, so 2 returns the
        /// 15x15 list. Any other value returns null. The shared list itself is returned, so a
        /// change made by one caller is seen by every other caller.
        /// </summary>
        public List<LevelFile> GetGroup(int difficulty)
        {
            switch (difficulty)
            {
                case 0:
                    return this.levels5x5;
                case 1:
                    return this.levels10x10;
                case 2:
                    return this.levels15x15;
                case 3:
                    return this.levels20x20;
                case 4:
                    return this.levels25x25;
                case 5:
                    return this.levelsExtra;
                default:
                    return null;
            }

        }

        private static Levels level = new Levels();

    }
}

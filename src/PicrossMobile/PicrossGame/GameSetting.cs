/*
 * Holds game options as static fields with plain getters and setters, shared by the whole process.
 * The initializers set five lives, gray help on and sound on. The values live only in memory.
 */
namespace PicrossMobile.PicrossGame
{
    public class GameSetting
    {
        private static byte lifeCount = 5;
        public static bool SoundOn
        {
            get
            {
                return GameSetting.soundOn;
            }
            set
            {
                soundOn = value;
            }
        }

        public static byte LifeCount
        {
            get
            {
                return lifeCount;
            }
            set
            {
                lifeCount = value;
            }
        }

        private static bool grayHelp = true;

        public static bool GrayHelp
        {
            get
            {
                return grayHelp;
            }
            set
            {
                grayHelp = value;
            }
        }

        private static bool soundOn = true;
    }
}

/*
 * Holds a time paired with a level name as a plain mutable object. The parameterless constructor
 * leaves the time at the default DateTime.
 */
using System;

namespace PicrossMobile
{
    public class Record
    {
        private DateTime time;
        /// <summary>
        /// Starts as an empty string rather than null when the parameterless constructor is used.
        /// </summary>
        private string levelName = "";

        public Record()
        {
        }

        public Record(DateTime time, string levelName)
        {
            this.time = time;
            this.levelName = levelName;
        }

        public DateTime Time
        {
            get
            {
                return time;
            }
            set
            {
                time = value;
            }
        }

        public string LevelName
        {
            get
            {
                return levelName;
            }
            set
            {
                levelName = value;
            }
        }
    }
}

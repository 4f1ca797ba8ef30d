/*
 * Describes one puzzle, with its width, height, cell string, description and author, and moves it
 * to and from XML with XmlSerializer. The Stream overloads do the serializing. The file-path
 * overloads open the file, pass on the stream and close it afterwards. Only the public read-write
 * properties appear in the XML.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace PicrossMobile.PicrossGame
{
    public class LevelFile
    {

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create instances during Load.
        /// </summary>
        public LevelFile()
        {
        }

        public LevelFile(int width, int height)
        {
            this.width = width;
            this.height = height;
            // Fills Data with one '0' per cell, so a 10x5 grid starts as 50 zeros.
            this.data = new String('0', width * height);
        }

        private int width;
        private int height;

        public int Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
            }
        }

        public int Height
        {
            get
            {
                return height;
            }
            set
            {
                height = value;
            }
        }

        private string data = "";

        public string Data
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
            }
        }

        private string description = "";

        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        private string author = "";

        public string Author
        {
            get
            {
                return author;
            }
            set
            {
                author = value;
            }
        }

        public void Save(Stream stream)
        {
            XmlSerializer serial = new XmlSerializer(typeof(LevelFile));
            serial.Serialize(stream, this);
        }

        public void Save(string filepath)
        {
            // FileMode.Create replaces any existing file at the path.
            using (FileStream stream = new FileStream(filepath, FileMode.Create))
            {
                Save(stream);
            }
        }

        public static LevelFile Load(Stream stream)
        {
            XmlSerializer serial = new XmlSerializer(typeof(LevelFile));
            
            return (LevelFile)serial.Deserialize(stream);
            
        }

        public static LevelFile Load(string filepath)
        {
            // FileMode.Open throws if the file does not exist, and malformed XML makes Deserialize
            // throw.
            using (FileStream stream = new FileStream(filepath, FileMode.Open))
            {
                return Load(stream);                    
            }
        }

        /// <summary>
        /// The description becomes the text shown wherever a level is turned into a string.
        /// </summary>
        public override string ToString()
        {
            return this.Description;
        }
    }
}

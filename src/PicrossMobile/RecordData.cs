/*
 * Keeps a best time per level in a static list and stores it as XML in records.xml, in the folder
 * given by Program.GetPath. Load replaces the list from the file, Save writes the whole list back,
 * and SaveRecord updates the current level's entry before saving.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using PicrossMobile.PicrossGame;
using System.IO;

namespace PicrossMobile
{
     public class RecordData
     {
         private static List<Record> records = new List<Record>();

         public static List<Record> Records
         {
             get
             {
                 return records;
             }
             set
             {
                 records = value;
             }
         }

         public static void Load()
         {
             string path = Program.GetPath();
             path = Path.Combine(path, "records.xml");
             XmlSerializer serial = new XmlSerializer(records.GetType(), new Type[] { typeof(Record) });
             if (File.Exists(path))
             {
                 using (FileStream stream = new FileStream(path, FileMode.Open))
                 {
                     records = (List<Record>)serial.Deserialize(stream);
                 }
             }
             else
                 records = new List<Record>();
         }

         /// <summary>
         /// The file is deleted and the list reloaded empty only when the file exists; otherwise
         /// the list in memory is left as it is.
         /// </summary>
         public static void Reset()
         {
             string path = Program.GetPath();
             path = Path.Combine(path, "records.xml");
             if (File.Exists(path))
             {
                 File.Delete(path);
                 Load();
             }
         }

         public static void Save()
         {
             string path = Program.GetPath();
             path = Path.Combine(path, "records.xml");
             XmlSerializer serial = new XmlSerializer(records.GetType(), new Type[] { typeof(Record) });
             // FileMode.Create overwrites any existing file, so the file holds exactly the current
             // list.
             using (FileStream stream = new FileStream(path, FileMode.Create))
             {
                 serial.Serialize(stream, records);
             }
         }

         /// <summary>
         /// The elapsed milliseconds are added to a default DateTime, so comparing times compares
         /// durations. TimeElapsed holds the play time only in the Winner state; in Paused or
         /// GameOver this stores zero. An existing record for the level, matched by
         /// Field.Description, is kept unless the new time is lower.
         /// </summary>
         public static void SaveRecord()
         {
             DateTime time = new DateTime();
             time = time.AddMilliseconds(Game.MainGame.TimeElapsed);
             Record rec = FindRecord(Game.MainGame.Field.Description);
             if (rec != null)
             {
                 if (rec.Time > time)
                     rec.Time = time;
             }
             else
             {
                 records.Add(new Record(time, Game.MainGame.Field.Description));
             }
             Save();

         }

         /// <summary>
         /// Returns the first record whose LevelName exactly equals the name, or null if there is
         /// none.
         /// </summary>
         public static Record FindRecord(string name)
         {
             foreach (Record r in records)
             {
                 if (r.LevelName == name)
                 {
                     return r;
                 }
             }
             return null;
         }
     }

}

/*
 * Stores proxy connection settings and keeps them in proxySetting.xml in the executable's folder.
 * LoadSetting and Save each build an XmlSerializer for the type and read or write the whole
 * object, so all seven public properties pass through the file together. LoadSetting can be called
 * before any Save, because a missing file only yields defaults.
 */
using System.Xml.Serialization;
using System.IO;

namespace PicrossMobile
{
    /// <summary>
    /// Each property passes straight through to its field. XmlSerializer fills a loaded object
    /// through these public setters and the implicit parameterless constructor.
    /// </summary>
    public class ProxySetting
    {
        private string password;
        private string user;
        private string domain;
        private string port;
        private string address;
        private bool ie_Setting;
        private bool proxy;

        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }

        public string User
        {
            get
            {
                return user;
            }
            set
            {
                user = value;

            }
        }

        public string Domain
        {
            get
            {
                return domain;
            }
            set
            {
                domain = value;
            }
        }

        public string Port
        {
            get
            {
                return port;
            }
            set
            {
                port = value;

            }
        }

        public string Address
        {
            get
            {
                return address;
            }
            set
            {
                address = value;
            }
        }

        public bool IE_Setting
        {
            get
            {
                return ie_Setting;
            }
            set
            {
                ie_Setting = value;
            }
        }

        public bool Proxy
        {
            get
            {
                return proxy;

            }
            set
            {
                proxy = value;
            }
        }

        /// <summary>
        /// If the file is missing, this returns a new object whose strings are null and whose flags
        /// are false. If the file exists, the deserialized object replaces that default completely,
        /// and malformed XML throws.
        /// </summary>
        public static ProxySetting LoadSetting()
        {
            string path = Program.GetPath();
            path = Path.Combine(path, "proxySetting.xml");
            ProxySetting obj = new ProxySetting();
            XmlSerializer serial = new XmlSerializer(obj.GetType());
            if (File.Exists(path))
            {
                using (FileStream stream = new FileStream(path, FileMode.Open))
                {
                    obj = (ProxySetting)serial.Deserialize(stream);
                }
            }
            return obj;
        }

        /// <summary>
        /// FileMode.Create overwrites any earlier file, so the XML holds only the latest saved
        /// values.
        /// </summary>
        public void Save()
        {
            string path = Program.GetPath();
            path = Path.Combine(path, "proxySetting.xml");
            XmlSerializer serial = new XmlSerializer(this.GetType());
            using (FileStream stream = new FileStream(path, FileMode.Create))
            {
                serial.Serialize(stream, this);
            }
        }


    }
}

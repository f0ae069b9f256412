/*
 * Persists a remembered tone folder and a list of tone assignments as XML, in settings.xml inside
 * a wToneManager subfolder of the user's application-data folder. Save serializes the current
 * instance's public properties. Load reads the file back and copies its values onto the current
 * instance, so callers create a Settings and call Load before reading it. ToneListItem records a
 * ToneMode, a tone file path and an optional argument, and formats itself for display.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace wToneManager.Classes
{
    [Serializable]
    public class Settings
    {
        private string tonesDirectory;
        private List<ToneListItem> toneItems;

        public string TonesDirectory
        {
            get { return tonesDirectory; }
            set { tonesDirectory = value; }
        }

        public List<ToneListItem> ToneItems
        {
            get { return toneItems; }
            set { toneItems = value; }
        }

        public void Save()
        {
            // Serializes to an in-memory string first, with invariant culture, and only then opens
            // the file; StreamWriter overwrites any existing settings.xml.
            XmlSerializer ser = new XmlSerializer(this.GetType());
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            StringWriter sw = new StringWriter(sb, System.Globalization.CultureInfo.InvariantCulture);
            ser.Serialize(sw, this);
            string str = sb.ToString();

            if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\wToneManager"))
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\wToneManager");

            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\wToneManager\\settings.xml";
            using (StreamWriter sw2 = new StreamWriter(path))
                sw2.Write(str);
        }

        public void Load()
        {
            Settings set;
            StreamReader sr = null;
            // Any failure here, such as a missing file or malformed XML, falls to the catch, which
            // leaves an empty directory and an empty tone list.
            try
            {
                sr = new StreamReader(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\wToneManager\\settings.xml");
                string xml = sr.ReadToEnd();
                StringReader re = new StringReader(xml);
                XmlSerializer ser = new XmlSerializer(typeof(Settings));
                set = (Settings)ser.Deserialize(re);
                sr.Close();                
            }
            catch
            {
                set = new Settings();
                set.TonesDirectory = "";
                set.ToneItems = new List<ToneListItem>();
                if (sr != null)
                    sr.Close();
            }           
            this.TonesDirectory = set.TonesDirectory;
            // A new list is built so this instance does not share the deserialized object's list.
            this.ToneItems = new List<ToneListItem>();
            this.ToneItems.AddRange(set.ToneItems);
        }
    }

    public enum ToneMode : int { AllKnown = 0, Group = 1, Contact = 2 }

    [Serializable]
    public class ToneListItem
    {
        private ToneMode mode;

        public ToneMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }
        private string tone;

        public string Tone
        {
            get { return tone; }
            set { tone = value; }
        }
        private string argument;

        public string Argument
        {
            get { return argument; }
            set { argument = value; }
        }

        /// <summary>
        /// Builds a short mode label, appends ":Argument" when one is set, then " - " and the
        /// tone's file name after the last backslash, or a placeholder when no tone is set; e.g.
        /// Group, Argument "Family", Tone "\Windows\ring.wav" gives "Гр:Family - ring.wav".
        /// </summary>
        public override string ToString()
        {
            string str = "";
            switch (this.mode)
            {
                case ToneMode.AllKnown:
                    str = "Изв";
                    break;
                case ToneMode.Contact:
                    str = "Конт";
                    break;
                case ToneMode.Group:
                    str = "Гр";
                    break;
                default:
                    break;
            }
            if (!string.IsNullOrEmpty(this.Argument))
                str += ":" + this.Argument;
            str += " - " + (string.IsNullOrEmpty(this.Tone) ? "<Нет>" : this.Tone.Substring(this.Tone.LastIndexOf("\\") + 1));
            return str;
        }
    }
}

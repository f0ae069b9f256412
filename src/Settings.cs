/*
 * Persists the tones directory and the list of tone items as XML in a wToneManager folder under
 * the user's application data directory. Save serializes the current instance into a string and
 * then writes it to settings.xml. Load reads that file back and copies its values onto this same
 * instance rather than returning a new object. If reading or deserializing fails for any reason,
 * Load leaves the instance with an empty directory string and an empty list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Globalization;

namespace wToneManager
{
	[Serializable]
	public class Settings
	{
		private string _TonesDirectory;
		private List<ToneListItem> _ToneItems;

		public string TonesDirectory
		{
			get { return _TonesDirectory; }
			set { _TonesDirectory = value; }
		}

		public List<ToneListItem> ToneItems
		{
			get { return _ToneItems; }
			set { _ToneItems = value; }
		}

		public void Save()
		{
			XmlSerializer serializer = new XmlSerializer(this.GetType());
			StringBuilder builder = new StringBuilder();
			// Invariant culture keeps any culture-sensitive formatting in the written XML the same
			// whatever the user's regional settings are.
			StringWriter swriter = new StringWriter(builder, CultureInfo.InvariantCulture);

			serializer.Serialize(swriter, this);

			string xmlText = builder.ToString();
						
			// The folder must exist before the StreamWriter below can create settings.xml inside
			// it.
			if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\wToneManager"))
				Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\wToneManager");

			using (StreamWriter fileWriter = new StreamWriter(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\wToneManager\\settings.xml"))
				fileWriter.Write(xmlText);
		}

		public void Load()
		{
			Settings sett;
			try
			{
				StreamReader fileReader = new StreamReader(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\wToneManager\\settings.xml");
				string xmlText = fileReader.ReadToEnd();
				fileReader.Close();
				StringReader stringReader = new StringReader(xmlText);
				XmlSerializer serializer = new XmlSerializer(typeof(Settings));
				sett = (Settings)serializer.Deserialize(stringReader);
			}
			catch
			{
				// Reached when the file is missing or is not valid XML for this type, so a first
				// run starts from these defaults.
				sett = new Settings();
				sett.TonesDirectory = "";
				sett.ToneItems = new List<ToneListItem>();				
			}

			this.TonesDirectory = sett.TonesDirectory;
			// Builds a new list and copies items into it, so this instance does not share the
			// deserialized object's list.
			this.ToneItems = new List<ToneListItem>();
			this.ToneItems.AddRange(sett.ToneItems);			
		}
	}
}

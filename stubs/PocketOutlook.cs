// Stand-in for Microsoft.WindowsMobile.PocketOutlook, the device's contact store. The contacts
// are kept in the plain file \pim.txt (UTF-8), one contact a line, its fields separated by tabs:
// FirstName, MiddleName, LastName, Nickname, Categories, RingTone.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    public class OutlookSession : IDisposable
    {
        internal const string StoreFile = @"\pim.txt";

        public ContactFolder Contacts
        {
            get { return new ContactFolder(); }
        }

        // The store file is open only while it is read or written, so a session holds nothing.
        public void Dispose()
        {
        }
    }

    public class ContactFolder
    {
        public ContactCollection Items
        {
            get { return new ContactCollection(File.ReadAllLines(OutlookSession.StoreFile)); }
        }
    }

    public class ContactCollection
    {
        private readonly List<Contact> contacts = new List<Contact>();

        internal ContactCollection(string[] lines)
        {
            for (int i = 0; i < lines.Length; i++)
                contacts.Add(new Contact(i, lines[i].Split('\t')));
        }

        public int Count
        {
            get { return contacts.Count; }
        }

        public Contact this[int index]
        {
            get { return contacts[index]; }
        }
    }

    public class Contact
    {
        private readonly int line;

        internal Contact(int line, string[] fields)
        {
            this.line = line;
            FirstName = fields[0];
            MiddleName = fields[1];
            LastName = fields[2];
            Nickname = fields[3];
            Categories = fields[4];
            RingTone = fields[5];
        }

        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Nickname { get; set; }
        public string Categories { get; set; }
        public string RingTone { get; set; }

        /// <summary>
        /// Writes this contact's fields back to its own line of the store.
        /// </summary>
        public void Update()
        {
            string[] lines = File.ReadAllLines(OutlookSession.StoreFile);
            lines[line] = string.Join("\t", FirstName, MiddleName, LastName, Nickname, Categories, RingTone);
            File.WriteAllLines(OutlookSession.StoreFile, lines);
        }
    }
}

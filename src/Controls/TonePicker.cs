/*
 * A user control that lets the user choose a tone file from a combo box of ListItem entries, whose
 * Text is shown and whose Value holds the file path. The browse button opens a file dialog at the
 * folder remembered in Settings, adds and selects the chosen file, and saves its folder back.
 * Selecting an entry enables the play button only if the entry has a path, and play opens that
 * path through the shell.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using WinMobControls;
using wToneManager.Classes;
using System.Collections.ObjectModel;

namespace wToneManager.Controls
{
    public partial class TonePicker : UserControl
    {
        private string _Filter = null;

        public TonePicker()
        {
            InitializeComponent();
            ibPlayStop.Image = Properties.Resources.play;
        }

        public void AddTone(string Text, string Path)
        {
            ListItem item = new ListItem(Text, Path);
            cbTone.Items.Add(item);
        }

        /// <summary>
        /// Removes only the first entry whose Text matches; throws if none does.
        /// </summary>
        public void RemoveTone(string Text)
        {
            for (int i = 0; i < cbTone.Items.Count; i++)
            {
                if ((cbTone.Items[i] as ListItem).Text == Text)
                {
                    cbTone.Items.RemoveAt(i);
                    return;
                }
            }
            throw new Exception("Элемент не найден!");
        }

        public void ClearTones()
        {
            cbTone.Items.Clear();
        }

        /// <summary>
        /// Returns a snapshot; later changes to the combo box are not reflected.
        /// </summary>
        public ReadOnlyCollection<ListItem> Tones
        {
            get
            {
                List<ListItem> ret = new List<ListItem>();
                foreach (var item in cbTone.Items)
                {
                    ret.Add(item as ListItem);
                }
                return ret.AsReadOnly();
            }
        }

        public ListItem SelectedTone
        {
            get
            {
                return (cbTone.SelectedItem as ListItem);
            }
            // ListItem does not override Equals, so only an instance already in the list is
            // selected.
            set
            {
                cbTone.SelectedItem = value;
            }
        }

        public string Filter
        {
            get
            {
                if (string.IsNullOrEmpty(_Filter))
                    return "*.mp3|*.wma|*.wav|*.mid";
                else
                    return _Filter;
            }
            set
            {
                this._Filter = value;
            }
        }

        /// <summary>
        /// Settings is reloaded on every click and saved with its loaded tone items, so only
        /// TonesDirectory changes. Each pick adds a new entry even if the file is already listed.
        /// For "\Tones\a.mp3" the entry text is "a.mp3" and the saved folder "\Tones".
        /// </summary>
        private void btnPickTone_Click(object sender, EventArgs e)
        {
            OpenFileDialogEx dlg = new OpenFileDialogEx();
            dlg.Filter = Filter;
            dlg.FileName = "";
            Settings sets = new Settings();
            sets.Load();
            if (System.IO.Directory.Exists(sets.TonesDirectory))
            {
                dlg.StartDir = sets.TonesDirectory;
            }
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ListItem li = new ListItem(dlg.FileName.Substring(dlg.FileName.LastIndexOf("\\") + 1), dlg.FileName);
                cbTone.Items.Add(li);
                cbTone.SelectedItem = li;
                sets.TonesDirectory = dlg.FileName.Substring(0, dlg.FileName.LastIndexOf("\\"));
                sets.Save();
            }
        }

        private void cbTone_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListItem selected = cbTone.SelectedItem as ListItem;
            ibPlayStop.Enabled = (selected != null && !string.IsNullOrEmpty(selected.Value));
        }

        /// <summary>
        /// Relies on the button being enabled only when the selected entry has a path.
        /// </summary>
        private void ibPlayStop_Click(object sender, EventArgs e)
        {
            ProcessStartInfo pi = new ProcessStartInfo();
            pi.FileName = (cbTone.SelectedItem as ListItem).Value;
            pi.UseShellExecute = true;
            Process.Start(pi);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

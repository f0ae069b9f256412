/*
 * Builds a list of ringtone rules and applies them to Pocket Outlook contacts and to the default
 * ring tone. On load it fills the contact and group pickers from the contact store, the tone
 * picker from sound files in two system folders, and the rule list from saved Settings. The add
 * panel turns the checked mode, its target and a tone into a ToneListItem, and the list can be
 * reordered or trimmed. Apply walks the list top to bottom, so later rules overwrite earlier ones,
 * then saves the list back to Settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WinMobControls;
using System.IO;
using Microsoft.Win32;
using Microsoft.WindowsMobile.PocketOutlook;
using wToneManager.Classes;

namespace wToneManager
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Used both as the file dialog filter and, split on the bar, as the three search patterns
        /// FillTones passes to Directory.GetFiles.
        /// </summary>
        private const string soundFilter = "*.mp3|*.wma|*.wav";

        /// <summary>
        /// Expanded height of panAdd, read on load before any collapse so ibHider_Click can restore
        /// it.
        /// </summary>
        private int addHeight;
        /// <summary>
        /// Created in mainForm_Load and closed in mainForm_Closed; the preview button and the
        /// play-state handler share it.
        /// </summary>
        private WMPLib.WindowsMediaPlayer wmp;

        public mainForm()
        {
            InitializeComponent();
        }

        private void mainForm_Load(object sender, EventArgs e)
        {
            wmp = new WMPLib.WindowsMediaPlayer();
            wmp.PlayStateChange += new WMPLib.PlayStateChangeHandler(wmp_PlayStateChange);
            addHeight = panAdd.Height;

            // Each radio button carries its ToneMode in Tag, which btnAddRule_Click reads from
            // whichever one is checked.
            rbContact.Tag = ToneMode.Contact;
            rbGroup.Tag = ToneMode.Group;
            rbAllKnown.Tag = ToneMode.AllKnown;
            rbAllUnknown.Tag = ToneMode.AllUnknown;
            foreach (Control c in panAdd.Controls)
                if (c is RadioButton)
                    (c as RadioButton).CheckedChanged += new EventHandler(CategoryRadioButton_CheckedChanged);

            ibHider.Image = Properties.Resources.arrowup;
            ibItemUp.Image = Properties.Resources.longarrowup;
            ibItemDown.Image = Properties.Resources.longarrowdown;
            ibItemDelete.Image = Properties.Resources.delete;
            ibPlayStop.Image = Properties.Resources.play;

            // Contacts are read once here: each display string goes to cbContacts, and each
            // category goes to cbGroups only if it is not already there, so every group appears
            // once.
            OutlookSession session = new OutlookSession();
            ContactCollection cArr = session.Contacts.Items;
            for (int i = 0; i < cArr.Count; i++)
            {
                cbContacts.Items.Add(GetContactString(cArr[i]));
                foreach (string g in GetContactGroups(cArr[i]))
                    if (!cbGroups.Items.Contains(g))
                        cbGroups.Items.Add(g);
            }
            session.Dispose();

            FillSystemTones();

            // Saved rules are loaded last and appended to lbData in their saved order.
            var settings = new Settings();
            settings.Load();
            ApplySettings(settings);
        }

        /// <summary>
        /// When playback reaches the end, the button returns to its play image and "P" tag, so the
        /// next click starts playback again.
        /// </summary>
        private void wmp_PlayStateChange(int NewState)
        {
            if (NewState == (int)WMPLib.WMPPlayState.wmppsMediaEnded)
            {
                ibPlayStop.Image = Properties.Resources.play;
                ibPlayStop.Tag = "P";
                wmp.controls.stop();
            }
        }

        private void CategoryRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Only the picker that belongs to the sender radio stays enabled; the two modes
            // without a target leave both pickers disabled.
            cbContacts.Enabled = sender.Equals(rbContact);
            cbGroups.Enabled = sender.Equals(rbGroup);
        }

        private void ibHider_Click(object sender, EventArgs e)
        {
            // A panAdd height of 4 marks the collapsed state. A click toggles between 4 and
            // addHeight and swaps the arrow image, then realigns the list buttons.
            ibHider.Image = (panAdd.Height == 4) ? Properties.Resources.arrowup : Properties.Resources.arrowdown;
            panAdd.Height = (panAdd.Height == 4) ? addHeight : 4;
            RecalcItemButtons();
        }

        private void RecalcItemButtons()
        {
            // Pins the down button to the list's bottom and centres delete between up and down.
            // With lbData.Top 0, a client height of 100, up at 0 and heights 27 and 15, down goes
            // to 100-27 = 73 and delete goes to 27 + (73-27-15)/2 = 42.
            ibItemDown.Top = lbData.Top + lbData.ClientSize.Height - ibItemDown.Height;
            ibItemDelete.Top = ibItemUp.Top + ibItemUp.Height + (ibItemDown.Top - ibItemUp.Top - ibItemUp.Height - ibItemDelete.Height) / 2;
        }

        private void btnAddRule_Click(object sender, EventArgs e)
        {
            if (rbContact.Checked && cbContacts.SelectedItem == null)
            {
                MessageBox.Show("Не выбран контакт!");
                return;
            }
            if (rbGroup.Checked && cbGroups.SelectedItem == null)
            {
                MessageBox.Show("Не выбрана группа!");
                return;
            }
            if (cbTone.SelectedItem == null)
            {
                MessageBox.Show("Не выбрана мелодия!");
                return;
            }
            var item = new ToneListItem();

            // The mode comes from the Tag of the checked radio button, set in mainForm_Load.
            foreach (Control c in panAdd.Controls)
                if (c is RadioButton && (c as RadioButton).Checked)
                    item.Mode = (ToneMode)c.Tag;

            item.Tone = (cbTone.SelectedItem as ListItem).Value;
            // Argument holds the contact display string or the group name, and is null for the two
            // modes that have no target; btnApply_Click compares it against the same generated
            // strings.
            item.Argument = (rbContact.Checked) ? cbContacts.SelectedItem.ToString() :
                            (rbGroup.Checked) ? cbGroups.SelectedItem.ToString() : null;

            lbData.Items.Add(item);
        }

        private void ibItemDelete_Click(object sender, EventArgs e)
        {
            if (lbData.SelectedItem == null)
                return;
            lbData.Items.Remove(lbData.SelectedItem);
            // The selection is gone after removal, so the move and delete buttons stay off until
            // lbData_SelectedIndexChanged re-enables them.
            ibItemDelete.Enabled = ibItemDown.Enabled = ibItemUp.Enabled = false;
        }

        private void ibItemUp_Click(object sender, EventArgs e)
        {
            if (lbData.SelectedItem == null || lbData.SelectedIndex == 0)
                return;

            var val = lbData.SelectedItem;
            var ind = lbData.SelectedIndex;

            // Removing the item, reinserting it one place higher and reselecting it swaps it with
            // its neighbour, so an item at index 2 lands at 1.
            lbData.Items.Remove(val);
            lbData.Items.Insert(ind - 1, val);
            lbData.SelectedItem = val;
        }

        private void ibItemDown_Click(object sender, EventArgs e)
        {
            if (lbData.SelectedItem == null || lbData.SelectedIndex == (lbData.Items.Count - 1))
                return;

            var val = lbData.SelectedItem;
            var ind = lbData.SelectedIndex;

            // Same swap one place lower; the guard above keeps the last item from moving past the
            // end.
            lbData.Items.Remove(val);
            lbData.Items.Insert(ind + 1, val);
            lbData.SelectedItem = val;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            RegistryKey k;
            OutlookSession session;
            ContactCollection cArr;
            Contact c;
            bool doMod;

            // Rules run in list order, so a later rule overwrites a tone that an earlier rule set
            // for the same contact.
            foreach (ToneListItem item in lbData.Items)
            {
                if (item.Mode == ToneMode.AllUnknown)
                {
                    // Default mode writes the tone path to the Sound value of this current-user
                    // key and does not touch contacts.
                    k = Registry.CurrentUser.OpenSubKey(@"ControlPanel\Sounds\RingTone0", true);
                    k.SetValue("Sound", item.Tone);
                    k.Close();
                }
                else
                {
                    // Every other mode opens its own Outlook session and tests each contact
                    // against the rule.
                    session = new OutlookSession();
                    cArr = session.Contacts.Items;
                    for (int i = 0; i < cArr.Count; i++)
                    {
                        c = cArr[i];
                        doMod = false;
                        doMod = doMod || (item.Mode == ToneMode.AllKnown);
                        // A contact rule matches on the generated display string, so every contact
                        // whose names build the same string is changed.
                        doMod = doMod || (item.Mode == ToneMode.Contact && item.Argument == GetContactString(c));
                        doMod = doMod || (item.Mode == ToneMode.Group && GetContactGroups(c).Contains(item.Argument));
                        if (doMod)
                        {
                            c.RingTone = item.Tone;
                            c.Update();
                        }
                    }
                    session.Dispose();
                }
            }

            // Only the saved rule list is replaced with lbData's items; other settings loaded here
            // are kept.
            var settings = new Settings();
            settings.Load();
            settings.ToneItems.Clear();
            foreach (ToneListItem item in lbData.Items)
                settings.ToneItems.Add(item);
            settings.Save();

            MessageBox.Show("Готово!");
        }

        private void btnPickTone_Click(object sender, EventArgs e)
        {
            // The dialog opens in the folder a tone was last picked from, if that folder still
            // exists.
            var ofd = new OpenFileDialogEx();
            ofd.Filter = soundFilter;
            ofd.FileName = "";
            var settings = new Settings();
            settings.Load();
            if (Directory.Exists(settings.TonesDirectory))
                ofd.StartDir = settings.TonesDirectory;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The combo shows the text after the last backslash and keeps the full path as the
                // value. Picking "\Music\a.mp3" shows "a.mp3" and stores "\Music" as the next
                // start folder.
                var li = new ListItem(
                    ofd.FileName.Substring(ofd.FileName.LastIndexOf(@"\") + 1),
                    ofd.FileName);
                cbTone.Items.Add(li);
                cbTone.SelectedItem = li;
                settings.TonesDirectory = ofd.FileName.Substring(0, ofd.FileName.LastIndexOf(@"\"));
                settings.Save();
            }
        }

        private void cbTone_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Preview is enabled only when the selected tone has a non-empty path.
            ibPlayStop.Enabled = !String.IsNullOrEmpty((cbTone.SelectedItem as ListItem).Value);
        }

        private void ibPlayStop_Click(object sender, EventArgs e)
        {
            // The Tag holds the button state: "S" while playing, so a click stops, and "P"
            // otherwise, so a click plays the selected tone at full volume.
            if (ibPlayStop.Tag.ToString() == "S")
            {
                wmp.controls.stop();
                ibPlayStop.Image = Properties.Resources.play;
                ibPlayStop.Tag = "P";
            }
            else
            {
                wmp.URL = (cbTone.SelectedItem as ListItem).Value;
                wmp.settings.volume = 100;
                wmp.controls.play();
                ibPlayStop.Image = Properties.Resources.stop;
                ibPlayStop.Tag = "S";
            }
        }

        private void mainForm_Closed(object sender, EventArgs e)
        {
            wmp.close();
        }

        private void miExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void miHelp_Click(object sender, EventArgs e)
        {
            new helpForm().ShowDialog();
        }

        private void lbData_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Up is disabled on the first item and down on the last; delete is enabled for any
            // selection.
            ibItemDown.Enabled = (lbData.SelectedIndex != (lbData.Items.Count - 1));
            ibItemUp.Enabled = (lbData.SelectedIndex != 0);
            ibItemDelete.Enabled = true;
        }

        private string GetContactString(Contact c)
        {
            // Joins first, middle and last names, trimming before each join so an empty part adds
            // no double space, then appends the nickname in parentheses. "Ann", "", "Lee", "Al"
            // gives "Ann Lee (Al)".
            string ret = c.FirstName;
            ret = ret.Trim() + " " + c.MiddleName;
            ret = ret.Trim() + " " + c.LastName;
            if (!String.IsNullOrEmpty(c.Nickname))
                ret += " (" + c.Nickname + ")";
            return ret;
        }

        private List<string> GetContactGroups(Contact c)
        {
            List<string> ret = new List<string>();

            // Splits Categories on commas and skips blank entries, but keeps each entry as
            // written, so "Work, Family" yields "Work" and " Family".
            var cats = c.Categories.Split(',');
            foreach (string s in cats)
                if (!String.IsNullOrEmpty(s.Trim()))
                    ret.Add(s);
            return ret;
        }

        private void ApplySettings(Settings s)
        {
            foreach (ToneListItem i in s.ToneItems)
            {
                lbData.Items.Add(i);
            }
        }

        private void FillTones(string path)
        {
            // Each pattern is searched separately, so the tones are listed grouped by extension in
            // the order of soundFilter.
            var filters = soundFilter.Split('|');
            ListItem li;
            foreach (string f in filters)
            {
                string[] files = Directory.GetFiles(path, f);
                foreach (string file in files)
                {
                    li = new ListItem(file.Substring(file.LastIndexOf(@"\") + 1), file);
                    cbTone.Items.Add(li);
                }
            }
        }

        private void FillSystemTones()
        {
            // Fills the list from the Windows folder first, then from its Rings subfolder.
            FillTones(@"\Windows");
            FillTones(@"\Windows\Rings");
        }
    }
}

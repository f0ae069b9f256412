/*
 * Drives the main window through each user job and checks what it shows and what it writes: the
 * contact store file, the registry and the saved settings. Most tests seed rules with Save before
 * Start so the form loads them at start-up, act through UiTest's Click, ClickForMessage and
 * PickFile, and read results back from named controls. TonePicker and SystemLocals are also tested
 * directly, without the main window.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.WindowsMobile.PocketOutlook;
using WinMobControls;
using wToneManager.Classes;
using wToneManager.Controls;
using Xunit;

namespace wToneManager.Tests
{
    /// <summary>
    /// One test a job, on the device stand-in that stubs/device.sh lays out.
    /// </summary>
    public class JobTests : UiTest
    {
        /// <summary>
        /// Paths are written as the tone list holds them, the folder with backslashes and the file
        /// after a slash; a rule's text shows what follows the last backslash, so Ring1 reads
        /// Rings/Ring1.wav.
        /// </summary>
        private const string Alarm1 = @"\Windows/Alarm1.wav", Notify = @"\Windows/Notify.wav";
        private const string Ring1 = @"\Windows\Rings/Ring1.wav", Ring2 = @"\Windows\Rings/Ring2.wav";

        [Fact]
        public void StartScreenShowsContactsGroupsTonesRulesAndImages()
        {
            // Saved before Start, so the form reads this rule from the settings file while it
            // loads.
            Save(Rule(ToneMode.Group, "Работа", Ring1));
            mainForm form = Start();

            Assert.Equal(new[] { "Анна Иванова (Аня)", "Пётр Ильич Сидоров", "Елена Петрова", "Иван Кузнецов" }, Items(form, "cbContacts"));
            Assert.Equal(new[] { "Друзья", "Работа" }, Items(form, "cbGroups"));
            var tones = Find<ComboBox>(form, "cbTone").Items.Cast<ListItem>().Select(tone => tone.Value).ToList();
            Assert.Contains(Alarm1, tones);
            Assert.Contains(Ring2, tones);
            // Every tone outside the Rings folder must come before the first tone inside it.
            Assert.True(tones.FindLastIndex(tone => !tone.StartsWith(@"\Windows\Rings")) < tones.FindIndex(tone => tone.StartsWith(@"\Windows\Rings")));
            Assert.Equal(new[] { "Гр:Работа - Rings/Ring1.wav" }, Items(form, "lbData"));
            foreach (string name in new[] { "ibHider", "ibItemUp", "ibItemDown", "ibItemDelete", "ibPlayStop" })
                Assert.NotNull(Find<ImageButton>(form, name).Image);
        }

        [Fact]
        public void RuleKindEnablesOnlyItsComboBox()
        {
            mainForm form = Start();
            var contacts = Find<ComboBox>(form, "cbContacts");
            var groups = Find<ComboBox>(form, "cbGroups");

            Click(Find<RadioButton>(form, "rbGroup"));
            Assert.False(contacts.Enabled);
            Assert.True(groups.Enabled);
            Click(Find<RadioButton>(form, "rbAllUnknown"));
            Assert.False(contacts.Enabled || groups.Enabled);
            Click(Find<RadioButton>(form, "rbContact"));
            Assert.True(contacts.Enabled);
            Assert.False(groups.Enabled);
        }

        [Fact]
        public void AddRuleTakesModeFromRadioButtonToneAndArgument()
        {
            mainForm form = Start();
            // Contact index 1 and group index 0 are both chosen up front; each added rule must
            // take only the argument its kind needs.
            Find<ComboBox>(form, "cbContacts").SelectedIndex = 1;
            Find<ComboBox>(form, "cbGroups").SelectedIndex = 0;
            var tone = Find<ComboBox>(form, "cbTone");
            tone.SelectedIndex = 0;

            foreach (string kind in new[] { "rbContact", "rbGroup", "rbAllKnown", "rbAllUnknown" })
            {
                Click(Find<RadioButton>(form, kind));
                Click(Find<Button>(form, "btnAddRule"));
            }

            var rules = Find<ListBox>(form, "lbData").Items.Cast<ToneListItem>().ToList();
            Assert.Equal(new[] { "Contact", "Group", "AllKnown", "AllUnknown" }, rules.Select(rule => rule.Mode.ToString()));
            // Rules for all known or all unknown callers carry null, not an empty string, as their
            // argument.
            Assert.Equal(new[] { "Пётр Ильич Сидоров", "Друзья", null, null }, rules.Select(rule => rule.Argument));
            Assert.All(rules, rule => Assert.Equal(((ListItem)tone.SelectedItem).Value, rule.Tone));
        }

        [Fact]
        public void RulesMoveUpAndDownAndAreDeleted()
        {
            Save(Rule(ToneMode.AllKnown, null, "a"), Rule(ToneMode.Group, "Работа", "b"), Rule(ToneMode.Contact, "Елена Петрова", "c"));
            mainForm form = Start();
            var list = Find<ListBox>(form, "lbData");
            var up = Find<ImageButton>(form, "ibItemUp");
            var down = Find<ImageButton>(form, "ibItemDown");
            var delete = Find<ImageButton>(form, "ibItemDelete");

            list.SelectedIndex = 2;
            Assert.False(down.Enabled);
            // Moving up swaps the item with the one above and keeps it selected, so the selection
            // goes from 2 to 1.
            Click(up);
            Assert.Equal(new[] { "Изв - a", "Конт:Елена Петрова - c", "Гр:Работа - b" }, Items(form, "lbData"));
            Assert.Equal(1, list.SelectedIndex);
            Click(up);
            Assert.False(up.Enabled);
            Click(down);
            // Moving down from index 0 undoes the second move, so the order matches the one after
            // the first move.
            Assert.Equal(new[] { "Изв - a", "Конт:Елена Петрова - c", "Гр:Работа - b" }, Items(form, "lbData"));
            Click(delete);
            Assert.Equal(new[] { "Изв - a", "Гр:Работа - b" }, Items(form, "lbData"));
            // Deleting leaves nothing selected, so all three item buttons turn off.
            Assert.False(up.Enabled || down.Enabled || delete.Enabled);
        }

        /// <summary>
        /// Each line's RingTone is cleared but the tab before it is kept, because Contact reads six
        /// tab-separated fields and a five-field line would fail to load.
        /// </summary>
        [Fact]
        public void ApplyRunsTheRulesInOrderOnContactsAndTheDefaultTone()
        {
            // The store's last field, RingTone, is cleared first.
            File.WriteAllLines(@"\pim.txt", File.ReadAllLines(@"\pim.txt").Select(line => line.Substring(0, line.LastIndexOf('\t') + 1)));
            // Emptied so the last assert can pass only if Apply writes the default tone.
            Registry.CurrentUser.OpenSubKey(@"ControlPanel\Sounds\RingTone0", true).SetValue("Sound", "");
            // Rules run top to bottom and a later one wins for the contacts it covers: every
            // contact first gets Alarm1, the group's members then Notify, one contact then Ring2,
            // and the all-unknown rule sets the registry's default tone instead of any contact.
            Save(Rule(ToneMode.AllKnown, null, Alarm1), Rule(ToneMode.Group, "Работа", Notify),
                 Rule(ToneMode.Contact, "Анна Иванова (Аня)", Ring2), Rule(ToneMode.AllUnknown, null, Ring1));
            mainForm form = Start();

            // ClickForMessage reads and closes the message box Apply shows, so the test does not
            // block on it.
            Assert.Equal("Готово!", ClickForMessage(Find<Button>(form, "btnApply")));

            // A fresh session re-reads the store file, so this sees what Apply wrote, not objects
            // the form holds.
            ContactCollection contacts = new OutlookSession().Contacts.Items;
            Assert.Equal(new[] { Ring2, Notify, Alarm1, Alarm1 }, Enumerable.Range(0, contacts.Count).Select(i => contacts[i].RingTone));
            Assert.Equal(Ring1, Registry.CurrentUser.OpenSubKey(@"ControlPanel\Sounds\RingTone0").GetValue("Sound"));
        }

        [Fact]
        public void PickedToneIsAddedAndItsFolderRemembered()
        {
            mainForm form = Start();
            var pick = Find<Button>(form, "btnPickTone");
            var tone = Find<ComboBox>(form, "cbTone");

            // The dialog gets a forward-slash path; the tone then shows only its file name, while
            // its Value comes back in backslash form.
            PickFile(pick, "/Windows/Rings/Ring2.wav");
            Assert.Equal("Ring2.wav", tone.Text);
            Assert.Equal(@"\Windows\Rings\Ring2.wav", ((ListItem)tone.SelectedItem).Value);
            // A bare name is taken in the remembered folder.
            PickFile(pick, "Ring1.wav");
            Assert.Equal(@"\Windows\Rings\Ring1.wav", ((ListItem)tone.SelectedItem).Value);
        }

        [Fact]
        public void PlayStopsAndResetsWhenTheTrackEnds()
        {
            mainForm form = Start();
            Find<ComboBox>(form, "cbTone").SelectedIndex = 0;
            var play = Find<ImageButton>(form, "ibPlayStop");

            // Tag tracks the button: S while a tone plays, P while stopped.
            Click(play);
            Assert.Equal("S", play.Tag);
            Click(play);
            Assert.Equal("P", play.Tag);
            // The stand-in's tones last half a second.
            Click(play);
            // Wait keeps handling window messages, so the form can react to the track ending
            // before Tag is checked.
            Wait(1500);
            Assert.Equal("P", play.Tag);
        }

        [Fact]
        public void HiderFoldsAndUnfoldsTheAddPanel()
        {
            mainForm form = Start();
            var panel = Find<Panel>(form, "panAdd");
            var hider = Find<ImageButton>(form, "ibHider");
            int height = panel.Height;

            Click(hider);
            Assert.Equal(4, panel.Height);
            var list = Find<ListBox>(form, "lbData");
            var down = Find<ImageButton>(form, "ibItemDown");
            // Folded, ibItemDown moves so its bottom lines up with the bottom of the list's client
            // area: its Top is list.Top plus the client height minus its own height.
            Assert.Equal(list.Top + list.ClientSize.Height - down.Height, down.Top);
            Click(hider);
            Assert.Equal(height, panel.Height);
        }

        [Fact]
        public void HelpShowsItsPageKeepsItAndCloses()
        {
            mainForm form = Start();
            string name = null;
            var navigating = new WebBrowserNavigatingEventArgs(new Uri("http://localhost/"), "");
            using (Answer(help =>
            {
                name = help.Name;
                // OnNavigating is protected, so it is invoked by reflection to raise Navigating as
                // a link would; the help form must set Cancel to keep its page.
                typeof(WebBrowser).GetMethod("OnNavigating", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Find<WebBrowser>(help, "wbMain"), new object[] { navigating });
                help.Menu.MenuItems.Cast<MenuItem>().Single(item => item.Text == "Закрыть").PerformClick();
            }))
                form.Menu.MenuItems.Cast<MenuItem>().Single(item => item.Text == "Помощь").PerformClick();

            Assert.Equal("helpForm", name);
            Assert.True(navigating.Cancel);
        }

        [Fact]
        public void ExitClosesTheProgram()
        {
            mainForm form = Start();
            form.Menu.MenuItems.Cast<MenuItem>().Single(item => item.Text == "Выход").PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void RulesSavedByApplyComeBackAtTheNextStart()
        {
            mainForm form = Start();
            Click(Find<RadioButton>(form, "rbAllUnknown"));
            Find<ComboBox>(form, "cbTone").SelectedIndex = 0;
            Click(Find<Button>(form, "btnAddRule"));
            ClickForMessage(Find<Button>(form, "btnApply"));
            string[] rules = Items(form, "lbData");
            form.Close();

            // A new Start builds a second form, which must load the same rules from the settings
            // file.
            Assert.Equal(rules, Items(Start(), "lbData"));
        }

        [Fact]
        public void TonePickerKeepsItsTonesAndPicksAFile()
        {
            var picker = new TonePicker();
            var host = new Form();
            host.Controls.Add(picker);
            host.Show();
            picker.AddTone("a", @"\Windows\a.wav");
            picker.AddTone("b", "");
            // Taken before RemoveTone; its count staying 2 shows Tones hands out a separate list,
            // not the picker's own.
            var before = picker.Tones;
            picker.RemoveTone("a");

            Assert.Equal(2, before.Count);
            Assert.Equal(new[] { "b" }, picker.Tones.Select(tone => tone.Text));
            Assert.Equal("*.mp3|*.wma|*.wav|*.mid", picker.Filter);
            PickFile(Find<Button>(picker, "btnPickTone"), "/Windows/Notify.wav");
            Assert.Equal(@"\Windows\Notify.wav", picker.SelectedTone.Value);
            Assert.True(Find<ImageButton>(picker, "ibPlayStop").Enabled);
            picker.ClearTones();
            Assert.Empty(picker.Tones);
        }

        [Fact]
        public void SystemLocalsReadTheDeviceKeys()
        {
            // Each key must open; each is closed again so no registry handle stays open.
            foreach (RegistryKey key in new[] { SystemLocals.DefaultToneKey, SystemLocals.SmsToneKey, SystemLocals.Alarm0Key, SystemLocals.Alarm1Key, SystemLocals.Alarm2Key })
            {
                Assert.NotNull(key);
                key.Close();
            }
            Assert.Equal("Подъём", SystemLocals.Alarm0Text);
            Assert.Equal("Работа", SystemLocals.Alarm1Text);
        }
    }
}

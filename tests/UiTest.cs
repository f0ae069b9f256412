/*
 * Gives each test a private settings folder through XDG_CONFIG_HOME and closes every window when
 * the test ends. The helpers work the forms as a user would: Find and Items read controls by name,
 * Click raises Click, and Answer watches for the next modal window so ClickForMessage and PickFile
 * can fill it in while the click that opened it is still blocked.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace wToneManager.Tests
{
    /// <summary>
    /// Gives each test its own settings folder, and drives the program's windows as a user would.
    /// </summary>
    public abstract class UiTest : IDisposable
    {
        protected readonly string SettingsFile;

        protected UiTest()
        {
            // A new folder per test keeps saved rules from leaking between tests; the variable is
            // process-wide, which is why the assembly attribute turns off parallel runs.
            string config = Path.Combine(Path.GetTempPath(), "wToneManager-" + Guid.NewGuid());
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            SettingsFile = Path.Combine(config, "wToneManager", "settings.xml");
        }

        public void Dispose()
        {
            // Copied to an array first, since closing a form removes it from OpenForms while it is
            // enumerated.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Close();
        }

        /// <summary>Shows mainForm, as Program starts it.</summary>
        protected static mainForm Start()
        {
            var form = new mainForm();
            form.Show();
            return form;
        }

        protected static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants; Single throws when the name matches no control or more
            // than one.
            return (T)parent.Controls.Find(name, true).Single();
        }

        protected static string[] Items(Control parent, string name)
        {
            Control box = Find<Control>(parent, name);
            IList items = box is ComboBox ? (IList)((ComboBox)box).Items : ((ListBox)box).Items;
            return items.Cast<object>().Select(item => item.ToString()).ToArray();
        }

        protected static void Click(Control control)
        {
            // OnClick would fire even on a disabled control, so this assert keeps tests from doing
            // what a user could not.
            Assert.True(control.Enabled, control.Name + " is disabled");
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Runs answer on the next modal window that opens, until disposed.</summary>
        protected static IDisposable Answer(Action<Form> answer)
        {
            // The timer ticks on the UI thread, so it still runs inside the modal loop of a dialog
            // the click opened; it stops before calling answer, so answer runs once.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                if (dialog == null)
                    return;
                timer.Stop();
                answer(dialog);
            };
            timer.Start();
            return timer;
        }

        /// <summary>Clicks control, reads the message box it shows and presses its OK.</summary>
        protected static string ClickForMessage(Control control)
        {
            string message = null;
            using (Answer(box =>
            {
                // The box's text is read from its private msgbox_text field, and its single button
                // is pressed; if no box opens, message stays null.
                message = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                box.Controls.OfType<Button>().Single().PerformClick();
            }))
                Click(control);
            return message;
        }

        /// <summary>Clicks a "..." button and types fileName into the file dialog it opens.</summary>
        protected static void PickFile(Control pickButton, string fileName)
        {
            using (Answer(dialog =>
            {
                // The file name box is taken as the only plain ComboBox, not a subclass, with
                // empty text; the dialog's AcceptButton then confirms it.
                dialog.Controls.OfType<ComboBox>().Single(box => box.GetType() == typeof(ComboBox) && box.Text == "").Text = fileName;
                ((Button)dialog.AcceptButton).PerformClick();
            }))
                Click(pickButton);
        }

        protected static void Wait(int milliseconds)
        {
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < until)
            {
                // Handling messages between short sleeps lets timers and events fire during the
                // wait.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        protected static ToneListItem Rule(ToneMode mode, string argument, string tone)
        {
            return new ToneListItem { Mode = mode, Argument = argument, Tone = tone };
        }

        protected static void Save(params ToneListItem[] rules)
        {
            new Settings { ToneItems = rules.ToList() }.Save();
        }
    }
}

/*
 * Checks the smaller rules the jobs depend on: the messages when a rule lacks a choice, the text
 * of each rule kind, settings defaults on a missing or broken file, and the error paths of
 * TonePicker and SystemLocals. Each test starts from its own empty settings folder, given by
 * UiTest.
 */
using System;
using System.IO;
using Microsoft.Win32;
using wToneManager.Classes;
using wToneManager.Controls;
using Xunit;

namespace wToneManager.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests : UiTest
    {
        [Fact]
        public void AddRuleWithNothingChosenSaysWhatIsMissingAndAddsNothing()
        {
            mainForm form = Start();
            var add = Find<System.Windows.Forms.Button>(form, "btnAddRule");

            // The argument is checked before the tone: the tone message appears only once a group
            // is chosen.
            Assert.Equal("Не выбран контакт!", ClickForMessage(add));
            Click(Find<System.Windows.Forms.RadioButton>(form, "rbGroup"));
            Assert.Equal("Не выбрана группа!", ClickForMessage(add));
            Find<System.Windows.Forms.ComboBox>(form, "cbGroups").SelectedIndex = 0;
            Assert.Equal("Не выбрана мелодия!", ClickForMessage(add));
            Assert.Empty(Items(form, "lbData"));
        }

        [Fact]
        public void RuleTextShowsModeArgumentAndToneName()
        {
            Assert.Equal("Изв - a.wav", Rule(ToneMode.AllKnown, null, @"\Windows\a.wav").ToString());
            Assert.Equal("Умолч - a.wav", Rule(ToneMode.AllUnknown, null, @"\Windows\a.wav").ToString());
            Assert.Equal("Гр:Работа - a.wav", Rule(ToneMode.Group, "Работа", "a.wav").ToString());
            // An empty tone path is shown as the placeholder in angle brackets, not as an empty
            // name.
            Assert.Equal("Конт:Анна - <Нет>", Rule(ToneMode.Contact, "Анна", "").ToString());
        }

        [Fact]
        public void SettingsFallBackOnAMissingOrBrokenFile()
        {
            var settings = new Settings();
            settings.Load();
            Assert.Equal("", settings.TonesDirectory);
            Assert.Empty(settings.ToneItems);

            Save(Rule(ToneMode.AllKnown, null, "a"));
            // Save first writes a valid file so one exists; it is then cut off mid-document, and
            // Load must fall back to the same defaults as with no file.
            File.WriteAllText(SettingsFile, "<Settings><ToneItems>");
            settings.Load();
            Assert.Equal("", settings.TonesDirectory);
            Assert.Empty(settings.ToneItems);
        }

        [Fact]
        public void RemoveToneOfAnUnknownTextThrows()
        {
            var picker = new TonePicker();
            picker.AddTone("a", "");
            Assert.Equal("Элемент не найден!", Assert.Throws<Exception>(() => picker.RemoveTone("b")).Message);
        }

        [Fact]
        public void AlarmWithoutAlarmTextHasNoName()
        {
            Assert.Equal("<Нет названия>", SystemLocals.Alarm2Text);
            Registry.LocalMachine.DeleteSubKey(@"Software\Microsoft\Clock\2");
            // Checked again with the key gone; the finally puts back an empty key, since the
            // SystemLocals job test expects Alarm2Key to open.
            try { Assert.Equal("<Нет названия>", SystemLocals.Alarm2Text); }
            finally { Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Clock\2").Close(); }
        }
    }
}

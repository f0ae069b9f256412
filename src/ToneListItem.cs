/*
 * Describes one tone assignment: a mode saying which callers it applies to, the path of the tone
 * file, and an optional argument. ToString turns it into display text made of a short mode label,
 * then ":" and the argument when one is set, then " - " and the tone's file name.
 */
using System;

namespace wToneManager 
{
    public enum ToneMode
    {
        AllKnown,
        AllUnknown,
        Group,
        Contact
    }

    [Serializable]
    public class ToneListItem
    {
        private ToneMode _mode;
        private string _tone;
        private string _argument;

        public ToneMode Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }


        public string Tone
        {
            get { return _tone; }
            set { _tone = value; }
        }

        public string Argument
        {
            get { return _argument; }
            set { _argument = value; }
        }

        public override string ToString()
        {

            string res = "";

            switch (this.Mode)
            {
                case ToneMode.AllKnown:
                    res = "Изв";
                    break;
                case ToneMode.AllUnknown:
                    res = "Умолч";
                    break;
                case ToneMode.Contact:
                    res = "Конт";
                    break;
                case ToneMode.Group:
                    res = "Гр";
                    break;
            }

            if (!string.IsNullOrEmpty(Argument))
            {
                // For example, Mode Group with Argument "Friends" and Tone "C:\Tones\ring.mp3"
                // gives "Гр:Friends - ring.mp3".
                res += ":" + Argument;
            }

            // With no backslash, LastIndexOf returns -1, so the +1 keeps the whole string; a null
            // or empty tone shows a placeholder instead.
            res += " - " + (string.IsNullOrEmpty(this.Tone) ? "<Нет>" : this.Tone.Substring(this.Tone.LastIndexOf("\\") + 1));

            return res;
        }
    }
}

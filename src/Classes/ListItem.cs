/*
 * Pairs a display text with a value string; ToString returns Text, so controls that show items by
 * ToString display Text while Value carries the data.
 */
namespace wToneManager.Classes
{
    public class ListItem
    {
        private string text;

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        private string value;

        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        public ListItem()
        {
        }

        public ListItem(string Text, string Value)
        {
            this.Text = Text;
            this.Value = Value;
        }

        public override string ToString()
        {
            return this.Text;
        }
    }
}

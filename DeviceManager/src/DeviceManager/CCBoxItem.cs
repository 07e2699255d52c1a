using System;

namespace CheckComboBoxItem
{
    /// <summary>
    /// One item of a MyCheckedComboBox.CheckedComboBox: the name it shows (bound through
    /// DisplayMember "Name") and a value.
    /// </summary>
    public class CCBoxItem
    {
        private string name;
        private int value;

        public CCBoxItem(string name, int value)
        {
            this.name = name;
            this.value = value;
        }

        public string Name
        {
            get { return name; }
        }

        public override string ToString()
        {
            return name;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MyCheckedComboBox
{
    /// <summary>
    /// A combo box whose drop-down items carry a check box. Picking an item toggles its check when
    /// CheckOnClick is set. Text is the names of the checked items, in list order, joined by
    /// ValueSeparator; setting Text checks the items whose names it lists.
    /// </summary>
    public class CheckedComboBox : ComboBox
    {
        private readonly List<object> checkedItems = new List<object>();
        private bool checkOnClick;
        private string valueSeparator = ",";

        public bool CheckOnClick
        {
            get { return checkOnClick; }
            set { checkOnClick = value; }
        }

        public string ValueSeparator
        {
            get { return valueSeparator; }
            set { valueSeparator = value; }
        }

        public override string Text
        {
            get
            {
                List<string> names = new List<string>();
                foreach (object item in Items)
                {
                    if (checkedItems.Contains(item))
                    {
                        names.Add(GetItemText(item));
                    }
                }
                return string.Join(valueSeparator, names.ToArray());
            }
            set
            {
                // The names may be separated by any separator that contains a comma.
                List<string> names = new List<string>();
                foreach (string name in (value ?? string.Empty).Split(','))
                {
                    names.Add(name.Trim());
                }
                checkedItems.Clear();
                foreach (object item in Items)
                {
                    if (names.Contains(GetItemText(item)))
                    {
                        checkedItems.Add(item);
                    }
                }
                base.Text = Text;
            }
        }

        public void SetItemChecked(int index, bool isChecked)
        {
            object item = Items[index];
            checkedItems.Remove(item);
            if (isChecked)
            {
                checkedItems.Add(item);
            }
            base.Text = Text;
            Invalidate();
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            if (checkOnClick && SelectedIndex >= 0)
            {
                SetItemChecked(SelectedIndex, !checkedItems.Contains(Items[SelectedIndex]));
            }
            base.OnSelectionChangeCommitted(e);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            // The picked item's own text replaces the edit text after a pick, so it is put back.
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(delegate { base.Text = Text; }));
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // The text is made from the checks only, so typing is ignored.
            e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            e.ItemHeight = Font.Height + 2;
            base.OnMeasureItem(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                int box = e.Bounds.Height - 2;
                ControlPaint.DrawCheckBox(e.Graphics, e.Bounds.X + 1, e.Bounds.Y + 1, box, box,
                    checkedItems.Contains(Items[e.Index]) ? ButtonState.Checked : ButtonState.Normal);
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font,
                    new Point(e.Bounds.X + box + 4, e.Bounds.Y + 1), e.ForeColor);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}

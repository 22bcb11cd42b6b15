// Stands in for Telerik WinControls (drop-down list, checked drop-down list, checked list box and their
// items). Written from DraroZo's calls: items carry Text and Value (or a check state), selection changes
// raise SelectedIndexChanged with the new position, check changes raise ItemCheckedChanged.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI.Data
{
    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);

    public class PositionChangedEventArgs : EventArgs
    {
        public PositionChangedEventArgs(int position)
        {
            Position = position;
        }

        public int Position { get; private set; }
    }
}

namespace Telerik.WinControls.UI
{
    /// <summary>Collection that reports each change to its owner, so the owner's view keeps the same order.</summary>
    public class ItemList<T> : Collection<T>
    {
        internal Action<int, T> Inserted;
        internal Action<int> Removed;
        internal Action Cleared;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (Inserted != null) Inserted(index, item);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            if (Removed != null) Removed(index);
        }

        protected override void SetItem(int index, T item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            if (Cleared != null) Cleared();
        }

        public void AddRange(params T[] items)
        {
            foreach (T item in items) Add(item);
        }
    }

    public class RadListDataItem
    {
        public string Text { get; set; }

        public object Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }

    public class RadListDataItemCollection : ItemList<RadListDataItem>
    {
        public void Add(string text)
        {
            Add(new RadListDataItem { Text = text });
        }
    }

    /// <summary>A drop-down list (no typing) over RadListDataItem items.</summary>
    public class RadDropDownList : ComboBox, ISupportInitialize
    {
        private readonly RadListDataItemCollection _items = new RadListDataItemCollection();

        public RadDropDownList()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            _items.Inserted = (index, item) => base.Items.Insert(index, item);
            _items.Removed = index => base.Items.RemoveAt(index);
            _items.Cleared = () => base.Items.Clear();
        }

        public new event PositionChangedEventHandler SelectedIndexChanged;

        public new RadListDataItemCollection Items { get { return _items; } }

        /// <summary>An index past the items selects nothing (ActionForm selects 0 in a list a CSV export leaves empty).</summary>
        public override int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set { base.SelectedIndex = value < _items.Count ? value : -1; }
        }

        public new RadListDataItem SelectedItem
        {
            get { return SelectedIndex >= 0 && SelectedIndex < _items.Count ? _items[SelectedIndex] : null; }
        }

        /// <summary>The selected item's Value; setting it selects the first item with that Value.</summary>
        public new object SelectedValue
        {
            get { return SelectedItem != null ? SelectedItem.Value : null; }
            set
            {
                int found = -1;
                for (int i = 0; i < _items.Count && found < 0; i++)
                    if (Equals(_items[i].Value, value)) found = i;
                SelectedIndex = found;
            }
        }

        /// <summary>The selected item's Text, or empty when nothing is selected.</summary>
        public new string SelectedText
        {
            get { return SelectedItem != null ? SelectedItem.Text : string.Empty; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedIndexChanged != null) SelectedIndexChanged(this, new PositionChangedEventArgs(SelectedIndex));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadCheckedListDataItem : RadListDataItem
    {
        private bool _checked;

        internal Control Owner { get; set; }

        public bool Checked
        {
            get { return _checked; }
            set
            {
                _checked = value;
                if (Owner != null) Owner.Invalidate();
            }
        }
    }

    /// <summary>Shows the checked items' texts; its button opens a menu where each item is checked on and off.</summary>
    public class RadCheckedDropDownList : Control, ISupportInitialize
    {
        private const int ButtonWidth = 18;

        private readonly RadListDataItemCollection _items = new RadListDataItemCollection();

        public RadCheckedDropDownList()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            BackColor = SystemColors.Window;
            _items.Inserted = (index, item) =>
            {
                RadCheckedListDataItem checkedItem = item as RadCheckedListDataItem;
                if (checkedItem != null) checkedItem.Owner = this;
                Invalidate();
            };
            _items.Removed = index => Invalidate();
            _items.Cleared = Invalidate;
        }

        public RadListDataItemCollection Items { get { return _items; } }

        /// <summary>
        /// Checked texts are joined with "; " into one line of plain text. For example, checked
        /// items A and C out of A, B, C show "A; C". Telerik shows the checked items as separate
        /// tokens in its editor part instead.
        /// </summary>
        private string CheckedText()
        {
            string text = string.Empty;
            foreach (RadListDataItem item in _items)
            {
                RadCheckedListDataItem checkedItem = item as RadCheckedListDataItem;
                if (checkedItem != null && checkedItem.Checked)
                    text += (text.Length > 0 ? "; " : string.Empty) + checkedItem.Text;
            }
            return text;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle bounds = new Rectangle(0, 0, Width - 1, Height - 1);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds);
            Rectangle textArea = new Rectangle(3, 0, Math.Max(0, Width - ButtonWidth - 6), Height);
            TextRenderer.DrawText(e.Graphics, CheckedText(), Font, textArea, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            ControlPaint.DrawComboButton(e.Graphics, new Rectangle(Width - ButtonWidth - 1, 1, ButtonWidth, Height - 2),
                Enabled ? ButtonState.Normal : ButtonState.Inactive);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            ShowDropDown();
        }

        private void ShowDropDown()
        {
            // This stub offers the items as checkable entries of a context menu under the control.
            // The menu is kept open while items are clicked and disposed after it closes. Telerik
            // opens a drop-down list with a check box beside each item instead.
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (RadListDataItem item in _items)
            {
                RadCheckedListDataItem checkedItem = item as RadCheckedListDataItem;
                if (checkedItem == null) continue;
                ToolStripMenuItem menuItem = new ToolStripMenuItem(checkedItem.Text);
                menuItem.CheckOnClick = true;
                menuItem.Checked = checkedItem.Checked;
                menuItem.CheckedChanged += (sender, args) => checkedItem.Checked = menuItem.Checked;
                menu.Items.Add(menuItem);
            }
            menu.Closing += (sender, args) =>
            {
                if (args.CloseReason == ToolStripDropDownCloseReason.ItemClicked) args.Cancel = true;
            };
            menu.Closed += (sender, args) => BeginInvoke((Action)menu.Dispose);
            menu.Font = Font;
            menu.MinimumSize = new Size(Width, 0);
            menu.Show(this, new Point(0, Height));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public delegate void ListViewItemEventHandler(object sender, ListViewItemEventArgs e);

    public class ListViewItemEventArgs : EventArgs
    {
        public ListViewItemEventArgs(ListViewDataItem item)
        {
            Item = item;
        }

        public ListViewDataItem Item { get; private set; }
    }

    public class ListViewDataItem
    {
        private ToggleState _checkState;

        internal RadCheckedListBox Owner { get; set; }

        public string Text { get; set; }

        public ToggleState CheckState
        {
            get { return _checkState; }
            set
            {
                if (_checkState == value) return;
                _checkState = value;
                if (Owner != null) Owner.ShowCheckState(this);
            }
        }

        internal void SetCheckState(ToggleState value)
        {
            _checkState = value;
        }

        public override string ToString()
        {
            return Text;
        }
    }

    public class ListViewDataItemCollection : ItemList<ListViewDataItem>
    {
    }

    /// <summary>A list of check boxes; every change of an item's check state raises ItemCheckedChanged.</summary>
    public class RadCheckedListBox : CheckedListBox, ISupportInitialize
    {
        private readonly ListViewDataItemCollection _items = new ListViewDataItemCollection();
        private bool _adding;

        public RadCheckedListBox()
        {
            CheckOnClick = true;
            _items.Inserted = (index, item) =>
            {
                item.Owner = this;
                _adding = true;
                base.Items.Insert(index, item);
                SetItemChecked(index, item.CheckState == ToggleState.On);
                _adding = false;
            };
            _items.Removed = index => base.Items.RemoveAt(index);
            _items.Cleared = () => base.Items.Clear();
        }

        public event ListViewItemEventHandler ItemCheckedChanged;

        public new ListViewDataItemCollection Items { get { return _items; } }

        internal void ShowCheckState(ListViewDataItem item)
        {
            int index = _items.IndexOf(item);
            if (index >= 0) SetItemChecked(index, item.CheckState == ToggleState.On);
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            if (_adding || ice.Index < 0 || ice.Index >= _items.Count) return;
            ListViewDataItem item = _items[ice.Index];
            item.SetCheckState(ice.NewValue == System.Windows.Forms.CheckState.Unchecked ? ToggleState.Off : ToggleState.On);
            if (ItemCheckedChanged != null) ItemCheckedChanged(this, new ListViewItemEventArgs(item));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

// Stands in for Telerik WinControls (command bar). Written from DraroZo's calls: a bar holds rows, rows
// hold strips, strips hold buttons and separators; the bar shows them as a tool strip, each button with
// its image (and its text unless DrawText is false) and raising Click. Rendering hints, stretching and
// dragging are kept and not used.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>Members the command bar's rows, strips and items share.</summary>
    public abstract class CommandBarPart : RadElement
    {
        public string DisplayName { get; set; }
        public virtual string Text { get; set; }
        public virtual string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public bool StretchHorizontally { get; set; }
        public bool StretchVertically { get; set; }
        public TextRenderingHint TextRenderingHint { get; set; }
        public TextRenderingHint DisabledTextRenderingHint { get; set; }

        public override ElementVisibility Visibility
        {
            get { return base.Visibility; }
            set { base.Visibility = value; OnChanged(); }
        }

        internal static void Attach<T>(ItemList<T> list, RadElement owner) where T : RadElement
        {
            list.Inserted = (index, item) => { item.Parent = owner; owner.OnChanged(); };
            list.Removed = index => owner.OnChanged();
            list.Cleared = owner.OnChanged;
        }
    }

    public abstract class RadCommandBarBaseItem : CommandBarPart
    {
        internal abstract ToolStripItem ToolStripItem { get; }
    }

    public class RadCommandBarBaseItemCollection : ItemList<RadCommandBarBaseItem> { }

    public class CommandBarStripElementCollection : ItemList<CommandBarStripElement> { }

    public class CommandBarRowElementCollection : ItemList<CommandBarRowElement> { }

    public class CommandBarButton : RadCommandBarBaseItem
    {
        private readonly ToolStripButton _button = new ToolStripButton();
        private bool _drawText = true;

        public CommandBarButton()
        {
            _button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            _button.Click += (sender, e) => { if (Click != null) Click(this, e); };
        }

        public event EventHandler Click;

        internal override ToolStripItem ToolStripItem { get { return _button; } }

        public override string Text
        {
            get { return _button.Text; }
            set { _button.Text = value; }
        }

        public override string AccessibleName
        {
            get { return _button.AccessibleName; }
            set { _button.AccessibleName = value; }
        }

        public Image Image
        {
            get { return _button.Image; }
            set { _button.Image = value; }
        }

        public string ToolTipText
        {
            get { return _button.ToolTipText; }
            set { _button.ToolTipText = value; }
        }

        public bool DrawText
        {
            get { return _drawText; }
            set
            {
                _drawText = value;
                _button.DisplayStyle = value ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
            }
        }

        /// <summary>
        /// DrawFill and DrawBorder are only stored, so the button looks the same whatever they are
        /// set to, whereas Telerik draws or leaves out the button's fill and border by them.
        /// </summary>
        public bool DrawFill { get; set; }
        public bool DrawBorder { get; set; }
    }

    public class CommandBarSeparator : RadCommandBarBaseItem
    {
        private readonly ToolStripSeparator _separator = new ToolStripSeparator();

        internal override ToolStripItem ToolStripItem { get { return _separator; } }

        public bool VisibleInOverflowMenu { get; set; }
    }

    public class RadCommandBarOverflowButton : RadElement
    {
    }

    public class CommandBarStripElement : CommandBarPart
    {
        private readonly RadCommandBarBaseItemCollection _items = new RadCommandBarBaseItemCollection();
        private readonly RadCommandBarOverflowButton _overflowButton;

        public CommandBarStripElement()
        {
            AddChild(new RadElement());
            AddChild(new RadElement());
            _overflowButton = AddChild(new RadCommandBarOverflowButton());
            Attach(_items, this);
        }

        public RadCommandBarBaseItemCollection Items { get { return _items; } }

        public RadCommandBarOverflowButton OverflowButton { get { return _overflowButton; } }

        /// <summary>
        /// EnableDragging is only stored, so a strip here can never be moved by the user, unlike
        /// Telerik, where a strip can be dragged while this is true.
        /// </summary>
        public bool EnableDragging { get; set; }
    }

    public class CommandBarRowElement : CommandBarPart
    {
        private readonly CommandBarStripElementCollection _strips = new CommandBarStripElementCollection();

        public CommandBarRowElement()
        {
            Attach(_strips, this);
        }

        public CommandBarStripElementCollection Strips { get { return _strips; } }

        public Size MinSize { get; set; }
    }

    /// <summary>Shows the visible items of every row and strip, in order, on one tool strip.</summary>
    public class RadCommandBar : Control, ISupportInitialize
    {
        private readonly CommandBarRowElementCollection _rows = new CommandBarRowElementCollection();
        private readonly ToolStrip _toolStrip = new ToolStrip();
        private readonly BarRoot _root;

        private class BarRoot : RadElement
        {
            private readonly RadCommandBar _bar;

            public BarRoot(RadCommandBar bar) { _bar = bar; }

            internal override void OnChanged() { _bar.Rebuild(); }
        }

        public RadCommandBar()
        {
            _root = new BarRoot(this);
            _toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            _toolStrip.Dock = DockStyle.Fill;
            _toolStrip.ShowItemToolTips = true;
            Controls.Add(_toolStrip);
            CommandBarPart.Attach(_rows, _root);
        }

        public CommandBarRowElementCollection Rows { get { return _rows; } }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            _toolStrip.Font = Font;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            _toolStrip.Font = Font;
        }

        private void Rebuild()
        {
            _toolStrip.SuspendLayout();
            _toolStrip.Items.Clear();
            foreach (CommandBarRowElement row in _rows)
                foreach (CommandBarStripElement strip in row.Strips)
                    if (strip.Visibility == ElementVisibility.Visible)
                        foreach (RadCommandBarBaseItem item in strip.Items)
                            if (item.Visibility == ElementVisibility.Visible)
                                _toolStrip.Items.Add(item.ToolStripItem);
            _toolStrip.ResumeLayout();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

// Stands in for Telerik WinControls (page view). Written from DraroZo's calls: pages are added as child
// controls at their designer place under a strip of tabs; a click on a tab or SelectedPage shows one page;
// a page whose Visibility is Hidden or Collapsed loses its tab.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    [Flags]
    public enum StripViewButtons { None = 0, All = -1 }

    public class RadPageViewStripElement : RadElement
    {
        /// <summary>
        /// Only stored in this stub, so no strip buttons are drawn whatever the value. In Telerik
        /// it chooses which buttons the tab strip shows.
        /// </summary>
        public StripViewButtons StripButtons { get; set; }
    }

    public class RadPageViewPage : Panel
    {
        private ElementVisibility _visibility = ElementVisibility.Visible;

        internal RadPageView Owner { get; set; }

        public SizeF ItemSize { get; set; }

        public ElementVisibility Visibility
        {
            get { return _visibility; }
            set
            {
                _visibility = value;
                if (Owner != null) Owner.ShowSelected();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (Owner != null) Owner.Invalidate();
        }
    }

    public class RadPageView : Control, ISupportInitialize
    {
        private const int TabTop = 9;
        private const int TabHeight = 28;

        private readonly RadElement _root = new RadElement();
        private readonly List<RadPageViewPage> _pages = new List<RadPageViewPage>();
        private RadPageViewPage _selectedPage;

        public RadPageView()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            _root.AddChild(new RadPageViewStripElement());
        }

        public IList<RadPageViewPage> Pages { get { return _pages; } }

        public RadPageViewPage SelectedPage
        {
            get { return _selectedPage; }
            set
            {
                _selectedPage = value;
                ShowSelected();
            }
        }

        /// <summary>
        /// Only stored in this stub. In Telerik the name chooses the theme the control is drawn
        /// with.
        /// </summary>
        public string ThemeName { get; set; }

        public RadElement GetChildAt(int index)
        {
            return _root.GetChildAt(index);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            RadPageViewPage page = e.Control as RadPageViewPage;
            if (page == null) return;
            page.Owner = this;
            _pages.Add(page);
            ShowSelected();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            RadPageViewPage page = e.Control as RadPageViewPage;
            if (page == null) return;
            page.Owner = null;
            _pages.Remove(page);
            if (_selectedPage == page) _selectedPage = null;
            ShowSelected();
        }

        /// <summary>Shows the selected page, or the first page with a tab when the selected one has none.</summary>
        internal void ShowSelected()
        {
            if (_selectedPage == null || _selectedPage.Visibility != ElementVisibility.Visible || !_pages.Contains(_selectedPage))
                _selectedPage = _pages.Find(page => page.Visibility == ElementVisibility.Visible);
            foreach (RadPageViewPage page in _pages)
                page.Visible = page == _selectedPage;
            Invalidate();
        }

        private List<KeyValuePair<RadPageViewPage, Rectangle>> TabBounds(Graphics graphics)
        {
            List<KeyValuePair<RadPageViewPage, Rectangle>> tabs = new List<KeyValuePair<RadPageViewPage, Rectangle>>();
            int left = 10;
            foreach (RadPageViewPage page in _pages)
            {
                if (page.Visibility != ElementVisibility.Visible) continue;
                int width = Math.Max((int)page.ItemSize.Width, TextRenderer.MeasureText(graphics, page.Text, Font).Width + 16);
                tabs.Add(new KeyValuePair<RadPageViewPage, Rectangle>(page, new Rectangle(left, TabTop, width, TabHeight)));
                left += width + 2;
            }
            return tabs;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle content = new Rectangle(5, TabTop + TabHeight - 1, Width - 11, Height - TabTop - TabHeight - 5);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, content);
            foreach (KeyValuePair<RadPageViewPage, Rectangle> tab in TabBounds(e.Graphics))
            {
                bool selected = tab.Key == _selectedPage;
                Rectangle bounds = tab.Value;
                using (Brush fill = new SolidBrush(selected ? SystemColors.Window : SystemColors.ControlLight))
                    e.Graphics.FillRectangle(fill, bounds);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds);
                if (selected)
                    e.Graphics.DrawLine(SystemPens.Window, bounds.Left + 1, bounds.Bottom, bounds.Right - 1, bounds.Bottom);
                TextRenderer.DrawText(e.Graphics, tab.Key.Text, Font, bounds, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            using (Graphics graphics = CreateGraphics())
                foreach (KeyValuePair<RadPageViewPage, Rectangle> tab in TabBounds(graphics))
                    if (tab.Value.Contains(e.Location))
                        SelectedPage = tab.Key;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

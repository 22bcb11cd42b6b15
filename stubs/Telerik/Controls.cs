// Stands in for Telerik WinControls (form, buttons, labels, text boxes, panels, group boxes, check and
// radio buttons, date picker, browse editor). Written from DraroZo's calls: each control derives from the
// System.Windows.Forms control of the same kind and adds only the members the dialogs use.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public class RadForm : Form, ISupportInitialize
    {
        private readonly RootRadElement _rootElement = new RootRadElement();

        public RootRadElement RootElement { get { return _rootElement; } }

        public string ThemeName { get; set; }

        private Size _designedClientSize;

        protected override void SetClientSizeCore(int x, int y)
        {
            base.SetClientSizeCore(x, y);
            _designedClientSize = new Size(x, y);
        }

        public void BeginInit() { }

        /// <summary>The designers set ClientSize before the border style and caption; this gives the
        /// client area back the designed size once they are set.</summary>
        public void EndInit()
        {
            if (!_designedClientSize.IsEmpty)
                ClientSize = _designedClientSize;
        }
    }

    public class RadButton : Button, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadTextBox : TextBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadMaskedEditBox : MaskedTextBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Sizes itself to its text (the designers give sizes that fit the text) and can show an image before it.</summary>
    public class RadLabel : Label, ISupportInitialize
    {
        private TextImageRelation _textImageRelation = TextImageRelation.Overlay;

        public RadLabel()
        {
            AutoSize = true;
        }

        public ContentAlignment TextAlignment
        {
            get { return TextAlign; }
            set { TextAlign = value; }
        }

        public TextImageRelation TextImageRelation
        {
            get { return _textImageRelation; }
            set { _textImageRelation = value; Invalidate(); }
        }

        private bool ImageFirst { get { return Image != null && _textImageRelation == TextImageRelation.ImageBeforeText; } }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size size = base.GetPreferredSize(proposedSize);
            if (ImageFirst)
                size = new Size(size.Width + Image.Width + 4, Math.Max(size.Height, Image.Height + Padding.Vertical));
            return size;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!ImageFirst)
            {
                base.OnPaint(e);
                return;
            }
            Rectangle area = new Rectangle(Padding.Left, Padding.Top, ClientSize.Width - Padding.Horizontal, ClientSize.Height - Padding.Vertical);
            e.Graphics.DrawImage(Image, area.Left, area.Top + (area.Height - Image.Height) / 2, Image.Width, Image.Height);
            Rectangle textArea = new Rectangle(area.Left + Image.Width + 4, area.Top, Math.Max(0, area.Width - Image.Width - 4), area.Height);
            TextRenderer.DrawText(e.Graphics, Text, Font, textArea, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A group box whose header is HeaderText; its look parts sit under GetChildAt(0).</summary>
    public class RadGroupBox : GroupBox, ISupportInitialize
    {
        private readonly RadElement _root = new RadElement();

        public RadGroupBox()
        {
            RadElement frame = _root.AddChild(new RadElement());
            frame.AddChild(new FillPrimitive());
            frame.AddChild(new BorderPrimitive());
            frame.AddChild(new BorderPrimitive());
        }

        public string HeaderText
        {
            get { return Text; }
            set { Text = value; }
        }

        public string ThemeName { get; set; }

        public RadElement GetChildAt(int index)
        {
            return _root.GetChildAt(index);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    public class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(ToggleState toggleState)
        {
            ToggleState = toggleState;
        }

        public ToggleState ToggleState { get; private set; }
    }

    /// <summary>Check box whose ToggleState follows Checked; every change raises ToggleStateChanged.</summary>
    public class RadCheckBox : CheckBox, ISupportInitialize
    {
        public RadCheckBox()
        {
            AutoSize = true;
        }

        public event StateChangedEventHandler ToggleStateChanged;

        public ToggleState ToggleState
        {
            get { return CheckState == CheckState.Unchecked ? ToggleState.Off : ToggleState.On; }
            set { CheckState = value == ToggleState.On ? CheckState.Checked : CheckState.Unchecked; }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (ToggleStateChanged != null) ToggleStateChanged(this, new StateChangedEventArgs(ToggleState));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Radio button whose ToggleState follows Checked; every change raises ToggleStateChanged.</summary>
    public class RadRadioButton : RadioButton, ISupportInitialize
    {
        public RadRadioButton()
        {
            AutoSize = true;
        }

        public event StateChangedEventHandler ToggleStateChanged;

        public ToggleState ToggleState
        {
            get { return Checked ? ToggleState.On : ToggleState.Off; }
            set { Checked = value == ToggleState.On; }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (ToggleStateChanged != null) ToggleStateChanged(this, new StateChangedEventArgs(ToggleState));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadDateTimePicker : DateTimePicker, ISupportInitialize
    {
        /// <summary>The designers write the shown date as text before setting Value; text that does not
        /// read as a date in the current culture leaves Value as it is.</summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                DateTime parsed;
                if (DateTime.TryParse(value, out parsed)) Value = parsed;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public enum BrowseEditorDialogType { FolderBrowserDialog }

    /// <summary>A path box with a browse button that opens the folder dialog; Value is the path.</summary>
    public class RadBrowseEditor : UserControl, ISupportInitialize
    {
        private readonly TextBox _textBox = new TextBox();
        private readonly Button _browseButton = new Button();

        public RadBrowseEditor()
        {
            _browseButton.Text = "...";
            _browseButton.Width = 28;
            _browseButton.Dock = DockStyle.Right;
            _browseButton.Click += BrowseButton_Click;
            _textBox.Dock = DockStyle.Fill;
            Controls.Add(_textBox);
            Controls.Add(_browseButton);
            Height = 24;
        }

        public BrowseEditorDialogType DialogType { get; set; }

        public bool ReadOnly
        {
            get { return _textBox.ReadOnly; }
            set { _textBox.ReadOnly = value; }
        }

        public string Value
        {
            get { return _textBox.Text; }
            set { _textBox.Text = value; }
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = Value;
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    Value = dialog.SelectedPath;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

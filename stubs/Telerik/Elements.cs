// Stands in for Telerik WinControls (elements, primitives, enumerations). Written from DraroZo's calls:
// the designers reach look-only parts through GetChildAt(n) casts, so each part exists at the index the
// callers cast; colours, gradients and shapes are kept and not drawn.
using System.Collections.Generic;
using System.Drawing;

namespace Telerik.WinControls
{
    public enum ElementVisibility { Visible, Hidden, Collapsed }

    public enum GradientStyles { Linear }

    public enum BorderDrawModes { OnlyDrawBorderPath }

    /// <summary>A part of a control; children are reached by index.</summary>
    public class RadElement
    {
        private readonly List<RadElement> _children = new List<RadElement>();

        public string Name { get; set; }

        public virtual ElementVisibility Visibility { get; set; }

        internal RadElement Parent { get; set; }

        public RadElement GetChildAt(int index)
        {
            return _children[index];
        }

        internal T AddChild<T>(T child) where T : RadElement
        {
            child.Parent = this;
            _children.Add(child);
            return child;
        }

        /// <summary>Tells the hosting control that something under this element changed.</summary>
        internal virtual void OnChanged()
        {
            if (Parent != null) Parent.OnChanged();
        }
    }

    public class RootRadElement : RadElement
    {
        public bool ApplyShapeToControl { get; set; }
    }
}

namespace Telerik.WinControls.Primitives
{
    public class FillPrimitive : RadElement
    {
        public Color BackColor { get; set; }
    }

    public class BorderPrimitive : RadElement
    {
        public Color ForeColor { get; set; }
        public Color ForeColor2 { get; set; }
        public Color ForeColor3 { get; set; }
        public Color ForeColor4 { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BackColor3 { get; set; }
        public Color BackColor4 { get; set; }
        public GradientStyles GradientStyle { get; set; }
        public BorderDrawModes BorderDrawMode { get; set; }
        public ContentAlignment Alignment { get; set; }
    }
}

namespace Telerik.WinControls.Data
{
    // UserDefinedFieldMappingForm names this namespace in its usings but uses nothing from it;
    // the namespace only has to exist.
    internal static class NamespaceHolder
    {
    }
}

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState { Off, On }
}

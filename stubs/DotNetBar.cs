// Stand-in for DevComponents.DotNetBar (not served): thin WinForms subclasses with the members
// the module's designers and forms use. Styling properties are kept but not drawn.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eColorSchemePart { PanelBackground, PanelBackground2, PanelBorder, PanelText }
    public enum eBorderType { SingleLine }
    public enum eCornerType { Square }

    public class ColorEx
    {
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    public class ElementStyle
    {
        public StringAlignment Alignment { get; set; }
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public eBorderType Border { get; set; }
        public int GradientAngle { get; set; }
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
    }

    /// <summary>The toolbar: a ToolStrip holding ButtonItems.</summary>
    public class Bar : ToolStrip, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ButtonItem : ToolStripButton
    {
        public ButtonItem(string text, Image image) : base(text, image)
        {
            Name = text;
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }
    }

    public class PanelEx : Panel
    {
        public ElementStyle Style { get; } = new ElementStyle();
    }

    public class LabelX : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
    }
}

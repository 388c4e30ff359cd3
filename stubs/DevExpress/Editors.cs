// Stand-in for DevExpress's editors and appearance types: a SimpleButton is a flat Button
// whose Appearance colours and font show. Only the members QueryFlow calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipIconType { None }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>Colours and font of a control part; Changed tells the owner to show them.</summary>
    public class AppearanceObject
    {
        private Color backColor, foreColor;
        private Font font;
        public event EventHandler Changed;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BackColor { get { return backColor; } set { backColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Font Font { get { return font; } set { font = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
}

namespace DevExpress.XtraEditors
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;

    /// <summary>
    /// Unlike DevExpress's SimpleButton, this is a flat WinForms Button. Its colours and font
    /// follow Appearance whether or not Options.UseBackColor, UseForeColor or UseFont is set, while
    /// DevExpress applies an appearance value only when its Use option is on.
    /// </summary>
    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            FlatStyle = FlatStyle.Flat;
            Appearance.Changed += delegate
            {
                if (!Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
                if (!Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor;
                if (Appearance.Font != null) Font = Appearance.Font;
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BorderStyles ButtonStyle { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public bool AllowFocus { get { return GetStyle(ControlStyles.Selectable); } set { SetStyle(ControlStyles.Selectable, value); } }
    }
}

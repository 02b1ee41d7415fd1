// Stands in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), which no package registry serves.
// Palette, style and display settings: the values the application's designer files name. They are kept;
// the plain Windows Forms controls of this stand-in apply a few of them (colours, fonts, borders).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteModeManager { ProfessionalSystem, Office2010Black }

    [Flags]
    public enum PaletteDrawBorders { Inherit = -1, None = 0, Top = 1, Bottom = 2, Left = 4, Right = 8 }

    public enum PaletteBackStyle { ControlAlternate, GroupPanelAlternate, CustomMixed }

    public enum PaletteBorderStyle { ControlGroupBox }

    public enum ButtonStyle { Standalone, NavigatorMini, LowProfile }

    public enum LabelStyle { NormalControl, NormalPanel, LabelCommon }

    public enum InheritBool { Inherit, True, False }

    public enum PaletteState { Normal }

    /// <summary>Back colours of a state.</summary>
    public class PaletteBack
    {
        public Color Color1 { get; set; }
        public Color Color2 { get; set; }
    }

    /// <summary>Border of a state.</summary>
    public class PaletteBorder
    {
        public Color Color1 { get; set; }
        public PaletteDrawBorders DrawBorders { get; set; } = PaletteDrawBorders.Inherit;
        public int Rounding { get; set; } = -1;
        public InheritBool Draw { get; set; }
    }

    /// <summary>Font and colour of a text.</summary>
    public class PaletteContentText
    {
        public Font Font { get; set; }
        public Color Color1 { get; set; }
    }

    /// <summary>Content (text, padding) of a state.</summary>
    public class PaletteContent
    {
        private readonly Control mOwner;

        internal PaletteContent(Control owner) { mOwner = owner; }

        public Color Color1 { get; set; }
        public Padding Padding { get; set; }
        public PaletteContentText ShortText { get; } = new PaletteContentText();

        public Font GetContentShortTextFont(PaletteState state)
        {
            return ShortText.Font ?? (mOwner != null ? mOwner.Font : Control.DefaultFont);
        }
    }

    /// <summary>Back, border and content of one state of a control.</summary>
    public class PaletteTriple
    {
        internal PaletteTriple(Control owner) { Content = new PaletteContent(owner); }

        public PaletteBack Back { get; } = new PaletteBack();
        public PaletteBorder Border { get; } = new PaletteBorder();
        public PaletteContent Content { get; }
    }

    /// <summary>The common state of a KryptonContextMenu.</summary>
    public class PaletteContextMenuRedirect
    {
        public PaletteTriple ControlOuter { get; } = new PaletteTriple(null);
        public PaletteTriple Heading { get; } = new PaletteTriple(null);
    }

    /// <summary>Holds the palette mode of the application (kept; the stand-in draws plainly).</summary>
    public class KryptonManager : Component
    {
        public KryptonManager() { }
        public KryptonManager(IContainer container) : this() { container?.Add(this); }

        public PaletteModeManager GlobalPaletteMode { get; set; }
    }
}

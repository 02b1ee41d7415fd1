using System;
using System.Windows.Forms;

using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.Service
{
    /// <summary>
    /// Application KeyCode Events
    /// </summary>
    [Flags]
    public enum ModifierKeys : uint
    {
        None = 0 ,
        Alt = 0x0001 , // The ALT key is held down.
        Control = 0x0002 , // The CTRL key is held down.
        Shift = 0x0004 , // The SHIFT key is held down.
        Win = 0x0008 ,
    }

    public interface IAppKeyCodeHandler
    {
        void OnKeyCode(AppKeyCodeEventArgs args);
    }


}

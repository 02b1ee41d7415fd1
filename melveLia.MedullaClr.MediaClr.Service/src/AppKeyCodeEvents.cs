/*
 * Declares a callback contract: an implementer receives application key-code events through
 * OnKeyCode, which takes an AppKeyCodeEventArgs.
 */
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
    public interface IAppKeyCodeHandler
    {
        void OnKeyCode(AppKeyCodeEventArgs args);
    }


}

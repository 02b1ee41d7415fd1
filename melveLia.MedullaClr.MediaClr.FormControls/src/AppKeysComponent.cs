using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
  /// <summary>
  /// Application keys: a key held down (the super key, e.g. T) together with a second key makes a key code
  /// (e.g. T+V). The key codes of the linked form are handed to the registered handlers, newest first,
  /// until one handles it.
  /// </summary>
  public class AppKeysComponent : Component
  {
    private IContainer components = null;
    /// <summary>
    /// Kept in registration order. PerformKeyCode asks the newest (last) handler first.
    /// </summary>
    private List<IAppKeyCodeHandler> Handlers = new List<IAppKeyCodeHandler>();
    /// <summary>
    /// Keys.None while no super key is held.
    /// </summary>
    private Keys SuperKeyDown = Keys.None;
    /// <summary>
    /// Code of the previous key-down, used for Repeat. It is cleared on that key's key-up.
    /// </summary>
    private Keys LastCode = Keys.None;

    public AppKeysComponent()
    {
      InitializeComponent();
    }

    public AppKeysComponent(IContainer container)
    {
      container.Add(this);
      InitializeComponent();
    }

    #region Dispose

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        PrvDispose();
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void PrvDispose()
    {
      Form = null;
      Handlers.Clear();
    }
    #endregion

    #region Linking

    private Form mForm = null;

    [Category("Linking")]
    [DefaultValue(typeof(Form), "null")]
    [Description("The keys of this form (KeyPreview) are the application keys")]
    public Form Form
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return mForm; }
      set
      {
        if (mForm != value)
        {
          if (mForm != null)
          {
            mForm.KeyDown -= new KeyEventHandler(mForm_KeyDown);
            mForm.KeyUp -= new KeyEventHandler(mForm_KeyUp);
          }

          mForm = value;
          // A super key held on the old form must not carry over to the new one.
          SuperKeyDown = Keys.None;

          if (mForm != null)
          {
            // KeyPreview lets the form see KeyDown before the focused control does.
            mForm.KeyPreview = true;
            mForm.KeyDown += new KeyEventHandler(mForm_KeyDown);
            mForm.KeyUp += new KeyEventHandler(mForm_KeyUp);
          }
        }
      }
    }

    private void mForm_KeyDown(object sender, KeyEventArgs e)
    {
      if (PerformKeyDown(e.KeyCode, e.Control))
      {
        e.Handled = true;
        // SuppressKeyPress also drops the KeyPress character, so the focused control gets nothing.
        e.SuppressKeyPress = true;
      }
    }

    private void mForm_KeyUp(object sender, KeyEventArgs e)
    {
      PerformKeyUp(e.KeyCode);
    }
    #endregion

    #region Handlers

    public void RegisterCtrlKeyHandler(IAppKeyCodeHandler handler)
    {
      if (!Handlers.Contains(handler))
        Handlers.Add(handler);
    }

    public void UnregisterCtrlKeyHandler(IAppKeyCodeHandler handler)
    {
      Handlers.Remove(handler);
    }

    /// <summary>
    /// A key went down: a letter without a super key becomes the super key, any other key with a super key
    /// held is a key code for the handlers. Returns true if a handler took it.
    /// </summary>
    public bool PerformKeyDown(Keys code, bool control)
    {
      // The first letter pressed without Ctrl becomes the super key and is never passed on. Any
      // other first key is ignored.
      if (SuperKeyDown == Keys.None)
      {
        if (code >= Keys.A && code <= Keys.Z && !control)
          SuperKeyDown = code;
        return false;
      }
      // Auto-repeat of the held super key produces no code.
      if (code == SuperKeyDown)
        return false;

      AppKeyCodeEventArgs args = new AppKeyCodeEventArgs();
      args.SuperGroup = SuperKeyDown;
      args.Code = code;
      args.Control = control;
      // Repeat means the same code as the previous key-down with no key-up in between, e.g. V held
      // down after T+V.
      args.Repeat = code == LastCode;
      LastCode = code;
      return PerformKeyCode(args);
    }

    public void PerformKeyUp(Keys code)
    {
      // Releasing the super key also ends repeat tracking, so the next combination starts fresh.
      if (code == SuperKeyDown)
        SuperKeyDown = Keys.None;
      if (code == LastCode || SuperKeyDown == Keys.None)
        LastCode = Keys.None;
    }

    public bool PerformKeyCode(AppKeyCodeEventArgs args)
    {
      // Works on a copy, so handlers may register or unregister while a code is being dispatched.
      IAppKeyCodeHandler[] handlers = Handlers.ToArray();
      int i = handlers.Length;
      // Newest first; stops at the first handler that sets Handled.
      while (--i >= 0 && !args.Handled)
        handlers[i].OnKeyCode(args);
      return args.Handled;
    }
    #endregion

    #region Component Designer generated code
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
    }
    #endregion
  }
}

/*
 * Key press data for handlers: the key codes, the Control and Repeat flags, and Handled.
 */
namespace melveLia.MedullaClr.MediaClr.Service {
  public class AppKeyCodeEventArgs {

    public bool Handled;

    public bool Control;

    public bool Repeat;

    public System.Windows.Forms.Keys SuperGroup;
    public System.Windows.Forms.Keys Code;
  }
}

using System.ComponentModel;
using ComTypes = System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;

namespace melveLia.MedullaClr
{
  // Public part of melveLia component
  partial class MedullaValueTreeComponentClr
  {
    // required designer variable
    private System.ComponentModel.IContainer components = null;

    // Dispose Component
    unsafe protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          // call private Dispose
          this.PrvOwnerDispose(disposing);
        }
        finally
        {
          base.Dispose(disposing);
        }
      }
      else
      {
        base.Dispose(disposing);
      }
    }

    #region Component Designer generated code

    // Required method for Designer support - do not modify
    // the contents of this method with the code editor.
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }

    #endregion
  }
}

/*
 * Sets up the component's lifecycle: both constructors run InitializeComponent and then PrvInit,
 * which resets the init and lock flags, clears the native tree pointer and sets the root name.
 * Hosts that use ISupportInitialize call BeginInit and EndInit, and EndInit triggers PrvSetup.
 * Teardown goes through PrvOwnerDispose, which the Dispose override calls only when disposing is
 * true.
 */
using System;
using System.ComponentModel;
using ComTypes = System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;


namespace melveLia.MedullaClr
{
  // Public part of melveLia component
  public partial class MedullaValueTreeComponentClr : Component, ISupportInitialize
  {
    private bool Initialized;
    private bool TreeLocked;
    /// <summary>
    /// Raw native tree pointer; PrvInit sets it to null.
    /// </summary>
    private unsafe melveLia.Medulla.IValueTree* mTree;
    private int MasterPresetRevision;
    private System.Guid fileID_;
    private System.String rootName_;

    // initialized by .NET
    public MedullaValueTreeComponentClr(IContainer container)
    {
      // Adding itself to the container means the container's Dispose also disposes this component.
      container.Add(this);
      this.InitializeComponent();

      PrvInit();
    }

    // initialized by XamlReader
    public MedullaValueTreeComponentClr()
    {
      this.InitializeComponent();

      PrvInit();
    }

    // constructor code
    unsafe void PrvInit()
    {
      this.Initialized = false;
      this.TreeLocked = false;

      this.mTree = null;
      this.MasterPresetRevision = 0;

      // Matches the property's DefaultValue, so the designer does not serialize an unchanged root
      // name.
      this.RootName = "Root";
    }
    
    // Owner-level Dispose, called by owner dispose method
    void PrvOwnerDispose(bool disposing)
    {
      // Private cleanup runs first, before the designer's components container is disposed.
      this.PrvDispose();

      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
    }

    #region ISupportInitialize Members

    public virtual void BeginInit()
    {
      this.Initialized = false;
    }

    public virtual void EndInit()
    {
      this.Initialized = true;
      // PrvSetup is skipped while hosted in a designer.
      if (!this.DesignMode && !Medulla.IsInDesigner)
      {
        this.PrvSetup();
      }
    }

    #endregion

    //
    // TreeStructureModified event - called after structural changes
    //  
    public event EventHandler TreeStructureModified;

    // Raise event method
    public virtual void OnTreeStructureModified(System.EventArgs e)
    {
      // The local copy keeps the null check and the call on the same delegate, even if a handler
      // is removed in between.
      EventHandler handler = TreeStructureModified;
      if (handler != null)
      {
        handler(this, e);
      }
    }

    // manual event activation
    public void OnTreeStructureModified()
    {
      OnTreeStructureModified(System.EventArgs.Empty);
    }

    // Identification of the main file for autoload/autosave.
    [DefaultValue(typeof(System.Guid), "00000000-0000-0000-0000-000000000000"),Category("Conf")]
    public System.Guid FileID
    {
      get { return fileID_; }
      set { this.fileID_ = value; }
    }

    // name of the root object in XAML
    [DefaultValue("Root"), Category("Conf")]
    public System.String RootName
    {
      get { return rootName_; }
      set { this.rootName_ = value; }
    }

  }
}

/*
 * Opens a progress window for a transcode service component and keeps it in step with the service.
 * The service's begin event shows the form and its end event closes it. Its progress and status
 * events both refresh the form. The form comes from a CreateProgressForm handler that sets
 * ProgressForm, or else a DefaultProgressForm is built. While the form is open, an optional
 * ParentForm is disabled, and its earlier Enabled state comes back on close. Closing the form
 * while the service allows stopping calls Stop and cancels the close, so the window stays open
 * until the end event arrives.
 */
#region Usings
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Service;
#endregion

namespace melveLia.MedullaClr.MediaClr.FormControls
{
  /// <summary>
  /// Shows a progress form while its transcode service runs: the form opens when the transcoding begins
  /// and closes when it ends. The application may supply the form (CreateProgressForm); a form that
  /// implements IProgressForm is told of every progress and status change, closing it aborts the transcoding.
  /// </summary>
  public class MediaTranscodeProgressComponent : Component, ISupportInitialize
  {
    #region Embedded Types
    /// <summary>
    /// Carries the service into the CreateProgressForm handler and carries the handler's form back
    /// out; leaving ProgressForm null selects the default form.
    /// </summary>
    public class CreateProgressFormEventArgs : EventArgs
    {
      public CreateProgressFormEventArgs(MediaTranscodeServiceComponent service)
      {
        MediaTranscodeService = service;
      }

      public MediaTranscodeServiceComponent MediaTranscodeService { get; private set; }

      public Form ProgressForm { get; set; }
    }

    /// <summary>
    /// A form that implements this is updated on each progress or status change and once right
    /// after it is shown; a form without it is shown and closed but never updated.
    /// </summary>
    public interface IProgressForm
    {
      void UpdateProgress(MediaTranscodeServiceComponent service);
    }
    #endregion

    #region Constructor
    private IContainer components = null;

    public MediaTranscodeProgressComponent()
    {
      InitializeComponent();
    }

    public MediaTranscodeProgressComponent(IContainer container)
    {
      container.Add(this);
      InitializeComponent();
    }
    #endregion

    #region Dispose
    protected override void Dispose(bool disposing)
    {
      // Both constructors set components, so a disposing call reaches PrvDispose; a finalizer call
      // (disposing false) leaves the forms alone.
      if(disposing && (components != null))
      {
        PrvDispose();
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Closes the open form first, which restores the parent's Enabled state, and then unhooks the
    /// service so no later service event can reopen a form.
    /// </summary>
    void PrvDispose()
    {
      CloseProgressForm();
      MediaTranscodeService = null;
      ParentForm = null;
      CreateProgressForm = null;
    }
    #endregion

    #region ISupportInitialize
    /// <summary>
    /// Starts true so a component built in code reacts at once; a designer wraps property setup in
    /// BeginInit/EndInit, and begin or end events in between show or close nothing.
    /// </summary>
    private bool Initialized = true;
    void ISupportInitialize.BeginInit()
    {
      Initialized = false;
    }

    void ISupportInitialize.EndInit()
    {
      Initialized = true;
    }
    #endregion

    #region CreateProgressForm
    [Description("Creates the progress form; if no form is given, a default form is shown.")]
    [Category("Actions")]
    public event EventHandler<CreateProgressFormEventArgs> CreateProgressForm;

    public void OnCreateProgressForm(CreateProgressFormEventArgs e)
    {
      if(CreateProgressForm != null)
        CreateProgressForm(this, e);
    }
    #endregion

    #region MediaTranscodeService
    MediaTranscodeServiceComponent mMediaTranscodeService;

    [Category("Linking")]
    [DefaultValue(typeof(MediaTranscodeServiceComponent), "null")]
    public MediaTranscodeServiceComponent MediaTranscodeService
    {
      [DebuggerStepThrough]
      get {return mMediaTranscodeService;}
      set
      {
        // The equality guard keeps an assignment of the same service from subscribing the handlers
        // twice; otherwise the handlers move from the old service to the new one.
        if(mMediaTranscodeService != value)
        {
          if(mMediaTranscodeService != null)
          {
            mMediaTranscodeService.BeginTranscoding -= MediaTranscodeService_BeginTranscoding;
            mMediaTranscodeService.EndTranscoding -= MediaTranscodeService_EndTranscoding;
            mMediaTranscodeService.ProgressChanged -= MediaTranscodeService_ProgressChanged;
            // StatusChanged shares the progress handler, so a status change refreshes the form
            // just as a progress change does.
            mMediaTranscodeService.StatusChanged -= MediaTranscodeService_ProgressChanged;
          }
          mMediaTranscodeService = value;
          if(mMediaTranscodeService != null)
          {
            mMediaTranscodeService.BeginTranscoding += MediaTranscodeService_BeginTranscoding;
            mMediaTranscodeService.EndTranscoding += MediaTranscodeService_EndTranscoding;
            mMediaTranscodeService.ProgressChanged += MediaTranscodeService_ProgressChanged;
            mMediaTranscodeService.StatusChanged += MediaTranscodeService_ProgressChanged;
          }
        }
      }
    }

    void MediaTranscodeService_BeginTranscoding(object sender, EventArgs e)
    {
      if(Initialized && !DesignMode)
        ShowProgressForm();
    }

    void MediaTranscodeService_EndTranscoding(object sender, EventArgs e)
    {
      if(Initialized && !DesignMode)
        CloseProgressForm();
    }

    void MediaTranscodeService_ProgressChanged(object sender, EventArgs e)
    {
      // Reached from ProgressChanged, from StatusChanged and directly from ShowProgressForm; with
      // no open form, or a form without IProgressForm, nothing happens.
      IProgressForm form = ProgressForm as IProgressForm;
      if(form != null)
        form.UpdateProgress(MediaTranscodeService);
    }
    #endregion

    #region ParentForm
    Form mParentForm;

    [Category("Linking")]
    [DefaultValue(typeof(Form), "null")]
    [Description("Owner of the progress form; it is disabled while the transcoding runs.")]
    public Form ParentForm
    {
      [DebuggerStepThrough]
      get {return mParentForm;}
      set {mParentForm = value;}
    }
    #endregion

    #region ProgressForm
    Form mProgressForm;
    bool ParentFormWasEnabled;

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Form ProgressForm
    {
      [DebuggerStepThrough]
      get {return mProgressForm;}
    }

    void ShowProgressForm()
    {
      // A second begin without an end would otherwise leave the earlier form open with its handler
      // hooked; closing it first keeps at most one form.
      CloseProgressForm();

      CreateProgressFormEventArgs args = new CreateProgressFormEventArgs(MediaTranscodeService);
      OnCreateProgressForm(args);
      // A form set by the handler takes precedence; the default form is built with no extra value
      // lines.
      mProgressForm = args.ProgressForm != null ? args.ProgressForm : new DefaultProgressForm();
      mProgressForm.FormClosing += ProgressForm_FormClosing;

      if(ParentForm != null)
      {
        // Saves the parent's state before disabling it so that CloseProgressForm restores it as it
        // was; a parent that was already disabled stays disabled.
        ParentFormWasEnabled = ParentForm.Enabled;
        ParentForm.Enabled = false;
        mProgressForm.StartPosition = FormStartPosition.CenterParent;
        mProgressForm.Show(ParentForm);
      }
      else
      {
        mProgressForm.StartPosition = FormStartPosition.CenterScreen;
        mProgressForm.Show();
      }
      // Fills the new form with the current progress right away instead of waiting for the
      // service's next event.
      MediaTranscodeService_ProgressChanged(this, EventArgs.Empty);
    }

    void CloseProgressForm()
    {
      Form form = mProgressForm;
      if(form != null)
      {
        // The field is cleared and FormClosing unhooked before Close, so ProgressForm_FormClosing
        // never treats this close as a user abort and cancels it.
        mProgressForm = null;
        form.FormClosing -= ProgressForm_FormClosing;
        if(ParentForm != null)
          ParentForm.Enabled = ParentFormWasEnabled;
        form.Close();
        // The component disposes every form it shows, including one supplied by the handler.
        form.Dispose();
      }
    }

    /// <summary>
    /// Runs for a close by the user, through the title bar or the default form's Cancel button;
    /// with no service, or one that cannot stop, the close is not cancelled.
    /// </summary>
    void ProgressForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // closed by the user: abort, the form closes when the transcoding ends
      if(MediaTranscodeService != null && MediaTranscodeService.StopEnabled)
      {
        Medulla.VerboseEvent("MediaTranscodeProgressComponent abort");
        MediaTranscodeService.Stop();
        e.Cancel = true;
      }
    }
    #endregion

    #region DefaultProgressForm
    /// <summary>The progress form; an application's form may add lines (a name and a value each) below the file name.</summary>
    public class DefaultProgressForm : Form, IProgressForm
    {
      Label textLabel;
      ProgressBar totalProgressBar;
      ProgressBar localProgressBar;
      protected Button cancelButton;
      protected Label[] valueLabels;

      /// <summary>
      /// Each string in lines adds a row made of a caption label and a value label that starts as
      /// "-". Rows are 22 pixels apart from y 36, and the bars and button sit below the last row.
      /// With no lines the client area is 384 x 124; with two lines y reaches 80 and the height is
      /// 168.
      /// </summary>
      public DefaultProgressForm(params string[] lines)
      {
        textLabel = new Label();
        totalProgressBar = new ProgressBar();
        localProgressBar = new ProgressBar();
        cancelButton = new Button();
        valueLabels = new Label[lines.Length];
        SuspendLayout();

        textLabel.AutoEllipsis = true;
        textLabel.Location = new Point(12, 12);
        textLabel.Size = new Size(360, 20);

        int y = 36;
        for(int i = 0; i < lines.Length; i++, y += 22)
        {
          Label label = new Label();
          label.Text = lines[i];
          label.SetBounds(12, y, 170, 20);
          valueLabels[i] = new Label();
          valueLabels[i].Text = "-";
          // The value labels are named value0, value1 and so on and are protected, so a derived
          // form can fill them in its UpdateProgress override.
          valueLabels[i].Name = "value" + i;
          valueLabels[i].SetBounds(186, y, 186, 20);
          Controls.Add(label);
          Controls.Add(valueLabels[i]);
        }

        localProgressBar.Location = new Point(12, y + 2);
        localProgressBar.Size = new Size(360, 14);
        // A maximum of 1000 gives per-mille steps; UpdateProgress scales the service's fractions
        // by 1000 to match.
        localProgressBar.Maximum = 1000;

        totalProgressBar.Location = new Point(12, y + 22);
        totalProgressBar.Size = new Size(360, 20);
        totalProgressBar.Maximum = 1000;

        cancelButton.Location = new Point(297, y + 52);
        cancelButton.Size = new Size(75, 24);
        cancelButton.Text = "Cancel";
        cancelButton.Click += cancelButton_Click;

        ClientSize = new Size(384, y + 88);
        Controls.Add(textLabel);
        Controls.Add(localProgressBar);
        Controls.Add(totalProgressBar);
        Controls.Add(cancelButton);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowInTaskbar = false;
        Text = "0%";
        ResumeLayout(false);
      }

      void cancelButton_Click(object sender, EventArgs e)
      {
        // Close raises FormClosing, which the owning component handles: while the service can
        // stop, this aborts the transcoding and keeps the form open.
        Close();
      }

      public virtual void UpdateProgress(MediaTranscodeServiceComponent service)
      {
        if(service == null)
          return;
        MediaClip clip = service.CurrentTranscodingSourceClip;
        string text = clip != null ? Path.GetFileName(clip.OutputFileName) : "";
        // The clip counter appears only for batches of more than one clip, e.g. "2/5  out.mp4".
        if(service.ProgressTotalClipCount > 1)
          text = string.Format("{0}/{1}  {2}", service.ProgressCurrentClipNumber, service.ProgressTotalClipCount, text);
        textLabel.Text = text;
        // The cast truncates and the result is clamped to 0..1000, because ProgressBar.Value
        // throws outside Minimum..Maximum: 0.4567 gives 456, and 1.2 gives 1200, clamped to 1000.
        localProgressBar.Value = Math.Max(0, Math.Min(1000, (int)(service.ProgressLocal * 1000)));
        totalProgressBar.Value = Math.Max(0, Math.Min(1000, (int)(service.ProgressTotal * 1000)));
        // The title rounds instead of truncating, so 0.4567 shows "46%" while the bar stands at
        // 456.
        Text = string.Format("{0:0}%", service.ProgressTotal * 100);
        cancelButton.Enabled = service.StopEnabled;
      }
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

/*
 * Modal dialog that starts the linked service's analysis once it is shown, mirrors its progress in
 * the bar and closes with OK only when the analysis reports success. A close request during
 * analysis becomes an abort request and is refused, so the window stays open until the analysis
 * has ended.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;

namespace melveLia.MercalliUI
{
	/// <summary>Runs the Mercalli analysis of the service's media with a progress bar and an abort button; closes when done.</summary>
	public class FormAnalyze : Form
	{
		private MercalliMediaServiceComponent mService;

		private ProgressBar progressBar;

		private Button abortButton;

		private Label statusLabel;

		public FormAnalyze()
		{
			InitializeComponent();
			abortButton.Text = FastForwardApplication.Localize.Button_Cancel_689B830B3168400789A26FCD30F786E5;
			statusLabel.Text = FastForwardApplication.Localize.Status_VideoMustAnalyzed_C53ECA6E0AD0444B99B02F9525AAAE90;
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MercalliMediaServiceComponent Service
		{
			get { return mService; }
			set
			{
				// Moves the progress handler from the old service to the new one, so a replaced
				// service stops updating this form; Dispose relies on this by setting the service
				// to null.
				if (mService != value)
				{
					if (mService != null)
						mService.AnalyzingProgressChanged -= new EventHandler(OnAnalyzingProgressChanged);
					mService = value;
					if (mService != null)
						mService.AnalyzingProgressChanged += new EventHandler(OnAnalyzingProgressChanged);
				}
			}
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Posted rather than called, so the dialog is painted before the analysis starts.
			BeginInvoke(new MethodInvoker(PerformAnalyze));
		}

		private void PerformAnalyze()
		{
			bool completed = Service != null && Service.Analyze();
			DialogResult = completed ? DialogResult.OK : DialogResult.Cancel;
			Close();
		}

		private void OnAnalyzingProgressChanged(object sender, EventArgs e)
		{
			// Scales the progress fraction to the bar's 0..1000 and clamps it: 0.4567 gives 456,
			// and 1.2 gives 1000.
			progressBar.Value = Math.Max(0, Math.Min(progressBar.Maximum, (int)(Service.AnalyzingProgress * progressBar.Maximum)));
		}

		private void abortButton_Click(object sender, EventArgs e)
		{
			if (Service != null)
				Service.AbortAnalyze();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (Service != null && Service.Analyzing)
			{
				Service.AbortAnalyze();
				e.Cancel = true;
			}
			base.OnFormClosing(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Service = null;
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.abortButton = new System.Windows.Forms.Button();
			this.statusLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// statusLabel
			//
			this.statusLabel.Location = new System.Drawing.Point(12, 12);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(360, 34);
			//
			// progressBar
			//
			this.progressBar.Location = new System.Drawing.Point(12, 52);
			this.progressBar.Maximum = 1000;
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(360, 20);
			//
			// abortButton
			//
			this.abortButton.Location = new System.Drawing.Point(282, 84);
			this.abortButton.Name = "abortButton";
			this.abortButton.Size = new System.Drawing.Size(90, 26);
			this.abortButton.Click += new System.EventHandler(this.abortButton_Click);
			//
			// FormAnalyze
			//
			this.ClientSize = new System.Drawing.Size(384, 122);
			this.Controls.Add(this.statusLabel);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.abortButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAnalyze";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Mercalli";
			this.ResumeLayout(false);
		}
	}
}

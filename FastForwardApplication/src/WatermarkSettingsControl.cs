/*
 * A WinForms user control that shows a linked gear component's watermark settings as three check
 * boxes, plus buttons that save or clear those settings as defaults. When the gear raises
 * QualityProfilesModified, its settings are read into the check boxes. A user click reads the
 * gear's current settings, changes the matching field and sends the whole set back through
 * SetWatermark. DisableNotifyCount is the shared guard that tells the CheckedChanged handlers
 * whether a change came from the user or from the control itself. A tool strip host wraps the
 * control so it can sit in a drop-down, and it refreshes the check boxes each time the drop-down
 * opens.
 */
namespace FastForwardApplication
{
	using melveLia.pSystemClr;
	using melveLia.MedullaClr.SDKClr.FastForwardClr;
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Windows.Forms;

    public class WatermarkSettingsControl : System.Windows.Forms.UserControl
    {
		/// <summary>
		/// While this is nonzero, the control is setting check boxes or pushing settings itself, so
		/// the CheckedChanged handlers return early instead of writing those changes back to the
		/// gear as user edits.
		/// </summary>
		private int DisableNotifyCount;

		private FastForwardProjectGearComponentClr mFastForwardProjectGear = null;

		//wichtige Komponenten
		private System.ComponentModel.IContainer components;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel backPanel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckBox showAppLogoCheckBox;
		private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckBox showSpeedCheckBox;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckBox onlyDifferSpeedCheckBox;
		private System.Windows.Forms.TableLayoutPanel defaultsTableLayoutPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonButton resetDefaultsButton;
		private ComponentFactory.Krypton.Toolkit.KryptonButton saveDefaultsButton;

        /// <summary>
        /// InitializeComponent must run first so the controls exist; the localized captions then
        /// replace the literal texts the designer set.
        /// </summary>
        public WatermarkSettingsControl()
        {
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();

			// Text setzen
			showAppLogoCheckBox.Text = Localize.Checkbox_ProductLogo_341A705D040E4ACB8E7ABD4B432B6F27;
			showSpeedCheckBox.Text = Localize.Checkbox_SpeedValues_9B27224517A742EBBBE67113AC369389;
			onlyDifferSpeedCheckBox.Text = Localize.Checkbox_OnlyChanges_652F6BC23859419A963650F4ED2D8DF1;
			resetDefaultsButton.Text = Localize.Standard_Reset_83D71C9C2DB84826A215D37A87233CF7;
			saveDefaultsButton.Text = Localize.Standard_Save_84FF5C4B2E9745AF9FD31234DBED2A21;
        }

		private void PrvDispose()
		{
		}


		[Category("Linking")]
		public FastForwardProjectGearComponentClr FastForwardProjectGear
		{
			[DebuggerStepThrough]
			get 
			{
				return this.mFastForwardProjectGear;
			}
			set 
			{
				// Assigning the same instance again does nothing, so the handler is never
				// subscribed twice. The old gear is unhooked before the new one is hooked, so only
				// the current gear's event refreshes this control.
				if (value != this.mFastForwardProjectGear) 
				{
					if (this.mFastForwardProjectGear != null) 
					{
						this.mFastForwardProjectGear.QualityProfilesModified -= this.mFastForwardProjectGear_QualityProfilesModified;
					}
					this.mFastForwardProjectGear = value;
					if (this.mFastForwardProjectGear != null) 
					{
						this.mFastForwardProjectGear.QualityProfilesModified += this.mFastForwardProjectGear_QualityProfilesModified;
					}
				}
			}
		}

		/// <summary>
		/// Any change to the gear's quality profiles reloads the watermark check boxes.
		/// </summary>
		private void mFastForwardProjectGear_QualityProfilesModified(object sender, EventArgs e)
		{
			this.UpdateControlValues();
		}


		/// <summary>
		/// Maps the three-state value onto the check box, with Indeterminate showing the mixed
		/// state. A value matching none of the three branches leaves the box as it was.
		/// </summary>
		private static void UpdateCheckbox(ComponentFactory.Krypton.Toolkit.KryptonCheckBox ctrl, TripleBoolean b)
		{
			if (b == TripleBoolean.Indeterminate)
			{
				ctrl.CheckState= CheckState.Indeterminate;
			}
			else if (b == TripleBoolean.TriFalse)
			{
				ctrl.CheckState = CheckState.Unchecked;
			}
			else if (b == TripleBoolean.TriTrue)
			{
				ctrl.CheckState = CheckState.Checked;
			}
		}

		/// <summary>
		/// The speed-change option only applies while speed is shown, so its box is enabled only
		/// when showSpeedCheckBox is checked.
		/// </summary>
		public void UpdateControlStates()
		{
			this.onlyDifferSpeedCheckBox.Enabled = this.showSpeedCheckBox.Checked;
		}


		/// <summary>
		/// Returns without changes if no gear is linked. The counter is raised while the boxes are
		/// set, so the CheckedChanged events this fires are ignored rather than echoed back to the
		/// gear.
		/// </summary>
		public void UpdateControlValues()
		{
			if (FastForwardProjectGear == null )
			{
				return;
			}

			try 
			{
				FastForwardProjectGearComponentClr.WatermarkSettings values = FastForwardProjectGear.Watermark;

				this.DisableNotifyCount ++;

				UpdateCheckbox(showAppLogoCheckBox, values.ShowAppLogo);
				UpdateCheckbox(showSpeedCheckBox, values.ShowSpeed);
				UpdateCheckbox(onlyDifferSpeedCheckBox, values.OnlyDifferSpeed);

				UpdateControlStates();
			}
			finally 
			{
				DisableNotifyCount--;
			}
		}

		/// <summary>
		/// Any user edit makes both default buttons available again. The counter stays raised
		/// during SetWatermark, so check box events raised while the gear applies the settings do
		/// not start another round of edits.
		/// </summary>
		private void ApplyQualitySettings(FastForwardProjectGearComponentClr.WatermarkSettings values)
		{
			this.ResetSpecialStates();
			try
			{
				this.DisableNotifyCount++;
				UpdateControlStates();

				this.FastForwardProjectGear.SetWatermark(values);
			}
			finally 
			{
				DisableNotifyCount--;
			}
		}


		public void UpdateLayout()
		{
		}
		
		/// <summary>
		/// Called when the drop-down opens and after every edit, re-enabling both default buttons.
		/// </summary>
		public void ResetSpecialStates()
		{
			this.saveDefaultsButton.Enabled = true;
			this.resetDefaultsButton.Enabled = true;
		}

		/// <summary>
		/// After saving, Save stays disabled until the next edit, while Reset remains available to
		/// clear the saved defaults.
		/// </summary>
		private void SaveDefaults()
		{
			this.saveDefaultsButton.Enabled = false;
			this.resetDefaultsButton.Enabled = true;

			try
			{
				this.DisableNotifyCount++;
				FastForwardProjectGear.SaveDefaultsWatermarkSettings();
			}
			finally 
			{
				DisableNotifyCount--;
			}

		}

		/// <summary>
		/// After clearing, both buttons stay disabled until the next edit or the next opening.
		/// </summary>
		private void ResetDefaults()
		{
			this.saveDefaultsButton.Enabled = false;
			this.resetDefaultsButton.Enabled = false;

			FastForwardProjectGear.ClearDefaultsWatermarkSettings();
		}


		private void showAppLogoCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.DisableNotifyCount != 0) 
			{
				return;
			}
			// Starts from the gear's current settings, so only the logo field differs from what
			// the gear already holds.
			FastForwardProjectGearComponentClr.WatermarkSettings values = FastForwardProjectGear.Watermark;
			values.ShowAppLogo = this.showAppLogoCheckBox.Checked ? 
				TripleBoolean.TriTrue : TripleBoolean.TriFalse;

			ApplyQualitySettings(values);
		}

		private void showSpeedCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.DisableNotifyCount != 0) 
			{
				return;
			}
			// Both speed fields are sent together. For example, unchecking speed while "only
			// changes" is checked sends ShowSpeed=TriFalse and OnlyDifferSpeed=TriTrue, and
			// ApplyQualitySettings then disables the second box.
			FastForwardProjectGearComponentClr.WatermarkSettings values = FastForwardProjectGear.Watermark;
			values.ShowSpeed = this.showSpeedCheckBox.Checked ? 
				TripleBoolean.TriTrue : TripleBoolean.TriFalse;
			values.OnlyDifferSpeed = this.onlyDifferSpeedCheckBox.Checked ? 
				TripleBoolean.TriTrue : TripleBoolean.TriFalse;

			ApplyQualitySettings(values);
		}

		private void onlyDifferSpeedCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.DisableNotifyCount != 0) 
			{
				return;
			}
			// Only the speed-change field is replaced; the other settings go back to the gear as
			// they were read.
			FastForwardProjectGearComponentClr.WatermarkSettings values = FastForwardProjectGear.Watermark;
			values.OnlyDifferSpeed = this.onlyDifferSpeedCheckBox.Checked ? 
				TripleBoolean.TriTrue : TripleBoolean.TriFalse;

			ApplyQualitySettings(values);
		}


		private void resetDefaultsButton_Click(object sender, System.EventArgs e)
		{
			ResetDefaults();
		}

		private void saveDefaultsButton_Click(object sender, System.EventArgs e)
		{
			SaveDefaults();
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
                    PrvDispose();
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.backPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.defaultsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.resetDefaultsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.saveDefaultsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.showAppLogoCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
			this.showSpeedCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.onlyDifferSpeedCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			((System.ComponentModel.ISupportInitialize)(this.backPanel)).BeginInit();
			this.backPanel.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			this.defaultsTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
			this.kryptonGroup1.Panel.SuspendLayout();
			this.kryptonGroup1.SuspendLayout();
			this.SuspendLayout();
			// 
			// backPanel
			// 
			this.backPanel.AutoSize = true;
			this.backPanel.Controls.Add(this.tableLayoutPanel);
			this.backPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.backPanel.Location = new System.Drawing.Point(0, 0);
			this.backPanel.Name = "backPanel";
			this.backPanel.Padding = new System.Windows.Forms.Padding(6);
			this.backPanel.Size = new System.Drawing.Size(195, 154);
			this.backPanel.TabIndex = 1;
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.AutoSize = true;
			this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel.ColumnCount = 1;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this.defaultsTableLayoutPanel, 0, 2);
			this.tableLayoutPanel.Controls.Add(this.showAppLogoCheckBox, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.kryptonGroup1, 0, 0);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(6, 6);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 3;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.Size = new System.Drawing.Size(183, 142);
			this.tableLayoutPanel.TabIndex = 3;
			// 
			// defaultsTableLayoutPanel
			// 
			this.defaultsTableLayoutPanel.AutoSize = true;
			this.defaultsTableLayoutPanel.ColumnCount = 2;
			this.defaultsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.defaultsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.defaultsTableLayoutPanel.Controls.Add(this.resetDefaultsButton, 0, 0);
			this.defaultsTableLayoutPanel.Controls.Add(this.saveDefaultsButton, 1, 0);
			this.defaultsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.defaultsTableLayoutPanel.Location = new System.Drawing.Point(96, 111);
			this.defaultsTableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
			this.defaultsTableLayoutPanel.Name = "defaultsTableLayoutPanel";
			this.defaultsTableLayoutPanel.RowCount = 1;
			this.defaultsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.defaultsTableLayoutPanel.Size = new System.Drawing.Size(84, 29);
			this.defaultsTableLayoutPanel.TabIndex = 6;
			// 
			// resetDefaultsButton
			// 
			this.resetDefaultsButton.AutoSize = true;
			this.resetDefaultsButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
			this.resetDefaultsButton.Location = new System.Drawing.Point(3, 3);
			this.resetDefaultsButton.Name = "resetDefaultsButton";
			this.resetDefaultsButton.Size = new System.Drawing.Size(38, 23);
			this.resetDefaultsButton.TabIndex = 6;
			this.resetDefaultsButton.Values.Text = "Reset";
			this.resetDefaultsButton.Click += new System.EventHandler(this.resetDefaultsButton_Click);
			// 
			// saveDefaultsButton
			// 
			this.saveDefaultsButton.AutoSize = true;
			this.saveDefaultsButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
			this.saveDefaultsButton.Location = new System.Drawing.Point(47, 3);
			this.saveDefaultsButton.Name = "saveDefaultsButton";
			this.saveDefaultsButton.Size = new System.Drawing.Size(34, 23);
			this.saveDefaultsButton.TabIndex = 5;
			this.saveDefaultsButton.Values.Text = "Save";
			this.saveDefaultsButton.Click += new System.EventHandler(this.saveDefaultsButton_Click);
			// 
			// showAppLogoCheckBox
			// 
			this.showAppLogoCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.showAppLogoCheckBox.Location = new System.Drawing.Point(3, 77);
			this.showAppLogoCheckBox.Name = "showAppLogoCheckBox";
			this.showAppLogoCheckBox.Size = new System.Drawing.Size(126, 19);
			this.showAppLogoCheckBox.TabIndex = 4;
			this.showAppLogoCheckBox.Values.Text = "Show Product-Logo";
			this.showAppLogoCheckBox.CheckedChanged += new System.EventHandler(this.showAppLogoCheckBox_CheckedChanged);
			// 
			// kryptonGroup1
			// 
			this.kryptonGroup1.AutoSize = true;
			this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonGroup1.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GroupPanelAlternate;
			this.kryptonGroup1.Location = new System.Drawing.Point(3, 3);
			this.kryptonGroup1.Name = "kryptonGroup1";
			this.kryptonGroup1.Panel.Controls.Add(this.showSpeedCheckBox);
			this.kryptonGroup1.Panel.Controls.Add(this.onlyDifferSpeedCheckBox);
			this.kryptonGroup1.Panel.Padding = new System.Windows.Forms.Padding(8);
			this.kryptonGroup1.Size = new System.Drawing.Size(177, 68);
			this.kryptonGroup1.TabIndex = 5;
			// 
			// showSpeedCheckBox
			// 
			this.showSpeedCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.showSpeedCheckBox.Location = new System.Drawing.Point(11, 11);
			this.showSpeedCheckBox.Name = "showSpeedCheckBox";
			this.showSpeedCheckBox.Size = new System.Drawing.Size(87, 19);
			this.showSpeedCheckBox.TabIndex = 1;
			this.showSpeedCheckBox.Values.Text = "Show Speed";
			this.showSpeedCheckBox.CheckedChanged += new System.EventHandler(this.showSpeedCheckBox_CheckedChanged);
			// 
			// onlyDifferSpeedCheckBox
			// 
			this.onlyDifferSpeedCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.onlyDifferSpeedCheckBox.Location = new System.Drawing.Point(11, 36);
			this.onlyDifferSpeedCheckBox.Name = "onlyDifferSpeedCheckBox";
			this.onlyDifferSpeedCheckBox.Size = new System.Drawing.Size(104, 19);
			this.onlyDifferSpeedCheckBox.TabIndex = 0;
			this.onlyDifferSpeedCheckBox.Values.Text = "Only if changed";
			this.onlyDifferSpeedCheckBox.CheckedChanged += new System.EventHandler(this.onlyDifferSpeedCheckBox_CheckedChanged);
			// 
			// WatermarkSettingsControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.backPanel);
			this.Name = "WatermarkSettingsControl";
			this.Size = new System.Drawing.Size(195, 154);
			((System.ComponentModel.ISupportInitialize)(this.backPanel)).EndInit();
			this.backPanel.ResumeLayout(false);
			this.backPanel.PerformLayout();
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			this.defaultsTableLayoutPanel.ResumeLayout(false);
			this.defaultsTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
			this.kryptonGroup1.Panel.ResumeLayout(false);
			this.kryptonGroup1.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
			this.kryptonGroup1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


    }

	/// <summary>
	/// Hosts a newly created WatermarkSettingsControl so it can be placed on a Krypton tool strip
	/// or drop-down.
	/// </summary>
	public class WatermarkSettingsToolStripItem : ComponentFactory.Krypton.Toolkit.KryptonToolStripControlHost
	{
		public WatermarkSettingsToolStripItem() : base(new WatermarkSettingsControl())
		{
		}
		protected override void Dispose(bool disposing)
		{
			base.Dispose (disposing);
		}

		public WatermarkSettingsControl WatermarkSettings
		{
			[DebuggerStepThrough]
			get 
			{
				// Control is the instance passed to the base constructor, so this cast matches it.
				return (WatermarkSettingsControl)this.Control;
			}
		}

		/// <summary>
		/// Forwards linking to the hosted control, and returns null if there is no hosted control.
		/// </summary>
		[Category("Linking")]
		public FastForwardProjectGearComponentClr FastForwardProjectGear
		{
			[DebuggerStepThrough]
			get 
			{
				if (this.WatermarkSettings != null)
				{
					return this.WatermarkSettings.FastForwardProjectGear;
				}
				return null;
			}
			set 
			{
				if (this.WatermarkSettings != null)
				{
					this.WatermarkSettings.FastForwardProjectGear = value;
				}
			}
		}

		/// <summary>
		/// Each time the drop-down opens, the check boxes are reloaded from the gear and both
		/// default buttons are re-enabled before the base class raises Opening.
		/// </summary>
		protected override void OnOpening(EventArgs e)
		{
            WatermarkSettings.UpdateControlValues();
            WatermarkSettings.UpdateLayout();
            WatermarkSettings.ResetSpecialStates();

			base.OnOpening(e);
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
		}

	}
}

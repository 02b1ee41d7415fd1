using ComponentFactory.Krypton.Toolkit;
namespace FastForwardApplication {
    using System;
    
    
    /// <summary>
    ///    A designer class for the <see cref="TimeEditControl"/> control.
    /// </summary>
    public partial class TimeEditControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                PrvDispose();
                
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.sourceGroupBox = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.sourceTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.sourceTimeCodeEdit = new melveLia.MedullaClr.MediaClr.Krypton.TimeCodeEditControl();
            this.sourceMediaProperty = new melveLia.MedullaClr.MediaClr.Service.MediaPropertyComponent(this.components);
            this.sourceLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.targetGroupBox = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.targetTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.targetTimeCodeEdit = new melveLia.MedullaClr.MediaClr.Krypton.TimeCodeEditControl();
            this.targetMediaProperty = new melveLia.MedullaClr.MediaClr.Service.MediaPropertyComponent(this.components);
            this.applyButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.targetLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceGroupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceGroupBox.Panel)).BeginInit();
            this.sourceGroupBox.Panel.SuspendLayout();
            this.sourceGroupBox.SuspendLayout();
            this.sourceTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceTimeCodeEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceMediaProperty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetGroupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetGroupBox.Panel)).BeginInit();
            this.targetGroupBox.Panel.SuspendLayout();
            this.targetGroupBox.SuspendLayout();
            this.targetTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.targetTimeCodeEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetMediaProperty)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.AutoSize = true;
            this.kryptonPanel.Controls.Add(this.tableLayoutPanel);
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Padding = new System.Windows.Forms.Padding(2);
            this.kryptonPanel.Size = new System.Drawing.Size(246, 204);
            this.kryptonPanel.TabIndex = 0;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.sourceGroupBox, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.targetGroupBox, 0, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(242, 200);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // sourceGroupBox
            // 
            this.sourceGroupBox.AutoSize = true;
            this.sourceGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sourceGroupBox.Location = new System.Drawing.Point(7, 7);
            this.sourceGroupBox.Name = "sourceGroupBox";
            // 
            // sourceGroupBox.Panel
            // 
            this.sourceGroupBox.Panel.Controls.Add(this.sourceTableLayoutPanel);
            this.sourceGroupBox.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.sourceGroupBox.Size = new System.Drawing.Size(228, 90);
            this.sourceGroupBox.TabIndex = 0;
            this.sourceGroupBox.Values.Heading = "Source Duration";
            this.sourceGroupBox.Values.Image = global::FastForwardApplication.Properties.Resources.MediaBinSource16;
            // 
            // sourceTableLayoutPanel
            // 
            this.sourceTableLayoutPanel.AutoSize = true;
            this.sourceTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.sourceTableLayoutPanel.ColumnCount = 1;
            this.sourceTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sourceTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.sourceTableLayoutPanel.Controls.Add(this.sourceTimeCodeEdit, 0, 0);
            this.sourceTableLayoutPanel.Controls.Add(this.sourceLabel, 0, 1);
            this.sourceTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sourceTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.sourceTableLayoutPanel.Name = "sourceTableLayoutPanel";
            this.sourceTableLayoutPanel.RowCount = 2;
            this.sourceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sourceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sourceTableLayoutPanel.Size = new System.Drawing.Size(218, 61);
            this.sourceTableLayoutPanel.TabIndex = 2;
            // 
            // sourceTimeCodeEdit
            // 
            this.sourceTimeCodeEdit.AutoSize = true;
            this.sourceTimeCodeEdit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.sourceTimeCodeEdit.BackgroundColor = System.Drawing.Color.DimGray;
            this.sourceTimeCodeEdit.BorderColor = System.Drawing.Color.Gray;
            this.sourceTimeCodeEdit.BorderColorFocused = System.Drawing.Color.Gray;
            this.sourceTimeCodeEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sourceTimeCodeEdit.Location = new System.Drawing.Point(3, 3);
            this.sourceTimeCodeEdit.MediaProperty = this.sourceMediaProperty;
            this.sourceTimeCodeEdit.MinimumSize = new System.Drawing.Size(90, 20);
            this.sourceTimeCodeEdit.Name = "sourceTimeCodeEdit";
            this.sourceTimeCodeEdit.ReadOnly = true;
            this.sourceTimeCodeEdit.Size = new System.Drawing.Size(127, 28);
            this.sourceTimeCodeEdit.TabIndex = 1;
            this.sourceTimeCodeEdit.TextColorSelected = System.Drawing.Color.Silver;
            this.sourceTimeCodeEdit.ValueBase = melveLia.MedullaClr.MediaClr.Krypton.TimeCodeEditControl.TimeValueBase.TimeValueShortClockPt;
            // 
            // sourceMediaProperty
            // 
            this.sourceMediaProperty.MediaBin = null;
            this.sourceMediaProperty.MediaCutInEnabled = false;
            this.sourceMediaProperty.MediaCutOutEnabled = false;
            this.sourceMediaProperty.MediaService = null;
            // 
            // sourceLabel
            // 
            this.sourceLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sourceLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.LabelCommon;
            this.sourceLabel.Location = new System.Drawing.Point(3, 37);
            this.sourceLabel.Name = "sourceLabel";
            this.sourceLabel.Size = new System.Drawing.Size(212, 21);
            this.sourceLabel.TabIndex = 2;
            this.sourceLabel.Values.Text = "-";
            // 
            // targetGroupBox
            // 
            this.targetGroupBox.AutoSize = true;
            this.targetGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.targetGroupBox.Location = new System.Drawing.Point(7, 103);
            this.targetGroupBox.Name = "targetGroupBox";
            // 
            // targetGroupBox.Panel
            // 
            this.targetGroupBox.Panel.Controls.Add(this.targetTableLayoutPanel);
            this.targetGroupBox.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.targetGroupBox.Size = new System.Drawing.Size(228, 90);
            this.targetGroupBox.TabIndex = 1;
            this.targetGroupBox.Values.Heading = "Target Duration";
            this.targetGroupBox.Values.Image = global::FastForwardApplication.Properties.Resources.MediaBinTarget16;
            // 
            // targetTableLayoutPanel
            // 
            this.targetTableLayoutPanel.AutoSize = true;
            this.targetTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.targetTableLayoutPanel.ColumnCount = 2;
            this.targetTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.targetTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.targetTableLayoutPanel.Controls.Add(this.targetTimeCodeEdit, 0, 0);
            this.targetTableLayoutPanel.Controls.Add(this.applyButton, 1, 0);
            this.targetTableLayoutPanel.Controls.Add(this.targetLabel, 0, 1);
            this.targetTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.targetTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.targetTableLayoutPanel.Name = "targetTableLayoutPanel";
            this.targetTableLayoutPanel.RowCount = 2;
            this.targetTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.targetTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.targetTableLayoutPanel.Size = new System.Drawing.Size(218, 61);
            this.targetTableLayoutPanel.TabIndex = 0;
            // 
            // targetTimeCodeEdit
            // 
            this.targetTimeCodeEdit.AutoSize = true;
            this.targetTimeCodeEdit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.targetTimeCodeEdit.BorderColor = System.Drawing.Color.Gray;
            this.targetTimeCodeEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.targetTimeCodeEdit.Location = new System.Drawing.Point(3, 3);
            this.targetTimeCodeEdit.MediaProperty = this.targetMediaProperty;
            this.targetTimeCodeEdit.MinimumSize = new System.Drawing.Size(90, 20);
            this.targetTimeCodeEdit.Name = "targetTimeCodeEdit";
            this.targetTimeCodeEdit.Size = new System.Drawing.Size(127, 28);
            this.targetTimeCodeEdit.TabIndex = 0;
            this.targetTimeCodeEdit.TextColor = System.Drawing.Color.LightGray;
            this.targetTimeCodeEdit.TextColorSelected = System.Drawing.Color.White;
            this.targetTimeCodeEdit.TextNotifyEnabled = true;
            this.targetTimeCodeEdit.ValueBase = melveLia.MedullaClr.MediaClr.Krypton.TimeCodeEditControl.TimeValueBase.TimeValueShortClockPt;
            // 
            // targetMediaProperty
            // 
            this.targetMediaProperty.MediaBin = null;
            this.targetMediaProperty.MediaCutInEnabled = false;
            this.targetMediaProperty.MediaCutOutEnabled = false;
            this.targetMediaProperty.MediaService = null;
            this.targetMediaProperty.MediaTimeChanged += new System.EventHandler(this.targetTimeCodeEdit_ModifiedChanged);
            // 
            // applyButton
            // 
            this.applyButton.AutoSize = true;
            this.applyButton.CanFocus = false;
            this.applyButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.applyButton.Location = new System.Drawing.Point(136, 3);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(79, 28);
            this.applyButton.StateCommon.Content.Padding = new System.Windows.Forms.Padding(12, 2, 12, 2);
            this.applyButton.StateDisabled.Back.Color1 = System.Drawing.Color.DimGray;
            this.applyButton.StateDisabled.Border.Color1 = System.Drawing.Color.Gray;
            this.applyButton.StateDisabled.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)));
            this.applyButton.TabIndex = 1;
            this.applyButton.Values.Image = global::FastForwardApplication.Properties.Resources.Apply16;
            this.applyButton.Values.Text = "Apply";
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // targetLabel
            // 
            this.targetTableLayoutPanel.SetColumnSpan(this.targetLabel, 2);
            this.targetLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.LabelCommon;
            this.targetLabel.Location = new System.Drawing.Point(3, 37);
            this.targetLabel.Name = "targetLabel";
            this.targetLabel.Size = new System.Drawing.Size(15, 19);
            this.targetLabel.TabIndex = 2;
            this.targetLabel.Values.Text = "-";
            // 
            // TimeEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.kryptonPanel);
            this.MinimumSize = new System.Drawing.Size(200, 100);
            this.Name = "TimeEditControl";
            this.Size = new System.Drawing.Size(246, 204);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.kryptonPanel.PerformLayout();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceGroupBox.Panel)).EndInit();
            this.sourceGroupBox.Panel.ResumeLayout(false);
            this.sourceGroupBox.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceGroupBox)).EndInit();
            this.sourceGroupBox.ResumeLayout(false);
            this.sourceTableLayoutPanel.ResumeLayout(false);
            this.sourceTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceTimeCodeEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceMediaProperty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetGroupBox.Panel)).EndInit();
            this.targetGroupBox.Panel.ResumeLayout(false);
            this.targetGroupBox.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.targetGroupBox)).EndInit();
            this.targetGroupBox.ResumeLayout(false);
            this.targetTableLayoutPanel.ResumeLayout(false);
            this.targetTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.targetTimeCodeEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetMediaProperty)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private KryptonPanel kryptonPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private KryptonGroupBox sourceGroupBox;
        private KryptonGroupBox targetGroupBox;
        private melveLia.MedullaClr.MediaClr.Krypton.TimeCodeEditControl sourceTimeCodeEdit;
        private System.Windows.Forms.TableLayoutPanel sourceTableLayoutPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel sourceLabel;
        private System.Windows.Forms.TableLayoutPanel targetTableLayoutPanel;
        private melveLia.MedullaClr.MediaClr.Krypton.TimeCodeEditControl targetTimeCodeEdit;
        private KryptonButton applyButton;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel targetLabel;
        private melveLia.MedullaClr.MediaClr.Service.MediaPropertyComponent sourceMediaProperty;
        private melveLia.MedullaClr.MediaClr.Service.MediaPropertyComponent targetMediaProperty;
    }
}

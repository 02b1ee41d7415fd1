namespace FastForwardApplication
{
    partial class QualitySettingsControl
    {        
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                PrvDispose();             
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
          this.components = new System.ComponentModel.Container();
          this.backPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
          this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
          this.renderGroupBox = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
          this.renderPerformanceChooser = new melveLia.MedullaClr.MediaClr.Krypton.PerformanceChooserControl();
          this.opticalFlowGroupBox = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
          this.enableOpticalFlowCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
          this.enableGPUCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
          this.opticalFlowPerformanceChooser = new melveLia.MedullaClr.MediaClr.Krypton.PerformanceChooserControl();
          this.defaultsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
          this.resetDefaultsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
          this.saveDefaultsButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
          this.infoPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
          this.infoTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
          this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
          this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
          ((System.ComponentModel.ISupportInitialize)(this.backPanel)).BeginInit();
          this.backPanel.SuspendLayout();
          this.tableLayoutPanel.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.renderGroupBox)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.renderGroupBox.Panel)).BeginInit();
          this.renderGroupBox.Panel.SuspendLayout();
          this.renderGroupBox.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.renderPerformanceChooser)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.opticalFlowGroupBox)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.opticalFlowGroupBox.Panel)).BeginInit();
          this.opticalFlowGroupBox.Panel.SuspendLayout();
          this.opticalFlowGroupBox.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.opticalFlowPerformanceChooser)).BeginInit();
          this.defaultsTableLayoutPanel.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.infoPanel)).BeginInit();
          this.infoPanel.SuspendLayout();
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
          this.backPanel.Size = new System.Drawing.Size(280, 292);
          this.backPanel.TabIndex = 0;
          // 
          // tableLayoutPanel
          // 
          this.tableLayoutPanel.AutoSize = true;
          this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
          this.tableLayoutPanel.ColumnCount = 1;
          this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
          this.tableLayoutPanel.Controls.Add(this.renderGroupBox, 0, 0);
          this.tableLayoutPanel.Controls.Add(this.opticalFlowGroupBox, 0, 1);
          this.tableLayoutPanel.Controls.Add(this.defaultsTableLayoutPanel, 0, 2);
          this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
          this.tableLayoutPanel.Location = new System.Drawing.Point(6, 6);
          this.tableLayoutPanel.Name = "tableLayoutPanel";
          this.tableLayoutPanel.RowCount = 3;
          this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
          this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
          this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
          this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
          this.tableLayoutPanel.Size = new System.Drawing.Size(268, 280);
          this.tableLayoutPanel.TabIndex = 3;
          // 
          // renderGroupBox
          // 
          this.renderGroupBox.AutoSize = true;
          this.renderGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
          this.renderGroupBox.Location = new System.Drawing.Point(3, 3);
          this.renderGroupBox.Name = "renderGroupBox";
          this.renderGroupBox.Panel.Controls.Add(this.renderPerformanceChooser);
          this.renderGroupBox.Size = new System.Drawing.Size(262, 84);
          this.renderGroupBox.TabIndex = 1;
          // 
          // renderPerformanceChooser
          // 
          this.renderPerformanceChooser.AutoSize = true;
          this.renderPerformanceChooser.BackColor = System.Drawing.Color.Transparent;
          this.renderPerformanceChooser.BorderNormalColor = System.Drawing.Color.Transparent;
          this.renderPerformanceChooser.ForeColor = System.Drawing.Color.Silver;
          this.renderPerformanceChooser.Location = new System.Drawing.Point(13, 3);
          this.renderPerformanceChooser.Maximal = 2;
          this.renderPerformanceChooser.Name = "renderPerformanceChooser";
          this.renderPerformanceChooser.Padding = new System.Windows.Forms.Padding(20, 5, 20, 5);
          this.renderPerformanceChooser.Size = new System.Drawing.Size(94, 53);
          this.renderPerformanceChooser.TabIndex = 6;
          this.renderPerformanceChooser.ValueChanged += new System.EventHandler(this.renderPerformanceChooser_ValueChanged);
          // 
          // opticalFlowGroupBox
          // 
          this.opticalFlowGroupBox.AutoSize = true;
          this.opticalFlowGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
          this.opticalFlowGroupBox.Location = new System.Drawing.Point(3, 93);
          this.opticalFlowGroupBox.Name = "opticalFlowGroupBox";
          this.opticalFlowGroupBox.Panel.Controls.Add(this.enableOpticalFlowCheckBox);
          this.opticalFlowGroupBox.Panel.Controls.Add(this.enableGPUCheckBox);
          this.opticalFlowGroupBox.Panel.Controls.Add(this.opticalFlowPerformanceChooser);
          this.opticalFlowGroupBox.Size = new System.Drawing.Size(262, 149);
          this.opticalFlowGroupBox.TabIndex = 2;
          // 
          // enableOpticalFlowCheckBox
          // 
          this.enableOpticalFlowCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
          this.enableOpticalFlowCheckBox.Location = new System.Drawing.Point(12, 4);
          this.enableOpticalFlowCheckBox.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
          this.enableOpticalFlowCheckBox.Name = "enableOpticalFlowCheckBox";
          this.enableOpticalFlowCheckBox.Size = new System.Drawing.Size(124, 19);
          this.enableOpticalFlowCheckBox.TabIndex = 4;
          this.enableOpticalFlowCheckBox.Values.Text = "Enable Optical Flow";
          this.enableOpticalFlowCheckBox.Click += new System.EventHandler(this.enableOpticalFlowCheckBox_Click);
          // 
          // enableGPUCheckBox
          // 
          this.enableGPUCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
          this.enableGPUCheckBox.Location = new System.Drawing.Point(13, 87);
          this.enableGPUCheckBox.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
          this.enableGPUCheckBox.Name = "enableGPUCheckBox";
          this.enableGPUCheckBox.Size = new System.Drawing.Size(90, 34);
          this.enableGPUCheckBox.TabIndex = 5;
          this.enableGPUCheckBox.Values.Text = "GPU enabled\r\n2";
          this.enableGPUCheckBox.Click += new System.EventHandler(this.enableGPUCheckBox_Click);
          // 
          // opticalFlowPerformanceChooser
          // 
          this.opticalFlowPerformanceChooser.AutoSize = true;
          this.opticalFlowPerformanceChooser.BackColor = System.Drawing.Color.Transparent;
          this.opticalFlowPerformanceChooser.BorderNormalColor = System.Drawing.Color.Transparent;
          this.opticalFlowPerformanceChooser.ForeColor = System.Drawing.Color.Silver;
          this.opticalFlowPerformanceChooser.Location = new System.Drawing.Point(13, 26);
          this.opticalFlowPerformanceChooser.Margin = new System.Windows.Forms.Padding(0);
          this.opticalFlowPerformanceChooser.Name = "opticalFlowPerformanceChooser";
          this.opticalFlowPerformanceChooser.Padding = new System.Windows.Forms.Padding(20, 5, 20, 5);
          this.opticalFlowPerformanceChooser.Size = new System.Drawing.Size(172, 53);
          this.opticalFlowPerformanceChooser.TabIndex = 0;
          this.opticalFlowPerformanceChooser.ValueChanged += new System.EventHandler(this.opticalFlowPerformanceChooser_ValueChanged);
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
          this.defaultsTableLayoutPanel.Location = new System.Drawing.Point(181, 248);
          this.defaultsTableLayoutPanel.Name = "defaultsTableLayoutPanel";
          this.defaultsTableLayoutPanel.RowCount = 1;
          this.defaultsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
          this.defaultsTableLayoutPanel.Size = new System.Drawing.Size(84, 29);
          this.defaultsTableLayoutPanel.TabIndex = 3;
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
          this.resetDefaultsButton.Click += new System.EventHandler(this.resetDeffaultsButton_Click);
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
          // infoPanel
          // 
          this.infoPanel.Controls.Add(this.infoTextBox);
          this.infoPanel.Controls.Add(this.kryptonLabel1);
          this.infoPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
          this.infoPanel.Location = new System.Drawing.Point(0, 292);
          this.infoPanel.Name = "infoPanel";
          this.infoPanel.Padding = new System.Windows.Forms.Padding(0, 0, 8, 4);
          this.infoPanel.Size = new System.Drawing.Size(280, 52);
          this.infoPanel.TabIndex = 4;
          // 
          // infoTextBox
          // 
          this.infoTextBox.AlwaysActive = false;
          this.infoTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
          this.infoTextBox.Location = new System.Drawing.Point(22, 0);
          this.infoTextBox.Multiline = true;
          this.infoTextBox.Name = "infoTextBox";
          this.infoTextBox.ReadOnly = true;
          this.infoTextBox.Size = new System.Drawing.Size(250, 48);
          this.infoTextBox.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(114)))), ((int)(((byte)(114)))));
          this.infoTextBox.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
          this.infoTextBox.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
          this.infoTextBox.StateCommon.Content.Color1 = System.Drawing.Color.Silver;
          this.infoTextBox.StateCommon.Content.Padding = new System.Windows.Forms.Padding(4);
          this.infoTextBox.TabIndex = 0;
          this.infoTextBox.Text = "infoTextBox";
          // 
          // kryptonLabel1
          // 
          this.kryptonLabel1.Dock = System.Windows.Forms.DockStyle.Left;
          this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
          this.kryptonLabel1.Location = new System.Drawing.Point(0, 0);
          this.kryptonLabel1.MinimumSize = new System.Drawing.Size(22, 40);
          this.kryptonLabel1.Name = "kryptonLabel1";
          this.kryptonLabel1.Size = new System.Drawing.Size(22, 48);
          this.kryptonLabel1.TabIndex = 1;
          this.kryptonLabel1.Values.Image = global::FastForwardApplication.Properties.Resources.information16;
          this.kryptonLabel1.Values.Text = "";
          // 
          // QualitySettingsControl
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.AutoSize = true;
          this.Controls.Add(this.backPanel);
          this.Controls.Add(this.infoPanel);
          this.MinimumSize = new System.Drawing.Size(280, 180);
          this.Name = "QualitySettingsControl";
          this.Size = new System.Drawing.Size(280, 344);
          ((System.ComponentModel.ISupportInitialize)(this.backPanel)).EndInit();
          this.backPanel.ResumeLayout(false);
          this.backPanel.PerformLayout();
          this.tableLayoutPanel.ResumeLayout(false);
          this.tableLayoutPanel.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.renderGroupBox.Panel)).EndInit();
          this.renderGroupBox.Panel.ResumeLayout(false);
          this.renderGroupBox.Panel.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.renderGroupBox)).EndInit();
          this.renderGroupBox.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(this.renderPerformanceChooser)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.opticalFlowGroupBox.Panel)).EndInit();
          this.opticalFlowGroupBox.Panel.ResumeLayout(false);
          this.opticalFlowGroupBox.Panel.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.opticalFlowGroupBox)).EndInit();
          this.opticalFlowGroupBox.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize)(this.opticalFlowPerformanceChooser)).EndInit();
          this.defaultsTableLayoutPanel.ResumeLayout(false);
          this.defaultsTableLayoutPanel.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.infoPanel)).EndInit();
          this.infoPanel.ResumeLayout(false);
          this.infoPanel.PerformLayout();
          this.ResumeLayout(false);          
          this.PerformLayout();
        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel backPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox enableOpticalFlowCheckBox;
        private melveLia.MedullaClr.MediaClr.Krypton.PerformanceChooserControl opticalFlowPerformanceChooser;
        private melveLia.MedullaClr.MediaClr.Krypton.PerformanceChooserControl renderPerformanceChooser;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox renderGroupBox;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox opticalFlowGroupBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox infoTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel infoPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox enableGPUCheckBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton saveDefaultsButton;
        private System.Windows.Forms.TableLayoutPanel defaultsTableLayoutPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton resetDefaultsButton;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}

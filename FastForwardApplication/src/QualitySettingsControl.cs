/*
 * A WinForms user control that shows and edits the quality settings of one purpose (export,
 * playback or preview) held by a linked project gear component: render profile, optical flow
 * profile, optical flow on/off and GPU use. UpdateControlStates reads the settings for the current
 * Prupose into the choosers and check boxes. Each change handler fetches the current settings,
 * changes one field and writes them back through ApplyQualitySettings. The shared counter
 * DisableNotifyCount is raised whenever the control itself sets values or calls into the gear, so
 * programmatic updates are not treated as user edits. The control refreshes when the gear raises
 * QualityProfilesModified or when Prupose changes.
 */
using System;

namespace FastForwardApplication
{
    public partial class QualitySettingsControl : System.Windows.Forms.UserControl
    {
        public enum PruposeType {
          Export, Playback, Preview
        }

        /// <summary>
        /// A counter rather than a flag, so suppressions in the constructor, UpdateControlStates
        /// and the apply, save and reset paths can nest; handlers act only when it is zero.
        /// </summary>
        private int DisableNotifyCount = 0;
        private melveLia.MedullaClr.SDKClr.FastForwardClr.FastForwardProjectGearComponentClr mFastForwardProjectGear = null;
        private PruposeType mPrupose = PruposeType.Export;
        private string mInfoText;

        public QualitySettingsControl()
        {
            InitializeComponent();

            // Raised so that any ValueChanged fired while labels and preferred values are assigned
            // below is ignored by the handlers.
            ++DisableNotifyCount;

            // One entry per chooser value 0 to 2, matching Maximal = 2 in the designer; value v
            // stands for profile index 2 - v, so value 2 (Best) is QualityProfile_A and value 1
            // (Good) is QualityProfile_B.
            String[] renderLabels = new String[] {
              null,
              Localize.Status_Good_555223DFAD2F477887235857FEDE48E1, 
              Localize.Status_Best_09DA5880EDD946A09507C0786CA995A8, 
            };

            // Entries for values 0 to 5; value v stands for profile index 5 - v, so value 5 (Best)
            // is QualityProfile_A, value 4 (Recommended) is B and value 1 (Fastest) is E.
            String[] opticalFlowLabels = new String[] {
              null,
              Localize.Status_Fastest_923B72989B7946259EF5C5FED459297D, 
              null,
              null,
              "(" + Localize.Status_Recommended_023876A66C1947E1992604A62DF2D4DD + ")",
              Localize.Status_Best_09DA5880EDD946A09507C0786CA995A8, 
            };

            opticalFlowGroupBox.Text = Localize.Standard_OpticalFlow_D96AD138D97C45C498C04BDBEF33C663;
            renderGroupBox.Text = Localize.Standard_AccuracyScreenDisplay_681771AB2D584CCF930A771E414EB82D;


            enableOpticalFlowCheckBox.Values.Text = Localize.Standard_Activate_854533BE3CA24510A6D7A54F3ACCB232;
            enableGPUCheckBox.Values.Text = Localize.Checkbox_UseHardwareAcceleration_1F46BA4B27854C85A1E14F2DDF587841;


            opticalFlowPerformanceChooser.Labels = opticalFlowLabels;
            renderPerformanceChooser.Labels = renderLabels;

            // Preferred values point at the entries labelled Recommended and Best above.
            opticalFlowPerformanceChooser.PreferredValue = 4;
            renderPerformanceChooser.PreferredValue = 2;

            resetDefaultsButton.Text = Localize.Standard_Reset_83D71C9C2DB84826A215D37A87233CF7;
            saveDefaultsButton.Text = Localize.Standard_Save_84FF5C4B2E9745AF9FD31234DBED2A21;
            --DisableNotifyCount;
        }

        /// <summary>
        /// Called from Dispose; assigning null goes through the property setter, which unsubscribes
        /// from QualityProfilesModified.
        /// </summary>
        private void PrvDispose(){
          FastForwardProjectGear = null;
        }

        [System.ComponentModel.Category("Linking")]
        public melveLia.MedullaClr.SDKClr.FastForwardClr.FastForwardProjectGearComponentClr FastForwardProjectGear
        {
          get {
            return mFastForwardProjectGear;            
          }
          // Unsubscribes from the old gear before subscribing to the new one, and does nothing
          // when the same instance is assigned again, so the handler is never attached twice; it
          // does not refresh the controls itself.
          set {
            if (mFastForwardProjectGear != value) {
              if (mFastForwardProjectGear != null) {
                mFastForwardProjectGear.QualityProfilesModified -= mFastForwardProjectGear_QualityProfilesModified;
              }
              mFastForwardProjectGear = value;
              if (mFastForwardProjectGear != null) {
                mFastForwardProjectGear.QualityProfilesModified += mFastForwardProjectGear_QualityProfilesModified;
              }
            }
          }
        }

        private void mFastForwardProjectGear_QualityProfilesModified(object sender, EventArgs e) {
          UpdateControlStates();
        }

        public PruposeType Prupose
        {
          get {
            return mPrupose;
          }
          set {
            // Refreshes only on an actual change; UpdateControlStates returns at once while no
            // gear is linked.
            if (mPrupose != value) {
              mPrupose = value;
              UpdateControlStates();
            }
          }
        }

        /// <summary>
        /// Only stored here; UpdateLayout copies it into the text box.
        /// </summary>
        public String InfoText {
          get {
            return mInfoText;
          }
          set {
            mInfoText = value;
          }
        }

        /// <summary>
        /// Accepts -1 to 4 and throws NotSupportedException for any other index; -1 yields
        /// Guid.Empty. Example: render chooser value 1 gives index 2 - 1 = 1, QualityProfile_B.
        /// </summary>
        static Guid ProfileGuidFromIndex(int idx)
        {
          switch(idx)
          {
          case -1:
            return Guid.Empty;
          case 0:
            return melveLia.MedullaClr.SDKClr.FastForwardClr.FastForwardParam.QualityProfile_A;
          case 1:
            return melveLia.MedullaClr.SDKClr.FastForwardClr.FastForwardParam.QualityProfile_B;
          case 2:
            return melveLia.MedullaClr.SDKClr.FastForwardClr.FastForwardParam.QualityProfile_C;
          case 3:
            return melveLia.MedullaClr.SDKClr.FastForwardClr.FastForwardParam.QualityProfile_D;
          case 4:
            return melveLia.MedullaClr.SDKClr.FastForwardClr.FastForwardParam.QualityProfile_E;
          default:
            throw new NotSupportedException();
          }
        }

        /// <summary>
        /// Gives the purpose GUID that the gear uses to choose which settings set to write, save or
        /// clear.
        /// </summary>
        static Guid GuidForPrupose(PruposeType p){
            switch (p) {
                case PruposeType.Export:
                    return melveLia.MedullaClr.MediaClr.MediaParam.MediaPurpose_Export;
                case PruposeType.Playback:
                    return melveLia.MedullaClr.MediaClr.MediaParam.MediaPurpose_Playback;
                case PruposeType.Preview:
                    return melveLia.MedullaClr.MediaClr.MediaParam.MediaPurpose_Preview;
                default:
                    throw new NotSupportedException();
            }
        }

      /// <summary>
      /// The settings hold Disable flags, so TriTrue (disabled) shows as Unchecked and TriFalse as
      /// Checked; any other value leaves the check state as it was.
      /// </summary>
      static void UpdateCheckbox(ComponentFactory.Krypton.Toolkit.KryptonCheckBox ctrl, melveLia.pSystemClr.TripleBoolean b){
        if(b == melveLia.pSystemClr.TripleBoolean.Indeterminate) {
          ctrl.CheckState = System.Windows.Forms.CheckState.Indeterminate;
        }
        else if(b == melveLia.pSystemClr.TripleBoolean.TriTrue){
          ctrl.CheckState = System.Windows.Forms.CheckState.Unchecked;
        }
        else if(b == melveLia.pSystemClr.TripleBoolean.TriFalse){
          ctrl.CheckState = System.Windows.Forms.CheckState.Checked;
        }
      }

      /// <summary>
      /// Pulls the current purpose's settings from the gear into the controls; the optical flow
      /// check box is shown only for Playback, and an unknown purpose is treated as Export.
      /// </summary>
      public void UpdateControlStates(){
        if(FastForwardProjectGear == null) {
          return;
        }

        try {
          melveLia.MedullaClr.SDKClr.FastForwardClr.FastForwardProjectGearComponentClr.PruposeQualitySettings qualitySettings;
          switch (Prupose) {
          case PruposeType.Export:
          default:
            enableOpticalFlowCheckBox.Visible = false;
            qualitySettings = FastForwardProjectGear.ExportQualitySettings;
          break;
          case PruposeType.Playback:
            enableOpticalFlowCheckBox.Visible = true;
            qualitySettings = FastForwardProjectGear.PlaybackQualitySettings;
          break;
          case PruposeType.Preview:
            enableOpticalFlowCheckBox.Visible = false;
            qualitySettings = FastForwardProjectGear.PreviewQualitySettings;
          break;
          }

          // Raised before setting chooser values so their ValueChanged handlers do not write the
          // same settings back to the gear.
          ++DisableNotifyCount;
          var renderQualityProfileIndex = melveLia.MedullaClr.SDKClr.FastForwardClr.FastForwardProjectGearComponentClr.QualityProfileIndexOf(qualitySettings.RenderProfile);
          // Inverts the profile index: index 0 shows as value 2 and index 2 as value 0; a negative
          // index, meaning the profile was not found, shows as -1.
          this.renderPerformanceChooser.Value = (renderQualityProfileIndex < 0) ? -1 : (2 - renderQualityProfileIndex);

          var opticalFlowQualityProfileIndex = melveLia.MedullaClr.SDKClr.FastForwardClr.FastForwardProjectGearComponentClr.QualityProfileIndexOf(qualitySettings.OpticalFlowProfile);
          // Same inversion against 5: a profile at index 1 shows as value 4, the Recommended
          // position.
          this.opticalFlowPerformanceChooser.Value = (opticalFlowQualityProfileIndex < 0) ? -1 : (5 - opticalFlowQualityProfileIndex);

          UpdateCheckbox(enableOpticalFlowCheckBox, qualitySettings.DisableOpticalFlow);
          enableGPUCheckBox.Enabled = enableOpticalFlowCheckBox.Checked;
          opticalFlowPerformanceChooser.Enabled = enableOpticalFlowCheckBox.Checked;
          // A GPU box that would be enabled is still disabled when no GPU is available.
          if (enableGPUCheckBox.Enabled && !melveLia.MedullaClr.SDKClr.FastForwardClr.FastForwardProjectGearComponentClr.GPUAvalable){
            enableGPUCheckBox.Enabled = false;
          }
          // A disabled GPU box is shown unchecked instead of reflecting DisableGPU.
          if (!enableGPUCheckBox.Enabled){
            enableGPUCheckBox.Checked = false;
          }
          else{
            UpdateCheckbox(enableGPUCheckBox, qualitySettings.DisableGPU);
          }
        }
        finally {
          --DisableNotifyCount;
        }
     }

      /// <summary>
      /// Called before every apply, so any edit after a save or reset makes both buttons usable
      /// again.
      /// </summary>
      public void ResetSpecialStates()
      {
          saveDefaultsButton.Enabled = true;
          resetDefaultsButton.Enabled = true;
      }

      /// <summary>
      /// Writes the whole settings set for the current purpose; the counter stays raised during the
      /// call so controls refreshed in the meantime do not trigger further writes.
      /// </summary>
      private void ApplyQualitySettings(melveLia.MedullaClr.SDKClr.FastForwardClr.FastForwardProjectGearComponentClr.PruposeQualitySettings values)
      {
          ResetSpecialStates();
          try
          {
              ++DisableNotifyCount;
              FastForwardProjectGear.SetQualitySettings(GuidForPrupose(Prupose), values);
          }
          finally
          {
              --DisableNotifyCount;
          }
      }

      /// <summary>
      /// Same purpose-to-settings choice as UpdateControlStates; handlers change one field of the
      /// result and pass it to ApplyQualitySettings.
      /// </summary>
      private melveLia.MedullaClr.SDKClr.FastForwardClr.FastForwardProjectGearComponentClr.PruposeQualitySettings GetQualitySettings(){
        switch (Prupose) {
          case PruposeType.Export:
          default:
            return FastForwardProjectGear.ExportQualitySettings;
          case PruposeType.Playback:
            return FastForwardProjectGear.PlaybackQualitySettings;
          case PruposeType.Preview:
            return FastForwardProjectGear.PreviewQualitySettings;
        }
      }

      /// <summary>
      /// InfoText must be non-null. The panel height becomes measured text height + (panel height -
      /// text box height) + vertical padding + 2. Example with designer sizes: 52 - 48 = 4, padding
      /// 4 per side gives 8, so text measuring 26 pixels yields 26 + 4 + 8 + 2 = 40.
      /// </summary>
      public void UpdateLayout() {
          infoTextBox.Text = InfoText.Replace("\n", "\r\n");
          using(var gfx = infoTextBox.CreateGraphics()){
              var padding = infoTextBox.StateCommon.Content.Padding;
              var font = infoTextBox.StateCommon.Content.GetContentShortTextFont(ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
              // Wraps at the text box width minus horizontal content padding and 2 pixels, the
              // same margin added back to the height below.
              var textSize = gfx.MeasureString(InfoText, font, infoTextBox.ClientSize.Width - padding.Horizontal - 2);
              
              int innerClientHeightDiff;
              {
                var sz = infoPanel.Size;
                innerClientHeightDiff = sz.Height - infoTextBox.Size.Height;

                infoPanel.Size = new System.Drawing.Size(infoPanel.Size.Width, (int)textSize.Height + innerClientHeightDiff + padding.Vertical + 2);
              }
          }
      }

      /// <summary>
      /// Stores the current settings as defaults for this purpose; Save is disabled until the next
      /// edit, while Reset stays enabled.
      /// </summary>
      private void SaveDefaults()
      {
          infoTextBox.Enabled = false;
          saveDefaultsButton.Enabled = false;
          resetDefaultsButton.Enabled = true;
          infoTextBox.Enabled = true;
          try
          {
              ++DisableNotifyCount;
              FastForwardProjectGear.SaveDefaultsQualitySettings(GuidForPrupose(Prupose));
          }
          finally
          {
              --DisableNotifyCount;
          }
      }

      /// <summary>
      /// Clears stored defaults for this purpose and disables both buttons until an edit re-enables
      /// them through ResetSpecialStates; unlike SaveDefaults, the notify counter is not raised
      /// around this call.
      /// </summary>
      private void ResetDefaults()
      {
          infoTextBox.Enabled = false;
          saveDefaultsButton.Enabled = false;
          resetDefaultsButton.Enabled = false;
          infoTextBox.Enabled = true;
          FastForwardProjectGear.ClearDefaultsQualitySettings(GuidForPrupose(Prupose));
      }

      /// <summary>
      /// Reverses the display inversion: profile index = 2 - value, so value 2 writes
      /// QualityProfile_A.
      /// </summary>
      private void renderPerformanceChooser_ValueChanged(object sender, EventArgs e)
      {
        if (DisableNotifyCount == 0) {
          var qualitySettings = this.GetQualitySettings();
          qualitySettings.RenderProfile = ProfileGuidFromIndex(2 - renderPerformanceChooser.Value);
          this.ApplyQualitySettings(qualitySettings); 
        }
      }

      /// <summary>
      /// Profile index = 5 - value, so value 4 writes QualityProfile_B.
      /// </summary>
      private void opticalFlowPerformanceChooser_ValueChanged(object sender, EventArgs e)
      {
          if (DisableNotifyCount == 0)
          {
              var qualitySettings = this.GetQualitySettings();
              qualitySettings.OpticalFlowProfile = ProfileGuidFromIndex(5 - opticalFlowPerformanceChooser.Value);
              this.ApplyQualitySettings(qualitySettings);
          }
      }

      /// <summary>
      /// Checked means optical flow is on, so DisableOpticalFlow becomes TriFalse; this is the
      /// inverse of UpdateCheckbox.
      /// </summary>
      private void enableOpticalFlowCheckBox_Click(object sender, EventArgs e)
      {
          if (DisableNotifyCount == 0)
          {
              var qualitySettings = this.GetQualitySettings();
              qualitySettings.DisableOpticalFlow = enableOpticalFlowCheckBox.Checked ? melveLia.pSystemClr.TripleBoolean.TriFalse : melveLia.pSystemClr.TripleBoolean.TriTrue;
              this.ApplyQualitySettings(qualitySettings);
          }
      }

      /// <summary>
      /// Same inversion as above for DisableGPU.
      /// </summary>
      private void enableGPUCheckBox_Click(object sender, EventArgs e)
      {
          if (DisableNotifyCount == 0)
          {
              var qualitySettings = this.GetQualitySettings();
              qualitySettings.DisableGPU = enableGPUCheckBox.Checked ? melveLia.pSystemClr.TripleBoolean.TriFalse : melveLia.pSystemClr.TripleBoolean.TriTrue;
              this.ApplyQualitySettings(qualitySettings);
          }
      }

      private void saveDefaultsButton_Click(object sender, EventArgs e)
      {
          this.SaveDefaults();
      }

      /// <summary>
      /// The designer wires the Reset button's Click event to this handler.
      /// </summary>
      private void resetDeffaultsButton_Click(object sender, EventArgs e)
      {
          this.ResetDefaults();
      }
    }
}

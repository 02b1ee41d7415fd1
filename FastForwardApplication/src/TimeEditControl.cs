/*
 * Compares the duration of the source mark range with a target duration the user edits, and turns
 * their ratio into a constant speed for that range. UpdateControlStates refreshes everything in a
 * fixed order: the source label and the read-only source editor, then the target editor, then the
 * target label with its speed text, then the Apply button. When the target media time changes, the
 * handler re-checks the button and rebuilds the label as a preview. Apply computes the speed,
 * passes it to the keyframe service for the source marks, stores it as the new baseline and raises
 * SpeedChanged. FastForwardProjectGear and EditConstSpeedKeyframeService are used without null
 * checks, so both must be set before any of these calls.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaClr.SDKClr.FastForwardClr;
using ComponentFactory.Krypton.Toolkit;

namespace FastForwardApplication {
    /// <summary>
    ///    A user control for editing a new time value.
    /// </summary>
    public partial class TimeEditControl : UserControl {
      #region Construction Destruction, ...

        /// <summary>
        ///    Create a new instance of the <see cref="TimeEditControl"/> class.
        /// </summary>
        public TimeEditControl() {
            // Default properties.
            InitializeComponent();
            //
            this.sourceGroupBox.Values.Heading = Localize.Standard_SourceDuration_A1C7DF0F707E43CD9F28BF1C78B69E79;
            this.targetGroupBox.Values.Heading = Localize.Standard_TargetDuration_BE10C3C378D74361BA41201C47DF18FD;
            applyButton.Text = Localize.Button_Apply_3D0AAE71926146EE9E1381A98E6915C1;
            //
            if (!this.DesignMode) {            
                 // At run time the labels are pre-filled with blank lines so they take the height
                 // of the text written later: two lines for the source label and four for the
                 // target label. In design mode they keep the designer's "-".
                 this.sourceLabel.Text = "\n\n";
                 this.targetLabel.Text = "\n\n\n\n";
            }
        }

        /// <summary>
        ///    Dispose method
        /// </summary>
        private void PrvDispose() {
            // Release resource and unsubscribe events.
            FastForwardProjectGear = null;
            TimeMapService = null;
            // Going through the property setter also unsubscribes from the old service's Modified
            // event, so the service no longer holds a reference to this control.
            EditConstSpeedKeyframeService = null;
            mSpeedChangedHandler = null;
        }

      #endregion

      #region Source

        /// <summary>
        ///    occurs when the speed shall be changed.
        /// </summary>
        private EventHandler mSpeedChangedHandler;
        /// <summary>
        /// The explicit accessors are marked Synchronized, so adding and removing handlers lock on
        /// this instance.
        /// </summary>
        public event EventHandler SpeedChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                mSpeedChangedHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                mSpeedChangedHandler -= value;
            }
        }

        /// <summary>
        ///    Raises the <see cref="SpeedChanged"/> event.
        /// </summary>
        public void OnSpeedChanged(EventArgs e) {
            if (mSpeedChangedHandler != null) {
                mSpeedChangedHandler(this, e);
            }
        }

        /// <summary>
        ///    Gets/sets the <see cref=" FastForwardProjectGearComponentClr"/> object assigned to this TimeEdit component.
        /// </summary>
        [System.ComponentModel.Category("Linking")]
        public FastForwardProjectGearComponentClr FastForwardProjectGear {
            get {
                return mFastForwardProjectGear;
            }
            set {
                // The setter only stores the reference. The displayed values refresh only when
                // UpdateControlStates is called.
                if (mFastForwardProjectGear != value) {
                    mFastForwardProjectGear = value;
                }
            }
        }
        private FastForwardProjectGearComponentClr mFastForwardProjectGear;
        
        /// <summary>
        ///    Gets/sets the <see cref="IMediaTimeMapService"/> interface that are
        ///    managed by this component.
        /// </summary>
        [System.ComponentModel.Category("Linking")]
        public IMediaTimeMapService TimeMapService { get; set; }
        
        /// <summary>
        ///    Gets/sets the <see cref="IMediaEditConstSpeedKeyframeService"/> interface that are
        ///    managed by this component.
        /// </summary>
        [System.ComponentModel.Category("Linking")]
        public IMediaEditConstSpeedKeyframeService EditConstSpeedKeyframeService {
            get {
                return mEditConstSpeedKeyframeService;
            }
            set {
                if (mEditConstSpeedKeyframeService != value) {
                    // The old service is detached before the new one is attached, so a replaced
                    // service stops calling into this control. Assigning the same instance again
                    // is skipped, which keeps the handler from being attached twice.
                    if (mEditConstSpeedKeyframeService != null) {
                        mEditConstSpeedKeyframeService.Modified -= mEditConstSpeedKeyframeService_Modified;
                    }
                    mEditConstSpeedKeyframeService = value;
                    if (mEditConstSpeedKeyframeService != null) {
                        mEditConstSpeedKeyframeService.Modified += mEditConstSpeedKeyframeService_Modified;
                    }
                }
            }
        }
        private IMediaEditConstSpeedKeyframeService mEditConstSpeedKeyframeService;

        void mEditConstSpeedKeyframeService_Modified(object sender, EventArgs e) {
        }

        private int DisableNotifyCount = 0;

        /// <summary>
        /// Holds the last applied speed factor. Only Apply sets it, and it stays 0 until then.
        /// </summary>
        public Double Speed {
      #endregion
      #region Target

            get;
            private set;
        }

        /// <summary>
        /// Gives source duration divided by target duration. For example, 10 s of source mapped to
        /// 5 s of target gives 2.0. A target of 0.0001 s or less returns 0.0 instead of dividing,
        /// and a ratio within 0.001 of 1 snaps to exactly 1.0 (10.005 / 10 = 1.0005 becomes 1.0).
        /// </summary>
        private static double SpeedFactorForm(TimeCode sourceDurationTimeCode, TimeCode targetDurationTimeCode) {
            Double sourceDuration = sourceDurationTimeCode.Time;
            Double targetDuration = targetDurationTimeCode.Time;
            Double speed = (targetDuration > 0.0001) ? (sourceDuration / targetDuration) : (0.0);
            if (Math.Abs(speed-1.00000) < 0.001) {
                speed = 1.0;
            }    
            return speed; 
        }

        private double SpeedFactorForm(TimeCode sourceStartTimeCode, TimeCode sourceEndTimeCode, TimeCode targetStartTimeCode, TimeCode targetEndTimeCode) {
            // The source end is clamped to the last time code of the media, so marks past the end
            // cannot inflate the source duration and the speed.
            if (sourceEndTimeCode > this.FastForwardProjectGear.SourceMediaProperty.MediaLastTimeCode) {
                sourceEndTimeCode = this.FastForwardProjectGear.SourceMediaProperty.MediaLastTimeCode;
            }
            TimeCode sourceDurationTimeCode = TimeCode.SubAdjust(sourceEndTimeCode, sourceStartTimeCode);
            TimeCode targetDurationTimeCode = TimeCode.SubAdjust(targetEndTimeCode, targetStartTimeCode);
            return SpeedFactorForm(sourceDurationTimeCode, targetDurationTimeCode);
        }

        private void UpdateSourceTimeCode() {
            try {
                // The counter goes up for the whole update, and the finally block brings it back
                // down even if a property access throws.
                DisableNotifyCount++;
                // Update
                Rational frameRate = FastForwardProjectGear.SourceMediaProperty.FrameRate;
                TimeCode sourceMarkInTimeCode = FastForwardProjectGear.SourceMediaProperty.MarkInTimeCode;
                TimeCode sourceMarkOutTimeCode = FastForwardProjectGear.SourceMediaProperty.MarkOutTimeCode;
                TimeCode sourceDurationTimeCode = TimeCode.SubAdjust(sourceMarkOutTimeCode, sourceMarkInTimeCode);
                Boolean variableRate = FastForwardProjectGear.SourceMediaProperty.VideoStreamInf.VariableRate;
                //
                sourceDurationTimeCode = TimeCode.ChangeTimebase(sourceDurationTimeCode, frameRate.Inverse, TimeCode.TimeCodeRound.FloorFrame);
                sourceMarkInTimeCode = TimeCode.ChangeTimebase(sourceMarkInTimeCode, frameRate.Inverse, TimeCode.TimeCodeRound.Frame);
                sourceMarkOutTimeCode = TimeCode.ChangeTimebase(sourceMarkOutTimeCode, frameRate.Inverse, TimeCode.TimeCodeRound.CeilFrame);
                //
                this.sourceMediaProperty.MediaOffsetTimeCode = FastForwardProjectGear.SourceMediaProperty.MediaStartTimeCode;
                this.sourceMediaProperty.SetComposeVideoStreamInfo(new Size(1280, 720), FastForwardProjectGear.SourceMediaProperty.MediaDurationTimeCode);
                // The read-only source editor is linked to this media property in the designer, so
                // setting the relative time code is what it displays.
                this.sourceMediaProperty.RelativeMediaTimeCode = sourceDurationTimeCode;   
                // Writes two lines: "in - out : seconds" and the frame rate. The frame rate gets a
                // "~" prefix when the source stream has a variable rate.
                sourceLabel.Text = String.Format(
                        "{0} - {1} : {2:0.000} {3}\n{4}{5:0.000} {6}",
                        MedullaMedia.SmpteTimeCodeTextFrom(sourceMarkInTimeCode),
                        MedullaMedia.SmpteTimeCodeTextFrom(sourceMarkOutTimeCode),
                        sourceDurationTimeCode.Time,
                        Localize.Unit_ShortSeconds_48A297126460429D8765CEE88DBDDA13,
                        variableRate ? "~" : "",
                        frameRate.Rate,
                        Localize.Unit_ShortFps_230AB11961204AB98A3C794A47E61755
                    );
            }
            finally {
                DisableNotifyCount--;
            }
        }

        private void UpdateTargetTimeCode() {
            try {
                DisableNotifyCount++;
                // Update
                Rational frameRate = FastForwardProjectGear.TargetMediaProperty.FrameRate;
                TimeCode targetMarkInTimeCode = FastForwardProjectGear.TargetMediaProperty.MarkInTimeCode;
                TimeCode targetMarkOutTimeCode = FastForwardProjectGear.TargetMediaProperty.MarkOutTimeCode;
                TimeCode targetDurationTimeCode = TimeCode.SubAdjust(targetMarkOutTimeCode, targetMarkInTimeCode);
                //
                targetDurationTimeCode = TimeCode.ChangeTimebase(targetDurationTimeCode, frameRate.Inverse, TimeCode.TimeCodeRound.FloorFrame);
                // 
                this.targetMediaProperty.MediaOffsetTimeCode = FastForwardProjectGear.TargetMediaProperty.MediaStartTimeCode;
                this.targetMediaProperty.SetComposeVideoStreamInfo(new Size(1280, 720), FastForwardProjectGear.TargetMediaProperty.MediaDurationTimeCode);
                this.targetMediaProperty.RelativeMediaTimeCode = targetDurationTimeCode;
                // The editor text is refreshed from the new relative time code. The duration is
                // also stored as the baseline that UpdateApplyButton compares against.
                targetTimeCodeEdit.UpdateText(); 
                CurrentTargetDurationTimeCode = targetDurationTimeCode;
            }
            finally {
                DisableNotifyCount--;
            }
        }
        
        private void UpdateTargetLabel() {
            Rational frameRate = FastForwardProjectGear.TargetMediaProperty.FrameRate;
            TimeCode targetMarkInTimeCode = FastForwardProjectGear.TargetMediaProperty.MarkInTimeCode;
            // The duration is read from the editor's media property, not from the gear's marks, so
            // the label previews an edit that has not been applied yet.
            TimeCode targetDurationTimeCode = targetMediaProperty.RelativeMediaTimeCode;
            TimeCode targetMarkOutTimeCode = targetMarkInTimeCode + targetDurationTimeCode;
            //
            Double speedFactor = SpeedFactorForm(FastForwardProjectGear.SourceMediaProperty.MarkInTimeCode, FastForwardProjectGear.SourceMediaProperty.MarkOutTimeCode, targetMarkInTimeCode, targetMarkOutTimeCode);
            String speedText;
            // A factor of about 0 means the target duration is too small and leaves the text
            // empty. A factor of about 1 shows the original-speed text. A factor of 2.0 gives "~
            // 200.0% -- 2" plus the faster text, and 0.5 gives "~ 50.0% -- 2" plus the slower
            // text, because the slower case shows 1/factor.
            if (Math.Abs(speedFactor) < 0.000001) {
                speedText = "";
            }
            else if (Math.Abs(speedFactor - 1.0) < 0.000001) {
                speedText = Localize.Status_OriginalSpeed_2C3497B5FAB9413793D6BEE594795C61;
            }
            else if (speedFactor > 1.0) {
                speedText = String.Format("~ {0:0.0}% -- {1} {2}", 100.0 * speedFactor, Math.Round(speedFactor, 3), Localize.Status_TimesFaster_7C41A126077A45C78324B82944EF3A0E);
            }
            else {
                speedText = String.Format("~ {0:0.0}% -- {1} {2}", 100.0 * speedFactor, Math.Round(1/speedFactor, 3), Localize.Status_TimesSlower_590E483966E74576AE47B21CED66EA82);
            }
            //
            targetLabel.Text = String.Format(
                    "{0} - {1} : {2:0.000} {3}\n{4:0.000} {5}\n" + 
                    "\n{6}",
                    MedullaMedia.SmpteTimeCodeTextFrom(targetMarkInTimeCode),
                    MedullaMedia.SmpteTimeCodeTextFrom(targetMarkOutTimeCode),
                    (targetDurationTimeCode).Time,
                    Localize.Unit_ShortSeconds_48A297126460429D8765CEE88DBDDA13,
                    frameRate.Rate,
                    Localize.Unit_ShortFps_230AB11961204AB98A3C794A47E61755,
                    speedText);
        }
        
        private void UpdateApplyButton() {   
            TimeCode targetRelativeDurationTimeCode = targetMediaProperty.RelativeMediaTimeCode;
            // Apply is enabled only for a positive duration that differs from the baseline, which
            // is TimeCode.Disabled until UpdateTargetTimeCode or Apply stores one.
            applyButton.Enabled = targetRelativeDurationTimeCode.Value > 0 && (targetRelativeDurationTimeCode != CurrentTargetDurationTimeCode);
        }
        
        /// <summary>
        /// The order matters: UpdateTargetTimeCode sets the relative time code and the baseline
        /// before the label and the button read them.
        /// </summary>
        public void UpdateControlStates() {
            UpdateSourceTimeCode();
            UpdateTargetTimeCode();      
            UpdateTargetLabel();
            UpdateApplyButton();
        }

        public void Apply() {
            // The editor text is parsed before RelativeMediaTimeCode is read below.
            targetTimeCodeEdit.Parse();
            TimeCode soureMarkInTimeCode = FastForwardProjectGear.SourceMediaProperty.MarkInTimeCode;
            TimeCode sourceMarkOutTimeCode = FastForwardProjectGear.SourceMediaProperty.MarkOutTimeCode;
            TimeCode targetMarkInTimeCode = FastForwardProjectGear.TargetMediaProperty.MarkInTimeCode;
            TimeCode targetDurationTimeCode = targetMediaProperty.RelativeMediaTimeCode;
            TimeCode targetMarkOutTimeCode = targetMarkInTimeCode + targetDurationTimeCode;
            // Update the speed.
            this.Speed = this.SpeedFactorForm(soureMarkInTimeCode, sourceMarkOutTimeCode, targetMarkInTimeCode, targetMarkOutTimeCode);
            // The baseline is updated before UpdateApplyButton runs, so the button turns off right
            // after a successful apply.
            CurrentTargetDurationTimeCode = targetDurationTimeCode;
            //
            EditConstSpeedKeyframeService.SetRangeSpeed(this.Speed, soureMarkInTimeCode, sourceMarkOutTimeCode, TimeNormType.TimeCode);
            UpdateApplyButton();
            // Subscribers are notified only after the service has been given the new speed.
            OnSpeedChanged(EventArgs.Empty);
        }

        private void applyButton_Click(object sender, EventArgs e) {
            Apply();
        }

        /// <summary>
        /// Baseline target duration, as last loaded by UpdateTargetTimeCode or applied by Apply.
        /// </summary>
        private TimeCode CurrentTargetDurationTimeCode = TimeCode.Disabled;

        /// <summary>
        /// The designer wires this handler to targetMediaProperty.MediaTimeChanged, so it runs on
        /// every target time change. It writes a trace line each time.
        /// </summary>
        private void targetTimeCodeEdit_ModifiedChanged(object sender, EventArgs e) {
            System.Diagnostics.Trace.WriteLine("targetTimeCodeEdit_ModifiedChanged");
            UpdateApplyButton(); 
            UpdateTargetLabel();    
        }
      #endregion
    }
}

/*
 * Main window of a video speed-change tool: it lets the user load clips, set a playback speed and
 * frame-synthesis method for the marked range, turn stabilization analysis on, and export or
 * preview the result. The constructor localizes the ribbon, builds the project, and wires the
 * settings drop-downs to the shared project gear component; the Load handler then syncs all
 * control states once. Afterwards, service and property events drive small Update methods that
 * refresh ribbon states, the speed combobox and the overlay over the frame view.
 * DisableNotifyCount is a shared counter: while it is above zero, control-change handlers ignore
 * events, so programmatic updates are not taken as user input.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Media;
using System.Diagnostics;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Navigator;

using melveLia;
using melveLia.Medulla;
using melveLia.Medulla.SDK.Mercalli;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.MedullaClr.MediaClr.SlowMotionClr;
using melveLia.MedullaClr.SDKClr.FastForwardClr;
using melveLia.pApplication;
using melveLia.pProject;
using melveLia.pSystemClr.ContainerClr;

namespace FastForwardApplication
{
    public partial class FormFastForwardApplication : KryptonForm
    {
		////
		//// FIELDS
		////

        private static readonly String TutorialFirstSteps_FileName = "QuickInfo.mp4";

        /// <summary>
        /// Set only at the end of the constructor. Handlers that check it ignore events raised
        /// while the designer-built controls are still being configured.
        /// </summary>
        private bool Initialized = false;
        /// <summary>
        /// Set by PrvDispose; every handler that checks it stops touching controls once teardown
        /// has begun.
        /// </summary>
        private bool Disposing = false;

        private bool PaInitialied = false;

        private String AppTitle = "Examplesoft";
        /// <summary>
        /// Re-entrancy counter rather than a flag, so nested updates stack. Each increment must be
        /// paired with a decrement (mostly in finally blocks), or all guarded handlers stay silent
        /// for good.
        /// </summary>
        private int DisableNotifyCount = 0;
        /// <summary>
        /// Raised while the analysis dialog is modal and lowered afterwards, in step with
        /// DisableNotifyCount.
        /// </summary>
        private int DisableUpdateTimerCount = 0;
        /// <summary>
        /// One-shot guard so the missing-GPU warning appears at most once per window lifetime.
        /// </summary>
        private bool GpuCheched = false;

        /// <summary>
        /// Speed factor last sent to the keyframe service or picked on the ruler, where 1.0 is
        /// normal speed. It lets the combobox be redrawn in new units when the speed system or the
        /// target frame rate changes.
        /// </summary>
        private double LastAppliedSpeed = 1.0;

        /// <summary>
        /// Which hint panel is docked over the frame view. None means no panel is shown.
        /// </summary>
        internal enum OverlayControlType
        {
            None,
            NoMedia,
            AnalyzeRequiredFirst,
            NeedReAnalyze,
        }
        /// <summary>
        /// The panel currently docked inside frameView. It is owned by this form and disposed
        /// whenever it is replaced.
        /// </summary>
        private Control mFrameViewOverlayControl = null;
        /// <summary>
        /// Kind of the current panel. Together with mFrameViewOverlayControl it lets
        /// SetOverlayControl skip rebuilding when nothing changed.
        /// </summary>
        private OverlayControlType OverlayControl = OverlayControlType.None;
		
        private QualitySettingsToolStripItem PreviewQualitySettingsToolStripItem;
        private QualitySettingsToolStripItem PlaybackQualitySettingsToolStripItem;
        private QualitySettingsToolStripItem ExportQualitySettingsToolStripItem;
        private WatermarkSettingsToolStripItem WatermarkSettingsToolStripItem;
        private EditTimeToolStripItem EditTimeToolStripItem;


        ////
        //// CONSTRUCTION
        ////

        public FormFastForwardApplication()
        {
            // Designer controls must exist before any of the texts, images and handlers below can
            // be assigned to them.
            this.InitializeComponent();

            // The window title comes from the ribbon gear component rather than the field's
            // initial value.
            AppTitle = ribbonMediaTranscodeUIGrear.PublicAppName;
            melveLia.MedullaClr.MediaClr.Krypton.FormUnlock.OfflineProductName = melveLia.MedullaClr.MediaClr.Krypton.FormAbout.AssemblyTitle;
            melveLia.MedullaClr.MediaClr.Krypton.FormUnlock.OfflineSupported = true;

            // Everything below needs live services and resources, so it is skipped when the form
            // is being edited in the designer.
            if (!DesignMode)
            {
                startExportRibbonGroupButton.ImageSmall = FastForwardApplication.Properties.Resources.Record32;
                startExportRibbonGroupButton.ImageLarge = FastForwardApplication.Properties.Resources.Record32;
                startExportRibbonGroupButton.ToolTipTitle = startExportRibbonGroupButton.ToolTipBody;
                stabilizeRibbonGroup.TextLine1 = FastForwardApplication.Localize.Title_Stabilization_7B0B18D5AE2B48BE8AE916A6E78CED7E;
                stabilizeRibbonGroupCheckBox.TextLine1 = FastForwardApplication.Localize.Checkbox_StabilizeVideo_8C652255066A489CA4F1E0EBE3F438E1;

                rollingShutterRibbonGroupCheckBox.TextLine1 = FastForwardApplication.Localize.Checkbox_RollingShutterCompenstation_0FFC9F970711413986AB717F49604E6F;
                openMediaFileContextMenuItem.Text = FastForwardApplication.Localize.Standard_SelectFile_B266BB711393455989EC9701C5B88AAB + " (" +
                    FastForwardApplication.Localize.Standard_Video_E9C76B6CD0434423ACA2B80B98C529CC + "/" +
                    FastForwardApplication.Localize.Standard_Image_5876854A58484C4BA6087019DCBCA9C3 + ")";
                openMediaFoderContextMenuItem.Text = FastForwardApplication.Localize.Standard_SelectFolder_0E5DDB2EECDC4BF5A3B35AD18EB36288;
                exportQualityRibbonGroupLabel.TextLine1 = FastForwardApplication.Localize.Status_CompressionQuality_0018FCD7DC7240CA84E6FDB42B2274CF + ":";
            mediaTargetClipInfoPage.Text = FastForwardApplication.Localize.Title_TargetMedia_D57EA0F7713F4436B6A36ADBDD140B5C;
            mediaSourceClipInfoPage.Text = FastForwardApplication.Localize.Title_SourceMedia_AB62C47319FD4451BE73A205D4D7BAE0;
            editTargetClipPropertiesButton.Text = FastForwardApplication.Localize.Button_Edit_3A3E98B6035F4DB5BD6BEE317044D685 + " ...";
                exportRibbonContext.ContextTitle = FastForwardApplication.Localize.Ribbon_Export_EE10F5E582424723B7394877C93C7366;
                exportRibbonTab.Text = FastForwardApplication.Localize.Title_ExportImprovedMedia_F116534775CD4765926299F1408530E4;
                startRibbonTab.Text = "  " + FastForwardApplication.Localize.Ribbon_Start_32A47C07C8954B778F499E331D8CC44B + "  ";
                mediaRibbonGroup.TextLine1 = FastForwardApplication.Localize.Title_MediaBin_FF358E8E9DAC4F2C9541E213EE7EE090;
                exportSettingsRibbonGroup.TextLine1 = FastForwardApplication.Localize.Title_Settings_EFF8F7F4404C48188C82016167BEC914;
                informationPage.Text = FastForwardApplication.Localize.Title_Information_58C9BE9A8F304891AFA16494DC05C8D8;
                sourceMediaBinPage.Text = FastForwardApplication.Localize.Title_MediaBin_FF358E8E9DAC4F2C9541E213EE7EE090;
                targetMediaBinPage.Text = FastForwardApplication.Localize.Title_ExportsBin_F736156DAA4E4E04AF160F3566A51C1E;
                fastForwardProjectGear.Require64BitAppText = FastForwardApplication.Localize.Dialog_64bitAppRequired_7794B5B2549C4E33A30313815B8BEE67;

                speedSetupRibbonGroup.TextLine1 = FastForwardApplication.Localize.Title_SpeedControl_4F7376D400094A8CB64E4CF6E8612A94;
                speedRibbonGroupLabel.TextLine1 = FastForwardApplication.Localize.Standard_Speed_4D42E3762C4044A7AF0A432FCD44663C + ":";
                methodRibbonGroupLabel.TextLine1 = FastForwardApplication.Localize.Title_SubFrameMode_FDF12E2A8ADB434F86A5D441E152D1E6 + ":";
                renderSettingsRibbonGroup.TextLine1 = FastForwardApplication.Localize.Title_DisplayGroup_A57980E2C5BC46BBBF9E63ACB040706D;
                exportPerformanceRibbonButton.TextLine1 = FastForwardApplication.Localize.Button_ExportMode_8B25B6E180734ED4A63FA4098992C6AE;
                viewPerformanceRibbonGroup.TextLine1 = FastForwardApplication.Localize.Title_DisplayGroup_A57980E2C5BC46BBBF9E63ACB040706D;
                previewPerformanceRibbonButton.TextLine1 = FastForwardApplication.Localize.Button_StillFrameMode_CFBE7466372846C6A49349B5540B1FB7;
                playbackPerformanceRibbonButton.TextLine1 = FastForwardApplication.Localize.Button_PlaybackMode_B228A85C6C524D9EB3C92E104FCC7611;
                previewWatermarkRibbonGroupButton.TextLine1 = FastForwardApplication.Localize.Button_StatusOverlay_4772529E1B6D4408ABF782199518701B;
                exportWatermarkRibbonGroupButton.TextLine1 = FastForwardApplication.Localize.Button_StatusOverlay_4772529E1B6D4408ABF782199518701B;
                
                methodBlendRibbonGroupClusterButton.ToolTipBody = Localize.ToolTip_SubFrameBlendMethod_4959ACCFBADB4BAEB2BEB70BC98528C7 +
                                                                  "\n\n"+Localize.Tooltip_SubFrameModeEx_F41C498E908843D8A29AAC0633C031D2;
                methodOptFlow0RibbonGroupClusterButton.ToolTipBody = Localize.ToolTip_SubFrameOpticalFlowMethod_3CB2B1A0738043CFB45F5F7A6072C151 +
                                                                  "\n\n" + Localize.Tooltip_SubFrameModeEx_F41C498E908843D8A29AAC0633C031D2;
                methodAutoRibbonGroupClusterButton.ToolTipBody = Localize.ToolTip_SubFrameAutoMethod_AF1713C410424FE688884C5B9A1A4F19 +
                                                                  "\n\n" + Localize.Tooltip_SubFrameModeEx_F41C498E908843D8A29AAC0633C031D2;
                editTimeRibbonGroupButton.TextLine1 = FastForwardApplication.Localize.Standard_Duration_7B3E9B1EF8BE4F6CA095EF92397CD918;
                toolTip.SetToolTip(previewRecordButton, FastForwardApplication.Localize.ToolTip_OpenExternPreview_DAF7CEEAE9C947699775139361B5F94F);
                previewPerformanceRibbonButton.ToolTipBody = Localize.Tooltip_PreviewQuality_23377CE126DE4B43AA22E50F04869676;
                playbackPerformanceRibbonButton.ToolTipBody = Localize.Tooltip_PlaybackQuality_74EA0A364A1B4DFD8802983ABE6B3C56;
                exportPerformanceRibbonButton.ToolTipBody = Localize.Tooltip_ExportQuality_A8EE257DB5CE4D36954C5CBC5E734E08;
                methodBlendRibbonGroupClusterButton.ToolTipTitle = Localize.Tooltip_BlendFrameModeTitle_059CC3113C364F0EBF46AF562F2D3803;
                methodOptFlow0RibbonGroupClusterButton.ToolTipTitle = Localize.Tooltip_OpticalFlowModeTitle_20FB9CE32A1C4840AA9CB256C823FC41;
                methodAutoRibbonGroupClusterButton.ToolTipTitle = Localize.Tooltip_AutoModeTitle_7BEAF47C7669484EBBAE3DF70AD75564;
                editTimeRibbonGroupButton.ToolTipTitle = Localize.Tooltip_EditDurationTitle_B5F4E3A7577B46D1919A30984B0D749A;
                startExportRibbonGroupButton.ToolTipBody = Localize.Tooltip_EditDuration_2E2E3EEB63D74769BD85997E3601B6AC;
                previewWatermarkRibbonGroupButton.ToolTipTitle = Localize.Title_DisplaySpeed_9EBDA7D1F8814E9DB97ED1444BC0A834;
                exportWatermarkRibbonGroupButton.ToolTipTitle = Localize.Title_DisplaySpeed_9EBDA7D1F8814E9DB97ED1444BC0A834;

                frameView.EmptyBackgroundForeColor = Color.FromArgb(180, 180, 60);
                frameView.NoMediaText = FastForwardApplication.Localize.Title_Welcome_1EEA2D2B1F18449BA2AF049D67108D04;
                // A click on the empty frame view opens the tutorial video; see frameView_Click.
                frameView.Click += new EventHandler(frameView_Click);

                // Project

                DefaultProject project = new DefaultProject();

                // Target-clip settings get defaults whose video time base adjusts automatically.
                MediaProjectTargetClipProperties targetClipProperties = new MediaProjectTargetClipProperties();
                TargetClipProperties targetClipPropertiesDefaults = new TargetClipProperties(0);

                // The project exposes its extensions as interfaces keyed by type. All of them must
                // be registered before OpenProject so that the services can find them when the
                // project opens.
                project.AddInterface(typeof(IMercalliProjectExt), new MercalliProjectExt());
                project.AddInterface(typeof(IMediaProjectExt), new MediaProjectExt());
                project.AddInterface(typeof(IMediaProjectClipUnitExt), new MediaProjectClipUnitExt());
                project.AddInterface(typeof(IMediaProjectTargetClipProperties), targetClipProperties);
                targetClipPropertiesDefaults.VideoTimeBase = TargetClipTimeBaseMode.AutoAdjust;
                targetClipProperties.DefaultProperties = targetClipPropertiesDefaults;

                projectManager.OpenProject(project);


                // Preset View

                PreviewQualitySettingsToolStripItem = new QualitySettingsToolStripItem();
                PlaybackQualitySettingsToolStripItem = new QualitySettingsToolStripItem();
                ExportQualitySettingsToolStripItem = new QualitySettingsToolStripItem();
                EditTimeToolStripItem = new EditTimeToolStripItem();

                PreviewQualitySettingsToolStripItem.FastForwardProjectGear = fastForwardProjectGear;
                PlaybackQualitySettingsToolStripItem.FastForwardProjectGear = fastForwardProjectGear;
                ExportQualitySettingsToolStripItem.FastForwardProjectGear = fastForwardProjectGear;

                PreviewQualitySettingsToolStripItem.Prupose = QualitySettingsControl.PruposeType.Preview;
                PlaybackQualitySettingsToolStripItem.Prupose = QualitySettingsControl.PruposeType.Playback;
                ExportQualitySettingsToolStripItem.Prupose = QualitySettingsControl.PruposeType.Export;

                // The duration editor needs the time map and the constant-speed keyframe service
                // to turn an edited duration into a speed. It reports the result through
                // SpeedChanged.
                EditTimeToolStripItem.FastForwardProjectGear = fastForwardProjectGear;
                EditTimeToolStripItem.TimeMapService = fastForwardMediaTimeMapService;
                EditTimeToolStripItem.EditConstSpeedKeyframeService = fastForwardMediaEditConstSpeedKeyframeService;

                previewSettingsContextMenuItems.Items.Add(PreviewQualitySettingsToolStripItem);
                playbackSettingsContextMenuItems.Items.Add(PlaybackQualitySettingsToolStripItem);
                exportSettingsContextMenuItems.Items.Add(ExportQualitySettingsToolStripItem);
                editTimeContextMenuItems.Items.Add(EditTimeToolStripItem);


                // The drop-down editors show the same help text as their ribbon button tooltips,
                // so those tooltips must be set first.
                PreviewQualitySettingsToolStripItem.InfoText = previewPerformanceRibbonButton.ToolTipBody;
                PlaybackQualitySettingsToolStripItem.InfoText = playbackPerformanceRibbonButton.ToolTipBody;
                ExportQualitySettingsToolStripItem.InfoText = exportPerformanceRibbonButton.ToolTipBody;

                EditTimeToolStripItem.SpeedChanged += new EventHandler(EditTimeToolStripItem_SpeedChanged);

                WatermarkSettingsToolStripItem = new WatermarkSettingsToolStripItem();
                WatermarkSettingsToolStripItem.FastForwardProjectGear = fastForwardProjectGear;
                watermarkContextMenuItems.Items.Add(WatermarkSettingsToolStripItem);

                // New clips start with stabilization off and rolling-shutter compensation on.
                mercalliMediaService.DefaultOperationEnabled = false;
                mercalliMediaService.DefaultRollingShutterCompenstationEnabled = melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.InheritBool.True;

                this.Text = AppTitle;

                // Fills the speed list in the gear's preferred unit system. Load rebuilds it again
                // through UpdateSpeedSystem.
                InitializeSpeedCombobox();
            }

            // Runs even in design mode. From here on the guarded event handlers react.
            Initialized = true;
        }

        /// <summary>
        /// Marks teardown so that late events from services no longer update controls.
        /// </summary>
        private void PrvDispose()
        {
            Disposing = true;
        }


        ////
        //// OPERATION INTERNAL
        ////

        private void InitializeSpeedCombobox(FastForwardProjectGearComponentClr.SpeedSystemType speedSystem)
        {
            // The counter keeps the combobox handlers from turning Items.Clear and the refill into
            // speed changes.
            try
            {
                DisableNotifyCount++;

                // Tall enough to show about 30 entries, which covers the 19 presets without
                // scrolling.
                speedRibbonGroupComboBox.DropDownHeight = this.Font.Height * 30;

                speedRibbonGroupComboBox.Items.Clear();
                switch (speedSystem)
                {
                    // The default branch serves Percent and any other system. Factors are shown as
                    // percentages, e.g. 0.01 becomes "1.0 %" and 5.0 becomes "500.0 %".
                    default:
                        float[] speeds = { 0.01f, 0.05f, 0.1f, 0.15f, 0.2f, 0.25f, 0.3f, 0.35f, 0.4f, 0.5f, 0.75f, 1.0f, 1.1f, 1.25f, 1.5f, 2.0f, 3.0f, 4.0f, 5.0f };
                        foreach (float speed in speeds)
                        {
                            speedRibbonGroupComboBox.Items.Add(String.Format("{0:0.0} %", speed * 100f));
                        }
                        break;
                    case FastForwardProjectGearComponentClr.SpeedSystemType.FrameRate:
                        // In the frame-rate system the presets are frame rates, listed from high
                        // to low, e.g. 25 becomes "25.0 " followed by the unit text.
                        float[] rates = { 1200, 1000, 600, 500, 240, 200, 120, 100, 60, 50, 30, 25, 15, 12, 8, 6, 4, 3, 1 };
                        foreach (float fps in rates)
                        {
                            speedRibbonGroupComboBox.Items.Add(String.Format("{0:0.0} {1}", fps, FastForwardProjectGearComponentClr.FpsUnitText));
                        }
                        break;
                }

            }
            finally
            {
                DisableNotifyCount--;
            }
        }

        private void InitializeSpeedCombobox()
        {
            // Uses whichever unit system the project gear currently prefers.
            InitializeSpeedCombobox(fastForwardProjectGear.PreferredSpeedSystem);
        }



        /// <summary>
        /// Stabilization and rolling-shutter checkboxes follow the processing service's
        /// availability. The external preview button needs an online source clip.
        /// </summary>
        private void UpdateSourceMediaStates()
        {
            bool processingEnabled = mercalliMediaService.ProcessingEnabled;
            stabilizeRibbonGroupCheckBox.Enabled = processingEnabled;
            rollingShutterRibbonGroupCheckBox.Enabled = processingEnabled;
            previewRecordButton.Enabled = sourceMediaProperty.Online;
        }

        /// <summary>
        /// Every speed, method, quality and overlay control acts on the target clip, so all of them
        /// are enabled or disabled together by its Online state.
        /// </summary>
        private void UpdateTargetMediaStates()
        {
            editTargetClipPropertiesButton.Enabled = targetMediaProperty.Online;

            speedRibbonGroupComboBox.Enabled = targetMediaProperty.Online;
            fpsRibbonGroupClusterButton.Enabled = targetMediaProperty.Online;
            percentSpeedRibbonGroupClusterButton.Enabled = targetMediaProperty.Online;
            editTimeRibbonGroupButton.Enabled = targetMediaProperty.Online;

            methodBlendRibbonGroupClusterButton.Enabled = targetMediaProperty.Online;
            methodOptFlow0RibbonGroupClusterButton.Enabled = targetMediaProperty.Online;
            methodAutoRibbonGroupClusterButton.Enabled = targetMediaProperty.Online;

            previewPerformanceRibbonButton.Enabled = targetMediaProperty.Online;
            playbackPerformanceRibbonButton.Enabled = targetMediaProperty.Online;
            exportPerformanceRibbonButton.Enabled = targetMediaProperty.Online;

            previewWatermarkRibbonGroupButton.Enabled = targetMediaProperty.Online;
            exportWatermarkRibbonGroupButton.Enabled = targetMediaProperty.Online;
        }


        /// <summary>
        /// Shows a speed factor in the combobox without applying it. The counter stops the text
        /// change from looping back through SetTextSpeed.
        /// </summary>
        private void UpdateSpeedComboboxControl(double speed)
        {
            try
            {
                DisableNotifyCount++;

                switch (fastForwardProjectGear.PreferredSpeedSystem)
                {
                    default:
                        // Percent display, e.g. 0.5 becomes "50.0 %".
                        speedRibbonGroupComboBox.Text = String.Format("{0:0.0} %", speed * 100.0);
                        break;
                    case FastForwardProjectGearComponentClr.SpeedSystemType.FrameRate:
                        // The frame-rate display converts the factor through the gear and rounds
                        // to three decimals, e.g. 33.33333 becomes "33.333". Unlike the preset
                        // list, it has no fixed one-decimal format.
                        speedRibbonGroupComboBox.Text = String.Format("{0} {1}",
                            Math.Round(fastForwardProjectGear.ConvertSpeedToFPS(speed), 3), FastForwardProjectGearComponentClr.FpsUnitText);
                        break;
                }
            }
            finally
            {
                DisableNotifyCount--;
            }
        }

        /// <summary>
        /// Moves the legend's marker. The counter is raised so that the legend's own change
        /// notification is ignored.
        /// </summary>
        private void UpdateSpeedLegendControl(double speed)
        {
            DisableNotifyCount++;
            slowMotionColorLegend.SelectedSpeed = speed;
            DisableNotifyCount--;
        }

        private void UpdateViewerLabel()
        {
            // Controls are not yet ready before the constructor finishes.
            if (!Initialized) return;

            if (sourceMediaService.Media == null)
            {
                viewerPage.Text = " ";
            }
            else
            {
                // Shows only the file name, not its folder.
                viewerPage.Text = System.IO.Path.GetFileName(sourceMediaService.Media.Path);
            }
        }

        private void UpdateLayout()
        {
            ribbonMediaTranscodeUIGrear.LayoutCombobox(speedRibbonGroupComboBox, 85, 85);
        }

        private void UpdateSpeedSystem()
        {
            // Exactly one of the two unit buttons ends up checked for Percent or FrameRate. Any
            // other system leaves both unchecked.
            percentSpeedRibbonGroupClusterButton.Checked = fastForwardProjectGear.PreferredSpeedSystem == FastForwardProjectGearComponentClr.SpeedSystemType.Percent;
            fpsRibbonGroupClusterButton.Checked = fastForwardProjectGear.PreferredSpeedSystem == FastForwardProjectGearComponentClr.SpeedSystemType.FrameRate;
            // The list must be rebuilt before the text is set, because rebuilding clears the
            // items.
            InitializeSpeedCombobox();
            UpdateSpeedComboboxControl(LastAppliedSpeed);
        }

        private void UpdatePa()
        {
        }

        /// <summary>
        /// Removes the panel from frameView before disposing it and clears the reference, so
        /// calling this twice is harmless.
        /// </summary>
        private void CloseFrameViewOverlayControl()
        {
            if (mFrameViewOverlayControl != null)
            {
                frameView.Controls.Remove(mFrameViewOverlayControl);
                mFrameViewOverlayControl.Dispose();
                mFrameViewOverlayControl = null;
            }
        }

        /// <summary>
        /// The localized text holds the hint and the button caption, separated by a newline or '|'.
        /// If the second part is missing, the "?!?" placeholder stays as the button text.
        /// </summary>
        private void OpenFrameViewNoMediaOverlay()
        {
            String text = Localize.Button_DropMediaOrClick_83B0D10AABEE4F788691103538F0BE36;
            String[] lines = text.Split(new char[] { '\n', '|' });

            CloseFrameViewOverlayControl();
            OverlayButtonControl overlay = new OverlayButtonControl();
            mFrameViewOverlayControl = overlay;
            overlay.Dock = DockStyle.Top;
            overlay.CommentText = "?!?";
            overlay.ButtonText = "?!?";
            overlay.ButtonImage = FastForwardApplication.Properties.Resources.OpenMedias32;
            if (lines.Length >= 1)
            {
                overlay.CommentText = lines[0].Trim();
            }
            if (lines.Length >= 2)
            {
                overlay.ButtonText = lines[1].Trim();
            }
            frameView.Controls.Add(mFrameViewOverlayControl);
            // Clicking the panel opens the same import dialog as the ribbon button.
            mFrameViewOverlayControl.Click += new EventHandler(openMediaRibbonGroupButton_Click);
        }

        /// <summary>
        /// Docked at the bottom so the frame stays visible above it. The flag only picks the hint
        /// text: first analysis versus redoing an outdated one.
        /// </summary>
        private void OpenFrameViewAnalyzeOverlay(bool firstAnalyszePass)
        {
            OverlayButtonControl overlay = new OverlayButtonControl();

            CloseFrameViewOverlayControl();
            mFrameViewOverlayControl = overlay;
            overlay.Dock = DockStyle.Bottom;
            if (firstAnalyszePass)
            {
                overlay.CommentText = FastForwardApplication.Localize.Status_VideoMustAnalyzed_C53ECA6E0AD0444B99B02F9525AAAE90;
            }
            else
            {
                overlay.CommentText = FastForwardApplication.Localize.Status_ReAnalyseVideo_4A1EF90E3E2F409EA349F38A0342CCA6;
            }
            overlay.ButtonText = FastForwardApplication.Localize.Button_ClickToAnalyzeVideo_0195E2A4162B46D8B004D89639C4B6CD;
            overlay.ButtonImage = FastForwardApplication.Properties.Resources.StartAnalysis32;
            frameView.Controls.Add(mFrameViewOverlayControl);
            // Clicking the panel starts the same modal analysis as the ribbon button.
            mFrameViewOverlayControl.Click += new EventHandler(mediaAnalyzeRibbonGroupButton_Click);
        }

        private void SetOverlayControl(OverlayControlType type)
        {
            // Rebuilds the panel only when its kind changes or none exists, so repeated updates
            // don't flicker. With None, the old panel is just closed and nothing new is opened.
            if (OverlayControl != type || mFrameViewOverlayControl == null)
            {
                CloseFrameViewOverlayControl();
                OverlayControl = type;

                switch (OverlayControl)
                {
                    case OverlayControlType.NoMedia:
                        OpenFrameViewNoMediaOverlay();
                        break;
                    case OverlayControlType.AnalyzeRequiredFirst:
                        OpenFrameViewAnalyzeOverlay(true);
                        break;
                    case OverlayControlType.NeedReAnalyze:
                        OpenFrameViewAnalyzeOverlay(false);
                        break;
                }
            }
        }

        /// <summary>
        /// Priority order: an empty bin shows the import hint first. Next comes the analysis hint,
        /// but only while stabilization is on, analysis is due and not already running. Otherwise
        /// no panel is shown.
        /// </summary>
        private void UpdateFrameViewOverlay()
        {
            if (mediaBinSource.BinClips == null || mediaBinSource.BinClips.Count == 0)
            {
                SetOverlayControl(OverlayControlType.NoMedia);
            }
            else if (mercalliMediaService.OperationEnabled && mercalliMediaService.AnalysisRequired && !mercalliMediaService.Analyzing)
            {
                // If stabilized rendering is already active, the existing analysis is out of date,
                // so the re-analyze text is shown instead of the first-pass text.
                if (mercalliMediaService.ProcessingRenderEnabled)
                {
                    SetOverlayControl(OverlayControlType.NeedReAnalyze);
                }
                else
                {
                    SetOverlayControl(OverlayControlType.AnalyzeRequiredFirst);
                }

            }
            else
            {
                SetOverlayControl(OverlayControlType.None);
            }
        }

        /// <summary>
        /// Modal editor for the target clip's settings, disposed when it closes.
        /// </summary>
        private void PerformOpenTargetClipProperties()
        {
            using (FormTargetClipProperties form = new FormTargetClipProperties())
            {
                Size size = form.PreferredSize;

                form.ProjectGear = mediaProjectGear;
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Playback is stopped and the panel removed before the modal analysis dialog opens. While
        /// it runs, both counters are raised so that service events don't rebuild the panel
        /// halfway.
        /// </summary>
        private void PerformAnalyze()
        {
            try
            {
                DisableUpdateTimerCount++;
                DisableNotifyCount++;

                mediaPlayback.Stop();
                CloseFrameViewOverlayControl();

                using (melveLia.MercalliUI.FormAnalyze form = new melveLia.MercalliUI.FormAnalyze())
                {
                    form.Service = mercalliMediaService;
                    form.ShowDialog(this);
                }
            }
            finally
            {
                DisableUpdateTimerCount--;
                DisableNotifyCount--;
            }
            // Called after the counters are restored. It draws the panel once from the final
            // analysis state, which the suppressed events may have skipped.
            UpdateFrameViewOverlay();
        }

        /// <summary>
        /// Opens the analysis dialog only if the service reports analysis as due.
        /// </summary>
        private void PerformAnalyzeIfRequired()
        {
            if (mercalliMediaService.AnalysisRequired)
            {
                PerformAnalyze();
            }
        }


        /// <summary>
        /// Applies a factor to the marked In–Out range of the source, in time-code units. Values
        /// not strictly between 1e-9 and 1e9 (zero, negatives, huge numbers) are dropped silently,
        /// and LastAppliedSpeed stays unchanged.
        /// </summary>
        private void SetSpeed(double speed)
        {
            if (speed > 1e-9 && speed < 1e+9)
            {
                UpdateSpeedLegendControl(speed);
                fastForwardMediaEditConstSpeedKeyframeService.SetRangeSpeed(speed,
                    sourceMediaProperty.MarkInTimeCode, sourceMediaProperty.MarkOutTimeCode,
                    TimeNormType.TimeCode);
                LastAppliedSpeed = speed;
            }
        }

        /// <summary>
        /// Turns user text into a speed factor. The gear parses the number and may report a unit
        /// system, and ConvertToSpeedFactor maps the number in that system to a factor. When
        /// parsing fails, the user only hears a beep and no speed changes.
        /// </summary>
        private void SetTextSpeed(String text)
        {
            FastForwardProjectGearComponentClr.SpeedSystemType speedSystem = FastForwardProjectGearComponentClr.SpeedSystemType.Default;
            double speed = 0.0;

            if (!fastForwardProjectGear.TryParseSpeed(text, ref speed, ref speedSystem))
            {
                if (Type.GetType("Mono.Runtime") == null) SystemSounds.Beep.Play(); // Mono's player never ends without a sound card (a busy thread each beep)
                return;
            }
            // When the parser leaves the system at Default, the number is read in the preferred
            // system the combobox currently shows.
            if (speedSystem == FastForwardProjectGearComponentClr.SpeedSystemType.Default)
            {
                speedSystem = fastForwardProjectGear.PreferredSpeedSystem;
            }
            speed = fastForwardProjectGear.ConvertToSpeedFactor(speed, speedSystem);

            SetSpeed(speed);
        }

        /// <summary>
        /// The integer method code applies to the marked In–Out range in the same way as SetSpeed.
        /// </summary>
        private void SetRenderMethod(int method)
        {
            fastForwardMediaEditConstSpeedKeyframeService.SetRangeMethod(method,
                sourceMediaProperty.MarkInTimeCode, sourceMediaProperty.MarkOutTimeCode,
                TimeNormType.TimeCode);
        }

        private void SetRenderMethod(SlowMotionColorRulerControl.RenderMethodType renderMethod)
        {
            // Mapping to the service's codes: FrameBlend is 1, OpticalFlow is 2, and any other
            // value, including the FrameRepeat sent by the Auto button, is 0.
            int method = 0;
            switch (renderMethod)
            {
                case SlowMotionColorRulerControl.RenderMethodType.FrameBlend:
                    method = 1;
                    break;

                case SlowMotionColorRulerControl.RenderMethodType.OpticalFlow:
                    method = 2;
                    break;
            }
            SetRenderMethod(method);
        }

        /// <summary>
        /// Draws a 16×16 icon for a quality button. The filled bar height shows where num falls
        /// below den. The bar is cyan when the GPU is allowed and red when not, and a red diagonal
        /// line means optical flow is off.
        /// </summary>
        private void UpdateQualitySym(KryptonRibbonGroupButton button, int num, int den, bool enabled, bool gpu)
        {
            int width = 16;
            int height = 16;
            int inflate = -4;

            Bitmap image = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            using (Graphics graphics = Graphics.FromImage(image))
            {
                using (Brush brush = new SolidBrush(Color.Silver))
                {
                    graphics.FillRectangle(brush, new Rectangle(0, 0, width, height));
                }

                if (num < den)
                {
                    // Bar height from the profile position, using integer math. For num 1 and den
                    // 4: v = 16 - 16*1/4 = 12, so the bar spans rows 4 to 15. When num is at least
                    // den, no bar is drawn.
                    int v = height - height * num / den;

                    // inflate is negative, so the bar is inset by 4 pixels on each side: x starts
                    // at 4 and the width is 8.
                    Rectangle f = new Rectangle(-inflate,height - v, width + inflate * 2, v);
                    Color color1 = gpu ? Color.DarkCyan : Color.DarkRed;
                    // The gradient runs from the base colour to two-thirds of its brightness, e.g.
                    // DarkRed (139,0,0) fades to (92,0,0).
                    Color color2 = Color.FromArgb(color1.R * 2 / 3, color1.G * 2 / 3, color1.B * 2 / 3);
                    using (LinearGradientBrush lgbrush = new LinearGradientBrush(f,
                        color1,  color2, LinearGradientMode.Horizontal))
                    {
                        graphics.FillRectangle(lgbrush, f);
                    }
                }

                using (Pen pen = new Pen(Color.Gray))
                {
                    // The outline uses the same 4-pixel inset as the bar; width - 1 keeps the
                    // right edge inside the bitmap.
                    graphics.DrawRectangle(pen, new Rectangle(-inflate, 0, width - 1 + inflate * 2, height - 1));
                }
                if (!enabled)
                {
                    int margin = 4;
                    using (Pen pen = new Pen(Color.Red, 2.0f))
                    {
                        graphics.DrawLine(pen, 0, margin, width, height - margin);
                    }
                }
            }

            button.ImageSmall = image;
        }

        /// <summary>
        /// Turns the quality settings into drawing inputs. A setting counts as enabled unless it is
        /// explicitly TriTrue, so a third, undecided state still counts as enabled.
        /// </summary>
        private void UpdateQualitySym(KryptonRibbonGroupButton button,
            FastForwardProjectGearComponentClr.PruposeQualitySettings qualitySettings)
        {
            UpdateQualitySym(button,
                FastForwardProjectGearComponentClr.QualityProfileIndexOf(qualitySettings.OpticalFlowProfile),
                FastForwardProjectGearComponentClr.QualityProfileCount(),
                !(qualitySettings.DisableOpticalFlow == melveLia.pSystemClr.TripleBoolean.TriTrue),
                !(qualitySettings.DisableGPU == melveLia.pSystemClr.TripleBoolean.TriTrue));
        }

        /// <summary>
        /// Redraws all three quality icons from the gear's current settings.
        /// </summary>
        private void UpdateQualityControls()
        {
            UpdateQualitySym(previewPerformanceRibbonButton, fastForwardProjectGear.PreviewCaretQualitySettings);
            UpdateQualitySym(playbackPerformanceRibbonButton, fastForwardProjectGear.PlaybackCaretQualitySettings);
            UpdateQualitySym(exportPerformanceRibbonButton, fastForwardProjectGear.ExportCaretQualitySettings);
        }

        /// <summary>
        /// Runs on the first time a source clip goes online. The flag is set before the message
        /// box, so the warning is never repeated, whether or not it was shown.
        /// </summary>
        private void GpuCheck()
        {
            // GPUCheck

            if (!GpuCheched)
            {
                GpuCheched = true;
                if (!FastForwardProjectGearComponentClr.GPUAvalable)
                {
                    MessageBox.Show(FastForwardApplication.Localize.Dialog_NoGpu_35C26AAD21B04674A2D1C6B204916368,
                        AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }


        ////
        //// EVENT HANDLERS
        ////

        private void FormFastForwardApplication_Load(object sender, EventArgs e)
        {
            // Runs once at startup to bring the ribbon, the panel and the speed list in line with
            // the state the constructor set up.
            if (!DesignMode)
            {
                kryptonRibbon.SelectedTab = startRibbonTab;
                kryptonWorkspaceCell2.SelectedPage = informationPage;
                mediaClipInfoNavigator.SelectedPage = mediaTargetClipInfoPage;

                UpdateTargetMediaStates();
                UpdateSourceMediaStates();
                UpdateFrameViewOverlay();

                UpdateLayout();
                // Fills the speed list and shows LastAppliedSpeed, which is still 1.0 at this
                // point.
                UpdateSpeedSystem();

                updateChecker.Start();

                // The playback detail view appears only in verbose mode.
                frameView.PlayDetailsViewVisible = Medulla.Verbose;
                frameView.VerboseFlags = FrameViewControl.VerboseFlagsType.Mask;
            }
        }

        private void editTargetClipPropertiesButton_LinkClicked(object sender, EventArgs e)
        {
            PerformOpenTargetClipProperties();
        }


        private void targetMediaProperty_OnlineChanged(object sender, EventArgs e)
        {
            // Ignores notifications during construction and teardown.
            if (!Initialized || Disposing) return;
            UpdateTargetMediaStates();
        }

        private void targetMediaProperty_FrameRateChanged(object sender, EventArgs e)
        {
            if (!Initialized || Disposing)
                return;
            // A percentage doesn't depend on the frame rate, so only the frame-rate display needs
            // redrawing when the target rate changes.
            if (fastForwardProjectGear.PreferredSpeedSystem != FastForwardProjectGearComponentClr.SpeedSystemType.Percent)
                UpdateSpeedComboboxControl(LastAppliedSpeed);
        }

        private void sourceMediaProperty_OnlineChanged(object sender, EventArgs e)
        {
            if (!Initialized || Disposing) return;
            UpdateSourceMediaStates();
            if (sourceMediaProperty.Online)
            {
                // Clips going online is the first point at which GPU processing matters, so the
                // one-time warning is tied to it.
                GpuCheck();
            }
        }

        private void sourceMediaService_MediaChanged(object sender, EventArgs e)
        {
            if (!Initialized || Disposing) return;
            UpdateViewerLabel();
        }

        private void slowMotionColorRuler_SelectedSpeedChanged(object sender, EventArgs e)
        {
            if (DesignMode || !Initialized || Disposing) return;

            // A ruler pick updates the remembered speed and the text only. It doesn't call
            // SetSpeed, and it is ignored while an update of this form is running.
            if (DisableNotifyCount == 0)
            {
                LastAppliedSpeed = slowMotionColorRuler.SelectedSpeed;
                UpdateSpeedComboboxControl(slowMotionColorRuler.SelectedSpeed);
            }
        }

        private void fastForwardProjectGear_CaretEngineModified(object sender, EventArgs e)
        {
            if (!Initialized || Disposing) return;
            // Engine settings changed, so the current frame is redrawn.
            frameView.Invalidate();
        }

        private void fastForwardProjectGear_PreferredSpeedSystemChanged(object sender, EventArgs e)
        {
            if (!Initialized || Disposing) return;
            // Switches units: the unit buttons, the preset list and the current text all follow.
            UpdateSpeedSystem();
        }



        private void mediaAnalyzeRibbonGroupButton_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent("mediaAnalyzeRibbonGroupButton_Click");
            PerformAnalyze();
        }

        private void openMediaRibbonGroupButton_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent("openMediaToolStripButton_Click");
            ribbonMediaTranscodeUIGrear.OpenImportMediaDialog();
        }

        private void openMediaFolderRibbonGroupButton_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent("openMediaFolderRibbonGroupButton_Click");
            ribbonMediaTranscodeUIGrear.OpenImportFolderMediaDialog();
        }

        private void previewRecordButton_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent("previewRecordButton_Click");

            // Playback is stopped before an external preview render begins.
            mediaPlayback.Stop();

            // Without an installed transcoder, the user is told and the codec install is offered
            // instead of a render.
            if (!MedullaMedia.HasInstalledMediaTranscoder())
            {
                String appTitle = FastForwardApplication.Localize.Title_Information_58C9BE9A8F304891AFA16494DC05C8D8;
                String codecsTitle = FastForwardApplication.Localize.Dialog_ExportRestrict2Sec_122804FB4FC14355935B420C9E9613BC;
                String codecsMsg1 = FastForwardApplication.Localize.Dialog_CodecsNotInstalled_2556C00438DF448CAB9716ECA5798DBC;
                System.Windows.Forms.MessageBox.Show(codecsMsg1, appTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                MediaSingletonComponent.Singleton.PerformInstallRecommendedCodecs();
                return;
            }

            // The preview render runs in tryout mode unless the application is unlocked.
            mediaPreviewTranscodeService.TryoutMode = ! FormUnlock.IsUnlocked(applicationService);
            mediaPreviewTranscodeService.Start();
        }

        private void frameView_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent("frameView_Click");
            // Only the empty, welcome state of the view reacts to clicks. It plays the tutorial
            // video that matches the UI language.
            if (frameView.Media == null)
            {
				String file = RibbonMediaTranscodeUIGrearComponent.DetectLocalizedFileName(
					TutorialFirstSteps_FileName);
				// The lookup returns null or empty when no matching tutorial file exists.
				if (String.IsNullOrEmpty(file))
				{
                    MessageBox.Show("Could not found file: " + TutorialFirstSteps_FileName);
				} else 
				{
					ribbonMediaTranscodeUIGrear.OpenVideoTutorial("Tutorial", file);
				}
            }
        }

        /// <summary>
        /// TextUpdate, SelectedIndexChanged and the Return key all lead to SetTextSpeed. Each is
        /// ignored while this form is updating the combobox itself.
        /// </summary>
        private void speedRibbonGroupComboBox_TextUpdate(object sender, EventArgs e)
        {
            if (DesignMode || !Initialized || Disposing) return;

            if (DisableNotifyCount == 0)
            {
                SetTextSpeed(speedRibbonGroupComboBox.Text);
            }
        }

        private void speedRibbonGroupComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DesignMode || !Initialized || Disposing) return;

            if (DisableNotifyCount == 0)
            {
                SetTextSpeed((String)speedRibbonGroupComboBox.SelectedItem);
            }
        }

        private void speedRibbonGroupComboBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (DesignMode || !Initialized || Disposing) return;

            if (DisableNotifyCount == 0)
            {
                switch (e.KeyCode)
                {
                    case Keys.Return:
                        // Marks Return as handled and applies the typed text at once.
                        e.Handled = true;
                        SetTextSpeed(speedRibbonGroupComboBox.Text);
                        break;
                    default:
                        break;
                }
            }
        }

        private void methodAutoRibbonGroupClusterButton_Click(object sender, EventArgs e)
        {
            if (DesignMode || !Initialized || Disposing) return;

            if (DisableNotifyCount == 0)
            {
                // Auto sends FrameRepeat, which SetRenderMethod maps to method code 0.
                SetRenderMethod(SlowMotionColorRulerControl.RenderMethodType.FrameRepeat);
            }
        }

        private void methodBlendRibbonGroupClusterButton_Click(object sender, EventArgs e)
        {
            if (DesignMode || !Initialized || Disposing) return;

            if (DisableNotifyCount == 0)
            {
                SetRenderMethod(SlowMotionColorRulerControl.RenderMethodType.FrameBlend);
            }
        }

        private void methodOptFlow0RibbonGroupClusterButton_Click(object sender, EventArgs e)
        {
            if (DesignMode || !Initialized || Disposing) return;

            if (DisableNotifyCount == 0)
            {
                SetRenderMethod(SlowMotionColorRulerControl.RenderMethodType.OpticalFlow);
            }
        }

        private void stabilizeRibbonGroupCheckBox_Click(object sender, EventArgs e)
        {
            // The variable's name mentions Shift, but holding either Shift or Control turns
            // stabilization on without opening the analysis dialog.
            bool shiftPressed = (Control.ModifierKeys & (Keys.Shift | Keys.Control)) != 0;

            Medulla.VerboseEvent("stabilizeRibbonGroupCheckBox_Click: " + stabilizeRibbonGroupCheckBox.Checked);
            // The service is updated before any analysis, so a due analysis runs for the new
            // setting.
            mercalliMediaService.SetOperationEnabled(stabilizeRibbonGroupCheckBox.Checked);
            if (stabilizeRibbonGroupCheckBox.Checked && !shiftPressed)
            {
                PerformAnalyzeIfRequired();
            }
        }

        private void rollingShutterRibbonGroupCheckBox_Click(object sender, EventArgs e)
        {

            // Sends the checkbox state straight to the service; the echo comes back through the
            // ChangedEvent handler below.
            mercalliMediaService.SetRollingShutterCompenstationEnabled(rollingShutterRibbonGroupCheckBox.Checked);
        }

        /// <summary>
        /// Shows the speed from the duration editor in the legend and the combobox.
        /// LastAppliedSpeed is not set here.
        /// </summary>
        private void EditTimeToolStripItem_SpeedChanged(object sender, EventArgs e)
        {

            UpdateSpeedLegendControl(EditTimeToolStripItem.Speed);
            UpdateSpeedComboboxControl(EditTimeToolStripItem.Speed);
        }

        /// <summary>
        /// Only sets the preference. The UI follows through PreferredSpeedSystemChanged.
        /// </summary>
        private void percentSpeedRibbonGroupClusterButton_Click(object sender, EventArgs e)
        {
            fastForwardProjectGear.PreferredSpeedSystem = FastForwardProjectGearComponentClr.SpeedSystemType.Percent;
        }

        private void fpsRibbonGroupClusterButton_Click(object sender, EventArgs e)
        {
            fastForwardProjectGear.PreferredSpeedSystem = FastForwardProjectGearComponentClr.SpeedSystemType.FrameRate;
        }

        /// <summary>
        /// Hides the close and context buttons on whichever workspace cell becomes active.
        /// </summary>
        private void workspace_ActiveCellChanged(object sender, ComponentFactory.Krypton.Workspace.ActiveCellChangedEventArgs e)
        {
            if (e.NewCell != null)
            {
                e.NewCell.Button.CloseButtonDisplay = ButtonDisplay.Hide;
                e.NewCell.Button.ContextButtonDisplay = ButtonDisplay.Hide;
            }
        }

        private void mercalliMediaService_AnalysisRequiredChanged(object sender, EventArgs e)
        {
            if (!Initialized || Disposing) return;
            // Changes raised during PerformAnalyze or other updates are skipped; PerformAnalyze
            // redraws the panel itself afterwards.
            if (DisableNotifyCount == 0)
            {
                UpdateFrameViewOverlay();
            }
        }

        private void mercalliMediaService_RollingShutterCompenstationEnabledChanged(object sender, EventArgs e)
        {
            if (!Initialized || Disposing) return;
            if (DisableNotifyCount == 0)
            {
                // Mirrors the service into the checkbox with the counter raised, so the mirror
                // doesn't count as user input.
                DisableNotifyCount++;

                rollingShutterRibbonGroupCheckBox.Checked = mercalliMediaService.RollingShutterCompenstationEnabled;

                DisableNotifyCount--;
            }  
        }

        private void mercalliMediaService_OperationEnabledChanged(object sender, EventArgs e)
        {
            if (!Initialized || Disposing) return;
            if (DisableNotifyCount == 0)
            {
                try
                {
                    // The panel is refreshed first, then the checkbox is synced to the service's
                    // state.
                    DisableNotifyCount++;

                    UpdateFrameViewOverlay();
                    stabilizeRibbonGroupCheckBox.Checked = mercalliMediaService.OperationEnabled;
                }
                finally
                {
                    DisableNotifyCount--;
                } 
            }
        }

        private void mercalliMediaService_ProcessingEnabledChanged(object sender, EventArgs e)
        {
            // The enable states update even while the counter is raised, since they only mirror
            // the service and can't loop back.
            if (!Initialized || Disposing) return;
            {
                bool processingEnabled = mercalliMediaService.ProcessingEnabled;
                stabilizeRibbonGroupCheckBox.Enabled = processingEnabled;
                rollingShutterRibbonGroupCheckBox.Enabled = processingEnabled;
            }
        }

        private void mediaTranscodeService_CreateClipTranscoder(object sender, MediaTranscodeServiceComponent.CreateClipTranscoderEventArgs e)
        {
            // The same handler serves the export and preview services. Only a real export (sender
            // is mediaTranscodeService) updates the stabilization service's identity for the clip.
            bool ExportConfig = sender == mediaTranscodeService;
            Dictionary<Guid, Object> options = new Dictionary<Guid, Object>();
            fastForwardProjectGear.UpdateExportClipIdentity(e.SourceClip);
            Object mercalliProject = mercalliProjectService.MercalliUnitFor(e.SourceClip);
            if (ExportConfig)
            {
                mercalliMediaService.UpdateExportClipIdentity(e.SourceClip, mercalliProject);
            }
            // Checked before the transcoder is created. If the clip still needs analysis, an
            // analyze step is queued to run before transcoding.
            bool mercalliAnalysisRequired = mercalliProjectService.AnalysisRequired(e.SourceClip, mercalliMediaService.AnalyzeRangeMode);

            // Each known profile gets its compression-quality label for the progress display.
            // Other profiles add no label.
            switch (e.Profile)
            {
                case MediaTranscodeProfile.Wysiwyg:
                    options.Add(FastForwardParam.TranscodeDisplay_CompressionQuality,
                        Localize.ListOption_Medium_14500D74AA4248B5AF364477BFE18DC1);
                    break;
                case MediaTranscodeProfile.FullQualityWithMPEG2Proxy:
                    options.Add(FastForwardParam.TranscodeDisplay_CompressionQuality,
                        Localize.ListOption_Low_2461427BDF3244F78B7CC06A0E93D7DD);
                    break;
                case MediaTranscodeProfile.HighQuality:
                    options.Add(FastForwardParam.TranscodeDisplay_CompressionQuality,
                        Localize.ListOption_High_5C2ADF6DE71047BF9DE1A33BF94AE0F9);
                    break;
            }
            e.Transcoder = fastForwardProjectGear.CreateMediaClipTranscoder(e.SourceClip, e.TargetClip, 
                e.Profile, e.TryoutMode, false, mercalliProject, options);
            if (mercalliAnalysisRequired)
            {
                e.PreAction = new MercalliClipTranscoderAnalyzeAction(e.SourceClip, e.TargetClip,
                    mercalliProject, mercalliMediaService.AnalyzeRangeMode);
            }
        } 

        private void mediaTranscodeService_FinishedClipTranscoder(object sender, MediaTranscodeServiceComponent.FinishedClipTranscoderEventArgs e)
        {
            Object mercalliProject = mercalliProjectService.MercalliUnitFor(e.SourceClip);
            // After each exported clip, the stabilization identity is updated with the finished
            // state.
            mercalliMediaService.UpdateExportClipIdentity(e.SourceClip, mercalliProject);
        }

        private void mediaTranscodeService_EndTranscoding(object sender, EventArgs e)
        {
            // When the whole transcode run ends, the stabilization service refreshes its state.
            mercalliMediaService.Refresh();
        }
        
        private void mediaPreviewTranscodeService_FinishedClipTranscoder(object sender, MediaTranscodeServiceComponent.FinishedClipTranscoderEventArgs e)
        {
            Medulla.VerboseEvent("mediaPreviewTranscodeService_FinishedClipTranscoder");

            try
            {
                // Opens the rendered preview with the program the shell has registered for the
                // file. Any failure is logged and shown as an error box.
                Process.Start(e.TargetClip.FileName);
            }
            catch (Exception ex)
            {
                Medulla.VerboseException(ex);
                MessageBox.Show(ex.Message, FastForwardApplication.Localize.Title_Error_7866AE3950D24762939DF1163877635E,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mediaPreviewTranscodeProgress_CreateProgressForm(object sender, MediaTranscodeProgressComponent.CreateProgressFormEventArgs e)
        {
            // The progress window shows two extra rows, compression quality and optical-flow
            // quality, read from the option keys the transcoder reports.
            FormTranscode.DisplayItem[] items = new FormTranscode.DisplayItem[]{
                new FormTranscode.DisplayItem(FastForwardParam.TranscodeDisplay_CompressionQuality,
                    FormTranscode.DataType.First, Localize.Status_CompressionQuality_0018FCD7DC7240CA84E6FDB42B2274CF + ":"),
                new FormTranscode.DisplayItem(FastForwardParam.TranscodeDisplay_OpticalFlowQuality,
                    FormTranscode.DataType.Second, Localize.Button_ExportMode_8B25B6E180734ED4A63FA4098992C6AE + ":")
            };
        
            e.ProgressForm = new FormTranscode(items);
        }

        private void mediaTranscodeService_StatusChanged(object sender, EventArgs e)
        {
            // Skipped while the form is busy with its own updates.
            if (!DesignMode && DisableNotifyCount == 0)
            {
                UpdatePa();
            }
        }

        private void fastForwardProjectGear_QualityProfilesModified(object sender, EventArgs e)
        {
            // Profile edits in any of the three drop-downs redraw all the icons.
            UpdateQualityControls();
        }

        private void mediaBinSource_SelectedClipsChanged(object sender, EventArgs e)
        {
            if (!DesignMode && !Disposing)
            {
                UpdatePa();
                // The bin selection changed, so the overlay may need to switch between the import
                // hint and the analysis hint.
                UpdateFrameViewOverlay();
            }
        }

        private void mediaBinSource_BinClipRemoved(object sender, MediaClipEventArgs e)
        {
            if (!DesignMode && !Disposing)
            {
                // After a clip is removed, the combobox shows normal speed (factor 1). The speed
                // itself is not applied, and LastAppliedSpeed stays as it was.
                UpdateSpeedComboboxControl(1.0f);
                UpdateFrameViewOverlay();
            }
        }
    }
}

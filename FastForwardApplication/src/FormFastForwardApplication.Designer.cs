namespace FastForwardApplication
{
    partial class FormFastForwardApplication
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFastForwardApplication));
			this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
			this.kryptonRibbon = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
			this.exportRibbonContext = new ComponentFactory.Krypton.Ribbon.KryptonRibbonContext();
			this.startRibbonTab = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
			this.mediaRibbonGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
			this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
			this.openMediaRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
			this.openMediaContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu(this.components);
			this.openMediaContextMenuItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
			this.openMediaFileContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
			this.openMediaFoderContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
			this.kryptonRibbonGroupTriple2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
			this.mediaClearRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
			this.speedSetupRibbonGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
			this.kryptonRibbonGroupLines3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
			this.speedRibbonGroupLabel = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel();
			this.kryptonRibbonGroupLabel1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel();
			this.speedRibbonGroupComboBox = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupComboBox();
			this.speedSystemRibbonGroupCluster = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCluster();
			this.percentSpeedRibbonGroupClusterButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton();
			this.fpsRibbonGroupClusterButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton();
			this.kryptonRibbonGroupSeparator2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
			this.kryptonRibbonGroupTriple4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
			this.editTimeRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
			this.timeEditContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu(this.components);
			this.editTimeContextMenuItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
			this.kryptonRibbonGroupSeparator3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
			this.kryptonRibbonGroupLines4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
			this.methodRibbonGroupLabel = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel();
			this.methodRibbonGroupCluster = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCluster();
			this.methodAutoRibbonGroupClusterButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton();
			this.methodBlendRibbonGroupClusterButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton();
			this.methodOptFlow0RibbonGroupClusterButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton();
			this.viewPerformanceRibbonGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
			this.kryptonRibbonGroupLines5 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
			this.previewPerformanceRibbonButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
			this.previewSettingsContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu(this.components);
			this.previewSettingsContextMenuItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
			this.playbackPerformanceRibbonButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
			this.playbackSettingsContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu(this.components);
			this.playbackSettingsContextMenuItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
			this.kryptonRibbonGroupLines7 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
			this.previewWatermarkRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
			this.watermarkContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu(this.components);
			this.watermarkContextMenuItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
			this.stabilizeRibbonGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
			this.kryptonRibbonGroupLines6 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
			this.stabilizeRibbonGroupCheckBox = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox();
			this.rollingShutterRibbonGroupCheckBox = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox();
			this.exportRibbonTab = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
			this.exportControlRibbonGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
			this.kryptonRibbonGroupTriple3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
			this.startExportRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
			this.exportSettingsRibbonGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
			this.kryptonRibbonGroupLines1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
			this.exportIntoDirRibbonGroupCheckBox = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox();
			this.exportDirectoryRibbonGroupComboBox = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupComboBox();
			this.kryptonRibbonGroupSeparator1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
			this.kryptonRibbonGroupLines2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
			this.exportQualityRibbonGroupLabel = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel();
			this.exportRibbonGroupLabelSpace = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel();
			this.exportQualityRibbonGroupComboBox = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupComboBox();
			this.exportRibbonGroupClusterContainer = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCluster();
			this.exportRibbonGroupClusterButtonMP4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton();
			this.exportRibbonGroupClusterButtonMOV = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton();
			this.renderSettingsRibbonGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
			this.renderSettingsRibbonGroupLines = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
			this.exportPerformanceRibbonButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
			this.exportSettingsContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu(this.components);
			this.exportSettingsContextMenuItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
			this.exportWatermarkRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
			this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.workspace = new ComponentFactory.Krypton.Workspace.KryptonWorkspace();
			this.kryptonWorkspaceSequence1 = new ComponentFactory.Krypton.Workspace.KryptonWorkspaceSequence();
			this.kryptonWorkspaceCell1 = new ComponentFactory.Krypton.Workspace.KryptonWorkspaceCell();
			this.viewerPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.viewerSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
			this.previewRecordButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.markRangeButton = new melveLia.MedullaClr.MediaClr.Krypton.RangeButtonControl();
			this.sourceMediaProperty = new melveLia.MedullaClr.MediaClr.Service.MediaPropertyComponent(this.components);
			this.sourceMediaService = new melveLia.MedullaClr.MediaClr.Service.MediaServiceComponent(this.components);
			this.cutRangeButton = new melveLia.MedullaClr.MediaClr.Krypton.RangeButtonControl();
			this.playCtrlControl = new melveLia.MedullaClr.MediaClr.Krypton.PlayCtrlControl();
			this.mediaBinSource = new melveLia.MedullaClr.MediaClr.Service.MediaBinComponent(this.components);
			this.mediaPlayback = new melveLia.MedullaClr.MediaClr.Service.MediaPlaybackComponent(this.components);
			this.targetMediaProperty = new melveLia.MedullaClr.MediaClr.Service.MediaPropertyComponent(this.components);
			this.targetMediaService = new melveLia.MedullaClr.MediaClr.Service.MediaServiceComponent(this.components);
			this.timeCodeEdit = new melveLia.MedullaClr.MediaClr.Krypton.TimeCodeEditControl();
			this.frameView = new melveLia.MedullaClr.MediaClr.FormControls.FrameViewControl();
			this.slowMotionColorRuler = new melveLia.MedullaClr.MediaClr.SlowMotionClr.SlowMotionColorRulerControl();
			this.fastForwardMediaEditConstSpeedKeyframeService = new melveLia.MedullaClr.SDKClr.FastForwardClr.FastForwardMediaEditConstSpeedKeyframeServiceComponentClr(this.components);
			this.fastForwardProjectGear = new melveLia.MedullaClr.SDKClr.FastForwardClr.FastForwardProjectGearComponentClr(this.components);
			this.mediaExportBinService = new melveLia.MedullaClr.MediaClr.Service.MediaExportBinServiceComponent(this.components);
			this.mediaBinTarget = new melveLia.MedullaClr.MediaClr.Service.MediaBinComponent(this.components);
			this.mercalliProjectService = new melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliProjectServiceComponent(this.components);
			this.mercalliMediaService = new melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliMediaServiceComponent(this.components);
			this.projectManager = new melveLia.pProject.ProjectManagerComponent(this.components);
			this.mediaProjectGear = new melveLia.MedullaClr.MediaClr.Service.MediaProjectGearComponent(this.components);
			this.mediaClipUnitManager = new melveLia.MedullaClr.MediaClr.Service.MediaClipUnitManagerComponent(this.components);
			this.slowMotionHScrollBar = new melveLia.MedullaClr.MediaClr.SlowMotionClr.SlowMotionHScrollBarControl();
			this.fastForwardMediaTimeMapService = new melveLia.MedullaClr.SDKClr.FastForwardClr.FastForwardMediaTimeMapServiceComponentClr(this.components);
			this.slowMotionColorLegend = new melveLia.MedullaClr.MediaClr.SlowMotionClr.SlowMotionColorLegendControl();
			this.kryptonWorkspaceCell2 = new ComponentFactory.Krypton.Workspace.KryptonWorkspaceCell();
			this.informationPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.infoPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.infoTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.mediaExportInfoTable = new melveLia.MedullaClr.MediaClr.Krypton.MediaExportInfoTableControl();
			this.mediaTranscodeService = new melveLia.MedullaClr.MediaClr.Service.MediaTranscodeServiceComponent(this.components);
			this.mediaClipInfoNavigator = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
			this.mediaTargetClipInfoPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.mediaTargetClipInfo = new melveLia.MedullaClr.MediaClr.Krypton.MediaInfoTableControl();
			this.editTargetClipPropertiesButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.mediaSourceClipInfoPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.mediaSourceClipInfo = new melveLia.MedullaClr.MediaClr.Krypton.MediaInfoTableControl();
			this.sourceMediaBinPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.mediaBinSourceListView = new melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewControl();
			this.targetMediaBinPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.mediaBinTargetListView = new melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewControl();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.videoFormatToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.videoRateToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.mediaDurationToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.videoFieldOrderToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.mediaRangeToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.mediaTranscodeProgress = new melveLia.MedullaClr.MediaClr.FormControls.MediaTranscodeProgressComponent(this.components);
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.mediaSingleton = new melveLia.MedullaClr.MediaClr.Service.MediaSingletonComponent(this.components);
			this.updateTimer = new System.Windows.Forms.Timer(this.components);
			this.applicationService = new melveLia.pApplication.ApplicationServiceComponent(this.components);
			this.ribbonMediaTranscodeUIGrear = new melveLia.MedullaClr.MediaClr.Krypton.RibbonMediaTranscodeUIGrearComponent(this.components);
			this.updateChecker = new melveLia.MedullaClr.UpdateCheckComponentClr(this.components);
			this.kryptonPage2 = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.kryptonWorkspaceCell3 = new ComponentFactory.Krypton.Workspace.KryptonWorkspaceCell();
			this.kryptonPage5 = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.kryptonPage6 = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.fastForwardClipUnitService = new melveLia.MedullaClr.SDKClr.FastForwardClr.FastForwardClipUnitServiceComponentClr(this.components);
			this.frameViewOptionMenu = new melveLia.MedullaClr.MediaClr.FormControls.FrameViewOptionMenuComponent(this.components);
			this.kryptonContextMenuItems2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
			this.mediaPreviewTranscodeService = new melveLia.MedullaClr.MediaClr.Service.MediaTranscodeServiceComponent(this.components);
			this.mediaPreviewTargetBin = new melveLia.MedullaClr.MediaClr.Service.MediaBinComponent(this.components);
			this.mediaPreviewTranscodeProgress = new melveLia.MedullaClr.MediaClr.FormControls.MediaTranscodeProgressComponent(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.paV2Service = new melveLia.MedullaClr.PAV2ServiceComponentClr(this.components);
			((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
			this.kryptonPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.workspace)).BeginInit();
			this.workspace.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonWorkspaceCell1)).BeginInit();
			this.kryptonWorkspaceCell1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.viewerPage)).BeginInit();
			this.viewerPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.viewerSplitContainer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.viewerSplitContainer.Panel1)).BeginInit();
			this.viewerSplitContainer.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.viewerSplitContainer.Panel2)).BeginInit();
			this.viewerSplitContainer.Panel2.SuspendLayout();
			this.viewerSplitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.markRangeButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sourceMediaProperty)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cutRangeButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mediaBinSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.targetMediaProperty)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timeCodeEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frameView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.slowMotionColorRuler)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fastForwardProjectGear)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mediaExportBinService)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mediaBinTarget)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mercalliProjectService)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mercalliMediaService)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.projectManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mediaProjectGear)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mediaClipUnitManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.slowMotionHScrollBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.slowMotionColorLegend)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonWorkspaceCell2)).BeginInit();
			this.kryptonWorkspaceCell2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.informationPage)).BeginInit();
			this.informationPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.infoPanel)).BeginInit();
			this.infoPanel.SuspendLayout();
			this.infoTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mediaExportInfoTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mediaTranscodeService)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mediaClipInfoNavigator)).BeginInit();
			this.mediaClipInfoNavigator.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mediaTargetClipInfoPage)).BeginInit();
			this.mediaTargetClipInfoPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mediaTargetClipInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mediaSourceClipInfoPage)).BeginInit();
			this.mediaSourceClipInfoPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mediaSourceClipInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sourceMediaBinPage)).BeginInit();
			this.sourceMediaBinPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mediaBinSourceListView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.targetMediaBinPage)).BeginInit();
			this.targetMediaBinPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mediaBinTargetListView)).BeginInit();
			this.statusStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mediaTranscodeProgress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mediaSingleton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.applicationService)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonMediaTranscodeUIGrear)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.updateChecker)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonWorkspaceCell3)).BeginInit();
			this.kryptonWorkspaceCell3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPage5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPage6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fastForwardClipUnitService)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frameViewOptionMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mediaPreviewTranscodeService)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mediaPreviewTargetBin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mediaPreviewTranscodeProgress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paV2Service)).BeginInit();
			this.SuspendLayout();
			// 
			// kryptonManager
			// 
			this.kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2010Black;
			// 
			// kryptonRibbon
			// 
			this.kryptonRibbon.Name = "kryptonRibbon";
			this.kryptonRibbon.RibbonAppButton.AppButtonVisible = false;
			this.kryptonRibbon.RibbonContexts.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonContext[] {
            this.exportRibbonContext});
			this.kryptonRibbon.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
            this.startRibbonTab,
            this.exportRibbonTab});
			this.kryptonRibbon.SelectedContext = "Export";
			this.kryptonRibbon.SelectedTab = this.startRibbonTab;
			this.kryptonRibbon.Size = new System.Drawing.Size(1084, 114);
			this.kryptonRibbon.TabIndex = 1;
			// 
			// exportRibbonContext
			// 
			this.exportRibbonContext.ContextColor = System.Drawing.Color.Coral;
			this.exportRibbonContext.ContextName = "Export";
			this.exportRibbonContext.ContextTitle = "Export";
			// 
			// startRibbonTab
			// 
			this.startRibbonTab.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.mediaRibbonGroup,
            this.speedSetupRibbonGroup,
            this.viewPerformanceRibbonGroup,
            this.stabilizeRibbonGroup});
			this.startRibbonTab.KeyTip = "S";
			this.startRibbonTab.Text = "Start";
			// 
			// mediaRibbonGroup
			// 
			this.mediaRibbonGroup.DialogBoxLauncher = false;
			this.mediaRibbonGroup.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple1,
            this.kryptonRibbonGroupTriple2});
			this.mediaRibbonGroup.TextLine1 = "Media-Bin";
			// 
			// kryptonRibbonGroupTriple1
			// 
			this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.openMediaRibbonGroupButton});
			// 
			// openMediaRibbonGroupButton
			// 
			this.openMediaRibbonGroupButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
			this.openMediaRibbonGroupButton.ImageLarge = global::FastForwardApplication.Properties.Resources.OpenMedias32;
			this.openMediaRibbonGroupButton.ImageSmall = global::FastForwardApplication.Properties.Resources.OpenMedias32;
			this.openMediaRibbonGroupButton.KryptonContextMenu = this.openMediaContextMenu;
			this.openMediaRibbonGroupButton.TextLine1 = "Medium importieren...";
			// 
			// openMediaContextMenu
			// 
			this.openMediaContextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.openMediaContextMenuItems});
			// 
			// openMediaContextMenuItems
			// 
			this.openMediaContextMenuItems.ImageColumn = false;
			this.openMediaContextMenuItems.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.openMediaFileContextMenuItem,
            this.openMediaFoderContextMenuItem});
			// 
			// openMediaFileContextMenuItem
			// 
			this.openMediaFileContextMenuItem.Image = global::FastForwardApplication.Properties.Resources.MediaFile16;
			this.openMediaFileContextMenuItem.Text = "File";
			this.openMediaFileContextMenuItem.Click += new System.EventHandler(this.openMediaRibbonGroupButton_Click);
			// 
			// openMediaFoderContextMenuItem
			// 
			this.openMediaFoderContextMenuItem.Image = global::FastForwardApplication.Properties.Resources.MediaFolder16;
			this.openMediaFoderContextMenuItem.Text = "Folder";
			this.openMediaFoderContextMenuItem.Click += new System.EventHandler(this.openMediaFolderRibbonGroupButton_Click);
			// 
			// kryptonRibbonGroupTriple2
			// 
			this.kryptonRibbonGroupTriple2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.mediaClearRibbonGroupButton});
			this.kryptonRibbonGroupTriple2.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
			// 
			// mediaClearRibbonGroupButton
			// 
			this.mediaClearRibbonGroupButton.ImageLarge = global::FastForwardApplication.Properties.Resources.Clear16;
			this.mediaClearRibbonGroupButton.ImageSmall = global::FastForwardApplication.Properties.Resources.Clear16;
			this.mediaClearRibbonGroupButton.TextLine1 = "Löschen";
			// 
			// speedSetupRibbonGroup
			// 
			this.speedSetupRibbonGroup.DialogBoxLauncher = false;
			this.speedSetupRibbonGroup.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupLines3,
            this.kryptonRibbonGroupSeparator2,
            this.kryptonRibbonGroupTriple4,
            this.kryptonRibbonGroupSeparator3,
            this.kryptonRibbonGroupLines4});
			this.speedSetupRibbonGroup.TextLine1 = "Speed Control";
			// 
			// kryptonRibbonGroupLines3
			// 
			this.kryptonRibbonGroupLines3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.speedRibbonGroupLabel,
            this.kryptonRibbonGroupLabel1,
            this.speedRibbonGroupComboBox,
            this.speedSystemRibbonGroupCluster});
			// 
			// speedRibbonGroupLabel
			// 
			this.speedRibbonGroupLabel.TextLine1 = "Speed:";
			// 
			// kryptonRibbonGroupLabel1
			// 
			this.kryptonRibbonGroupLabel1.StateNormal.TextColor = System.Drawing.Color.Silver;
			this.kryptonRibbonGroupLabel1.TextLine1 = "-------";
			// 
			// speedRibbonGroupComboBox
			// 
			this.speedRibbonGroupComboBox.DropDownWidth = 80;
			this.speedRibbonGroupComboBox.FormattingEnabled = false;
			this.speedRibbonGroupComboBox.ItemHeight = 15;
			this.speedRibbonGroupComboBox.MaximumSize = new System.Drawing.Size(80, 0);
			this.speedRibbonGroupComboBox.MinimumSize = new System.Drawing.Size(80, 0);
			this.speedRibbonGroupComboBox.Text = "100";
			this.speedRibbonGroupComboBox.SelectedIndexChanged += new System.EventHandler(this.speedRibbonGroupComboBox_SelectedIndexChanged);
			this.speedRibbonGroupComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.speedRibbonGroupComboBox_KeyUp);
			this.speedRibbonGroupComboBox.TextUpdate += new System.EventHandler(this.speedRibbonGroupComboBox_TextUpdate);
			// 
			// speedSystemRibbonGroupCluster
			// 
			this.speedSystemRibbonGroupCluster.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.percentSpeedRibbonGroupClusterButton,
            this.fpsRibbonGroupClusterButton});
			// 
			// percentSpeedRibbonGroupClusterButton
			// 
			this.percentSpeedRibbonGroupClusterButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
			this.percentSpeedRibbonGroupClusterButton.ImageSmall = global::FastForwardApplication.Properties.Resources.Percent16;
			this.percentSpeedRibbonGroupClusterButton.Click += new System.EventHandler(this.percentSpeedRibbonGroupClusterButton_Click);
			// 
			// fpsRibbonGroupClusterButton
			// 
			this.fpsRibbonGroupClusterButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
			this.fpsRibbonGroupClusterButton.ImageSmall = global::FastForwardApplication.Properties.Resources.fps16;
			this.fpsRibbonGroupClusterButton.Click += new System.EventHandler(this.fpsRibbonGroupClusterButton_Click);
			// 
			// kryptonRibbonGroupTriple4
			// 
			this.kryptonRibbonGroupTriple4.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.editTimeRibbonGroupButton});
			// 
			// editTimeRibbonGroupButton
			// 
			this.editTimeRibbonGroupButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.DropDown;
			this.editTimeRibbonGroupButton.ImageLarge = global::FastForwardApplication.Properties.Resources.Time32;
			this.editTimeRibbonGroupButton.ImageSmall = global::FastForwardApplication.Properties.Resources.Time16;
			this.editTimeRibbonGroupButton.KryptonContextMenu = this.timeEditContextMenu;
			this.editTimeRibbonGroupButton.TextLine1 = "Time";
			this.editTimeRibbonGroupButton.ToolTipImage = global::FastForwardApplication.Properties.Resources.Tip_TimeEditSpeed_Timeline;
			// 
			// timeEditContextMenu
			// 
			this.timeEditContextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.editTimeContextMenuItems});
			this.timeEditContextMenu.StateCommon.ControlOuter.Back.Color1 = System.Drawing.Color.Gray;
			this.timeEditContextMenu.StateCommon.Heading.Back.Color1 = System.Drawing.Color.Gray;
			this.timeEditContextMenu.StateCommon.Heading.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.None;
			// 
			// kryptonRibbonGroupLines4
			// 
			this.kryptonRibbonGroupLines4.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.methodRibbonGroupLabel,
            this.methodRibbonGroupCluster});
			// 
			// methodRibbonGroupLabel
			// 
			this.methodRibbonGroupLabel.TextLine1 = "Sub-Frame Method:";
			// 
			// methodRibbonGroupCluster
			// 
			this.methodRibbonGroupCluster.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.methodAutoRibbonGroupClusterButton,
            this.methodBlendRibbonGroupClusterButton,
            this.methodOptFlow0RibbonGroupClusterButton});
			// 
			// methodAutoRibbonGroupClusterButton
			// 
			this.methodAutoRibbonGroupClusterButton.ImageSmall = global::FastForwardApplication.Properties.Resources.ShellSilver16;
			this.methodAutoRibbonGroupClusterButton.ToolTipBody = "Automatic";
			this.methodAutoRibbonGroupClusterButton.ToolTipImage = global::FastForwardApplication.Properties.Resources.Tip_Automatic_Timeline;
			this.methodAutoRibbonGroupClusterButton.Click += new System.EventHandler(this.methodAutoRibbonGroupClusterButton_Click);
			// 
			// methodBlendRibbonGroupClusterButton
			// 
			this.methodBlendRibbonGroupClusterButton.ImageSmall = global::FastForwardApplication.Properties.Resources.SphereBlue16;
			this.methodBlendRibbonGroupClusterButton.ToolTipBody = "Blend Frames";
			this.methodBlendRibbonGroupClusterButton.ToolTipImage = global::FastForwardApplication.Properties.Resources.Tip_FrameBlend_Timeline;
			this.methodBlendRibbonGroupClusterButton.Click += new System.EventHandler(this.methodBlendRibbonGroupClusterButton_Click);
			// 
			// methodOptFlow0RibbonGroupClusterButton
			// 
			this.methodOptFlow0RibbonGroupClusterButton.ImageSmall = global::FastForwardApplication.Properties.Resources.SphereOrange16;
			this.methodOptFlow0RibbonGroupClusterButton.ToolTipBody = "Optical Flow";
			this.methodOptFlow0RibbonGroupClusterButton.ToolTipImage = global::FastForwardApplication.Properties.Resources.Tip_OpticalFlow_Timeline;
			this.methodOptFlow0RibbonGroupClusterButton.Click += new System.EventHandler(this.methodOptFlow0RibbonGroupClusterButton_Click);
			// 
			// viewPerformanceRibbonGroup
			// 
			this.viewPerformanceRibbonGroup.AllowCollapsed = false;
			this.viewPerformanceRibbonGroup.DialogBoxLauncher = false;
			this.viewPerformanceRibbonGroup.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupLines5,
            this.kryptonRibbonGroupLines7});
			this.viewPerformanceRibbonGroup.TextLine1 = "Display";
			// 
			// kryptonRibbonGroupLines5
			// 
			this.kryptonRibbonGroupLines5.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.previewPerformanceRibbonButton,
            this.playbackPerformanceRibbonButton});
			// 
			// previewPerformanceRibbonButton
			// 
			this.previewPerformanceRibbonButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.DropDown;
			this.previewPerformanceRibbonButton.ImageSmall = global::FastForwardApplication.Properties.Resources.Performance16;
			this.previewPerformanceRibbonButton.KryptonContextMenu = this.previewSettingsContextMenu;
			this.previewPerformanceRibbonButton.TextLine1 = "Stil Mode";
			// 
			// previewSettingsContextMenu
			// 
			this.previewSettingsContextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.previewSettingsContextMenuItems});
			this.previewSettingsContextMenu.StateCommon.ControlOuter.Back.Color1 = System.Drawing.Color.Gray;
			this.previewSettingsContextMenu.StateCommon.Heading.Back.Color1 = System.Drawing.Color.Gray;
			this.previewSettingsContextMenu.StateCommon.Heading.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.None;
			// 
			// playbackPerformanceRibbonButton
			// 
			this.playbackPerformanceRibbonButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.DropDown;
			this.playbackPerformanceRibbonButton.ImageSmall = global::FastForwardApplication.Properties.Resources.Performance16;
			this.playbackPerformanceRibbonButton.KryptonContextMenu = this.playbackSettingsContextMenu;
			this.playbackPerformanceRibbonButton.TextLine1 = "Playback Mode";
			// 
			// playbackSettingsContextMenu
			// 
			this.playbackSettingsContextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.playbackSettingsContextMenuItems});
			this.playbackSettingsContextMenu.StateCommon.ControlOuter.Back.Color1 = System.Drawing.Color.Gray;
			this.playbackSettingsContextMenu.StateCommon.Heading.Back.Color1 = System.Drawing.Color.Gray;
			this.playbackSettingsContextMenu.StateCommon.Heading.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.None;
			// 
			// kryptonRibbonGroupLines7
			// 
			this.kryptonRibbonGroupLines7.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.previewWatermarkRibbonGroupButton});
			// 
			// previewWatermarkRibbonGroupButton
			// 
			this.previewWatermarkRibbonGroupButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.DropDown;
			this.previewWatermarkRibbonGroupButton.ImageLarge = global::FastForwardApplication.Properties.Resources.Overlay16;
			this.previewWatermarkRibbonGroupButton.ImageSmall = global::FastForwardApplication.Properties.Resources.Overlay16;
			this.previewWatermarkRibbonGroupButton.KryptonContextMenu = this.watermarkContextMenu;
			this.previewWatermarkRibbonGroupButton.TextLine1 = "Overlay";
			this.previewWatermarkRibbonGroupButton.ToolTipImage = global::FastForwardApplication.Properties.Resources.Tip_Overlay;
			// 
			// watermarkContextMenu
			// 
			this.watermarkContextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.watermarkContextMenuItems});
			this.watermarkContextMenu.StateCommon.ControlOuter.Back.Color1 = System.Drawing.Color.Gray;
			this.watermarkContextMenu.StateCommon.Heading.Back.Color1 = System.Drawing.Color.Gray;
			this.watermarkContextMenu.StateCommon.Heading.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.None;
			// 
			// stabilizeRibbonGroup
			// 
			this.stabilizeRibbonGroup.DialogBoxLauncher = false;
			this.stabilizeRibbonGroup.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupLines6});
			this.stabilizeRibbonGroup.TextLine1 = "Stabilize";
			// 
			// kryptonRibbonGroupLines6
			// 
			this.kryptonRibbonGroupLines6.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.stabilizeRibbonGroupCheckBox,
            this.rollingShutterRibbonGroupCheckBox});
			// 
			// stabilizeRibbonGroupCheckBox
			// 
			this.stabilizeRibbonGroupCheckBox.TextLine1 = "Stabilize";
			this.stabilizeRibbonGroupCheckBox.Click += new System.EventHandler(this.stabilizeRibbonGroupCheckBox_Click);
			// 
			// rollingShutterRibbonGroupCheckBox
			// 
			this.rollingShutterRibbonGroupCheckBox.TextLine1 = "Rolling Shutter";
			this.rollingShutterRibbonGroupCheckBox.Click += new System.EventHandler(this.rollingShutterRibbonGroupCheckBox_Click);
			// 
			// exportRibbonTab
			// 
			this.exportRibbonTab.ContextName = "Export";
			this.exportRibbonTab.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.exportControlRibbonGroup,
            this.exportSettingsRibbonGroup,
            this.renderSettingsRibbonGroup});
			this.exportRibbonTab.KeyTip = "E";
			this.exportRibbonTab.Text = "Export";
			// 
			// exportControlRibbonGroup
			// 
			this.exportControlRibbonGroup.DialogBoxLauncher = false;
			this.exportControlRibbonGroup.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple3});
			this.exportControlRibbonGroup.TextLine1 = " ";
			// 
			// kryptonRibbonGroupTriple3
			// 
			this.kryptonRibbonGroupTriple3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.startExportRibbonGroupButton});
			// 
			// startExportRibbonGroupButton
			// 
			this.startExportRibbonGroupButton.ImageLarge = global::FastForwardApplication.Properties.Resources.Record32;
			this.startExportRibbonGroupButton.ImageSmall = global::FastForwardApplication.Properties.Resources.Record32;
			this.startExportRibbonGroupButton.TextLine1 = "Export starten";
			this.startExportRibbonGroupButton.ToolTipImage = global::FastForwardApplication.Properties.Resources.Tip_Export_Timeline;
			// 
			// exportSettingsRibbonGroup
			// 
			this.exportSettingsRibbonGroup.DialogBoxLauncher = false;
			this.exportSettingsRibbonGroup.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupLines1,
            this.kryptonRibbonGroupSeparator1,
            this.kryptonRibbonGroupLines2});
			this.exportSettingsRibbonGroup.TextLine1 = "Target";
			// 
			// kryptonRibbonGroupLines1
			// 
			this.kryptonRibbonGroupLines1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.exportIntoDirRibbonGroupCheckBox,
            this.exportDirectoryRibbonGroupComboBox});
			// 
			// exportIntoDirRibbonGroupCheckBox
			// 
			this.exportIntoDirRibbonGroupCheckBox.TextLine1 = "Dateien in ein anders Verzeichnis exportieren";
			// 
			// exportDirectoryRibbonGroupComboBox
			// 
			this.exportDirectoryRibbonGroupComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.exportDirectoryRibbonGroupComboBox.DropDownWidth = 240;
			this.exportDirectoryRibbonGroupComboBox.FormattingEnabled = false;
			this.exportDirectoryRibbonGroupComboBox.ItemHeight = 15;
			this.exportDirectoryRibbonGroupComboBox.MinimumSize = new System.Drawing.Size(240, 0);
			this.exportDirectoryRibbonGroupComboBox.Text = "";
			// 
			// kryptonRibbonGroupLines2
			// 
			this.kryptonRibbonGroupLines2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.exportQualityRibbonGroupLabel,
            this.exportRibbonGroupLabelSpace,
            this.exportQualityRibbonGroupComboBox,
            this.exportRibbonGroupClusterContainer});
			// 
			// exportQualityRibbonGroupLabel
			// 
			this.exportQualityRibbonGroupLabel.TextLine1 = "Quality:";
			// 
			// exportRibbonGroupLabelSpace
			// 
			this.exportRibbonGroupLabelSpace.StateNormal.TextColor = System.Drawing.Color.Silver;
			this.exportRibbonGroupLabelSpace.TextLine1 = "                                     .      ";
			// 
			// exportQualityRibbonGroupComboBox
			// 
			this.exportQualityRibbonGroupComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.exportQualityRibbonGroupComboBox.DropDownWidth = 121;
			this.exportQualityRibbonGroupComboBox.FormattingEnabled = false;
			this.exportQualityRibbonGroupComboBox.ItemHeight = 15;
			this.exportQualityRibbonGroupComboBox.Text = "";
			// 
			// exportRibbonGroupClusterContainer
			// 
			this.exportRibbonGroupClusterContainer.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.exportRibbonGroupClusterButtonMP4,
            this.exportRibbonGroupClusterButtonMOV});
			// 
			// renderSettingsRibbonGroup
			// 
			this.renderSettingsRibbonGroup.DialogBoxLauncher = false;
			this.renderSettingsRibbonGroup.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.renderSettingsRibbonGroupLines});
			this.renderSettingsRibbonGroup.TextLine1 = "Performance";
			// 
			// renderSettingsRibbonGroupLines
			// 
			this.renderSettingsRibbonGroupLines.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.exportPerformanceRibbonButton,
            this.exportWatermarkRibbonGroupButton});
			// 
			// exportPerformanceRibbonButton
			// 
			this.exportPerformanceRibbonButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.DropDown;
			this.exportPerformanceRibbonButton.ImageLarge = global::FastForwardApplication.Properties.Resources.Overlay16;
			this.exportPerformanceRibbonButton.ImageSmall = global::FastForwardApplication.Properties.Resources.Performance16;
			this.exportPerformanceRibbonButton.KryptonContextMenu = this.exportSettingsContextMenu;
			this.exportPerformanceRibbonButton.TextLine1 = "Export Mode";
			// 
			// exportSettingsContextMenu
			// 
			this.exportSettingsContextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.exportSettingsContextMenuItems});
			this.exportSettingsContextMenu.StateCommon.ControlOuter.Back.Color1 = System.Drawing.Color.Gray;
			this.exportSettingsContextMenu.StateCommon.Heading.Back.Color1 = System.Drawing.Color.Gray;
			this.exportSettingsContextMenu.StateCommon.Heading.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.None;
			// 
			// exportWatermarkRibbonGroupButton
			// 
			this.exportWatermarkRibbonGroupButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.DropDown;
			this.exportWatermarkRibbonGroupButton.ImageSmall = global::FastForwardApplication.Properties.Resources.Overlay16;
			this.exportWatermarkRibbonGroupButton.KryptonContextMenu = this.watermarkContextMenu;
			this.exportWatermarkRibbonGroupButton.TextLine1 = "Overlay";
			this.exportWatermarkRibbonGroupButton.ToolTipImage = global::FastForwardApplication.Properties.Resources.Tip_Overlay;
			// 
			// kryptonPanel
			// 
			this.kryptonPanel.Controls.Add(this.workspace);
			this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonPanel.Location = new System.Drawing.Point(0, 114);
			this.kryptonPanel.Name = "kryptonPanel";
			this.kryptonPanel.Size = new System.Drawing.Size(1084, 526);
			this.kryptonPanel.TabIndex = 2;
			// 
			// workspace
			// 
			this.workspace.ContextMenus.ShowContextMenu = false;
			this.workspace.Dock = System.Windows.Forms.DockStyle.Fill;
			this.workspace.Location = new System.Drawing.Point(0, 0);
			this.workspace.Name = "workspace";
			this.workspace.Root.Children.AddRange(new System.ComponentModel.Component[] {
            this.kryptonWorkspaceSequence1});
			this.workspace.Root.UniqueName = "A9F970EE3232477374B4DCE839A7DE31";
			this.workspace.Size = new System.Drawing.Size(1084, 526);
			this.workspace.TabIndex = 0;
			this.workspace.TabStop = true;
			this.workspace.ActiveCellChanged += new System.EventHandler<ComponentFactory.Krypton.Workspace.ActiveCellChangedEventArgs>(this.workspace_ActiveCellChanged);
			// 
			// kryptonWorkspaceSequence1
			// 
			this.kryptonWorkspaceSequence1.Children.AddRange(new System.ComponentModel.Component[] {
            this.kryptonWorkspaceCell1,
            this.kryptonWorkspaceCell2});
			this.kryptonWorkspaceSequence1.UniqueName = "21643C02767643EBA49C726D9C6D155A";
			// 
			// kryptonWorkspaceCell1
			// 
			this.kryptonWorkspaceCell1.AllowPageDrag = true;
			this.kryptonWorkspaceCell1.AllowTabFocus = false;
			this.kryptonWorkspaceCell1.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.kryptonWorkspaceCell1.Button.ContextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.kryptonWorkspaceCell1.Button.NextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.kryptonWorkspaceCell1.Button.PreviousButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.kryptonWorkspaceCell1.Name = "kryptonWorkspaceCell1";
			this.kryptonWorkspaceCell1.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.viewerPage});
			this.kryptonWorkspaceCell1.SelectedIndex = 0;
			this.kryptonWorkspaceCell1.StarSize = "45*,50*";
			this.kryptonWorkspaceCell1.UniqueName = "082BF9D888AA40755090731F66323538";
			// 
			// viewerPage
			// 
			this.viewerPage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
			this.viewerPage.Controls.Add(this.viewerSplitContainer);
			this.viewerPage.Flags = 65534;
			this.viewerPage.LastVisibleSet = true;
			this.viewerPage.MinimumSize = new System.Drawing.Size(50, 50);
			this.viewerPage.Name = "viewerPage";
			this.viewerPage.Size = new System.Drawing.Size(807, 500);
			this.viewerPage.Text = "Viewer";
			this.viewerPage.ToolTipTitle = "Page ToolTip";
			this.viewerPage.UniqueName = "0351D64EBF14466C64BC3A7D4B3B08D4";
			// 
			// viewerSplitContainer
			// 
			this.viewerSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
			this.viewerSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewerSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.viewerSplitContainer.Location = new System.Drawing.Point(0, 0);
			this.viewerSplitContainer.Name = "viewerSplitContainer";
			this.viewerSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// viewerSplitContainer.Panel1
			// 
			this.viewerSplitContainer.Panel1.Controls.Add(this.previewRecordButton);
			this.viewerSplitContainer.Panel1.Controls.Add(this.markRangeButton);
			this.viewerSplitContainer.Panel1.Controls.Add(this.cutRangeButton);
			this.viewerSplitContainer.Panel1.Controls.Add(this.playCtrlControl);
			this.viewerSplitContainer.Panel1.Controls.Add(this.timeCodeEdit);
			this.viewerSplitContainer.Panel1.Controls.Add(this.frameView);
			// 
			// viewerSplitContainer.Panel2
			// 
			this.viewerSplitContainer.Panel2.Controls.Add(this.slowMotionColorRuler);
			this.viewerSplitContainer.Panel2.Controls.Add(this.slowMotionHScrollBar);
			this.viewerSplitContainer.Panel2.Controls.Add(this.slowMotionColorLegend);
			this.viewerSplitContainer.Size = new System.Drawing.Size(807, 500);
			this.viewerSplitContainer.SplitterDistance = 320;
			this.viewerSplitContainer.TabIndex = 2;
			// 
			// previewRecordButton
			// 
			this.previewRecordButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.previewRecordButton.AutoSize = true;
			this.previewRecordButton.CanFocus = false;
			this.previewRecordButton.Location = new System.Drawing.Point(711, 280);
			this.previewRecordButton.Name = "previewRecordButton";
			this.previewRecordButton.Size = new System.Drawing.Size(32, 32);
			this.previewRecordButton.StateCommon.Border.Color1 = System.Drawing.Color.DimGray;
			this.previewRecordButton.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
			this.previewRecordButton.StateCommon.Border.Rounding = 5;
			this.previewRecordButton.StateDisabled.Back.Color1 = System.Drawing.Color.Gray;
			this.previewRecordButton.StateDisabled.Border.Color1 = System.Drawing.Color.DimGray;
			this.previewRecordButton.StateDisabled.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
			this.previewRecordButton.StateNormal.Back.Color1 = System.Drawing.Color.DarkGray;
			this.previewRecordButton.StateNormal.Back.Color2 = System.Drawing.Color.Gray;
			this.previewRecordButton.TabIndex = 5;
			this.previewRecordButton.Values.Image = global::FastForwardApplication.Properties.Resources.PreviewRecord24;
			this.previewRecordButton.Values.Text = "";
			this.previewRecordButton.Click += new System.EventHandler(this.previewRecordButton_Click);
			// 
			// markRangeButton
			// 
			this.markRangeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.markRangeButton.BackColor = System.Drawing.Color.Transparent;
			this.markRangeButton.BorderRounding = 1;
			this.markRangeButton.FillColorA = System.Drawing.Color.Lime;
			this.markRangeButton.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.CustomMixed;
			this.markRangeButton.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlGroupBox;
			this.markRangeButton.Location = new System.Drawing.Point(749, 274);
			this.markRangeButton.MediaProperty = this.sourceMediaProperty;
			this.markRangeButton.Name = "markRangeButton";
			this.markRangeButton.Size = new System.Drawing.Size(55, 22);
			this.markRangeButton.TabIndex = 4;
			this.markRangeButton.Type = melveLia.MedullaClr.MediaClr.Krypton.RangeButtonControl.RangeType.In;
			// 
			// sourceMediaProperty
			// 
			this.sourceMediaProperty.MediaBin = null;
			this.sourceMediaProperty.MediaCutInEnabled = false;
			this.sourceMediaProperty.MediaCutOutEnabled = false;
			this.sourceMediaProperty.MediaService = this.sourceMediaService;
			this.sourceMediaProperty.OnlineChanged += new System.EventHandler(this.sourceMediaProperty_OnlineChanged);
			// 
			// sourceMediaService
			// 
			this.sourceMediaService.MediaChanged += new System.EventHandler(this.sourceMediaService_MediaChanged);
			// 
			// cutRangeButton
			// 
			this.cutRangeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cutRangeButton.BackColor = System.Drawing.Color.Transparent;
			this.cutRangeButton.BorderRounding = 1;
			this.cutRangeButton.FillColorA = System.Drawing.Color.DodgerBlue;
			this.cutRangeButton.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.CustomMixed;
			this.cutRangeButton.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlGroupBox;
			this.cutRangeButton.Location = new System.Drawing.Point(749, 298);
			this.cutRangeButton.MediaProperty = this.sourceMediaProperty;
			this.cutRangeButton.Name = "cutRangeButton";
			this.cutRangeButton.Size = new System.Drawing.Size(55, 22);
			this.cutRangeButton.TabIndex = 3;
			// 
			// playCtrlControl
			// 
			this.playCtrlControl.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
			this.playCtrlControl.BackColor = System.Drawing.Color.Transparent;
			this.playCtrlControl.Location = new System.Drawing.Point(308, 276);
			this.playCtrlControl.MediaBinService = this.mediaBinSource;
			this.playCtrlControl.MediaPlaybackService = this.mediaPlayback;
			this.playCtrlControl.MediaProperty = null;
			this.playCtrlControl.MinimumSize = new System.Drawing.Size(0, 40);
			this.playCtrlControl.Name = "playCtrlControl";
			this.playCtrlControl.ShowPageNavButton = true;
			this.playCtrlControl.ShowRepeatingButton = true;
			this.playCtrlControl.Size = new System.Drawing.Size(190, 42);
			this.playCtrlControl.TabIndex = 1;
			// 
			// mediaBinSource
			// 
			this.mediaBinSource.CaretMediaProperty = this.sourceMediaProperty;
			this.mediaBinSource.CaretMediaService = this.sourceMediaService;
			this.mediaBinSource.MultiSelectEnabled = true;
			this.mediaBinSource.BinClipRemoved += new System.EventHandler<melveLia.MedullaClr.MediaClr.Service.MediaClipEventArgs>(this.mediaBinSource_BinClipRemoved);
			this.mediaBinSource.SelectedClipsChanged += new System.EventHandler(this.mediaBinSource_SelectedClipsChanged);
			// 
			// mediaPlayback
			// 
			this.mediaPlayback.MediaPropertyService = this.targetMediaProperty;
			// 
			// targetMediaProperty
			// 
			this.targetMediaProperty.MediaBin = null;
			this.targetMediaProperty.MediaCutInEnabled = false;
			this.targetMediaProperty.MediaCutOutEnabled = false;
			this.targetMediaProperty.MediaService = this.targetMediaService;
			this.targetMediaProperty.OnlineChanged += new System.EventHandler(this.targetMediaProperty_OnlineChanged);
			this.targetMediaProperty.FrameRateChanged += new System.EventHandler(this.targetMediaProperty_FrameRateChanged);
			// 
			// timeCodeEdit
			// 
			this.timeCodeEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.timeCodeEdit.AutoSize = true;
			this.timeCodeEdit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.timeCodeEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
			this.timeCodeEdit.Location = new System.Drawing.Point(3, 282);
			this.timeCodeEdit.MediaProperty = this.targetMediaProperty;
			this.timeCodeEdit.MinimumSize = new System.Drawing.Size(98, 22);
			this.timeCodeEdit.Name = "timeCodeEdit";
			this.timeCodeEdit.Size = new System.Drawing.Size(150, 30);
			this.timeCodeEdit.TabIndex = 2;
			// 
			// frameView
			// 
			this.frameView.AllowDrop = true;
			this.frameView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.frameView.AutoDetectImageSequence = true;
			this.frameView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.frameView.DisplayType = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.frameView.ForeColor = System.Drawing.Color.White;
			this.frameView.Location = new System.Drawing.Point(-1, 0);
			this.frameView.MediaBinService = this.mediaBinSource;
			this.frameView.MediaProperty = this.targetMediaProperty;
			this.frameView.MediaService = this.targetMediaService;
			this.frameView.MediaServiceForEventNotify = this.sourceMediaService;
			this.frameView.Name = "frameView";
			this.frameView.NoMediaText = null;
			this.frameView.Size = new System.Drawing.Size(808, 270);
			this.frameView.TabIndex = 0;
			// 
			// slowMotionColorRuler
			// 
			this.slowMotionColorRuler.Dock = System.Windows.Forms.DockStyle.Fill;
			this.slowMotionColorRuler.EditConstSpeedKeyframeService = this.fastForwardMediaEditConstSpeedKeyframeService;
			this.slowMotionColorRuler.Location = new System.Drawing.Point(0, 0);
			this.slowMotionColorRuler.MediaPlayback = this.mediaPlayback;
			this.slowMotionColorRuler.Name = "slowMotionColorRuler";
			this.slowMotionColorRuler.Size = new System.Drawing.Size(807, 95);
			this.slowMotionColorRuler.SourceMediaProperty = this.sourceMediaProperty;
			this.slowMotionColorRuler.TabIndex = 1;
			this.slowMotionColorRuler.TargetMediaProperty = this.targetMediaProperty;
			this.slowMotionColorRuler.TimelineScrollBar = this.slowMotionHScrollBar;
			this.slowMotionColorRuler.TimeMapService = this.fastForwardMediaTimeMapService;
			this.slowMotionColorRuler.SelectedSpeedChanged += new System.EventHandler(this.slowMotionColorRuler_SelectedSpeedChanged);
			// 
			// fastForwardMediaEditConstSpeedKeyframeService
			// 
			this.fastForwardMediaEditConstSpeedKeyframeService.ProjectGear = this.fastForwardProjectGear;
			// 
			// fastForwardProjectGear
			// 
			this.fastForwardProjectGear.AppImage = global::FastForwardApplication.Properties.Resources.App32transparent;
			this.fastForwardProjectGear.ExportBinService = this.mediaExportBinService;
			this.fastForwardProjectGear.MediaPlayback = this.mediaPlayback;
			this.fastForwardProjectGear.MercalliProjectService = this.mercalliProjectService;
			this.fastForwardProjectGear.ProjectGear = this.mediaProjectGear;
			this.fastForwardProjectGear.QualityStarGrayImage = global::FastForwardApplication.Properties.Resources.StarGray16;
			this.fastForwardProjectGear.QualityStarImage = global::FastForwardApplication.Properties.Resources.Star16;
			this.fastForwardProjectGear.SourceMediaProperty = this.sourceMediaProperty;
			this.fastForwardProjectGear.TargetMediaProperty = this.targetMediaProperty;
			this.fastForwardProjectGear.TargetMediaService = this.targetMediaService;
			this.fastForwardProjectGear.WatermarkImage = global::FastForwardApplication.Properties.Resources.TargetViewSign64;
			this.fastForwardProjectGear.PreferredSpeedSystemChanged += new System.EventHandler(this.fastForwardProjectGear_PreferredSpeedSystemChanged);
			this.fastForwardProjectGear.QualityProfilesModified += new System.EventHandler(this.fastForwardProjectGear_QualityProfilesModified);
			this.fastForwardProjectGear.CaretEngineModified += new System.EventHandler(this.fastForwardProjectGear_CaretEngineModified);
			// 
			// mediaExportBinService
			// 
			this.mediaExportBinService.SourceClipsLinkedTo = melveLia.MedullaClr.MediaClr.Service.MediaExportBinServiceComponent.BinClipsLinking.CaretClip;
			this.mediaExportBinService.SourceMediaBin = this.mediaBinSource;
			this.mediaExportBinService.TargetMediaBin = this.mediaBinTarget;
			// 
			// mercalliProjectService
			// 
			this.mercalliProjectService.MediaBinService = this.mediaBinSource;
			this.mercalliProjectService.MercalliMediaService = this.mercalliMediaService;
			this.mercalliProjectService.ProjectManager = this.projectManager;
			// 
			// mercalliMediaService
			// 
			this.mercalliMediaService.AnalyzeRangeMode = melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliAnalyzeRangeMode.MarkInOut;
			this.mercalliMediaService.DefaultRollingShutterCompenstationEnabled = melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.InheritBool.True;
			this.mercalliMediaService.ExportBinService = this.mediaExportBinService;
			this.mercalliMediaService.MediaPlayback = this.mediaPlayback;
			this.mercalliMediaService.MediaProperty = this.sourceMediaProperty;
			this.mercalliMediaService.MediaService = this.sourceMediaService;
			this.mercalliMediaService.SourceDecoImage = null;
			this.mercalliMediaService.TargetDecoImage = null;
			this.mercalliMediaService.ProcessingEnabledChanged += new System.EventHandler(this.mercalliMediaService_ProcessingEnabledChanged);
			this.mercalliMediaService.OperationEnabledChanged += new System.EventHandler(this.mercalliMediaService_OperationEnabledChanged);
			this.mercalliMediaService.RollingShutterCompenstationEnabledChanged += new System.EventHandler(this.mercalliMediaService_RollingShutterCompenstationEnabledChanged);
			this.mercalliMediaService.AnalysisRequiredChanged += new System.EventHandler(this.mercalliMediaService_AnalysisRequiredChanged);
			// 
			// mediaProjectGear
			// 
			this.mediaProjectGear.MediaClipUnitManager = this.mediaClipUnitManager;
			this.mediaProjectGear.MediaExportBinService = this.mediaExportBinService;
			this.mediaProjectGear.MediaPlayback = this.mediaPlayback;
			this.mediaProjectGear.ProjectManager = this.projectManager;
			this.mediaProjectGear.SourceMediaBin = this.mediaBinSource;
			this.mediaProjectGear.SourceMediaProperty = this.sourceMediaProperty;
			this.mediaProjectGear.SourceMediaService = this.sourceMediaService;
			// 
			// mediaClipUnitManager
			// 
			this.mediaClipUnitManager.ProjectManager = this.projectManager;
			// 
			// slowMotionHScrollBar
			// 
			this.slowMotionHScrollBar.BackColor = System.Drawing.Color.Transparent;
			this.slowMotionHScrollBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.slowMotionHScrollBar.Location = new System.Drawing.Point(0, 95);
			this.slowMotionHScrollBar.Name = "slowMotionHScrollBar";
			this.slowMotionHScrollBar.Size = new System.Drawing.Size(807, 20);
			this.slowMotionHScrollBar.SliderPadding = new System.Windows.Forms.Padding(0, 2, 0, 5);
			this.slowMotionHScrollBar.TabIndex = 2;
			// 
			// fastForwardMediaTimeMapService
			// 
			this.fastForwardMediaTimeMapService.ProjectGear = this.fastForwardProjectGear;
			// 
			// slowMotionColorLegend
			// 
			this.slowMotionColorLegend.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.slowMotionColorLegend.Location = new System.Drawing.Point(0, 115);
			this.slowMotionColorLegend.Name = "slowMotionColorLegend";
			this.slowMotionColorLegend.Ruler = this.slowMotionColorRuler;
			this.slowMotionColorLegend.Size = new System.Drawing.Size(807, 60);
			this.slowMotionColorLegend.TabIndex = 0;
			// 
			// kryptonWorkspaceCell2
			// 
			this.kryptonWorkspaceCell2.AllowPageDrag = true;
			this.kryptonWorkspaceCell2.AllowTabFocus = false;
			this.kryptonWorkspaceCell2.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.kryptonWorkspaceCell2.Button.ContextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.kryptonWorkspaceCell2.Button.NextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.kryptonWorkspaceCell2.Button.PreviousButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.kryptonWorkspaceCell2.Name = "kryptonWorkspaceCell2";
			this.kryptonWorkspaceCell2.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.informationPage,
            this.sourceMediaBinPage,
            this.targetMediaBinPage});
			this.kryptonWorkspaceCell2.SelectedIndex = 0;
			this.kryptonWorkspaceCell2.StarSize = "15*,50*";
			this.kryptonWorkspaceCell2.UniqueName = "2608A5CE690940EAA2930EFA49657FD7";
			// 
			// informationPage
			// 
			this.informationPage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
			this.informationPage.Controls.Add(this.infoPanel);
			this.informationPage.Flags = 65534;
			this.informationPage.ImageSmall = global::FastForwardApplication.Properties.Resources.information16;
			this.informationPage.LastVisibleSet = true;
			this.informationPage.MinimumSize = new System.Drawing.Size(50, 50);
			this.informationPage.Name = "informationPage";
			this.informationPage.Size = new System.Drawing.Size(268, 500);
			this.informationPage.Text = "Information";
			this.informationPage.ToolTipTitle = "Page ToolTip";
			this.informationPage.UniqueName = "3272E36BFC2E48D3EFB0F0BF38BA4FE5";
			// 
			// infoPanel
			// 
			this.infoPanel.Controls.Add(this.infoTableLayoutPanel);
			this.infoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.infoPanel.Location = new System.Drawing.Point(0, 0);
			this.infoPanel.Name = "infoPanel";
			this.infoPanel.Size = new System.Drawing.Size(268, 500);
			this.infoPanel.TabIndex = 1;
			// 
			// infoTableLayoutPanel
			// 
			this.infoTableLayoutPanel.AutoScroll = true;
			this.infoTableLayoutPanel.AutoSize = true;
			this.infoTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
			this.infoTableLayoutPanel.ColumnCount = 1;
			this.infoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.infoTableLayoutPanel.Controls.Add(this.mediaExportInfoTable, 0, 0);
			this.infoTableLayoutPanel.Controls.Add(this.mediaClipInfoNavigator, 0, 1);
			this.infoTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.infoTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.infoTableLayoutPanel.Name = "infoTableLayoutPanel";
			this.infoTableLayoutPanel.Padding = new System.Windows.Forms.Padding(8);
			this.infoTableLayoutPanel.RowCount = 2;
			this.infoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.infoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.infoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.infoTableLayoutPanel.Size = new System.Drawing.Size(268, 500);
			this.infoTableLayoutPanel.TabIndex = 1;
			// 
			// mediaExportInfoTable
			// 
			this.mediaExportInfoTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mediaExportInfoTable.Location = new System.Drawing.Point(11, 11);
			this.mediaExportInfoTable.MediaExportBinService = this.mediaExportBinService;
			this.mediaExportInfoTable.MediaTranscodeService = this.mediaTranscodeService;
			this.mediaExportInfoTable.Name = "mediaExportInfoTable";
			this.mediaExportInfoTable.Size = new System.Drawing.Size(246, 107);
			this.mediaExportInfoTable.TabIndex = 1;
			// 
			// mediaTranscodeService
			// 
			this.mediaTranscodeService.ExportBinService = this.mediaExportBinService;
			this.mediaTranscodeService.NewFileNameExtension = "ReSpeedr";
			this.mediaTranscodeService.SourceClipsLinkedTo = melveLia.MedullaClr.MediaClr.Service.MediaTranscodeServiceComponent.BinClipsLinking.LinkedToExportBinService;
			this.mediaTranscodeService.SourceMediaBin = this.mediaBinSource;
			this.mediaTranscodeService.TargetClipsLinkedTo = melveLia.MedullaClr.MediaClr.Service.MediaTranscodeServiceComponent.BinClipsLinking.LinkedToExportBinService;
			this.mediaTranscodeService.TargetMediaBin = this.mediaBinTarget;
			this.mediaTranscodeService.StatusChanged += new System.EventHandler(this.mediaTranscodeService_StatusChanged);
			this.mediaTranscodeService.EndTranscoding += new System.EventHandler(this.mediaTranscodeService_EndTranscoding);
			this.mediaTranscodeService.FinishedClipTranscoder += new System.EventHandler<melveLia.MedullaClr.MediaClr.Service.MediaTranscodeServiceComponent.FinishedClipTranscoderEventArgs>(this.mediaTranscodeService_FinishedClipTranscoder);
			this.mediaTranscodeService.CreateClipTranscoder += new System.EventHandler<melveLia.MedullaClr.MediaClr.Service.MediaTranscodeServiceComponent.CreateClipTranscoderEventArgs>(this.mediaTranscodeService_CreateClipTranscoder);
			// 
			// mediaClipInfoNavigator
			// 
			this.mediaClipInfoNavigator.AllowTabFocus = false;
			this.mediaClipInfoNavigator.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
			this.mediaClipInfoNavigator.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.mediaClipInfoNavigator.Button.ContextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.mediaClipInfoNavigator.Button.NextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.mediaClipInfoNavigator.Button.PreviousButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.mediaClipInfoNavigator.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mediaClipInfoNavigator.Location = new System.Drawing.Point(11, 124);
			this.mediaClipInfoNavigator.Name = "mediaClipInfoNavigator";
			this.mediaClipInfoNavigator.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.BarRibbonTabGroup;
			this.mediaClipInfoNavigator.PageBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlAlternate;
			this.mediaClipInfoNavigator.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.mediaTargetClipInfoPage,
            this.mediaSourceClipInfoPage});
			this.mediaClipInfoNavigator.SelectedIndex = 0;
			this.mediaClipInfoNavigator.Size = new System.Drawing.Size(246, 365);
			this.mediaClipInfoNavigator.TabIndex = 2;
			this.mediaClipInfoNavigator.Text = "kryptonNavigator1";
			// 
			// mediaTargetClipInfoPage
			// 
			this.mediaTargetClipInfoPage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
			this.mediaTargetClipInfoPage.Controls.Add(this.mediaTargetClipInfo);
			this.mediaTargetClipInfoPage.Controls.Add(this.editTargetClipPropertiesButton);
			this.mediaTargetClipInfoPage.Flags = 65534;
			this.mediaTargetClipInfoPage.ImageSmall = global::FastForwardApplication.Properties.Resources.MediaBinTarget16;
			this.mediaTargetClipInfoPage.LastVisibleSet = true;
			this.mediaTargetClipInfoPage.MinimumSize = new System.Drawing.Size(50, 50);
			this.mediaTargetClipInfoPage.Name = "mediaTargetClipInfoPage";
			this.mediaTargetClipInfoPage.Size = new System.Drawing.Size(244, 337);
			this.mediaTargetClipInfoPage.Text = "Target Media";
			this.mediaTargetClipInfoPage.ToolTipTitle = "Page ToolTip";
			this.mediaTargetClipInfoPage.UniqueName = "E0D308C2E4CD4DE097A429E6FB140DF6";
			// 
			// mediaTargetClipInfo
			// 
			this.mediaTargetClipInfo.AudioCodecVisible = false;
			this.mediaTargetClipInfo.AudioFormatVisible = false;
			this.mediaTargetClipInfo.AutoSize = true;
			this.mediaTargetClipInfo.BackColor = System.Drawing.Color.Transparent;
			this.mediaTargetClipInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mediaTargetClipInfo.Location = new System.Drawing.Point(0, 24);
			this.mediaTargetClipInfo.MediaProperty = this.targetMediaProperty;
			this.mediaTargetClipInfo.Name = "mediaTargetClipInfo";
			this.mediaTargetClipInfo.Padding = new System.Windows.Forms.Padding(3);
			this.mediaTargetClipInfo.Size = new System.Drawing.Size(244, 313);
			this.mediaTargetClipInfo.TabIndex = 0;
			this.mediaTargetClipInfo.VideoCodecVisible = false;
			// 
			// editTargetClipPropertiesButton
			// 
			this.editTargetClipPropertiesButton.AutoSize = true;
			this.editTargetClipPropertiesButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.NavigatorMini;
			this.editTargetClipPropertiesButton.Dock = System.Windows.Forms.DockStyle.Top;
			this.editTargetClipPropertiesButton.Location = new System.Drawing.Point(0, 0);
			this.editTargetClipPropertiesButton.Name = "editTargetClipPropertiesButton";
			this.editTargetClipPropertiesButton.Size = new System.Drawing.Size(244, 24);
			this.editTargetClipPropertiesButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline);
			this.editTargetClipPropertiesButton.StateNormal.Content.ShortText.Color1 = System.Drawing.Color.DarkSeaGreen;
			this.editTargetClipPropertiesButton.TabIndex = 3;
			this.editTargetClipPropertiesButton.Values.Text = "Edit...";
			this.editTargetClipPropertiesButton.Click += new System.EventHandler(this.editTargetClipPropertiesButton_LinkClicked);
			// 
			// mediaSourceClipInfoPage
			// 
			this.mediaSourceClipInfoPage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
			this.mediaSourceClipInfoPage.Controls.Add(this.mediaSourceClipInfo);
			this.mediaSourceClipInfoPage.Flags = 65534;
			this.mediaSourceClipInfoPage.ImageSmall = global::FastForwardApplication.Properties.Resources.MediaBinSource16;
			this.mediaSourceClipInfoPage.LastVisibleSet = true;
			this.mediaSourceClipInfoPage.MinimumSize = new System.Drawing.Size(50, 50);
			this.mediaSourceClipInfoPage.Name = "mediaSourceClipInfoPage";
			this.mediaSourceClipInfoPage.Size = new System.Drawing.Size(244, 337);
			this.mediaSourceClipInfoPage.Text = "Source Media";
			this.mediaSourceClipInfoPage.ToolTipTitle = "Page ToolTip";
			this.mediaSourceClipInfoPage.UniqueName = "D4CD45F1CCDE4706EE9C99A63BAA4DA1";
			// 
			// mediaSourceClipInfo
			// 
			this.mediaSourceClipInfo.AutoSize = true;
			this.mediaSourceClipInfo.BackColor = System.Drawing.Color.Transparent;
			this.mediaSourceClipInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mediaSourceClipInfo.Location = new System.Drawing.Point(0, 0);
			this.mediaSourceClipInfo.MediaProperty = this.sourceMediaProperty;
			this.mediaSourceClipInfo.Name = "mediaSourceClipInfo";
			this.mediaSourceClipInfo.Padding = new System.Windows.Forms.Padding(3);
			this.mediaSourceClipInfo.Size = new System.Drawing.Size(244, 337);
			this.mediaSourceClipInfo.TabIndex = 1;
			// 
			// sourceMediaBinPage
			// 
			this.sourceMediaBinPage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
			this.sourceMediaBinPage.Controls.Add(this.mediaBinSourceListView);
			this.sourceMediaBinPage.Flags = 65534;
			this.sourceMediaBinPage.ImageSmall = global::FastForwardApplication.Properties.Resources.MediaBinSource16;
			this.sourceMediaBinPage.LastVisibleSet = true;
			this.sourceMediaBinPage.MinimumSize = new System.Drawing.Size(50, 50);
			this.sourceMediaBinPage.Name = "sourceMediaBinPage";
			this.sourceMediaBinPage.Size = new System.Drawing.Size(268, 500);
			this.sourceMediaBinPage.Text = "Media-Bin";
			this.sourceMediaBinPage.ToolTipTitle = "Page ToolTip";
			this.sourceMediaBinPage.UniqueName = "B20E02D77ADE480A47A3DE591384DFF8";
			// 
			// mediaBinSourceListView
			// 
			this.mediaBinSourceListView.AllowDrop = true;
			this.mediaBinSourceListView.BackColor = System.Drawing.Color.DimGray;
			this.mediaBinSourceListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mediaBinSourceListView.ExportBinService = this.mediaExportBinService;
			this.mediaBinSourceListView.ExportTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.mediaBinSourceListView.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.mediaBinSourceListView.Location = new System.Drawing.Point(0, 0);
			this.mediaBinSourceListView.MediaBinService = this.mediaBinSource;
			this.mediaBinSourceListView.Name = "mediaBinSourceListView";
			this.mediaBinSourceListView.Selecting = melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewSelecting.MultiSelect;
			this.mediaBinSourceListView.Size = new System.Drawing.Size(268, 500);
			this.mediaBinSourceListView.Style = melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewStyle.Source;
			this.mediaBinSourceListView.TabIndex = 2;
			// 
			// targetMediaBinPage
			// 
			this.targetMediaBinPage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
			this.targetMediaBinPage.Controls.Add(this.mediaBinTargetListView);
			this.targetMediaBinPage.Flags = 65534;
			this.targetMediaBinPage.ImageSmall = global::FastForwardApplication.Properties.Resources.MediaBinTarget16;
			this.targetMediaBinPage.LastVisibleSet = true;
			this.targetMediaBinPage.MinimumSize = new System.Drawing.Size(50, 50);
			this.targetMediaBinPage.Name = "targetMediaBinPage";
			this.targetMediaBinPage.Size = new System.Drawing.Size(268, 500);
			this.targetMediaBinPage.Text = "Export Media-Bin";
			this.targetMediaBinPage.ToolTipTitle = "Page ToolTip";
			this.targetMediaBinPage.UniqueName = "9BCE51A282FD4A5F4DA5D35025E80049";
			// 
			// mediaBinTargetListView
			// 
			this.mediaBinTargetListView.BackColor = System.Drawing.Color.DimGray;
			this.mediaBinTargetListView.ClipsLinkedTo = melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewControl.BinClipLinking.Clip;
			this.mediaBinTargetListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mediaBinTargetListView.ExportBinService = this.mediaExportBinService;
			this.mediaBinTargetListView.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.mediaBinTargetListView.GrayTextColor = System.Drawing.Color.DarkGray;
			this.mediaBinTargetListView.Location = new System.Drawing.Point(0, 0);
			this.mediaBinTargetListView.Name = "mediaBinTargetListView";
			this.mediaBinTargetListView.Size = new System.Drawing.Size(268, 500);
			this.mediaBinTargetListView.Style = melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewStyle.Target;
			this.mediaBinTargetListView.TabIndex = 2;
			// 
			// statusStrip
			// 
			this.statusStrip.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.videoFormatToolStripStatusLabel,
            this.videoRateToolStripStatusLabel,
            this.mediaDurationToolStripStatusLabel,
            this.videoFieldOrderToolStripStatusLabel,
            this.mediaRangeToolStripStatusLabel});
			this.statusStrip.Location = new System.Drawing.Point(0, 640);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
			this.statusStrip.Size = new System.Drawing.Size(1084, 22);
			this.statusStrip.TabIndex = 3;
			this.statusStrip.Text = "statusStrip1";
			// 
			// videoFormatToolStripStatusLabel
			// 
			this.videoFormatToolStripStatusLabel.Name = "videoFormatToolStripStatusLabel";
			this.videoFormatToolStripStatusLabel.Size = new System.Drawing.Size(12, 17);
			this.videoFormatToolStripStatusLabel.Text = "-";
			// 
			// videoRateToolStripStatusLabel
			// 
			this.videoRateToolStripStatusLabel.Name = "videoRateToolStripStatusLabel";
			this.videoRateToolStripStatusLabel.Size = new System.Drawing.Size(12, 17);
			this.videoRateToolStripStatusLabel.Text = "-";
			// 
			// mediaDurationToolStripStatusLabel
			// 
			this.mediaDurationToolStripStatusLabel.Name = "mediaDurationToolStripStatusLabel";
			this.mediaDurationToolStripStatusLabel.Size = new System.Drawing.Size(12, 17);
			this.mediaDurationToolStripStatusLabel.Text = "-";
			// 
			// videoFieldOrderToolStripStatusLabel
			// 
			this.videoFieldOrderToolStripStatusLabel.Name = "videoFieldOrderToolStripStatusLabel";
			this.videoFieldOrderToolStripStatusLabel.Size = new System.Drawing.Size(12, 17);
			this.videoFieldOrderToolStripStatusLabel.Text = "-";
			// 
			// mediaRangeToolStripStatusLabel
			// 
			this.mediaRangeToolStripStatusLabel.Name = "mediaRangeToolStripStatusLabel";
			this.mediaRangeToolStripStatusLabel.Size = new System.Drawing.Size(12, 17);
			this.mediaRangeToolStripStatusLabel.Text = "-";
			// 
			// mediaTranscodeProgress
			// 
			this.mediaTranscodeProgress.MediaTranscodeService = this.mediaTranscodeService;
			this.mediaTranscodeProgress.ParentForm = this;
			// 
			// mediaSingleton
			// 
			this.mediaSingleton.TimeMeasure = melveLia.MedullaClr.MediaClr.TimeMeasureType.TimeCode;
			// 
			// ribbonMediaTranscodeUIGrear
			// 
			this.ribbonMediaTranscodeUIGrear.ApplicationMainForm = this;
			this.ribbonMediaTranscodeUIGrear.ApplicationService = this.applicationService;
			this.ribbonMediaTranscodeUIGrear.CaretMediaService = this.sourceMediaService;
			this.ribbonMediaTranscodeUIGrear.ExpireDate = new System.DateTime(2013, 12, 30, 0, 0, 0, 0);
			this.ribbonMediaTranscodeUIGrear.HelpFileName = "ReSpeedr.chm";
			this.ribbonMediaTranscodeUIGrear.HelpFileNamePDF = null;
			this.ribbonMediaTranscodeUIGrear.HelpProvider = this.helpProvider;
			this.ribbonMediaTranscodeUIGrear.LoadStartupMedia = true;
			this.ribbonMediaTranscodeUIGrear.MediaBinSource = this.mediaBinSource;
			this.ribbonMediaTranscodeUIGrear.MediaBinSourceListView = this.mediaBinSourceListView;
			this.ribbonMediaTranscodeUIGrear.MediaBinTarget = this.mediaBinTarget;
			this.ribbonMediaTranscodeUIGrear.MediaBinTargetListView = this.mediaBinTargetListView;
			this.ribbonMediaTranscodeUIGrear.MediaExportBinService = this.mediaExportBinService;
			this.ribbonMediaTranscodeUIGrear.MediaPlayback = this.mediaPlayback;
			this.ribbonMediaTranscodeUIGrear.MediaProperty = this.targetMediaProperty;
			this.ribbonMediaTranscodeUIGrear.MediaTranscodeProgress = this.mediaTranscodeProgress;
			this.ribbonMediaTranscodeUIGrear.MediaTranscodeService = this.mediaTranscodeService;
			this.ribbonMediaTranscodeUIGrear.Ribbon = this.kryptonRibbon;
			this.ribbonMediaTranscodeUIGrear.RibbonClearSourceMediaBinButton = this.mediaClearRibbonGroupButton;
			this.ribbonMediaTranscodeUIGrear.RibbonExportContainerMOVButton = this.exportRibbonGroupClusterButtonMOV;
			this.ribbonMediaTranscodeUIGrear.RibbonExportContainerMP4Button = this.exportRibbonGroupClusterButtonMP4;
			this.ribbonMediaTranscodeUIGrear.RibbonExportContext = this.exportRibbonContext;
			this.ribbonMediaTranscodeUIGrear.RibbonExportDirPathCombobox = this.exportDirectoryRibbonGroupComboBox;
			this.ribbonMediaTranscodeUIGrear.RibbonExportIntoDirCheckbox = this.exportIntoDirRibbonGroupCheckBox;
			this.ribbonMediaTranscodeUIGrear.RibbonExportQualityCombobox = this.exportQualityRibbonGroupComboBox;
			this.ribbonMediaTranscodeUIGrear.RibbonExportTab = this.exportRibbonTab;
			this.ribbonMediaTranscodeUIGrear.RibbonImportMediaButton = this.openMediaRibbonGroupButton;
			this.ribbonMediaTranscodeUIGrear.RibbonStartExportButton = this.startExportRibbonGroupButton;
			this.ribbonMediaTranscodeUIGrear.StatusBarMediaDurationLabel = this.mediaDurationToolStripStatusLabel;
			this.ribbonMediaTranscodeUIGrear.StatusBarMediaRangeLabel = this.mediaRangeToolStripStatusLabel;
			this.ribbonMediaTranscodeUIGrear.StatusBarVideoFieldOrderLabel = this.videoFieldOrderToolStripStatusLabel;
			this.ribbonMediaTranscodeUIGrear.StatusBarVideoFormatLabel = this.videoFormatToolStripStatusLabel;
			this.ribbonMediaTranscodeUIGrear.StatusBarVideoRateLabel = this.videoRateToolStripStatusLabel;
			this.ribbonMediaTranscodeUIGrear.Tryout = melveLia.MedullaClr.MediaClr.Krypton.RibbonMediaTranscodeUIGrearComponent.TryoutBehavior.TryOutOnly;
			this.ribbonMediaTranscodeUIGrear.UndoService = null;
			this.ribbonMediaTranscodeUIGrear.UpdateCheck = this.updateChecker;
			this.ribbonMediaTranscodeUIGrear.VideoTutorialWindow = null;
			// 
			// updateChecker
			// 
			this.updateChecker.DownloadPath = "http://updates.example/support/respeedr-10-version.txt";
			this.updateChecker.HistoryPath = "http://updates.example/gb/history-respeedr-10.html";
			this.updateChecker.Setup32bitPath = "http://updates.example/support/respeedr/respeedr-10-full32bit.exe";
			this.updateChecker.Setup64bitPath = "http://updates.example/support/respeedr/respeedr-10-full64bit.exe";
			// 
			// kryptonPage2
			// 
			this.kryptonPage2.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
			this.kryptonPage2.Flags = 65534;
			this.kryptonPage2.LastVisibleSet = true;
			this.kryptonPage2.MinimumSize = new System.Drawing.Size(50, 50);
			this.kryptonPage2.Name = "kryptonPage2";
			this.kryptonPage2.Size = new System.Drawing.Size(100, 100);
			this.kryptonPage2.Text = "kryptonPage2";
			this.kryptonPage2.ToolTipTitle = "Page ToolTip";
			this.kryptonPage2.UniqueName = "06AA5300494240EFCA9FC51F31517072";
			// 
			// kryptonWorkspaceCell3
			// 
			this.kryptonWorkspaceCell3.AllowPageDrag = true;
			this.kryptonWorkspaceCell3.AllowTabFocus = false;
			this.kryptonWorkspaceCell3.Name = "kryptonWorkspaceCell3";
			this.kryptonWorkspaceCell3.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.kryptonPage5,
            this.kryptonPage6});
			this.kryptonWorkspaceCell3.SelectedIndex = 0;
			this.kryptonWorkspaceCell3.UniqueName = "46736381609749A766946DAFC87B68CA";
			// 
			// kryptonPage5
			// 
			this.kryptonPage5.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
			this.kryptonPage5.Flags = 65534;
			this.kryptonPage5.LastVisibleSet = true;
			this.kryptonPage5.MinimumSize = new System.Drawing.Size(50, 50);
			this.kryptonPage5.Name = "kryptonPage5";
			this.kryptonPage5.Size = new System.Drawing.Size(248, 124);
			this.kryptonPage5.Text = "kryptonPage5";
			this.kryptonPage5.ToolTipTitle = "Page ToolTip";
			this.kryptonPage5.UniqueName = "7665EC9175824F7A96B3756FE652497F";
			// 
			// kryptonPage6
			// 
			this.kryptonPage6.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
			this.kryptonPage6.Flags = 65534;
			this.kryptonPage6.LastVisibleSet = true;
			this.kryptonPage6.MinimumSize = new System.Drawing.Size(50, 50);
			this.kryptonPage6.Name = "kryptonPage6";
			this.kryptonPage6.Size = new System.Drawing.Size(100, 100);
			this.kryptonPage6.Text = "kryptonPage6";
			this.kryptonPage6.ToolTipTitle = "Page ToolTip";
			this.kryptonPage6.UniqueName = "1B52309EF2EB4E8FC498930BC8A8513B";
			// 
			// fastForwardClipUnitService
			// 
			this.fastForwardClipUnitService.ClipUnitManager = this.mediaClipUnitManager;
			// 
			// frameViewOptionMenu
			// 
			this.frameViewOptionMenu.FrameView = this.frameView;
			// 
			// mediaPreviewTranscodeService
			// 
			this.mediaPreviewTranscodeService.AskDeleteFile = false;
			this.mediaPreviewTranscodeService.NewFileNameExtension = "ReSpeedr";
			this.mediaPreviewTranscodeService.Profile = melveLia.MedullaClr.MediaClr.Service.MediaTranscodeProfile.HighQuality;
			this.mediaPreviewTranscodeService.SourceClipsLinkedTo = melveLia.MedullaClr.MediaClr.Service.MediaTranscodeServiceComponent.BinClipsLinking.CaretClip;
			this.mediaPreviewTranscodeService.SourceMediaBin = this.mediaBinSource;
			this.mediaPreviewTranscodeService.TargetMediaBin = this.mediaPreviewTargetBin;
			this.mediaPreviewTranscodeService.TargetPathMode = melveLia.MedullaClr.MediaClr.Service.MediaTranscodeServiceComponent.TargetPathModeType.SystemTemp;
			this.mediaPreviewTranscodeService.EndTranscoding += new System.EventHandler(this.mediaTranscodeService_EndTranscoding);
			this.mediaPreviewTranscodeService.FinishedClipTranscoder += new System.EventHandler<melveLia.MedullaClr.MediaClr.Service.MediaTranscodeServiceComponent.FinishedClipTranscoderEventArgs>(this.mediaPreviewTranscodeService_FinishedClipTranscoder);
			this.mediaPreviewTranscodeService.CreateClipTranscoder += new System.EventHandler<melveLia.MedullaClr.MediaClr.Service.MediaTranscodeServiceComponent.CreateClipTranscoderEventArgs>(this.mediaTranscodeService_CreateClipTranscoder);
			// 
			// mediaPreviewTranscodeProgress
			// 
			this.mediaPreviewTranscodeProgress.MediaTranscodeService = this.mediaPreviewTranscodeService;
			this.mediaPreviewTranscodeProgress.ParentForm = this;
			this.mediaPreviewTranscodeProgress.CreateProgressForm += new System.EventHandler<melveLia.MedullaClr.MediaClr.FormControls.MediaTranscodeProgressComponent.CreateProgressFormEventArgs>(this.mediaPreviewTranscodeProgress_CreateProgressForm);
			// 
			// paV2Service
			// 
			this.paV2Service.ApplicationService = this.applicationService;
			this.paV2Service.Deactivateable = true;
			this.paV2Service.IvKeyID = 7;
			this.paV2Service.ProductID = 7;
			this.paV2Service.ProductName = "respeedrSAL";
			this.paV2Service.ProductVersion1000 = 1000;
			this.paV2Service.RegistryPath = "Software\\Examplesoft\\ReSpeedr\\1.0";
			// 
			// FormFastForwardApplication
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.DimGray;
			this.ClientSize = new System.Drawing.Size(1084, 662);
			this.Controls.Add(this.kryptonPanel);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.kryptonRibbon);
			this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TableOfContents);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormFastForwardApplication";
			this.helpProvider.SetShowHelp(this, true);
			this.Text = "Examplesoft Fast Forward";
			this.Load += new System.EventHandler(this.FormFastForwardApplication_Load);
			((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
			this.kryptonPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.workspace)).EndInit();
			this.workspace.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonWorkspaceCell1)).EndInit();
			this.kryptonWorkspaceCell1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.viewerPage)).EndInit();
			this.viewerPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.viewerSplitContainer.Panel1)).EndInit();
			this.viewerSplitContainer.Panel1.ResumeLayout(false);
			this.viewerSplitContainer.Panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.viewerSplitContainer.Panel2)).EndInit();
			this.viewerSplitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.viewerSplitContainer)).EndInit();
			this.viewerSplitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.markRangeButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sourceMediaProperty)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cutRangeButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mediaBinSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.targetMediaProperty)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timeCodeEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frameView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.slowMotionColorRuler)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fastForwardProjectGear)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mediaExportBinService)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mediaBinTarget)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mercalliProjectService)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mercalliMediaService)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.projectManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mediaProjectGear)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mediaClipUnitManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.slowMotionHScrollBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.slowMotionColorLegend)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonWorkspaceCell2)).EndInit();
			this.kryptonWorkspaceCell2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.informationPage)).EndInit();
			this.informationPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.infoPanel)).EndInit();
			this.infoPanel.ResumeLayout(false);
			this.infoPanel.PerformLayout();
			this.infoTableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mediaExportInfoTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mediaTranscodeService)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mediaClipInfoNavigator)).EndInit();
			this.mediaClipInfoNavigator.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mediaTargetClipInfoPage)).EndInit();
			this.mediaTargetClipInfoPage.ResumeLayout(false);
			this.mediaTargetClipInfoPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mediaTargetClipInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mediaSourceClipInfoPage)).EndInit();
			this.mediaSourceClipInfoPage.ResumeLayout(false);
			this.mediaSourceClipInfoPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mediaSourceClipInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sourceMediaBinPage)).EndInit();
			this.sourceMediaBinPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mediaBinSourceListView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.targetMediaBinPage)).EndInit();
			this.targetMediaBinPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mediaBinTargetListView)).EndInit();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mediaTranscodeProgress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mediaSingleton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.applicationService)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbonMediaTranscodeUIGrear)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.updateChecker)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonWorkspaceCell3)).EndInit();
			this.kryptonWorkspaceCell3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPage5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPage6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fastForwardClipUnitService)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frameViewOptionMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mediaPreviewTranscodeService)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mediaPreviewTargetBin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mediaPreviewTranscodeProgress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paV2Service)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbon kryptonRibbon;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab startRibbonTab;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel videoFormatToolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel videoRateToolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel mediaDurationToolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel videoFieldOrderToolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel mediaRangeToolStripStatusLabel;
        private melveLia.MedullaClr.MediaClr.FormControls.MediaTranscodeProgressComponent mediaTranscodeProgress;
        private melveLia.MedullaClr.MediaClr.Service.MediaTranscodeServiceComponent mediaTranscodeService;
        private melveLia.MedullaClr.MediaClr.Service.MediaExportBinServiceComponent mediaExportBinService;
        private melveLia.MedullaClr.MediaClr.Service.MediaBinComponent mediaBinSource;
        private melveLia.MedullaClr.MediaClr.Service.MediaPropertyComponent targetMediaProperty;
        private melveLia.MedullaClr.MediaClr.Service.MediaServiceComponent sourceMediaService;
        private melveLia.MedullaClr.MediaClr.Service.MediaBinComponent mediaBinTarget;
        private System.Windows.Forms.HelpProvider helpProvider;
        private melveLia.MedullaClr.MediaClr.Service.MediaSingletonComponent mediaSingleton;
        private System.Windows.Forms.Timer updateTimer;
        private melveLia.pApplication.ApplicationServiceComponent applicationService;
        private melveLia.MedullaClr.MediaClr.Service.MediaPlaybackComponent mediaPlayback;
        private melveLia.pProject.ProjectManagerComponent projectManager;
        private melveLia.MedullaClr.MediaClr.Krypton.RibbonMediaTranscodeUIGrearComponent ribbonMediaTranscodeUIGrear;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab exportRibbonTab;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonContext exportRibbonContext;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup mediaRibbonGroup;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton openMediaRibbonGroupButton;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton mediaClearRibbonGroupButton;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup exportControlRibbonGroup;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple3;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton startExportRibbonGroupButton;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup exportSettingsRibbonGroup;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines kryptonRibbonGroupLines1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox exportIntoDirRibbonGroupCheckBox;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupComboBox exportDirectoryRibbonGroupComboBox;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines kryptonRibbonGroupLines2;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel exportQualityRibbonGroupLabel;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupComboBox exportQualityRibbonGroupComboBox;
        private ComponentFactory.Krypton.Workspace.KryptonWorkspace workspace;
        private ComponentFactory.Krypton.Workspace.KryptonWorkspaceSequence kryptonWorkspaceSequence1;
        private ComponentFactory.Krypton.Workspace.KryptonWorkspaceCell kryptonWorkspaceCell1;
        private ComponentFactory.Krypton.Navigator.KryptonPage viewerPage;
		private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage2;
        private ComponentFactory.Krypton.Workspace.KryptonWorkspaceCell kryptonWorkspaceCell2;
        private ComponentFactory.Krypton.Navigator.KryptonPage informationPage;
        private ComponentFactory.Krypton.Navigator.KryptonPage sourceMediaBinPage;
        private ComponentFactory.Krypton.Navigator.KryptonPage targetMediaBinPage;
		private ComponentFactory.Krypton.Workspace.KryptonWorkspaceCell kryptonWorkspaceCell3;
		private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage5;
		private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage6;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer viewerSplitContainer;
        private melveLia.MedullaClr.MediaClr.FormControls.FrameViewControl frameView;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel infoPanel;
        private System.Windows.Forms.TableLayoutPanel infoTableLayoutPanel;
        private melveLia.MedullaClr.MediaClr.Krypton.MediaInfoTableControl mediaTargetClipInfo;
        private melveLia.MedullaClr.MediaClr.Krypton.MediaExportInfoTableControl mediaExportInfoTable;
		private melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewControl mediaBinSourceListView;
		private melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewControl mediaBinTargetListView;
		private melveLia.MedullaClr.MediaClr.Krypton.TimeCodeEditControl timeCodeEdit;
		private melveLia.MedullaClr.MediaClr.Krypton.PlayCtrlControl playCtrlControl;
		private melveLia.MedullaClr.MediaClr.SlowMotionClr.SlowMotionColorRulerControl slowMotionColorRuler;
		private melveLia.MedullaClr.MediaClr.SlowMotionClr.SlowMotionColorLegendControl slowMotionColorLegend;
		private melveLia.MedullaClr.MediaClr.Service.MediaProjectGearComponent mediaProjectGear;
		private melveLia.MedullaClr.MediaClr.Service.MediaClipUnitManagerComponent mediaClipUnitManager;
		private melveLia.MedullaClr.SDKClr.FastForwardClr.FastForwardClipUnitServiceComponentClr fastForwardClipUnitService;
		private melveLia.MedullaClr.SDKClr.FastForwardClr.FastForwardProjectGearComponentClr fastForwardProjectGear;
		private melveLia.MedullaClr.SDKClr.FastForwardClr.FastForwardMediaTimeMapServiceComponentClr fastForwardMediaTimeMapService;
		private melveLia.MedullaClr.SDKClr.FastForwardClr.FastForwardMediaEditConstSpeedKeyframeServiceComponentClr fastForwardMediaEditConstSpeedKeyframeService;
		private melveLia.MedullaClr.MediaClr.Service.MediaPropertyComponent sourceMediaProperty;
		private melveLia.MedullaClr.MediaClr.Service.MediaServiceComponent targetMediaService;
		private melveLia.MedullaClr.MediaClr.FormControls.FrameViewOptionMenuComponent frameViewOptionMenu;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCluster exportRibbonGroupClusterContainer;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton exportRibbonGroupClusterButtonMP4;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton exportRibbonGroupClusterButtonMOV;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel exportRibbonGroupLabelSpace;
		private ComponentFactory.Krypton.Navigator.KryptonNavigator mediaClipInfoNavigator;
		private ComponentFactory.Krypton.Navigator.KryptonPage mediaTargetClipInfoPage;
		private ComponentFactory.Krypton.Navigator.KryptonPage mediaSourceClipInfoPage;
		private melveLia.MedullaClr.MediaClr.Krypton.MediaInfoTableControl mediaSourceClipInfo;
		private melveLia.MedullaClr.UpdateCheckComponentClr updateChecker;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup speedSetupRibbonGroup;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines kryptonRibbonGroupLines3;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel speedRibbonGroupLabel;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupComboBox speedRibbonGroupComboBox;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator2;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines kryptonRibbonGroupLines4;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel methodRibbonGroupLabel;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCluster methodRibbonGroupCluster;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton methodBlendRibbonGroupClusterButton;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton methodOptFlow0RibbonGroupClusterButton;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton methodAutoRibbonGroupClusterButton;
		private melveLia.MedullaClr.MediaClr.SlowMotionClr.SlowMotionHScrollBarControl slowMotionHScrollBar;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup viewPerformanceRibbonGroup;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines kryptonRibbonGroupLines5;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton previewPerformanceRibbonButton;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton playbackPerformanceRibbonButton;
		private ComponentFactory.Krypton.Toolkit.KryptonContextMenu previewSettingsContextMenu;
		private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems previewSettingsContextMenuItems;
		private ComponentFactory.Krypton.Toolkit.KryptonContextMenu playbackSettingsContextMenu;
		private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems playbackSettingsContextMenuItems;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup renderSettingsRibbonGroup;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines renderSettingsRibbonGroupLines;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton exportPerformanceRibbonButton;
		private ComponentFactory.Krypton.Toolkit.KryptonContextMenu exportSettingsContextMenu;
		private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems exportSettingsContextMenuItems;
		private melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliProjectServiceComponent mercalliProjectService;
		private melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliMediaServiceComponent mercalliMediaService;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup stabilizeRibbonGroup;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines kryptonRibbonGroupLines6;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox stabilizeRibbonGroupCheckBox;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox rollingShutterRibbonGroupCheckBox;
		private ComponentFactory.Krypton.Toolkit.KryptonContextMenu openMediaContextMenu;
		private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems openMediaContextMenuItems;
		private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem openMediaFileContextMenuItem;
		private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem openMediaFoderContextMenuItem;
		private melveLia.MedullaClr.MediaClr.Krypton.RangeButtonControl cutRangeButton;
		private melveLia.MedullaClr.MediaClr.Krypton.RangeButtonControl markRangeButton;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator3;
		private ComponentFactory.Krypton.Toolkit.KryptonContextMenu timeEditContextMenu;
		private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems editTimeContextMenuItems;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple4;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton editTimeRibbonGroupButton;
		private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems2;
		private melveLia.MedullaClr.MediaClr.Service.MediaTranscodeServiceComponent mediaPreviewTranscodeService;
		private melveLia.MedullaClr.MediaClr.Service.MediaBinComponent mediaPreviewTargetBin;
		private melveLia.MedullaClr.MediaClr.FormControls.MediaTranscodeProgressComponent mediaPreviewTranscodeProgress;
		private ComponentFactory.Krypton.Toolkit.KryptonButton previewRecordButton;
		private System.Windows.Forms.ToolTip toolTip;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCluster speedSystemRibbonGroupCluster;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton percentSpeedRibbonGroupClusterButton;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton fpsRibbonGroupClusterButton;
		private ComponentFactory.Krypton.Toolkit.KryptonContextMenu watermarkContextMenu;
		private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems watermarkContextMenuItems;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines kryptonRibbonGroupLines7;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton previewWatermarkRibbonGroupButton;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton exportWatermarkRibbonGroupButton;
		private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel kryptonRibbonGroupLabel1;
		private melveLia.MedullaClr.PAV2ServiceComponentClr paV2Service;
		private ComponentFactory.Krypton.Toolkit.KryptonButton editTargetClipPropertiesButton;
	}
}

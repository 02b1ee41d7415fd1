/*
 * Connects the main window's ribbon, status bar and dialogs to the media and transcode components
 * the designer links to it. Outside design mode, EndInit labels the ribbon buttons, attaches their
 * click handlers and adds a Product group to the first tab. It then fills the status bar and
 * export controls. From then on, change events of the linked media property refresh the status bar
 * and those of the transcode service refresh the export controls. A counter keeps the ribbon
 * handlers from writing those programmatic updates back into the service. Imports flow from
 * dialogs, folders or the command line through ImportMedia into the source bin, and exports start
 * through StartExport on the transcode service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.pApplication;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    /// <summary>
    /// The ribbon gear of the main window: the import buttons and dialogs of the source bin, the clear button, the export
    /// tab (container, quality, target folder, start), the status bar labels of the caret media, F1 help, the video
    /// tutorial, the start-up media and the tryout mode of the exports.
    /// </summary>
    public class RibbonMediaTranscodeUIGrearComponent : Component, ISupportInitialize
    {
        public enum TryoutBehavior
        {
            /// <summary>While the product is not unlocked, exports are made in tryout mode.</summary>
            TryOutOnly,
        }

        /// <summary>
        /// True outside a BeginInit/EndInit pair. The change handlers do nothing while it is false,
        /// so events raised while the designer sets properties are skipped.
        /// </summary>
        private bool Initialized = true;
        /// <summary>
        /// Set by Dispose before the links are cleared. After that, UpdateExportControls and the
        /// status bar handler do nothing.
        /// </summary>
        private bool Disposing = false;
        /// <summary>
        /// Above zero while UpdateExportControls writes to the ribbon controls. The ribbon handlers
        /// check it, so those writes are not sent back to the transcode service. It is a counter
        /// rather than a flag, so nested refreshes restore it correctly.
        /// </summary>
        private int DisableNotifyCount = 0;

        /// <summary>The program's command line (Program.Main hands it on): its files are the start-up media.</summary>
        public static string[] CommandLineArgs;

        public RibbonMediaTranscodeUIGrearComponent()
        {
        }

        public RibbonMediaTranscodeUIGrearComponent(IContainer container)
        {
            // Joining the container lets it dispose this component along with its owner.
            container.Add(this);
        }

        public void BeginInit()
        {
            Initialized = false;
        }

        public void EndInit()
        {
            Initialized = true;
            if (!DesignMode)
            {
                // InitializeRibbon attaches handlers and adds the Product group each time it runs,
                // so EndInit is expected only once. In design mode none of this wiring or
                // refreshing happens.
                InitializeRibbon();
                UpdateStatusBar();
                UpdateExportControls();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing is set first so that refreshes triggered while unlinking are skipped.
                // Setting the three links to null detaches this component's handlers from the
                // form, the media property and the transcode service.
                Disposing = true;
                ApplicationMainForm = null;
                MediaProperty = null;
                MediaTranscodeService = null;
            }
            base.Dispose(disposing);
        }

        #region Linking

        [Category("Linking")]
        public ApplicationServiceComponent ApplicationService { get; set; }

        [Category("Linking")]
        public MediaServiceComponent CaretMediaService { get; set; }

        [Category("Linking")]
        public MediaBinComponent MediaBinSource { get; set; }

        [Category("Linking")]
        public MediaBinListViewControl MediaBinSourceListView { get; set; }

        [Category("Linking")]
        public MediaBinComponent MediaBinTarget { get; set; }

        [Category("Linking")]
        public MediaBinListViewControl MediaBinTargetListView { get; set; }

        [Category("Linking")]
        public MediaExportBinServiceComponent MediaExportBinService { get; set; }

        [Category("Linking")]
        public MediaPlaybackComponent MediaPlayback { get; set; }

        [Category("Linking")]
        public MediaTranscodeProgressComponent MediaTranscodeProgress { get; set; }

        [Category("Linking")]
        public MedullaUndoServiceComponentClr UndoService { get; set; }

        [Category("Linking")]
        public UpdateCheckComponentClr UpdateCheck { get; set; }

        /// <summary>The window that plays the video tutorial; none: the system's player plays it.</summary>
        [Category("Linking")]
        public Form VideoTutorialWindow { get; set; }

        private Form mApplicationMainForm;

        [Category("Linking")]
        public Form ApplicationMainForm
        {
            get { return mApplicationMainForm; }
            set
            {
                // Load imports the start-up media and sets the help file; HelpRequested opens the
                // help file.
                if (mApplicationMainForm != value)
                {
                    if (mApplicationMainForm != null)
                    {
                        mApplicationMainForm.Load -= ApplicationMainForm_Load;
                        mApplicationMainForm.HelpRequested -= ApplicationMainForm_HelpRequested;
                    }
                    mApplicationMainForm = value;
                    if (mApplicationMainForm != null)
                    {
                        mApplicationMainForm.Load += ApplicationMainForm_Load;
                        mApplicationMainForm.HelpRequested += ApplicationMainForm_HelpRequested;
                    }
                }
            }
        }

        private MediaPropertyComponent mMediaProperty;

        /// <summary>The media property whose texts the status bar shows.</summary>
        [Category("Linking")]
        public MediaPropertyComponent MediaProperty
        {
            get { return mMediaProperty; }
            set
            {
                // The status bar is not refreshed here; EndInit and the next text event do that.
                if (mMediaProperty != value)
                {
                    if (mMediaProperty != null)
                    {
                        mMediaProperty.VideoFormatTextChanged -= MediaProperty_TextChanged;
                        mMediaProperty.VideoRateTextChanged -= MediaProperty_TextChanged;
                        mMediaProperty.MediaDurationTextChanged -= MediaProperty_TextChanged;
                        mMediaProperty.VideoFieldOrderTextChanged -= MediaProperty_TextChanged;
                        mMediaProperty.MediaRangeTextChanged -= MediaProperty_TextChanged;
                        mMediaProperty.OnlineChanged -= MediaProperty_TextChanged;
                    }
                    mMediaProperty = value;
                    if (mMediaProperty != null)
                    {
                        mMediaProperty.VideoFormatTextChanged += MediaProperty_TextChanged;
                        mMediaProperty.VideoRateTextChanged += MediaProperty_TextChanged;
                        mMediaProperty.MediaDurationTextChanged += MediaProperty_TextChanged;
                        mMediaProperty.VideoFieldOrderTextChanged += MediaProperty_TextChanged;
                        mMediaProperty.MediaRangeTextChanged += MediaProperty_TextChanged;
                        mMediaProperty.OnlineChanged += MediaProperty_TextChanged;
                    }
                }
            }
        }

        private MediaTranscodeServiceComponent mMediaTranscodeService;

        [Category("Linking")]
        public MediaTranscodeServiceComponent MediaTranscodeService
        {
            get { return mMediaTranscodeService; }
            set
            {
                // Every setting and status change refreshes the export controls; the end of
                // transcoding also shows the export bin's page.
                if (mMediaTranscodeService != value)
                {
                    if (mMediaTranscodeService != null)
                    {
                        mMediaTranscodeService.StatusChanged -= MediaTranscodeService_Changed;
                        mMediaTranscodeService.SourceClipsChanged -= MediaTranscodeService_Changed;
                        mMediaTranscodeService.ProfileChanged -= MediaTranscodeService_Changed;
                        mMediaTranscodeService.VideoContainerFormatChanged -= MediaTranscodeService_Changed;
                        mMediaTranscodeService.TargetPathModeChanged -= MediaTranscodeService_Changed;
                        mMediaTranscodeService.TargetDirectoryPathChanged -= MediaTranscodeService_Changed;
                        mMediaTranscodeService.EndTranscoding -= MediaTranscodeService_EndTranscoding;
                    }
                    mMediaTranscodeService = value;
                    if (mMediaTranscodeService != null)
                    {
                        mMediaTranscodeService.StatusChanged += MediaTranscodeService_Changed;
                        mMediaTranscodeService.SourceClipsChanged += MediaTranscodeService_Changed;
                        mMediaTranscodeService.ProfileChanged += MediaTranscodeService_Changed;
                        mMediaTranscodeService.VideoContainerFormatChanged += MediaTranscodeService_Changed;
                        mMediaTranscodeService.TargetPathModeChanged += MediaTranscodeService_Changed;
                        mMediaTranscodeService.TargetDirectoryPathChanged += MediaTranscodeService_Changed;
                        mMediaTranscodeService.EndTranscoding += MediaTranscodeService_EndTranscoding;
                    }
                }
            }
        }

        #endregion

        #region Ribbon

        [Category("Ribbon")]
        public KryptonRibbon Ribbon { get; set; }

        [Category("Ribbon")]
        public KryptonRibbonContext RibbonExportContext { get; set; }

        [Category("Ribbon")]
        public KryptonRibbonTab RibbonExportTab { get; set; }

        [Category("Ribbon")]
        public KryptonRibbonGroupButton RibbonImportMediaButton { get; set; }

        [Category("Ribbon")]
        public KryptonRibbonGroupButton RibbonClearSourceMediaBinButton { get; set; }

        [Category("Ribbon")]
        public KryptonRibbonGroupButton RibbonStartExportButton { get; set; }

        [Category("Ribbon")]
        public KryptonRibbonGroupClusterButton RibbonExportContainerMP4Button { get; set; }

        [Category("Ribbon")]
        public KryptonRibbonGroupClusterButton RibbonExportContainerMOVButton { get; set; }

        [Category("Ribbon")]
        public KryptonRibbonGroupComboBox RibbonExportQualityCombobox { get; set; }

        [Category("Ribbon")]
        public KryptonRibbonGroupCheckBox RibbonExportIntoDirCheckbox { get; set; }

        [Category("Ribbon")]
        public KryptonRibbonGroupComboBox RibbonExportDirPathCombobox { get; set; }

        [Category("StatusBar")]
        public ToolStripStatusLabel StatusBarVideoFormatLabel { get; set; }

        [Category("StatusBar")]
        public ToolStripStatusLabel StatusBarVideoRateLabel { get; set; }

        [Category("StatusBar")]
        public ToolStripStatusLabel StatusBarMediaDurationLabel { get; set; }

        [Category("StatusBar")]
        public ToolStripStatusLabel StatusBarVideoFieldOrderLabel { get; set; }

        [Category("StatusBar")]
        public ToolStripStatusLabel StatusBarMediaRangeLabel { get; set; }

        #endregion

        #region Settings

        [Category("Help")]
        public HelpProvider HelpProvider { get; set; }

        /// <summary>The help file, next to the program (a localized one first, see DetectLocalizedFileName).</summary>
        [Category("Help")]
        public string HelpFileName { get; set; }

        [Category("Help")]
        public string HelpFileNamePDF { get; set; }

        /// <summary>True: the media files named on the command line are imported when the main window opens.</summary>
        [Category("Behavior")]
        public bool LoadStartupMedia { get; set; }

        /// <summary>How exports are made while the product is not unlocked.</summary>
        [Category("Behavior")]
        public TryoutBehavior Tryout { get; set; }

        /// <summary>The expire date of this build (stored only).</summary>
        [Category("Behavior")]
        public DateTime ExpireDate { get; set; }

        /// <summary>The product name shown in the window title.</summary>
        [Browsable(false)]
        public string PublicAppName
        {
            get
            {
                // The name comes from the entry assembly's AssemblyProductAttribute, then from
                // this assembly's, then from FormAbout.AssemblyTitle. With no entry assembly the
                // first step is skipped.
                object[] attrs = Assembly.GetEntryAssembly() != null
                    ? Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false) : new object[0];
                if (attrs.Length == 0)
                {
                    attrs = typeof(RibbonMediaTranscodeUIGrearComponent).Assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                }
                string name = attrs.Length > 0 ? ((AssemblyProductAttribute)attrs[0]).Product : FormAbout.AssemblyTitle;
                // The unlock state is read on each get, so the title follows it. For example,
                // product X that is not unlocked gives "X (Tryout)".
                if (TryoutMode)
                {
                    name += " (Tryout)";
                }
                return name;
            }
        }

        /// <summary>True: exports are made in tryout mode (the product is not unlocked).</summary>
        [Browsable(false)]
        public bool TryoutMode
        {
            // FormUnlock is asked on every read; no value is cached here.
            get { return !FormUnlock.IsUnlocked(ApplicationService); }
        }

        #endregion

        #region Ribbon setup

        private void InitializeRibbon()
        {
            // Every ribbon link is optional, and a null one is skipped.
            if (RibbonImportMediaButton != null)
            {
                RibbonImportMediaButton.TextLine1 = "Import media";
                RibbonImportMediaButton.Click += RibbonImportMediaButton_Click;
            }
            if (RibbonClearSourceMediaBinButton != null)
            {
                RibbonClearSourceMediaBinButton.TextLine1 = FastForwardApplication.Localize.Button_Clear_6546011913A94C1B9EC6E0E15CB2B3AA;
                RibbonClearSourceMediaBinButton.Click += RibbonClearSourceMediaBinButton_Click;
            }
            if (RibbonStartExportButton != null)
            {
                RibbonStartExportButton.TextLine1 = FastForwardApplication.Localize.Title_ExportMedia_727B66BDE3A840EDBB4D7055384B8828;
                RibbonStartExportButton.Click += RibbonStartExportButton_Click;
            }
            if (RibbonExportContainerMP4Button != null)
            {
                // The check buttons show the chosen container; UpdateExportControls sets their
                // checked state.
                RibbonExportContainerMP4Button.ButtonType = GroupButtonType.Check;
                RibbonExportContainerMP4Button.TextLine = "MP4";
                RibbonExportContainerMP4Button.Click += RibbonExportContainerButton_Click;
            }
            if (RibbonExportContainerMOVButton != null)
            {
                RibbonExportContainerMOVButton.ButtonType = GroupButtonType.Check;
                RibbonExportContainerMOVButton.TextLine = "MOV";
                RibbonExportContainerMOVButton.Click += RibbonExportContainerButton_Click;
            }
            if (RibbonExportQualityCombobox != null)
            {
                // Items are added in ExportProfiles order, so item index i stands for
                // ExportProfiles[i]; for example, item 1 is Wysiwyg. Both UpdateExportControls and
                // the selection handler rely on this.
                RibbonExportQualityCombobox.Items.Clear();
                foreach (MediaTranscodeProfile profile in ExportProfiles)
                {
                    RibbonExportQualityCombobox.Items.Add(MediaTranscodeServiceComponent.EncodeProfileText(profile));
                }
                RibbonExportQualityCombobox.SelectedIndexChanged += RibbonExportQualityCombobox_SelectedIndexChanged;
            }
            if (RibbonExportIntoDirCheckbox != null)
            {
                RibbonExportIntoDirCheckbox.TextLine1 = "Export into folder:";
                RibbonExportIntoDirCheckbox.Click += RibbonExportIntoDirCheckbox_Click;
            }
            if (RibbonExportDirPathCombobox != null)
            {
                // The path combo box reacts only to its "..." item; its other items are set by
                // UpdateExportControls.
                RibbonExportDirPathCombobox.SelectedIndexChanged += RibbonExportDirPathCombobox_SelectedIndexChanged;
            }
            // This is skipped when there is no ribbon or no tab, which leaves the three Product
            // buttons null.
            if (Ribbon != null && Ribbon.RibbonTabs.Count > 0)
            {
                // the ribbon's application button is hidden: activation, about and update check get a group of the first tab
                RibbonUnlockButton = new KryptonRibbonGroupButton { TextLine1 = FastForwardApplication.Localize.Standard_Activate_854533BE3CA24510A6D7A54F3ACCB232 + " ..." };
                RibbonAboutButton = new KryptonRibbonGroupButton { TextLine1 = "About ..." };
                RibbonUpdateCheckButton = new KryptonRibbonGroupButton { TextLine1 = "Check for update" };
                RibbonUnlockButton.Click += RibbonUnlockButton_Click;
                RibbonAboutButton.Click += RibbonAboutButton_Click;
                RibbonUpdateCheckButton.Click += RibbonUpdateCheckButton_Click;
                KryptonRibbonGroupLines lines = new KryptonRibbonGroupLines();
                lines.Items.AddRange(new KryptonRibbonGroupItem[] { RibbonUnlockButton, RibbonAboutButton, RibbonUpdateCheckButton });
                KryptonRibbonGroup group = new KryptonRibbonGroup { TextLine1 = "Product", DialogBoxLauncher = false };
                group.Items.Add(lines);
                Ribbon.RibbonTabs[0].Groups.Add(group);
            }
        }

        /// <summary>Opens the activation dialog.</summary>
        [Browsable(false)]
        public KryptonRibbonGroupButton RibbonUnlockButton { get; private set; }

        /// <summary>Opens the about box.</summary>
        [Browsable(false)]
        public KryptonRibbonGroupButton RibbonAboutButton { get; private set; }

        /// <summary>Looks for a newer version and tells the result.</summary>
        [Browsable(false)]
        public KryptonRibbonGroupButton RibbonUpdateCheckButton { get; private set; }

        private void RibbonUnlockButton_Click(object sender, EventArgs e)
        {
            using (FormUnlock form = new FormUnlock(ApplicationService))
            {
                form.ShowDialog(ApplicationMainForm);
            }
            if (ApplicationMainForm != null)
            {
                // The title is refreshed after the dialog closes, since unlocking changes
                // PublicAppName's tryout suffix.
                ApplicationMainForm.Text = PublicAppName;
            }
        }

        private void RibbonAboutButton_Click(object sender, EventArgs e)
        {
            using (FormAbout form = new FormAbout(ApplicationService))
            {
                form.ShowDialog(ApplicationMainForm);
            }
        }

        private void RibbonUpdateCheckButton_Click(object sender, EventArgs e)
        {
            if (UpdateCheck != null)
            {
                // Nothing happens without a linked update check component.
                UpdateCheck.Start(true);
            }
        }

        /// <summary>
        /// The quality choices, in combo box order. A service profile not in this list shows an
        /// empty quality box.
        /// </summary>
        private static readonly MediaTranscodeProfile[] ExportProfiles = new MediaTranscodeProfile[] {
            MediaTranscodeProfile.FullQualityWithMPEG2Proxy, MediaTranscodeProfile.Wysiwyg, MediaTranscodeProfile.HighQuality };

        /// <summary>
        /// The last item of the folder combo box; selecting it opens the folder dialog.
        /// </summary>
        private const string ChooseFolderItem = "...";

        /// <summary>Brings the export controls in line with the transcode service.</summary>
        private void UpdateExportControls()
        {
            MediaTranscodeServiceComponent service = MediaTranscodeService;
            // With no service, or while disposing, the controls keep their current state.
            if (service == null || Disposing)
            {
                return;
            }
            try
            {
                DisableNotifyCount++;
                // Only the Running status counts as busy; any other status lets the start button
                // follow StartEnabled.
                bool idle = service.CurrentStatus != MediaTranscodeServiceComponent.ProcessStatus.Running;
                if (RibbonStartExportButton != null)
                {
                    RibbonStartExportButton.Enabled = idle && service.StartEnabled;
                }
                if (RibbonExportContainerMP4Button != null)
                {
                    // Exactly one container button is checked for MP4 or MOV; any other format
                    // leaves both unchecked.
                    RibbonExportContainerMP4Button.Checked = service.VideoContainerFormat == MediaTranscodeServiceComponent.ContainerFormatType.MP4;
                }
                if (RibbonExportContainerMOVButton != null)
                {
                    RibbonExportContainerMOVButton.Checked = service.VideoContainerFormat == MediaTranscodeServiceComponent.ContainerFormatType.MOV;
                }
                if (RibbonExportQualityCombobox != null)
                {
                    int index = Array.IndexOf(ExportProfiles, service.Profile);
                    RibbonExportQualityCombobox.Text = index >= 0 ? (string)RibbonExportQualityCombobox.Items[index] : "";
                }
                bool intoDir = service.TargetPathMode == MediaTranscodeServiceComponent.TargetPathModeType.ExtraTragetPath;
                if (RibbonExportIntoDirCheckbox != null)
                {
                    RibbonExportIntoDirCheckbox.Checked = intoDir;
                }
                if (RibbonExportDirPathCombobox != null)
                {
                    // The items are rebuilt each time: [folder, "..."] with a folder set, or just
                    // ["..."] without one. The box text shows the folder or "...", and the box is
                    // enabled only in into-folder mode.
                    RibbonExportDirPathCombobox.Items.Clear();
                    if (!String.IsNullOrEmpty(service.TargetDirectoryPath))
                    {
                        RibbonExportDirPathCombobox.Items.Add(service.TargetDirectoryPath);
                    }
                    RibbonExportDirPathCombobox.Items.Add(ChooseFolderItem);
                    RibbonExportDirPathCombobox.Text = String.IsNullOrEmpty(service.TargetDirectoryPath) ? ChooseFolderItem : service.TargetDirectoryPath;
                    RibbonExportDirPathCombobox.Enabled = intoDir;
                }
            }
            finally
            {
                // The decrement runs in finally, so an exception cannot leave the ribbon handlers
                // blocked.
                DisableNotifyCount--;
            }
        }

        /// <summary>Sets the width of a ribbon combo box.</summary>
        public void LayoutCombobox(KryptonRibbonGroupComboBox combobox, int minWidth, int maxWidth)
        {
            combobox.MinimumSize = new Size(minWidth, 0);
            combobox.MaximumSize = new Size(maxWidth, 0);
        }

        #endregion

        #region Import

        /// <summary>Lets the user choose media files and imports them into the source bin.</summary>
        public void OpenImportMediaDialog()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = MedullaMedia.MediaFileSuffixPattern;
                dlg.Multiselect = true;
                // Only an OK result imports; cancelling does nothing.
                if (dlg.ShowDialog(ApplicationMainForm) == DialogResult.OK)
                {
                    ImportMedia(dlg.FileNames);
                }
            }
        }

        /// <summary>Lets the user choose a folder and imports the media files in it into the source bin.</summary>
        public void OpenImportFolderMediaDialog()
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                if (dlg.ShowDialog(ApplicationMainForm) == DialogResult.OK)
                {
                    ImportFolderMedia(dlg.SelectedPath);
                }
            }
        }

        /// <summary>Imports the media files of a folder (in name order) into the source bin.</summary>
        public void ImportFolderMedia(string folder)
        {
            // Only files directly in the folder are listed, not those in subfolders. A missing
            // folder makes Directory.GetFiles throw.
            string[] files = Directory.GetFiles(folder);
            // Files are sorted by ordinal, case-insensitive name; for example, b.mov, A.mov,
            // a2.mov become A.mov, a2.mov, b.mov.
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);
            ImportMedia(files);
        }

        /// <summary>Imports the files the media service can load into the source bin; the first becomes the caret clip.</summary>
        public void ImportMedia(IEnumerable<string> fileNames)
        {
            List<string> files = new List<string>();
            foreach (string fileName in fileNames)
            {
                // Missing files and files rejected by the media service's quick check are dropped.
                // Kept paths are made absolute, so relative command-line names resolve against the
                // current directory.
                if (File.Exists(fileName) && MediaServiceComponent.QuickCanLoadCheck(fileName))
                {
                    files.Add(Path.GetFullPath(fileName));
                }
            }
            // Nothing is imported when no file passes or no source bin is linked.
            if (files.Count == 0 || MediaBinSource == null)
            {
                return;
            }
            // The whole list passes through ConvertImageSequenceFileNames before it reaches the
            // bin in a single AddMediaRange call.
            string[] fileSet = MediaServiceComponent.ConvertImageSequenceFileNames(files.ToArray(), false);
            MediaBinSource.AddMediaRange(fileSet, true, true, false);
        }

        private void RibbonImportMediaButton_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent("RibbonImportMediaButton_Click");
            OpenImportMediaDialog();
        }

        private void RibbonClearSourceMediaBinButton_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent("RibbonClearSourceMediaBinButton_Click");
            // Playback stops before the source bin is emptied.
            if (MediaPlayback != null)
            {
                MediaPlayback.Stop();
            }
            if (MediaBinSource != null)
            {
                MediaBinSource.ClearBin();
            }
        }

        private void ApplicationMainForm_Load(object sender, EventArgs e)
        {
            if (LoadStartupMedia && CommandLineArgs != null)
            {
                // after the window has opened (importing may ask the user something)
                string[] files = CommandLineArgs;
                // The arguments are captured in a local, and the import is queued on the window's
                // message loop. All arguments go to ImportMedia, which drops any that are not
                // loadable files.
                ApplicationMainForm.BeginInvoke(new MethodInvoker(() => ImportMedia(files)));
            }
            if (HelpProvider != null && !String.IsNullOrEmpty(HelpFileName))
            {
                // When no file is found, DetectLocalizedFileName returns null and the help
                // namespace is cleared.
                HelpProvider.HelpNamespace = DetectLocalizedFileName(HelpFileName);
            }
            // The export controls are refreshed once more when the window loads.
            UpdateExportControls();
        }

        #endregion

        #region Export

        private void RibbonStartExportButton_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent("RibbonStartExportButton_Click");
            StartExport();
        }

        /// <summary>Exports the clips of the export bin service through the transcode service (tryout mode while not unlocked).</summary>
        public bool StartExport()
        {
            MediaTranscodeServiceComponent service = MediaTranscodeService;
            // Returns false without starting when no service is linked or the service does not
            // allow a start.
            if (service == null || !service.StartEnabled)
            {
                return false;
            }
            if (MediaPlayback != null)
            {
                MediaPlayback.Stop();
            }
            // In into-folder mode a missing folder must be chosen first, and cancelling the dialog
            // cancels the export.
            if (service.TargetPathMode == MediaTranscodeServiceComponent.TargetPathModeType.ExtraTragetPath
                && !Directory.Exists(service.TargetDirectoryPath) && !ChooseExportFolder())
            {
                return false;
            }
            // The unlock state is read at each start, so an activation made after the last export
            // applies to the next one.
            service.TryoutMode = TryoutMode;
            // Returns the service's own result from Start.
            return service.Start();
        }

        private void RibbonExportContainerButton_Click(object sender, EventArgs e)
        {
            // Any sender other than the MOV button selects MP4.
            if (DisableNotifyCount == 0 && MediaTranscodeService != null)
            {
                MediaTranscodeService.VideoContainerFormat = sender == RibbonExportContainerMOVButton
                    ? MediaTranscodeServiceComponent.ContainerFormatType.MOV : MediaTranscodeServiceComponent.ContainerFormatType.MP4;
            }
            // This runs even when the service is not changed. The refresh sets both check buttons
            // back to the service's format after the click.
            UpdateExportControls();
        }

        private void RibbonExportQualityCombobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DisableNotifyCount == 0 && MediaTranscodeService != null)
            {
                // The selected item's position is its index in ExportProfiles; -1 (no selection)
                // changes nothing.
                int index = RibbonExportQualityCombobox.Items.IndexOf(RibbonExportQualityCombobox.SelectedItem);
                if (index >= 0)
                {
                    MediaTranscodeService.Profile = ExportProfiles[index];
                }
            }
        }

        private void RibbonExportIntoDirCheckbox_Click(object sender, EventArgs e)
        {
            if (DisableNotifyCount == 0 && MediaTranscodeService != null)
            {
                bool intoDir = RibbonExportIntoDirCheckbox.Checked; // the chosen folder's change re-syncs the box from the old mode
                // Turning the mode on with no folder set asks for one first. Cancelling unchecks
                // the box and keeps the old mode.
                if (intoDir && String.IsNullOrEmpty(MediaTranscodeService.TargetDirectoryPath) && !ChooseExportFolder())
                {
                    RibbonExportIntoDirCheckbox.Checked = false;
                    return;
                }
                // An unchecked box selects IntoSourcePath.
                MediaTranscodeService.TargetPathMode = intoDir
                    ? MediaTranscodeServiceComponent.TargetPathModeType.ExtraTragetPath : MediaTranscodeServiceComponent.TargetPathModeType.IntoSourcePath;
            }
            UpdateExportControls();
        }

        private void RibbonExportDirPathCombobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the "..." item opens the dialog, and the refresh then rebuilds the items. After
            // picking D:\Out the box shows [D:\Out, "..."] with D:\Out selected. After cancelling
            // it shows the folder it had before, or "..." if there was none.
            if (DisableNotifyCount == 0 && (string)RibbonExportDirPathCombobox.SelectedItem == ChooseFolderItem)
            {
                ChooseExportFolder();
                UpdateExportControls();
            }
        }

        /// <summary>Lets the user choose the export folder.</summary>
        private bool ChooseExportFolder()
        {
            // Expects MediaTranscodeService to be linked. The dialog opens at the current target
            // folder, and only OK stores the new folder and returns true.
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.SelectedPath = MediaTranscodeService.TargetDirectoryPath;
                if (dlg.ShowDialog(ApplicationMainForm) == DialogResult.OK)
                {
                    MediaTranscodeService.TargetDirectoryPath = dlg.SelectedPath;
                    return true;
                }
            }
            return false;
        }

        private void MediaTranscodeService_Changed(object sender, EventArgs e)
        {
            // Skipped during designer initialization and in design mode.
            if (Initialized && !DesignMode)
            {
                UpdateExportControls();
            }
        }

        private void MediaTranscodeService_EndTranscoding(object sender, EventArgs e)
        {
            // the exports are listed in the export bin: its page is selected in the navigator that holds it
            if (MediaBinTargetListView != null && MediaBinTargetListView.Parent is ComponentFactory.Krypton.Navigator.KryptonPage page)
            {
                // Walks up from the page's parent and selects the page in the nearest enclosing
                // navigator. If the list view is not on a navigator page, nothing is selected.
                for (Control c = page.Parent; c != null; c = c.Parent)
                {
                    if (c is ComponentFactory.Krypton.Navigator.KryptonNavigator navigator)
                    {
                        navigator.SelectedPage = page;
                        break;
                    }
                }
            }
            // The refresh runs in every case, so the start button reflects the status after
            // transcoding.
            UpdateExportControls();
        }

        #endregion

        #region Status bar

        private void MediaProperty_TextChanged(object sender, EventArgs e)
        {
            // Skipped during initialization and once disposal has started; EndInit does the first
            // fill.
            if (Initialized && !Disposing)
            {
                UpdateStatusBar();
            }
        }

        private static void SetLabel(ToolStripStatusLabel label, string text)
        {
            // Unlinked labels are skipped, and empty text shows "-".
            if (label != null)
            {
                label.Text = String.IsNullOrEmpty(text) ? "-" : text;
            }
        }

        private void UpdateStatusBar()
        {
            MediaPropertyComponent p = MediaProperty;
            // For an offline or unlinked property, every label shows "-".
            bool online = p != null && p.Online;
            SetLabel(StatusBarVideoFormatLabel, online ? p.VideoFormatText : null);
            SetLabel(StatusBarVideoRateLabel, online ? p.VideoRateText : null);
            SetLabel(StatusBarMediaDurationLabel, online ? p.MediaDurationText : null);
            SetLabel(StatusBarVideoFieldOrderLabel, online ? p.VideoFieldOrderText : null);
            // Unlike the information table, this label keeps the range text's leading label.
            SetLabel(StatusBarMediaRangeLabel, online ? p.MediaRangeText : null);
        }

        #endregion

        #region Help and tutorial

        /// <summary>
        /// The full path of a file next to the program, preferring the one of the user's language
        /// ("name-de.ext" before "name.ext"); null if there is none.
        /// </summary>
        public static string DetectLocalizedFileName(string fileName)
        {
            if (String.IsNullOrEmpty(fileName))
            {
                // A null or empty name gives null. The help namespace is then cleared, and
                // HelpRequested finds no file.
                return null;
            }
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string name = Path.GetFileNameWithoutExtension(fileName);
            string ext = Path.GetExtension(fileName);
            // The two-letter code of the UI language, for example de.
            string lang = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            // Candidates are tried in order, and the first that exists wins. For "docs\Guide.pdf"
            // with an English UI they are <base>\Guide-en.pdf, <base>\docs\Guide.pdf and
            // <base>\Help\docs\Guide.pdf. A rooted name replaces the base directory in the last
            // two.
            string[] candidates = new string[] {
                Path.Combine(dir, name + "-" + lang + ext),
                Path.Combine(dir, fileName),
                Path.Combine(Path.Combine(dir, "Help"), fileName),
            };
            foreach (string candidate in candidates)
            {
                if (File.Exists(candidate))
                {
                    return candidate;
                }
            }
            return null;
        }

        /// <summary>Plays a tutorial video: in the tutorial window if there is one, else in the system's player.</summary>
        public void OpenVideoTutorial(string title, string file)
        {
            Medulla.VerboseEvent("OpenVideoTutorial " + file);
            if (VideoTutorialWindow != null)
            {
                // With a tutorial window, the title becomes its caption and the file goes into its
                // Tag. The window is shown non-modally, owned by the main window, and nothing is
                // played here directly.
                VideoTutorialWindow.Text = title;
                VideoTutorialWindow.Tag = file;
                VideoTutorialWindow.Show(ApplicationMainForm);
                return;
            }
            OpenFile(title, file);
        }

        private void OpenFile(string title, string file)
        {
            try
            {
                // Shell execution opens the file with the program registered for its type.
                Process.Start(new ProcessStartInfo(file) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                // A failure is logged and reported with its message and the file path; it does not
                // propagate.
                Medulla.VerboseException(ex);
                MessageBox.Show(ApplicationMainForm, ex.Message + "\n\n" + file, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void ApplicationMainForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Only HelpFileName is used here. When no file is found, the event stays unhandled for
            // other handlers.
            string file = DetectLocalizedFileName(HelpFileName);
            if (file != null)
            {
                hlpevent.Handled = true;
                OpenFile("Help", file);
            }
        }

        #endregion
    }
}

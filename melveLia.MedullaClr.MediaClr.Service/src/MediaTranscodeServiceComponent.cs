/*
 * Turns a set of source media clips into transcoded target clips. The component gets its source
 * and target clip collections from linked media bins or from an export bin service. The setting
 * properties (target path mode, container formats, profile, encode settings, crypt values) decide
 * each target file name. They also make up an identity string that is handed to the export clip
 * request. Start checks that CreateSingleFiles matches the chosen mode, builds one TranscodeTask
 * per clip that needs work, clears or checks existing target files, and then runs each task's
 * optional pre-action and its transcoder on the calling thread. During the run it pumps window
 * messages so that Stop can switch the status to Aborting. Status, progress and finished clips are
 * reported through events, and the encode settings and two options are kept in the per-user
 * application registry key.
 */
using System;
using System.ComponentModel;

using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Text;

using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

using melveLia.MedullaClr.MediaClr;
using melveLia.pSystemClr.ContainerClr;

namespace melveLia.MedullaClr.MediaClr.Service
{
    public class MediaTranscodeServiceComponent : System.ComponentModel.Component, System.ComponentModel.ISupportInitialize
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Notification gate: CurrentStatus, EncodeMovieSettings and DefaultEncodeMovieSettings
        /// raise their change events only while this is zero.
        /// </summary>
        int DisableNotityCount;
        /// <summary>
        /// Set once by PrvDispose before it nulls the linked properties. The setters check it, so
        /// the teardown assignments neither relink clip collections nor raise change events.
        /// </summary>
        bool PrvDisposing;
        /// <summary>
        /// Transcoder of the task that the run loop is processing, and null between tasks.
        /// CurrentTranscodingSourceClip, CurrentTranscodingTargetClip, CurrentProcessingType, Stop
        /// and GetTranscoderExtraObject all read it.
        /// </summary>
        MediaClipTranscoder ProcessingTranscoder;
        /// <summary>
        /// Pre-action of the current task, set only while PerformPreAction runs for it. Because it
        /// is cleared right after that call, CurrentProcessingType reports PreAction only during
        /// that phase.
        /// </summary>
        MediaClipTranscoderExtraAction ProcessingPreAction;

        /// <summary>
        /// Erforderlich für die Designerunterstützung
        /// </summary>
        public MediaTranscodeServiceComponent()
        {
            // Dieser Aufruf ist für den Komponenten-Designer erforderlich.
            InitializeComponent();
            PrvInit();
        }

        private void PrvInit()
        {
        }

        /// <summary>
        /// PrvDisposing is set first so that the assignments below take their silent paths. For
        /// example, SourceMediaBin = null skips UpdateSourceClipsLinking, and SourceClips = null
        /// unhooks its Modifiled handler without raising SourceClipsChanged. ExportBinService =
        /// null unsubscribes from the old service's three events and clears ExportClipRequest if it
        /// pointed at that service. Nulling the event fields stops later calls from reaching the
        /// former subscribers.
        /// </summary>
        private void PrvDispose()
        {
            PrvDisposing = true;
            EhStatusChanged = null;
            EhCreateClipTranscoder = null;
            EhProgressChanged = null;
            EhTargetPathModeChanged = null;
            TargetDirectoryPath = null;
            EhBeginTranscoding = null;
            EhEndTranscoding = null;
            EhProfileChanged = null;
            EhTranscodeRequiredChanged = null;
            EhTranscodeRequiredClipCountChanged = null;
            EhSourceClipsChanged = null;
            EhTargetClipsChanged = null;
            EhFinishedClipTranscoder = null;
            EhEncodeSettingsChanged = null;
            EhCreateMonolithicTranscoder = null;
            EhCreateSingleFilesChanged = null;
            EhUseSourceFileDateStampChanged = null;
            ExportBinService = null;
            SourceMediaBin = null;
            TargetMediaBin = null;
            SourceClips = null;
            SelectedSourceClips = null;
            TargetClips = null;
            ExportClipRequest = null;
            MediaService = null;
        }

        /// <summary>
        /// Public way to run the same teardown that Dispose(true) performs. It does not dispose the
        /// components container and does not call base.Dispose, so the component stays registered
        /// in its container.
        /// </summary>
        public void ObjectDispose()
        {
            PrvDispose();
        }

        /// <summary>
        /// Clearing Initialized lets designer-generated code set properties in any order without
        /// each setter relinking clips, pushing the identity or raising events. EndInit then does
        /// that work once.
        /// </summary>
        public void BeginInit() { Initialized = false; }
        /// <summary>
        /// Re-enables the setters and, outside design mode, runs the deferred work in a fixed
        /// order. Clips are linked first so that SourceClips is known, persisted settings are
        /// loaded next, and then the identity and the required-transcode count are computed from
        /// the final settings.
        /// </summary>
        public void EndInit()
        {
            Initialized = true;
            // In the designer, the method returns before any bin linking or registry access.
            if (DesignMode || Medulla.IsInDesigner)
            {
                return;
            }
            UpdateSourceClipsLinking();
            UpdateTargetClipsLinking();
            // Persisted values are read only when AutoLoadPersistentSettings is set and
            // Medulla.EnvReadable is true. Passing false keeps the current EncodeMovieSettings if
            // the registry read fails, instead of falling back to the defaults.
            if (AutoLoadPersistentSettings && Medulla.EnvReadable)
            {
                LoadPersistentEncodeSettings(false);
                LoadPersistentOptions();
            }
            // The identity is pushed after loading so that it reflects the loaded encode settings.
            // UpdateTranscodeRequired comes last because it builds target file names from those
            // settings.
            UpdateGlobalTranscodeIdentity();
            UpdateTranscodeRequired();

        }

        /// <summary>
        /// Erforderlich für die Designerunterstützung
        /// </summary>
        public MediaTranscodeServiceComponent(System.ComponentModel.IContainer container)
        {
            // Erforderlich für die Unterstützung des Windows.Forms-Klassenkompositions-Designers
            container.Add(this);
            // Dieser Aufruf ist für den Komponenten-Designer erforderlich.
            InitializeComponent();
            PrvInit();
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // PrvDispose runs only on the explicit Dispose path. With disposing false, no managed
            // members are touched.
            if (disposing)
            {
                PrvDispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
        /// <summary>
        /// Starts as true, so an instance built in code without BeginInit/EndInit acts on every
        /// property assignment at once.
        /// </summary>
        [NonSerialized]
        bool Initialized = true;

        /// <summary>
        /// The events below use explicit add/remove accessors over these private delegate fields.
        /// PrvDispose can therefore drop all subscribers of an event by assigning null to its
        /// field.
        /// </summary>
        private EventHandler<MediaTranscodeServiceComponent.CreateClipTranscoderEventArgs> EhCreateClipTranscoder;
        [NonSerialized]
        private EventHandler<MediaTranscodeServiceComponent.FinishedClipTranscoderEventArgs> EhFinishedClipTranscoder;
        [NonSerialized] 
        private EventHandler<MediaTranscodeServiceComponent.CreateMonolithicTranscoderEventArgs> EhCreateMonolithicTranscoder;
        [NonSerialized] 
        private EventHandler EhStatusChanged;
        [NonSerialized] 
        private EventHandler EhProgressChanged;
        [NonSerialized]
        private EventHandler EhTargetPathModeChanged;
        [NonSerialized]
        private EventHandler EhTargetDirectoryPathChanged;
        [NonSerialized] 
        private EventHandler EhBeginTranscoding;
        [NonSerialized] 
        private EventHandler EhEndTranscoding;
        [NonSerialized] 
        private EventHandler EhTranscodeRequiredChanged;
        [NonSerialized] 
        private EventHandler EhTranscodeRequiredClipCountChanged;
        [NonSerialized] 
        private EventHandler EhSourceClipsChanged;
        [NonSerialized] 
        private EventHandler EhTargetClipsChanged;
        [NonSerialized] 
        private EventHandler EhProfileChanged;
        [NonSerialized] 
        private EventHandler EhPictureContainerFormatChanged;
        [NonSerialized] 
        private EventHandler EhVideoContainerFormatChanged;
        [NonSerialized] 
        private EventHandler EhEncodeSettingsChanged;
        [NonSerialized] 
        private EventHandler EhCreateSingleFilesChanged;
        [NonSerialized] 
        private EventHandler EhUseSourceFileDateStampChanged;

        /// <summary>
        /// This one event covers every property in its list. Those properties are computed from
        /// CurrentStatus, SourceClips, TargetClips and ProcessingTranscoder, so listeners re-read
        /// all of them when it fires.
        /// </summary>
        [Description("Property Status Changed: 'Status', 'StartEnabled', 'StopEnabled', 'CurrentTranscodingSourceClip', 'CurrentTranscodingTargetClip' ")]
        public event EventHandler StatusChanged { add { EhStatusChanged += value; } remove { EhStatusChanged -= value; } }
        [Description("Property 'Progress' changed ")]
        public event EventHandler ProgressChanged { add { EhProgressChanged += value; } remove { EhProgressChanged -= value; } }
        [Description("Property 'TargetPathMode' changed ")]
        public event EventHandler TargetPathModeChanged { add { EhTargetPathModeChanged += value; } remove { EhTargetPathModeChanged -= value; } }
        [Description("Property 'TargetDirectoryPath' changed ")]
        public event EventHandler TargetDirectoryPathChanged { add { EhTargetDirectoryPathChanged += value; } remove { EhTargetDirectoryPathChanged -= value; } }

        [Description("Create a MediaClipTranscoder Instance")]
        public event EventHandler<MediaTranscodeServiceComponent.CreateClipTranscoderEventArgs> CreateClipTranscoder { add { EhCreateClipTranscoder += value; } remove { EhCreateClipTranscoder -= value; } }
        [Description("Clip Trancoding finished")]
        public event EventHandler<MediaTranscodeServiceComponent.FinishedClipTranscoderEventArgs> FinishedClipTranscoder { add { EhFinishedClipTranscoder += value; } remove { EhFinishedClipTranscoder -= value; } }
        [Description("Create a MediaClipMonolithicTranscoder Instance")]
        public event EventHandler<MediaTranscodeServiceComponent.CreateMonolithicTranscoderEventArgs> CreateMonolithicTranscoder { add { EhCreateMonolithicTranscoder += value; } remove { EhCreateMonolithicTranscoder -= value; } }

        /// <summary>
        /// Raised once per call of the public task-array PerformTranscoding, right after the status
        /// becomes Running. EndTranscoding is its counterpart at the end of that call. Neither
        /// event fires when the task array is null or empty, because the call returns before either
        /// is raised.
        /// </summary>
        [Description("Wird zum Beginn einer Transcodierung (bei mehreren Clips nur einmal) ausgelöst")]
        public event EventHandler BeginTranscoding { add { EhBeginTranscoding += value; } remove { EhBeginTranscoding -= value; } }
        [Description("Wird zum End einer Transcodierung ausgelöst (Gegenstück zu BeginTranscoding)")]
        public event EventHandler EndTranscoding { add { EhEndTranscoding += value; } remove { EhEndTranscoding -= value; } }
        [Description("Property 'Profile' changed")]
        public event EventHandler ProfileChanged { add { EhProfileChanged += value; } remove { EhProfileChanged -= value; } }
        [Description("The method result TranscodeRequired() has changed. U.U. müssen Clips jetzt neu berechnet werden.\r\nNur in Verbindung mit \"ExportBinService\" möglich.")]
        public event EventHandler TranscodeRequiredChanged { add { EhTranscodeRequiredChanged += value; } remove { EhTranscodeRequiredChanged -= value; } }
        [Description("Property 'TranscodeRequiredClipCount' changed")]
        public event EventHandler TranscodeRequiredClipCountChanged { add { EhTranscodeRequiredClipCountChanged += value; } remove { EhTranscodeRequiredClipCountChanged -= value; } }
        [Description("Property 'SourceClips' changed")]
        public event EventHandler SourceClipsChanged { add { EhSourceClipsChanged += value; } remove { EhSourceClipsChanged -= value; } }
        [Description("Property 'TargetClips' changed")]
        public event EventHandler TargetClipsChanged { add { EhTargetClipsChanged += value; } remove { EhTargetClipsChanged -= value; } }
        [Description("Property 'PictureContainerFormat' changed")]
        public event EventHandler PictureContainerFormatChanged { add { EhPictureContainerFormatChanged += value; } remove { EhPictureContainerFormatChanged -= value; } }
        [Description("Property 'VideoContainerFormat' changed")]
        public event EventHandler VideoContainerFormatChanged { add { EhVideoContainerFormatChanged += value; } remove { EhVideoContainerFormatChanged -= value; } }
        [Description("Property 'EncodeSettings' changed")]
        public event EventHandler EncodeSettingsChanged { add { EhEncodeSettingsChanged += value; } remove { EhEncodeSettingsChanged -= value; } }
        [Description("Property 'CreateSingleFiles' changed")]
        public event EventHandler CreateSingleFilesChanged { add { EhCreateSingleFilesChanged += value; } remove { EhCreateSingleFilesChanged -= value; } }
        [Description("Property 'UseSourceFileDateStamp' changed")]
        public event EventHandler UseSourceFileDateStampChanged { add { EhUseSourceFileDateStampChanged += value; } remove { EhUseSourceFileDateStampChanged -= value; } }

        #region event invocation methods
        /// <summary>
        /// Each invocation method tests its delegate field and calls the subscribers synchronously
        /// on the caller's thread. The methods are public, so code outside the component can raise
        /// these events as well.
        /// </summary>
        public void OnVideoContainerFormatChanged(EventArgs e)
        {
            if (EhVideoContainerFormatChanged != null)
            {
                EhVideoContainerFormatChanged(this, e);
            }
        }

        public void OnPictureContainerFormatChanged(EventArgs e)
        {
            if (EhPictureContainerFormatChanged != null)
            {
                EhPictureContainerFormatChanged(this, e);
            }
        }


        public void OnTargetClipsChanged(EventArgs e)
        {
            if (EhTargetClipsChanged != null)
            {
                EhTargetClipsChanged(this, e);
            }
        }

        public void OnSourceClipsChanged(EventArgs e)
        {
            if (EhSourceClipsChanged != null)
            {
                EhSourceClipsChanged(this, e);
            }
        }

        public void OnTranscodeRequiredClipCountChanged(EventArgs e)
        {
            if (EhTranscodeRequiredClipCountChanged != null)
            {
                EhTranscodeRequiredClipCountChanged(this, e);
            }
        }

        public void OnTranscodeRequiredChanged(EventArgs e)
        {
            if (EhTranscodeRequiredChanged != null)
            {
                EhTranscodeRequiredChanged(this, e);
            }
        }

        public void OnProfileChanged(EventArgs e)
        {
            if (EhProfileChanged != null)
            {
                EhProfileChanged(this, e);
            }
        }

        public void OnEndTranscoding(EventArgs e)
        {
            if (EhEndTranscoding != null)
            {
                EhEndTranscoding(this, e);
            }
        }

        public void OnBeginTranscoding(EventArgs e)
        {
            if (EhBeginTranscoding != null)
            {
                EhBeginTranscoding(this, e);
            }
        }

        public void OnTargetDirectoryPathChanged(EventArgs e)
        {
            if (EhTargetDirectoryPathChanged != null)
            {
                EhTargetDirectoryPathChanged(this, e);
            }
        }

        public void OnTargetPathModeChanged(EventArgs e)
        {
            if (EhTargetPathModeChanged != null)
            {
                EhTargetPathModeChanged(this, e);
            }
        }

        public void OnProgressChanged(EventArgs e)
        {
            if (EhProgressChanged != null)
            {
                EhProgressChanged(this, e);
            }
        }

        /// <summary>
        /// Handlers are expected to fill e.Transcoder and may set e.PreAction. CreateTranscoder
        /// reads both back after this returns. With several subscribers, the values assigned last
        /// are the ones used.
        /// </summary>
        public void OnCreateClipTranscoder(MediaTranscodeServiceComponent.CreateClipTranscoderEventArgs e)
        {
            if (EhCreateClipTranscoder != null)
            {
                EhCreateClipTranscoder(this, e);
            }
        }

        public void OnStatusChanged(EventArgs e)
        {
            if (EhStatusChanged != null)
            {
                EhStatusChanged(this, e);
            }
        }

        public void OnFinishedClipTranscoder(MediaTranscodeServiceComponent.FinishedClipTranscoderEventArgs e)
        {
            if (EhFinishedClipTranscoder != null)
            {
                EhFinishedClipTranscoder(this, e);
            }
        }

        public void OnEncodeSettingsChanged(EventArgs e)
        {
            if (EhEncodeSettingsChanged != null)
            {
                EhEncodeSettingsChanged(this, e);
            }
        }

        public void OnCreateSingleFilesChanged(EventArgs e)
        {
            if (EhCreateSingleFilesChanged != null)
            {
                EhCreateSingleFilesChanged(this, e);
            }
        }

        /// <summary>
        /// A handler fills e.Transcoder. CreateMediaClipMonolithicTranscoder returns whatever is
        /// there afterwards, and Start throws if that is null.
        /// </summary>
        public void OnCreateMonolithicTranscoder(MediaTranscodeServiceComponent.CreateMonolithicTranscoderEventArgs e)
        {
            if (EhCreateMonolithicTranscoder != null)
            {
                EhCreateMonolithicTranscoder(this, e);
            }
        }

        public void OnUseSourceFileDateStampChanged(EventArgs e)
        {
            if (EhUseSourceFileDateStampChanged != null)
            {
                EhUseSourceFileDateStampChanged(this, e);
            }
        }
        #endregion


        #region Properties
        #region SourceMediaBin
        private MediaBinComponent mSourceMediaBin;

        /// <summary>
        /// On an actual change of the bin, the source collections are relinked at once, unless the
        /// component is still initializing, disposing or in design mode. Assigning the same bin
        /// again does nothing.
        /// </summary>
        [DefaultValue(typeof(MediaBinComponent), "null"), Category("Linking")]
        public MediaBinComponent SourceMediaBin
        {
            get
            {
                return mSourceMediaBin;
            }
            set
            {
                if (mSourceMediaBin != value)
                {
                    mSourceMediaBin = value;
                    if (Initialized && !PrvDisposing && !DesignMode)
                    {
                        UpdateSourceClipsLinking();
                    }
                }
            }
        }
        #endregion

        #region TargetMediaBin
        private MediaBinComponent mTargetMediaBin;

        /// <summary>
        /// Same pattern as SourceMediaBin, but it relinks TargetClips through
        /// UpdateTargetClipsLinking.
        /// </summary>
        [DefaultValue(typeof(MediaBinComponent), "null"), Category("Linking")]
        public MediaBinComponent TargetMediaBin
        {
            get
            {
                return mTargetMediaBin;
            }
            set
            {
                if (mTargetMediaBin != value)
                {
                    mTargetMediaBin = value;
                    if (Initialized && !PrvDisposing && !DesignMode)
                    {
                        UpdateTargetClipsLinking();
                    }
                }
            }
        }
        #endregion

        #region SourceClipsLinkedTo
        /// <summary>
        /// Selects which collection of a bin becomes SourceClips or TargetClips.
        /// LinkedToExportBinService takes the export bin service's collections instead, and it
        /// works even when no bin is set.
        /// </summary>
        public enum BinClipsLinking
        {
            None = 0,
            BinClips = 1,
            SelectedClips = 2,
            CaretClip = 3,
            LinkedToExportBinService = 4
        }

        /// <summary>
        /// By default the source follows the bin's SelectedClips collection, while the target
        /// (below) follows the whole BinClips collection.
        /// </summary>
        MediaTranscodeServiceComponent.BinClipsLinking mSourceClipsLinkedTo = MediaTranscodeServiceComponent.BinClipsLinking.SelectedClips;

        [DefaultValue(typeof(BinClipsLinking), "SelectedClips"), Category("Linking")]
        public MediaTranscodeServiceComponent.BinClipsLinking SourceClipsLinkedTo
        {
            get
            {
                return mSourceClipsLinkedTo;
            }
            // Changing the mode relinks immediately under the same conditions as changing the bin.
            set
            {
                if (mSourceClipsLinkedTo != value)
                {
                    mSourceClipsLinkedTo = value;
                    if (Initialized && !PrvDisposing && !DesignMode)
                    {
                        UpdateSourceClipsLinking();
                    }
                }
            }
        }
        #endregion

        #region TargetClipsLinkedTo

        MediaTranscodeServiceComponent.BinClipsLinking mTargetClipsLinkedTo = MediaTranscodeServiceComponent.BinClipsLinking.BinClips;

        [DefaultValue(typeof(BinClipsLinking), "BinClips"), Category("Linking")]
        public MediaTranscodeServiceComponent.BinClipsLinking TargetClipsLinkedTo
        {
            get
            {
                return mTargetClipsLinkedTo;
            }
            set
            {
                if (mTargetClipsLinkedTo != value)
                {
                    mTargetClipsLinkedTo = value;
                    if (Initialized && !PrvDisposing && !DesignMode)
                    {
                        UpdateTargetClipsLinking();
                    }
                }
            }
        }
        #endregion

        #region ExportBinService
        private MediaExportBinServiceComponent mExportBinService;

        [DefaultValue(typeof(MediaExportBinServiceComponent), "null"), Category("Linking")]
        public MediaExportBinServiceComponent ExportBinService
        {
            get
            {
                return mExportBinService;
            }
            // Detaches from the old service and then attaches to the new one. ExportClipRequest is
            // replaced only when it was the old service or was empty, so a request assigned
            // separately survives a change of service. Assigning the service to ExportClipRequest
            // compiles, which shows that the service type implements IMediaExportClipRequest.
            set
            {
                if (mExportBinService != value)
                {
                    if (mExportBinService != null)
                    {
                        if (ExportClipRequest == mExportBinService)
                        {
                            ExportClipRequest = null;
                        }
                        // Removal works with a new delegate instance because delegates compare
                        // equal by target and method. This takes off exactly the handler that the
                        // attach branch added.
                        mExportBinService.SourceClipsChanged -= new EventHandler(mExportBinService_SourceClipsChanged);
                        mExportBinService.TargetClipsChanged -= new EventHandler(mExportBinService_TargetClipsChanged);
                        mExportBinService.TranscodeRequiredChanged -= new EventHandler(mExportBinService_TranscodeRequiredChanged);
                    }
                    mExportBinService = value;
                    if (mExportBinService != null)
                    {
                        if (ExportClipRequest == null)
                        {
                            ExportClipRequest = mExportBinService;
                        }
                        mExportBinService.SourceClipsChanged += new EventHandler(mExportBinService_SourceClipsChanged);
                        mExportBinService.TargetClipsChanged += new EventHandler(mExportBinService_TargetClipsChanged);
                        mExportBinService.TranscodeRequiredChanged += new EventHandler(mExportBinService_TranscodeRequiredChanged);
                    }
                    // Both collections are relinked because either link mode may be
                    // LinkedToExportBinService.
                    if (Initialized && !PrvDisposing && !DesignMode)
                    {
                        UpdateSourceClipsLinking();
                        UpdateTargetClipsLinking();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// The three handlers forward the service's change notifications into this component, using
        /// the same initializing, disposing and design-mode gate as the setters.
        /// </summary>
        private void mExportBinService_TranscodeRequiredChanged(object sender, EventArgs e)
        {
            if (Initialized && !PrvDisposing && !DesignMode)
            {
                UpdateTranscodeRequired();
            }
        }

        private void mExportBinService_TargetClipsChanged(object sender, EventArgs e)
        {
            if (Initialized && !PrvDisposing && !DesignMode)
            {
                UpdateTargetClipsLinking();
            }
        }

        private void mExportBinService_SourceClipsChanged(object sender, EventArgs e)
        {
            if (Initialized && !PrvDisposing && !DesignMode)
            {
                UpdateSourceClipsLinking();
            }
        }

        #region MediaService
        /// <summary>
        /// Has no change logic. It is used only to set Waiting to true and back to false around
        /// BuildTranscoderTasks.
        /// </summary>
        private MediaServiceComponent mMediaService;

        [Category("Linking"), DefaultValue(typeof(MediaServiceComponent), "null")]
        public MediaServiceComponent MediaService
        {
            get
            {
                return mMediaService;
            }
            set
            {
                mMediaService = value;
            }
        }
        #endregion


        #region Status
        /// <summary>
        /// A run goes from a resting state to Running. At the end of the run, Aborting becomes
        /// Aborted, Running becomes Finished, and any other state becomes Stopped.
        /// </summary>
        public enum ProcessStatus
        {
            Unknown = 0,
            Stopped = 1,
            Running = 2,
            Aborting = 3,
            Aborted = 4,
            Finished = 5,
        }

        /// <summary>
        /// Value reported by CurrentProcessingType. PreAction takes precedence because both
        /// processing fields are set while a pre-action runs.
        /// </summary>
        public enum ProcessingType
        {
            None = 0,
            Transcode = 1,
            PreAction = 2
        }

        ProcessStatus mStatus = ProcessStatus.Stopped;

        /// <summary>
        /// A run may start only from a resting state. Running, Aborting and Unknown all block it.
        /// </summary>
        private bool StatusEnabled { get { return CurrentStatus == ProcessStatus.Stopped || CurrentStatus == ProcessStatus.Finished || CurrentStatus == ProcessStatus.Aborted; } }
        /// <summary>
        /// Also needs at least one source clip and a non-null target collection. Start itself only
        /// throws when SourceClips is null and silently does nothing when StatusEnabled is false.
        /// </summary>
        [Category("Status")]
        public bool StartEnabled { get { return StatusEnabled && SourceClips != null && SourceClips.Count > 0 && TargetClips != null; } }
        [Category("Status")]
        public bool StopEnabled { get { return CurrentStatus == ProcessStatus.Running; } }
        [DefaultValue(typeof(ProcessStatus), "Stopped"), Category("Status")]
        public ProcessStatus CurrentStatus
        {
            get { return mStatus; }
            // Changed only by the run loop and Stop. StatusChanged is raised only on an actual
            // change, and only while initialized, not disposing and with the notification gate at
            // zero.
            private set
            {
                if (mStatus != value)
                {
                    mStatus = value;
                    if (Initialized && !PrvDisposing && DisableNotityCount == 0)
                    {
                        OnStatusChanged(EventArgs.Empty);
                    }
                }
            }
        }
        /// <summary>
        /// Derived from the two processing fields, so it returns None outside a run and between
        /// tasks.
        /// </summary>
        [Category("Status")]
        public ProcessingType CurrentProcessingType
        {
            get
            {
                if (ProcessingPreAction != null) return ProcessingType.PreAction;
                if (ProcessingTranscoder != null) return ProcessingType.Transcode;
                return ProcessingType.None;
            }
        }

        /// <summary>
        /// When set, "-" plus TryoutFileNameExtension is inserted into generated target names, and
        /// the flag is passed to the transcoder-creation events. It is not part of the identity
        /// string.
        /// </summary>
        [Category("Status"), DefaultValue(typeof(bool), "false")]
        public bool TryoutMode
        {
            get
            {
                return mTryoutMode;
            }
            set
            {
                mTryoutMode = value;
            }
        }

        bool mTryoutMode = false;

        /// <summary>
        /// Fraction of the whole run. This setter raises ProgressChanged on any change, while
        /// SetProgress writes the field directly and uses a tolerance.
        /// </summary>
        float mProgressTotal = 0;
        [Browsable(false), Category("Status")]
        public float ProgressTotal
        {
            get { return mProgressTotal; }
            private set
            {
                if (mProgressTotal != value)
                {
                    mProgressTotal = value;
                    OnProgressChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Fraction of the current phase, as reported by the running transcoder or pre-action.
        /// </summary>
        float mProgressLocal = 0;
        [Browsable(false), Category("Status")]
        public float ProgressLocal
        {
            get { return mProgressLocal; }
            private set
            {
                if (mProgressLocal != value)
                {
                    mProgressLocal = value;
                    OnProgressChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Number of tasks in the current run. ProgressCurrentClipNumber is the 1-based index of
        /// the task being processed, and it is set before the abort check, so after an abort it may
        /// name a task that never ran.
        /// </summary>
        public int ProgressTotalClipCount { get; private set; }
        public int ProgressCurrentClipNumber { get; private set; }

        bool mTranscodeRequired = false;

        /// <summary>
        /// Mirrors TranscodeRequiredClipCount &gt; 0 and is recomputed only by
        /// UpdateTranscodeRequired. Its change event is suppressed in design mode.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool TranscodeRequired
        {
            get
            {
                return mTranscodeRequired;
            }
            private set
            {
                if (mTranscodeRequired != value)
                {
                    mTranscodeRequired = value;
                    if (!DesignMode)
                    {
                        OnTranscodeRequiredChanged(EventArgs.Empty);
                    }
                }
            }
        }

        int mTranscodeRequiredClipCount = 0;

        /// <summary>
        /// Number of source clips that UpdateTranscodeRequired judged to need transcoding.
        /// </summary>
        [Browsable(false)]
        public int TranscodeRequiredClipCount
        {
            get
            {
                return mTranscodeRequiredClipCount;
            }
            private set
            {
                if (mTranscodeRequiredClipCount != value)
                {
                    mTranscodeRequiredClipCount = value;
                    if (!DesignMode)
                    {
                        OnTranscodeRequiredClipCountChanged(EventArgs.Empty);
                    }
                }
            }
        }


        bool mAutoLoadPersistentSettings = true;
        /// <summary>
        /// Read only in EndInit, to decide whether the registry-backed settings are loaded
        /// automatically.
        /// </summary>
        [Category("Edit"), DefaultValue(typeof(bool), "true")]
        public new bool AutoLoadPersistentSettings
        {
            get { return mAutoLoadPersistentSettings; }
            set { mAutoLoadPersistentSettings = value; }
        }

        /// <summary>
        /// Returns null between tasks. During a run, a StatusChanged handler reading this and
        /// CurrentTranscodingTargetClip gets the clips of the task that is being processed.
        /// </summary>
        [Category("Status")]
        public MediaClip CurrentTranscodingSourceClip
        {
            get
            {
                if (ProcessingTranscoder != null)
                {
                    return ProcessingTranscoder.SourceClip;
                }
                return null;
            }
        }

        [Category("Status")]
        public MediaClip CurrentTranscodingTargetClip
        {
            get
            {
                if (ProcessingTranscoder != null)
                {
                    return ProcessingTranscoder.TargetClip;
                }
                return null;
            }
        }
        #endregion
        #region SourceClips
        IMediaClipCollection mSourceClips;
        
        [Browsable(false), DefaultValue(typeof(IMediaClipCollection), "null"), Category("Clips")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IMediaClipCollection SourceClips
        {
            get
            {
                return mSourceClips;
            }
            // Moves the Modifiled subscription from the old collection to the new one, so only the
            // current collection drives the recount. SourceClipsChanged is raised even in design
            // mode, while StatusChanged (which feeds StartEnabled) is not.
            set
            {
                if (mSourceClips != value)
                {
                    if (mSourceClips != null)
                    {
                        mSourceClips.Modifiled -= new System.EventHandler(mSourceClips_Modifiled);
                    }
                    mSourceClips = value;
                    if (mSourceClips != null)
                    {
                        mSourceClips.Modifiled += new System.EventHandler(mSourceClips_Modifiled);
                    }
                    if (Initialized && !PrvDisposing)
                    {
                        OnSourceClipsChanged(EventArgs.Empty);
                    }
                    if (Initialized && !PrvDisposing && !DesignMode)
                    {
                        OnStatusChanged(EventArgs.Empty);
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Any modification of the source collection recounts the clips that need transcoding and
        /// raises StatusChanged, so StartEnabled is re-read. Nothing happens before initialization
        /// or inside the designer.
        /// </summary>
        private void mSourceClips_Modifiled(object sender, EventArgs e)
        {
            if (!Initialized || Medulla.IsInDesigner)
            {
                return;
            }
            UpdateTranscodeRequired();
            OnStatusChanged(EventArgs.Empty);
        }

        IMediaClipCollection mSelectedSourceClips;
        /// <summary>
        /// Private second watched collection. It is set only in the BinClips and
        /// LinkedToExportBinService modes, where the bin's selection differs from SourceClips, so
        /// that selection edits also trigger a recount.
        /// </summary>
        IMediaClipCollection SelectedSourceClips
        {
            get
            {
                return mSelectedSourceClips;
            }
            set
            {
                if (mSelectedSourceClips != value)
                {
                    if (mSelectedSourceClips != null)
                    {
                        mSelectedSourceClips.Modifiled -= new System.EventHandler(mSelectedSourceClips_Modifiled);
                    }
                    mSelectedSourceClips = value;
                    if (mSelectedSourceClips != null)
                    {
                        mSelectedSourceClips.Modifiled += new System.EventHandler(mSelectedSourceClips_Modifiled);
                    }
                }
            }
        }

        /// <summary>
        /// Returns when both fields reference the same collection, because mSourceClips_Modifiled
        /// is also subscribed to it and would already handle the same modification.
        /// </summary>
        private void mSelectedSourceClips_Modifiled(object sender, EventArgs e)
        {
            if (!Initialized || mSelectedSourceClips == mSourceClips || Medulla.IsInDesigner)
            {
                return;
            }
            UpdateTranscodeRequired();
            OnStatusChanged(EventArgs.Empty);
        }


        #region TargetClips
        IMediaClipCollection mTargetClips;

        [Category("Clips"), DefaultValue(typeof(IMediaClipCollection), "null"), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IMediaClipCollection TargetClips
        {
            get
            {
                return mTargetClips;
            }
            // Unlike SourceClips, no Modifiled handler is attached, so edits to the target
            // collection do not trigger a recount. Both change events follow the same gates as the
            // SourceClips setter.
            set
            {
                if (mTargetClips != value)
                {
                    mTargetClips = value;
                    if (Initialized && !PrvDisposing)
                    {
                        OnTargetClipsChanged(EventArgs.Empty);
                    }
                    if (Initialized && !PrvDisposing && !DesignMode)
                    {
                        OnStatusChanged(EventArgs.Empty);
                    }
                }
            }
        }
        #endregion


        #region Target

        #region TargetPathMode
        /// <summary>
        /// Chooses the folder for generated names in GetTargetFileName: next to the source, in
        /// TargetDirectoryPath, or in Path.GetTempPath(). Unknown falls into the IntoSourcePath
        /// branch.
        /// </summary>
        public enum TargetPathModeType
        {
            Unknown = 0,
            IntoSourcePath = 1,
            ExtraTragetPath = 2,
            SystemTemp = 3
        }

        TargetPathModeType mTargetPathMode = TargetPathModeType.IntoSourcePath;

        [Category("Target"), DefaultValue(typeof(TargetPathModeType), "IntoSourcePath")]
        public TargetPathModeType TargetPathMode
        {
            get
            {
                return mTargetPathMode;
            }
            // The identity is pushed before TargetPathModeChanged fires, so handlers already see
            // the updated export identity.
            set
            {
                if (mTargetPathMode != value)
                {
                    mTargetPathMode = value;
                    if (Initialized && !PrvDisposing && !DesignMode && !Medulla.IsInDesigner)
                    {
                        UpdateGlobalTranscodeIdentity();
                        OnTargetPathModeChanged(EventArgs.Empty);
                    }
                }
            }
        }
        #endregion

        #region TargetDirectoryPath
        string mTargetDirectoryPath = "";

        /// <summary>
        /// Used only in ExtraTragetPath mode and for that mode's drive check before a run, but it
        /// is always part of the identity string.
        /// </summary>
        [Category("Target"), DefaultValue("")]
        public string TargetDirectoryPath
        {
            get
            {
                return mTargetDirectoryPath;
            }
            set
            {
                if (mTargetDirectoryPath != value)
                {
                    mTargetDirectoryPath = value;
                    if (Initialized && !PrvDisposing && !DesignMode && !Medulla.IsInDesigner)
                    {
                        UpdateGlobalTranscodeIdentity();
                        OnTargetDirectoryPathChanged(EventArgs.Empty);
                    }
                }
            }
        }
        #endregion


        #region TryoutFilenameExtension
        /// <summary>
        /// Suffix used only in tryout mode. With source "C:\v\clip.mov", IntoSourcePath, tryout on
        /// and the defaults, the target becomes "C:\v\clip-tryout-new.mp4".
        /// </summary>
        string mTryoutFileNameExtension = "tryout";
        [Category("Target"), DefaultValue(typeof(string), "tryout")]
        public string TryoutFileNameExtension
        {
            get
            {
                return mTryoutFileNameExtension;
            }
            set
            {
                mTryoutFileNameExtension = value;
            }
        }
        #endregion
        #region NewFileNameExtension

        /// <summary>
        /// Appended in the IntoSourcePath and SystemTemp modes, but not in ExtraTragetPath mode,
        /// where the target base name is the source base name plus only the tryout suffix.
        /// </summary>
        string mNewFileNameExtension = "new";

        [Category("Target"), DefaultValue(typeof(string), "new")]
        public string NewFileNameExtension
        {
            get
            {
                return mNewFileNameExtension;
            }
            set
            {
                mNewFileNameExtension = value;
            }
        }
        #endregion
        #region Removexisting
        bool mRemoveExistsFiles = true;

        /// <summary>
        /// When true, existing targets are deleted before a per-file run, possibly after
        /// confirmation, and the partial output of an aborted transcoder is deleted. When false, a
        /// per-file run skips each task whose target file already exists.
        /// </summary>
        [Category("Target"), DefaultValue(typeof(bool), "true"), Description("Vorhandene Zieldateien überschreiben. Bei False werden vorhandene Dateien nicht neu berechnet.")]
        public bool RemoveExistsFiles
        {
            get
            {
                return mRemoveExistsFiles;
            }
            set
            {
                mRemoveExistsFiles = value;
            }
        }

        #endregion
        #region WriteOutputFile
        bool mWriteOutputFile = true;

        /// <summary>
        /// When false, transcoders are not run, their durations are left out of the progress total,
        /// and no file checks or deletions take place. Pre-actions still run.
        /// </summary>
        [Category("Target"), DefaultValue(typeof(bool), "true"), Description("Zieldatei wirklich erstellen")]
        public bool WriteOutputFile
        {
            get
            {
                return mWriteOutputFile;
            }
            set
            {
                mWriteOutputFile = value;
            }
        }
        #endregion
        #region AskDeleteFile
        bool mAskDeleteFile = true;

        /// <summary>
        /// Only asked when RemoveExistsFiles is true and at least one target exists. Choosing
        /// Cancel aborts the start without deleting anything.
        /// </summary>
        [Category("Target"), DefaultValue(typeof(bool), "true"), Description("Rückfrage vor dem Löschen von vorhandenen Zieldateien anzeigen.")]
        public bool AskDeleteFile
        {
            get
            {
                return mAskDeleteFile;
            }
            set
            {
                mAskDeleteFile = value;
            }
        }
        #endregion

        #region ClearTargetBin
        bool mClearTargetBin = false;

        /// <summary>
        /// Start clears TargetClips before it builds any tasks when this is set.
        /// </summary>
        [Category("Target"), DefaultValue(typeof(bool), "false"), Description("TargetBin vor jeder Berechnung komplett leeren")]
        public bool ClearTargetBin
        {
            get
            {
                return mClearTargetBin;
            }
            set
            {
                mClearTargetBin = value;
            }
        }
        #endregion
        #region Profile
        MediaTranscodeProfile mProfile;

        [Category("Target"), DefaultValue(typeof(MediaTranscodeProfile), "Wysiwyg")]
        public MediaTranscodeProfile Profile
        {
            get
            {
                return mProfile;
            }
            // Besides the identity and ProfileChanged, the profile is mirrored into the encode
            // settings as its Guid, and EncodeSettingsChanged fires only if that Guid differs. The
            // field is written directly, not through EncodeMovieSettings, so control does not loop
            // back into this setter.
            set
            {
                if (mProfile != value)
                {
                    mProfile = value;
                    if (Initialized && !PrvDisposing && !DesignMode && !Medulla.IsInDesigner)
                    {
                        UpdateGlobalTranscodeIdentity();
                        OnProfileChanged(EventArgs.Empty);
                        var p = EncodeProfileFrom(mProfile);
                        if (mEncodeMovieSettings.EncodeProfile != p)
                        {
                            mEncodeMovieSettings.EncodeProfile = p;
                            OnEncodeSettingsChanged(EventArgs.Empty);
                        }
                    }
                }
            }
        }
        #endregion

        #region DefaultTranscoder

        /// <summary>
        /// Used by CreateDefaultTranscoder only when no CreateClipTranscoder handler is attached.
        /// </summary>
        public enum DefaultTranscoderType
        {
            Dummy = 0,
            Simple = 1
        }

        DefaultTranscoderType mDefaultTranscoder;

        [Category("Target"), DefaultValue(typeof(DefaultTranscoderType), "Dummy")]
        public DefaultTranscoderType DefaultTranscoder
        {
            get { return mDefaultTranscoder; }
            set { mDefaultTranscoder = value; }
        }

        #endregion

        #region CreateSingleFiles

        bool mCreateSingleFiles = true;
        /// <summary>
        /// Must agree with Start's argument: true for per-clip files started without a monolithic
        /// file name, false when one is given. Otherwise Start throws.
        /// </summary>
        [Category("Target"), DefaultValue(true)]
        [Description("Legt fest, dass für jeden Clip ein extra Target-File erstellt wird. Ansonsten wird ein gemeinsames Target-File verwendet.")]
        public bool CreateSingleFiles
        {
            get { return mCreateSingleFiles; }
            set
            {
                if (mCreateSingleFiles != value)
                {
                    mCreateSingleFiles = value;
                    if (Initialized)
                    {
                        OnCreateSingleFilesChanged(EventArgs.Empty);
                    }
                }
            }
        }

        #endregion
        #region UseSourceFileDateStamp

        bool mUseSourceFileDateStamp;
        /// <summary>
        /// When set, each per-file task whose target exists after its run receives the source
        /// file's creation and last-write UTC times.
        /// </summary>
        [Category("Target"), DefaultValue(false)]
        [Description("Dem Target-File den Datestamp des Source-Files zuweisen")]
        public bool UseSourceFileDateStamp
        {
            get { return mUseSourceFileDateStamp; }
            set
            {
                if (mUseSourceFileDateStamp != value)
                {
                    mUseSourceFileDateStamp = value;
                    if (Initialized)
                    {
                        OnUseSourceFileDateStampChanged(EventArgs.Empty);
                    }
                }
            }
        }

        #endregion

        #region TargetCryptType, TargetCryptKey
        Guid mTargetCryptType = Guid.Empty;

        /// <summary>
        /// A non-empty Guid makes BuildTranscoderTasks stamp this value and TargetCryptKey on every
        /// target clip, while Guid.Empty leaves the target clips' crypt fields untouched. Both
        /// values are part of the identity string.
        /// </summary>
        [Category("Target"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Guid TargetCryptType
        {
            get
            {
                return mTargetCryptType;
            }
            set
            {
                if (mTargetCryptType != value)
                {
                    mTargetCryptType = value;
                    if (Initialized && !PrvDisposing && !DesignMode && !Medulla.IsInDesigner)
                    {
                        UpdateGlobalTranscodeIdentity();
                    }
                }
            }
        }

        string mTargetCryptKey = "";
        [Category("Target"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string TargetCryptKey
        {
            get
            {
                return mTargetCryptKey;
            }
            set
            {
                if (mTargetCryptKey != value)
                {
                    mTargetCryptKey = value;
                    if (Initialized && !PrvDisposing && !DesignMode && !Medulla.IsInDesigner){
                        UpdateGlobalTranscodeIdentity();
                    }
                }
            }
        }

        #endregion
        #region Pictures and VideoContainerFormat
        public enum ContainerFormatType
        {
            Unknown = 0,
            JPG = 1,
            MP4 = 2,
            MOV = 3,
            AVI = 4
        }

        /// <summary>
        /// GetTargetFileName uses this suffix when the source clip's stream info reports fewer than
        /// two frames.
        /// </summary>
        MediaTranscodeServiceComponent.ContainerFormatType mPictureContainerFormat = MediaTranscodeServiceComponent.ContainerFormatType.JPG;

        [Category("Target")]
        [DefaultValue(typeof(ContainerFormatType), "JPG")]
        public MediaTranscodeServiceComponent.ContainerFormatType PictureContainerFormat
        {
            get
            {
                return mPictureContainerFormat;
            }
            set
            {
                if (mPictureContainerFormat != value)
                {
                    mPictureContainerFormat = value;
                    if (Initialized && !PrvDisposing && !DesignMode && !Medulla.IsInDesigner)
                    {
                        UpdateGlobalTranscodeIdentity();
                        OnPictureContainerFormatChanged(EventArgs.Empty);
                    }
                }
            }
        }

        MediaTranscodeServiceComponent.ContainerFormatType mVideoContainerFormat = MediaTranscodeServiceComponent.ContainerFormatType.MP4;

        [Category("Target"), DefaultValue(typeof(ContainerFormatType), "MP4")]
        public MediaTranscodeServiceComponent.ContainerFormatType VideoContainerFormat
        {
            get
            {
                return mVideoContainerFormat;
            }
            // Besides the identity and its own event, the format is mirrored into the encode
            // settings' container Guid, and EncodeSettingsChanged fires only when that Guid
            // differs.
            set
            {
                if (mVideoContainerFormat != value)
                {
                    mVideoContainerFormat = value;
                    if (Initialized && !PrvDisposing && !DesignMode && !Medulla.IsInDesigner)
                    {
                        UpdateGlobalTranscodeIdentity();
                        OnVideoContainerFormatChanged(EventArgs.Empty);
                        var p = ContainerFormatFrom(mVideoContainerFormat);
                        if (mEncodeMovieSettings.Container != p)
                        {
                            mEncodeMovieSettings.Container = p;
                            OnEncodeSettingsChanged(EventArgs.Empty);
                        }
                    }
                }
            }
        }

        MediaEncodeSettings.DepthFormat mPixelDepthFormat = MediaEncodeSettings.DepthFormat.Int8;
        /// <summary>
        /// Has no event and a private setter. It changes only when EncodeMovieSettings is assigned
        /// while initialized with the gate at zero.
        /// </summary>
        public MediaEncodeSettings.DepthFormat PixelDepthFormat
        {
            get
            {
                return mPixelDepthFormat;
            }
            private set
            {
                mPixelDepthFormat = value;
            }
        }
        #endregion

        #region EncodeMovieSettings
        MediaEncodeSettings mEncodeMovieSettings = MediaEncodeSettings.Default;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MediaEncodeSettings EncodeMovieSettings
        {
            get
            {
                return mEncodeMovieSettings;
            }
            // Assigning new settings pushes the identity, raises EncodeSettingsChanged and then
            // derives VideoContainerFormat, Profile and PixelDepthFormat from them. A recognised
            // container or profile Guid maps back to the same Guid, so the derived setters raise
            // no second EncodeSettingsChanged. An unrecognised Guid maps to Unknown, and if that
            // changes the derived property, the settings' Guid is rewritten to Guid.Empty. During
            // BeginInit/EndInit the derived properties are left as they were.
            set
            {
                if (mEncodeMovieSettings != value)
                {
                    mEncodeMovieSettings = value;
                    if (Initialized && DisableNotityCount == 0)
                    {
                        UpdateGlobalTranscodeIdentity();
                        OnEncodeSettingsChanged(EventArgs.Empty);
                        VideoContainerFormat = ContainerFormatFrom(value.Container);
                        Profile = EncodeProfileFrom(value.EncodeProfile);
                        PixelDepthFormat = value.PixelDepth;
                    }
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MediaEncodeSettings EncodePictureSettings
        {
            // Starts from the movie settings, clears both codec Guids, disables audio and forces
            // video on. CreateTranscoder passes these settings when the target file extension maps
            // to JPG.
            get
            {
                MediaEncodeSettings set = mEncodeMovieSettings;
                set.AudioCodec = Guid.Empty;
                set.VideoCodec = Guid.Empty;
                set.AudioEnabled = false;
                set.VideoEnabled = true;
                return set;
            }
        }

        MediaEncodeSettings mDefaultEncodeMovieSettings = MediaEncodeSettings.Default;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MediaEncodeSettings DefaultEncodeMovieSettings
        {
            get
            {
                return mDefaultEncodeMovieSettings;
            }
            // Fallback used by MediaEncodeSettings.Load, by the failed read when useDefaults is
            // true, and by ResetPersistentEncodeSettings.
            set
            {
                if (mDefaultEncodeMovieSettings != value)
                {
                    mDefaultEncodeMovieSettings = value;
                    if (Initialized && DisableNotityCount == 0)
                    {
                        OnEncodeSettingsChanged(EventArgs.Empty);
                    }
                }
            }
        }
        #endregion
        #endregion
        #region Request
        IMediaExportClipRequest mExportClipRequest;

        /// <summary>
        /// When set, this object creates each target clip, decides whether a clip still needs
        /// transcoding, receives TranscodeFinished and holds the export identity. When null, a
        /// plain MediaClip is used and only the target file's existence matters, in
        /// UpdateTranscodeRequired alone.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), Category("Request")]
        public IMediaExportClipRequest ExportClipRequest
        {
            get
            {
                return mExportClipRequest;
            }
            set
            {
                if (mExportClipRequest != value)
                {
                    mExportClipRequest = value;
                    if (Initialized && !PrvDisposing && !DesignMode && !Medulla.IsInDesigner)
                    {
                        UpdateGlobalTranscodeIdentity();
                    }
                }
            }
        }
        #endregion
        #region Config

        private static readonly string RegistryRootPath = "MediaTranscodeServiceComponent"; // IMPORTANT! Don't change this without change the registry value

        string mRegistryPersistentPath = null;

        [Category("Config")]
        public string RegistryPersistentPath
        {
            // The getter falls back to the fixed root name. The setter stores null for an empty
            // value or for the root name itself, so ShouldSerializeRegistryPersistentPath stays
            // false and the designer writes nothing for the default.
            get
            {
                if (!string.IsNullOrEmpty(mRegistryPersistentPath))
                {
                    return mRegistryPersistentPath;
                }
                return RegistryRootPath;
            }
            set
            {
                if (string.IsNullOrEmpty(value) || value == RegistryRootPath)
                {
                    value = null;
                }
                mRegistryPersistentPath = value;
            }
        }

        /// <summary>
        /// ResetRegistryPersistentPath and ShouldSerializeRegistryPersistentPath follow the
        /// Reset/ShouldSerialize naming that the component model designer looks up by reflection
        /// for this property.
        /// </summary>
        public void ResetRegistryPersistentPath()
        {
            mRegistryPersistentPath = null;
        }

        private bool ShouldSerializeRegistryPersistentPath()
        {
            return !string.IsNullOrEmpty(mRegistryPersistentPath);
        }

        #endregion
        #endregion
        #region funktions
        /// <summary>
        /// Returns a "description|pattern" pair in FileDialog Filter syntax, and an empty string
        /// for Unknown. Any value outside the enum throws NotSupportedException.
        /// </summary>
        public static string FileDialogFilterTextOf(ContainerFormatType fmt)
        {
            switch (fmt)
            {
                case ContainerFormatType.Unknown: return "";
                case ContainerFormatType.JPG: return "Jpeg|*.jpg";
                case ContainerFormatType.MP4: return "MP4|*.mp4";
                case ContainerFormatType.MOV: return "Quicktime|*.mov";
                case ContainerFormatType.AVI: return "AVI|*.avi";
                default: throw new NotSupportedException("Format");
            }
        }

        /// <summary>
        /// Returns the suffix without its dot, since callers add the dot. Unknown gives an empty
        /// string, and values outside the enum throw.
        /// </summary>
        public static string SuffixOf(ContainerFormatType fmt)
        {
            switch (fmt)
            {
                case ContainerFormatType.Unknown: return "";
                case ContainerFormatType.JPG: return "jpg";
                case ContainerFormatType.MP4: return "mp4";
                case ContainerFormatType.MOV: return "mov";
                case ContainerFormatType.AVI: return "avi";
                default: throw new NotSupportedException("Format");
            }
        }

        #region ContainerFormatFromSuffix
        /// <summary>
        /// Strips at most one leading dot and compares against each known suffix without regard to
        /// case. ".MP4" becomes "MP4" and then MP4, while "" (as returned by Path.GetExtension for
        /// a name without extension) or "mkv" stay Unknown.
        /// </summary>
        public static ContainerFormatType ContainerFormatFromSuffix(string suffix)
        {
            ContainerFormatType result = ContainerFormatType.Unknown;

            ContainerFormatType[] fmts = new ContainerFormatType[] { ContainerFormatType.AVI, MediaTranscodeServiceComponent.ContainerFormatType.JPG, ContainerFormatType.MOV, ContainerFormatType.MP4 };

            if (suffix.Length > 0 && suffix[0] == '.')
            {
                suffix = suffix.Substring(1);
            }

            foreach (ContainerFormatType fmt in fmts)
            {
                if (string.Equals(SuffixOf(fmt), suffix, StringComparison.CurrentCultureIgnoreCase))
                {
                    result = fmt;
                    break;
                }
            }
            return result;
        }
        #endregion

        #region Other funktions
        /// <summary>
        /// Only JPG counts as a single image. CreateTranscoder uses this to choose the picture
        /// settings over the movie settings.
        /// </summary>
        public static bool IsSingleImage(ContainerFormatType type)
        {
            return type == ContainerFormatType.JPG;
        }
        #endregion

        #region EncodeProfileFrom
        /// <summary>
        /// Wysiwyg maps to the NormalMedium Guid, FullQualityWithMPEG2Proxy to NormalLow and
        /// HighQuality to NormalHigh. Every other profile gives Guid.Empty. The overload below
        /// reverses the mapping and returns Unknown for an unmatched Guid.
        /// </summary>
        public static Guid EncodeProfileFrom(MediaTranscodeProfile m)
        {
            switch (m)
            {
                case MediaTranscodeProfile.Wysiwyg: return MediaParam.MediaObjectValue_EncodeProfile_NormalMedium;
                case MediaTranscodeProfile.FullQualityWithMPEG2Proxy: return MediaParam.MediaObjectValue_EncodeProfile_NormalLow;
                case MediaTranscodeProfile.HighQuality: return MediaParam.MediaObjectValue_EncodeProfile_NormalHigh;
            }
            return Guid.Empty;
        }

        public static MediaTranscodeProfile EncodeProfileFrom(Guid id)
        {
            if (id == MediaParam.MediaObjectValue_EncodeProfile_NormalMedium) return MediaTranscodeProfile.Wysiwyg;
            if (id == MediaParam.MediaObjectValue_EncodeProfile_NormalHigh) return MediaTranscodeProfile.HighQuality;
            if (id == MediaParam.MediaObjectValue_EncodeProfile_NormalLow) return MediaTranscodeProfile.FullQualityWithMPEG2Proxy;
            return MediaTranscodeProfile.Unknown;
        }

        /// <summary>
        /// Uses the same grouping as EncodeProfileFrom, with the medium, low and high labels.
        /// Profiles outside the three get an empty string.
        /// </summary>
        public static string EncodeProfileText(MediaTranscodeProfile m)
        {
            switch (m)
            {
                case MediaTranscodeProfile.Wysiwyg: return Localize.ListOption_Medium_14500D74AA4248B5AF364477BFE18DC1;
                case MediaTranscodeProfile.FullQualityWithMPEG2Proxy: return Localize.ListOption_Low_2461427BDF3244F78B7CC06A0E93D7DD;
                case MediaTranscodeProfile.HighQuality: return Localize.ListOption_High_5C2ADF6DE71047BF9DE1A33BF94AE0F9;
            }
            return "";
        }
        #endregion

        #region ContainerFormatFrom
        /// <summary>
        /// Maps each known container format to its MediaParam container Guid and Unknown to
        /// Guid.Empty. The Guid overload reverses this mapping with Unknown as the fallback.
        /// </summary>
        static Guid ContainerFormatFrom(MediaTranscodeServiceComponent.ContainerFormatType m)
        {
            switch (m)
            {
                case MediaTranscodeServiceComponent.ContainerFormatType.JPG: return MediaParam.MediaContainerType_JPEG;
                case MediaTranscodeServiceComponent.ContainerFormatType.MOV: return MediaParam.MediaContainerType_MOV;
                case MediaTranscodeServiceComponent.ContainerFormatType.MP4: return MediaParam.MediaContainerType_MP4;
                case MediaTranscodeServiceComponent.ContainerFormatType.AVI: return MediaParam.MediaContainerType_AVI;
            }
            return Guid.Empty;
        }

        static MediaTranscodeServiceComponent.ContainerFormatType ContainerFormatFrom(Guid id)
        {
            if (id == MediaParam.MediaContainerType_JPEG) return MediaTranscodeServiceComponent.ContainerFormatType.JPG;
            if (id == MediaParam.MediaContainerType_MOV) return MediaTranscodeServiceComponent.ContainerFormatType.MOV;
            if (id == MediaParam.MediaContainerType_MP4) return MediaTranscodeServiceComponent.ContainerFormatType.MP4;
            if (id == MediaParam.MediaContainerType_AVI) return MediaTranscodeServiceComponent.ContainerFormatType.AVI;
            return MediaTranscodeServiceComponent.ContainerFormatType.Unknown;
        }

        #endregion


        #region SetProgress
        /// <summary>
        /// Writes both fields directly, each only when it moves by more than 0.001, and raises
        /// ProgressChanged at most once per call. For example, going from 0.5000 to 0.5004 raises
        /// nothing, while 0.5000 to 0.5020 raises one event even if both values moved.
        /// </summary>
        private void SetProgress(float total, float local)
        {
            float eps = 0.001f;
            bool notify = false;
            if (Math.Abs(mProgressTotal - total) > eps)
            {
                mProgressTotal = total;
                notify = true;
            }
            if (Math.Abs(mProgressLocal - local) > eps)
            {
                mProgressLocal = local;
                notify = true;
            }
            if (notify)
            {
                OnProgressChanged(EventArgs.Empty);
            }
        }
        #endregion

        #region Link to BindServices
        /// <summary>
        /// Without a source bin, only LinkedToExportBinService mode yields clips, and every other
        /// mode clears both collections. With a bin, each mode sets both collections, and None
        /// falls through to the clearing at the end. LinkedToExportBinService with a bin but
        /// without a service leaves both collections as they were.
        /// </summary>
        void UpdateSourceClipsLinking()
        {
            if (SourceMediaBin == null)
            {
                if (ExportBinService != null && SourceClipsLinkedTo == BinClipsLinking.LinkedToExportBinService)
                {
                    SourceClips = ExportBinService.SourceClips;
                    SelectedSourceClips = null;
                    return;
                }
                SourceClips = null;
                SelectedSourceClips = null;
                return;
            }
            switch (SourceClipsLinkedTo)
            {
                case MediaTranscodeServiceComponent.BinClipsLinking.None:
                    break;
                case MediaTranscodeServiceComponent.BinClipsLinking.BinClips:
                    SourceClips = SourceMediaBin.BinClips;
                    SelectedSourceClips = SourceMediaBin.SelectedClips;
                    return;
                case MediaTranscodeServiceComponent.BinClipsLinking.SelectedClips:
                    SelectedSourceClips = null;
                    SourceClips = SourceMediaBin.SelectedClips;
                    return;
                case MediaTranscodeServiceComponent.BinClipsLinking.CaretClip:
                    SelectedSourceClips = null;
                    SourceClips = SourceMediaBin.BinCaretClips;
                    return;
                case MediaTranscodeServiceComponent.BinClipsLinking.LinkedToExportBinService:
                    if (ExportBinService != null)
                    {
                        SourceClips = ExportBinService.SourceClips;
                        SelectedSourceClips = SourceMediaBin.SelectedClips;
                    }
                    return;
            }
            SourceClips = null;
            SelectedSourceClips = null;
        }


        /// <summary>
        /// Mirrors UpdateSourceClipsLinking for TargetClips, without a watched selection. None
        /// clears the target, and LinkedToExportBinService with a bin but without a service leaves
        /// TargetClips unchanged.
        /// </summary>
        void UpdateTargetClipsLinking()
        {
            if (TargetMediaBin == null)
            {
                if (ExportBinService != null && TargetClipsLinkedTo == BinClipsLinking.LinkedToExportBinService)
                {
                    TargetClips = ExportBinService.TargetClips;
                    return;
                }
                TargetClips = null;
                return;
            }
            switch (TargetClipsLinkedTo)
            {
                case MediaTranscodeServiceComponent.BinClipsLinking.None:
                    break;
                case MediaTranscodeServiceComponent.BinClipsLinking.BinClips:
                    TargetClips = TargetMediaBin.BinClips;
                    return;
                case MediaTranscodeServiceComponent.BinClipsLinking.SelectedClips:
                    TargetClips = TargetMediaBin.SelectedClips;
                    return;
                case MediaTranscodeServiceComponent.BinClipsLinking.CaretClip:
                    TargetClips = TargetMediaBin.BinCaretClips;
                    return;
                case MediaTranscodeServiceComponent.BinClipsLinking.LinkedToExportBinService:
                    if (ExportBinService != null) TargetClips = ExportBinService.TargetClips;
                    return;
            }
            TargetClips = null;
        }
        #endregion

        #region Transcoding
        /// <summary>
        /// Builds the target name from the source clip's OutputFileName and the current mode, then
        /// appends the picture suffix for sources with fewer than two frames and the video suffix
        /// otherwise. Missing stream info counts as video. BuildTranscoderTasks loads stream info
        /// before naming.
        /// </summary>
        private string GetTargetFileName(MediaClip clip)
        {
            string filename;
            string tryoutPost = TryoutMode ? "-" + TryoutFileNameExtension : "";
            string newPost = "-" + NewFileNameExtension;
            string sourceFilename = clip.OutputFileName;
            switch (TargetPathMode)
            {
                case TargetPathModeType.ExtraTragetPath:
                    filename = Path.Combine(TargetDirectoryPath, Path.GetFileNameWithoutExtension(sourceFilename) + tryoutPost);
                    break;
                case TargetPathModeType.SystemTemp:
                    filename = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(sourceFilename) + tryoutPost + newPost);
                    break;
                case TargetPathModeType.IntoSourcePath:
                default:
                    filename = Path.Combine(Path.GetDirectoryName(sourceFilename), Path.GetFileNameWithoutExtension(sourceFilename) + tryoutPost + newPost);
                    break;
            }
            if (clip.VideoStreamInf != null && clip.VideoStreamInf.Duration.FrameNumber < 2)
            {
                filename += "." + MediaTranscodeServiceComponent.SuffixOf(PictureContainerFormat);
            }
            else
            {
                filename += "." + MediaTranscodeServiceComponent.SuffixOf(VideoContainerFormat);
            }
            return filename;
        }

        /// <summary>
        /// Dummy builds a plain MediaClipTranscoder for the two clips. Simple passes the profile
        /// Guid and the codec, enable and pixel-size fields of EncodeMovieSettings to
        /// MediaClipTranscoderShell.SimpleFrom.
        /// </summary>
        private MediaClipTranscoder CreateDefaultTranscoder(MediaClip sourceClip, MediaClip targetClip)
        {
            switch (DefaultTranscoder)
            {
                case DefaultTranscoderType.Dummy: return new MediaClipTranscoder(sourceClip, targetClip);
                case DefaultTranscoderType.Simple:
                    return MediaClipTranscoderShell.SimpleFrom(sourceClip, targetClip, EncodeProfileFrom(Profile), EncodeMovieSettings.VideoEnabled, EncodeMovieSettings.AudioEnabled, EncodeMovieSettings.VideoCodec, EncodeMovieSettings.AudioCodec, EncodeMovieSettings.PixelSize);
            }
            return new MediaClipTranscoder(sourceClip, targetClip);
        }

        /// <summary>
        /// The target format comes from the target clip's file extension, so a ".jpg" target gets
        /// EncodePictureSettings. Without a handler, the default transcoder is used and there is no
        /// pre-action. If a handler leaves Transcoder null, the task still returns, and
        /// BuildTranscoderTasks moves that clip to the ready list.
        /// </summary>
        private MediaTranscodeServiceComponent.TranscodeTask CreateTranscoder(MediaClip sourceClip, MediaClip targetClip, MediaClipMonolithicTranscoder monolithicTranscoder)
        {
            MediaTranscodeServiceComponent.ContainerFormatType targetFormat = ContainerFormatFromSuffix(Path.GetExtension(targetClip.OutputFileName));
            MediaTranscodeServiceComponent.TranscodeTask task = new MediaTranscodeServiceComponent.TranscodeTask();

            CreateClipTranscoderEventArgs eh = new CreateClipTranscoderEventArgs(sourceClip, targetClip, IsSingleImage(targetFormat) ? EncodePictureSettings : EncodeMovieSettings, Profile, monolithicTranscoder, TryoutMode);

            if (EhCreateClipTranscoder == null)
            {
                eh.Transcoder = CreateDefaultTranscoder(sourceClip, targetClip);
            }
            else
            {
                OnCreateClipTranscoder(eh);
            }
            task.Transcoder = eh.Transcoder;
            task.PreAction = eh.PreAction;
            return task;
        }

        /// <summary>
        /// Without a handler, an empty MediaClipMonolithicTranscoder is created. Otherwise the
        /// handler's result is returned unchecked, and Start throws if it is null.
        /// </summary>
        private MediaClipMonolithicTranscoder CreateMediaClipMonolithicTranscoder(string fileName)
        {
            MediaTranscodeServiceComponent.CreateMonolithicTranscoderEventArgs eh = new CreateMonolithicTranscoderEventArgs(fileName, EncodeMovieSettings, TryoutMode);
            if (EhCreateMonolithicTranscoder == null)
            {
                eh.Transcoder = new MediaClipMonolithicTranscoder();
            }
            else
            {
                OnCreateMonolithicTranscoder(eh);
            }
            return eh.Transcoder;
        }

        #region TranscoderTask

        /// <summary>
        /// Pairs a transcoder with an optional pre-action. Dispose disposes both and nulls the
        /// fields, so a second Dispose is harmless. Tasks are disposed once by the run loop and
        /// again by Start.
        /// </summary>
        public class TranscodeTask
        {
            public MediaClipTranscoder Transcoder;
            public MediaClipTranscoderExtraAction PreAction;

            public void Dispose()
            {
                if (PreAction != null)
                {
                    PreAction.Dispose();
                }
                if (Transcoder != null)
                {
                    Transcoder.Dispose();
                }
                PreAction = null;
                Transcoder = null;
            }
        }
        #endregion

        #region PerformFunctions

        /// <summary>
        /// The frame loop runs while the status is Running. At most about every 100 ms it maps the
        /// transcoder's progress into [start, start+length] and pumps messages with
        /// Application.DoEvents, which is how a Stop click gets processed. For example, start 0.25,
        /// length 0.5 and progress 0.4 give a total of 0.45 and a local value of 0.4.
        /// </summary>
        private void PerformTranscoding(MediaClipTranscoder transcoder, float startProgress, float lengthProgress)
        {
            ProgressTotal = startProgress;

            try
            {
                int timer = Environment.TickCount;

                transcoder.Begin();
                OnStatusChanged(EventArgs.Empty);

                while (CurrentStatus == ProcessStatus.Running)
                {
                    if (!transcoder.NextFrame())
                    {
                        break;
                    }
                    if (Environment.TickCount - timer > 100)
                    {
                        float progress = transcoder.Progress;
                        SetProgress(startProgress + (lengthProgress * progress), progress);
                        Application.DoEvents();
                        timer = Environment.TickCount;
                    }
                }
                // If the status is still Running, the loop ended because NextFrame returned false,
                // and the finally block finishes the output. Otherwise the transcoder is disposed
                // and nulled so that Finish is skipped, and the partial file is deleted only when
                // RemoveExistsFiles is set.
                if (CurrentStatus == ProcessStatus.Running)
                {
                    // finished: the finally block calls Finish()
                }
                else
                {
                    string remove = transcoder.TargetFileName;
                    transcoder.Dispose();
                    transcoder = null;
                    if (RemoveExistsFiles)
                    {
                        IOService.DeleteFile(remove);
                    }
                }
            }
            finally
            {
                // Finish runs both after normal completion and when an exception leaves the loop,
                // but not after the abort branch has nulled the local.
                if (transcoder != null)
                {
                    transcoder.Finish();
                }
            }
        }

        /// <summary>
        /// Same timed loop as PerformTranscoding, driven by MoveNext. On abort the action is
        /// aborted and disposed, and Finish is still called in the finally block in every case,
        /// including after that Dispose.
        /// </summary>
        private void PerformPreAction(MediaClipTranscoderExtraAction action, float startProgress, float lengthProgress)
        {
            ProgressTotal = startProgress;

            try
            {
                int timer = Environment.TickCount;

                action.Begin();

                while (CurrentStatus == ProcessStatus.Running)
                {
                    if (!action.MoveNext())
                    {
                        break;
                    }
                    if (Environment.TickCount - timer > 100)
                    {
                        float progress = action.Progress;
                        SetProgress(startProgress + (lengthProgress * progress), progress);
                        Application.DoEvents();
                        timer = Environment.TickCount;
                    }
                }
                if (CurrentStatus != ProcessStatus.Running)
                {
                    action.Abort();
                    action.Dispose();
                }
            }
            finally
            {
                action.Finish();
            }
        }
        #endregion

        #region TargetFile handling

        /// <summary>
        /// Returns the target file names that already exist, in task order. Every task needs a
        /// non-null Transcoder, which BuildTranscoderTasks guarantees for the tasks it returns.
        /// </summary>
        string[] GetExistsTargetFiles(TranscodeTask[] ttasks)
        {
            List<string> ret = new List<string>();
            string absTargetFilename;
            foreach (TranscodeTask ttask in ttasks)
            {
                absTargetFilename = ttask.Transcoder.TargetFileName;
                if (IOService.FileExists(absTargetFilename))
                {
                    ret.Add(absTargetFilename);
                }
            }
            return ret.ToArray();
        }

        /// <summary>
        /// Collects folders, not files: one entry per task whose target folder is missing or fails
        /// the write probe, so a shared folder can appear several times. Names without a directory
        /// part are skipped.
        /// </summary>
        string[] GetWrongTargetFiles(TranscodeTask[] ttasks)
        {
            List<string> ret = new List<string>();
            string absFilename;
            string absFilePath;
            foreach (TranscodeTask ttask in ttasks)
            {
                absFilename = ttask.Transcoder.TargetFileName;
                absFilePath = Path.GetDirectoryName(absFilename);
                if (!string.IsNullOrEmpty(absFilePath) && !IOService.WriteableFolder(absFilePath))
                {
                    ret.Add(absFilePath);
                }
            }
            return ret.ToArray();
        }

        /// <summary>
        /// Runs before a per-file transcode, and returning false cancels the run. With
        /// WriteOutputFile off it returns true at once. The checks come in order: drive
        /// (ExtraTragetPath only), then unwritable folders, then the optional overwrite
        /// confirmation, and only then the deletion. Any exception shows a message and cancels.
        /// </summary>
        private bool RemoveExistsTargetFiles(TranscodeTask[] ttasks)
        {
            if (!WriteOutputFile) { return true; }

            try
            {
                if (TargetPathMode == TargetPathModeType.ExtraTragetPath && !IOService.DriveAccessible(TargetDirectoryPath))
                {
                    MessageBox.Show(Localize.Dialog_ExportDriveNotAvailable_EE4963B4B6444101A77BA7160E2956AE + "\n\n" + Path.GetPathRoot(TargetDirectoryPath) + "\n\n(" + TargetDirectoryPath + ")", Localize.Title_Error_7866AE3950D24762939DF1163877635E, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                string[] wrongFiles = GetWrongTargetFiles(ttasks);
                string[] existsFiles = RemoveExistsFiles ? GetExistsTargetFiles(ttasks) : new string[0];

                string str;

                if (wrongFiles.Length > 0)
                {
                    // Lists at most ten entries. With twelve folders, the first ten are joined by
                    // newlines and "\n..." is appended.
                    str = string.Join("\n", wrongFiles, 0, Math.Min(10, wrongFiles.Length));
                    if (wrongFiles.Length > 10)
                    {
                        str += "\n...";
                    }

                    MessageBox.Show(Localize.Dialog_FolderProtectedOrInaccessible_C9786C091AF241049E48CD07DC92BBEC + "\n\n" + str, Localize.Title_Error_7866AE3950D24762939DF1163877635E, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }

                if (RemoveExistsFiles && AskDeleteFile && existsFiles.Length > 0)
                {
                    str = string.Join("\n", existsFiles, 0, Math.Min(10, existsFiles.Length));
                    if (existsFiles.Length > 10)
                    {
                        str += "\n...";
                    }
                    if (MessageBox.Show(Localize.Dialog_OverwriteFile_4DD86998496749E0A80E8F0AADFE416E + "\n\n" + str, Localize.Title_Information_58C9BE9A8F304891AFA16494DC05C8D8, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        return false;
                    }
                }

                string absTargetFilename;
                MediaClip delClip;
                // With RemoveExistsFiles set, each existing target file is deleted and a target
                // clip with the same file name is removed from TargetClips, so the run can add
                // fresh clips.
                foreach (TranscodeTask ttask in ttasks)
                {
                    absTargetFilename = ttask.Transcoder.TargetFileName;
                    if (RemoveExistsFiles)
                    {
                        if (IOService.FileExists(absTargetFilename))
                        {
                            IOService.DeleteFile(absTargetFilename);
                        }
                        if (TargetClips != null)
                        {
                            delClip = TargetClips.FindByFileName(absTargetFilename);
                            if (delClip != null)
                            {
                                TargetClips.Remove(delClip);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Medulla.VerboseException(ex);
                MessageBox.Show(ex.Message + "\n\n" + Localize.Dialog_ClosePrgsAndTryAgain_E6CA35FB15774C96BAA519AE7CD7B6E3, Localize.Title_Error_7866AE3950D24762939DF1163877635E, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Monolithic counterpart of RemoveExistsTargetFiles. It checks the drive of the file's
        /// folder and deletes an existing file without asking, and any failure returns false after
        /// a message.
        /// </summary>
        private bool DeleteExistsFile(string fileName)
        {
            if (!WriteOutputFile) { return true; }

            try
            {
                if (!IOService.DriveAccessible(Path.GetDirectoryName(fileName)))
                {
                    MessageBox.Show(Localize.Dialog_ExportDriveNotAvailable_EE4963B4B6444101A77BA7160E2956AE + "\n\n" + Path.GetPathRoot(fileName) + "\n\n(" + fileName + ")", Localize.Title_Error_7866AE3950D24762939DF1163877635E, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (IOService.FileExists(fileName))
                {
                    IOService.DeleteFile(fileName);
                }
            }
            catch (Exception ex)
            {
                Medulla.VerboseException(ex);
                MessageBox.Show(ex.Message + "\n\n" + Localize.Dialog_ClosePrgsAndTryAgain_E6CA35FB15774C96BAA519AE7CD7B6E3, Localize.Title_Error_7866AE3950D24762939DF1163877635E, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The only per-file action is copying the date stamps, and only when
        /// UseSourceFileDateStamp is set.
        /// </summary>
        private void PerformTargetFileAction(TranscodeTask task)
        {
            if (UseSourceFileDateStamp)
            {
                CopyFileDateStamp(task.Transcoder.SourceFileName, task.Transcoder.TargetFileName);
            }
        }

        #endregion

        #region GlobalTranscodeIdentity

        /// <summary>
        /// Joins the output-relevant settings with ';' in a fixed order, encodes the result as
        /// UTF-16 and passes it with this type's GUID to the export clip request. Every setter
        /// whose value is in the string calls this method on change. TryoutMode, the file name
        /// extensions and CreateSingleFiles are not in the string.
        /// </summary>
        void UpdateGlobalTranscodeIdentity()
        {
            if (ExportClipRequest != null)
            {
                string str =
                    TargetDirectoryPath + ";"
                    + TargetPathMode.ToString() + ";"
                    + Profile.ToString() + ";"
                    + PictureContainerFormat.ToString() + ";"
                    + VideoContainerFormat.ToString() + ";"
                    + EncodeMovieSettings.ToString() + ";"
                    + TargetCryptKey.ToString() + ";"
                    + TargetCryptType.ToString()
                    ;
                ExportClipRequest.SetExportIdentity(GetType().GUID, Encoding.Unicode.GetBytes(str), "MediaTranscodeServiceComponent Globals");
            }
        }

        #endregion

        #region TranscodeRequired
        /// <summary>
        /// Counts the source clips that need transcoding and sets TranscodeRequiredClipCount and
        /// TranscodeRequired. For each clip a throwaway target clip is built with the generated
        /// name and the cut points. With a request object, a clip is skipped only when the request
        /// says no transcode is needed and the file exists. Without one, an existing file alone is
        /// enough. Null SourceClips gives 0 and false.
        /// </summary>
        public void UpdateTranscodeRequired()
        {
            int exCount = 0;
            int trnsCount = 0;
            if (SourceClips != null)
            {
                bool anyTranscode;
                MediaClip targetClip;
                foreach (MediaClip clip in SourceClips)
                {
                    anyTranscode = true;
                    targetClip = null;
                    if (ExportClipRequest != null)
                    {
                        targetClip = ExportClipRequest.NewTranscodeTargetClipFrom(clip, GetTargetFileName(clip));
                    }
                    else
                    {
                        targetClip = new MediaClip();
                    }
                    targetClip.FileName = GetTargetFileName(clip);
                    targetClip.CutInTimeCode = clip.CutInTimeCode;
                    targetClip.CutOutTimeCode = clip.CutOutTimeCode;

                    if (ExportClipRequest == null)
                    {
                        if (IOService.FileExists(targetClip.FileName))
                        {
                            anyTranscode = false;
                        }
                    }
                    else if (!ExportClipRequest.TranscodeRequired(clip, targetClip) && IOService.FileExists(targetClip.FileName))
                    {
                        anyTranscode = false;
                    }

                    if (anyTranscode)
                    {
                        trnsCount++;
                    }
                    else
                    {
                        exCount++;
                    }
                }
            }
            TranscodeRequiredClipCount = trnsCount;
            TranscodeRequired = trnsCount > 0;
        }
        #endregion

        #region BuildTranscoderTasks
        /// <summary>
        /// Loads missing stream info from the clip's file through SuperMedia, disposes that object,
        /// and reports whether info is now present. It is used both before naming a source clip and
        /// to mark a finished target clip as Ready or Error.
        /// </summary>
        private bool ValidateVideoStreamInf(MediaClip clip)
        {
            if (clip.VideoStreamInf == null)
            {
                using (SuperMedia smf = SuperMedia.FromPath(clip.GetFullFileName()))
                {
                    if (smf != null)
                    {
                        clip.VideoStreamInf = smf.VideoStreamInf;
                    }
                }
            }
            return (clip.VideoStreamInf != null);
        }

        /// <summary>
        /// Copies creation and last-write times in UTC. Any failure is only logged, and the target
        /// keeps its own stamps.
        /// </summary>
        private void CopyFileDateStamp(string sourceFilename, string targetFileName)
        {
            try
            {
                var dat = File.GetCreationTimeUtc(sourceFilename);
                File.SetCreationTimeUtc(targetFileName, dat);

                dat = File.GetLastWriteTimeUtc(sourceFilename);
                File.SetLastWriteTimeUtc(targetFileName, dat);
            }
            catch (Exception ex)
            {
                Medulla.VerboseException(ex);
            }
        }

        /// <summary>
        /// For each source clip, this fills in stream info, builds the target clip, and applies the
        /// target name, crypt values and default cut points. It then decides between a task
        /// (returned only when it has a transcoder) and the ready list. MediaService.Waiting stays
        /// true for the whole loop and is reset in the finally block even if creation throws.
        /// </summary>
        public void BuildTranscoderTasks(IEnumerable<MediaClip> sourceClips, string monolithicTargetFileName, MediaClipMonolithicTranscoder monolithicTranscoder, out List<TranscodeTask> transcoderTasks, out List<MediaClip> readyClips)
        {
            transcoderTasks = new List<TranscodeTask>();
            readyClips = new List<MediaClip>();
            try
            {
                if (MediaService != null)
                {
                    MediaService.Waiting = true;
                }


                bool anyTranscode;
                MediaClip targetClip = null;
                TranscodeTask transcodeTask;
                foreach (MediaClip clip in sourceClips)
                {
                    anyTranscode = true;
                    targetClip = null;

                    ValidateVideoStreamInf(clip);

                    if (ExportClipRequest != null)
                    {
                        targetClip = ExportClipRequest.NewTranscodeTargetClipFrom(clip, GetTargetFileName(clip)); 
                    }
                    else
                    {
                        targetClip = new MediaClip();
                    }


                    targetClip.CutInTimeCode = clip.CutInTimeCode;
                    targetClip.CutOutTimeCode = clip.CutOutTimeCode;

                    // A monolithic file name is given to every target clip, so all of them name
                    // the same shared file.
                    if (string.IsNullOrEmpty(monolithicTargetFileName))
                    {
                        targetClip.FileName = GetTargetFileName(clip);
                    }
                    else
                    {
                        targetClip.FileName = monolithicTargetFileName;
                    }

                    if (TargetCryptType != Guid.Empty)
                    {
                        targetClip.CryptType = TargetCryptType;
                        targetClip.CryptKey = TargetCryptKey;
                    }

                    // A disabled cut-in becomes zero seconds on the frame-rate time base, and a
                    // disabled cut-out becomes the full stream duration. The guards skip a zero or
                    // negative rate or duration, so a bad stream header leaves the cut points
                    // disabled.
                    if (clip.VideoStreamInf != null)
                    {
                        if (targetClip.CutInTimeCode == TimeCode.Disabled && clip.VideoStreamInf.FrameRate.Num > 0 && clip.VideoStreamInf.FrameRate.Den > 0)
                        {
                            targetClip.CutInTimeCode = TimeCode.FromRoundSeconds(0, clip.VideoStreamInf.FrameRate.Inverse);
                        }
                        if (targetClip.CutOutTimeCode == TimeCode.Disabled && clip.VideoStreamInf.Duration.Value > 0 && clip.VideoStreamInf.Duration.Step > 0 && clip.VideoStreamInf.Duration.Scale > 0)
                        {
                            targetClip.CutOutTimeCode = clip.VideoStreamInf.Duration;
                        }
                    }

                    // In monolithic mode every clip is transcoded, since each one goes into the
                    // shared file. Otherwise a clip becomes ready only when a request object says
                    // no transcode is needed and the target exists. Without a request object every
                    // clip gets a task here, and existing files are handled later through
                    // RemoveExistsFiles.
                    if (monolithicTranscoder != null)
                    {
                        anyTranscode = true;
                    }
                    else if (ExportClipRequest != null && !ExportClipRequest.TranscodeRequired(clip, targetClip) && IOService.FileExists(targetClip.FileName))
                    {
                        anyTranscode = false;
                    }

                    if (anyTranscode)
                    {
                        transcodeTask = CreateTranscoder(clip, targetClip, monolithicTranscoder);

                        if (transcodeTask != null && transcodeTask.Transcoder != null)
                        {
                            transcoderTasks.Add(transcodeTask);
                        }
                        else
                        {
                            readyClips.Add(targetClip);
                        }
                    }
                    else
                    {
                        readyClips.Add(targetClip);
                    }
                }
            }
            finally
            {
                if (MediaService != null)
                {
                    MediaService.Waiting = false;
                }
            }
        }

        /// <summary>
        /// Builds tasks in per-file mode and returns only their transcoders, in task order. The
        /// ready clips and any pre-actions are not returned, and the caller owns the returned
        /// transcoders.
        /// </summary>
        public MediaClipTranscoder[] CreateTranscoders(IEnumerable<MediaClip> sourceClips)
        {
            List<TranscodeTask> transcoderTasks;
            List<MediaClip> readyClips;
            BuildTranscoderTasks(sourceClips, null, null, out transcoderTasks, out readyClips);

            MediaClipTranscoder[] transcoders = new MediaClipTranscoder[transcoderTasks.Count];
            int i = transcoders.Length;
            while (--i >= 0)
            {
                transcoders[i] = transcoderTasks[i].Transcoder;
            }
            return transcoders;
        }
        #endregion
        #region Performs
        /// <summary>
        /// Throws if a run is active and returns without events for a null or empty array. Progress
        /// uses the summed durations as its divisor. For example, task one with transcode 30 and
        /// task two with a 10-unit pre-action and transcode 10 give a divisor of 50. The phases
        /// then start at 0, 0.6 and 0.8, with lengths 0.6, 0.2 and 0.2.
        /// </summary>
        public void PerformTranscoding(TranscodeTask[] transcoderTasks, MediaClipMonolithicTranscoder MonolithicTranscoder)
        {
            if (CurrentStatus == ProcessStatus.Running)
            {
                throw new Exception("Transcoding already performing");
            }
            if (transcoderTasks == null || transcoderTasks.Length <= 0)
            {
                return;
            }

            CurrentStatus = ProcessStatus.Running;

            OnBeginTranscoding(EventArgs.Empty);
            try
            {
                ProgressTotal = 0;

                float totalProgressDivisor = 0;
                float localProgressDuration = 0;
                foreach (TranscodeTask transcoderTask in transcoderTasks)
                {
                    if (WriteOutputFile && transcoderTask.Transcoder != null)
                    {
                        totalProgressDivisor += transcoderTask.Transcoder.Duration;
                    }
                    if (transcoderTask.PreAction != null)
                    {
                        totalProgressDivisor += transcoderTask.PreAction.Duration;
                    }
                }

                // The shared monolithic transcoder, or null, is attached to every task's
                // transcoder before any task runs.
                foreach (TranscodeTask transcoderTask in transcoderTasks)
                {
                    if (WriteOutputFile && transcoderTask.Transcoder != null)
                    {
                        transcoderTask.Transcoder.MonolithicTranscoder = MonolithicTranscoder;
                    }
                }

                ProgressTotalClipCount = transcoderTasks.Length;
                int i;
                bool createFile;
                bool validTargetFile;
                for (i = 0; i < transcoderTasks.Length; i++)
                {
                    ProgressCurrentClipNumber = i + 1;
                    if (CurrentStatus != ProcessStatus.Running)
                    {
                        break;
                    }

                    // In per-file mode with output on, an existing target is skipped when
                    // RemoveExistsFiles is false. Files deleted earlier by RemoveExistsTargetFiles
                    // no longer exist, so their tasks run. A skipped task is not disposed inside
                    // this loop.
                    createFile = true;
                    if (CreateSingleFiles && WriteOutputFile)
                    {
                        if (IOService.FileExists(transcoderTasks[i].Transcoder.TargetFileName))
                        {
                            if (!RemoveExistsFiles)
                            {
                                createFile = false;
                            }
                        }
                    }

                    if (createFile)
                    {
                        try
                        {
                            // The transcoder is published before the pre-action runs, so the
                            // current-clip properties are available during the pre-action while
                            // CurrentProcessingType reports PreAction.
                            ProcessingTranscoder = transcoderTasks[i].Transcoder;
                            this.OnStatusChanged(EventArgs.Empty);

                            ProcessingPreAction = transcoderTasks[i].PreAction;

                            if (ProcessingPreAction != null)
                            {
                                this.OnStatusChanged(EventArgs.Empty);
                                this.PerformPreAction(transcoderTasks[i].PreAction, localProgressDuration / totalProgressDivisor, ProcessingPreAction.Duration / totalProgressDivisor);
                                localProgressDuration += ProcessingPreAction.Duration;
                                ProcessingPreAction = null;
                                this.OnStatusChanged(EventArgs.Empty);
                            }

                            // A Stop during the pre-action leaves the loop before the transcoder
                            // starts. The finally block below still clears state and disposes the
                            // task.
                            if (CurrentStatus != ProcessStatus.Running)
                            {
                                break;
                            }

                            if (WriteOutputFile)
                            {
                                this.PerformTranscoding(transcoderTasks[i].Transcoder, localProgressDuration / totalProgressDivisor, ProcessingTranscoder.Duration / totalProgressDivisor);
                                localProgressDuration += ProcessingTranscoder.Duration;
                            }
                            if (CurrentStatus != ProcessStatus.Running)
                            {
                                break;
                            }
                            // In per-file mode, a task counts only if its target file exists
                            // afterwards. Such a task gets the date stamp, a Ready or Error status
                            // from the stream-info probe, FinishedClipTranscoder and the request's
                            // TranscodeFinished. In monolithic mode every completed task counts,
                            // and no finished event fires.
                            validTargetFile = false;
                            if (CreateSingleFiles)
                            {
                                if (WriteOutputFile)
                                {
                                    if (IOService.FileExists(ProcessingTranscoder.TargetFileName))
                                    {
                                        this.PerformTargetFileAction(transcoderTasks[i]);
                                        ProcessingTranscoder.TargetClip.Status = ValidateVideoStreamInf(ProcessingTranscoder.TargetClip) ? MediaClip.StatusType.Ready : MediaClip.StatusType.Error;

                                        this.OnFinishedClipTranscoder(new MediaTranscodeServiceComponent.FinishedClipTranscoderEventArgs(ProcessingTranscoder.SourceClip, ProcessingTranscoder.TargetClip));
                                        if (ExportClipRequest != null)
                                        {
                                            ExportClipRequest.TranscodeFinished(ProcessingTranscoder.SourceClip, ProcessingTranscoder.TargetClip);
                                        }
                                        validTargetFile = true;
                                    }
                                }
                            }
                            else
                            {
                                validTargetFile = true;
                            }
                            if (validTargetFile)
                            {
                                // A target clip is added unless TargetClips already holds its file
                                // name. In per-file mode an item with the same GID is exchanged
                                // instead of a second one being added. In monolithic mode the
                                // lookup uses Guid.Empty, and after the first clip is added, the
                                // later clips share its file name and are skipped.
                                if (TargetClips != null && !TargetClips.ContainsFileName(ProcessingTranscoder.TargetFileName))
                                {
                                    Guid id = Guid.Empty;
                                    if (CreateSingleFiles)
                                    {
                                        id = ProcessingTranscoder.TargetClip.GID;
                                    }
                                    MediaClip item = TargetClips.FindByGID(id);
                                    if (item == null)
                                    {
                                        TargetClips.Add(ProcessingTranscoder.TargetClip);
                                    }
                                    else
                                    {
                                        TargetClips.ExchangeItem(item, ProcessingTranscoder.TargetClip);
                                    }
                                }
                            }
                        }
                        finally
                        {
                            // Runs after success, break or exception. It clears the processing
                            // fields, raises StatusChanged so the current-clip properties read
                            // null, and disposes the task.
                            ProcessingPreAction = null;
                            ProcessingTranscoder = null;
                            this.OnStatusChanged(EventArgs.Empty);
                            transcoderTasks[i].Dispose();
                        }
                    }
                }
                // Any status other than Stopped sets the total to 1 here, which includes a run
                // that ended in Aborting.
                if (CurrentStatus != ProcessStatus.Stopped)
                {
                    ProgressTotal = 1;
                }
                // The monolithic output is closed only when the loop completes without an
                // exception, while Dispose in the finally block runs in every case. A monolithic
                // transcoder passed in is therefore disposed by this method.
                if (MonolithicTranscoder != null)
                {
                    MonolithicTranscoder.Close();
                }
            }
            catch (Exception e)
            {
                // Exceptions from the run are shown through Medulla.ShowException and not
                // rethrown. The status they leave behind decides the ending below.
                Medulla.ShowException(e);
            }
            finally
            {
                if (MonolithicTranscoder != null)
                {
                    MonolithicTranscoder.Dispose();
                }
            }

            // Aborting becomes Aborted before EndTranscoding fires, while for a normal run
            // EndTranscoding fires while the status still reads Running and Finished is set
            // afterwards.
            if (CurrentStatus == ProcessStatus.Aborting)
            {
                CurrentStatus = ProcessStatus.Aborted;
                this.OnEndTranscoding(EventArgs.Empty);
            }
            else if (CurrentStatus == ProcessStatus.Running)
            {
                this.OnEndTranscoding(EventArgs.Empty);
                CurrentStatus = ProcessStatus.Finished;
            }
            else
            {
                this.OnEndTranscoding(EventArgs.Empty);
                CurrentStatus = ProcessStatus.Stopped;
            }
            // This component subscribes to the service's TranscodeRequiredChanged event in the
            // ExportBinService setter. Asking the service to raise it lets that handler recount
            // once the run is over.
            if (ExportBinService != null)
            {
                ExportBinService.OnTranscodeRequiredChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Wraps bare transcoders into tasks without pre-actions and runs them without a monolithic
        /// transcoder. The loop disposes each task it processes, which disposes the transcoders
        /// passed in.
        /// </summary>
        public void PerformTranscoding(MediaClipTranscoder[] transcoders)
        {
            TranscodeTask[] transcodeTasks = new TranscodeTask[transcoders.Length];
            int i = transcodeTasks.Length;
            while (--i >= 0)
            {
                transcodeTasks[i] = new MediaTranscodeServiceComponent.TranscodeTask();
                transcodeTasks[i].Transcoder = transcoders[i];
            }

            PerformTranscoding(transcodeTasks, null);
        }
        #endregion

        #region Start, Stop
        /// <summary>
        /// Transcodierung starten. 
        /// Entspricht Start(null)
        /// "CreateSingleFiles" muß auf True sein.
        /// </summary>
        public bool Start()
        {
            // Same as starting with a null monolithic name, so CreateSingleFiles must be true.
            return Start(null);
        }

        /// <summary>
        /// Transcodierung starten. 
        /// "CreateSingleFiles" muß vorher auf False stehen!
        /// </summary>
        /// <param name="monolithicTargetFileName">Voller Pfad zum gemeinsamen Zielfile. Ist dieser Parameter gefüllt, dann wird ein gemeinsames Zielfile erstellt.</param>
        /// <returns>True, wenn transcodiert wurde.</returns>
        public bool Start(string monolithicTargetFileName)
        {
            // An empty or null name requires CreateSingleFiles true, and a file name requires
            // false. For example, "out.mp4" with CreateSingleFiles true throws before anything
            // else is checked.
            if (string.IsNullOrEmpty(monolithicTargetFileName) != CreateSingleFiles)
            {
                throw new Exception("Property CreateSingleFiles not match monolithic status");
            }
            if (SourceClips == null)
            {
                throw new NullReferenceException("SourceClips");
            }
            // Outside a resting state nothing is done, and the return value only reflects the
            // current status, so a call during a run returns false.
            if (StatusEnabled)
            {

                MediaClipMonolithicTranscoder monolithicTranscoder = null;
                if (ClearTargetBin && TargetClips != null){
                    TargetClips.Clear();
                }
                // In monolithic mode the shared file is removed first, and only after that
                // succeeds is the monolithic transcoder created. A null result from the creation
                // event throws.
                if (!CreateSingleFiles)
                {
                    if (DeleteExistsFile(monolithicTargetFileName))
                    {
                        monolithicTranscoder = CreateMediaClipMonolithicTranscoder(monolithicTargetFileName);
                        if (monolithicTranscoder == null)
                        {
                            throw new Exception("Could not create MonolithicTranscoder");
                        }
                    }
                }
                List<TranscodeTask> transcoderTasks;
                List<MediaClip> readyClips;
                BuildTranscoderTasks(SourceClips, monolithicTargetFileName, monolithicTranscoder, out transcoderTasks, out readyClips);

                TranscodeTask[] tasks = transcoderTasks.ToArray();
                // In per-file mode, ready clips are added to TargetClips unless their file name is
                // already present. The run starts only when the existing-file cleanup succeeds or
                // is confirmed. Monolithic runs start without that check.
                if (CreateSingleFiles)
                {
                    if (TargetClips != null)
                    {
                        foreach (MediaClip readyClip in readyClips)
                        {
                            if (!TargetClips.ContainsFileName(readyClip.FileName))
                            {
                                TargetClips.Add(readyClip);
                            }
                        }
                    }
                    if (RemoveExistsTargetFiles(tasks))
                    {
                        PerformTranscoding(tasks, null);
                    }
                }
                else
                {
                    PerformTranscoding(tasks, monolithicTranscoder);
                }

                // Disposes every task, including tasks the loop skipped or never reached. Tasks
                // the loop already disposed are unaffected because TranscodeTask.Dispose nulls its
                // fields.
                foreach (TranscodeTask ttask in tasks)
                {
                    ttask.Dispose();
                }

            }
            // Returns true only when the status is Finished after the call, so an aborted run
            // returns false.
            return CurrentStatus == ProcessStatus.Finished;
        }

        /// <summary>
        /// Acts only while Running. It switches to Aborting, which the frame loops notice at their
        /// next check, and calls Abort on the current transcoder. Right after that the status reads
        /// Aborting, so a Stop during a run returns false.
        /// </summary>
        public bool Stop()
        {
            if (CurrentStatus == ProcessStatus.Running)
            {
                CurrentStatus = ProcessStatus.Aborting;
                if (ProcessingTranscoder != null)
                {
                    ProcessingTranscoder.Abort();
                }
            }

            return CurrentStatus == ProcessStatus.Stopped;
        }
        #endregion

        #region Get Extra info
        /// <summary>
        /// The pre-action is asked first, and the transcoder is consulted when there is no
        /// pre-action or it returns null. Outside a run both fields are null and the result is
        /// null.
        /// </summary>
        public object GetTranscoderExtraObject(Guid key)
        {
            object obj = null;

            if (ProcessingPreAction != null)
            {
                obj = ProcessingPreAction.GetExtraObject(key);
            }
            if (obj == null && ProcessingTranscoder != null)
            {
                obj = ProcessingTranscoder.GetExtraObject(key);
            }
            return obj;
        }
        #endregion

        #region Registry

        /// <summary>
        /// CreateSubKey opens or creates the subkey under the per-user application registry key.
        /// Write failures are only logged.
        /// </summary>
        public void SavePersistentEncodeSettings()
        {
            try
            {
                RegistryKey key = Application.UserAppDataRegistry.CreateSubKey(RegistryPersistentPath);
                EncodeMovieSettings.Save(key);
            }
            catch (Exception ex)
            {
                Medulla.VerboseException(ex);
            }
        }

        /// <summary>
        /// Returns true with the loaded settings, where Load receives the defaults as its fallback.
        /// Any exception is logged and returns false with DefaultEncodeMovieSettings.
        /// </summary>
        public bool LoadPersistentEncodeSettings(out MediaEncodeSettings Settings)
        {
            try
            {
                RegistryKey key = Application.UserAppDataRegistry.CreateSubKey(RegistryPersistentPath);
                Settings = MediaEncodeSettings.Load(key, DefaultEncodeMovieSettings);
                return true;
            }
            catch (Exception ex)
            {
                Medulla.VerboseException(ex);
            }
            Settings = DefaultEncodeMovieSettings;
            return false;
        }

        /// <summary>
        /// A successful load is assigned through the EncodeMovieSettings setter, so the identity,
        /// the events and the derived properties update. With useDefaults false, a failed read
        /// keeps the current settings.
        /// </summary>
        public void LoadPersistentEncodeSettings(bool useDefaults)
        {
            MediaEncodeSettings settings;
            if (LoadPersistentEncodeSettings(out settings))
            {
                EncodeMovieSettings = settings;
                return;
            }
            if (useDefaults)
            {
                EncodeMovieSettings = DefaultEncodeMovieSettings;
            }
        }

        /// <summary>
        /// Deletes the stored settings value, then assigns the defaults through the setter. An
        /// exception from the delete is logged and skips the assignment.
        /// </summary>
        public void ResetPersistentEncodeSettings()
        {
            try
            {
                RegistryKey key = Application.UserAppDataRegistry.CreateSubKey(RegistryPersistentPath);
                MediaEncodeSettings.DeleteValue(key);
                EncodeMovieSettings = DefaultEncodeMovieSettings;
            }
            catch (Exception ex)
            {
                Medulla.VerboseException(ex);
            }
        }

        /// <summary>
        /// Stores both flags as int values, 1 or 0, which the registry saves as DWORDs.
        /// </summary>
        public void SavePersistentOptions()
        {
            try
            {
                RegistryKey key = Application.UserAppDataRegistry.CreateSubKey(RegistryPersistentPath);
                key.SetValue("CreateSingleFiles", CreateSingleFiles ? 1 : 0);
                key.SetValue("UseSourceFileDateStamp", UseSourceFileDateStamp ? 1 : 0);
            }
            catch (Exception ex)
            {
                Medulla.VerboseException(ex);
            }
        }

        /// <summary>
        /// Missing values leave the properties unchanged. Each value is cast to int, so non-DWORD
        /// data throws, is logged, and, when it is in CreateSingleFiles, also skips the
        /// UseSourceFileDateStamp read.
        /// </summary>
        public void LoadPersistentOptions()
        {
            try
            {
                RegistryKey key = Application.UserAppDataRegistry.CreateSubKey(RegistryPersistentPath);
                object value = key.GetValue("CreateSingleFiles", null);
                if (value != null)
                {
                    CreateSingleFiles = (int)value != 0;
                }
                value = key.GetValue("UseSourceFileDateStamp", null);
                if (value != null)
                {
                    UseSourceFileDateStamp = (int)value != 0;
                }
            }
            catch (Exception ex)
            {
                Medulla.VerboseException(ex);
            }
        }

        /// <summary>
        /// IIOService implementation that works directly on the file system through System.IO. It
        /// is the default value of IOService.
        /// </summary>
        public class StdIOService : IIOService
        {
            #region IIOService Members

            public bool FileExists(string fileName)
            {
                return File.Exists(fileName);
            }

            public void DeleteFile(string fileName)
            {
                File.Delete(fileName);
            }

            /// <summary>
            /// A missing folder gives false. Otherwise the folder is probed by creating and
            /// deleting a ".writeabletest" file, and any failure of that probe gives false.
            /// </summary>
            public bool WriteableFolder(string dirName)
            {
                if (!Directory.Exists(dirName)) { return false; }

                string absFilename = Path.Combine(dirName, ".writeabletest");

                try
                {
                    FileStream fs = System.IO.File.Create(absFilename, 64, FileOptions.RandomAccess);
                    fs.Close();
                    System.IO.File.Delete(absFilename);
                }
                catch (Exception ex)
                {
                    Medulla.VerboseException(ex);
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Roots starting with "\\" (UNC paths) are accepted without a check. A local drive
            /// must be ready and have free space. A relative path has an empty root, so the
            /// DriveInfo constructor throws and the method returns false.
            /// </summary>
            public bool DriveAccessible(string path)
            {
                try
                {
                    string driveRoot = Path.GetPathRoot(path);
                    if (driveRoot.StartsWith(@"\\"))
                    {
                        return true;
                    }
                    DriveInfo driveInf = new DriveInfo(driveRoot);
                    return driveInf.IsReady && driveInf.AvailableFreeSpace > 0;
                }
                catch (Exception ex)
                {
                    Medulla.VerboseException(ex);
                    return false;
                }
            }

            #endregion
        }

        /// <summary>
        /// Answers FileExists with the constructor's fixed value, deletes nothing and reports every
        /// folder and drive as usable. Assigning it to IOService lets the file checks of a run
        /// proceed without touching the disk.
        /// </summary>
        public class DummyIOService : IIOService
        {
            private bool mFileExists;

            public DummyIOService(bool fileExists)
            {
                mFileExists = fileExists;
            }

            #region IIOService Members

            public bool FileExists(string fileName)
            {
                return mFileExists;
            }

            public void DeleteFile(string fileName)
            {
            }

            public bool WriteableFolder(string dirName)
            {
                return true;
            }

            public bool DriveAccessible(string driveName)
            {
                return true;
            }

            #endregion
        }

        /// <summary>
        /// File operations that the run and the checks go through IOService for, so that a
        /// different implementation can be substituted.
        /// </summary>
        public interface IIOService
        {
            bool FileExists(string fileName);
            void DeleteFile(string fileName);
            bool WriteableFolder(string dirName);
            bool DriveAccessible(string driveName);
        }

        /// <summary>
        /// Public field set to the file-system implementation by default. It can be replaced before
        /// a run, for example with DummyIOService.
        /// </summary>
        public IIOService IOService = new StdIOService();
        #endregion

        #region Events

        /// <summary>
        /// The constructor arguments are read-only inputs for the handler. Transcoder and PreAction
        /// are outputs that CreateTranscoder copies into the task.
        /// </summary>
        public class CreateClipTranscoderEventArgs : EventArgs
        {
            public CreateClipTranscoderEventArgs(MediaClip sourceClip, MediaClip targetClip, MediaEncodeSettings settings, MediaTranscodeProfile profile, MediaClipMonolithicTranscoder monolithicTranscoder, bool tryout)
            {
                SourceClip = sourceClip;
                TargetClip = targetClip;
                Settings = settings;
                Profile = profile;
                TryoutMode = tryout;

                MonolithicTranscoder = monolithicTranscoder;
            }

            public MediaClip SourceClip { get; private set; }
            public MediaClip TargetClip { get; private set; }
            public bool TryoutMode { get; private set; }
            public MediaTranscodeProfile Profile { get; private set; }
            public MediaEncodeSettings Settings { get; private set; }
            public MediaClipMonolithicTranscoder MonolithicTranscoder { get; private set; }
            public MediaClipTranscoder Transcoder { get; set; }
            /// <summary>
            /// Ausnahmsweise kann optional eine Extra-Aktion durchgeführt werden, bevor die eigentl. Transcodierung beginnt.
            /// Sowohl PreAction als auch Transcoder wird von MediaTranscodeServicecomponent verarbeitet.
            /// </summary>
            public MediaClipTranscoderExtraAction PreAction;
        }
        /// <summary>
        /// Carries the source clip and the finished target clip. The target clip's Status is
        /// already set to Ready or Error when this is raised.
        /// </summary>
        public class FinishedClipTranscoderEventArgs : EventArgs
        {
            public FinishedClipTranscoderEventArgs(MediaClip sourceClip, MediaClip targetClip)
            {
                SourceClip = sourceClip;
                TargetClip = targetClip;
            }

            public MediaClip SourceClip { get; private set; }
            public MediaClip TargetClip { get; private set; }
        }
        /// <summary>
        /// Carries the shared file name, the movie settings and the tryout flag to the handler,
        /// which returns the transcoder it creates in Transcoder.
        /// </summary>
        public class CreateMonolithicTranscoderEventArgs : EventArgs
        {
            public CreateMonolithicTranscoderEventArgs(string targetFileName, MediaEncodeSettings settings, bool tryout)
            {
                TargetFileName = targetFileName;
                Settings = settings;
                TryoutMode = tryout;
            }

            public string TargetFileName { get; private set; }
            public bool TryoutMode { get; private set; }
            public MediaEncodeSettings Settings { get; private set; }
            public MediaClipMonolithicTranscoder Transcoder { get; set; }
        }
        #endregion
        #endregion
        #endregion
    }
}

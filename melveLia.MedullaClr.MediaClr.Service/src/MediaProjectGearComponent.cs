/*
 * A designer component links a project manager, a media bin and other media services, and turns
 * their changes into its own events. Setting ProjectManager subscribes to project switches, and
 * UpdateProject copies the current project into Project, which hands that project's clips to
 * SourceMediaBin. Selection and caret changes in the bin only set a flag and start a timer. Each
 * tick calls Sync, which raises EditingClipsChanged and TargetClipPropertyChanged together on the
 * UI thread. The target clip property methods read and write per-clip values through the manager's
 * current project. DisableNotifyCount folds a batch of writes into one notification. Events are
 * held back between BeginInit and EndInit and once disposal has started.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;

using melveLia.pProject;
using melveLia.pSystemClr.ContainerClr;

namespace melveLia.MedullaClr.MediaClr.Service {
	public class MediaProjectGearComponent : System.ComponentModel.Component, System.ComponentModel.ISupportInitialize {
		#region Member variables
		
		/// <summary>
		/// Starts true, so a component built in code without BeginInit raises events at once.
		/// </summary>
		private bool	Initialized = true;
		private bool	Disposing;
		/// <summary>
		/// Guards Sync against re-entry from its own event handlers.
		/// </summary>
		int UpdateTimerNestedCount = 0;

		/// <summary>
		/// Greater than zero while a batch write runs, which suppresses the per-clip
		/// TargetClipPropertyChanged.
		/// </summary>
		int DisableNotifyCount = 0;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer updateTimer;

		#endregion

		public MediaProjectGearComponent() {
			// This call is required by the Windows.Forms .NET Component Designer.
			InitializeComponent();

			PrvInit();
		}

		public MediaProjectGearComponent(System.ComponentModel.IContainer container) {
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();

			PrvInit();
		}

		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				// components is created by InitializeComponent in both constructors. Disposing it
				// also disposes the timer, which was registered with it.
				if (components != null) {
					PrvDispose();

					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Unlinks everything without disposing the container.
		/// </summary>
		public void DisposeObject() {
			PrvDispose();
		}


		private void PrvInit() {
		}
		
		protected virtual void PrvDispose() {
			// Set first so that the setters below raise no change events. Clearing the links
			// through the setters unsubscribes from the linked objects' events. Project is cleared
			// while SourceMediaBin is still linked, so a linked bin is reset to its defaults. The
			// event fields are cleared last.
			Disposing = true;

			StopUpdateTimer();

			ProjectManager = null;

			Project = null;

			SourceMediaService = null;

			SourceMediaProperty = null;

			SourceMediaBin = null;

			MediaPlayback = null;

			MediaExportBinService = null;

			MediaClipUnitManager = null;


			ProjectChanged = null;

			MediaServiceChanged = null;

			MediaPropertyChanged = null;

			SourceMediaBinChanged = null;

			MediaPlaybackChanged = null;

			MediaExportBinServiceChanged = null;

			EditingClipsChanged = null;

			TargetClipPropertyChanged = null;
		}


		#region ISupportInitialize Members

		public virtual void BeginInit() {
			Initialized = false;
		}

		/// <summary>
		/// Change notifications from the project manager are ignored during initialization, so the
		/// current project is pulled once here.
		/// </summary>
		public virtual void EndInit() {
			Initialized = true;

			UpdateProject();
		}

		#endregion



		#region Events

		[Description("Property 'Project' was exchanged")]
		public event System.EventHandler ProjectChanged;

		[Description("Property 'MediaService' was exchanged")]
		public event System.EventHandler MediaServiceChanged;

		[Description("Property 'MediaProperty' was exchanged")]
		public event System.EventHandler MediaPropertyChanged;

		[Description("Property 'SourceMediaBin' was exchanged")]
		public event System.EventHandler SourceMediaBinChanged;

		[Description("Property 'MediaPlayback' was exchanged")]
		public event System.EventHandler MediaPlaybackChanged;

		[Description("Property 'MediaExportBinService' was exchanged")]
		public event System.EventHandler MediaExportBinServiceChanged;

		[Description("Items of 'EditingClips' changed")]
		public event System.EventHandler EditingClipsChanged;

		[Description("Value of 'TargetClipProperties' changed")]
		public event System.EventHandler TargetClipPropertyChanged;
		#endregion

		public void OnMediaExportBinServiceChanged(EventArgs e) {
			if (MediaExportBinServiceChanged != null)
				MediaExportBinServiceChanged(this, e);
		}

		public void OnMediaPlaybackChanged(EventArgs e) {
			if (MediaPlaybackChanged != null)
				MediaPlaybackChanged(this, e);
		}

		public void OnSourceMediaBinChanged(EventArgs e) {
			if (SourceMediaBinChanged != null)
				SourceMediaBinChanged(this, e);
		}

		public void OnMediaPropertyChanged(EventArgs e) {
			if (MediaPropertyChanged != null)
				MediaPropertyChanged(this, e);
		}

		public void OnMediaServiceChanged(EventArgs e) {
			if (MediaServiceChanged != null)
				MediaServiceChanged(this, e);
		}

		public void OnProjectChanged(EventArgs e) {
			if (ProjectChanged != null)
				ProjectChanged(this, e);
		}

		public void OnEditingClipsChanged(EventArgs e) {
			if (EditingClipsChanged != null)
				EditingClipsChanged(this, e);
		}

		public void OnTargetClipPropertyChanged(EventArgs e) {
			if (TargetClipPropertyChanged != null)
				TargetClipPropertyChanged(this, e);
		}

		#region Linking

		IProjectManager mProjectManager;

		[Category("Linking")]
		public IProjectManager ProjectManager {
			get {
				return mProjectManager;
			}
			set {
				// The old manager is unsubscribed before the swap so it no longer calls back.
				// Setting a manager raises no event and does not load its project until EndInit or
				// its next project change.
				if (mProjectManager != value) {

					if (mProjectManager != null)
						mProjectManager.CurrentProjectChanged -= new EventHandler(mProjectManager_CurrentProjectChanged);

					mProjectManager = value;

					if (mProjectManager != null)
						mProjectManager.CurrentProjectChanged += new EventHandler(mProjectManager_CurrentProjectChanged);
				}
			}
		}

		private void mProjectManager_CurrentProjectChanged(object sender, EventArgs e) {
			// No project is loaded in the designer.
			if (Initialized && !DesignMode)
				UpdateProject();
		}




		MediaServiceComponent mSourceMediaService;
		
		[Category("Linking")]
		public MediaServiceComponent SourceMediaService {
			get {
				return mSourceMediaService;
			}
			set {
				if (mSourceMediaService != value) {
					if (mSourceMediaService != null) {
						mSourceMediaService.PropertyTick -= new EventHandler(mSourceMediaService_PropertyTick);
					}

					mSourceMediaService = value;

					if (mSourceMediaService != null) {
						mSourceMediaService.PropertyTick += new EventHandler(mSourceMediaService_PropertyTick);
					}

					if (Initialized && !Disposing)
						OnMediaServiceChanged(EventArgs.Empty);
				}
			}
		}

		private void mSourceMediaService_PropertyTick(object sender, EventArgs e) {
			if (!Initialized || Disposing)
				return;
		}
		
		MediaPropertyComponent mSourceMediaProperty;

		[Category("Linking")]
		public MediaPropertyComponent SourceMediaProperty {
			get {
				return mSourceMediaProperty;
			}
			set {
				if (mSourceMediaProperty != value) {
					mSourceMediaProperty = value;

					if (Initialized && !Disposing)
						OnMediaPropertyChanged(EventArgs.Empty);
				}
			}
		}


		MediaBinComponent mSourceMediaBin;

		[Category("Linking")]
		public MediaBinComponent SourceMediaBin {
			get {
				return mSourceMediaBin;
			}
			set {
				if (mSourceMediaBin != value) {
					if (mSourceMediaBin != null) {
						mSourceMediaBin.SelectedClipsChanged -= new EventHandler(mSourceMediaBin_SelectedClipsChanged);
						mSourceMediaBin.CaretClipChanged -= new EventHandler(mSourceMediaBin_CaretClipChanged);
					}

					mSourceMediaBin = value;

					if (mSourceMediaBin != null) {
						mSourceMediaBin.SelectedClipsChanged += new EventHandler(mSourceMediaBin_SelectedClipsChanged);
						mSourceMediaBin.CaretClipChanged += new EventHandler(mSourceMediaBin_CaretClipChanged);
					}

					if (Initialized && !Disposing)
						OnSourceMediaBinChanged(EventArgs.Empty);
				}
			}
		}

		private void mSourceMediaBin_CaretClipChanged(object sender, EventArgs e) {
			if (Initialized && !Disposing) {
				TouchEditingClipsEvent();
			}
		}

		private void mSourceMediaBin_SelectedClipsChanged(object sender, EventArgs e) {
			if (Initialized && !Disposing) {
				TouchEditingClipsEvent();
			}
		}


		MediaPlaybackComponent mMediaPlayback;

		[Category("Linking")]
		public MediaPlaybackComponent MediaPlayback {
			get {
				return mMediaPlayback;
			}
			set {
				if (mMediaPlayback != value) {
					mMediaPlayback = value;

					if (Initialized && !Disposing)
						OnMediaPlaybackChanged(EventArgs.Empty);
				}
			}
		}


		MediaExportBinServiceComponent mMediaExportBinService;

		[Category("Linking")]
		public MediaExportBinServiceComponent MediaExportBinService {
			get {
				return mMediaExportBinService;
			}
			set {
				if (mMediaExportBinService != value) {
					mMediaExportBinService = value;

					if (Initialized && !Disposing)
						OnMediaExportBinServiceChanged(EventArgs.Empty);
				}
			}
		}


		MediaClipUnitManagerComponent mMediaClipUnitManager;

		[Category("Linking")]
		public MediaClipUnitManagerComponent MediaClipUnitManager {
			get {
				return mMediaClipUnitManager;
			}
			set {
				if (mMediaClipUnitManager != value) {
					mMediaClipUnitManager = value;
				}
			}
		}

		IProject mProject;

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IProject Project {
			get {
				return mProject;
			}
			set {
				if (mProject != value) {
					mProject = value;

					// ProjectChanged is raised before the bin receives the new clips.
					if (Initialized && !Disposing)
						OnProjectChanged(EventArgs.Empty);



					if (mProject == null) {
						if (SourceMediaBin != null)
							SourceMediaBin.Defaults();

					} else {

						// The project must supply IMediaProjectExt for the bin to receive its clip
						// list.
						IMediaProjectExt projectExt = (IMediaProjectExt) mProject.GetObject(typeof(IMediaProjectExt));

						if (SourceMediaBin != null)
							SourceMediaBin.BinClips = projectExt.Clips;
					}

					// A project switch changes the bin contents, so editing-clip listeners are
					// notified on the next tick.
					TouchEditingClipsEvent();
				}
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IMediaClipCollection EditingClips {
			// A new collection is built on each read. Example: selected {A, B} with caret C gives
			// [A, B, C], and caret B gives [A, B]. With multi-select off, only the caret clip is
			// returned. With no bin, the result is an empty list.
			get {
				MediaClipCollection editingClips = new MediaClipCollection();
				MediaClip caretClip = null;

				if (SourceMediaBin == null)
					return editingClips;

				if (SourceMediaBin.MultiSelectEnabled && SourceMediaBin.SelectedClips != null)
					editingClips.AddRange(SourceMediaBin.SelectedClips);

				caretClip = SourceMediaBin.CaretClip;
				if (caretClip != null && !editingClips.Contains(caretClip))
					editingClips.Add(caretClip);

				return editingClips;
			}
		}




		#endregion


		private void UpdateProject() {
			if (ProjectManager != null)
				Project = ProjectManager.CurrentProject;
		}

		private void ValidateClipProperties(MediaClip clip) {
			// Stream info is fetched only when missing. The media is opened by file name and
			// closed in finally even if the copy throws. A failure is logged and the clip stays
			// without info.
			if (clip.VideoStreamInf == null && SourceMediaService != null) {
				ISuperMedia media = null;
				try {
					media = SourceMediaService.CreateMedia(clip.FileName);
					if (media != null)
						clip.VideoStreamInf = media.VideoStreamInf;
				} catch (Exception ex) {
					Medulla.VerboseException(ex);
				} finally {
					if (media != null)
						media.Close();
				}
			}
		}


		private IMediaProjectTargetClipProperties ProjectTargetClipProperties(IProject project) {
			IMediaProjectTargetClipProperties projTargetClipProperties =
				(IMediaProjectTargetClipProperties) project.GetObject(typeof(IMediaProjectTargetClipProperties));

			if (projTargetClipProperties == null)
				throw new NotSupportedException("Project must provide IMediaProjectTargetClipProperties");
			return projTargetClipProperties;
		}
		// Resolve clip
		public object ObtainProjectClipObject(MediaClip clip, Type objectType) {
			// only one object type supported !
			object retVal = null;
			if (clip == null)
				throw new NullReferenceException("clip");

			if (retVal == null && MediaClipUnitManager != null) {
				MediaClipUnitRequirement req = MediaClipUnitManager.ClipUnitObjectRequirement(objectType);
				if (req != null) {
					if (req.ClipDurationRequired)
						ValidateClipProperties(clip);
					retVal = MediaClipUnitManager.ObtainClipUnitObject(clip, objectType);
				}
			}

			return retVal;
		}
		// Resolve clips
		public Array GetProjectEditingClipObjects(Type objectType) {
			// Elements line up with EditingClips by index. ToArray(objectType) builds a typed
			// array, and null entries are allowed for reference types.
			IContainerCollection<MediaClip> clipList = EditingClips;
			ArrayList col = new ArrayList(clipList.Count);
			for (int i = 0; i < clipList.Count; i++) {
				col.Add(this.ObtainProjectClipObject(clipList[i], objectType));
			}
			return col.ToArray(objectType);
		}









		public TargetClipProperties GetTargetClipProperties(MediaClip clip) {
			if (clip == null)
				throw new NullReferenceException("clip");

			// The manager's current project is read directly, not the cached Project property, so
			// these calls work while events are suppressed.
			if (ProjectManager == null)
				throw new NullReferenceException("ProjectManager");

			if (ProjectManager.CurrentProject == null)
				throw new NullReferenceException("ProjectManager.CurrentProject");

			IMediaProjectTargetClipProperties tcp = ProjectTargetClipProperties(ProjectManager.CurrentProject);

			return tcp.GetTargetClipProperties(clip.GID);
		}



		public TargetClipProperties GetTargetClipProperties(Guid clipID) {
			if (ProjectManager == null)
				throw new NullReferenceException("ProjectManager");

			if (ProjectManager.CurrentProject == null)
				throw new NullReferenceException("ProjectManager.CurrentProject");

			IMediaProjectTargetClipProperties tcp = ProjectTargetClipProperties(ProjectManager.CurrentProject);

			return tcp.GetTargetClipProperties(clipID);
		}

		public void SetTargetClipProperties(MediaClip clip, TargetClipProperties pValue) {
			if (clip == null)
				throw new NullReferenceException("clip");

			if (ProjectManager == null)
				throw new NullReferenceException("ProjectManager");

			if (ProjectManager.CurrentProject == null)
				throw new NullReferenceException("ProjectManager.CurrentProject");

			IMediaProjectTargetClipProperties tcp = ProjectTargetClipProperties(ProjectManager.CurrentProject);

			tcp.SetTargetClipProperties(clip.GID, pValue);

			// Suppressed while a batch is active. The batch raises one event when it ends.
			if (Initialized)
				if (DisableNotifyCount == 0) OnTargetClipPropertyChanged(EventArgs.Empty);
		}








		public object[] GetEditingTargetClipPropertyValue(string targetClipPropertyName) {

			// Container von verschiedenen Objekten
			Dictionary<string, object[]> valueDict = new Dictionary<string, object[]>();
			// Restricts AddValueCollection to the one requested name.
			string[] allowed = new string[] { targetClipPropertyName };

			foreach (MediaClip clip in EditingClips) {
				TargetClipProperties props = GetTargetClipProperties(clip);
				TargetClipProperties.AddValueCollection(valueDict, allowed, props);
			}

			// Returns an empty array when the dictionary holds no entry for the name, for example
			// when nothing is being edited.
			if (!valueDict.ContainsKey(targetClipPropertyName)) return new object[0];
			return valueDict[targetClipPropertyName];
		}

		public void SetEditingTargetClipPropertyValue(string targetClipPropertyName, object valueObject) {
			// Example: five editing clips raise one event instead of five. The finally block
			// restores the count even if a clip throws. The exception then propagates and no event
			// is raised. Inside an outer batch the count stays above zero, so only the outer batch
			// notifies.
			DisableNotifyCount++;

			try {
				foreach (MediaClip clip in EditingClips) {
					TargetClipProperties props = GetTargetClipProperties(clip);
					props.SetValue(targetClipPropertyName, valueObject);

					SetTargetClipProperties(clip, props);
				}
			} finally {
				DisableNotifyCount--;
			}


			if (Initialized)
				if (DisableNotifyCount == 0) OnTargetClipPropertyChanged(EventArgs.Empty);
		}


		public void SetEditingTargetClipPropertyValues(IEnumerable<KeyValuePair<string, object>> valuePairs) {
			DisableNotifyCount++;

			// valuePairs is enumerated once per clip, so it must be re-enumerable. All pairs are
			// applied before each single store.
			try {
				foreach (MediaClip clip in EditingClips) {
					TargetClipProperties props = GetTargetClipProperties(clip);
					foreach (KeyValuePair<string, object> pair in valuePairs) {
						props.SetValue(pair.Key, pair.Value);
					}

					SetTargetClipProperties(clip, props);

				}
			} finally {
				DisableNotifyCount--;
			}

			if (Initialized)
				if (DisableNotifyCount == 0) OnTargetClipPropertyChanged(EventArgs.Empty);
		}





		/// <summary>
		/// Several bin changes before the next tick collapse into one pair of events.
		/// </summary>
		void TouchEditingClipsEvent() {
			TouchEvent_EditingClips = true;
			StartUpdateTimer();
		}



		#region Timer related

		bool TouchEvent_EditingClips = false;

		public void Sync() {
			// Also callable directly to flush a pending change at once.
			bool update = (Initialized && !Disposing && UpdateTimerNestedCount == 0);

			if (update) {
				bool keepUpdateTimer = false;
				try {
					UpdateTimerNestedCount++;

					if (TouchEvent_EditingClips) {
						TouchEvent_EditingClips = false;
						// The timer keeps running for one more tick. That tick finds nothing
						// pending and stops it.
						keepUpdateTimer = true;

						// Raise editing clips changed
						OnEditingClipsChanged(EventArgs.Empty);

						// refresh target clip properties
						OnTargetClipPropertyChanged(EventArgs.Empty);
					}

				} finally {
					UpdateTimerNestedCount--;
				}

				if (!keepUpdateTimer)
					StopUpdateTimer();
			}
		}


		private void StartUpdateTimer() {
			updateTimer.Start();
		}

		private void StopUpdateTimer() {
			updateTimer.Stop();
		}


		/// <summary>
		/// Exceptions are logged so they do not escape the timer's Tick handler.
		/// </summary>
		private void updateTimer_Tick(object sender, EventArgs e) {
			// Annahme: das ist ein Main-Thread
			try {
				Sync();
			} catch (Exception ex) {
				Medulla.VerboseException(ex);
			}
		}
		#endregion Timer related

		#region Component Designer generated code

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.updateTimer = new System.Windows.Forms.Timer(this.components);
			this.updateTimer.Tick += new System.EventHandler(this.updateTimer_Tick);
		}

		#endregion
	}
}

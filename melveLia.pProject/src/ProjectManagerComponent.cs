/*
 * Manages one current project for a Windows Forms application and runs its new, load, append,
 * save, close and team import/export/create flows. It does not read or write project contents:
 * each flow raises an Action event, the host does the work, and the flow then acts on the Cancel
 * and Complited flags. After a flow succeeds it updates the recent-name list, the modified flag
 * and the eligibility flags. Public Interactive methods nest through Enter/LeaveInteractiveAction,
 * and Core helpers mute project touch notifications while handlers run. The two file dialogs hold
 * the current project path. A once-per-second timer combined with an Application.Idle counter
 * drives temp-file autosave. Autosave settings and recent names are kept in the per-user registry.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.Windows.Forms;

using melveLia;
using melveLia.MedullaClr;
using melveLia.pSystemClr.ContainerClr;

namespace melveLia.pProject {
	using Medulla = melveLia.MedullaClr.Medulla;
	//---------------------------------------------------------
	//	namespace melveLia.pProject
	//  class   ProjectManagerComponent
	//---------------------------------------------------------
	public class ProjectManagerComponent : System.ComponentModel.Component, IProjectManager, ISupportInitialize {
		//---------------------------------------------------------
		public enum InteractiveResult {
			Finished,
			Continue,
			Aborted
		}
		/// <summary>
		/// Passed to each Action handler. Handlers set Cancel to abort or Complited to end a batch
		/// early. The create-team flow also reads FileName and Tag back after its handler returns.
		/// </summary>
		public class InteractiveEventArgs : EventArgs {
			public bool        Cancel;
			public bool        Complited;
			public IProject    Project;
			public string      FileName;
			public string[]    FileNames;
			public object      Tag;

			public InteractiveEventArgs() {}
			//---------------
			public InteractiveEventArgs(IProject prj) {
				Project   = prj;
			}
			//---------------
			public InteractiveEventArgs(string fileName, IProject prj) {
				FileName  = fileName;
				FileNames = new string[] { fileName };
				Project   = prj;
			}
			//---------------
			public InteractiveEventArgs(string[] fileNames, string fileName, IProject prj) {
				FileNames = fileNames;
				FileName  = fileName;
				Project   = prj;
				if (FileNames == null) FileNames = new string[] { fileName };
			}
			//---------------
			public InteractiveResult GetResult() {
				if (Cancel)              return InteractiveResult.Aborted;
				if (Complited)           return InteractiveResult.Finished;
				if (FileNames == null)   return InteractiveResult.Finished;
				if (FileNames.Length>1)  return InteractiveResult.Continue;
				return InteractiveResult.Finished;
			}
		} // end of class InteractiveEventArgs
		//---------------------------------------------------------
		public enum LoadProjectMode {
			Normal,
			Append,
			TeamImport,
			Temp,
		};
		//---------------------------------------------------------
		public enum SaveProjectMode {
			Normal,
			TeamExport,
			Backup,
			Temp,
		};
		//---------------------------------------------------------
		public class AligibleStatusEventArgs : EventArgs {
			public bool NewProjectAligible;
			public bool CloseProjectAligible;
			public bool LoadProjectAligible;
			public bool SaveProjectAligible;
			public bool SaveProjectAsAligible;
			public bool AppendProjectAligible;
			public bool ImportTeamProjectAligible;
			public bool ExportTeamProjectAligible;
			public bool CreateTeamProjectAligible;
			public AligibleStatusEventArgs() {}
		} // end of class AligibleStatusEventArgs
		//---------------------------------------------------------
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.OpenFileDialog openProjectFileDialog;
		private System.Windows.Forms.SaveFileDialog saveProjectFileDialog;
		private System.Windows.Forms.Timer         autoSaveTimer;

		/// <summary>
		/// Set at the start of teardown. The CurrentProject setter checks it and raises no
		/// CurrentProjectChanged once teardown has begun.
		/// </summary>
		private bool Disposing;
		//---------------------------------------------------------
		protected override void Dispose(bool disposing) {
			if (disposing) {
				PrvDispose();
			}
			if( disposing ) {
				if( components != null ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		//---------------------------------------------------------
		private void InitializeComponent() {
			components               = new System.ComponentModel.Container();
			openProjectFileDialog    = new System.Windows.Forms.OpenFileDialog();
			saveProjectFileDialog    = new System.Windows.Forms.SaveFileDialog();
			autoSaveTimer            = new System.Windows.Forms.Timer(components);
			// 
			// openProjectFileDialog
			// 
			openProjectFileDialog.Filter = "Project|*.prj";
			openProjectFileDialog.Title = "Open Project";
			// 
			// saveProjectFileDialog
			//
			saveProjectFileDialog.Filter = "Project|*.prj";
			saveProjectFileDialog.Title = "Save Project";
			// 
			// autoSaveTimer
			// 
			autoSaveTimer.Interval = 1000;
			autoSaveTimer.Tick += new System.EventHandler(autoSaveTimer_Tick);
		}
		//---------------------------------------------------------
		private int            DisableNotifyCount = 0;
		/// <summary>
		/// Nesting depth of the public Interactive methods. InnerInteractiveAction is true while
		/// this is above zero.
		/// </summary>
		private int            mEnterInteractiveCount;
		/// <summary>
		/// Raised around PerformAutoSave so that any tick arriving while an autosave is in progress
		/// is ignored.
		/// </summary>
		private int            DisableAutoSaveCount = 0;
		/// <summary>
		/// Starts true, so a component created in code without BeginInit/EndInit raises its events.
		/// BeginInit sets it false until EndInit.
		/// </summary>
		private bool           Initialized = true;

		/// <summary>
		/// Incremented on every Application.Idle. The timer compares it between ticks to count idle
		/// events per tick.
		/// </summary>
		private int            IdelTickCount;
		/// <summary>
		/// Value of IdelTickCount at the previous timer tick.
		/// </summary>
		private int            AutoSaveLastIdelTickCount;
		/// <summary>
		/// Number of consecutive ticks whose idle count fell in the accepted range. Autosave is
		/// attempted once this passes 2.
		/// </summary>
		private int            AutoSaveGoodSecCount;
		/// <summary>
		/// Set at construction, so the first autosave waits at least AutoSave.Interval seconds
		/// after the component was created.
		/// </summary>
		private DateTime       LastAutoSaveTime = DateTime.Now;
		//---------------------------------------------------------
		private ContainerCollection<string> mRecentNames;
		/// <summary>
		/// Backing field for CurrentProject. While a project is held here, its TouchChanged is
		/// wired to Project_TouchChanged.
		/// </summary>
		private IProject       mCurrentProject;

		//---------------------------------------------------------
		public ProjectManagerComponent(): base() {
			// InitializeComponent must run first because PrvInit sets properties on the dialogs it
			// creates.
			InitializeComponent();
			PrvInit();
		}
		//---------------------------------------------------------
		public ProjectManagerComponent(System.ComponentModel.IContainer container): base() {
			// Registering with the container means the container disposes this component, and
			// through it the timer and project.
			container.Add(this);

			InitializeComponent();
			PrvInit();
		}
		//---------------------------------------------------------
		protected virtual void PrvDispose() {
			// Set first so that nothing during teardown raises CurrentProjectChanged.
			Disposing = true;
			// Works on the backing field rather than the setter, so no change event fires. Unlike
			// CloseProject, this also disposes the project.
			if (CurrentProject != null) {
				DeinstallProject(mCurrentProject);
				mCurrentProject.Dispose();
				mCurrentProject = null;
			}
			// Removes the handler added in EndInit. Delegate equality matches a new delegate to
			// the same method and target.
			Application.Idle -= new EventHandler(Application_Idle);
			// Drops every subscriber so that no host handler is called, or kept reachable, after
			// teardown.
			CurrentProjectChanged 	   = null;
			CurrentProjectTouchChanged = null;
			CurrentProjectModifiedChanged = null;
			AligibleChanged            = null;
			ActionLoadProject          = null;
			ActionSaveProject          = null;
			ActionNewProject           = null;
			ActionCloseProject         = null;
			AligibleStatus             = null;
			ProjectFileNameChanged     = null;
			InnerInteractiveActionChanged = null;
			ActionImportTeamProject    = null;
			ActionExportTeamProject    = null;
			ActionCreateTeamProject    = null;

			mRecentNames      = null;
		}

		//---------------------------------------------------------
		private void PrvInit() {
			// Starts empty and is filled by LoadRecentName.
			mRecentNames = new ContainerCollection<string>();

			// Empty names make SaveDialogFileName return "", so ProjectFileName stays empty until
			// a file is set.
			openProjectFileDialog.FileName = "";
			saveProjectFileDialog.FileName = "";
			// localize
			openProjectFileDialog.Title = Localize.Title_OpenProject_01B86E3967E7405194185BAE018952BD;
			saveProjectFileDialog.Title = Localize.Title_SaveProject_8ADB5777069B444080D079BD6EC4931A;
		}

		//---------------------------------------------------------
		public void DisposeObject() {
			// Runs the same teardown as Dispose but leaves the component and its timer alive. A
			// second pass finds no project and only clears handlers that are already clear.
			PrvDispose();
		}

		//---------------------------------------------------------
		public void BeginInit() {
			// While uninitialized, the CurrentProject setter and SetSaveFileName raise no events
			// and Project_TouchChanged ignores touches.
			Initialized    = false;
		}
		//---------------------------------------------------------
		public void EndInit() {
			// The designer gets no idle hook and no state update. At run time, the idle hook feeds
			// the autosave heuristic, and the initial modified and eligibility state is computed
			// before Initialized becomes true.
			if (!DesignMode) {
				Application.Idle += new EventHandler(Application_Idle);
				UpdateCurrentProjectModified();
				UpdateAligibleProperties();
			}
			Initialized   = true;
		}
		//---------------------------------------------------------
		public event EventHandler CurrentProjectChanged;
		public event EventHandler CurrentProjectTouchChanged;
		public event EventHandler CurrentProjectModifiedChanged;
		public event EventHandler AligibleChanged;
		public event EventHandler InnerInteractiveActionChanged;
		public event EventHandler ProjectFileNameChanged;

		/// <summary>
		/// These events carry the real work. The component only raises them and acts on the flags
		/// the handlers set.
		/// </summary>
		public event EventHandler<InteractiveEventArgs> ActionLoadProject;
		public event EventHandler<InteractiveEventArgs> ActionSaveProject;
		public event EventHandler<InteractiveEventArgs> ActionNewProject;
		public event EventHandler<InteractiveEventArgs> ActionCloseProject;
		public event EventHandler<InteractiveEventArgs> ActionImportTeamProject;
		public event EventHandler<InteractiveEventArgs> ActionExportTeamProject;
		public event EventHandler<InteractiveEventArgs> ActionCreateTeamProject;
		public event EventHandler<AligibleStatusEventArgs> AligibleStatus;
		//---------------------------------------------------------
		public void OnCurrentProjectChanged(EventArgs e) {
			if (CurrentProjectChanged!=null) {
				CurrentProjectChanged(this, e);
			}
		}
		//---------------------------------------------------------
		public void OnCurrentProjectTouchChanged(EventArgs e) {
			if (CurrentProjectTouchChanged!=null) {
				CurrentProjectTouchChanged(this, e);
			}
		}
		//---------------------------------------------------------
		public void OnCurrentProjectModifiedChanged(EventArgs e) {
			if (CurrentProjectModifiedChanged!=null) {
				CurrentProjectModifiedChanged(this, e);
			}
		}
		//---------------------------------------------------------
		public void OnAligibleChanged(EventArgs e) {
			if (AligibleChanged!=null) {
				AligibleChanged(this, e);
			}
		}
		//---------------------------------------------------------
		public void OnProjectFileNameChanged(EventArgs e) {
			if (ProjectFileNameChanged!=null) {
				ProjectFileNameChanged(this, e);
			}
		}
		//---------------------------------------------------------
		public void OnInnerInteractiveActionChanged(EventArgs e) {
			if (InnerInteractiveActionChanged != null) {
				InnerInteractiveActionChanged(this, e);
			}
		}
		//---------------------------------------------------------
		public void OnActionLoadProject(InteractiveEventArgs e) {
			if (ActionLoadProject!=null) {
				ActionLoadProject(this, e);
			}
		}
		//---------------------------------------------------------
		public void OnActionSaveProject(InteractiveEventArgs e) {
			if (ActionSaveProject!=null) {
				ActionSaveProject(this, e);
			}
		}
		//---------------------------------------------------------
		public void OnActionNewProject(InteractiveEventArgs e) {
			if (ActionNewProject!=null) {
				ActionNewProject(this, e);
			}
		}
		//---------------------------------------------------------
		public void OnActionCloseProject(InteractiveEventArgs e) {
			if (ActionCloseProject!=null) {
				ActionCloseProject(this, e);
			}
		}
		//---------------------------------------------------------
		public void OnAligibleStatus(AligibleStatusEventArgs e) {
			if (AligibleStatus!=null) {
				AligibleStatus(this, e);
			}
		}
		//---------------------------------------------------------
		public void OnActionImportTeamProject(InteractiveEventArgs e) {
			if (ActionImportTeamProject!=null) {
				ActionImportTeamProject(this, e);
			}
		}
		//---------------------------------------------------------
		public void OnActionExportTeamProject(InteractiveEventArgs e) {
			if (ActionExportTeamProject!=null) {
				ActionExportTeamProject(this, e);
			}
		}
		//---------------------------------------------------------
		public void OnActionCreateTeamProject(InteractiveEventArgs e) {
			if (ActionCreateTeamProject != null) {
				ActionCreateTeamProject(this, e);
			}
		}

		//---------------------------------------------------------
		[Category("Project")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IProject CurrentProject {
			get { return mCurrentProject; }
			private set {
				// The old project's TouchChanged is unhooked before the swap and the new one's is
				// hooked after, so only the current project reaches Project_TouchChanged. The old
				// project is not disposed here.
				if (mCurrentProject!=value) {
					if (mCurrentProject!=null) {
						DeinstallProject(mCurrentProject);
					}
					mCurrentProject = value;
					if (mCurrentProject!=null) {
						InstallProject(mCurrentProject);
					}
					// The change event is suppressed during initialization, during teardown and in
					// the designer.
					if (Initialized == true     && 
						Disposing   == false    && 
						DesignMode  == false) {
						OnCurrentProjectChanged(EventArgs.Empty); 
					}
				}
			}
		}
		//---------------------------------------------------------
		[Browsable(false)]
		public IContainerCollection<string> RecentNames {
			// Most recent name first, trimmed to MaximalRecentNames by AddRecentName.
			get { return mRecentNames; }
		}
		//---------------------------------------------------------
		[Browsable(false)]
		public int MaximalRecentNames {
			get { return 30; }
		}
		//---------------------------------------------------------
		[Browsable(false)]
		public int CurrentProjectTouchCount {
			// Returns 0 without a project, matching the last-save count below, so the two compare
			// equal.
			get { 
				if (CurrentProject!=null) 
					return CurrentProject.TouchCount; 
				else 
					return 0;
			}
		}
		//---------------------------------------------------------
		[Browsable(false)]
		public int CurrentProjectLastSaveTouchCount {
			get { 
				if (CurrentProject!=null) 
					return CurrentProject.LastSaveTouchCount; 
				else 
					return 0;
			}
		}
		//---------------------------------------------------------
		private bool  mCurrentProjectModified = false;
		/// <summary>
		/// True when the project's TouchCount differs from its LastSaveTouchCount.
		/// UpdateCurrentProjectModified recomputes it, and the setter raises the event only on an
		/// actual change.
		/// </summary>
		[Browsable(false)]
		public bool CurrentProjectModified {
			get { return mCurrentProjectModified; }
			private set {
				if (mCurrentProjectModified!=value) {
					mCurrentProjectModified = value;
					OnCurrentProjectModifiedChanged(EventArgs.Empty);
				}
			}
		}
		//---------------------------------------------------------
		private string mPublicAppName = null;
		//---------------------------------------------------------
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string PublicAppName {
			get {
				// When no name is set, the caption comes from the entry assembly's
				// AssemblyProductAttribute, or from a fixed fallback if that attribute is absent.
				// Message boxes use it as their caption.
				if (string.IsNullOrEmpty(mPublicAppName)) {
					object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
					if (attributes.Length == 0) {
						return "melveLia";
					}
					return ((AssemblyProductAttribute)attributes[0]).Product;
				}
				return mPublicAppName;
			}
			set {
				mPublicAppName = value;
			}
		}
		//---------------------------------------------------------
		[Browsable(true)]
		[Category("Interactive")]
		[DefaultValue("Project|*.prj")]
		public string ProjectFileDialogFilter {
			get {
				return openProjectFileDialog.Filter;
			}
			set {
				// An empty value restores the default filter. Both dialogs always get the same
				// filter.
				if (string.IsNullOrEmpty(value)) {
					value = "Project|*.prj";
				}
				openProjectFileDialog.Filter = value;
				saveProjectFileDialog.Filter = value;
			}
		}
		//---------------------------------------------------------
		[DefaultValue("")]
		[Category("Interactive")]
		[Browsable(true)]
		public string ProjectFileName {
			// The getter reads the save dialog and the setter writes both dialogs. For example,
			// setting C:\p\a.prj stores C:\p and a.prj, and the getter combines them back into
			// C:\p\a.prj.
			get { return SaveDialogFileName; }
			set {
				SetOpenFileName(value);
				SetSaveFileName(value);
			}
		}
		//---------------------------------------------------------
		private string SaveDialogFileName {
			// After the user picks a file, the dialog's FileName holds a full path. Path.Combine
			// returns its second argument when that argument is rooted, so the picked path comes
			// back unchanged.
			get {
				if (string.IsNullOrEmpty(saveProjectFileDialog.FileName)) {
					return "";
				}
				return Path.Combine(saveProjectFileDialog.InitialDirectory, saveProjectFileDialog.FileName);
			}
		}
		//---------------------------------------------------------
		private string OpenDialogFileName {
			get { 
				if (string.IsNullOrEmpty(openProjectFileDialog.FileName)) {
					return "";
				}
				return Path.Combine(openProjectFileDialog.InitialDirectory, openProjectFileDialog.FileName);
			}
		}
		//---------------------------------------------------------
		private string[] OpenDialogFileNames {
			// An empty FileName yields an empty array, and the batch methods then return Finished
			// without raising any event. Names are sorted with the default string comparer, so
			// batches run in sorted order rather than selection order.
			get {
				if (string.IsNullOrEmpty(openProjectFileDialog.FileName)) {
					return new string[0];
				}
				List<string> ss = new List<string>();
				foreach(string s in openProjectFileDialog.FileNames) {
					ss.Add(Path.Combine(openProjectFileDialog.InitialDirectory, s));
				}
				ss.Sort();
				return ss.ToArray();
			}
		}
		//---------------------------------------------------------
		private bool mLoadProjectAligible;
		private bool mSaveProjectAligible;
		private bool mSaveProjectAsAligible;
		private bool mNewProjectAligible;
		private bool mCloseProjectAligible;
		private bool mAppendProjectAligible;
		private bool mImportTeamProjectAligible;
		private bool mExportTeamProjectAligible;
		private bool mCreateTeamProjectAligible;
		//---------------------------------------------------------
		[Browsable(false)]
		public bool LoadProjectAligible {
			get { return mLoadProjectAligible; }
			private set { mLoadProjectAligible = value; }
		}
		//---------------------------------------------------------
		[Browsable(false)]
		public bool SaveProjectAligible {
			get { return mSaveProjectAligible; }
			private set { mSaveProjectAligible = value; }
		}
		//---------------------------------------------------------
		[Browsable(false)]
		public bool SaveProjectAsAligible {
			get { return mSaveProjectAsAligible; }
			private set { mSaveProjectAsAligible = value; }
		}
		//---------------------------------------------------------
		[Browsable(false)]
		public bool NewProjectAligible {
			get { return mNewProjectAligible; }
			private set { mNewProjectAligible = value; }
		}
		//---------------------------------------------------------
		[Browsable(false)]
		public bool CloseProjectAligible {
			get { return mCloseProjectAligible; }
			private set { mCloseProjectAligible = value; }
		}
		//---------------------------------------------------------
		[Browsable(false)]
		public bool AppendProjectAligible {
			get { return mAppendProjectAligible; }
			private set { mAppendProjectAligible = value; }
		}
		//---------------------------------------------------------
		[Browsable(false)]
		public bool ImportTeamProjectAligible {
			get { return mImportTeamProjectAligible; }
			private set { mImportTeamProjectAligible = value; }
		}
		//---------------------------------------------------------
		[Browsable(false)]
		public bool ExportTeamProjectAligible {
			get { return mExportTeamProjectAligible; }
			private set { mExportTeamProjectAligible = value; }
		}
		//---------------------------------------------------------
		[Browsable(false)]
		public bool CreateTeamProjectAligible {
			get { return mCreateTeamProjectAligible; }
			private set { mCreateTeamProjectAligible = value; }
		}
		//---------------------------------------------------------
		bool mInnerInteractiveAction;
		/// <summary>
		/// True while any public Interactive method is running. PerformAutoSave skips its save
		/// while this is set.
		/// </summary>
		[Browsable(false)]
		public bool InnerInteractiveAction {
			get { return mInnerInteractiveAction; }
			private set {
				if (mInnerInteractiveAction != value) {
					mInnerInteractiveAction = value;
					OnInnerInteractiveActionChanged(EventArgs.Empty);
				}
			}
		}
		//---------------------------------------------------------
		static ProjectAutoSaveSettings mAutoSave;
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ProjectAutoSaveSettings AutoSave { 
			get { return mAutoSave; }
			set {
				mAutoSave = value;
				// Assigning the settings also starts or stops this instance's timer to match
				// Active.
				if (value.Active) {
					ActivateAutoSave();
				} else {
					DeactivateAutoSave();
				}
			}
		}
		//---------------------------------------------------------
		private void InstallProject(IProject p) {
			// Paired with DeinstallProject and called only by the CurrentProject setter, so each
			// project is subscribed at most once.
			p.TouchChanged += new System.EventHandler(Project_TouchChanged);
		}
		//---------------------------------------------------------
		private void DeinstallProject(IProject p) {
			p.TouchChanged -= new System.EventHandler(Project_TouchChanged);
		}
		//---------------------------------------------------------
		private void UpdateCurrentProjectModified() {
			// For example, a TouchCount of 7 and a LastSaveTouchCount of 5 give true, and equal
			// counts give false.
			if (CurrentProject == null) {
				CurrentProjectModified = false;
			} else {
				CurrentProjectModified = (CurrentProject.TouchCount != CurrentProject.LastSaveTouchCount);
			}
		}
		//---------------------------------------------------------
		private void EnterInteractiveAction() {
			// An outer call takes the count to 1 and sets the flag. A nested call goes to 2 and
			// back to 1, keeping it set. Only the last Leave returns to 0 and clears it, and the
			// setter raises its event only on those transitions.
			mEnterInteractiveCount++;
			InnerInteractiveAction = !(mEnterInteractiveCount == 0);
		}
		//---------------------------------------------------------
		private void LeaveInteractiveAction() {
			mEnterInteractiveCount--;
			InnerInteractiveAction = !(mEnterInteractiveCount == 0);
		}
		//---------------------------------------------------------
		private DialogResult ShowOpenProjectFileDialog(bool multiSelectAllowed) {
			// Load uses single selection. Append and team import allow multiple selection.
			openProjectFileDialog.Multiselect = multiSelectAllowed;
			return openProjectFileDialog.ShowDialog();
		}
		//---------------------------------------------------------
		public void DeleteProject() {
			// The property is cleared first, which unhooks the project and raises
			// CurrentProjectChanged, and only then is the project disposed.
			IProject prj = CurrentProject;
			if (prj != null) {
				CurrentProject = null;
				prj.Dispose();
			}
		}
		//---------------------------------------------------------
		public void CloseProject() {
			// Detaches the project without disposing it.
			if (CurrentProject != null) {
				CurrentProject = null;
			}
		}
		//---------------------------------------------------------
		public void OpenProject(IProject project) {
			// A null project is rejected. Reopening the project that is already current does
			// nothing.
			if (project == null) throw new NullReferenceException("project");
			if (CurrentProject != project) {
				CurrentProject = project;
			}
		}
		//---------------------------------------------------------
		public object GetProjectObject(Type objectType) {
			// Requires a current project and forwards the lookup to it.
			if (CurrentProject == null) throw new NullReferenceException("CurrentProject");
			return CurrentProject.GetObject(objectType);
		}
		//---------------------------------------------------------
		public void RemoveRecentName(string name) {
			RecentNames.RemoveIfExists(name);
		}
		//---------------------------------------------------------
		public void AddRecentName(string name) {
			// Moves the name to the front. For example, [b, a] plus a gives [a, b]. A 31st entry
			// is dropped from the end.
			RemoveRecentName(name);
			RecentNames.Insert(0, name);
			while(RecentNames.Count > MaximalRecentNames) {
				RecentNames.RemoveAt(RecentNames.Count-1);
			}
		}
		//---------------------------------------------------------
		public void SaveRecentName() {
			try {
				Medulla.VerboseWriteLine("ProjectManagerComponent::SaveRecentName");
				// The key is deleted and rebuilt, so values from a longer earlier list do not
				// survive. Values are named 0, 1, 2 and so on, in list order. Failures are only
				// logged.
				Application.UserAppDataRegistry.DeleteSubKey("RecentProjectNames", false);
				using (Microsoft.Win32.RegistryKey key = Application.UserAppDataRegistry.CreateSubKey("RecentProjectNames")) {
					for(int i=0;i<RecentNames.Count;i++) {
						key.SetValue(i.ToString(), RecentNames[i]);
						Medulla.VerboseWriteLine("  " + RecentNames[i]);
					}
				}
			} catch(Exception e) {
				melveLia.MedullaClr.Medulla.DebugException(e);
			}
		}
		//---------------------------------------------------------
		public void LoadRecentName() {
			try {
				Medulla.VerboseWriteLine("ProjectManagerComponent::LoadRecentName");
				// CreateSubKey opens or creates the key, so a first run finds an empty key. Values
				// 0 to ValueCount-1 are read in the order SaveRecentName wrote them.
				using (Microsoft.Win32.RegistryKey key = Application.UserAppDataRegistry.CreateSubKey("RecentProjectNames")) {
					RecentNames.Clear();
					for(int i=0;i<key.ValueCount;i++) {
						string val = (string)key.GetValue(i.ToString());
						RecentNames.Add(val);
						Medulla.VerboseWriteLine("  " + val);
					}
				}
			} catch(Exception e) {
				melveLia.MedullaClr.Medulla.DebugException(e);
			}
		}
		//---------------------------------------------------------
		public void TouchCurrentProject() {
			if (CurrentProject!=null) {
				CurrentProject.Touch();
			}
		}
		//---------------------------------------------------------
		public void CurrentProjectSaved() {
			if (CurrentProject != null) {
				CurrentProject.Saved();
			}
		}
		//---------------------------------------------------------
		public void UpdateAligibleProperties() {
			// Every action defaults to allowed except Save. Save needs both unsaved changes and a
			// save file name; for example, an unmodified project with a name gives false. Handlers
			// may override any flag, each changed flag is copied over, and one AligibleChanged is
			// raised if anything changed.
			bool         modified = false;

			AligibleStatusEventArgs ax = new AligibleStatusEventArgs();
			ax.NewProjectAligible      = true; 
			ax.CloseProjectAligible    = true; 
			ax.LoadProjectAligible     = true;
			ax.AppendProjectAligible   = true;
			ax.SaveProjectAligible     = (CurrentProjectModified && !string.IsNullOrEmpty(saveProjectFileDialog.FileName));
			ax.SaveProjectAsAligible   = true;
			ax.ImportTeamProjectAligible = true;
			ax.ExportTeamProjectAligible = true;
			ax.CreateTeamProjectAligible = true;

			OnAligibleStatus(ax);

			if (NewProjectAligible != ax.NewProjectAligible ) {
				NewProjectAligible = ax.NewProjectAligible; modified = true;
			}
			if (CloseProjectAligible != ax.CloseProjectAligible) {
				CloseProjectAligible = ax.CloseProjectAligible; modified = true;
			}
			if (LoadProjectAligible != ax.LoadProjectAligible) {
				LoadProjectAligible = ax.LoadProjectAligible; modified = true;
			}
			if (AppendProjectAligible != ax.AppendProjectAligible) {
				AppendProjectAligible = ax.AppendProjectAligible; modified = true;
			}
			if (SaveProjectAligible != ax.SaveProjectAligible) {
				SaveProjectAligible = ax.SaveProjectAligible; modified = true;
			}
			if (SaveProjectAsAligible != ax.SaveProjectAsAligible) {
				SaveProjectAsAligible = ax.SaveProjectAsAligible; modified = true;
			}
			if (ImportTeamProjectAligible != ax.ImportTeamProjectAligible) {
				ImportTeamProjectAligible = ax.ImportTeamProjectAligible; modified = true;
			}
			if (ExportTeamProjectAligible != ax.ExportTeamProjectAligible) {
				ExportTeamProjectAligible = ax.ExportTeamProjectAligible; modified = true;
			}
			if (CreateTeamProjectAligible != ax.CreateTeamProjectAligible) {
				CreateTeamProjectAligible = ax.CreateTeamProjectAligible; modified = true;
			}
			if (modified) {
				OnAligibleChanged(EventArgs.Empty);
			}
		}
		//---------------------------------------------------------
		public void RemoveTempProjectFile() {
			// Removes the temp file that belongs to the current save name. For example, a.prj has
			// the temp file a.prj.tmp.
			string fn = SaveDialogFileName;
			if (!string.IsNullOrEmpty(fn)) {
				CoreDeleteProjectFile(ToTempFileName(fn));
			}
		}
		//---------------------------------------------------------
		public void DisableNotifing() {
			// Project_TouchChanged ignores touches while this count is above zero. Handlers can
			// then touch the project many times, and the caller updates the state once afterwards.
			// Each call must be balanced by EnableNotifing, as the finally blocks do.
			DisableNotifyCount++;
		}
		//---------------------------------------------------------
		public void EnableNotifing() {
			DisableNotifyCount--;
		}
		//---------------------------------------------------------
		private bool CoreInteractiveNewProject() {
			// The handler resets the project. On success the project is marked saved and the temp
			// file for the save name still set at that point is removed. In the load flow that
			// name belongs to the previous project. Exceptions show an error box and leave the
			// result false.
			bool result = false;
			try {
				DisableNotifing();
				InteractiveEventArgs ax = new InteractiveEventArgs(CurrentProject);
				OnActionNewProject(ax);
				result = !ax.Cancel;
				if (result == true) {
					CurrentProjectSaved();
					RemoveTempProjectFile();
				}
			} catch(Exception e) {
				OnInteractiveError(e);
			} finally {
				EnableNotifing();
			}
			return result;
		}
		//---------------------------------------------------------
		private bool CoreInteractiveCloseProject() {
			// Same sequence as the new-project case, but raises ActionCloseProject.
			bool result = false;
			try {
				DisableNotifing();
				InteractiveEventArgs ax = new InteractiveEventArgs(CurrentProject);
				OnActionCloseProject(ax);
				result = !ax.Cancel;
				if (result == true) {
					CurrentProjectSaved();
					RemoveTempProjectFile();
				}
			} catch(Exception e) {
				OnInteractiveError(e);
			} finally {
				EnableNotifing();
			}
			return result;
		}
		//---------------------------------------------------------
		private InteractiveResult CoreInteractiveLoadProjectFile(string[] fileNames, string fileName, LoadProjectMode mode) {
			InteractiveResult result = InteractiveResult.Aborted;
			try {
				DisableNotifing();
				// The name is removed first and re-added at the front only on success.
				// SaveRecentName runs after the finally block in every case, so an aborted or
				// failed load drops the name from the stored list.
				RemoveRecentName(fileName);
				InteractiveEventArgs ax = new InteractiveEventArgs(fileNames, fileName, CurrentProject);
				switch(mode) {
				case LoadProjectMode.TeamImport:
					OnActionImportTeamProject(ax);
					break;
				default:
					OnActionLoadProject(ax);
					break;
				}
				result = ax.GetResult();
				if (result != InteractiveResult.Aborted) {
					if (mode != LoadProjectMode.Temp) {
						AddRecentName(fileName);
					} 
					if (mode == LoadProjectMode.Normal) {
						CurrentProjectSaved();
					}
				}
			} catch(Exception e) {
				OnInteractiveError(e);
			} finally {
				EnableNotifing();
			}
			SaveRecentName();
			return result;
		}
		//---------------------------------------------------------
		private bool CoreInteractiveSaveProjectFile(string fileName, SaveProjectMode mode, object tag) {
			bool result = false;
			bool addRecentName = true;
			try {
				DisableNotifing();
				switch(mode) {
				case SaveProjectMode.Backup:
					addRecentName = false;
					// The early return still passes through finally, so notifications are
					// re-enabled. The backup path replaces the requested name.
					if (AutoSave.BackupPossibleAndEnabled == false) {
						return false;
					}
					fileName = ToBackupFileName(fileName);
					break;
				case SaveProjectMode.Temp:
					addRecentName = false;
					break;
				}
				InteractiveEventArgs ax = new InteractiveEventArgs(fileName, CurrentProject);
				ax.Tag = tag;
				switch(mode) {
				case SaveProjectMode.TeamExport:
					OnActionExportTeamProject(ax);
					break;
				default:
					OnActionSaveProject(ax);
					break;
				}
				// Only Normal marks the project saved. A Temp autosave leaves it modified, so the
				// user is still asked to save.
				result = !ax.Cancel;
				if (result) {
					if (addRecentName) {
						AddRecentName(fileName);
						SaveRecentName();
					}
					if (mode == SaveProjectMode.Normal) {
						CurrentProjectSaved();
					}
				}
			} catch(Exception e) {
				OnInteractiveError(e);
			} finally {
				EnableNotifing();
			}
			return result;
		}
		//---------------------------------------------------------
		private void CoreDeleteProjectFile(string fileName) {
			// File.Delete does not throw for a missing file. Other errors are shown in an error
			// box.
			try {
				DisableNotifing();
				File.Delete(fileName);
			} catch(Exception e) {
				OnInteractiveError(e);
			} finally {
				EnableNotifing();
			}
		}
		//---------------------------------------------------------
		private void CoreCopyProjectFile(string srcFileName, string tarFileName) {
			try {
				DisableNotifing();
				// Overwrites any existing target. This is used for the backup copy made after a
				// normal save.
				File.Copy(srcFileName, tarFileName, true);
			} catch(Exception e) {
				OnInteractiveError(e);
			} finally {
				EnableNotifing();
			}
		}
		//---------------------------------------------------------
		public void SetOpenFileName(string fn) {
			// Splits a path into directory and file name. Unlike SetSaveFileName, this raises no
			// event.
			if (string.IsNullOrEmpty(fn)) {
				openProjectFileDialog.InitialDirectory = "";
				openProjectFileDialog.FileName = "";
			} else {
				openProjectFileDialog.InitialDirectory = Path.GetDirectoryName(fn);
				openProjectFileDialog.FileName = Path.GetFileName(fn);
			}
		}
		//---------------------------------------------------------
		public void SetSaveFileName(string fn) {
			if (string.IsNullOrEmpty(fn)) {
				saveProjectFileDialog.InitialDirectory = "";
				saveProjectFileDialog.FileName = "";
			} else {
				saveProjectFileDialog.InitialDirectory = Path.GetDirectoryName(fn);
				saveProjectFileDialog.FileName = Path.GetFileName(fn);
			}
			// The name-changed event is raised only outside initialization.
			if (Initialized==true) {
				OnProjectFileNameChanged(EventArgs.Empty);
			}
		}
		//---------------------------------------------------------
		private string ToTempFileName(string fn) {
			// Appends .tmp unless it is already there, so applying this twice changes nothing. For
			// example, x.prj becomes x.prj.tmp, and x.prj.tmp stays the same.
			if (Path.GetExtension(fn)!=".tmp") {
				fn += ".tmp";
			}
			return fn;
		}
		//---------------------------------------------------------
		private string ToBackupFileName(string fn) {
			// The backup keeps the project's file name but lives under AutoSave.BackupPath.
			return Path.Combine(AutoSave.BackupPath, Path.GetFileName(fn));
		}
		//---------------------------------------------------------
		private InteractiveResult InteractiveLoadUseableProjectFile(string fileName) {
			InteractiveResult result = InteractiveResult.Aborted;
			LoadProjectMode mode = LoadProjectMode.Normal;

			// The caller has already set the save name to fileName, so this is that file's
			// autosave temp.
			string tmpName = ToTempFileName(ProjectFileName);
			if (File.Exists(tmpName)) {
				DialogResult answer = InteractiveAskLoadTempProjectFileRequest(Path.GetFileName(fileName));
				if (answer == DialogResult.Cancel) {
					return result;
				} else if (answer == DialogResult.Yes) {
					// Yes loads the temp file in Temp mode, which does not mark the project saved,
					// so the recovered work shows as modified. No loads the original and keeps the
					// temp file. Cancel aborts.
					fileName = tmpName;
					mode = LoadProjectMode.Temp;
				}
			}
			result = CoreInteractiveLoadProjectFile(null, fileName, mode);
			return result;
		}
		//---------------------------------------------------------
		public bool InteractiveLoadProjectFile(string fileName, bool saveFirstRequest) {
			// The steps run in order: an optional save prompt, a reset through the new-project
			// handler, recording the names, then the load. Each step runs only if the previous one
			// succeeded. If the load aborts, the save name is cleared, and the project stays as
			// the new-project handler left it.
			bool result = true;
			try {
				Medulla.VerboseEvent("InteractiveLoadProjectFile \"" + fileName + "\n");
				EnterInteractiveAction();
				if (saveFirstRequest) {
					result = InteractiveSaveProjectIfModified();
				}
				if (result) result = CoreInteractiveNewProject();
				if (result) {
					SetOpenFileName(fileName);
					SetSaveFileName(fileName);
				}
				if (result) {
					result = (InteractiveLoadUseableProjectFile(fileName) != InteractiveResult.Aborted);
					if (!result) SetSaveFileName(null);
				}
				if (result) {
					UpdateAligibleProperties();
					UpdateCurrentProjectModified();
				}
			} finally {
				LeaveInteractiveAction();
			}
			return result;
		}
		//---------------------------------------------------------
		public bool InteractiveLoadProject() {
			bool result = true;
			try {
				EnterInteractiveAction();
				// The user is asked about unsaved changes before the dialog, so false is passed on
				// to avoid a second prompt.
				result = InteractiveSaveProjectIfModified();
				if (result) {
					if (ShowOpenProjectFileDialog(false) != DialogResult.OK) {
						result = false;
					} else {
						result = InteractiveLoadProjectFile(OpenDialogFileName, false);
					}
				}
			} finally {
				LeaveInteractiveAction();
			}
			return result;
		}
		//---------------------------------------------------------
		public InteractiveResult InteractiveAppendProjectFile(string fileName) {
			// Appending neither prompts for saving nor resets the project. The file is merged into
			// the current one through ActionLoadProject.
			InteractiveResult result = InteractiveResult.Finished;
			try {
				Medulla.VerboseEvent("InteractiveAppendProjectFile \"" + fileName + "\n");
				EnterInteractiveAction();
				result = CoreInteractiveLoadProjectFile(null, fileName, LoadProjectMode.Append);
				if (result != InteractiveResult.Aborted) {
					UpdateAligibleProperties();
					UpdateCurrentProjectModified();
				} 
			} finally {
				LeaveInteractiveAction();
			}
			return result;
		}
		//---------------------------------------------------------
		public InteractiveResult InteractiveAppendProjectFiles(string[] fileNames) {
			InteractiveResult result = InteractiveResult.Finished;
			if (fileNames != null && fileNames.Length>0) {
				try {
					EnterInteractiveAction();
					foreach(string fileName in fileNames) {
						Medulla.VerboseEvent("InteractiveAppendProjectFile \"" + fileName + "\n");
						// The whole array is passed so handlers see every name in the batch. The
						// loop stops at the first result that is not Continue. For example, with
						// three files and no flags every step returns Continue, all three are
						// handled, and Continue is returned.
						result = CoreInteractiveLoadProjectFile(fileNames, fileName, LoadProjectMode.Append);
						if (result != InteractiveResult.Continue) break;
					}
					if (result != InteractiveResult.Aborted) {
						UpdateAligibleProperties();
						UpdateCurrentProjectModified();
					}
				} finally {
					LeaveInteractiveAction();
				}
			}
			return result;
		}
		//---------------------------------------------------------
		public bool InteractiveAppendProject() {
			bool result = true;
			try {
				EnterInteractiveAction();
				if (result) {
					// result is always true here. The dialog allows multiple selection and the
					// chosen names go to the batch append.
					if (ShowOpenProjectFileDialog(true) != DialogResult.OK) {
						result = false;
					} else {
						result = InteractiveAppendProjectFiles(OpenDialogFileNames) != InteractiveResult.Aborted;
					}
				}
			} finally {
				LeaveInteractiveAction();
			}
			return result;
		}
		//---------------------------------------------------------
		public bool InteractiveSaveProjectAs() {
			// A null name always forces the save dialog.
			return InteractiveSaveProject(null);
		}
		//---------------------------------------------------------
		public bool InteractiveSaveProject() {
			// Uses the current name, or shows the dialog when the name is empty or unusable.
			return InteractiveSaveProject(ProjectFileName);
		}
		//---------------------------------------------------------
		public bool InteractiveSaveProjectWithoutRequest() {
			// Returns false instead of prompting when there is no name yet. A name whose directory
			// no longer exists still opens the dialog.
			if (string.IsNullOrEmpty(ProjectFileName)) {
				return false;
			} 
 			return InteractiveSaveProject(ProjectFileName);
		}
		//---------------------------------------------------------
		public bool InteractiveSaveProject(string fileName, SaveProjectMode mode, object tag) {
			bool result = false;
			try {
				Medulla.VerboseEvent("InteractiveSaveProject \"" + fileName + "\n");
				EnterInteractiveAction();
				// An empty path, a path with no file-name part, or a missing directory leads to
				// the dialog.
				if (string.IsNullOrEmpty(fileName)   ||
					string.IsNullOrEmpty(Path.GetFileName(fileName)) ||
					!Directory.Exists(Path.GetDirectoryName(fileName))) {
					fileName = null;
					// This unbraced if governs the dialog. In Temp mode no dialog is shown,
					// fileName stays null, nothing is saved and the result is false.
					if (mode != SaveProjectMode.Temp)
					if (saveProjectFileDialog.ShowDialog()!=DialogResult.OK) {
						return false;
					} else {
						// After OK this returns the path the user picked.
						fileName = SaveDialogFileName;
					}
				} 
				if (!string.IsNullOrEmpty(fileName)) {
					result = CoreInteractiveSaveProjectFile(fileName, mode, tag);
					if (result) {
						// After a normal save, the stale temp file is deleted and the name is
						// recorded, which raises ProjectFileNameChanged. A backup copy is made
						// when enabled.
						if (mode == SaveProjectMode.Normal) {
							CoreDeleteProjectFile(ToTempFileName(fileName));
							SetSaveFileName(fileName);
							if (AutoSave.BackupPossibleAndEnabled == true) {
								CoreCopyProjectFile(fileName, ToBackupFileName(fileName));
							}
						} 
						// Temp saves skip these updates, so autosave does not change the
						// eligibility flags.
						if (mode != SaveProjectMode.Temp) {
							UpdateAligibleProperties();
							UpdateCurrentProjectModified();
						}
					}
				}
			} finally {
				LeaveInteractiveAction();
			}
			return result;
		}
		//---------------------------------------------------------
		public bool InteractiveSaveProject(string fileName) {
			return InteractiveSaveProject(fileName, SaveProjectMode.Normal, null);
		}
		//---------------------------------------------------------
		public bool InteractiveNewProject() {
			try {
				EnterInteractiveAction();
				if (!InteractiveSaveProjectIfModified()) return false;
				if (!CoreInteractiveNewProject()) return false;
				// The save name is cleared so the next save shows the dialog.
				SetSaveFileName(null);
				UpdateAligibleProperties();
				UpdateCurrentProjectModified();
			} finally {
				LeaveInteractiveAction();
			}
			return true;
		}
		//---------------------------------------------------------
		public bool InteractiveCloseProject(bool saveFirstRequest) {
			try {
				EnterInteractiveAction();
				if (saveFirstRequest && !InteractiveSaveProjectIfModified()) {
					return false;
				}
				if (!CoreInteractiveCloseProject()) return false;
				// The close handler has accepted the close, so the project is detached without
				// being disposed and the save name is cleared.
				CloseProject();
				SetSaveFileName(null);
				UpdateAligibleProperties();
				UpdateCurrentProjectModified();
			} finally {
				LeaveInteractiveAction();
			}
			return true;
		}
		//---------------------------------------------------------
		public bool InteractiveCleanupProject(FormClosingEventArgs e) {
			// Meant for a FormClosing handler. On Windows shutdown it saves to the existing name
			// without asking, and saves nothing if there is none. Otherwise a cancelled or failed
			// save keeps the form open. On close, the temp file is removed and the project
			// detached.
			e.Cancel = false;
			if (e.CloseReason == CloseReason.WindowsShutDown) {
				InteractiveSaveProjectWithoutRequest();
			} else {
				if (!InteractiveSaveProjectIfModified()) { 
					e.Cancel = true;
				}
			}
			if (!e.Cancel) {
				RemoveTempProjectFile();
				CloseProject();
			}
			return !e.Cancel;
		}
		//---------------------------------------------------------
		public InteractiveResult InteractiveImportTeamProjectFiles(string[] fileNames) {
			InteractiveResult result = InteractiveResult.Finished;
			if (fileNames != null && fileNames.Length>0) {
				try {
					EnterInteractiveAction();
					foreach(string fileName in fileNames) {
						Medulla.VerboseEvent("InteractiveImportTeamProjectFiles \"" + fileName + "\n");
						// Same loop as batch append, using TeamImport mode, so
						// ActionImportTeamProject is raised and the project is not marked saved.
						result = CoreInteractiveLoadProjectFile(fileNames, fileName, LoadProjectMode.TeamImport);
						if (result != InteractiveResult.Continue) break;
					}
					if (result != InteractiveResult.Aborted) {
						UpdateAligibleProperties();
						UpdateCurrentProjectModified();
					}
				} finally {
					LeaveInteractiveAction();
				}
			}
			return result;
		}
		//---------------------------------------------------------
		public bool InteractiveImportTeamProject() {
			bool result = true;
			try {
				EnterInteractiveAction();
				if (result) {
					if (ShowOpenProjectFileDialog(true) != DialogResult.OK) {
						result = false;
					} else {
						result = InteractiveImportTeamProjectFiles(OpenDialogFileNames) != InteractiveResult.Aborted;
					}
				}
			} finally {
				LeaveInteractiveAction();
			}
			return result;
		}
		//---------------------------------------------------------
		public bool InteractiveExportTeamProject(object tag) { 
			// A null name always shows the dialog. Success does not mark the project saved.
			return InteractiveSaveProject(null, SaveProjectMode.TeamExport, tag);
		}
		//---------------------------------------------------------
		public bool InteractiveCreateTeamProject() {
			bool result = false;
			try {
				Medulla.VerboseEvent("InteractiveCreateTeamProject\n");
				EnterInteractiveAction();
				// The handler may fill in FileName and Tag. With a FileName the project is
				// exported there. Without one, an uncancelled create counts as success with
				// nothing saved.
				InteractiveEventArgs ax = new InteractiveEventArgs(CurrentProject);
				OnActionCreateTeamProject(ax);
				InteractiveResult ir = ax.GetResult();
				if (ir != InteractiveResult.Aborted) {
					result = true;
					if (!string.IsNullOrEmpty(ax.FileName)) {
						result = InteractiveSaveProject(ax.FileName, SaveProjectMode.TeamExport, ax.Tag);
					}
				}
			} finally {
				LeaveInteractiveAction();
			}
			return result;
		}
		//---------------------------------------------------------
		public bool InteractiveSaveProjectIfModified() {
			// Prompts only when there are unsaved changes. Yes saves, No discards, and Cancel
			// stops the caller. A failed or cancelled save also returns false.
			if (CurrentProjectModified) {
				try {
					EnterInteractiveAction();
					DialogResult result = InteractiveProjectNotSavedRequest();
					if (result == DialogResult.Cancel) {
						return false;
					} else if (result == DialogResult.Yes) {
						if (!InteractiveSaveProject()) return false;
					}
				} finally {
					LeaveInteractiveAction();
				}
			}
			return true;
		}
		//---------------------------------------------------------
		private		DialogResult InteractiveProjectNotSavedRequest() {
			return Medulla.ShowQuestionMessageBox(Localize.Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586, PublicAppName, MessageBoxButtons.YesNoCancel);
		}
		//---------------------------------------------------------
		private DialogResult InteractiveAskLoadTempProjectFileRequest(string fileName) {
			// The file name is shown after a blank line below the localized question.
			return Medulla.ShowQuestionMessageBox(Localize.Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A + "\n\n" + fileName, PublicAppName, MessageBoxButtons.YesNoCancel);
		}
		//---------------------------------------------------------
		private void OnInteractiveError(Exception e) {
			// Every exception caught in the Core helpers ends up here.
			Medulla.ShowErrorMessageBox(e, PublicAppName);
		}
		//---------------------------------------------------------
		private	void ActivateAutoSave() {
			// The timer is not started in the designer.
			if (!DesignMode) {
				autoSaveTimer.Start(); 
			}
		}
		//---------------------------------------------------------
		private void DeactivateAutoSave() {
			autoSaveTimer.Stop(); 
		}
		//---------------------------------------------------------
		private void PerformAutoSave() {
			// Autosave needs a file name, a project, no running interactive action and unsaved
			// touches. It runs only when more than AutoSave.Interval seconds have passed since the
			// last one. For example, with an Interval of 300, a save 301 seconds later goes ahead.
			if (!string.IsNullOrEmpty(ProjectFileName)   
				&& CurrentProject != null            
				&& !InnerInteractiveAction 
				&& (CurrentProjectLastSaveTouchCount!=CurrentProjectTouchCount)) {
				if ((DateTime.Now-LastAutoSaveTime).TotalSeconds > AutoSave.Interval) {
					Medulla.VerboseEvent("PerformAutoSave " + ProjectFileName);
					string tempName = ToTempFileName(ProjectFileName);
					// Temp mode writes to the .tmp file with no dialog and no recent-list entry,
					// and leaves the project modified.
					InteractiveSaveProject(tempName, SaveProjectMode.Temp, null);
					LastAutoSaveTime = DateTime.Now;
				}
			}
		}
		//---------------------------------------------------------
		private static Microsoft.Win32.RegistryKey CreateRegistryKey() {
			return Application.UserAppDataRegistry.CreateSubKey("ProjectManager");
		}
		//---------------------------------------------------------
		private static Microsoft.Win32.RegistryKey OpenRegistryKey() {
			// OpenSubKey returns null when the key is missing, which makes LoadSettings use its
			// defaults.
			return Application.UserAppDataRegistry.OpenSubKey("ProjectManager");
		}
		//---------------------------------------------------------
		public void LoadSettings() {
			Medulla.VerboseWriteLine("ProjectManagerComponent::LoadSettings");
			Microsoft.Win32.RegistryKey regkey = null;
			try {
				// When the environment is not readable, regkey stays null and the defaults apply.
				if (Medulla.EnvReadable) {
					regkey = OpenRegistryKey();
				}
				ProjectAutoSaveSettings s = AutoSave;
				if (regkey == null) {
					// Only Active and Interval get defaults. BackupEnabled and BackupPath keep
					// their current values.
					s.Active   = false;
					s.Interval = 300;
					Medulla.VerboseWriteLine("Use Defaults");
				} else {
					object rk = regkey.GetValue("AutoSaveActive", null);
					// Stored as a DWORD. Any nonzero value means true.
					if (rk != null) { s.Active = ((int)rk) != 0; }
					rk = regkey.GetValue("AutoSaveInterval", null);
					if (rk != null) { s.Interval = (int)rk;	}
					rk = regkey.GetValue("BackupEnabled", null);
					if (rk != null) { s.BackupEnabled = (int)rk != 0; }
					rk = regkey.GetValue("BackupPath", null);
					if (rk != null) { s.BackupPath = (string)rk;   }
				}
				// Assigning through the setter starts or stops the timer to match the loaded
				// Active flag.
				AutoSave = s;
				Medulla.VerboseWriteLine("AutoSaveActive  : " + AutoSave.Active);
				Medulla.VerboseWriteLine("AutoSaveInterval: " + AutoSave.Interval);
			} catch(Exception e) {
				Medulla.DebugException(e);
			}
		}
		//---------------------------------------------------------
		public void SaveSettings() {
			Medulla.VerboseWriteLine("ProjectManagerComponent::SaveSettings");
			// Nothing is written unless the environment is writable. Failures are only logged.
			if (Medulla.Envwriteable) {
				try {
					using(Microsoft.Win32.RegistryKey regkey = CreateRegistryKey()) { 
						if (regkey != null) {
							// Booleans are stored as 1 or 0, matching the nonzero test in
							// LoadSettings.
							regkey.SetValue("AutoSaveActive",   AutoSave.Active ? 1: 0, Microsoft.Win32.RegistryValueKind.DWord);
							regkey.SetValue("BackupEnabled",    AutoSave.BackupEnabled ? 1: 0, Microsoft.Win32.RegistryValueKind.DWord);
							regkey.SetValue("AutoSaveInterval", AutoSave.Interval, Microsoft.Win32.RegistryValueKind.DWord);
							regkey.SetValue("BackupPath", AutoSave.BackupPath, Microsoft.Win32.RegistryValueKind.String);
							Medulla.VerboseWriteLine("AutoSaveActive  : " + AutoSave.Active);
							Medulla.VerboseWriteLine("AutoSaveInterval: " + AutoSave.Interval);
							Medulla.VerboseWriteLine("BackupEnabled   : " + AutoSave.BackupEnabled);
							Medulla.VerboseWriteLine("BackupPath      : " + AutoSave.BackupPath);
						}
					}
				} catch(Exception e) {
					Medulla.DebugException(e);
				}
			}
		}

		//---------------------------------------------------------
		private void Project_TouchChanged(object sender, EventArgs e) {
			// Touches are handled only from the current project, after initialization and while
			// notifications are enabled. Modified state and eligibility are refreshed before
			// subscribers hear about the touch.
			IProject proj = (IProject)sender;
			if (Initialized && (DisableNotifyCount == 0)) { 
				if (proj == CurrentProject) {
					UpdateCurrentProjectModified();
					UpdateAligibleProperties();
					OnCurrentProjectTouchChanged(EventArgs.Empty);
				}
			}
		}
		//---------------------------------------------------------
		private void Application_Idle(object sender, EventArgs e) {
			IdelTickCount++;
			// An int increment wraps to a negative value in the default unchecked context.
			// Resetting to 0 keeps the count non-negative.
			if (IdelTickCount < 0) {
				// for very very long running application
				IdelTickCount = 0;
			}
		}
		//---------------------------------------------------------
		private void autoSaveTimer_Tick(object sender, EventArgs e) {
			if (DisableAutoSaveCount == 0) {
				// Each roughly one-second tick measures the idle events since the previous tick.
				// Math.Abs keeps dt positive after a reset to 0. For example, 1000 then 1050 gives
				// dt 50, a good tick. Three good ticks in a row lead to an autosave attempt. A dt
				// of 15 or less, or 200 or more, restarts the streak.
				int dt = Math.Abs(IdelTickCount-AutoSaveLastIdelTickCount);
				if (dt > 15 && dt < 200) {
					AutoSaveGoodSecCount++;
					if (AutoSaveGoodSecCount > 2) {
						try {
							DisableAutoSaveCount++;
							// The timer is stopped while saving so no ticks queue up. The finally
							// block restarts it only if autosave is still active.
							autoSaveTimer.Stop();
							if (AutoSave.Active) {
								PerformAutoSave();
								AutoSaveGoodSecCount = 0;
							}
						} catch(Exception ex) {
							Medulla.DebugException(ex);
						} finally {
							DisableAutoSaveCount--;
							if (AutoSave.Active) {
								autoSaveTimer.Start();
							}
						}
					}
				} else {
					AutoSaveGoodSecCount = 0;
				}
				// The snapshot is refreshed on every tick, whether or not the tick counted as
				// good.
				AutoSaveLastIdelTickCount = IdelTickCount;
			}
		}


	} // end of class ProjectManagerComponent
}

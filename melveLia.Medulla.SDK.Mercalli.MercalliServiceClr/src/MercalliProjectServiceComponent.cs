/*
 * Keeps a Mercalli unit for the clip under a media bin's caret, stored per clip GID in the current
 * project, and pushes that unit into a Mercalli media service. Assigning ProjectManager or
 * MediaBinService subscribes to their events and calls Install. Install fetches the project's
 * Mercalli and media extensions, hands the media clips to the bin and then runs
 * UpdateMercalliUnit, which looks up or creates the unit for the caret clip. Bin caret moves
 * update CaretClip, removed clips have their stored unit cleared, and MercalliUnitChanged from the
 * media service re-runs the update unless one is already running. Disposal runs Terminate, which
 * uninstalls and detaches every service.
 */
using System;

using melveLia;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.Medulla.SDK.Mercalli;


namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr
{
public partial class MercalliProjectServiceComponent :
	System.ComponentModel.Component, System.ComponentModel.ISupportInitialize, melveLia.pProject.IProjectManager
{
	/// <summary>
	/// Starts false, because the constructors do not call Init. Until Init or EndInit sets it,
	/// assigning CaretClip only stores the clip, with no unit update and no CaretClipChanged.
	/// </summary>
	private bool Initialized;
	/// <summary>
	/// Set by Terminate so that the setters it calls detach their services without reinstalling or
	/// updating the unit.
	/// </summary>
	private bool Disposing;
	/// <summary>
	/// Above zero while UpdateMercalliUnit is running, so a MercalliUnitChanged event arriving in
	/// that time does not start a nested update.
	/// </summary>
	private int OnMercalliUnitChanged_DisableCount;
	private melveLia.pProject.ProjectManagerComponent mProjectManager;
	private melveLia.MedullaClr.MediaClr.Service.MediaBinComponent mMediaBinService;
	private MercalliProject mCurrentProject;
	private MercalliMediaServiceComponent mMercalliMediaService;
	private melveLia.MedullaClr.MediaClr.Service.MediaClip mCaretClip;
	private IMercalliProjectExt mCurrentMercalliProject;
	private melveLia.MedullaClr.MediaClr.Service.IMediaProjectExt mCurrentMediaProject;
	private System.ComponentModel.Container components;

	public MercalliProjectServiceComponent(System.ComponentModel.IContainer container)
	{
		container.Add(this);
		InitializeComponent();
	}

	public MercalliProjectServiceComponent()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Resets all three flags, so a component that is initialised this way reacts to caret changes
	/// at once.
	/// </summary>
	public void Init()
	{
		Initialized = true;
		Disposing = false;
		OnMercalliUnitChanged_DisableCount = 0;
	}

	public virtual void BeginInit()
	{
		Initialized = false;
	}

	public virtual void EndInit()
	{
		Initialized = true;
	}

	/// <summary>
	/// Disposing is set first, so the property setters below only unsubscribe. Uninstall runs
	/// before the services are cleared, so it can still reset the media service unit and the bin's
	/// clips.
	/// </summary>
	private void Terminate()
	{
		Disposing = true;
		Uninstall();
		ProjectManager = null;
		MediaBinService = null;
		MercalliMediaService = null;
		CaretClip = null;
		CurrentMercalliProject = null;
		CurrentMediaProject = null;
	}

	/// <summary>
	/// Both constructors create components, so this path always reaches Terminate.
	/// </summary>
	private void DisposeComponents()
	{
		if (components != null)
		{
			Terminate();
			components.Dispose();
		}
	}

	public virtual event System.EventHandler CurrentProjectChanged;

	protected virtual void RaiseCurrentProjectChanged(object sender, EventArgs e)
	{
		System.EventHandler handler = CurrentProjectChanged;
		if (handler != null)
			handler(sender, e);
	}

	public event System.EventHandler CaretClipChanged;

	protected void RaiseCaretClipChanged(object sender, EventArgs e)
	{
		System.EventHandler handler = CaretClipChanged;
		if (handler != null)
			handler(sender, e);
	}

	/// <summary>
	/// The project manager's event triggers a reinstall here; it does not raise this component's
	/// own CurrentProjectChanged.
	/// </summary>
	private void OnCurrentProjectChanged(object sender, EventArgs e)
	{
		if (!DesignMode && !Disposing)
			OnCurrentProjectExchanged();
	}

	public void OnCurrentProjectChanged(EventArgs e)
	{
		RaiseCurrentProjectChanged(this, e);
	}

	public void OnCaretClipChanged(EventArgs e)
	{
		RaiseCaretClipChanged(this, e);
	}

	public melveLia.pProject.ProjectManagerComponent ProjectManager
	{
		[System.Diagnostics.DebuggerStepThrough]
		get { return mProjectManager; }
		set
		{
			// The old manager is unsubscribed before the swap so it can no longer trigger
			// reinstalls. Install still runs when the value is null, and then the bin's clips are
			// cleared.
			if (mProjectManager != value)
			{
				if (mProjectManager != null)
					mProjectManager.CurrentProjectChanged -= new System.EventHandler(OnCurrentProjectChanged);
				mProjectManager = value;
				if (mProjectManager != null)
					mProjectManager.CurrentProjectChanged += new System.EventHandler(OnCurrentProjectChanged);
				if (!DesignMode && !Disposing)
					OnCurrentProjectExchanged();
			}
		}
	}

	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)] [System.ComponentModel.Browsable(false)]
	public melveLia.MedullaClr.MediaClr.Service.MediaClip CaretClip
	{
		[System.Diagnostics.DebuggerStepThrough]
		get { return mCaretClip; }
		set
		{
			// Example: the bin caret moves to clip B. OnBinCaretClipChanged calls
			// OnCaretClipExchanged, which lands here; B's unit is loaded or created, and only then
			// is CaretClipChanged raised.
			if (mCaretClip != value)
			{
				mCaretClip = value;
				if (Initialized && !DesignMode && !Disposing)
				{
					UpdateMercalliUnit();
					OnCaretClipChanged(EventArgs.Empty);
				}
			}
		}
	}

	public melveLia.MedullaClr.MediaClr.Service.MediaBinComponent MediaBinService
	{
		get { return mMediaBinService; }
		set
		{
			if (mMediaBinService != value)
			{
				// Uninstall runs while the field still holds the old bin, so the old bin's
				// BinClips is the one that gets cleared.
				if (!DesignMode)
					Uninstall();
				if (mMediaBinService != null)
				{
					mMediaBinService.CaretClipChanged -= new System.EventHandler(OnBinCaretClipChanged);
					mMediaBinService.BinClipRemoved -= new System.EventHandler<melveLia.MedullaClr.MediaClr.Service.MediaClipEventArgs>(OnBinClipRemoved);
				}
				mMediaBinService = value;
				if (mMediaBinService != null)
				{
					mMediaBinService.CaretClipChanged += new System.EventHandler(OnBinCaretClipChanged);
					mMediaBinService.BinClipRemoved += new System.EventHandler<melveLia.MedullaClr.MediaClr.Service.MediaClipEventArgs>(OnBinClipRemoved);
				}
				if (!DesignMode && !Disposing)
					Install();
				// Copies the new bin's caret; a null bin gives a null caret.
				if (Initialized && !DesignMode && !Disposing)
					OnCaretClipExchanged();
			}
		}
	}

	private void OnBinCaretClipChanged(object sender, EventArgs e)
	{
		if (!DesignMode && !Disposing)
			OnCaretClipExchanged();
	}

	private void OnBinClipRemoved(object sender, melveLia.MedullaClr.MediaClr.Service.MediaClipEventArgs e)
	{
		// Storing null for the removed clip's GID drops its unit from the project.
		if (!DesignMode && !Disposing && CurrentMercalliProject != null)
			CurrentMercalliProject.SetMercalliUnitFor(e.Clip.GID, null);
	}

	public MercalliMediaServiceComponent MercalliMediaService
	{
		[System.Diagnostics.DebuggerStepThrough]
		get { return mMercalliMediaService; }
		set
		{
			if (mMercalliMediaService != value)
			{
				if (mMercalliMediaService != null)
					mMercalliMediaService.MercalliUnitChanged -= new System.EventHandler(OnMercalliUnitChanged);
				mMercalliMediaService = value;
				if (mMercalliMediaService != null)
					mMercalliMediaService.MercalliUnitChanged += new System.EventHandler(OnMercalliUnitChanged);
				if (!DesignMode && !Disposing)
					OnMercalliMediaServiceExchanged();
			}
		}
	}

	private void OnMercalliUnitChanged(object sender, EventArgs e)
	{
		if (OnMercalliUnitChanged_DisableCount == 0 && !DesignMode && !Disposing)
			UpdateMercalliUnit();
	}

	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)][System.ComponentModel.Browsable(false)]
	public IMercalliProjectExt CurrentMercalliProject
	{
		get { return mCurrentMercalliProject; }
		private set { mCurrentMercalliProject = value; }
	}

	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)][System.ComponentModel.Browsable(false)]
	public melveLia.MedullaClr.MediaClr.Service.IMediaProjectExt CurrentMediaProject
	{
		get { return mCurrentMediaProject; }
		private set { mCurrentMediaProject = value; }
	}

	/// <summary>
	/// Clears the unit shown by the media service, the bin's clips and both cached project
	/// extensions.
	/// </summary>
	private void Uninstall()
	{
		if (MercalliMediaService != null)
			MercalliMediaService.SetMercalliUnit(null);
		if (mMediaBinService != null)
			mMediaBinService.BinClips = null;
		CurrentMercalliProject = null;
		CurrentMediaProject = null;
	}

	private void Install()
	{
		if (mMediaBinService != null)
		{
			if (CurrentProject == null)
			{
				mMediaBinService.BinClips = null;
				CurrentMercalliProject = null;
				CurrentMediaProject = null;
			}
			else
			{
				// If either extension is missing, an exception is thrown before the bin receives
				// any clips.
				CurrentMercalliProject = (IMercalliProjectExt)CurrentProject.GetObject(typeof(IMercalliProjectExt));
				CurrentMediaProject = (melveLia.MedullaClr.MediaClr.Service.IMediaProjectExt)CurrentProject.GetObject(typeof(melveLia.MedullaClr.MediaClr.Service.IMediaProjectExt));
				if (CurrentMercalliProject == null)
					throw new NullReferenceException("CurrentMercalliProject");
				if (CurrentMediaProject == null)
					throw new NullReferenceException("CurrentMediaProject");
				mMediaBinService.BinClips = CurrentMediaProject.Clips;
			}
		}
		// Runs whether or not a bin is set, so the media service is refreshed on every install.
		UpdateMercalliUnit();
	}

	private void UpdateMercalliUnit()
	{
		if (MercalliMediaService == null)
			return;

		try
		{
			// The increment sits inside the try, so the finally block brings the counter back down
			// even if the lookup or NewUnit throws.
			OnMercalliUnitChanged_DisableCount++;
			if (CurrentMercalliProject != null && CaretClip != null)
			{
				// When no unit is stored for the GID, a new one is created and saved, so the next
				// lookup finds that same unit. If NewUnit returns null, nothing is stored and the
				// service keeps its previous unit.
				object unit = CurrentMercalliProject.GetMercalliUnitFor(CaretClip.GID);
				if (unit != null)
				{
					MercalliMediaService.SetMercalliUnit(unit);
				}
				else
				{
					unit = MercalliMediaServiceComponent.NewUnit();
					if (unit != null)
					{
						CurrentMercalliProject.SetMercalliUnitFor(CaretClip.GID, unit);
						MercalliMediaService.SetMercalliUnit(unit);
					}
				}
			}
			else
			{
				// With no project or no caret clip, the service is given no unit.
				MercalliMediaService.SetMercalliUnit(null);
			}
		}
		finally
		{
			OnMercalliUnitChanged_DisableCount--;
		}
	}

	private void OnCurrentProjectExchanged()
	{
		Install();
	}

	private void OnCaretClipExchanged()
	{
		if (MediaBinService == null)
			CaretClip = null;
		else
			CaretClip = MediaBinService.CaretClip;
	}

	private void OnMercalliMediaServiceExchanged()
	{
		UpdateMercalliUnit();
	}

	/// <summary>
	/// Does the same lookup-or-create as UpdateMercalliUnit but only returns the unit and leaves
	/// the media service alone. It may return null when NewUnit does.
	/// </summary>
	public object MercalliUnitFor(melveLia.MedullaClr.MediaClr.Service.MediaClip clip)
	{
		if (clip == null)
			throw new NullReferenceException("clip");
		return MercalliUnitFor(clip.GID);
	}

	/// <summary>
	/// Throws when no project is installed; a unit created here is stored under the id.
	/// </summary>
	public object MercalliUnitFor(System.Guid id)
	{
		if (CurrentMercalliProject == null)
			throw new NullReferenceException("CurrentMercalliProject");
		object unit = CurrentMercalliProject.GetMercalliUnitFor(id);
		if (unit == null)
		{
			unit = MercalliMediaServiceComponent.NewUnit();
			if (unit != null)
				CurrentMercalliProject.SetMercalliUnitFor(id, unit);
		}
		return unit;
	}

	[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)][System.ComponentModel.Browsable(false)]
	public virtual melveLia.pProject.IProject CurrentProject
	{
		[System.Diagnostics.DebuggerStepThrough]
		get
		{
			if (ProjectManager == null)
				return null;
			return ProjectManager.CurrentProject;
		}
	}

	public virtual object GetProjectObject(System.Type objectType)
	{
		// Passes the request straight to the project manager.
		return ProjectManager.GetProjectObject(objectType);
	}

	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
	}

	/// <summary>
	/// With disposing true, DisposeComponents runs Terminate and disposes the container. Otherwise
	/// only Terminate runs. In both cases base.Dispose is in a finally block, so it runs even if
	/// cleanup throws.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			try
			{
				DisposeComponents();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			try
			{
				Terminate();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}
}

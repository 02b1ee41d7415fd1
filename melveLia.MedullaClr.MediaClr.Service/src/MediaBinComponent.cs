/*
 * Keeps a bin of media clips for a designer-hosted component. It tracks three things: the full
 * list (BinClips); the selected subset (SelectedClips), held in bin order and in step with each
 * clip's Selected flag; and one caret clip, whose media is opened in a linked
 * MediaServiceComponent and mirrored into a linked MediaPropertyComponent. Events from the
 * collections and the clips go to private handlers, which update the other lists and re-raise
 * component-level events. DisableNotifyCount is raised around batch work to silence those
 * handlers, so a batch can raise one combined notification at the end, and most handlers also do
 * nothing between BeginInit and EndInit. Extra per-clip data is stored in the current project's
 * extension units, keyed by clip GID; when there is no project, it is handed to subscribers of the
 * serialize and deserialize events.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Service;



namespace melveLia.MedullaClr.MediaClr.Service
{
	[ToolboxItem(true)]
    public class MediaBinComponent : System.ComponentModel.Component, System.ComponentModel.ISupportInitialize, IMediaClipBin
	{
		/// <summary>
		/// Created in InitializeComponent; disposed with the component when Dispose runs with
		/// disposing set.
		/// </summary>
		private IContainer components;
		/// <summary>
		/// Starts true, so code that never calls BeginInit gets notifications at once; it is false
		/// only between BeginInit and EndInit.
		/// </summary>
		private bool Initialized = true;
		/// <summary>
		/// Set once by PrvDispose so the BinClips and SelectedClips setters raise nothing while
		/// teardown sets them to null.
		/// </summary>
		private bool Disposing;
		/// <summary>
		/// Nesting counter: while it is above zero, most handlers and setters skip their
		/// notifications. Every increment is paired with a decrement, mostly in finally blocks, so
		/// an exception cannot leave it raised.
		/// </summary>
		private int DisableNotifyCount;
		/// <summary>
		/// Raised only while PerformBinClipRemoving takes a clip out of SelectedClips, so
		/// PerformSelectedClipRemoved leaves that clip's Selected flag alone.
		/// </summary>
		private int DisableNotifyCount_SelectedClipProperty;
		// OBJECT-NOTIFIES
		[Description("Anzahl bzw. Reihenfolge der Clips in \"BinClips\" wurden verändert")] public event EventHandler BinClipsChanged;
		[Description("Anzahl bzw. Reihenfolge der Clips in \"SelectedClips\" wurden verändert")] public event EventHandler SelectedClipsChanged;
		[Description("Eigenschaft \"CaretClip\" wurden verändert")] public event EventHandler CaretClipChanged;
		/// <summary>
		/// Raised through OnClipPropertyChanged by the per-clip handlers, but only when
		/// DisableNotifyCount is zero.
		/// </summary>
		[Description("Eine Clip-Eigenschaft wurde verändert: z.B.: \"VideoStream\". Die Eigenschaft \"MediaClip.Selected\" wird nicht beachtet.")] public event EventHandler<MediaClipEventArgs> ClipPropertyChanged;
		[Description("Ein Clip wurde zu \"BinClips\" hinzugefügt")] public event EventHandler<MediaClipEventArgs> BinClipAdded;
		[Description("Ein Clip wurde aus \"BinClips\" entfernt")] public event EventHandler<MediaClipEventArgs> BinClipRemoved;
		public event EventHandler CaretMediaPropertyChanged;
		public event EventHandler CaretMediaServiceChanged;
		public event EventHandler TouchCountChanged;
		/// <summary>
		/// Raised only when no project units are available; otherwise clip data goes to the
		/// project's extension units.
		/// </summary>
		public event EventHandler<SerializeMediaClipEventArgs> SerializeMediaClip;
		public event EventHandler<SerializeMediaClipEventArgs> DeserializeMediaClip;


		public MediaBinComponent()
		{
			InitializeComponent();
			PrvInit();
		}
		/// <summary>
		/// Adding the component to the container lets that container dispose it.
		/// </summary>
		public MediaBinComponent(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			PrvInit();
		}
		/// <summary>
		/// PrvDispose runs only on explicit disposal, not from a finalizer path, because it touches
		/// other managed objects.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            if(disposing)
                PrvDispose();

            if (disposing && components != null)
                components.Dispose();
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

        private void PrvInit()
        {
            Defaults();
        }
        /// <summary>
        /// Disposing is set first so the property setters below skip their change notifications.
        /// Events are cleared before the properties, so nothing reaches subscribers during
        /// teardown. Setting CaretClip to null closes the caret media through
        /// PerformUpdateCaretMedia while CaretMediaService is still linked. Setting BinClips to
        /// null unhooks the collection and every clip.
        /// </summary>
        private void PrvDispose()
        {
            Disposing = true;

            BinClipsChanged = null;
            BinCaretClips = null;
            SelectedClipsChanged = null;
            CaretClipChanged = null;
            ClipPropertyChanged = null;
            BinClipAdded = null;
            BinClipRemoved = null;
            CaretMediaPropertyChanged = null;
            CaretMediaServiceChanged = null;
            TouchCountChanged = null;
            SerializeMediaClip = null;
            DeserializeMediaClip = null;

            CaretClip = null;
            BinClips = null;
            SelectedClips = null;
            CaretMediaService = null;
            ProjectManager = null;
        }

        /// <summary>
        /// Runs the same teardown as Dispose without disposing the component or its container.
        /// </summary>
        public void ObjectDispose()
        {
            PrvDispose();
        }
		public void BeginInit()
		{
			Initialized = false;
		}
		public void EndInit()
		{
			Initialized = true;
		}
		public void OnCaretMediaServiceChanged(EventArgs e)
		{
			if(CaretMediaServiceChanged != null)
				CaretMediaServiceChanged(this, e);
		}
		public void OnCaretMediaPropertyChanged(EventArgs e)
		{
			if(CaretMediaPropertyChanged != null)
				CaretMediaPropertyChanged(this, e);
		}
		public void OnBinClipsChanged(EventArgs e)
		{
			if(BinClipsChanged != null)
				BinClipsChanged(this, e);
		}
		public void OnSelectedClipsChanged(EventArgs e)
		{
			if(SelectedClipsChanged != null)
				SelectedClipsChanged(this, e);
		}
		public void OnCaretClipChanged(EventArgs e)
		{
			if(CaretClipChanged != null)
				CaretClipChanged(this, e);
		}
		/// <summary>
		/// Raises the event first, then tells the bin collection it was modified. The counter is
		/// raised around OnModifiled, so any Modifiled event the collection raises back is ignored
		/// by mBinClips_Modifiled; that handler would otherwise raise BinClipsChanged and Touch.
		/// </summary>
		public void OnClipPropertyChanged(MediaClipEventArgs e)
		{
			if(ClipPropertyChanged != null)
				ClipPropertyChanged(this, e);

			// Update BinClips
			if(mBinClips != null)
			{
				try
				{
					DisableNotifyCount++;
					mBinClips.OnModifiled(e);
				}
				finally
				{
					DisableNotifyCount--;
				}
			}
		}
		/// <summary>
		/// Keeps the counter raised while the event is raised, so a clip change made by a
		/// subscriber does not raise a nested ClipPropertyChanged.
		/// </summary>
		public void OnClipPropertyChanged(MediaClip clip, string propertyName)
		{
			try
			{
				DisableNotifyCount++;
				OnClipPropertyChanged(new MediaClipEventArgs(clip, propertyName));
			}
			finally
			{
				DisableNotifyCount--;
			}
		}
		public void OnBinClipAdded(MediaClipEventArgs e)
		{
			if(BinClipAdded != null)
				BinClipAdded(this, e);
		}
		public void OnBinClipRemoved(MediaClipEventArgs e)
		{
			if(BinClipRemoved != null)
				BinClipRemoved(this, e);
		}
		public void OnTouchCountChanged(EventArgs e)
		{
			if(TouchCountChanged != null)
				TouchCountChanged(this, e);
		}
		public void OnSerializeMediaClip(SerializeMediaClipEventArgs e)
		{
			if(SerializeMediaClip != null)
				SerializeMediaClip(this, e);
		}
		public void OnDeserializeMediaClip(SerializeMediaClipEventArgs e)
		{
			if(DeserializeMediaClip != null)
				DeserializeMediaClip(this, e);
		}

		private MediaServiceComponent mCaretMediaService;
		[Category("Linking")]
		[DefaultValue(typeof(MediaServiceComponent), "null")]
		public MediaServiceComponent CaretMediaService
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return mCaretMediaService; }
			// Raises CaretMediaServiceChanged on a real change only, and only outside
			// BeginInit/EndInit; DisableNotifyCount is not checked here.
			set
			{
				if(mCaretMediaService != value)
				{
					mCaretMediaService = value;

					if(Initialized)
						OnCaretMediaServiceChanged(EventArgs.Empty);
				}
			}
		}

		private MediaPropertyComponent mCaretMediaProperty;
		[Category("Linking")]
		[DefaultValue(typeof(MediaPropertyComponent), "null")]
		public MediaPropertyComponent CaretMediaProperty
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return mCaretMediaProperty; }
			// The handlers are moved from the old property component to the new one, so only the
			// linked instance feeds range changes back into the caret clip.
			set
			{
				if(mCaretMediaProperty != value)
				{
					if(mCaretMediaProperty != null)
					{
						mCaretMediaProperty.MediaRangeChanged -= new EventHandler(mCaretMediaProperty_MediaRangeChanged);
						mCaretMediaProperty.MarkRangeChanged -= new EventHandler(mCaretMediaProperty_MarkRangeChanged);
					}

					mCaretMediaProperty = value;

					if(mCaretMediaProperty != null)
					{
						mCaretMediaProperty.MediaRangeChanged += new EventHandler(mCaretMediaProperty_MediaRangeChanged);
						mCaretMediaProperty.MarkRangeChanged += new EventHandler(mCaretMediaProperty_MarkRangeChanged);
					}

					if(Initialized)
						OnCaretMediaPropertyChanged(EventArgs.Empty);
				}
			}
		}
		/// <summary>
		/// Copies the property component's mark-in and mark-out timecodes into the caret clip when
		/// notifications are enabled and the component is not in design mode.
		/// </summary>
		private void mCaretMediaProperty_MarkRangeChanged(object sender, EventArgs e)
		{
			if(Initialized && DisableNotifyCount == 0 && !DesignMode)
			{
				if(CaretClip != null)
					CaretClip.SetMarkInOut(CaretMediaProperty.MarkInTimeCode, CaretMediaProperty.MarkOutTimeCode);
			}
		}
		/// <summary>
		/// Writes the property component's cut range into the caret clip. When
		/// EditTimeRangeForAllClips is set, it also applies the same trims, measured from the media
		/// start and end, to every other selected clip.
		/// </summary>
		private void mCaretMediaProperty_MediaRangeChanged(object sender, EventArgs e)
		{
			if(Initialized && DisableNotifyCount == 0 && !DesignMode)
			{
				if(CaretClip != null)
				{
					CaretClip.SetCutInOut(CaretMediaProperty.MediaCutInTimeCode, CaretMediaProperty.MediaCutOutTimeCode);

					if(EditTimeRangeForAllClips)
					{
						// Example: start 0, cut-in 100, cut-out 900, end 1000 gives a head trim of
						// 100 and a tail trim of 100.
						TimeCode beginFromStartDiff = CaretMediaProperty.MediaCutInTimeCode - CaretMediaProperty.MediaStartTimeCode;
						TimeCode endPostEndDiff = CaretMediaProperty.MediaEndTimeCode - CaretMediaProperty.MediaCutOutTimeCode;
						VideoStreamInfo vsiSelected;
						TimeCode beginOfClip, endOfClip;
						TimeCode inpointNew, outpointNew;

						foreach(MediaClip clip in SelectedClips)
						{
							// Clips whose video stream information cannot be obtained, even by
							// probing the file, are skipped, since their duration is needed below.
							if(clip == CaretClip
								|| !PerformUpdateClipStreamInfo(clip))
								continue;

							vsiSelected = clip.VideoStreamInf;
							beginOfClip = clip.CutInTimeCode;
							endOfClip = clip.CutOutTimeCode;

							// New In/Out as to be
							inpointNew = beginFromStartDiff;
							// Continuing the example, a 500-long clip gets in-point 100 and
							// out-point 500 - 100 = 400. A clip of 150 would give 100 and 50, and
							// that pair is skipped.
							outpointNew = vsiSelected.Duration - endPostEndDiff;

							// Skip, if the values do not fit
							if(inpointNew >= outpointNew)
								continue;

							// A zero trim on either side leaves that side of each clip unchanged,
							// and equal values are not written, so no needless change events are
							// raised.
							if(beginFromStartDiff.Value != 0 && inpointNew != beginOfClip)
								clip.CutInTimeCode = inpointNew;

							if(endPostEndDiff.Value != 0 && outpointNew != endOfClip)
								clip.CutOutTimeCode = outpointNew;
						}
					}
				}
			}
		}

		private melveLia.pProject.ProjectManagerComponent mProjectManager;
		[DefaultValue(typeof(melveLia.pProject.ProjectManagerComponent), "null")]
		[Category("Linking")]
		public melveLia.pProject.ProjectManagerComponent ProjectManager
		{
			[System.Diagnostics.DebuggerStepThrough]
			get	{ return mProjectManager; }
			// Only stored. It is read through CurrentProject to reach the project's extension
			// units.
			set
			{
				if(mProjectManager != value)
					mProjectManager = value;
			}
		}

		private IMediaClipCollection mBinClips;
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public IMediaClipCollection BinClips
		{
			[System.Diagnostics.DebuggerStepThrough]
			get	{ return mBinClips; }
			// The order matters. The old selection collection is kept but detached and emptied
			// while the old bin is unhooked, then reattached to the new bin. The counter stays
			// raised throughout so the selection handlers do not deselect clips or check
			// membership against the wrong bin.
			set
			{
				if(mBinClips != value)
				{
					IMediaClipCollection OldSelClips = SelectedClips;

					try
					{
						DisableNotifyCount++;

						// Unistall Old
						if(mBinClips != null)
						{
							mBinClips.Modifiled -= new System.EventHandler(mBinClips_Modifiled);
							mBinClips.ItemInserted -= new melveLia.pSystemClr.ContainerClr.ContainerCollectionItemHandler<MediaClip>(mBinClips_ItemInserted);
							mBinClips.ItemRemoved -= new melveLia.pSystemClr.ContainerClr.ContainerCollectionItemHandler<MediaClip>(mBinClips_ItemRemoved);
							mBinClips.ItemRemoving -= new melveLia.pSystemClr.ContainerClr.ContainerCollectionItemHandler<MediaClip>(mBinClips_ItemRemoving);
							mBinClips.Reordered -= new System.EventHandler(mBinClips_Reordered);

							foreach(MediaClip clip in mBinClips)
								UninstallBinClipHandler(clip);
						}
						// The caret is cleared while the counter is raised, so the setter does not
						// reload media. The media is therefore closed explicitly here.
						if(CaretClip != null)
						{
							CaretClip = null;
							PerformUpdateCaretMedia();
						}
						// Clearing the detached collection raises no selection handlers, so the
						// old clips keep their Selected flags.
						SelectedClips = null;

						if(OldSelClips != null)
							OldSelClips.Clear();

						// Install New
						mBinClips = value;
						SelectedClips = OldSelClips;

						if(mBinClips != null)
						{
							mBinClips.Modifiled += new System.EventHandler(mBinClips_Modifiled);
							mBinClips.ItemInserted += new melveLia.pSystemClr.ContainerClr.ContainerCollectionItemHandler<MediaClip>(mBinClips_ItemInserted);
							mBinClips.ItemRemoved += new melveLia.pSystemClr.ContainerClr.ContainerCollectionItemHandler<MediaClip>(mBinClips_ItemRemoved);
							mBinClips.ItemRemoving += new melveLia.pSystemClr.ContainerClr.ContainerCollectionItemHandler<MediaClip>(mBinClips_ItemRemoving);
							mBinClips.Reordered += new System.EventHandler(mBinClips_Reordered);

							foreach(MediaClip clip in mBinClips)
								InstallBinClipHandler(clip);
						}
					}
					finally
					{
						DisableNotifyCount--;
					}

					// Afterwards the selection is rebuilt from the clips' Selected flags. The
					// caret becomes the first selected clip, or else the first bin clip. With an
					// empty bin the caret is already null, so the setter would raise nothing, and
					// CaretClipChanged is raised directly.
					if(mBinClips != null && Initialized && !DesignMode && DisableNotifyCount == 0 && !Disposing)
					{
						OnBinClipsChanged(EventArgs.Empty);
						UpdateSelectedClipsBySelectedProperty();

						if(SelectedClips != null && SelectedClips.Count > 0)
							CaretClip = SelectedClips[0];
						else if(BinClips.Count > 0)
							CaretClip = BinClips[0];
						else
							OnCaretClipChanged(EventArgs.Empty);
					}
				}
			}
		}
		/// <summary>
		/// Runs before the clip leaves the collection, while it is still a bin member, so its
		/// removal from SelectedClips passes the membership check.
		/// </summary>
		void mBinClips_ItemRemoving(object sender, melveLia.pSystemClr.ContainerClr.ContainerCollectionItemEventArgs<MediaClip> e)
		{
			if(Initialized)
				PerformBinClipRemoving(e.Item);
		}
		/// <summary>
		/// Unhooks the clip and clears the caret if needed before subscribers hear of the removal.
		/// </summary>
		void mBinClips_ItemRemoved(object sender, melveLia.pSystemClr.ContainerClr.ContainerCollectionItemEventArgs<MediaClip> e)
		{
			if(Initialized)
			{
				PerformBinClipRemoved(e.Item);
				OnBinClipRemoved(new MediaClipEventArgs(e.Item));
			}
		}
		/// <summary>
		/// Unlike removal, subscribers are told first, and then the clip is hooked and possibly
		/// added to the selection.
		/// </summary>
		void mBinClips_ItemInserted(object sender, melveLia.pSystemClr.ContainerClr.ContainerCollectionItemEventArgs<MediaClip> e)
		{
			if(Initialized)
			{
				OnBinClipAdded(new MediaClipEventArgs(e.Item));
				PerformBinClipAdded(e.Item);
			}
		}
		/// <summary>
		/// Any non-suppressed change to the bin counts as an edit for TouchCount.
		/// </summary>
		void mBinClips_Modifiled(object sender, EventArgs e)
		{
			if(Initialized && !DesignMode && DisableNotifyCount == 0)
			{
				OnBinClipsChanged(e);
				Touch();
			}
		}
		/// <summary>
		/// A reordered bin means SelectedClips must be sorted again to match bin order.
		/// </summary>
		void mBinClips_Reordered(object sender, EventArgs e)
		{
			if(Initialized && !DesignMode && DisableNotifyCount == 0)
				CorrectSelectedClipOrder();
		}

		private IMediaClipCollection mSelectedClips;
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public IMediaClipCollection SelectedClips
		{
			[System.Diagnostics.DebuggerStepThrough]
			get	{ return mSelectedClips; }
			// Unlike BinClips, this setter does not empty the old collection. Afterwards it
			// refills the new one from the bin clips' Selected flags, unless notifications are
			// suppressed or the component is being disposed.
			set
			{
				if(mSelectedClips != value)
				{
					// Uninstall Old
					if(mSelectedClips != null)
					{
						mSelectedClips.Modifiled -= new EventHandler(mSelectedClips_Modifiled);
						mSelectedClips.ItemInserted -= new melveLia.pSystemClr.ContainerClr.ContainerCollectionItemHandler<MediaClip>(mSelectedClips_ItemInserted);
						mSelectedClips.ItemRemoved -= new melveLia.pSystemClr.ContainerClr.ContainerCollectionItemHandler<MediaClip>(mSelectedClips_ItemRemoved);
					}
					// Install New
					mSelectedClips = value;
					if(mSelectedClips != null)
					{
						mSelectedClips.Modifiled += new EventHandler(mSelectedClips_Modifiled);
						mSelectedClips.ItemInserted += new melveLia.pSystemClr.ContainerClr.ContainerCollectionItemHandler<MediaClip>(mSelectedClips_ItemInserted);
						mSelectedClips.ItemRemoved += new melveLia.pSystemClr.ContainerClr.ContainerCollectionItemHandler<MediaClip>(mSelectedClips_ItemRemoved);
					}

					if(Initialized && !DesignMode && DisableNotifyCount == 0 && !Disposing)
					{
						UpdateSelectedClipsBySelectedProperty();
					}
				}
			}
		}
		/// <summary>
		/// Both handlers run whenever Initialized is set, even when DisableNotifyCount is above
		/// zero, so membership checks and flag updates still happen during batches.
		/// </summary>
		void mSelectedClips_ItemRemoved(object sender, melveLia.pSystemClr.ContainerClr.ContainerCollectionItemEventArgs<MediaClip> e)
		{
			if(Initialized)
				PerformSelectedClipRemoved(e.Item);
		}
		void mSelectedClips_ItemInserted(object sender, melveLia.pSystemClr.ContainerClr.ContainerCollectionItemEventArgs<MediaClip> e)
		{
			if(Initialized)
				PerformSelectedClipAdded(e.Item);
		}
		/// <summary>
		/// Keeps the selection in bin order before announcing it, so subscribers always see it
		/// sorted.
		/// </summary>
		void mSelectedClips_Modifiled(object sender, EventArgs e)
		{
			if(Initialized && !DesignMode && DisableNotifyCount == 0)
			{
				CorrectSelectedClipOrder();
				OnSelectedClipsChanged(e);
			}
		}

		private IMediaClipCollection mBinCaretClips;
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public IMediaClipCollection BinCaretClips
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return mBinCaretClips; }
			// Only stored. It is kept in step by the CaretClip setter.
			set
			{
				if(mBinCaretClips != value)
				{
					DisableNotifyCount++;
					mBinCaretClips = value;
					DisableNotifyCount--;
				}
			}
		}

		private MediaClip mCaretClip;
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public MediaClip CaretClip
		{
			[System.Diagnostics.DebuggerStepThrough]
			get	{ return mCaretClip; }
			// Mirrors the caret into BinCaretClips: cleared for null, or replaced by a one-element
			// list when the new caret is not already in it, so an existing multi-clip set that
			// contains the caret is left as is. Media is loaded and the event raised only when
			// notifications are enabled; batch callers do this themselves afterwards.
			set
			{
				if(mCaretClip != value)
				{
					mCaretClip = value;

					if(BinCaretClips != null)
					{
						if(value == null)
						{
							BinCaretClips.Clear();
						}
						else
						{
							if(!BinCaretClips.Contains(value))
							{
								BinCaretClips.Exchange(new MediaClip[] { value } );
							}
						}
					}

					if(Initialized && DisableNotifyCount == 0)
					{
						PerformUpdateCaretMedia();
						OnCaretClipChanged(EventArgs.Empty);
					}
				}
			}
		}

		private bool mMultiObjectsEnabled = true;
		/// <summary>
		/// Wenn nicht aktiv, dann können nur ein Mediaobjekt verwaltet werden.
		/// </summary>
		[Category("Customize")]
		[Description("Mehrere Media-Objekte können verwaltet werden.")]
		[DefaultValue(typeof(bool), "true")]
		public bool MultiObjectsEnabled
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return mMultiObjectsEnabled; }
			set { mMultiObjectsEnabled = value; }
		}

		private bool mDeselectUnloadableMedia = true;
		/// <summary>
		/// Nicht ladbare Medien werden deselektiert
		/// 
		/// Clip.Media = false
		/// 
		/// </summary>
		[DefaultValue(typeof(bool), "true")]
		[Category("Customize")]
		[Description("Nicht ladbare Medien werden deselektiert: Clip.Media = false")]
		public bool DeselectUnloadableMedia
		{
			[System.Diagnostics.DebuggerStepThrough]
			get	{ return mDeselectUnloadableMedia; }
			set	{ mDeselectUnloadableMedia = value; }
		}

		private bool mSelectNewClipDefault = true;
		/// <summary>
		/// Neue Clip beim Hinzufügen selektieren festlegen
		/// </summary>
		[Category("Customize")]
		[Description("Neue Clip beim Hinzufügen selektieren festlegen")]
		[DefaultValue(typeof(bool), "true")]
		public bool SelectNewClipDefault
		{
			[System.Diagnostics.DebuggerStepThrough]
			get	{ return mSelectNewClipDefault; }
			set	{ mSelectNewClipDefault = value; }
		}

		private bool mMultiSelectEnabled = false;
		/// <summary>
		/// Mehrere Clips können selektiert sein.
		/// </summary>
		[Category("Customize")]
		[Description("Festlegen, dass mehrere Clips ausgewählt sein können. Dadurch ändert sich das Verhalten.")]
		[DefaultValue(typeof(bool), "false")]
		public bool MultiSelectEnabled
		{
			[System.Diagnostics.DebuggerStepThrough]
			get	{ return mMultiSelectEnabled; }
			set	{ mMultiSelectEnabled = value; }
		}


		private bool mAllowIdenticalFileNames = false;
		[Category("Customize")]
		[Description("Festlegen, dass mehrere gleiche Source-Filenames gelistet werden, indem der Output-Path angepasst wird.")]
		[DefaultValue(typeof(bool), "false")]
		public bool AllowIdenticalFileNames
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return mAllowIdenticalFileNames; }
			set { mAllowIdenticalFileNames = value; }
		}

		private bool mEditTimeRangeForAllClips = false;
		/// <summary>
		/// InOut für mehrere Clips editieren.
		/// </summary>
		[Category("Customize")]
		[Description("Trim-Range für alle selektieren Clips relativ zum Start/Ende editieren.")]
		[DefaultValue(typeof(bool), "false")]
		public bool EditTimeRangeForAllClips
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return mEditTimeRangeForAllClips; }
			set { mEditTimeRangeForAllClips = value; }
		}

		private int mTouchCount;
		public int TouchCount
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return mTouchCount; }
			// Raises TouchCountChanged only on a real change; Touch is the only writer.
			private set
			{
				if(mTouchCount != value)
				{
					mTouchCount = value;
					OnTouchCountChanged(EventArgs.Empty);
				}
			}
		}

		private melveLia.pProject.IProject CurrentProject
		{
			get
			{ 
				if(ProjectManager != null)
					return ProjectManager.CurrentProject;
				return null;
			}
		}
		/// <summary>
		/// Returns null when there is no project manager or no current project. The cast assumes
		/// GetObject returns that extension type or null.
		/// </summary>
		private melveLia.pProject.IProjectExtensionUnits CurrentUnits
		{
			get
			{
				melveLia.pProject.IProject proj = CurrentProject;
				if(proj != null)
					return (melveLia.pProject.IProjectExtensionUnits)proj.GetObject(typeof(melveLia.pProject.IProjectExtensionUnits));
				return null;
			}
		}
		/// <summary>
		/// Each handler added here has a matching removal in UninstallBinClipHandler; the two lists
		/// must stay in step so that removed clips stop feeding events.
		/// </summary>
		private void InstallBinClipHandler(MediaClip clip)
		{
			clip.SelectedChanged += new EventHandler(BinClip_SelectedChanged);
            clip.FileNameChanged += new EventHandler(BinClip_FileNameChanged);
			clip.TimeRangeChanged += new EventHandler(BinClip_TimeRangeChanged);
			clip.MarkRangeChanged += new EventHandler(BinClip_MarkRangeChanged);
			clip.OffsetTimeCodeChanged += new EventHandler(BinClip_OffsetTimeCodeChanged);
			clip.VideoStreamChanged += new EventHandler(BinClip_VideoStreamChanged);
			clip.StatusChanged += new EventHandler(BinClip_StatusChanged);
			clip.TouchCountChanged += new EventHandler(BinClip_TouchCountChanged);
			clip.CryptChanged += new EventHandler(BinClip_CryptChanged);
		}

		private void UninstallBinClipHandler(MediaClip clip)
		{
			clip.SelectedChanged -= new EventHandler(BinClip_SelectedChanged);
			clip.FileNameChanged -= new EventHandler(BinClip_FileNameChanged);
			clip.TimeRangeChanged -= new EventHandler(BinClip_TimeRangeChanged);
			clip.MarkRangeChanged -= new EventHandler(BinClip_MarkRangeChanged);
			clip.OffsetTimeCodeChanged -= new EventHandler(BinClip_OffsetTimeCodeChanged);
			clip.VideoStreamChanged -= new EventHandler(BinClip_VideoStreamChanged);
			clip.StatusChanged -= new EventHandler(BinClip_StatusChanged);
			clip.TouchCountChanged -= new EventHandler(BinClip_TouchCountChanged);
			clip.CryptChanged -= new EventHandler(BinClip_CryptChanged);
		}

		/// <summary>
		/// Rebuilds SelectedClips from scratch in bin order from each clip's Selected flag, with a
		/// single Exchange. With no bin, the selection is emptied.
		/// </summary>
		private void UpdateSelectedClipsBySelectedProperty()
		{
			if(SelectedClips != null)
			{
				if(BinClips == null)
				{
					SelectedClips.Clear();
				}
				else
				{
					List<MediaClip> SClips = new List<MediaClip>();

					BinClips.ForEach(delegate(MediaClip clip)
					{ if(clip.Selected) SClips.Add(clip); });

					SelectedClips.Exchange(SClips);
				}
			}
		}
		/// <summary>
		/// Both counters are raised so that removing the clip from SelectedClips neither clears its
		/// Selected flag nor raises SelectedClipsChanged through mSelectedClips_Modifiled. The clip
		/// therefore still reports Selected afterwards, which lets the check below raise one
		/// SelectedClipsChanged itself.
		/// </summary>
		private void PerformBinClipRemoving(MediaClip clip)
		{
			DisableNotifyCount++;
			DisableNotifyCount_SelectedClipProperty++;
			if(SelectedClips != null && clip.Selected)
				SelectedClips.Remove(clip);
			DisableNotifyCount_SelectedClipProperty--;
			DisableNotifyCount--;

			if(clip.Selected && Initialized && !DesignMode && DisableNotifyCount == 0)
				OnSelectedClipsChanged(EventArgs.Empty);
		}
		/// <summary>
		/// Clearing the caret through its setter also closes the caret media and raises
		/// CaretClipChanged when notifications are enabled.
		/// </summary>
		private void PerformBinClipRemoved(MediaClip clip)
		{
			UninstallBinClipHandler(clip);

			// Old-CaretClip korrigieren
			if(clip == CaretClip)
				CaretClip = null;
		}
		/// <summary>
		/// The selection add happens before the clip's own handlers are hooked, so setting Selected
		/// inside PerformSelectedClipAdded cannot loop back through BinClip_SelectedChanged.
		/// </summary>
		private void PerformBinClipAdded(MediaClip clip)
		{
			if(SelectedClips != null && clip.Selected)
				SelectedClips.Add(clip);
			InstallBinClipHandler(clip);
		}

		/// <summary>
		/// SelectedClips may only hold bin clips; a foreign clip throws. The flag is cleared only
		/// when not removing on behalf of PerformBinClipRemoving.
		/// </summary>
		private void PerformSelectedClipRemoved(MediaClip clip)
		{
			if(!BinClips.Contains(clip))
				throw new Exception("Clip not Memeber of BinClips");

			if(DisableNotifyCount_SelectedClipProperty == 0)
				if(clip.Selected) clip.Selected = false;
		}
		/// <summary>
		/// Adding a clip to the selection forces its Selected flag. With multi-select on, the first
		/// clip selected while there is no caret also becomes the caret.
		/// </summary>
		private void PerformSelectedClipAdded(MediaClip clip)
		{
			if(!BinClips.Contains(clip))
				throw new Exception("Clip not Memeber of BinClips");


			if(!clip.Selected) clip.Selected = true;
			if(MultiSelectEnabled && CaretClip == null)
				CaretClip = clip;
		}

		/// <summary>
		/// Ermittelt die VideoStream-Info, falls der Clip noch keine hat.
		/// </summary>
		/// <param name="clip"></param>
		/// <returns></returns>
		public static bool PerformUpdateClipStreamInfo(MediaClip clip)
		{
			// Only clips without stream info are probed. A temporary service opens the file,
			// copies the stream info and closes it. Any exception is caught, and the result is
			// simply the clip's HasVideoStream afterwards.
			if(!clip.HasVideoStream)
			{
				using(MediaServiceComponent medsrv = new MediaServiceComponent())
				{
					try
					{
						if(medsrv.CanOpenPathExistsCheck(clip))
						{
							MediaClip.StatusType stat = medsrv.OpenFromFileName(clip);
							if(stat == MediaClip.StatusType.Ready
								&& medsrv.Media != null)
							{
								clip.VideoStreamInf = medsrv.Media.VideoStreamInf;

								// Close File
								medsrv.Media.Close();
							}
						}
					}
					catch(Exception)
					{
					}
				}
			}
			return clip.HasVideoStream;
		}
		/// <summary>
		/// With no caret, the linked service is closed. Otherwise the caret's file is opened only
		/// if the service does not already hold that clip. Whether or not a load happened, an
		/// online property component then swaps data with the clip: it supplies the stream info and
		/// receives the clip's offset, cut and mark timecodes.
		/// </summary>
		public void PerformUpdateCaretMedia()
		{
			if(CaretClip == null)
			{
				if(CaretMediaService != null)
				{
					CaretMediaService.Close();
				}
			}
			else
			{
				if(CaretMediaService != null && !CaretMediaService.IsClipLoaded(CaretClip))
				{
					// A missing file marks the clip Offline, puts the service into its
					// media-offline error and clears its media ID instead of trying to open.
					if(!CaretMediaService.CanOpenPathExistsCheck(CaretClip))
					{
						Medulla.VerboseWriteLine("File/Dir not exist: " + CaretClip.FileName);
						CaretClip.Status = MediaClip.StatusType.Offline;
						CaretMediaService.SetError_MediaOffline(CaretClip.FileName);
						CaretMediaService.MediaID = Guid.Empty;
					}
					else
					{
						// Starts as Error, so if OpenFromFileName throws, the finally block still
						// records Error on the clip.
						MediaClip.StatusType Stat = MediaClip.StatusType.Error;

						// Pending
						if(CaretClip.Status == MediaClip.StatusType.Unknown)
							CaretClip.Status = MediaClip.StatusType.Pending;

						// The counter is raised only during the open, so clip events fired while
						// loading are not reported. The status change in the finally block comes
						// after the decrement and is reported.
						try
						{
							DisableNotifyCount++;
							Stat = CaretMediaService.OpenFromFileName(CaretClip);
						}
						finally
						{
							// With DeselectUnloadableMedia, any result other than Ready deselects
							// the caret clip.
							DisableNotifyCount--;

							// StatusType:
							CaretClip.Status = Stat;

							// CUSTOMIZE : in properties
							if(DeselectUnloadableMedia && CaretClip.Selected)
							{
								if(CaretClip.Status != MediaClip.StatusType.Ready)
									CaretClip.Selected = false;
							}
						}
					}
				}
				if(CaretMediaProperty != null && CaretMediaProperty.Online)
				{
					CaretClip.VideoStreamInf = CaretMediaProperty.VideoStreamInf;
					CaretMediaProperty.CompactSetup(CaretClip.VideoStreamInf, 
						CaretClip.OffsetTimeCode, CaretClip.CutInTimeCode, CaretClip.CutOutTimeCode,
						CaretClip.MarkInTimeCode, CaretClip.MarkOutTimeCode);
					CaretMediaProperty.GotoInnerCutRange();
				}
			}
		}
		/// <summary>
		/// Reuses a bin clip with the same source file name, unless AllowIdenticalFileNames is set.
		/// In that case a new clip gets a unique output file name, so one source can appear several
		/// times. The ref flags are only ever set to true, so across a batch they accumulate what
		/// changed.
		/// </summary>
		private MediaClip PrivateAddMedia(int insertIndex, string fileName, bool select, bool setCaret, TimeCode cutInTC, TimeCode cutOutTC, ref bool binModified, ref bool selectedModified, ref bool caretModified)
		{
			MediaClip firstClip = BinClips.FindByFileName(fileName);
			MediaClip oldCaret = CaretClip;
            string outputFileName = null;

            if (firstClip != null && AllowIdenticalFileNames)
            {
                outputFileName = MediaClipCollection.FindUniqueOutputFileName(BinClips, fileName);
                firstClip = null;
            }

			// Create New
			if(firstClip == null)
			{
                firstClip = new MediaClip(fileName, outputFileName);
				firstClip.Selected = select;
				// TimeCode.Disabled means no cut is given, so the clip keeps its own default.
				if(cutInTC != TimeCode.Disabled)
					firstClip.CutInTimeCode = cutInTC;
				if(cutOutTC != TimeCode.Disabled)
					firstClip.CutOutTimeCode = cutOutTC;

				// Add
				if(insertIndex < 0 || insertIndex >= BinClips.Count)
					BinClips.Add(firstClip);
				else
					BinClips.Insert(insertIndex, firstClip);

				// Selected is also set before the add, so PerformBinClipAdded puts the clip into
				// SelectedClips.
				firstClip.Selected = select;
				binModified = true;
				if(select)
					selectedModified = true;
			}
			else 
			{
				// Use existing
				if(firstClip.Status != MediaClip.StatusType.Ready
					&& firstClip.Status != MediaClip.StatusType.Unknown)
				{
					// A reused clip that has already failed to load is never selected, whatever
					// the caller asked for.
					select = false;
				}
				if(firstClip.Selected != select)
					selectedModified = true;

				firstClip.Selected = select;
			}

			// Set the CaretClip
			if(setCaret)
			{
				// The caret setter runs even when the caret does not change; the flag records only
				// a real change for the batch caller.
				if(oldCaret != firstClip)
					caretModified = true;
				CaretClip = firstClip;
			}

			return firstClip;
		}
		/// <summary>
		/// Sorts a subset into bin order by keying each clip with its bin index. For example, bin
		/// [A,B,C] and subset [C,A] give keys 2 and 0, so the result is [A,C]. A clip outside the
		/// bin throws, and a clip listed twice makes SortedList.Add throw on the duplicate key.
		/// </summary>
		private void CorrectClipOrder(IMediaClipCollection clips)
		{
			if(clips == null)
				throw new NullReferenceException("clips");
			if(BinClips == null)
				throw new NullReferenceException("BinClips");

			if(clips == BinClips)
				return;

			SortedList<int, MediaClip> ci = new SortedList<int, MediaClip>();
			for(int i = 0; i < clips.Count; ++i)
			{
				int indexIn = BinClips.IndexOf(clips[i]);
				if(indexIn < 0)
					throw new Exception("clip not member of BinClips");

				ci.Add(indexIn, clips[i]);
			}
			clips.OrderedExchange(ci.Values);
		}
		private void CorrectSelectedClipOrder()
		{
			if(SelectedClips != null)
				CorrectClipOrder(SelectedClips);
		}

		private void InternalSerializeMediaClip(SerializeMediaClipEventArgs e)
		{
			// With project units, the unit stored under the clip's GID is saved into the value set
			// under the data key, and nothing is written when there is no unit. Without units,
			// subscribers of SerializeMediaClip fill the value set instead.
			melveLia.pProject.IProjectExtensionUnits units = CurrentUnits;
			if(units != null)
			{
				// GID the the clip
				object obj = units.GetUnit(e.Clip.GID, false);

				// Save the given if !NULL
				if(obj != null)
				{
					ComObject data = ComObject.FromIValue(obj);
					data = MedullaSerialization.AutoSaveObject(data);
					e.Values.SetValue(Medulla.ValueKey_Data, data);
				}
			}
			else
			{
				OnSerializeMediaClip(e);
			}
		}

		/// <summary>
		/// Mirror of InternalSerializeMediaClip: stored data is loaded and registered under the
		/// target clip's GID. This is how DuplicateCaretClip copies a clip's unit to its clone.
		/// </summary>
		private void InternalDeserializeMediaClip(SerializeMediaClipEventArgs e)
		{
			melveLia.pProject.IProjectExtensionUnits units = CurrentUnits;
			if(units != null)
			{
				// first check the existens is the "data" inside the VS
				if(e.Values.Contains(Medulla.ValueKey_Data, Guid.Empty))
				{
					// then restore and setup the given
					ComObject data = e.Values.GetValue(Medulla.ValueKey_Data);
					data = MedullaSerialization.AutoLoadObject(data);

					units.SetUnit(e.Clip.GID, data);
				}
			}
			else
			{
				OnDeserializeMediaClip(e);
			}
		}
		/// <summary>
		/// Carries the clip and its value set between the serialize helpers and the events. Callers
		/// reuse one instance and overwrite both fields for each clip.
		/// </summary>
		public class SerializeMediaClipEventArgs : EventArgs
		{
			public MediaClip Clip;
			public ValueSet Values;
			public SerializeMediaClipEventArgs() { }
		}

		public void Touch()
		{
			TouchCount++;
		}
		/// <summary>
		/// The three collections are created with notifications suppressed, so their setters only
		/// hook events. One BinClipsChanged and one SelectedClipsChanged are raised afterwards when
		/// allowed. It also runs from the constructors.
		/// </summary>
		public void Defaults()
		{
			try
			{
				DisableNotifyCount++;
				BinClips = new MediaClipCollection();
				SelectedClips = new MediaClipCollection();
				BinCaretClips = new MediaClipCollection();
			}
			finally
			{
				DisableNotifyCount--;
			}

			if(Initialized && !DesignMode)
			{
				OnBinClipsChanged(EventArgs.Empty);
				OnSelectedClipsChanged(EventArgs.Empty);
			}
		}
		/// <summary>
		/// The caret is cleared first, which closes its media before the clips are removed.
		/// </summary>
		public void ClearBin()
		{
			if(BinClips != null)
			{
				CaretClip = null;
				BinClips.Clear();
			}
		}
		/// <summary>
		/// An empty name throws. When clearFirst is set or only one media object is allowed, the
		/// bin is emptied first. No counter is raised here, so each collection and caret event
		/// fires as it happens, and the change flags are discarded.
		/// </summary>
		public MediaClip AddMedia(string fileName, bool selectClip, bool setCaret, bool clearFirst, TimeCode cutInTC, TimeCode cutOutTC)
		{
			if(string.IsNullOrEmpty(fileName))
				throw new Exception("fileName is empty");
			if(BinClips == null)
				throw new NullReferenceException("BinClips");


			if(clearFirst || MultiObjectsEnabled == false)
				BinClips.Clear();


			bool ma = false, ms = false, mc = false;
			return PrivateAddMedia(-1, fileName, selectClip, setCaret, cutInTC, cutOutTC, ref ma, ref ms, ref mc);
		}
		public MediaClip AddMedia(string fileName, bool selectClip, bool setCaret, bool clearFirst)
		{
			return AddMedia(fileName, selectClip, setCaret, clearFirst, TimeCode.Disabled, TimeCode.Disabled);
		}
		public MediaClip AddMedia(string fileName)
		{
			return AddMedia(fileName, SelectNewClipDefault, true, false);
		}
		/// <summary>
		/// Per-clip notifications are suppressed for the whole batch. Afterwards one
		/// BinClipsChanged, one SelectedClipsChanged and one caret update are raised as needed.
		/// BinClipAdded still fires per clip, because the insert handler only checks Initialized.
		/// </summary>
		public void InsertMediaRange(int insertIndex, IEnumerable<string> fileNames, bool selectClip, bool setCaret, bool clearFirst)
		{
			if(BinClips == null)
				throw new NullReferenceException("BinClips");

			if(clearFirst || MultiObjectsEnabled == false)
				ClearBin();


			bool binModified = false, selectedModified = false, caretModified = false;
			try
			{
				DisableNotifyCount++;
				foreach(string fileName in fileNames)
				{
					// The insert position moves on only when a new clip was actually added. For
					// example, index 2 with files [x,y] where x is already in the bin reuses x and
					// inserts y at 2.
					int countBefore = BinClips.Count;
					PrivateAddMedia(insertIndex, fileName, selectClip, setCaret, TimeCode.Disabled, TimeCode.Disabled, ref binModified, ref selectedModified, ref caretModified);
					if(insertIndex >= 0 && BinClips.Count > countBefore)
						insertIndex++;
					// Only the first file can become the caret.
					setCaret = false;
				}
			}
			finally
			{
				DisableNotifyCount--;
			}

			if(binModified)
				OnBinClipsChanged(EventArgs.Empty);
			if(selectedModified)
				OnSelectedClipsChanged(EventArgs.Empty);
			if(caretModified)
			{
				// The caret setter skipped its media load under the counter, so it is done here.
				PerformUpdateCaretMedia();
				OnCaretClipChanged(EventArgs.Empty);
			}
		}
		public void AddMediaRange(IEnumerable<string> fileNames, bool selectClip, bool setCaret, bool clearFirst)
		{
			InsertMediaRange(-1, fileNames, selectClip, setCaret, clearFirst);
		}
		public void InsertMediaRange(int insertIndex, IEnumerable<string> fileNames)
		{
			InsertMediaRange(insertIndex, fileNames, SelectNewClipDefault, true, false);
		}
		public void AddMediaRange(IEnumerable<string> fileNames)
		{
			AddMediaRange(fileNames, SelectNewClipDefault, true, false);
		}
		/// <summary>
		/// Returns the first clip when there is no caret or the caret is not in the bin. After the
		/// last clip it returns null rather than wrapping; for example, with 3 clips and the caret
		/// at index 2, the result is null.
		/// </summary>
		public MediaClip GetNextOrFirstClip()
		{
			if(BinClips == null)
				return null;
			if(BinClips.Count == 0)
				return null;
			if(CaretClip == null)
				return BinClips[0];

			int indexOld = BinClips.IndexOf(CaretClip);
			if(indexOld < 0)
				return BinClips[0];

			indexOld++;
			if(indexOld < BinClips.Count)
				return BinClips[indexOld];

			return null;
		}
		/// <summary>
		/// Mirror of GetNextOrFirstClip: the last clip when there is no valid caret, and null
		/// before the first.
		/// </summary>
		public MediaClip GetPredOrLastClip()
		{
			if(BinClips == null)
				return null;
			if(BinClips.Count == 0)
				return null;
			if(CaretClip == null)
				return BinClips[BinClips.Count-1];

			
			int indexOld = BinClips.IndexOf(CaretClip);
			if(indexOld < 0)
				return BinClips[BinClips.Count - 1];

			indexOld--;
			if(indexOld >= 0)
				return BinClips[indexOld];

			return null;
		}
		/// <summary>
		/// Returns whether the caret moved; at either end of the bin it stays where it is.
		/// </summary>
		public bool SelectPredOrFirstClip()
		{
			MediaClip caret = GetPredOrLastClip();
			if(caret != null)
				CaretClip = caret;
			return caret != null;
		}
		public bool SelectNextOrFirstClip()
		{
			MediaClip caret = GetNextOrFirstClip();
			if(caret != null)
				CaretClip = caret;
			return caret != null;
		}
		/// <summary>
		/// Empty names are refused. Otherwise the name is accepted only if no bin clip already uses
		/// it as an output file name.
		/// </summary>
		public bool CanRenameOutputFileName(MediaClip clip, string newFileName)
		{
			if(clip == null)
				throw new NullReferenceException("clip");
			if(BinClips == null)
				throw new NullReferenceException("BinClips");
			if(string.IsNullOrEmpty(newFileName))
				return false;
			return !BinClips.ContainsOutputFileName(newFileName, true);
		}
		public bool RenameOutputFileName(MediaClip clip, string newFileName)
		{
			if(clip == null)
				throw new NullReferenceException("clip");
			if(BinClips == null)
				throw new NullReferenceException("BinClips");

			if(string.IsNullOrEmpty(newFileName))
				return false;
			if(BinClips.ContainsOutputFileName(newFileName, true))
				return false;

			// use always the directory of the output file
			string path = Path.Combine(Path.GetDirectoryName(clip.OutputFileName), newFileName);

			// take matching extension
			string ext = Path.GetExtension(clip.FileName);
			// The new name is placed in the clip's current output directory and given the source
			// file's extension. For example, source D:\in\a.mov with output E:\out\a.mov and name
			// b gives E:\out\b.mov. A result equal to the source path resets OutputFileName to
			// null.
			if(!string.IsNullOrEmpty(ext))
				path = Path.ChangeExtension(path, ext);

			// set the filename
			if(clip.FileName == path)
				clip.OutputFileName = null;
			else
				clip.OutputFileName = path;

			return true;
		}
		/// <summary>
		/// Returns null when there is no caret. The clone gets a unique output name so it does not
		/// collide with the original in the bin.
		/// </summary>
		public MediaClip DuplicateCaretClip(bool selectNewClip)
		{
			SerializeMediaClipEventArgs serSer = new SerializeMediaClipEventArgs();
			MediaClip oldClip = CaretClip;
			MediaClip newClip = null;

			if(oldClip != null)
			{
				newClip = oldClip.Clone();
                newClip.OutputFileName = MediaClipCollection.FindUniqueOutputFileName(BinClips, newClip.FileName);

				// Serialize old
				using(melveLia.MedullaClr.ValueSet vs = oldClip.CreateAsValueSet(null))
				{
					// The same value set is serialized from the old clip and then deserialized
					// into the new one, so project unit data stored under the old GID is copied to
					// the clone's GID.
					serSer.Clip = oldClip;
					serSer.Values = vs;
					InternalSerializeMediaClip(serSer);

					// Deserialize new
					serSer.Clip = newClip;
					InternalDeserializeMediaClip(serSer);
				}

				BinClips.Add(newClip);

				// Adding to SelectedClips sets the clone's Selected flag through
				// PerformSelectedClipAdded.
				if(selectNewClip)
				{
					SelectedClips.Add(newClip);
					CaretClip = newClip;
				}
			}

			return newClip;
		}
		public void RemoveSelectedClips()
		{
			// With more than one selected clip, all of them are removed. Otherwise only the caret
			// is removed, whether it is selected or not.
			if(SelectedClips.Count > 1)
				BinClips.RemoveRange(SelectedClips.ToArray());
			else if(CaretClip != null)
				BinClips.Remove(CaretClip);

			// Removing the caret clears it through PerformBinClipRemoved, so the first remaining
			// clip becomes the new caret.
			if(CaretClip == null && BinClips.Count > 0)
				CaretClip = BinClips[0];
		}

		public void SerializeBinClips(melveLia.MedullaClr.MedullaSerialization writer, ExportMediaClipCollectionInfo info)
		{
			// An empty bin writes no group at all; DeserializeBinClips treats a missing group as
			// an empty bin.
			if(BinClips.Count > 0)
			{
				// OPEN LIST (binclips id)
				using(melveLia.MedullaClr.MedullaSerialization serGrp = new melveLia.MedullaClr.MedullaSerialization())
				{
					serGrp.CreateEnum(writer, MediaParam.ID_BinClips);
					BinClips.SerializeValue(serGrp, info);

					// Has Caret-Clip
					if(CaretClip != null)
					{
						// The caret is stored by GID in the writer's metadata, not in the clip
						// list.
						melveLia.MedullaClr.ValueSetObject meta = writer.ObtainMetas();
						if(meta != null)
						{
							meta.SetGuid(MediaParam.ID_ClipID, CaretClip.GID);
						}
					}

					// COMMIT CHANGES
					serGrp.CommitFinished();
				}
			}
		}
		public void SerializeBinClips(melveLia.MedullaClr.MedullaSerialization writer)
		{
			SerializeBinClips(writer, null);
		}
		public void DeserializeBinClips(melveLia.MedullaClr.MedullaSerialization reader, ImportMediaClipCollectionInfo inf)
		{
			using(melveLia.MedullaClr.MedullaSerialization serGrp = new melveLia.MedullaClr.MedullaSerialization())
			{
				// When the group is missing, the bin is cleared. The caret is restored by GID only
				// when the import info asks for it and the clip exists.
				if(serGrp.OpenIfExist(reader, MediaParam.ID_BinClips))
				{
					BinClips.DeserializeValue(serGrp, inf);
				
					if(inf != null && inf.SetCaretClip)
					{
						melveLia.MedullaClr.ValueSetObject meta = reader.ObtainMetas();
						if(meta != null
							&& meta.ContainsGuid(MediaParam.ID_ClipID))
						{
							Guid gid = meta.GetGuid(MediaParam.ID_ClipID);
							MediaClip clip = BinClips.FindByGID(gid);

							if(clip != null)
							{
								CaretClip = clip;
							}
						}
					}
				}
				else
				{
					BinClips.Clear();
				}
			}
		}
		/// <summary>
		/// Works in two passes: all clips are restored first, then each clip's extra data is handed
		/// to the units or to subscribers. inf is dereferenced, so it must not be null here. A clip
		/// or value set that cannot be found for an import entry throws.
		/// </summary>
		public void DeserializeBinClips(ValueSet vs, ImportMediaClipCollectionInfo inf)
		{
			SerializeMediaClipEventArgs e = new SerializeMediaClipEventArgs();
			if(vs == null)
				throw new NullReferenceException("vs");

			// 1. : clips only
			BinClips.DeserializeCollection(vs, inf);

			// 2. : each clip to notify the application
			foreach(ImportMediaClipInfo clipInf in inf.ClipInfos)
			{
				MediaClip clip = BinClips.FindByGID(clipInf.CurrentGID);
				if(clip == null)
					throw new Exception("Couldn't find the Clip");

				ValueSet clipvs = vs.GetValueSet(clipInf.ContainerItemKey);
				if(clipvs==null)
					throw new Exception("Fatal - couldn't find ClipVS");
				
				e.Clip = clip;
				e.Values = clipvs;
				InternalDeserializeMediaClip(e);
			}
		}
		/// <summary>
		/// The loaded value set is disposed once the clips and their data have been restored.
		/// </summary>
		public void DeserializeBinClips(byte[] data, ImportMediaClipCollectionInfo inf)
		{
            using (melveLia.MedullaClr.ValueSet vs = melveLia.MedullaClr.MedullaSerialization.LoadValueSet(data))
            {
				DeserializeBinClips(vs, inf);
            }
		}

		/// <summary>
		/// Returns null for an empty key array. Each key must be the GID of a bin clip, or an
		/// exception is thrown. Each clip is stored under its GID together with its extra data, and
		/// the whole set is saved to bytes with the cut flag.
		/// </summary>
		public melveLia.MedullaClr.ClipboardValueSetData CreateClipboardValueSetData(Guid[] keys, bool cut)
		{
			ClipboardValueSetData cbd = null;

			if(keys.Length > 0)
			{
				SerializeMediaClipEventArgs e = new SerializeMediaClipEventArgs();

				// Build the special VS for Clipboard.
				// This special VS contains as KEY the ClipGID and as VALUE the corresponding VS.
				// before the VS is converted to data, we sets also a "Copy"-Flag. On destination
				// side, if the Flag is set then the objects may created new.
				cbd = new ClipboardValueSetData(keys.Length);
				cbd.Cutting = cut;

				using(melveLia.MedullaClr.ValueSetObject vsObj = new melveLia.MedullaClr.ValueSetObject())
				{
					vsObj.Create();
					for(int i = 0; i < keys.Length; ++i)
					{
						// Find the Clip via Lists GID
						MediaClip clip = BinClips.FindByGID(keys[i]);
						if(clip == null)
							throw new Exception("Couldn't find the Clip");
						melveLia.MedullaClr.ValueSet vsClip = clip.CreateAsValueSet(null);
						if(vsClip == null)
							throw new Exception("CreateAsValueSet failed");
						cbd.Keys[i] = keys[i];
						cbd.Types[i] = MediaParam.MediaObjectValue_Clip;

						// - START serialisation

						// Save the Outputs
						e.Clip = clip;
						e.Values = vsClip;
						InternalSerializeMediaClip(e);

						// END Serialisation

						vsObj.SetValueSet(keys[i], vsClip);
					}

					cbd.Stream = melveLia.MedullaClr.MedullaSerialization.SaveValueSetAsBytes(vsObj);
				}
			}
			return cbd;
		}

		/// <summary>
		/// Keeps SelectedClips in step with a clip's flag. It runs even while DisableNotifyCount is
		/// raised, and it never adds a clip twice.
		/// </summary>
		private void BinClip_SelectedChanged(object sender, EventArgs e)
		{
			if(Initialized)
			{
				MediaClip clip = (MediaClip)sender;
				if(SelectedClips != null)
				{
					bool has = SelectedClips.Contains(clip);
					if(clip.Selected && !has)
					{
						SelectedClips.Add(clip);
					}
					else if(!clip.Selected)
					{
						if(has)
							SelectedClips.Remove(clip);
					}
				}
			}
		}
		/// <summary>
		/// The per-clip handlers forward changes as ClipPropertyChanged with a property name, but
		/// only when notifications are enabled.
		/// </summary>
		private void BinClip_VideoStreamChanged(object sender, EventArgs e)
		{
			if(Initialized && DisableNotifyCount == 0)
				OnClipPropertyChanged((MediaClip)sender, "VideoStream");
		}
		private void BinClip_TimeRangeChanged(object sender, EventArgs e)
		{
            if (Initialized && DisableNotifyCount == 0)
                OnClipPropertyChanged((MediaClip)sender, "TimeRange");
		}
		private void BinClip_MarkRangeChanged(object sender, EventArgs e)
		{
            if (Initialized && DisableNotifyCount == 0)
                OnClipPropertyChanged((MediaClip)sender, "MarkRange");
		}
		private void BinClip_OffsetTimeCodeChanged(object sender, EventArgs e)
		{
			if(Initialized && DisableNotifyCount == 0)
			{
				MediaClip clip = (MediaClip)sender;
				OnClipPropertyChanged(clip, "OffsetTimeCode");
			}
		}
		/// <summary>
		/// Reloads caret media through PerformUpdateCaretMedia, which opens a file only when the
		/// service does not already hold the caret.
		/// </summary>
		private void BinClip_FileNameChanged(object sender, EventArgs e)
		{
			if(Initialized && DisableNotifyCount == 0)
			{
                PerformUpdateCaretMedia();
				OnClipPropertyChanged((MediaClip)sender, "FileName");
			}
		}
		/// <summary>
		/// Reloads caret media like a file name change and reports it under the same property name.
		/// </summary>
		private void BinClip_CryptChanged(object sender, EventArgs e)
		{
			if(Initialized && DisableNotifyCount == 0)
			{
                PerformUpdateCaretMedia();
				OnClipPropertyChanged((MediaClip)sender, "FileName");
			}
		}
		private void BinClip_StatusChanged(object sender, EventArgs e)
		{
			if(Initialized && DisableNotifyCount == 0)
				OnClipPropertyChanged((MediaClip)sender, "Status");
		}
		/// <summary>
		/// Any clip edit counts as an edit of the whole bin.
		/// </summary>
		private void BinClip_TouchCountChanged(object sender, EventArgs e)
		{
			if(Initialized && DisableNotifyCount == 0)
			{
				Touch();
			}
		}
	}
}

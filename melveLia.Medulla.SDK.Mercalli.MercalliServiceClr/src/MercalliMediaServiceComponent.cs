/*
 * Connects a native stabilizer object (CDeshaker, driven through Module1 calls) to Windows Forms
 * components. It links to media service, property, playback and export-bin components, tracks the
 * current media and time position, and republishes the stabilizer's settings and status as
 * properties with change events. The public Set methods mostly push a value into the native object
 * and set NeedUpdateProperties, while the cached properties change through private setters that
 * raise their event only when the value differs and the component is initialized, not in design
 * mode and not disposing. Link events and media ticks likewise just set NeedUpdateProperties or
 * NeedUpdateText, and TriggerPropertyChangedTimer, run from the timer tick or called directly,
 * turns those flags into calls to UpdateProperties and UpdateText. Init seeds all state in both
 * constructors, and Cleanup, run with Disposing already set, unlinks everything and destroys the
 * native object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using melveLia;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.pSystemClr.ContainerClr;

namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr
{
	public partial class MercalliMediaServiceComponent : Component, ISupportInitialize
	{
		/// <summary>
		/// Native stabilizer instance. Every Module1 call in this class is guarded by a null check
		/// on it, so with no instance the Set methods only flag a refresh and the getters fall back
		/// to 0 or cached values. Cleanup destroys it and resets it to null.
		/// </summary>
		private unsafe CDeshaker* mDeshaker;

		/// <summary>
		/// Raised by one at the start of UpdateText and lowered in its finally block, so it is
		/// nonzero exactly while a text refresh is running and returns to its old value even if
		/// that refresh throws.
		/// </summary>
		private int UpdatePropertiesNestCount;

		/// <summary>
		/// Running count of setting changes, bumped by the setting-related On...Changed methods and
		/// by AddZAxisRotationOffset before any handler runs. Init resets it to 0.
		/// </summary>
		private int SettingsChangeCount;

		/// <summary>
		/// Set to true by SetMercalliUnit when a unit is assigned from outside; Init clears it.
		/// </summary>
		private bool FixedUnit;

		/// <summary>
		/// Gate for every change event and for pulling Media from the linked service. BeginInit
		/// clears it, EndInit and Init set it.
		/// </summary>
		private bool Initialized;

		/// <summary>
		/// Set before Cleanup runs on both dispose paths, so the property resets done there store
		/// their values without raising change events.
		/// </summary>
		private bool Disposing;

		/// <summary>
		/// Display strings that UpdateText places into FieldOrderText, VideoRateText and the
		/// seconds form of TimeText. Init fills them with English defaults, and callers may replace
		/// them before the next text refresh.
		/// </summary>
		public string? ProgressiveText;

		public string? TopFieldFirstText;

		public string? BottomFieldFirstText;

		public string? FpsUnitText;

		public string? SecondUnitText;

		/// <summary>
		/// Backing delegates for the public events. Each is null while nothing is subscribed, and
		/// each grows or shrinks through Delegate.Combine and Delegate.Remove in the event
		/// accessors below.
		/// </summary>
		private EventHandler? mMercalliUnitChangedHandler;

		private EventHandler? mMediaChangedHandler;

		private EventHandler? mMediaPropertyChangedHandler;

		private EventHandler? mTimePositionChangedHandler;

		private EventHandler? mSettingsChangedHandler;

		private EventHandler? mProcessingEnabledChangedHandler;

		private EventHandler? mProcessingRenderEnabledChangedHandler;

		private EventHandler? mOperationEnabledChangedHandler;

		private EventHandler? mWaitingChangedHandler;

		private EventHandler? mAnalysisRequiredChangedHandler;

		private EventHandler? mAnalyzingChangedHandler;

		private EventHandler? mAnalyzingProgressChangedHandler;

		private EventHandler? mRollingShutterCompenstationEnabledChangedHandler;

		private EventHandler? mDynamicCameraEnabledChangedHandler;

		private EventHandler? mViewScaleChangedHandler;

		private EventHandler? mTranslationSmoothingChangedHandler;

		private EventHandler? mZoomSmoothingChangedHandler;

		private EventHandler? mZRotationSmoothingChangedHandler;

		private EventHandler? mXRotationSmoothingChangedHandler;

		private EventHandler? mYRotationSmoothingChangedHandler;

		private EventHandler? mZoomSmoothingEnabledChangedHandler;

		private EventHandler? mZRotationSmoothingEnabledChangedHandler;

		private EventHandler? mXRotationSmoothingEnabledChangedHandler;

		private EventHandler? mYRotationSmoothingEnabledChangedHandler;

		private EventHandler? mBorderChangedHandler;

		private EventHandler? mBorderFillChangedHandler;

		private EventHandler? mSuppressEnabledChangedHandler;

		private EventHandler? mPathologyChangedHandler;

		private EventHandler? mVideoFormatTextChangedHandler;

		private EventHandler? mVideoRateTextChangedHandler;

		private EventHandler? mMediaDurationTextChangedHandler;

		private EventHandler? mFieldOrderTextChangedHandler;

		private EventHandler? mCutInOutTextChangedHandler;

		private EventHandler? mCutInOutDurationTextChangedHandler;

		private EventHandler? mRequiredViewScaleTextChangedHandler;

		private EventHandler? mProfileChangedHandler;

		private EventHandler? mProfileModifiedChangedHandler;

		private EventHandler? mAnalyzingPreviewFrameChangedHandler;

		private EventHandler? mVideoColorFillingChangedHandler;

		private EventHandler? mVideoColorFillingEnabledChangedHandler;

		private EventHandler? mSplitscreenModeChangedHandler;

		/// <summary>
		/// True when the media time or range changed while not playing, or when the property link
		/// was replaced. It is cleared when the time moves during playback.
		/// </summary>
		private bool mMediaTimeModified;

		private bool mProcessingEnabled;

		private bool mProcessingRenderEnabled;

		private bool mWaiting;

		/// <summary>
		/// Opaque unit object. Compared by reference in both its property setter and
		/// SetMercalliUnit.
		/// </summary>
		private object? mMercalliUnit;

		/// <summary>
		/// Created in Init and kept for the component's lifetime. The Pathology getter refreshes it
		/// lazily from the native modify count.
		/// </summary>
		private MercalliPathology? mPathology;

		private MediaServiceComponent? mMediaService;

		private MediaPropertyComponent? mMediaProperty;

		private MediaPlaybackComponent? mMediaPlayback;

		private MediaExportBinServiceComponent? mExportBinService;

		private IMediaClipCollection? mSourceClips;

		private ISuperMedia? mSuperMedia;

		/// <summary>
		/// Last stream description seen by OnMediaPropertyTick. A tick whose stream info is not
		/// Equal to this one replaces it and flags both refreshes.
		/// </summary>
		private VideoStreamInfo mVideoStreamInfo;

		/// <summary>
		/// Dropped whenever Media is replaced, so nothing computed for the previous media survives
		/// the switch.
		/// </summary>
		private MotionCompensationInfo? mMotionCompensationInfo;

		private ISuperVidFrame? mAnalyzingPreviewFrame;

		private bool mOperationEnabled;

		/// <summary>
		/// Three-state flag: 0 means unknown, for example after Init or ResetStatusProperties, 1
		/// means analysis is required and -1 means it is not. AnalysisRequired reports true only
		/// for values above 0.
		/// </summary>
		private int mAnalysisRequired;

		private bool mAnalyzing;

		private bool mRollingShutterCompenstationEnabled;

		private bool mDynamicCameraEnabled;

		private bool mZoomSmoothingEnabled;

		private bool mZRotationSmoothingEnabled;

		private bool mXRotationSmoothingEnabled;

		private bool mYRotationSmoothingEnabled;

		/// <summary>
		/// The float settings below start at 0 in Init and change only through their private
		/// setters, not through the public Set methods.
		/// </summary>
		private float mViewScale;

		private float mTranslationSmoothing;

		private float mZoomSmoothing;

		private float mZRotationSmoothing;

		private float mXRotationSmoothing;

		private float mYRotationSmoothing;

		/// <summary>
		/// Starts as BorderMode.Inherit. SetBorder and SetSuppressEnabled write the native border,
		/// not this field.
		/// </summary>
		private BorderMode mBorder;

		private BorderFillMode mBorderFill;

		private bool mVideoColorFilling;

		private bool mVideoColorFillingEnabled;

		private bool mSuppressEnabled;

		private float mAnalyzingProgress;

		/// <summary>
		/// Plain storage with no change event. Init sets it to TimeCode.Zero.
		/// </summary>
		private TimeCode mAnalyzingTimeCode;

		/// <summary>
		/// The text fields below are not assigned in Init, so they stay null until the first
		/// UpdateText writes them, either as empty strings or as formatted values.
		/// </summary>
		private string mVideoFormatText;

		private string mVideoRateText;

		private string mMediaDurationText;

		private string mFieldOrderText;

		private string mCutInTimeText;

		private string mCutOutTimeText;

		private string mCutInOutDurationText;

		private string mRequiredViewScaleText;

		/// <summary>
		/// Guid.Empty by default until the private Profile setter assigns it.
		/// </summary>
		private Guid mProfile;

		private Guid mSplitscreenMode;

		private bool mProfileModified;

		/// <summary>
		/// Set to true by AbortAnalyze, which also flags a property refresh. Nothing in this class
		/// resets it.
		/// </summary>
		public bool AbortingAnalyze;

		/// <summary>
		/// Cache for the frame info at the current time position. GetCurrentDeshakeFrameInfo fills
		/// it, and it is cleared on time, playing-state and property-link changes.
		/// </summary>
		private DeshakeFrameInfo? CurrentDeshakeFrameInfo;

		/// <summary>
		/// Dirty flag that TriggerPropertyChangedTimer checks before calling UpdateProperties. Many
		/// setters and link handlers set it.
		/// </summary>
		private bool NeedUpdateProperties;

		/// <summary>
		/// Dirty flag that TriggerPropertyChangedTimer checks before calling UpdateText. UpdateText
		/// clears it on entry.
		/// </summary>
		private bool NeedUpdateText;

		/// <summary>
		/// Target media this component owns. Replacing it through LastTargetMedia closes the
		/// previous one.
		/// </summary>
		private ISuperMedia? mLastTargetMedia;

		/// <summary>
		/// Native modify count at which the pathology was last refreshed. The Pathology getter
		/// compares it with the live count.
		/// </summary>
		private int mLastRefreshPathologyCompModifiredCount;

		private int mLastEventPathologyCompModifiredCount;

		/// <summary>
		/// Owns the timer created in InitializeComponent. DisposeCore disposes it and clears the
		/// field.
		/// </summary>
		private IContainer? components;

		/// <summary>
		/// Created with a 100 ms interval, and its Tick calls TriggerPropertyChangedTimer.
		/// </summary>
		private Timer? propertyChangedTimer;

		private Image? mSourceDecoImage;

		private Image? mTargetDecoImage;

		/// <summary>
		/// Changing this or AnalyzeRangeMode raises no event; it only flags a property refresh.
		/// </summary>
		private MercalliAnalyzeAbortMode mAnalyzeAbortMode;

		private MercalliAnalyzeRangeMode mAnalyzeRangeMode;

		/// <summary>
		/// When AsLastSelected, SetRollingShutterCompenstationEnabled also stores its argument as
		/// DefaultRollingShutterCompenstationEnabled.
		/// </summary>
		private ValueOfChange mRollingShutterCompenstationEnabledSelection;

		/// <summary>
		/// Runs ResetDefaults once, before the first instance is created or any static member is
		/// used.
		/// </summary>
		static MercalliMediaServiceComponent()
		{
			ResetDefaults();
		}

		/// <summary>
		/// Adding to the container first means disposing that container later also disposes this
		/// component.
		/// </summary>
		public MercalliMediaServiceComponent(IContainer container)
		{
			// Stays false if any step throws, so the finally block can undo a half-built
			// component.
			bool constructed = false;
			try
			{
				container.Add(this);
				InitializeComponent();
				Init();
				constructed = true;
			}
			finally
			{
				// Calls the base Component disposal directly, so DisposeCore and its Cleanup do
				// not run for a half-built component.
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Same sequence as the container constructor, without registering in a container.
		/// </summary>
		public MercalliMediaServiceComponent()
		{
			bool constructed = false;
			try
			{
				InitializeComponent();
				Init();
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// ISupportInitialize bracket. While Initialized is false, setters still store values but
		/// raise no events, and MediaService and OnMediaChanged do not pull Media from the service.
		/// </summary>
		public virtual void BeginInit()
		{
			Initialized = false;
		}

		/// <summary>
		/// Only re-enables events. Values changed between BeginInit and EndInit are not announced
		/// afterwards, because each setter raises only at the moment of change.
		/// </summary>
		public virtual void EndInit()
		{
			Initialized = true;
		}

		/// <summary>
		/// Managed disposal path. Disposing is set before Cleanup so its property resets raise no
		/// events, and then the timer's container is disposed and released.
		/// </summary>
		private void DisposeCore()
		{
			Disposing = true;
			Cleanup();
			if (components != null)
			{
				IDisposable? obj = components;
				if (obj != null)
				{
					obj.Dispose();
				}
				components = null;
			}
		}

		/// <summary>
		/// Finalizer path. It runs Cleanup, including destroying the native object, but leaves the
		/// components container alone.
		/// </summary>
		private void FinalizeCore()
		{
			Disposing = true;
			Cleanup();
		}

		/// <summary>
		/// Resets every field to a known default. It is called by both constructors after
		/// InitializeComponent. Initialized ends up true, so change events fire immediately unless
		/// BeginInit is called.
		/// </summary>
		protected unsafe void Init()
		{
			// No native stabilizer exists after Init, so the Set methods only flag refreshes until
			// one is assigned.
			mDeshaker = null;
			Disposing = false;
			Initialized = true;
			FixedUnit = false;
			// OperationEnabled is the one status value that starts as true.
			mOperationEnabled = true;
			mWaiting = false;
			mPathology = new MercalliPathology();
			mProcessingEnabled = false;
			mProcessingRenderEnabled = false;
			UpdatePropertiesNestCount = 0;
			SettingsChangeCount = 0;
			mLastRefreshPathologyCompModifiredCount = 0;
			mLastEventPathologyCompModifiredCount = 0;
			mMotionCompensationInfo = null;
			CurrentDeshakeFrameInfo = null;
			// 0 is the unknown state of the three-state AnalysisRequired flag.
			mAnalysisRequired = 0;
			mAnalyzing = false;
			mAnalyzingTimeCode = TimeCode.Zero;
			mRollingShutterCompenstationEnabled = false;
			mDynamicCameraEnabled = false;
			mZoomSmoothingEnabled = false;
			mZRotationSmoothingEnabled = false;
			mXRotationSmoothingEnabled = false;
			mYRotationSmoothingEnabled = false;
			mSuppressEnabled = false;
			mProfileModified = false;
			mViewScale = 0f;
			mTranslationSmoothing = 0f;
			mZoomSmoothing = 0f;
			mZRotationSmoothing = 0f;
			mXRotationSmoothing = 0f;
			mYRotationSmoothing = 0f;
			mBorder = BorderMode.Inherit;
			mBorderFill = BorderFillMode.Inherit;
			mAnalyzingProgress = 0f;
			mVideoColorFilling = false;
			mVideoColorFillingEnabled = false;
			// These three defaults match the DefaultValue attributes on their properties, so a
			// designer treats them as unchanged.
			mAnalyzeAbortMode = MercalliAnalyzeAbortMode.AdjustRangeOrDiscard;
			mAnalyzeRangeMode = MercalliAnalyzeRangeMode.ClipRange;
			mRollingShutterCompenstationEnabledSelection = ValueOfChange.AsLastSelected;
			// English defaults for the display strings used by UpdateText.
			ProgressiveText = "Progressive";
			TopFieldFirstText = "Top Field First";
			BottomFieldFirstText = "Bottom Field First";
			FpsUnitText = "f/s";
			SecondUnitText = "sec.";
		}

		/// <summary>
		/// Unlinks everything through the property setters, so each one detaches its event
		/// handlers, and LastTargetMedia closes the media it owns. ExportBinService is cleared
		/// before SourceClips, so its setter can first drop a collection that came from that
		/// service. Because Disposing is already true, setters gated on it raise nothing. The
		/// MediaProperty setter raises MediaPropertyChanged without checking that flag.
		/// </summary>
		protected unsafe void Cleanup()
		{
			MediaService = null;
			MediaProperty = null;
			ExportBinService = null;
			Media = null;
			LastTargetMedia = null;
			MercalliUnit = null;
			SourceClips = null;
			if (mDeshaker != null)
			{
				CDeshaker* ptr = mDeshaker;
				// The pointer returned by DestroyDeshaker is not used. Nulling the field right
				// after means a second Cleanup call skips the destroy.
				void* value = ((ptr != null) ? Module1.DestroyDeshaker(ptr, 1u) : null);
				mDeshaker = null;
			}
		}

		/// <summary>
		/// Each event uses the same pattern. Add and remove replace the backing delegate with a
		/// combined or reduced one, and raising reads the delegate once and invokes it if it is not
		/// null.
		/// </summary>
		public event EventHandler? MercalliUnitChanged
		{
			// MethodImplOptions.Synchronized locks on the instance, so concurrent subscribe and
			// unsubscribe calls cannot lose each other's delegates. Raising takes no lock.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mMercalliUnitChangedHandler = (EventHandler)Delegate.Combine(mMercalliUnitChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mMercalliUnitChangedHandler = (EventHandler)Delegate.Remove(mMercalliUnitChangedHandler, value);
			}
		}

		/// <summary>
		/// Protected raiser called by the public On... method. With no subscribers the
		/// null-conditional call does nothing.
		/// </summary>
		[SpecialName]
		protected void raise_MercalliUnitChanged(object value0, EventArgs value1)
		{
			mMercalliUnitChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? MediaChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mMediaChangedHandler = (EventHandler)Delegate.Combine(mMediaChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mMediaChangedHandler = (EventHandler)Delegate.Remove(mMediaChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_MediaChanged(object value0, EventArgs value1)
		{
			mMediaChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? MediaPropertyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mMediaPropertyChangedHandler = (EventHandler)Delegate.Combine(mMediaPropertyChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mMediaPropertyChangedHandler = (EventHandler)Delegate.Remove(mMediaPropertyChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_MediaPropertyChanged(object value0, EventArgs value1)
		{
			mMediaPropertyChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? TimePositionChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mTimePositionChangedHandler = (EventHandler)Delegate.Combine(mTimePositionChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mTimePositionChangedHandler = (EventHandler)Delegate.Remove(mTimePositionChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_TimePositionChanged(object value0, EventArgs value1)
		{
			mTimePositionChangedHandler?.Invoke(value0, value1);
		}

		/// <summary>
		/// Raised through OnSettingsChanged. Unlike most setting events, that method does not bump
		/// SettingsChangeCount.
		/// </summary>
		public event EventHandler? SettingsChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mSettingsChangedHandler = (EventHandler)Delegate.Combine(mSettingsChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mSettingsChangedHandler = (EventHandler)Delegate.Remove(mSettingsChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_SettingsChanged(object value0, EventArgs value1)
		{
			mSettingsChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? ProcessingEnabledChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mProcessingEnabledChangedHandler = (EventHandler)Delegate.Combine(mProcessingEnabledChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mProcessingEnabledChangedHandler = (EventHandler)Delegate.Remove(mProcessingEnabledChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_ProcessingEnabledChanged(object value0, EventArgs value1)
		{
			mProcessingEnabledChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? ProcessingRenderEnabledChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mProcessingRenderEnabledChangedHandler = (EventHandler)Delegate.Combine(mProcessingRenderEnabledChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mProcessingRenderEnabledChangedHandler = (EventHandler)Delegate.Remove(mProcessingRenderEnabledChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_ProcessingRenderEnabledChanged(object value0, EventArgs value1)
		{
			mProcessingRenderEnabledChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? OperationEnabledChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mOperationEnabledChangedHandler = (EventHandler)Delegate.Combine(mOperationEnabledChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mOperationEnabledChangedHandler = (EventHandler)Delegate.Remove(mOperationEnabledChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_OperationEnabledChanged(object value0, EventArgs value1)
		{
			mOperationEnabledChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? WaitingChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mWaitingChangedHandler = (EventHandler)Delegate.Combine(mWaitingChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mWaitingChangedHandler = (EventHandler)Delegate.Remove(mWaitingChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_WaitingChanged(object value0, EventArgs value1)
		{
			mWaitingChangedHandler?.Invoke(value0, value1);
		}

		/// <summary>
		/// Raised when the three-state AnalysisRequired value changes, including moves between the
		/// unknown 0 state and 1 or -1.
		/// </summary>
		public event EventHandler? AnalysisRequiredChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mAnalysisRequiredChangedHandler = (EventHandler)Delegate.Combine(mAnalysisRequiredChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mAnalysisRequiredChangedHandler = (EventHandler)Delegate.Remove(mAnalysisRequiredChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_AnalysisRequiredChanged(object value0, EventArgs value1)
		{
			mAnalysisRequiredChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? AnalyzingChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mAnalyzingChangedHandler = (EventHandler)Delegate.Combine(mAnalyzingChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mAnalyzingChangedHandler = (EventHandler)Delegate.Remove(mAnalyzingChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_AnalyzingChanged(object value0, EventArgs value1)
		{
			mAnalyzingChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? AnalyzingProgressChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mAnalyzingProgressChangedHandler = (EventHandler)Delegate.Combine(mAnalyzingProgressChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mAnalyzingProgressChangedHandler = (EventHandler)Delegate.Remove(mAnalyzingProgressChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_AnalyzingProgressChanged(object value0, EventArgs value1)
		{
			mAnalyzingProgressChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? RollingShutterCompenstationEnabledChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mRollingShutterCompenstationEnabledChangedHandler = (EventHandler)Delegate.Combine(mRollingShutterCompenstationEnabledChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mRollingShutterCompenstationEnabledChangedHandler = (EventHandler)Delegate.Remove(mRollingShutterCompenstationEnabledChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_RollingShutterCompenstationEnabledChanged(object value0, EventArgs value1)
		{
			mRollingShutterCompenstationEnabledChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? DynamicCameraEnabledChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mDynamicCameraEnabledChangedHandler = (EventHandler)Delegate.Combine(mDynamicCameraEnabledChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mDynamicCameraEnabledChangedHandler = (EventHandler)Delegate.Remove(mDynamicCameraEnabledChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_DynamicCameraEnabledChanged(object value0, EventArgs value1)
		{
			mDynamicCameraEnabledChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? ViewScaleChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mViewScaleChangedHandler = (EventHandler)Delegate.Combine(mViewScaleChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mViewScaleChangedHandler = (EventHandler)Delegate.Remove(mViewScaleChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_ViewScaleChanged(object value0, EventArgs value1)
		{
			mViewScaleChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? TranslationSmoothingChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mTranslationSmoothingChangedHandler = (EventHandler)Delegate.Combine(mTranslationSmoothingChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mTranslationSmoothingChangedHandler = (EventHandler)Delegate.Remove(mTranslationSmoothingChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_TranslationSmoothingChanged(object value0, EventArgs value1)
		{
			mTranslationSmoothingChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? ZoomSmoothingChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mZoomSmoothingChangedHandler = (EventHandler)Delegate.Combine(mZoomSmoothingChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mZoomSmoothingChangedHandler = (EventHandler)Delegate.Remove(mZoomSmoothingChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_ZoomSmoothingChanged(object value0, EventArgs value1)
		{
			mZoomSmoothingChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? ZRotationSmoothingChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mZRotationSmoothingChangedHandler = (EventHandler)Delegate.Combine(mZRotationSmoothingChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mZRotationSmoothingChangedHandler = (EventHandler)Delegate.Remove(mZRotationSmoothingChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_ZRotationSmoothingChanged(object value0, EventArgs value1)
		{
			mZRotationSmoothingChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? XRotationSmoothingChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mXRotationSmoothingChangedHandler = (EventHandler)Delegate.Combine(mXRotationSmoothingChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mXRotationSmoothingChangedHandler = (EventHandler)Delegate.Remove(mXRotationSmoothingChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_XRotationSmoothingChanged(object value0, EventArgs value1)
		{
			mXRotationSmoothingChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? YRotationSmoothingChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mYRotationSmoothingChangedHandler = (EventHandler)Delegate.Combine(mYRotationSmoothingChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mYRotationSmoothingChangedHandler = (EventHandler)Delegate.Remove(mYRotationSmoothingChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_YRotationSmoothingChanged(object value0, EventArgs value1)
		{
			mYRotationSmoothingChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? ZoomSmoothingEnabledChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mZoomSmoothingEnabledChangedHandler = (EventHandler)Delegate.Combine(mZoomSmoothingEnabledChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mZoomSmoothingEnabledChangedHandler = (EventHandler)Delegate.Remove(mZoomSmoothingEnabledChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_ZoomSmoothingEnabledChanged(object value0, EventArgs value1)
		{
			mZoomSmoothingEnabledChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? ZRotationSmoothingEnabledChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mZRotationSmoothingEnabledChangedHandler = (EventHandler)Delegate.Combine(mZRotationSmoothingEnabledChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mZRotationSmoothingEnabledChangedHandler = (EventHandler)Delegate.Remove(mZRotationSmoothingEnabledChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_ZRotationSmoothingEnabledChanged(object value0, EventArgs value1)
		{
			mZRotationSmoothingEnabledChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? XRotationSmoothingEnabledChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mXRotationSmoothingEnabledChangedHandler = (EventHandler)Delegate.Combine(mXRotationSmoothingEnabledChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mXRotationSmoothingEnabledChangedHandler = (EventHandler)Delegate.Remove(mXRotationSmoothingEnabledChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_XRotationSmoothingEnabledChanged(object value0, EventArgs value1)
		{
			mXRotationSmoothingEnabledChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? YRotationSmoothingEnabledChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mYRotationSmoothingEnabledChangedHandler = (EventHandler)Delegate.Combine(mYRotationSmoothingEnabledChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mYRotationSmoothingEnabledChangedHandler = (EventHandler)Delegate.Remove(mYRotationSmoothingEnabledChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_YRotationSmoothingEnabledChanged(object value0, EventArgs value1)
		{
			mYRotationSmoothingEnabledChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? BorderChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mBorderChangedHandler = (EventHandler)Delegate.Combine(mBorderChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mBorderChangedHandler = (EventHandler)Delegate.Remove(mBorderChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_BorderChanged(object value0, EventArgs value1)
		{
			mBorderChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? BorderFillChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mBorderFillChangedHandler = (EventHandler)Delegate.Combine(mBorderFillChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mBorderFillChangedHandler = (EventHandler)Delegate.Remove(mBorderFillChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_BorderFillChanged(object value0, EventArgs value1)
		{
			mBorderFillChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? SuppressEnabledChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mSuppressEnabledChangedHandler = (EventHandler)Delegate.Combine(mSuppressEnabledChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mSuppressEnabledChangedHandler = (EventHandler)Delegate.Remove(mSuppressEnabledChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_SuppressEnabledChanged(object value0, EventArgs value1)
		{
			mSuppressEnabledChangedHandler?.Invoke(value0, value1);
		}

		/// <summary>
		/// OnPathologyChanged raises this without touching SettingsChangeCount.
		/// </summary>
		public event EventHandler? PathologyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mPathologyChangedHandler = (EventHandler)Delegate.Combine(mPathologyChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mPathologyChangedHandler = (EventHandler)Delegate.Remove(mPathologyChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_PathologyChanged(object value0, EventArgs value1)
		{
			mPathologyChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? VideoFormatTextChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mVideoFormatTextChangedHandler = (EventHandler)Delegate.Combine(mVideoFormatTextChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mVideoFormatTextChangedHandler = (EventHandler)Delegate.Remove(mVideoFormatTextChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_VideoFormatTextChanged(object value0, EventArgs value1)
		{
			mVideoFormatTextChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? VideoRateTextChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mVideoRateTextChangedHandler = (EventHandler)Delegate.Combine(mVideoRateTextChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mVideoRateTextChangedHandler = (EventHandler)Delegate.Remove(mVideoRateTextChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_VideoRateTextChanged(object value0, EventArgs value1)
		{
			mVideoRateTextChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? MediaDurationTextChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mMediaDurationTextChangedHandler = (EventHandler)Delegate.Combine(mMediaDurationTextChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mMediaDurationTextChangedHandler = (EventHandler)Delegate.Remove(mMediaDurationTextChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_MediaDurationTextChanged(object value0, EventArgs value1)
		{
			mMediaDurationTextChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? FieldOrderTextChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mFieldOrderTextChangedHandler = (EventHandler)Delegate.Combine(mFieldOrderTextChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mFieldOrderTextChangedHandler = (EventHandler)Delegate.Remove(mFieldOrderTextChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_FieldOrderTextChanged(object value0, EventArgs value1)
		{
			mFieldOrderTextChangedHandler?.Invoke(value0, value1);
		}

		/// <summary>
		/// Shared by CutInTimeText and CutOutTimeText, so one UpdateText pass that changes both
		/// raises it twice.
		/// </summary>
		public event EventHandler? CutInOutTextChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mCutInOutTextChangedHandler = (EventHandler)Delegate.Combine(mCutInOutTextChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mCutInOutTextChangedHandler = (EventHandler)Delegate.Remove(mCutInOutTextChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_CutInOutTextChanged(object value0, EventArgs value1)
		{
			mCutInOutTextChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? CutInOutDurationTextChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mCutInOutDurationTextChangedHandler = (EventHandler)Delegate.Combine(mCutInOutDurationTextChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mCutInOutDurationTextChangedHandler = (EventHandler)Delegate.Remove(mCutInOutDurationTextChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_CutInOutDurationTextChanged(object value0, EventArgs value1)
		{
			mCutInOutDurationTextChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? RequiredViewScaleTextChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mRequiredViewScaleTextChangedHandler = (EventHandler)Delegate.Combine(mRequiredViewScaleTextChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mRequiredViewScaleTextChangedHandler = (EventHandler)Delegate.Remove(mRequiredViewScaleTextChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_RequiredViewScaleTextChanged(object value0, EventArgs value1)
		{
			mRequiredViewScaleTextChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? ProfileChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mProfileChangedHandler = (EventHandler)Delegate.Combine(mProfileChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mProfileChangedHandler = (EventHandler)Delegate.Remove(mProfileChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_ProfileChanged(object value0, EventArgs value1)
		{
			mProfileChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? ProfileModifiedChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mProfileModifiedChangedHandler = (EventHandler)Delegate.Combine(mProfileModifiedChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mProfileModifiedChangedHandler = (EventHandler)Delegate.Remove(mProfileModifiedChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_ProfileModifiedChanged(object value0, EventArgs value1)
		{
			mProfileModifiedChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? AnalyzingPreviewFrameChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mAnalyzingPreviewFrameChangedHandler = (EventHandler)Delegate.Combine(mAnalyzingPreviewFrameChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mAnalyzingPreviewFrameChangedHandler = (EventHandler)Delegate.Remove(mAnalyzingPreviewFrameChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_AnalyzingPreviewFrameChanged(object value0, EventArgs value1)
		{
			mAnalyzingPreviewFrameChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? VideoColorFillingChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mVideoColorFillingChangedHandler = (EventHandler)Delegate.Combine(mVideoColorFillingChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mVideoColorFillingChangedHandler = (EventHandler)Delegate.Remove(mVideoColorFillingChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_VideoColorFillingChanged(object value0, EventArgs value1)
		{
			mVideoColorFillingChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? VideoColorFillingEnabledChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mVideoColorFillingEnabledChangedHandler = (EventHandler)Delegate.Combine(mVideoColorFillingEnabledChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mVideoColorFillingEnabledChangedHandler = (EventHandler)Delegate.Remove(mVideoColorFillingEnabledChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_VideoColorFillingEnabledChanged(object value0, EventArgs value1)
		{
			mVideoColorFillingEnabledChangedHandler?.Invoke(value0, value1);
		}

		public event EventHandler? SplitscreenModeChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				mSplitscreenModeChangedHandler = (EventHandler)Delegate.Combine(mSplitscreenModeChangedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				mSplitscreenModeChangedHandler = (EventHandler)Delegate.Remove(mSplitscreenModeChangedHandler, value);
			}
		}

		[SpecialName]
		protected void raise_SplitscreenModeChanged(object value0, EventArgs value1)
		{
			mSplitscreenModeChangedHandler?.Invoke(value0, value1);
		}

		/// <summary>
		/// The public On... methods pass this component as the sender, so handlers always see the
		/// component rather than the original caller.
		/// </summary>
		public void OnMercalliUnitChanged(EventArgs e)
		{
			raise_MercalliUnitChanged(this, e);
		}

		/// <summary>
		/// Handler for the linked service's MediaChanged, attached only while MediaService is
		/// non-null, which is why mMediaService is used without a check. It copies the service's
		/// media into Media, whose setter clears derived state and calls OnSuperMediaExchanged.
		/// </summary>
		private void OnMediaChanged(object? sender, EventArgs e)
		{
			if (Initialized && !DesignMode)
			{
				Media = mMediaService.Media;
			}
		}

		/// <summary>
		/// Public raiser for MediaChanged. It shares its name with the private service handler
		/// above but takes only EventArgs.
		/// </summary>
		public void OnMediaChanged(EventArgs e)
		{
			raise_MediaChanged(this, e);
		}

		public void OnWaitingChanged(EventArgs e)
		{
			raise_WaitingChanged(this, e);
		}

		public void OnSettingsChanged(EventArgs e)
		{
			raise_SettingsChanged(this, e);
		}

		public void OnTimePositionChanged(EventArgs e)
		{
			raise_TimePositionChanged(this, e);
		}

		public void OnMediaPropertyChanged(EventArgs e)
		{
			raise_MediaPropertyChanged(this, e);
		}

		public void OnProcessingEnabledChanged(EventArgs e)
		{
			raise_ProcessingEnabledChanged(this, e);
		}

		public void OnProcessingRenderEnabledChanged(EventArgs e)
		{
			raise_ProcessingRenderEnabledChanged(this, e);
		}

		/// <summary>
		/// Bumps SettingsChangeCount before notifying, so handlers already see the incremented
		/// count. The other setting-related On... methods follow the same order.
		/// </summary>
		public void OnAnalysisRequiredChanged(EventArgs e)
		{
			SettingsChangeCount = SettingsChangeCount + 1;
			raise_AnalysisRequiredChanged(this, e);
		}

		public void OnAnalyzingChanged(EventArgs e)
		{
			raise_AnalyzingChanged(this, e);
		}

		public void OnAnalyzingProgressChanged(EventArgs e)
		{
			raise_AnalyzingProgressChanged(this, e);
		}

		public void OnRollingShutterCompenstationEnabledChanged(EventArgs e)
		{
			SettingsChangeCount = SettingsChangeCount + 1;
			raise_RollingShutterCompenstationEnabledChanged(this, e);
		}

		public void OnDynamicCameraEnabledChanged(EventArgs e)
		{
			SettingsChangeCount = SettingsChangeCount + 1;
			raise_DynamicCameraEnabledChanged(this, e);
		}

		public void OnViewScaleChanged(EventArgs e)
		{
			SettingsChangeCount = SettingsChangeCount + 1;
			raise_ViewScaleChanged(this, e);
		}

		public void OnTranslationSmoothingChanged(EventArgs e)
		{
			SettingsChangeCount = SettingsChangeCount + 1;
			raise_TranslationSmoothingChanged(this, e);
		}

		public void OnZoomSmoothingChanged(EventArgs e)
		{
			SettingsChangeCount = SettingsChangeCount + 1;
			raise_ZoomSmoothingChanged(this, e);
		}

		public void OnZRotationSmoothingChanged(EventArgs e)
		{
			SettingsChangeCount = SettingsChangeCount + 1;
			raise_ZRotationSmoothingChanged(this, e);
		}

		public void OnXRotationSmoothingChanged(EventArgs e)
		{
			SettingsChangeCount = SettingsChangeCount + 1;
			raise_XRotationSmoothingChanged(this, e);
		}

		public void OnYRotationSmoothingChanged(EventArgs e)
		{
			SettingsChangeCount = SettingsChangeCount + 1;
			raise_YRotationSmoothingChanged(this, e);
		}

		public void OnZoomSmoothingEnabledChanged(EventArgs e)
		{
			SettingsChangeCount = SettingsChangeCount + 1;
			raise_ZoomSmoothingEnabledChanged(this, e);
		}

		public void OnZRotationSmoothingEnabledChanged(EventArgs e)
		{
			SettingsChangeCount = SettingsChangeCount + 1;
			raise_ZRotationSmoothingEnabledChanged(this, e);
		}

		public void OnXRotationSmoothingEnabledChanged(EventArgs e)
		{
			SettingsChangeCount = SettingsChangeCount + 1;
			raise_XRotationSmoothingEnabledChanged(this, e);
		}

		public void OnYRotationSmoothingEnabledChanged(EventArgs e)
		{
			SettingsChangeCount = SettingsChangeCount + 1;
			raise_YRotationSmoothingEnabledChanged(this, e);
		}

		public void OnBorderChanged(EventArgs e)
		{
			SettingsChangeCount = SettingsChangeCount + 1;
			raise_BorderChanged(this, e);
		}

		public void OnBorderFillChanged(EventArgs e)
		{
			SettingsChangeCount = SettingsChangeCount + 1;
			raise_BorderFillChanged(this, e);
		}

		public void OnSuppressEnabledChanged(EventArgs e)
		{
			SettingsChangeCount = SettingsChangeCount + 1;
			raise_SuppressEnabledChanged(this, e);
		}

		/// <summary>
		/// The status and text notifications from here down, except SplitscreenMode and
		/// OperationEnabled, raise their event without bumping SettingsChangeCount.
		/// </summary>
		public void OnPathologyChanged(EventArgs e)
		{
			raise_PathologyChanged(this, e);
		}

		public void OnVideoFormatTextChanged(EventArgs e)
		{
			raise_VideoFormatTextChanged(this, e);
		}

		public void OnVideoRateTextChanged(EventArgs e)
		{
			raise_VideoRateTextChanged(this, e);
		}

		public void OnMediaDurationTextChanged(EventArgs e)
		{
			raise_MediaDurationTextChanged(this, e);
		}

		public void OnFieldOrderTextChanged(EventArgs e)
		{
			raise_FieldOrderTextChanged(this, e);
		}

		public void OnCutInOutTextChanged(EventArgs e)
		{
			raise_CutInOutTextChanged(this, e);
		}

		public void OnCutInOutDurationTextChanged(EventArgs e)
		{
			raise_CutInOutDurationTextChanged(this, e);
		}

		public void OnRequiredViewScaleTextChanged(EventArgs e)
		{
			raise_RequiredViewScaleTextChanged(this, e);
		}

		public void OnProfileChanged(EventArgs e)
		{
			raise_ProfileChanged(this, e);
		}

		public void OnProfileModifiedChanged(EventArgs e)
		{
			raise_ProfileModifiedChanged(this, e);
		}

		public void OnAnalyzingPreviewFrameChanged(EventArgs e)
		{
			raise_AnalyzingPreviewFrameChanged(this, e);
		}

		public void OnVideoColorFillingChanged(EventArgs e)
		{
			raise_VideoColorFillingChanged(this, e);
		}

		public void OnVideoColorFillingEnabledChanged(EventArgs e)
		{
			raise_VideoColorFillingEnabledChanged(this, e);
		}

		/// <summary>
		/// Counts as a setting change, unlike the text and status notifications above.
		/// </summary>
		public void OnSplitscreenModeChanged(EventArgs e)
		{
			SettingsChangeCount = SettingsChangeCount + 1;
			raise_SplitscreenModeChanged(this, e);
		}

		/// <summary>
		/// Counts as a setting change, although its setter is driven by status rather than by a
		/// public Set method.
		/// </summary>
		public void OnOperationEnabledChanged(EventArgs e)
		{
			SettingsChangeCount = SettingsChangeCount + 1;
			raise_OperationEnabledChanged(this, e);
		}

		/// <summary>
		/// Link to the media service. The setter moves the MediaChanged and PropertyTick
		/// subscriptions from the old service to the new one, flags both refreshes, and, when live
		/// and not disposing, copies the new service's media, or null, into Media.
		/// </summary>
		[DefaultValue(typeof(MediaServiceComponent), "null")]
		[Category("Linking")]
		public MediaServiceComponent? MediaService
		{
			[DebuggerStepThrough]
			get
			{
				return mMediaService;
			}
			set
			{
				// Assigning the same service again returns early, which avoids attaching the
				// handlers twice.
				if (mMediaService == value)
				{
					return;
				}
				if (mMediaService != null)
				{
					// Removal works with a new delegate instance because delegates compare equal
					// when target and method match.
					mMediaService.MediaChanged -= new EventHandler(OnMediaChanged);
					mMediaService.PropertyTick -= new EventHandler(OnMediaPropertyTick);
				}
				mMediaService = value;
				if (mMediaService != null)
				{
					mMediaService.MediaChanged += new EventHandler(OnMediaChanged);
					mMediaService.PropertyTick += new EventHandler(OnMediaPropertyTick);
				}
				NeedUpdateProperties = true;
				NeedUpdateText = true;
				if (Initialized && !DesignMode && !Disposing)
				{
					Media = (mMediaService != null) ? mMediaService.Media : null;
				}
			}
		}

		/// <summary>
		/// Polls the media on each service tick. Refreshes are flagged only when the stream info is
		/// non-null and not Equal to the stored one, so a null reading keeps the previous info and
		/// raises nothing.
		/// </summary>
		private void OnMediaPropertyTick(object? sender, EventArgs e)
		{
			VideoStreamInfo? streamInfo = null;
			if (Initialized && !DesignMode && Media != null)
			{
				streamInfo = Media.VideoStreamInf;
				if (streamInfo != null && !streamInfo.Equals(mVideoStreamInfo))
				{
					mVideoStreamInfo = streamInfo;
					NeedUpdateProperties = true;
					NeedUpdateText = true;
				}
			}
		}

		/// <summary>
		/// Link to the media property component, which supplies time, range and playing state.
		/// Unlike the other setters, this one raises MediaPropertyChanged on every real change,
		/// even before initialization or during Cleanup. It also marks the time as modified and
		/// drops the cached frame info.
		/// </summary>
		[DefaultValue(typeof(MediaPropertyComponent), "null")]
		[Category("Linking")]
		public MediaPropertyComponent? MediaProperty
		{
			[DebuggerStepThrough]
			get
			{
				return mMediaProperty;
			}
			set
			{
				if (mMediaProperty == value)
				{
					return;
				}
				if (mMediaProperty != null)
				{
					mMediaProperty.MediaTimeChanged -= new EventHandler(OnMediaTimeChanged);
					mMediaProperty.MediaRangeChanged -= new EventHandler(OnMediaRangeChanged);
					mMediaProperty.PlayingChanged -= new EventHandler(OnPlayingChanged);
				}
				mMediaProperty = value;
				if (mMediaProperty != null)
				{
					mMediaProperty.MediaTimeChanged += new EventHandler(OnMediaTimeChanged);
					mMediaProperty.MediaRangeChanged += new EventHandler(OnMediaRangeChanged);
					mMediaProperty.PlayingChanged += new EventHandler(OnPlayingChanged);
				}
				OnMediaPropertyChanged(EventArgs.Empty);
				mMediaTimeModified = true;
				CurrentDeshakeFrameInfo = null;
				NeedUpdateProperties = true;
				NeedUpdateText = true;
			}
		}

		/// <summary>
		/// During playback the time-position event is raised at once and no property refresh is
		/// flagged. When paused, the change is only marked and a property refresh is scheduled.
		/// Both branches drop the cached frame info, since it belongs to the old time.
		/// MediaProperty is non-null here because the handler is attached only while it is set.
		/// </summary>
		private void OnMediaTimeChanged(object? sender, EventArgs e)
		{
			if (MediaProperty.Playing)
			{
				CurrentDeshakeFrameInfo = null;
				mMediaTimeModified = false;
				OnTimePositionChanged(EventArgs.Empty);
			}
			else
			{
				mMediaTimeModified = true;
				CurrentDeshakeFrameInfo = null;
				NeedUpdateProperties = true;
			}
		}

		/// <summary>
		/// A change in playing state drops the cached frame info and schedules a property refresh.
		/// </summary>
		private void OnPlayingChanged(object? sender, EventArgs e)
		{
			CurrentDeshakeFrameInfo = null;
			NeedUpdateProperties = true;
		}

		/// <summary>
		/// Also flags a text refresh, because the cut-in, cut-out and duration texts depend on the
		/// range. The cached frame info is kept.
		/// </summary>
		private void OnMediaRangeChanged(object? sender, EventArgs e)
		{
			mMediaTimeModified = true;
			NeedUpdateProperties = true;
			NeedUpdateText = true;
		}

		/// <summary>
		/// No events are subscribed on this link. FrameForward and FrameBackward use it to stop
		/// playback before stepping.
		/// </summary>
		[Category("Linking")]
		[DefaultValue(typeof(MediaPlaybackComponent), "null")]
		public MediaPlaybackComponent? MediaPlayback
		{
			[DebuggerStepThrough]
			get
			{
				return mMediaPlayback;
			}
			set
			{
				if (mMediaPlayback != value)
				{
					mMediaPlayback = value;
					NeedUpdateProperties = true;
					NeedUpdateText = true;
				}
			}
		}

		/// <summary>
		/// On unlinking, SourceClips is cleared only if it is still the old service's collection,
		/// so a collection assigned from elsewhere survives. A new service's collection is adopted
		/// at once. No Initialized or DesignMode check applies here.
		/// </summary>
		[Category("Linking")]
		[DefaultValue(typeof(MediaExportBinServiceComponent), "null")]
		public MediaExportBinServiceComponent? ExportBinService
		{
			[DebuggerStepThrough]
			get
			{
				return mExportBinService;
			}
			set
			{
				if (mExportBinService == value)
				{
					return;
				}
				if (mExportBinService != null)
				{
					mExportBinService.SourceClipsChanged -= new EventHandler(OnSourceClipsChanged);
					if (mExportBinService.SourceClips == SourceClips)
					{
						SourceClips = null;
					}
				}
				mExportBinService = value;
				if (mExportBinService != null)
				{
					mExportBinService.SourceClipsChanged += new EventHandler(OnSourceClipsChanged);
					SourceClips = mExportBinService.SourceClips;
				}
			}
		}

		/// <summary>
		/// Follows the service's collection outside design mode. mExportBinService is non-null
		/// whenever this handler is attached.
		/// </summary>
		private void OnSourceClipsChanged(object? sender, EventArgs e)
		{
			if (!DesignMode)
			{
				SourceClips = mExportBinService.SourceClips;
			}
		}

		/// <summary>
		/// Read-only to callers. The private setter raises ProfileChanged only on a real change
		/// while live.
		/// </summary>
		public Guid Profile
		{
			get
			{
				return mProfile;
			}
			private set
			{
				if (mProfile != value)
				{
					mProfile = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnProfileChanged(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Like the other private-setter properties below, the field is updated even while events
		/// are suppressed, and ProcessingEnabledChanged fires only when the stored value actually
		/// changes.
		/// </summary>
		[Description("Ermitteln, ob die Bearbeitung möglich ist. Z.B muss ein Media geöffnet sein.")]
		public bool ProcessingEnabled
		{
			// The UnmanagedType.U1 attributes on bool accessors marshal the value as a single byte
			// for interop callers.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return mProcessingEnabled;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			private set
			{
				if (mProcessingEnabled != value)
				{
					mProcessingEnabled = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnProcessingEnabledChanged(EventArgs.Empty);
					}
				}
			}
		}

		[Description("Ermitteln, ob Video-Frames verarbeitet angezeigt werden können.")]
		public bool ProcessingRenderEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return mProcessingRenderEnabled;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			private set
			{
				if (mProcessingRenderEnabled != value)
				{
					mProcessingRenderEnabled = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnProcessingRenderEnabledChanged(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Read-only to callers and hidden from the designer's property grid.
		/// </summary>
		[Browsable(false)]
		public bool AnalysisRequired
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Returns true only for 1. Both the unknown 0 state and the explicit -1 state
				// report false.
				return mAnalysisRequired > 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			private set
			{
				// Maps true to 1 and false to -1. For example, after ResetStatusProperties sets 0,
				// assigning false stores -1 and still counts as a change, so
				// AnalysisRequiredChanged fires even though the getter said false before and
				// after.
				int num = (value ? 1 : (-1));
				if (mAnalysisRequired != num)
				{
					mAnalysisRequired = num;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnAnalysisRequiredChanged(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Cached state that changes only through its private setter.
		/// SetRollingShutterCompenstationEnabled writes the native object and the default, not this
		/// field.
		/// </summary>
		public bool RollingShutterCompenstationEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return mRollingShutterCompenstationEnabled;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			private set
			{
				if (mRollingShutterCompenstationEnabled != value)
				{
					mRollingShutterCompenstationEnabled = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnRollingShutterCompenstationEnabledChanged(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Cached state. SetDynamicCameraEnabled does not change it directly; the getter keeps its
		/// old value until the private setter is assigned.
		/// </summary>
		public bool DynamicCameraEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return mDynamicCameraEnabled;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			private set
			{
				if (mDynamicCameraEnabled != value)
				{
					mDynamicCameraEnabled = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnDynamicCameraEnabledChanged(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Cached zoom-smoothing switch. The X, Y and Z rotation switches below follow the same
		/// pattern with their own events.
		/// </summary>
		public bool ZoomSmoothingEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return mZoomSmoothingEnabled;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			private set
			{
				if (mZoomSmoothingEnabled != value)
				{
					mZoomSmoothingEnabled = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnZoomSmoothingEnabledChanged(EventArgs.Empty);
					}
				}
			}
		}

		public bool XRotationSmoothingEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return mXRotationSmoothingEnabled;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			private set
			{
				if (mXRotationSmoothingEnabled != value)
				{
					mXRotationSmoothingEnabled = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnXRotationSmoothingEnabledChanged(EventArgs.Empty);
					}
				}
			}
		}

		public bool YRotationSmoothingEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return mYRotationSmoothingEnabled;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			private set
			{
				if (mYRotationSmoothingEnabled != value)
				{
					mYRotationSmoothingEnabled = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnYRotationSmoothingEnabledChanged(EventArgs.Empty);
					}
				}
			}
		}

		public bool ZRotationSmoothingEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return mZRotationSmoothingEnabled;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			private set
			{
				if (mZRotationSmoothingEnabled != value)
				{
					mZRotationSmoothingEnabled = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnZRotationSmoothingEnabledChanged(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Cached view scale. SetViewScale forwards to the native object without touching this
		/// field.
		/// </summary>
		public float ViewScale
		{
			get
			{
				return mViewScale;
			}
			private set
			{
				if (mViewScale != value)
				{
					mViewScale = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnViewScaleChanged(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Fixed at 0.2 regardless of profile, media or native state.
		/// </summary>
		public float ProfileViewScale => 0.2f;

		/// <summary>
		/// Cached smoothing strengths. Like the rotation strengths below, each changes only through
		/// its private setter and raises its own event on a real change.
		/// </summary>
		public float TranslationSmoothing
		{
			get
			{
				return mTranslationSmoothing;
			}
			private set
			{
				if (mTranslationSmoothing != value)
				{
					mTranslationSmoothing = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnTranslationSmoothingChanged(EventArgs.Empty);
					}
				}
			}
		}

		public float ZoomSmoothing
		{
			get
			{
				return mZoomSmoothing;
			}
			private set
			{
				if (mZoomSmoothing != value)
				{
					mZoomSmoothing = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnZoomSmoothingChanged(EventArgs.Empty);
					}
				}
			}
		}

		public float ZRotationSmoothing
		{
			get
			{
				return mZRotationSmoothing;
			}
			private set
			{
				if (mZRotationSmoothing != value)
				{
					mZRotationSmoothing = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnZRotationSmoothingChanged(EventArgs.Empty);
					}
				}
			}
		}

		public float XRotationSmoothing
		{
			get
			{
				return mXRotationSmoothing;
			}
			private set
			{
				if (mXRotationSmoothing != value)
				{
					mXRotationSmoothing = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnXRotationSmoothingChanged(EventArgs.Empty);
					}
				}
			}
		}

		public float YRotationSmoothing
		{
			get
			{
				return mYRotationSmoothing;
			}
			private set
			{
				if (mYRotationSmoothing != value)
				{
					mYRotationSmoothing = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnYRotationSmoothingChanged(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Cached border mode, written by the private setter. SetBorder and SetSuppressEnabled
		/// change the native border instead.
		/// </summary>
		public BorderMode Border
		{
			get
			{
				return mBorder;
			}
			private set
			{
				if (mBorder != value)
				{
					mBorder = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnBorderChanged(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Cached border-fill mode. SetBorderFill and SetVideoColorFilling write the same native
		/// border-fill setting.
		/// </summary>
		public BorderFillMode BorderFill
		{
			get
			{
				return mBorderFill;
			}
			private set
			{
				if (mBorderFill != value)
				{
					mBorderFill = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnBorderFillChanged(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Cached suppress flag. SetSuppressEnabled expresses it natively as a border-mode choice.
		/// </summary>
		public bool SuppressEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return mSuppressEnabled;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			private set
			{
				if (mSuppressEnabled != value)
				{
					mSuppressEnabled = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnSuppressEnabledChanged(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Cached color-filling switch and its enabled state. Neither bumps SettingsChangeCount
		/// when it changes.
		/// </summary>
		public bool VideoColorFilling
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return mVideoColorFilling;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			private set
			{
				if (mVideoColorFilling != value)
				{
					mVideoColorFilling = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnVideoColorFillingChanged(EventArgs.Empty);
					}
				}
			}
		}

		public bool VideoColorFillingEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return mVideoColorFillingEnabled;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			private set
			{
				if (mVideoColorFillingEnabled != value)
				{
					mVideoColorFillingEnabled = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnVideoColorFillingEnabledChanged(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Derived from the current frame info, which may trigger a lookup. It is 0 when there is
		/// no info for the current position.
		/// </summary>
		[Browsable(false)]
		public float DeshakeFrameZRotation
		{
			get
			{
				DeshakeFrameInfo? currentDeshakeFrameInfo = GetCurrentDeshakeFrameInfo();
				if (currentDeshakeFrameInfo != null)
				{
					return currentDeshakeFrameInfo.ZRotation;
				}
				return 0f;
			}
		}

		/// <summary>
		/// Guid-keyed split-screen mode. A real change bumps SettingsChangeCount through
		/// OnSplitscreenModeChanged.
		/// </summary>
		[Browsable(false)]
		public Guid SplitscreenMode
		{
			get
			{
				return mSplitscreenMode;
			}
			private set
			{
				if (mSplitscreenMode != value)
				{
					mSplitscreenMode = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnSplitscreenModeChanged(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Display texts written by UpdateText. String != compares by value, so rewriting the same
		/// text raises nothing.
		/// </summary>
		[Browsable(false)]
		public string VideoFormatText
		{
			get
			{
				return mVideoFormatText;
			}
			private set
			{
				if (mVideoFormatText != value)
				{
					mVideoFormatText = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnVideoFormatTextChanged(EventArgs.Empty);
					}
				}
			}
		}

		[Browsable(false)]
		public string VideoRateText
		{
			get
			{
				return mVideoRateText;
			}
			private set
			{
				if (mVideoRateText != value)
				{
					mVideoRateText = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnVideoRateTextChanged(EventArgs.Empty);
					}
				}
			}
		}

		[Browsable(false)]
		public string MediaDurationText
		{
			get
			{
				return mMediaDurationText;
			}
			private set
			{
				if (mMediaDurationText != value)
				{
					mMediaDurationText = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnMediaDurationTextChanged(EventArgs.Empty);
					}
				}
			}
		}

		[Browsable(false)]
		public string FieldOrderText
		{
			get
			{
				return mFieldOrderText;
			}
			private set
			{
				if (mFieldOrderText != value)
				{
					mFieldOrderText = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnFieldOrderTextChanged(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Cut-in and cut-out texts both raise CutInOutTextChanged, so a handler must read both
		/// properties.
		/// </summary>
		[Browsable(false)]
		public string CutInTimeText
		{
			get
			{
				return mCutInTimeText;
			}
			private set
			{
				if (mCutInTimeText != value)
				{
					mCutInTimeText = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnCutInOutTextChanged(EventArgs.Empty);
					}
				}
			}
		}

		[Browsable(false)]
		public string CutOutTimeText
		{
			get
			{
				return mCutOutTimeText;
			}
			private set
			{
				if (mCutOutTimeText != value)
				{
					mCutOutTimeText = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnCutInOutTextChanged(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Written by UpdateText from the cut-out minus cut-in time, formatted by TimeText.
		/// </summary>
		[Browsable(false)]
		public string CutInOutDurationText
		{
			get
			{
				return mCutInOutDurationText;
			}
			private set
			{
				if (mCutInOutDurationText != value)
				{
					mCutInOutDurationText = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnCutInOutDurationTextChanged(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Has its own change event, but UpdateText only ever clears it to an empty string.
		/// </summary>
		[Browsable(false)]
		public string RequiredViewScaleText
		{
			get
			{
				return mRequiredViewScaleText;
			}
			private set
			{
				if (mRequiredViewScaleText != value)
				{
					mRequiredViewScaleText = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnRequiredViewScaleTextChanged(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Cached status. SetOperationEnabled writes the native object instead, and a real change
		/// here bumps SettingsChangeCount.
		/// </summary>
		[Browsable(false)]
		public bool OperationEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			[DebuggerStepThrough]
			get
			{
				return mOperationEnabled;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			private set
			{
				if (mOperationEnabled != value)
				{
					mOperationEnabled = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnOperationEnabledChanged(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Live native modification counter, read fresh on each access. It is 0 when there is no
		/// stabilizer.
		/// </summary>
		[Browsable(false)]
		public unsafe int PathologyModifyCount
		{
			get
			{
				if (mDeshaker != null)
				{
					return Module1.GetDeshakerModifyCount(mDeshaker);
				}
				return 0;
			}
		}

		/// <summary>
		/// Set by code in the same assembly. The event fires only on a real change while live.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(false)]
		public bool Analyzing
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return mAnalyzing;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			internal set
			{
				if (mAnalyzing != value)
				{
					mAnalyzing = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnAnalyzingChanged(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Analysis progress, set from within the assembly. A real change raises
		/// AnalyzingProgressChanged while live.
		/// </summary>
		[Browsable(false)]
		[DefaultValue("0")]
		public float AnalyzingProgress
		{
			get
			{
				return mAnalyzingProgress;
			}
			internal set
			{
				if (mAnalyzingProgress != value)
				{
					mAnalyzingProgress = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnAnalyzingProgressChanged(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Stored without comparison or event.
		/// </summary>
		[Browsable(false)]
		public TimeCode AnalyzingTimeCode
		{
			get
			{
				return mAnalyzingTimeCode;
			}
			internal set
			{
				mAnalyzingTimeCode = value;
			}
		}

		/// <summary>
		/// Read-only to callers. Raises ProfileModifiedChanged on a real change while live.
		/// </summary>
		public bool ProfileModified
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return mProfileModified;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			private set
			{
				if (mProfileModified != value)
				{
					mProfileModified = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnProfileModifiedChanged(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Pass-through to the linked property component's media time. Without a link the getter
		/// returns 0.0 and the setter does nothing.
		/// </summary>
		[DefaultValue(typeof(double), "0")]
		public double TimePosition
		{
			get
			{
				if (MediaProperty != null)
				{
					return MediaProperty.MediaTime;
				}
				return 0.0;
			}
			set
			{
				if (MediaProperty != null)
				{
					MediaProperty.MediaTime = value;
				}
			}
		}

		/// <summary>
		/// Falls back to TimeCode.Ntsc2997Frame0 when no property component is linked.
		/// GetCurrentDeshakeFrameInfo and GetPredDeshakeFrameInfo read it.
		/// </summary>
		[Browsable(false)]
		public TimeCode TimeCodePosition
		{
			get
			{
				if (MediaProperty != null)
				{
					return MediaProperty.MediaTimeCode;
				}
				return TimeCode.Ntsc2997Frame0;
			}
			private set
			{
				if (MediaProperty != null)
				{
					MediaProperty.MediaTimeCode = value;
				}
			}
		}

		/// <summary>
		/// Pass-through cut points. Without a link, reads give 0.0 and writes are dropped.
		/// </summary>
		[DefaultValue(typeof(double), "0")]
		[Browsable(false)]
		public double MediaCutInTime
		{
			get
			{
				if (MediaProperty != null)
				{
					return MediaProperty.MediaCutInTime;
				}
				return 0.0;
			}
			set
			{
				if (MediaProperty != null)
				{
					MediaProperty.MediaCutInTime = value;
				}
			}
		}

		[Browsable(false)]
		[DefaultValue(typeof(double), "0")]
		public double MediaCutOutTime
		{
			get
			{
				if (MediaProperty != null)
				{
					return MediaProperty.MediaCutOutTime;
				}
				return 0.0;
			}
			set
			{
				if (MediaProperty != null)
				{
					MediaProperty.MediaCutOutTime = value;
				}
			}
		}

		/// <summary>
		/// Lazy refresh: RefreshPathology is called only when the native modify count differs from
		/// the count recorded at the last refresh. With no stabilizer the cached object is returned
		/// as it is.
		/// </summary>
		[Browsable(false)]
		public unsafe MercalliPathology? Pathology
		{
			get
			{
				if (mDeshaker != null && mLastRefreshPathologyCompModifiredCount != Module1.GetDeshakerModifyCount(mDeshaker))
				{
					RefreshPathology();
				}
				return mPathology;
			}
		}

		/// <summary>
		/// Hidden from the designer. The private setter raises on reference change while live,
		/// while SetMercalliUnit writes the field directly and raises nothing.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object? MercalliUnit
		{
			[DebuggerStepThrough]
			get
			{
				return mMercalliUnit;
			}
			private set
			{
				if (mMercalliUnit != value)
				{
					mMercalliUnit = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnMercalliUnitChanged(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Current source media. A real change drops the motion-compensation info, flags both
		/// refreshes and, when live, calls OnSuperMediaExchanged. Assigning the same reference does
		/// nothing.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public ISuperMedia? Media
		{
			[DebuggerStepThrough]
			get
			{
				return mSuperMedia;
			}
			set
			{
				if (mSuperMedia != value)
				{
					mSuperMedia = value;
					mMotionCompensationInfo = null;
					NeedUpdateText = true;
					NeedUpdateProperties = true;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnSuperMediaExchanged();
					}
				}
			}
		}

		/// <summary>
		/// Clip collection followed for item insertions. Both subscribe and unsubscribe cast to
		/// IContainerCollection&lt;MediaClip&gt;, so a collection not implementing it throws
		/// InvalidCastException.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DefaultValue(typeof(IMediaClipCollection), "null")]
		public IMediaClipCollection? SourceClips
		{
			[DebuggerStepThrough]
			get
			{
				return mSourceClips;
			}
			set
			{
				if (mSourceClips == value)
				{
					return;
				}
				if (mSourceClips != null)
				{
					((IContainerCollection<MediaClip>)mSourceClips).ItemInserted -= new ContainerCollectionItemHandler<MediaClip>(OnSourceClipItemInserted);
				}
				mSourceClips = value;
				if (mSourceClips != null)
				{
					((IContainerCollection<MediaClip>)mSourceClips).ItemInserted += new ContainerCollectionItemHandler<MediaClip>(OnSourceClipItemInserted);
				}
			}
		}

		private void OnSourceClipItemInserted(object? sender, ContainerCollectionItemEventArgs<MediaClip> e)
		{
		}

		/// <summary>
		/// Toggled around long native calls, for example in SetRollingShutterCompenstationEnabled.
		/// </summary>
		public bool Waiting
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return mWaiting;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			private set
			{
				if (mWaiting != value)
				{
					mWaiting = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnWaitingChanged(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Read fresh from Module1 on every access, dereferencing the returned pointer and
		/// converting it with MercalliService.FromGUID. Nothing is cached on this instance.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public unsafe Guid DefaultProfile
		{
			[DebuggerStepThrough]
			get
			{
				return MercalliService.FromGUID(*Module1.GetDefaultProfile());
			}
		}

		/// <summary>
		/// Stored through Module1 calls that take no stabilizer pointer, so the value is not tied
		/// to this instance's fields.
		/// </summary>
		[Category("Customize")]
		[DefaultValue(true)]
		public bool DefaultOperationEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			[DebuggerStepThrough]
			get
			{
				return Module1.GetDefaultOperationEnabled();
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.SetDefaultOperationEnabled(value);
			}
		}

		/// <summary>
		/// Casts between InheritBool and InheritBool_Enum, which relies on the two enums sharing
		/// underlying values.
		/// </summary>
		[Category("Customize")]
		[DefaultValue(typeof(InheritBool), "Inherit")]
		public InheritBool DefaultRollingShutterCompenstationEnabled
		{
			[DebuggerStepThrough]
			get
			{
				return (InheritBool)Module1.GetDefaultRollingShutterCompensation();
			}
			set
			{
				Module1.SetDefaultRollingShutterCompensation((InheritBool_Enum)value);
			}
		}

		/// <summary>
		/// Stored locally without an event. A change only schedules a property refresh.
		/// </summary>
		[Category("Customize")]
		[DefaultValue(typeof(MercalliAnalyzeAbortMode), "AdjustRangeOrDiscard")]
		public MercalliAnalyzeAbortMode AnalyzeAbortMode
		{
			get
			{
				return mAnalyzeAbortMode;
			}
			set
			{
				if (mAnalyzeAbortMode != value)
				{
					mAnalyzeAbortMode = value;
					NeedUpdateProperties = true;
				}
			}
		}

		[Category("Customize")]
		[DefaultValue(typeof(MercalliAnalyzeRangeMode), "ClipRange")]
		public MercalliAnalyzeRangeMode AnalyzeRangeMode
		{
			get
			{
				return mAnalyzeRangeMode;
			}
			set
			{
				if (mAnalyzeRangeMode != value)
				{
					mAnalyzeRangeMode = value;
					NeedUpdateProperties = true;
				}
			}
		}

		/// <summary>
		/// Consulted by SetRollingShutterCompenstationEnabled to decide whether the chosen value
		/// also becomes the default.
		/// </summary>
		[DefaultValue(typeof(ValueOfChange), "AsLastSelected")]
		[Category("Customize")]
		public ValueOfChange RollingShutterCompenstationEnabledSelection
		{
			get
			{
				return mRollingShutterCompenstationEnabledSelection;
			}
			set
			{
				mRollingShutterCompenstationEnabledSelection = value;
			}
		}

		/// <summary>
		/// Plain image storage with no event or ownership. This component never disposes the
		/// images.
		/// </summary>
		public Image? SourceDecoImage
		{
			get
			{
				return mSourceDecoImage;
			}
			set
			{
				mSourceDecoImage = value;
			}
		}

		public Image? TargetDecoImage
		{
			get
			{
				return mTargetDecoImage;
			}
			set
			{
				mTargetDecoImage = value;
			}
		}

		/// <summary>
		/// Owning slot for the target media. Replacing or clearing it closes the previous media
		/// first, and assigning the same reference is a no-op.
		/// </summary>
		private ISuperMedia? LastTargetMedia
		{
			get
			{
				return mLastTargetMedia;
			}
			set
			{
				if (mLastTargetMedia != value)
				{
					if (mLastTargetMedia != null)
					{
						mLastTargetMedia.Close();
					}
					mLastTargetMedia = value;
				}
			}
		}

		/// <summary>
		/// Internal writer, private reader. A real change raises AnalyzingPreviewFrameChanged while
		/// live.
		/// </summary>
		[Browsable(false)]
		internal ISuperVidFrame? AnalyzingPreviewFrame
		{
			private get
			{
				return mAnalyzingPreviewFrame;
			}
			set
			{
				if (mAnalyzingPreviewFrame != value)
				{
					mAnalyzingPreviewFrame = value;
					if (Initialized && !DesignMode && !Disposing)
					{
						OnAnalyzingPreviewFrameChanged(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Creates the target media on first use and returns the same instance afterwards. If
		/// CreateTargetMedia yields null, the slot stays empty and the next call tries again.
		/// </summary>
		public ISuperMedia ObtainTargetMedia()
		{
			if (LastTargetMedia == null)
			{
				LastTargetMedia = CreateTargetMedia();
			}
			return LastTargetMedia;
		}

		/// <summary>
		/// Only sets the abort flag and schedules a refresh. The running analysis has to observe
		/// AbortingAnalyze.
		/// </summary>
		public void AbortAnalyze()
		{
			AbortingAnalyze = true;
			NeedUpdateProperties = true;
		}

		/// <summary>
		/// Unlike the other Set methods, this one flags a refresh only when a stabilizer exists.
		/// Without one, the call does nothing.
		/// </summary>
		public unsafe void SetOperationEnabled([MarshalAs(UnmanagedType.U1)] bool value)
		{
			if (mDeshaker != null)
			{
				NeedUpdateProperties = true;
				Module1.SetDeshakerOperationEnabled(mDeshaker, value);
			}
		}

		/// <summary>
		/// Writes the field directly, bypassing the property setter, so MercalliUnitChanged is not
		/// raised. It marks the unit as fixed and calls Refresh. Passing the current unit again
		/// does nothing.
		/// </summary>
		public void SetMercalliUnit(object unit)
		{
			if (MercalliUnit != unit)
			{
				FixedUnit = true;
				mMercalliUnit = unit;
				Refresh();
			}
		}

		/// <summary>
		/// Stores the default profile through Module1 and schedules a refresh so the cached
		/// properties can follow.
		/// </summary>
		public void SetDefaultProfile(Guid profile)
		{
			Module1.SetDefaultProfile(profile);
			NeedUpdateProperties = true;
		}

		/// <summary>
		/// Waiting is set for the duration of the native call and reset in finally, so it is
		/// cleared even if the call throws. When live, each toggle raises WaitingChanged.
		/// </summary>
		public unsafe void SetRollingShutterCompenstationEnabled([MarshalAs(UnmanagedType.U1)] bool value)
		{
			try
			{
				Waiting = true;
				if (mDeshaker != null)
				{
					Module1.SetDeshakerRollingShutterCompensationEnabled(mDeshaker, value);
				}
			}
			finally
			{
				Waiting = false;
			}
			// With AsLastSelected, the choice becomes the stored default even when there is no
			// stabilizer. For example, passing true stores InheritBool.True.
			if (RollingShutterCompenstationEnabledSelection == ValueOfChange.AsLastSelected)
			{
				melveLia.MedullaClr.Medulla.VerboseEvent("Adjust DefaultRollingShutterCompenstationEnabled to " + value.ToString());
				DefaultRollingShutterCompenstationEnabled = (value ? InheritBool.True : InheritBool.False);
			}
			NeedUpdateProperties = true;
		}

		/// <summary>
		/// The Set methods from here on share a pattern. Each forwards to the native object when
		/// one exists and always schedules a property refresh, leaving the cached property
		/// unchanged for now.
		/// </summary>
		public unsafe void SetDynamicCameraEnabled([MarshalAs(UnmanagedType.U1)] bool value)
		{
			if (mDeshaker != null)
			{
				Module1.SetDeshakerDynamicCameraEnabled(mDeshaker, value);
			}
			NeedUpdateProperties = true;
		}

		public unsafe void SetZoomSmoothingEnabled([MarshalAs(UnmanagedType.U1)] bool value)
		{
			if (mDeshaker != null)
			{
				Module1.SetDeshakerZoomSmoothingEnabled(mDeshaker, value);
			}
			NeedUpdateProperties = true;
		}

		public unsafe void SetXRotationSmoothingEnabled([MarshalAs(UnmanagedType.U1)] bool value)
		{
			if (mDeshaker != null)
			{
				Module1.SetDeshakerXRotationSmoothingEnabled(mDeshaker, value);
			}
			NeedUpdateProperties = true;
		}

		public unsafe void SetYRotationSmoothingEnabled([MarshalAs(UnmanagedType.U1)] bool value)
		{
			if (mDeshaker != null)
			{
				Module1.SetDeshakerYRotationSmoothingEnabled(mDeshaker, value);
			}
			NeedUpdateProperties = true;
		}

		public unsafe void SetZRotationSmoothingEnabled([MarshalAs(UnmanagedType.U1)] bool value)
		{
			if (mDeshaker != null)
			{
				Module1.SetDeshakerZRotationSmoothingEnabled(mDeshaker, value);
			}
			NeedUpdateProperties = true;
		}

		public unsafe void SetViewScale(float value)
		{
			if (mDeshaker != null)
			{
				Module1.SetDeshakerViewScale(mDeshaker, value);
			}
			NeedUpdateProperties = true;
		}

		public unsafe void SetTranslationSmoothing(float value)
		{
			if (mDeshaker != null)
			{
				Module1.SetDeshakerTranslationSmoothing(mDeshaker, value);
			}
			NeedUpdateProperties = true;
		}

		public unsafe void SetZoomSmoothing(float value)
		{
			if (mDeshaker != null)
			{
				Module1.SetDeshakerZoomSmoothing(mDeshaker, value);
			}
			NeedUpdateProperties = true;
		}

		public unsafe void SetZRotationSmoothing(float value)
		{
			if (mDeshaker != null)
			{
				Module1.SetDeshakerZRotationSmoothing(mDeshaker, value);
			}
			NeedUpdateProperties = true;
		}

		public unsafe void SetXRotationSmoothing(float value)
		{
			if (mDeshaker != null)
			{
				Module1.SetDeshakerXRotationSmoothing(mDeshaker, value);
			}
			NeedUpdateProperties = true;
		}

		public unsafe void SetYRotationSmoothing(float value)
		{
			if (mDeshaker != null)
			{
				Module1.SetDeshakerYRotationSmoothing(mDeshaker, value);
			}
			NeedUpdateProperties = true;
		}

		/// <summary>
		/// Maps the flag onto the native border: true selects BorderMode.Suppress and false selects
		/// BorderMode.DynCrop. Calling it therefore overrides any border chosen with SetBorder.
		/// </summary>
		public unsafe void SetSuppressEnabled([MarshalAs(UnmanagedType.U1)] bool value)
		{
			if (mDeshaker != null)
			{
				BorderMode border = ((!value) ? BorderMode.DynCrop : BorderMode.Suppress);
				Module1.SetDeshakerBorder(mDeshaker, (int)border);
			}
			NeedUpdateProperties = true;
		}

		public unsafe void SetBorder(BorderMode value)
		{
			if (mDeshaker != null)
			{
				Module1.SetDeshakerBorder(mDeshaker, (int)value);
			}
			NeedUpdateProperties = true;
		}

		public unsafe void SetBorderFill(BorderFillMode value)
		{
			if (mDeshaker != null)
			{
				Module1.SetDeshakerBorderFill(mDeshaker, (int)value);
			}
			NeedUpdateProperties = true;
		}

		/// <summary>
		/// Writes the native border-fill setting, the same one SetBorderFill writes, as 1 for true
		/// and 0 for false.
		/// </summary>
		public unsafe void SetVideoColorFilling([MarshalAs(UnmanagedType.U1)] bool value)
		{
			if (mDeshaker != null)
			{
				Module1.SetDeshakerBorderFill(mDeshaker, value ? 1 : 0);
			}
			NeedUpdateProperties = true;
		}

		/// <summary>
		/// Adds deltaRad to the native Z rotation offset. With no property setter or event
		/// involved, it bumps SettingsChangeCount itself.
		/// </summary>
		public unsafe void AddZAxisRotationOffset(float deltaRad)
		{
			if (mDeshaker != null)
			{
				Module1.AddDeshakerZRotationOffset(mDeshaker, deltaRad);
			}
			NeedUpdateProperties = true;
			SettingsChangeCount = SettingsChangeCount + 1;
		}

		/// <summary>
		/// Returns 0 in design mode or without a stabilizer, and clamps a negative native result to
		/// 0. For example, -1 becomes 0 and 250 stays 250.
		/// </summary>
		public unsafe int GetAnalyzedFieldCount()
		{
			if (mDeshaker == null || DesignMode)
			{
				return 0;
			}
			int count = Module1.GetDeshakerAnalyzedFieldCount(mDeshaker);
			if (count >= 0)
			{
				return count;
			}
			return 0;
		}

		/// <summary>
		/// Returns the stored preview frame or null. preferedSize does not affect the result.
		/// </summary>
		public ISuperVidFrame? GetAnalyzingPreviewFrame(Size preferedSize)
		{
			if (mAnalyzingPreviewFrame != null)
			{
				return mAnalyzingPreviewFrame;
			}
			return null;
		}

		/// <summary>
		/// Converts seconds to a TimeCode with TimeCode.FromSeconds and uses the TimeCode overload.
		/// </summary>
		public DeshakeFrameInfo? GetDeshakeFrameInfoAt(double time)
		{
			return GetDeshakeFrameInfoAt(TimeCode.FromSeconds(time));
		}

		/// <summary>
		/// Memoizes the lookup for the current position until a time, playing or link change clears
		/// the cache. A null result is not cached, so each call repeats the lookup.
		/// </summary>
		public DeshakeFrameInfo? GetCurrentDeshakeFrameInfo()
		{
			if (CurrentDeshakeFrameInfo == null)
			{
				CurrentDeshakeFrameInfo = GetDeshakeFrameInfoAt(TimeCodePosition);
			}
			return CurrentDeshakeFrameInfo;
		}

		/// <summary>
		/// Looks up the position one Step before the current TimeCode without caching. For example,
		/// Value 100 with Step 1 queries Value 99.
		/// </summary>
		public DeshakeFrameInfo? GetPredDeshakeFrameInfo()
		{
			TimeCode position = TimeCodePosition;
			position.Value = position.Value - position.Step;
			return GetDeshakeFrameInfoAt(position);
		}

		/// <summary>
		/// Playback is stopped before stepping, so the step is taken from a paused position, and a
		/// property refresh is scheduled either way.
		/// </summary>
		public void FrameForward()
		{
			if (MediaPlayback != null)
			{
				MediaPlayback.Stop();
			}
			if (MediaProperty != null)
			{
				MediaProperty.FrameForward();
			}
			NeedUpdateProperties = true;
		}

		/// <summary>
		/// Mirror of FrameForward, stepping one frame back.
		/// </summary>
		public void FrameBackward()
		{
			if (MediaPlayback != null)
			{
				MediaPlayback.Stop();
			}
			if (MediaProperty != null)
			{
				MediaProperty.FrameBackward();
			}
			NeedUpdateProperties = true;
		}

		/// <summary>
		/// Returns AnalysisRequired to its unknown state without raising an event, so its getter
		/// now reports false, and schedules a property refresh.
		/// </summary>
		public void ResetStatusProperties()
		{
			NeedUpdateProperties = true;
			mAnalysisRequired = 0;
		}

		/// <summary>
		/// Runs on each timer tick and can be called directly to refresh at once. Properties are
		/// refreshed before texts, and each runs only if its flag is set.
		/// </summary>
		public void TriggerPropertyChangedTimer()
		{
			if (NeedUpdateProperties)
			{
				UpdateProperties();
			}
			if (NeedUpdateText)
			{
				UpdateText();
			}
		}

		/// <summary>
		/// Clears NeedUpdateText first, so a change flagged while this runs leads to another pass.
		/// With no media, every text becomes empty. With media but no stream info, the texts keep
		/// their previous values.
		/// </summary>
		private void UpdateText()
		{
			VideoStreamInfo? streamInfo = null;
			NeedUpdateText = false;
			try
			{
				UpdatePropertiesNestCount = UpdatePropertiesNestCount + 1;
				if (Media == null || Media.Media == null)
				{
					VideoFormatText = "";
					VideoRateText = "";
					MediaDurationText = "";
					FieldOrderText = "";
					CutInTimeText = "";
					CutOutTimeText = "";
					CutInOutDurationText = "";
					RequiredViewScaleText = "";
				}
				else
				{
					streamInfo = Media.VideoStreamInf;
					if (streamInfo != null)
					{
						// For example, 1920x1080 with a pixel aspect rate of 1 gives "1920x1080 :
						// 1.000".
						VideoFormatText = string.Format("{0}x{1} : {2:0.000}", streamInfo.Size.Width, streamInfo.Size.Height, streamInfo.PixelAspectRatio.Rate);
						// A tilde is placed before the rate for variable-rate streams.
						string variableRateText = (streamInfo.VariableRate ? "~" : "");
						// For example, a variable 29.97 rate gives "~29.970 f/s" with the default
						// unit text.
						VideoRateText = string.Format("{0}{1:0.000} {2}", variableRateText, streamInfo.FrameRate.Rate, FpsUnitText);
						MediaDurationText = TimeText(streamInfo.Duration.Time);
						if (!streamInfo.Interlaced)
						{
							FieldOrderText = ProgressiveText;
						}
						else
						{
							FieldOrderText = (streamInfo.TopFieldFirst ? TopFieldFirstText : BottomFieldFirstText);
						}
						// Without a property component there are no cut points, so the three cut
						// texts are cleared.
						if (MediaProperty == null)
						{
							CutInTimeText = "";
							CutOutTimeText = "";
							CutInOutDurationText = "";
						}
						else
						{
							CutInTimeText = MedullaMedia.SmpteTimeCodeTextFrom(MediaProperty.MediaCutInTimeCode);
							CutOutTimeText = MedullaMedia.SmpteTimeCodeTextFrom(MediaProperty.MediaCutOutTimeCode);
							// The duration is the difference of the two timecodes' times,
							// formatted like the media duration.
							CutInOutDurationText = TimeText(MediaProperty.MediaCutOutTimeCode.Time - MediaProperty.MediaCutInTimeCode.Time);
						}
					}
				}
			}
			finally
			{
				UpdatePropertiesNestCount = UpdatePropertiesNestCount - 1;
			}
		}

		/// <summary>
		/// Splits seconds into whole hours and minutes using integer truncation and picks the
		/// shortest form. For example, 3725.5 gives 1 hour, leaves 125.5, then 2 minutes, leaving
		/// 5.5, so "1h 2m 5.50s". 75.25 gives "1m 15.25s", and 45.25 gives "45.250 sec.".
		/// </summary>
		private string TimeText(double timeValue)
		{
			int hours = (int)timeValue / 3600;
			timeValue -= hours * 3600;
			int minutes = (int)timeValue / 60;
			timeValue -= minutes * 60;
			string result;
			if (hours > 0)
			{
				result = $"{hours}h {minutes}m {timeValue:0.00}s";
			}
			else if (minutes > 0)
			{
				result = $"{minutes}m {timeValue:0.00}s";
			}
			else
			{
				result = $"{timeValue:0.000} {SecondUnitText}";
			}
			return result;
		}

		/// <summary>
		/// Builds the components container and a 100 ms timer owned by it, wiring its Tick. The
		/// timer is not started here.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			propertyChangedTimer = new Timer(components);
			propertyChangedTimer.Interval = 100;
			propertyChangedTimer.Tick += propertyChangedTimer_Tick;
		}

		/// <summary>
		/// Forwards each tick to the refresh dispatcher.
		/// </summary>
		private void propertyChangedTimer_Tick(object? sender, EventArgs e)
		{
			TriggerPropertyChangedTimer();
		}

		/// <summary>
		/// disposing is true for an explicit Dispose and false from the finalizer, which selects
		/// the full or native-only cleanup. Either way the base Component disposal runs in finally,
		/// even if cleanup throws.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeCore();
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
					FinalizeCore();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}

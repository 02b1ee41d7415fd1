/*
 * Connects the component's current media to a native stabilisation analyser and mirrors its state
 * into component properties. ValidateDeshaker creates the analyser on demand outside design mode
 * and hooks its modified callback; media exchange and Refresh then reopen the media or reapply the
 * unit and rebuild the properties. UpdateProperties copies the native settings and derived flags,
 * and a nest counter keeps the modified callback from starting it again while it runs. Analysis
 * ranges come from mark in/out or cut points, and the static variants serve export clips.
 */
using System;
using System.ComponentModel;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr
{
	public partial class MercalliMediaServiceComponent
	{
		public static void ResetDefaults()
		{
			Module1.ResetDefaults();
		}

		public static object NewUnit()
		{
			return Module1.CreateUnit();
		}

		private unsafe void ValidateDeshaker()
		{
			// Created at most once while mDeshaker stays set; the property timer is re-enabled on
			// every call.
			if (mDeshaker == null && !DesignMode && !Disposing)
			{
				mDeshaker = Module1.ConstructDeshaker();
				Module1.SetDeshakerUnit(mDeshaker, MercalliUnit);
				Module1.SetDeshakerModifiedCallback(mDeshaker, new EventHandler(OnDeshakerModified));
			}
			if (propertyChangedTimer != null && !DesignMode)
			{
				propertyChangedTimer.Enabled = true;
			}
		}

		private void OnDeshakerModified(object? sender, EventArgs e)
		{
			CurrentDeshakeFrameInfo = null;
			// Skipped while an update is running, so a change reported during UpdateProperties
			// does not start a nested one.
			if (UpdatePropertiesNestCount == 0)
			{
				UpdateProperties();
			}
		}

		private unsafe void OnSuperMediaExchanged()
		{
			// The analyser must exist before the media is opened; with no media, nulls are passed.
			ValidateDeshaker();
			LastTargetMedia = null;
			CurrentDeshakeFrameInfo = null;
			mVideoStreamInfo = (Media != null) ? Media.VideoStreamInf : null;
			if (mDeshaker != null)
			{
				Module1.OpenDeshakerMedia(mDeshaker, (Media != null) ? Media.Media : null, (Media != null) ? Media.Path : null);
			}
			OnMediaChanged(EventArgs.Empty);
			UpdateProperties();
		}

		public unsafe void Refresh()
		{
			ValidateDeshaker();
			if (mDeshaker != null)
			{
				Module1.SetDeshakerUnit(mDeshaker, MercalliUnit);
			}
			LastTargetMedia = null;
			CurrentDeshakeFrameInfo = null;
			NeedUpdateText = true;
			UpdateProperties();
		}

		private unsafe void RefreshPathology()
		{
			// Records the analyser's modify count as of this refresh.
			mLastRefreshPathologyCompModifiredCount = Module1.GetDeshakerModifyCount(mDeshaker);
			MercalliPathology pathology = new MercalliPathology();
			pathology.FieldCount = GetAnalyzedFieldCount();
			mPathology = pathology;
		}

		private ISuperMedia? CreateTargetMedia()
		{
			if (Media == null || Media.Path == null)
			{
				return null;
			}
			return SuperMedia.FromPath(Media.Path);
		}

		public unsafe DeshakeFrameInfo? GetDeshakeFrameInfoAt(TimeCode position)
		{
			float zRotation = 0f;
			// Null when there is no analyser or no motion info at that time; only the Z rotation
			// is filled in.
			if (mDeshaker == null || !Module1.GetMotionFrameInfoAt(mDeshaker, position.Time, &zRotation))
			{
				return null;
			}
			DeshakeFrameInfo info = new DeshakeFrameInfo();
			info.ZRotation = zRotation;
			return info;
		}

		public void UpdateExportClipIdentity(MediaClip clip, object unit)
		{
			if (ExportBinService != null && clip != null)
			{
				ExportBinService.SetTargetFileIdentity(clip, typeof(MercalliMediaServiceComponent).GUID, Module1.GetUnitIdentity(unit), "Mercalli");
			}
		}

		/// <summary>Analyses the current media over the AnalyzeRangeMode range, with progress; AbortAnalyze stops it. True if it ran to its end.</summary>
		public unsafe bool Analyze()
		{
			// Returns false without running when the analyser is missing or not ready, or when an
			// analysis is already running.
			if (mDeshaker == null || Analyzing || !Module1.IsDeshakerReady(mDeshaker))
			{
				return false;
			}
			AbortingAnalyze = false;
			double start, end;
			GetAnalyzeRange(out start, out end);
			try
			{
				return Module1.RunAnalysis(mDeshaker, this, start, end);
			}
			finally
			{
				// Runs whether RunAnalysis returns or throws, so cached frame info and target
				// media are dropped and the properties are refreshed in both cases.
				CurrentDeshakeFrameInfo = null;
				LastTargetMedia = null;
				UpdateProperties();
			}
		}

		private void GetAnalyzeRange(out double start, out double end)
		{
			start = 0.0;
			end = 0.0;
			// Without a media property the range stays 0 to 0; unlike the static overload,
			// disabled time codes are not mapped to 0.
			if (MediaProperty != null)
			{
				if (AnalyzeRangeMode == MercalliAnalyzeRangeMode.MarkInOut)
				{
					start = MediaProperty.MarkInTimeCode.Time;
					end = MediaProperty.MarkOutTimeCode.Time;
				}
				else
				{
					start = MediaProperty.MediaCutInTimeCode.Time;
					end = MediaProperty.MediaCutOutTimeCode.Time;
				}
			}
		}

		/// <summary>The range of a clip that the analysis covers (end 0: to the end of the media).</summary>
		internal static void GetAnalyzeRange(MediaClip clip, MercalliAnalyzeRangeMode rangeMode, out double start, out double end)
		{
			TimeCode rangeIn = (rangeMode == MercalliAnalyzeRangeMode.MarkInOut) ? clip.MarkInTimeCode : clip.CutInTimeCode;
			TimeCode rangeOut = (rangeMode == MercalliAnalyzeRangeMode.MarkInOut) ? clip.MarkOutTimeCode : clip.CutOutTimeCode;
			// Example: MarkInOut with mark in disabled and mark out at 12.5 gives start 0 and end
			// 12.5.
			start = (rangeIn == TimeCode.Disabled) ? 0.0 : rangeIn.Time;
			end = (rangeOut == TimeCode.Disabled) ? 0.0 : rangeOut.Time;
		}

		internal static bool AnalysisRequiredFor(object unit, MediaClip clip, MercalliAnalyzeRangeMode rangeMode)
		{
			double start, end;
			GetAnalyzeRange(clip, rangeMode, out start, out end);
			return Module1.IsUnitAnalysisRequired(unit, clip.GetFullFileName(), start, end);
		}

		private unsafe void UpdateProperties()
		{
			NeedUpdateProperties = false;
			try
			{
				// Incremented inside the try so the finally balances it on the early return too.
				UpdatePropertiesNestCount = UpdatePropertiesNestCount + 1;
				if (mDeshaker == null || DesignMode)
				{
					ProcessingEnabled = false;
					ProcessingRenderEnabled = false;
					AnalysisRequired = false;
					return;
				}
				MedullaEngine.Mercalli.MercalliUnit settings = Module1.GetDeshakerSettings(mDeshaker);
				ProcessingEnabled = Module1.IsDeshakerReady(mDeshaker);
				Profile = settings.Profile;
				OperationEnabled = settings.OperationEnabled;
				RollingShutterCompenstationEnabled = settings.RollingShutterCompensation;
				DynamicCameraEnabled = settings.DynamicCamera;
				ZoomSmoothingEnabled = settings.ZoomSmoothingEnabled;
				XRotationSmoothingEnabled = settings.XRotationSmoothingEnabled;
				YRotationSmoothingEnabled = settings.YRotationSmoothingEnabled;
				ZRotationSmoothingEnabled = settings.ZRotationSmoothingEnabled;
				ViewScale = settings.ViewScale;
				TranslationSmoothing = settings.TranslationSmoothing;
				ZoomSmoothing = settings.ZoomSmoothing;
				ZRotationSmoothing = settings.ZRotationSmoothing;
				XRotationSmoothing = settings.XRotationSmoothing;
				YRotationSmoothing = settings.YRotationSmoothing;
				Border = (BorderMode)settings.Border;
				BorderFill = (BorderFillMode)settings.BorderFill;
				SuppressEnabled = Border == BorderMode.Suppress;
				VideoColorFilling = BorderFill == BorderFillMode.VideoColorFilling;
				// Colour filling can be enabled only while processing is possible and the border
				// is not suppressed.
				VideoColorFillingEnabled = ProcessingEnabled && !SuppressEnabled;
				ProcessingRenderEnabled = Module1.IsDeshakerAnalyzed(mDeshaker);
				double start, end;
				GetAnalyzeRange(out start, out end);
				AnalysisRequired = Module1.IsAnalysisRequired(mDeshaker, start, end);
				// PathologyChanged is raised only when the modify count differs from the one at
				// the last raise.
				if (mLastEventPathologyCompModifiredCount != PathologyModifyCount)
				{
					mLastEventPathologyCompModifiredCount = PathologyModifyCount;
					OnPathologyChanged(EventArgs.Empty);
				}
			}
			finally
			{
				UpdatePropertiesNestCount = UpdatePropertiesNestCount - 1;
			}
		}
	}
}

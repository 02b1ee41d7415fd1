/*
 * Runs a stabilisation analysis of the source clip step by step inside a transcode job. Begin
 * builds a native analyser for the unit, opens the source file and starts iterating over the
 * clip's analysis range; each MoveNext advances one step and samples progress. Finish ends the
 * iteration keeping its result and frees the analyser; Abort ends it without keeping it.
 */
using System;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr
{
	/// <summary>Transcode pre-action: analyses the source clip for its stabilisation unit, frame by frame, before the export.</summary>
	public class MercalliClipTranscoderAnalyzeAction : MediaClipTranscoderExtraAction
	{
		/// <summary>
		/// Native analyser owned by this object; only Release frees it, and Abort leaves that to
		/// Finish or Dispose.
		/// </summary>
		private unsafe CDeshaker* mDeshaker;

		private object mUnit;

		private MercalliAnalyzeRangeMode mRangeMode;

		private float mProgress;

		public MercalliClipTranscoderAnalyzeAction(MediaClip sourceClip, MediaClip targetClip, object unit, MercalliAnalyzeRangeMode rangeMode)
			: base(sourceClip, targetClip)
		{
			mUnit = unit;
			mRangeMode = rangeMode;
		}

		public override float Progress
		{
			get { return mProgress; }
		}

		public override unsafe void Begin()
		{
			double start, end;
			// Frees an analyser left by an earlier Begin.
			Release();
			mProgress = 0f;
			mDeshaker = Module1.ConstructDeshaker();
			Module1.SetDeshakerUnit(mDeshaker, mUnit);
			if (!Module1.OpenDeshakerMedia(mDeshaker, null, SourceClip.GetFullFileName()))
			{
				throw new Exception("Mercalli analysis: can't open " + SourceClip.GetFullFileName());
			}
			MercalliMediaServiceComponent.GetAnalyzeRange(SourceClip, mRangeMode, out start, out end);
			Module1.BeginAnalysisIteration(mDeshaker, start, end);
		}

		public override unsafe bool MoveNext()
		{
			if (mDeshaker == null)
			{
				return false;
			}
			bool more = Module1.AdvanceAnalysisIterator(mDeshaker);
			mProgress = Module1.AnalysisIteratorProgress(mDeshaker);
			return more;
		}

		public override unsafe void Abort()
		{
			if (mDeshaker != null)
			{
				Module1.EndAnalysisIteration(mDeshaker, false);
			}
		}

		public override unsafe void Finish()
		{
			if (mDeshaker != null)
			{
				if (Module1.EndAnalysisIteration(mDeshaker, true))
				{
					// Progress becomes 1 only when the native end of iteration succeeds.
					mProgress = 1f;
				}
				Release();
			}
		}

		public override void Dispose()
		{
			Release();
		}

		private unsafe void Release()
		{
			if (mDeshaker != null)
			{
				Module1.DestroyDeshaker(mDeshaker, 1u);
				mDeshaker = null;
			}
		}
	}
}

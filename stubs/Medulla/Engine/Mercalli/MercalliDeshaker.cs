// Stand-in for the native Mercalli deshaker of the Medulla engine (C++: melveLia::Medulla::SDK::Mercalli, the CDeshaker class,
// IMercalliUnit and the engine's global defaults). Replaces its camera-motion analysis and stabilising renderer with a plain
// stand-in: the settings of a unit are stored and read back; the analysis walks the clip's video frames (decoded through the
// FFmpeg media stand-in) with progress and abort and records one entry per analysed field; the stabilised output is the
// source frames unchanged. An aborted analysis is discarded.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using MedullaEngine.Media;

namespace MedullaEngine.Mercalli
{
	/// <summary>The engine's global defaults for new units.</summary>
	public static class MercalliDefaults
	{
		/// <summary>The engine's camera profile "universal".</summary>
		public static readonly Guid UniversalProfile = new Guid("6a3c52a2-3b1e-4c8e-9d0f-5f1b2d7e8a41");

		public static Guid Profile;

		public static bool OperationEnabled;

		/// <summary>InheritBool_Enum: 0 inherit (off), 1 false, 2 true.</summary>
		public static int RollingShutterCompensation;

		static MercalliDefaults()
		{
			Reset();
		}

		public static void Reset()
		{
			Profile = UniversalProfile;
			OperationEnabled = true;
			RollingShutterCompensation = 0;
		}
	}

	/// <summary>The stabilisation of one clip (IMercalliUnit): its settings and its analysis.</summary>
	public class MercalliUnit
	{
		public Guid Profile;
		public bool OperationEnabled;
		public bool RollingShutterCompensation;
		public bool DynamicCamera;
		public bool ZoomSmoothingEnabled = true;
		public bool XRotationSmoothingEnabled = true;
		public bool YRotationSmoothingEnabled = true;
		public bool ZRotationSmoothingEnabled = true;
		public float ViewScale = 1f;
		public float TranslationSmoothing = 0.5f;
		public float ZoomSmoothing = 0.5f;
		public float ZRotationSmoothing = 0.5f;
		public float XRotationSmoothing = 0.5f;
		public float YRotationSmoothing = 0.5f;
		public int Border;
		public int BorderFill;
		public float ZRotationOffset;

		/// <summary>The analysis: media, range and the time of each analysed field (null: not analysed).</summary>
		public string AnalyzedPath;
		public double AnalyzedStart;
		public double AnalyzedEnd;
		public double AnalyzedFrameDuration;
		public double AnalyzedMediaDuration;
		public bool AnalyzedRollingShutterCompensation;
		public List<double> AnalyzedFields;

		/// <summary>Counts changes of the analysis results (the pathology).</summary>
		public int ModifyCount;

		public MercalliUnit()
		{
			Profile = MercalliDefaults.Profile;
			OperationEnabled = MercalliDefaults.OperationEnabled;
			RollingShutterCompensation = MercalliDefaults.RollingShutterCompensation == 2;
		}

		public bool HasAnalysisFor(string path)
		{
			return AnalyzedFields != null && SamePath(AnalyzedPath, path);
		}

		/// <summary>Whether the stabilisation needs a (new) analysis of this range of this media.</summary>
		public bool AnalysisRequired(string path, double start, double end)
		{
			if (!OperationEnabled || path == null)
			{
				return false;
			}
			if (!HasAnalysisFor(path) || AnalyzedRollingShutterCompensation != RollingShutterCompensation)
			{
				return true;
			}
			double tolerance = AnalyzedFrameDuration > 0.0 ? AnalyzedFrameDuration : 0.05;
			if (end <= start)
			{
				start = 0.0;
				end = AnalyzedMediaDuration;
			}
			return start < AnalyzedStart - tolerance || end > AnalyzedEnd + tolerance;
		}

		/// <summary>Text naming everything that shapes the stabilised output of this unit.</summary>
		public string Identity()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(Profile).Append(';').Append(OperationEnabled).Append(';').Append(RollingShutterCompensation).Append(';');
			sb.Append(DynamicCamera).Append(';').Append(ZoomSmoothingEnabled).Append(';').Append(XRotationSmoothingEnabled).Append(';');
			sb.Append(YRotationSmoothingEnabled).Append(';').Append(ZRotationSmoothingEnabled).Append(';');
			foreach (float f in new float[] { ViewScale, TranslationSmoothing, ZoomSmoothing, ZRotationSmoothing, XRotationSmoothing, YRotationSmoothing, ZRotationOffset })
			{
				sb.Append(f.ToString("R", CultureInfo.InvariantCulture)).Append(';');
			}
			sb.Append(Border).Append(';').Append(BorderFill).Append(';');
			if (AnalyzedFields != null)
			{
				sb.Append(AnalyzedStart.ToString("R", CultureInfo.InvariantCulture)).Append('-');
				sb.Append(AnalyzedEnd.ToString("R", CultureInfo.InvariantCulture)).Append(':').Append(AnalyzedFields.Count);
			}
			return sb.ToString();
		}

		internal static bool SamePath(string a, string b)
		{
			if (a == null || b == null)
			{
				return false;
			}
			try
			{
				return string.Equals(Path.GetFullPath(a), Path.GetFullPath(b), StringComparison.Ordinal);
			}
			catch (Exception)
			{
				return string.Equals(a, b, StringComparison.Ordinal);
			}
		}
	}

	/// <summary>The deshaker (CDeshaker): a unit joined with the opened media; runs the analysis.</summary>
	public class MercalliDeshaker : IDisposable
	{
		private MercalliAnalysis mIteration;

		/// <summary>The unit in work; settings given while there is none go to a scratch unit.</summary>
		public MercalliUnit Unit { get; private set; }

		public FFmpegMediaStream Stream { get; private set; }

		public string MediaPath { get; private set; }

		private MercalliUnit mScratch = new MercalliUnit();

		public MercalliUnit Settings
		{
			get { return Unit ?? mScratch; }
		}

		public void SetUnit(MercalliUnit unit)
		{
			Unit = unit;
		}

		/// <summary>Raised when a setting of the unit in work was changed through the deshaker.</summary>
		public event EventHandler Modified;

		public void OnModified()
		{
			EventHandler handler = Modified;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

		/// <summary>Opens the media: the engine's media object if it is one, else the file (null closes).</summary>
		public bool Open(object mediaComObject, string path)
		{
			Stream = null;
			MediaPath = null;
			FFmpegMedia media = MediaComObject.FromComObject(mediaComObject) as FFmpegMedia;
			string error;
			if (media == null && !string.IsNullOrEmpty(path) && !FFmpegMedia.TryOpen(path, out media, out error))
			{
				media = null;
			}
			if (media == null || media.GetStream(true) == null)
			{
				return false;
			}
			Stream = media.GetStream(true);
			MediaPath = media.Path;
			return true;
		}

		/// <summary>Media and unit are there: the stabilisation can be worked on.</summary>
		public bool Ready
		{
			get { return Unit != null && Stream != null; }
		}

		/// <summary>The unit holds an analysis of the opened media.</summary>
		public bool Analyzed
		{
			get { return Ready && Unit.HasAnalysisFor(MediaPath); }
		}

		public int ModifyCount
		{
			get { return Unit == null ? 0 : Unit.ModifyCount; }
		}

		public double FrameDuration
		{
			get { return Stream == null ? 0.0 : (double)Stream.RateDen / Stream.RateNum; }
		}

		public bool AnalysisRequired(double start, double end)
		{
			return Ready && Unit.AnalysisRequired(MediaPath, start, end);
		}

		public int AnalyzedFieldCount
		{
			get { return Analyzed ? Unit.AnalyzedFields.Count : 0; }
		}

		/// <summary>The correction at a time of the analysed media (only the manual Z-rotation offset here); false if none.</summary>
		public bool GetMotionFrameInfoAt(double time, out float zRotation)
		{
			zRotation = 0f;
			if (!Analyzed || time < Unit.AnalyzedStart - FrameDuration || time > Unit.AnalyzedEnd + FrameDuration)
			{
				return false;
			}
			zRotation = Unit.ZRotationOffset;
			return true;
		}

		/// <summary>Runs a whole analysis; progress gets 0..1, aborted is asked between frames. True if it ran to its end.</summary>
		public bool Analyze(double start, double end, Action<float> progress, Func<bool> aborted)
		{
			if (!BeginAnalysis(start, end))
			{
				return false;
			}
			bool complete = false;
			try
			{
				while (!aborted())
				{
					if (!mIteration.Next())
					{
						complete = mIteration.Complete;
						break;
					}
					progress(mIteration.Progress);
				}
				if (complete)
				{
					progress(1f);
				}
			}
			finally
			{
				EndAnalysis(complete);
			}
			return complete;
		}

		/// <summary>Starts a step-by-step analysis of a time range (end &lt;= start: the whole media).</summary>
		public bool BeginAnalysis(double start, double end)
		{
			EndAnalysis(false);
			if (!Ready)
			{
				return false;
			}
			mIteration = new MercalliAnalysis(this, start, end);
			return true;
		}

		/// <summary>Analyses the next frame; false when there is no more to do.</summary>
		public bool NextAnalysisStep()
		{
			return mIteration != null && mIteration.Next();
		}

		public float AnalysisProgress
		{
			get { return mIteration == null ? 0f : mIteration.Progress; }
		}

		/// <summary>Ends the analysis: keeps its results in the unit if commit and it ran to its end, else discards them.</summary>
		public bool EndAnalysis(bool commit)
		{
			MercalliAnalysis it = mIteration;
			mIteration = null;
			if (it == null)
			{
				return false;
			}
			it.Close();
			if (commit && it.Complete)
			{
				it.CommitTo(Unit);
				return true;
			}
			return false;
		}

		public void Dispose()
		{
			Modified = null;
			EndAnalysis(false);
			Unit = null;
			Stream = null;
		}
	}

	/// <summary>One analysis pass (CDeshaker::AnalysisIterator) over the frames of a range.</summary>
	public class MercalliAnalysis
	{
		private readonly MercalliDeshaker mDeshaker;
		private readonly FFmpegVideoCpuFrameDecoder mDecoder;
		private readonly long mFirst;
		private readonly long mLast;
		private readonly double mStart;
		private readonly double mEnd;
		private readonly List<double> mFields = new List<double>();
		private long mNext;

		internal MercalliAnalysis(MercalliDeshaker deshaker, double start, double end)
		{
			mDeshaker = deshaker;
			FFmpegMediaStream stream = deshaker.Stream;
			mDecoder = stream.CreateCpuFrameDecoder();
			double frame = deshaker.FrameDuration;
			if (end <= start || end > stream.Duration)
			{
				end = end <= start ? stream.Duration : Math.Min(end, stream.Duration);
			}
			start = Math.Max(0.0, start);
			mFirst = mDecoder.FrameIndexAt(start);
			mLast = Math.Max(mFirst, mDecoder.FrameIndexAt(end - frame * 0.5));
			mStart = mFirst * frame;
			mEnd = (mLast + 1) * frame;
			mNext = mFirst;
		}

		public bool Complete { get; private set; }

		public float Progress
		{
			get { return (float)(mNext - mFirst) / (mLast - mFirst + 1); }
		}

		public bool Next()
		{
			if (Complete || mNext > mLast)
			{
				Complete = true;
				return false;
			}
			FFmpegMediaStream stream = mDeshaker.Stream;
			double time = mNext * mDeshaker.FrameDuration;
			int width = 32;
			int height = Math.Max(2, (int)Math.Round(32.0 * stream.Height / Math.Max(1, stream.Width)) & ~1);
			if (mDecoder.GetFrame(time, width, height, false) == null)
			{
				Complete = true;
				return false;
			}
			mFields.Add(time);
			if (stream.Interlaced)
			{
				mFields.Add(time + mDeshaker.FrameDuration * 0.5);
			}
			mNext++;
			return true;
		}

		internal void CommitTo(MercalliUnit unit)
		{
			unit.AnalyzedPath = mDeshaker.MediaPath;
			unit.AnalyzedStart = mStart;
			unit.AnalyzedEnd = mEnd;
			unit.AnalyzedFrameDuration = mDeshaker.FrameDuration;
			unit.AnalyzedMediaDuration = mDeshaker.Stream.Duration;
			unit.AnalyzedRollingShutterCompensation = unit.RollingShutterCompensation;
			unit.AnalyzedFields = new List<double>(mFields);
			unit.ModifyCount++;
		}

		internal void Close()
		{
			mDecoder.Close();
		}
	}
}

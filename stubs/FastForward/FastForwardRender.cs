// Stand-in for the render part of the FastForward engine. The product's FastForwardClr wrapped a native render engine (C++, with GPU
// optical flow) that is not here; these classes do its work on the CPU over the Medulla engine stand-in's frame decoder
// and encoder (stubs/Medulla/Engine/Media: ffmpeg): frame repeat and frame blend; optical flow is rendered as blend.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using MedullaEngine.Media;

namespace melveLia.MedullaClr.SDKClr.FastForwardClr
{
	/// <summary>
	/// The FastForward render engine: a frame of the speed-changed clip at a target time, from the source frame at the
	/// mapped source time (frame repeat) or blended from its two neighbours (frame blend; optical flow is rendered as blend,
	/// there is no GPU here), with the status overlay (logo, speed text) drawn on it when it is on.
	/// Frames come from the engine's frame decoder of the source stream.
	/// </summary>
	internal sealed class FastForwardRenderer : IDisposable
	{
		private readonly FFmpegMedia mMedia;
		private readonly FFmpegVideoCpuFrameDecoder mDecoder;
		private readonly Dictionary<long, byte[]> mCache = new Dictionary<long, byte[]>();
		private readonly Queue<long> mCacheOrder = new Queue<long>();
		private int mCacheWidth, mCacheHeight;

		public FastForwardRenderer(string sourcePath, TargetClipProperties target)
		{
			string error;
			if (!FFmpegMedia.TryOpen(sourcePath, out mMedia, out error))
			{
				throw new Exception(error);
			}
			Stream = mMedia.GetStream(true);
			if (Stream == null)
			{
				throw new Exception("Unsupported video format");
			}
			mDecoder = Stream.CreateCpuFrameDecoder();
			TargetRate = TargetClipProperties.GetVideoRate(Rational.From(Stream.RateNum, Stream.RateDen), target.VideoRate, target.VideoTimeBase);
		}

		public FFmpegMediaStream Stream { get; private set; }

		public int Width
		{
			get { return Stream.Width; }
		}

		public int Height
		{
			get { return Stream.Height; }
		}

		/// <summary>Frames per second of the source.</summary>
		public double Rate
		{
			get { return (double)Stream.RateNum / Stream.RateDen; }
		}

		/// <summary>Frames per second of the target, by the target clip properties' time base.</summary>
		public Rational TargetRate { get; private set; }

		public long SourceFrameCount
		{
			get { return Math.Max(1, Stream.FrameCount); }
		}

		public double SourceDuration
		{
			get { return SourceFrameCount / Rate; }
		}

		/// <summary>Number of target frames of the clip played with the ranges of the unit.</summary>
		public long TargetFrameCount(FastForwardClipUnit unit)
		{
			return Math.Max(1, (long)Math.Round(unit.TargetTimeFromSource(SourceDuration) * TargetRate.Rate));
		}

		/// <summary>A source frame (BGRA), decoded once for neighbouring requests.</summary>
		private byte[] SourceFrame(long index, int width, int height)
		{
			index = Math.Max(0, Math.Min(SourceFrameCount - 1, index));
			if (width != mCacheWidth || height != mCacheHeight)
			{
				mCache.Clear();
				mCacheOrder.Clear();
				mCacheWidth = width;
				mCacheHeight = height;
			}
			byte[] data;
			if (mCache.TryGetValue(index, out data))
			{
				return data;
			}
			FFmpegVideoCpuFrame frame = mDecoder.GetFrame((index + 0.5) / Rate, width, height, true);
			if (frame == null)
			{
				return null;
			}
			data = frame.Data;
			mCache[index] = data;
			mCacheOrder.Enqueue(index);
			while (mCacheOrder.Count > 4)
			{
				mCache.Remove(mCacheOrder.Dequeue());
			}
			return data;
		}

		/// <summary>The target frame number n as BGRA pixels (width x height); without optical flow (quality settings) its
		/// optical-flow ranges are rendered by frame repeat.</summary>
		public byte[] RenderFrame(FastForwardClipUnit unit, long n, int width, int height, FastForwardOverlay overlay, bool opticalFlow)
		{
			double sourceTime = unit.SourceTimeFromTarget(n / TargetRate.Rate);
			MediaConstSpeedRange range = unit.RangeAt(sourceTime);
			double position = sourceTime * Rate;
			long index = (long)Math.Floor(position + 1e-6);
			double weight = position - index;
			byte[] a = SourceFrame(index, width, height);
			if (a == null)
			{
				return null;
			}
			byte[] result = (byte[])a.Clone();
			bool blend = range.Method == 1 || (range.Method == 2 && opticalFlow);
			if (blend && weight > 1e-3 && index + 1 < SourceFrameCount)
			{
				byte[] b = SourceFrame(index + 1, width, height);
				if (b != null)
				{
					int wb = (int)Math.Round(weight * 256.0);
					int wa = 256 - wb;
					for (int i = 0; i < result.Length; i++)
					{
						result[i] = (byte)((a[i] * wa + b[i] * wb + 128) >> 8);
					}
				}
			}
			if (overlay != null)
			{
				overlay.Draw(result, width, height, range.Speed);
			}
			return result;
		}

		/// <summary>The frame as an engine frame object (4 or 3 bytes a pixel), for the viewer.</summary>
		public IMediaFrame CreateMediaFrame(byte[] bgra, long n, int width, int height, bool alpha)
		{
			byte[] data = bgra;
			if (!alpha)
			{
				data = new byte[width * height * 3];
				for (int i = 0, j = 0; j < data.Length; i += 4, j += 3)
				{
					data[j] = bgra[i];
					data[j + 1] = bgra[i + 1];
					data[j + 2] = bgra[i + 2];
				}
			}
			FFmpegVideoCpuFrame frame = new FFmpegVideoCpuFrame(Stream, n, width, height, alpha ? 4 : 3, data);
			return (IMediaFrame)frame.ToComObject();
		}

		public void Dispose()
		{
			mDecoder.Close();
			mCache.Clear();
		}
	}

	/// <summary>The status overlay as the gear's watermark settings say: the product logo top left, the speed bottom left.</summary>
	internal sealed class FastForwardOverlay
	{
		public Image Logo;
		public bool ShowSpeed;
		public bool OnlyDifferSpeed;
		public Func<double, string> SpeedText;

		public bool IsEmpty
		{
			get { return Logo == null && !ShowSpeed; }
		}

		public void Draw(byte[] bgra, int width, int height, double speed)
		{
			bool speedText = ShowSpeed && !(OnlyDifferSpeed && Math.Abs(speed - 1.0) < 1e-9);
			if (Logo == null && !speedText)
			{
				return;
			}
			using (Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb))
			{
				Rectangle all = new Rectangle(0, 0, width, height);
				BitmapData bits = bitmap.LockBits(all, ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
				for (int y = 0; y < height; y++)
					Marshal.Copy(bgra, y * width * 4, bits.Scan0 + y * bits.Stride, width * 4);
				bitmap.UnlockBits(bits);
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					int margin = Math.Max(2, height / 30);
					if (Logo != null)
					{
						int h = Math.Max(8, height / 6);
						int w = Math.Max(1, Logo.Width * h / Math.Max(1, Logo.Height));
						g.DrawImage(Logo, new Rectangle(margin, margin, w, h));
					}
					if (speedText)
					{
						using (Font font = new Font(FontFamily.GenericSansSerif, Math.Max(6f, height / 14f), FontStyle.Bold, GraphicsUnit.Pixel))
						{
							string text = SpeedText(speed);
							SizeF size = g.MeasureString(text, font);
							float y = height - margin - size.Height;
							g.DrawString(text, font, Brushes.Black, margin + 1, y + 1);
							g.DrawString(text, font, Brushes.White, margin, y);
						}
					}
				}
				bits = bitmap.LockBits(all, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
				for (int y = 0; y < height; y++)
					Marshal.Copy(bits.Scan0 + y * bits.Stride, bgra, y * width * 4, width * 4);
				bitmap.UnlockBits(bits);
			}
		}
	}

	/// <summary>
	/// The speed-changed clip as a media of its own: the target media service holds it, so the target property, the viewer
	/// and the target info show the clip as it will play (duration after the speeds, the rate of the target clip properties).
	/// </summary>
	internal sealed class FastForwardTargetMedia : ISuperMedia
	{
		private readonly ISuperMedia mSource;
		private readonly FastForwardRenderer mRenderer;
		private readonly FastForwardClipUnit mUnit;
		private readonly Func<FastForwardOverlay> mOverlay;
		private readonly Func<FastForwardProjectGearComponentClr.PruposeQualitySettings> mQuality;
		private readonly VideoStreamInfo mInfo;

		public FastForwardTargetMedia(ISuperMedia source, FastForwardClipUnit unit, TargetClipProperties target, Func<FastForwardOverlay> overlay,
			Func<FastForwardProjectGearComponentClr.PruposeQualitySettings> quality)
		{
			mSource = source;
			mUnit = unit;
			mOverlay = overlay;
			mQuality = quality;
			mRenderer = new FastForwardRenderer(source.Path, target);
			VideoStreamInfo s = source.VideoStreamInf;
			mInfo = new VideoStreamInfo();
			mInfo.Size = s.Size;
			mInfo.TimeCodeOrigin = s.TimeCodeOrigin;
			mInfo.FrameRate = mRenderer.TargetRate;
			mInfo.PixelAspectRatio = s.PixelAspectRatio;
			mInfo.MediaFormat = s.MediaFormat;
			mInfo.FramePacking = s.FramePacking;
			mInfo.CodecName = s.CodecName;
			mInfo.VariableRate = s.VariableRate;
			mInfo.Interlaced = s.Interlaced;
			mInfo.TopFieldFirst = s.TopFieldFirst;
			Rational step = mRenderer.TargetRate.Inverse;
			mInfo.Duration = TimeCode.From(mRenderer.TargetFrameCount(unit) * step.Num, step);
		}

		public override string Path
		{
			get { return mSource.Path; }
		}

		public override VideoStreamInfo VideoStreamInf
		{
			get { return mInfo; }
		}

		public override AudioStreamInfo AudioStreamInf
		{
			get { return null; }
		}

		private ISuperVidFrame Render(Size size, TimeCode tc, Guid format)
		{
			lock (mRenderer)
			{
				long n = (long)Math.Floor(tc.Time * mRenderer.TargetRate.Rate + 1e-6);
				n = Math.Max(0, Math.Min(mRenderer.TargetFrameCount(mUnit) - 1, n));
				int w = size.Width > 0 ? size.Width : mRenderer.Width;
				int h = size.Height > 0 ? size.Height : mRenderer.Height;
				// the render profile of the viewer's purpose: A full size, B half, C and below a quarter (even sizes)
				FastForwardProjectGearComponentClr.PruposeQualitySettings quality = mQuality();
				int profile = FastForwardProjectGearComponentClr.QualityProfileIndexOf(quality.RenderProfile);
				int divide = profile <= 0 ? 1 : (profile == 1 ? 2 : 4);
				w = Math.Max(2, w / divide & ~1);
				h = Math.Max(2, h / divide & ~1);
				byte[] data = mRenderer.RenderFrame(mUnit, n, w, h, mOverlay(), quality.DisableOpticalFlow != melveLia.pSystemClr.TripleBoolean.TriTrue);
				if (data == null)
				{
					return null;
				}
				return new SuperVidFrame(mRenderer.CreateMediaFrame(data, n, w, h, format == MediaParam.MediaFormat_BGRA_UNIT8));
			}
		}

		public override ISuperVidFrame GetVideoFrame(Size size, TimeCode tc, Guid format)
		{
			return Render(size, tc, format);
		}

		public override ISuperVidFrame GetDisplayVideoFrame(DisplayFrameParams param, TimeCode tc, Guid format)
		{
			return Render(param.PixelSize, tc, format);
		}

		public override void Close()
		{
			mRenderer.Dispose();
		}
	}

	/// <summary>
	/// Renders the speed-changed source clip into the target clip's file, a target frame per NextFrame, through the
	/// engine's encoder. In tryout mode it stops at the length the demo allows.
	/// </summary>
	internal sealed class FastForwardClipTranscoder : MediaClipTranscoder
	{
		private readonly FastForwardClipUnit mUnit;
		private readonly TargetClipProperties mTarget;
		private readonly FastForwardOverlay mOverlay;
		private readonly Dictionary<Guid, object> mOptions;
		private readonly int mQuality;
		private readonly bool mOpticalFlow;
		private readonly double mLimitSeconds;
		private FastForwardRenderer mRenderer;
		private FFmpegEncoder mEncoder;
		private long mFirst, mEnd, mNext;

		public FastForwardClipTranscoder(MediaClip source, MediaClip target, FastForwardClipUnit unit, TargetClipProperties targetProperties,
			FastForwardOverlay overlay, int quality, bool opticalFlow, double limitSeconds, Dictionary<Guid, object> options) : base(source, target)
		{
			mUnit = unit;
			mTarget = targetProperties;
			mOpticalFlow = opticalFlow;
			mOverlay = overlay;
			mQuality = quality;
			mLimitSeconds = limitSeconds;
			mOptions = options ?? new Dictionary<Guid, object>();
		}

		public override float Progress
		{
			get
			{
				if (mEnd <= mFirst)
				{
					return 0f;
				}
				return (float)(mNext - mFirst) / (mEnd - mFirst);
			}
		}

		public override void Begin()
		{
			mRenderer = new FastForwardRenderer(SourceClip.GetFullFileName(), mTarget);
			long count = mRenderer.TargetFrameCount(mUnit);
			double rate = mRenderer.TargetRate.Rate;
			mFirst = 0;
			mEnd = count;
			// the source clip's cut range, carried into the target time
			if (!TimeCode.IsDisabledOrInvalid(SourceClip.CutInTimeCode))
			{
				mFirst = (long)Math.Round(mUnit.TargetTimeFromSource(SourceClip.CutInTimeCode.Time) * rate);
			}
			if (!TimeCode.IsDisabledOrInvalid(SourceClip.CutOutTimeCode))
			{
				mEnd = Math.Min(count, (long)Math.Round(mUnit.TargetTimeFromSource(SourceClip.CutOutTimeCode.Time) * rate));
			}
			if (mLimitSeconds > 0.0)
			{
				mEnd = Math.Min(mEnd, mFirst + (long)Math.Round(mLimitSeconds * rate));
			}
			mFirst = Math.Min(mFirst, Math.Max(0, mEnd - 1));
			mNext = mFirst;
			mEncoder = new FFmpegEncoder();
			mEncoder.Quality = mQuality;
			mEncoder.Begin(TargetFileName, mRenderer.Width, mRenderer.Height, mRenderer.TargetRate.Num, mRenderer.TargetRate.Den);
		}

		public override bool NextFrame()
		{
			if (mNext >= mEnd)
			{
				return false;
			}
			byte[] data = mRenderer.RenderFrame(mUnit, mNext, mRenderer.Width, mRenderer.Height, mOverlay, mOpticalFlow);
			if (data == null)
			{
				throw new Exception("FastForward render failed at frame " + mNext);
			}
			mEncoder.WriteFrame(data);
			mNext++;
			return mNext < mEnd;
		}

		public override void Finish()
		{
			if (mEncoder != null)
			{
				int rc = mEncoder.Finish();
				mEncoder = null;
				if (rc != 0)
				{
					throw new Exception("Transcoder.Finish failed");
				}
			}
			if (mRenderer != null)
			{
				mRenderer.Dispose();
				mRenderer = null;
			}
		}

		public override void Abort()
		{
			if (mEncoder != null)
			{
				mEncoder.Abort();
				mEncoder = null;
			}
		}

		public override void PrvDispose()
		{
			Abort();
			if (mRenderer != null)
			{
				mRenderer.Dispose();
				mRenderer = null;
			}
		}

		public override object GetExtraObject(Guid key)
		{
			object value;
			return mOptions.TryGetValue(key, out value) ? value : null;
		}
	}
}

// Stand-in for the native Medulla engine (C++): its FFmpeg media classes (MediaCLSID.FFmpegMedia, FFmpegMediaVideoStream,
// FFmpegMediaVideoCpuRandomFrameDecoder, FFmpegMediaVideoCpuFrame). Opening hands on to `ffprobe`; frames are decoded by
// `ffmpeg -ss T -i FILE -f rawvideo -pix_fmt bgra|bgr24 -` (one process is kept running while frames are asked in order,
// so playing and transcoding read the stream once). Still images open as media of one frame.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace MedullaEngine.Media
{
	/// <summary>The settings value set of a media object (IMediaSettings.GetValueSet): an engine value set that knows its owner.</summary>
	public class MediaValueSet : ValueSet
	{
		public MediaValueSet(MediaComObject owner)
		{
			Owner = owner;
		}

		public MediaComObject Owner { get; private set; }

		public override ValueSet Values
		{
			get { return this; }
		}
	}

	/// <summary>An opened media file (FFmpegMedia).</summary>
	public class FFmpegMedia : MediaComObject
	{
		private readonly MediaValueSet mValues;
		private readonly List<FFmpegMediaStream> mStreams = new List<FFmpegMediaStream>();

		private FFmpegMedia(string path)
		{
			Path = path;
			mValues = new MediaValueSet(this);
		}

		public string Path { get; private set; }

		public string FormatName { get; private set; }

		public bool IsStill { get; private set; }

		public override ValueSet Values
		{
			get { return mValues; }
		}

		/// <summary>Opens a video, audio or still image file; on failure gives the reason.</summary>
		public static bool TryOpen(string path, out FFmpegMedia media, out string error)
		{
			media = null;
			error = null;
			// an image sequence is one name with a frame number pattern (img_%04d.png), as ffmpeg's image2 reads it
			bool sequence = !string.IsNullOrEmpty(path) && System.Text.RegularExpressions.Regex.IsMatch(System.IO.Path.GetFileName(path), "%0[1-9]d");
			if (string.IsNullOrEmpty(path) || (!sequence && !File.Exists(path)))
			{
				error = "File not found: " + path;
				return false;
			}
			Dictionary<string, object> probe = FFmpegTools.Probe(path, out error);
			if (probe == null)
			{
				return false;
			}
			FFmpegMedia m = new FFmpegMedia(path);
			Dictionary<string, object> format = probe.ContainsKey("format") ? probe["format"] as Dictionary<string, object> : null;
			m.FormatName = format == null ? "" : Text(format, "format_name");
			m.IsStill = !sequence && (m.FormatName == "image2" || m.FormatName.EndsWith("_pipe", StringComparison.Ordinal));
			double formatDuration = format == null ? 0.0 : Number(format, "duration");
			List<object> streams = probe.ContainsKey("streams") ? probe["streams"] as List<object> : null;
			if (streams != null)
			{
				foreach (object o in streams)
				{
					Dictionary<string, object> s = o as Dictionary<string, object>;
					string type = s == null ? null : Text(s, "codec_type");
					if (type == "video" || type == "audio")
					{
						m.mStreams.Add(new FFmpegMediaStream(m, s, formatDuration));
					}
				}
			}
			if (m.mStreams.Count == 0)
			{
				error = "Unsupported media file (no video or audio stream)";
				return false;
			}
			media = m;
			return true;
		}

		/// <summary>The last reference to the media is gone: its decoders stop their ffmpeg processes (they start again if used).</summary>
		protected override void OnFinalRelease()
		{
			foreach (FFmpegMediaStream s in mStreams)
			{
				s.CloseDecoders();
			}
		}

		/// <summary>The first stream of a kind ("video" or "audio"), or null.</summary>
		public FFmpegMediaStream GetStream(bool video)
		{
			foreach (FFmpegMediaStream s in mStreams)
			{
				if (s.IsVideo == video)
				{
					return s;
				}
			}
			return null;
		}

		internal static string Text(Dictionary<string, object> d, string key)
		{
			object v;
			if (!d.TryGetValue(key, out v) || v == null)
			{
				return null;
			}
			return v is double ? ((double)v).ToString(CultureInfo.InvariantCulture) : v.ToString();
		}

		internal static double Number(Dictionary<string, object> d, string key)
		{
			string t = Text(d, key);
			double v;
			if (t == null || !double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out v))
			{
				return 0.0;
			}
			return v;
		}

		internal static void Ratio(string text, char sep, out long num, out long den)
		{
			num = 0;
			den = 0;
			if (string.IsNullOrEmpty(text))
			{
				return;
			}
			string[] parts = text.Split(sep);
			if (parts.Length == 2)
			{
				long.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out num);
				long.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out den);
			}
		}
	}

	/// <summary>A video or audio stream of a media (FFmpegMediaVideoStream).</summary>
	public class FFmpegMediaStream : MediaComObject
	{
		private readonly MediaValueSet mValues;

		internal FFmpegMediaStream(FFmpegMedia media, Dictionary<string, object> s, double formatDuration)
		{
			Media = media;
			mValues = new MediaValueSet(this);
			IsVideo = FFmpegMedia.Text(s, "codec_type") == "video";
			Index = (int)FFmpegMedia.Number(s, "index");
			CodecName = FFmpegMedia.Text(s, "codec_name") ?? "";
			StartTime = FFmpegMedia.Number(s, "start_time");
			double duration = FFmpegMedia.Number(s, "duration");
			if (duration <= 0.0)
			{
				duration = formatDuration;
			}
			if (IsVideo)
			{
				Width = (int)FFmpegMedia.Number(s, "width");
				Height = (int)FFmpegMedia.Number(s, "height");
				PixelFormat = FFmpegMedia.Text(s, "pix_fmt") ?? "";
				long num, den;
				FFmpegMedia.Ratio(FFmpegMedia.Text(s, "r_frame_rate"), '/', out num, out den);
				if (num <= 0 || den <= 0)
				{
					FFmpegMedia.Ratio(FFmpegMedia.Text(s, "avg_frame_rate"), '/', out num, out den);
				}
				if (num <= 0 || den <= 0 || media.IsStill)
				{
					num = 25;
					den = 1;
				}
				RateNum = num;
				RateDen = den;
				long avgNum, avgDen;
				FFmpegMedia.Ratio(FFmpegMedia.Text(s, "avg_frame_rate"), '/', out avgNum, out avgDen);
				if (avgNum > 0 && avgDen > 0 && !media.IsStill)
				{
					// a variable rate stream: r_frame_rate is only a time base then, the average is its rate
					double deviation = Math.Abs((double)avgNum / avgDen * RateDen / RateNum - 1.0);
					VariableRate = deviation > 0.001;
					if (deviation > 0.01)
					{
						RateNum = avgNum;
						RateDen = avgDen;
					}
				}
				FFmpegMedia.Ratio(FFmpegMedia.Text(s, "sample_aspect_ratio"), ':', out num, out den);
				SarNum = num > 0 && den > 0 ? num : 1;
				SarDen = num > 0 && den > 0 ? den : 1;
				string fieldOrder = FFmpegMedia.Text(s, "field_order") ?? "progressive";
				Interlaced = fieldOrder == "tt" || fieldOrder == "bb" || fieldOrder == "tb" || fieldOrder == "bt";
				TopFieldFirst = fieldOrder == "tt" || fieldOrder == "tb";
				long frames = (long)FFmpegMedia.Number(s, "nb_frames");
				if (media.IsStill)
				{
					frames = 1;
				}
				else if (frames <= 0)
				{
					frames = (long)Math.Round(duration * RateNum / RateDen);
				}
				FrameCount = frames;
				Duration = (double)frames * RateDen / RateNum;
			}
			else
			{
				SampleRate = (int)FFmpegMedia.Number(s, "sample_rate");
				SampleFormat = FFmpegMedia.Text(s, "sample_fmt") ?? "";
				Duration = duration;
			}
		}

		public FFmpegMedia Media { get; private set; }
		public bool IsVideo { get; private set; }
		public int Index { get; private set; }
		public string CodecName { get; private set; }
		public double StartTime { get; private set; }
		public double Duration { get; private set; }
		public int Width { get; private set; }
		public int Height { get; private set; }
		public string PixelFormat { get; private set; }
		public long RateNum { get; private set; }
		public long RateDen { get; private set; }
		public bool VariableRate { get; private set; }
		public long SarNum { get; private set; }
		public long SarDen { get; private set; }
		public bool Interlaced { get; private set; }
		public bool TopFieldFirst { get; private set; }
		public long FrameCount { get; private set; }
		public int SampleRate { get; private set; }
		public string SampleFormat { get; private set; }

		public override ValueSet Values
		{
			get { return mValues; }
		}

		private readonly List<WeakReference> mDecoders = new List<WeakReference>();

		/// <summary>A new CPU frame decoder of this (video) stream.</summary>
		public FFmpegVideoCpuFrameDecoder CreateCpuFrameDecoder()
		{
			if (!IsVideo)
			{
				return null;
			}
			FFmpegVideoCpuFrameDecoder decoder = new FFmpegVideoCpuFrameDecoder(this);
			lock (mDecoders)
			{
				mDecoders.RemoveAll(w => !w.IsAlive);
				mDecoders.Add(new WeakReference(decoder));
			}
			return decoder;
		}

		internal void CloseDecoders()
		{
			List<WeakReference> decoders;
			lock (mDecoders)
			{
				decoders = new List<WeakReference>(mDecoders);
			}
			foreach (WeakReference w in decoders)
			{
				FFmpegVideoCpuFrameDecoder d = w.Target as FFmpegVideoCpuFrameDecoder;
				if (d != null)
				{
					d.Close();
				}
			}
		}
	}

	/// <summary>Frame decoder giving a frame at a time as BGRA or BGR bytes (FFmpegMediaVideoCpuRandomFrameDecoder).</summary>
	public class FFmpegVideoCpuFrameDecoder : MediaComObject
	{
		private readonly object mLock = new object();
		private Process mProcess;
		private long mNextIndex;
		private int mWidth, mHeight, mBytesPerPixel;
		private FFmpegVideoCpuFrame mLast;

		internal FFmpegVideoCpuFrameDecoder(FFmpegMediaStream stream)
		{
			Stream = stream;
		}

		public FFmpegMediaStream Stream { get; private set; }

		/// <summary>Frame number of a time (seconds from the stream's first frame).</summary>
		public long FrameIndexAt(double time)
		{
			long n = (long)Math.Floor(time * Stream.RateNum / Stream.RateDen + 1e-6);
			return Math.Max(0, Math.Min(Stream.FrameCount - 1, n));
		}

		/// <summary>The frame shown at a time, at a size (empty: the stream's size), as BGRA (alpha) or BGR bytes.</summary>
		public FFmpegVideoCpuFrame GetFrame(double time, int width, int height, bool alpha)
		{
			if (width <= 0 || height <= 0)
			{
				width = Stream.Width;
				height = Stream.Height;
			}
			long index = FrameIndexAt(time);
			int bpp = alpha ? 4 : 3;
			lock (mLock)
			{
				if (mLast != null && mLast.Index == index && mLast.Width == width && mLast.Height == height && mLast.BytesPerPixel == bpp)
				{
					return new FFmpegVideoCpuFrame(Stream, index, width, height, bpp, (byte[])mLast.Data.Clone());
				}
				for (int attempt = 0; attempt < 2; attempt++)
				{
					if (mProcess == null || width != mWidth || height != mHeight || bpp != mBytesPerPixel
						|| index < mNextIndex || index > mNextIndex + 12)
					{
						StartAt(index, width, height, bpp);
					}
					byte[] data = new byte[width * height * bpp];
					bool ok = true;
					while (ok && mNextIndex <= index)
					{
						ok = FFmpegTools.ReadFully(mProcess.StandardOutput.BaseStream, data);
						if (ok)
						{
							mNextIndex++;
						}
					}
					if (ok)
					{
						mLast = new FFmpegVideoCpuFrame(Stream, index, width, height, bpp, data);
						return new FFmpegVideoCpuFrame(Stream, index, width, height, bpp, (byte[])data.Clone());
					}
					StopProcess();
					if (Stream.Media.IsStill)
					{
						break;
					}
				}
			}
			return null;
		}

		private void StartAt(long index, int width, int height, int bpp)
		{
			StopProcess();
			string seek = "";
			if (!Stream.Media.IsStill && index > 0)
			{
				// accurate input seek: the first frame kept is the first one at or after the time
				seek = "-ss " + FFmpegTools.Seconds((index - 0.25) * Stream.RateDen / Stream.RateNum) + " ";
			}
			string scale = width != Stream.Width || height != Stream.Height ? "-vf scale=" + width + ":" + height + " " : "";
			string args = "-nostdin -v error " + seek + "-i " + FFmpegTools.Quote(Stream.Media.Path) + " -map 0:" + Stream.Index
				+ " -an -sn " + scale + "-r " + Stream.RateNum + "/" + Stream.RateDen + " -f rawvideo -pix_fmt " + (bpp == 4 ? "bgra" : "bgr24") + " -";
			mProcess = FFmpegTools.Start(FFmpegTools.FFmpegPath, args, false);
			mNextIndex = index;
			mWidth = width;
			mHeight = height;
			mBytesPerPixel = bpp;
		}

		private void StopProcess()
		{
			if (mProcess != null)
			{
				FFmpegTools.Stop(mProcess);
				mProcess = null;
			}
		}

		public void Close()
		{
			lock (mLock)
			{
				StopProcess();
			}
		}

		protected override void OnFinalRelease()
		{
			Close();
		}
	}

	/// <summary>A decoded video frame in CPU memory (FFmpegMediaVideoCpuFrame); lockable (IObjectLock).</summary>
	public class FFmpegVideoCpuFrame : MediaComObject
	{
		private readonly MediaValueSet mValues;
		private GCHandle mPin;
		private int mLocks;

		public FFmpegVideoCpuFrame(FFmpegMediaStream stream, long index, int width, int height, int bytesPerPixel, byte[] data)
		{
			mValues = new MediaValueSet(this);
			Index = index;
			Width = width;
			Height = height;
			BytesPerPixel = bytesPerPixel;
			Data = data;
			if (stream != null)
			{
				RateNum = stream.RateNum;
				RateDen = stream.RateDen;
				Interlaced = stream.Interlaced;
				TopFieldFirst = stream.TopFieldFirst;
				// the stream's pixel aspect, corrected for a scaled frame
				SarNum = stream.SarNum * stream.Width * height;
				SarDen = stream.SarDen * stream.Height * width;
			}
			else
			{
				RateNum = 25;
				RateDen = 1;
				SarNum = 1;
				SarDen = 1;
			}
		}

		public long Index { get; private set; }
		public int Width { get; private set; }
		public int Height { get; private set; }
		public int BytesPerPixel { get; private set; }
		public int Stride { get { return Width * BytesPerPixel; } }
		public byte[] Data { get; private set; }
		public long RateNum { get; private set; }
		public long RateDen { get; private set; }
		public long SarNum { get; private set; }
		public long SarDen { get; private set; }
		public bool Interlaced { get; set; }
		public bool TopFieldFirst { get; set; }

		public void SetTiming(long rateNum, long rateDen)
		{
			RateNum = rateNum;
			RateDen = rateDen;
		}

		public bool IsLocked
		{
			get { lock (this) { return mLocks > 0; } }
		}

		public override ValueSet Values
		{
			get { return mValues; }
		}

		/// <summary>Pins the pixels; returns their address (row by row, Stride bytes a row).</summary>
		public IntPtr Lock()
		{
			lock (this)
			{
				if (mLocks++ == 0)
				{
					mPin = GCHandle.Alloc(Data, GCHandleType.Pinned);
				}
				return mPin.AddrOfPinnedObject();
			}
		}

		public void Unlock()
		{
			lock (this)
			{
				if (mLocks > 0 && --mLocks == 0)
				{
					mPin.Free();
				}
			}
		}
	}
}

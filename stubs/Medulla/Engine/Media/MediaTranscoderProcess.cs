// Stand-in for the native Medulla engine (C++): its transcoder process (IMediaTranscoderProcess, CMediaExportParam) that
// MediaSimpleTranscoderClr (melveLia.MedullaClr.MediaClr) drives frame by frame. Source frames come from the FFmpeg frame decoder, the target is
// written by FFmpegEncoder (raw BGRA frames into ffmpeg); the source's audio of the same range is muxed in.
using System;
using System.IO;

namespace MedullaEngine.Media
{
	public class MediaTranscoderProcess : IDisposable
	{
		public const int S_OK = 0;
		public const int S_FALSE = 1;
		public const int E_FAIL = unchecked((int)0x80004005);

		private FFmpegVideoCpuFrameDecoder mDecoder;
		private FFmpegEncoder mEncoder;
		private long mFirstFrame;
		private long mFrameCount;
		private long mDone;

		// export parameters
		public string SourcePath;
		public string TargetPath;
		/// <summary>Range in seconds; negative: from the start / to the end.</summary>
		public double StartTime = -1.0;
		public double EndTime = -1.0;
		public bool VideoEnabled = true;
		public bool AudioEnabled = true;
		public int Width;
		public int Height;
		public string VideoEncoder = "libx264";
		public string AudioEncoder = "aac";
		public int Quality = 23;

		public string Error { get; private set; }

		public long Current
		{
			get { return mDone; }
		}

		public long Total
		{
			get { return mFrameCount; }
		}

		/// <summary>Opens the source and starts the encoder.</summary>
		public int Prepare()
		{
			FFmpegMedia source;
			string error;
			if (!FFmpegMedia.TryOpen(SourcePath, out source, out error))
			{
				Error = error;
				return E_FAIL;
			}
			FFmpegMediaStream video = source.GetStream(true);
			FFmpegMediaStream audio = source.GetStream(false);
			double start = Math.Max(0.0, StartTime);
			mEncoder = new FFmpegEncoder();
			mEncoder.VideoEncoder = VideoEncoder;
			mEncoder.AudioEncoder = AudioEncoder;
			mEncoder.Quality = Quality;
			if (!VideoEnabled || video == null)
			{
				if (audio == null)
				{
					Error = "No stream to transcode";
					return E_FAIL;
				}
				mEncoder.BeginAudioOnly(SourcePath, TargetPath, start, EndTime > start ? EndTime - start : 0.0);
				mFrameCount = 0;
				return S_OK;
			}
			mDecoder = video.CreateCpuFrameDecoder();
			mFirstFrame = mDecoder.FrameIndexAt(start);
			long end = EndTime < 0.0 ? video.FrameCount : (long)Math.Ceiling(EndTime * video.RateNum / video.RateDen - 1e-6);
			mFrameCount = Math.Max(0, Math.Min(video.FrameCount, end) - mFirstFrame);
			if (mFrameCount <= 0)
			{
				Error = "Empty range";
				return E_FAIL;
			}
			int width = Width > 0 ? Width : video.Width;
			int height = Height > 0 ? Height : video.Height;
			if (VideoEncoder == "libx264" || VideoEncoder == "libx265")
			{
				width &= ~1;
				height &= ~1;
			}
			if (AudioEnabled && audio != null)
			{
				mEncoder.AudioSourcePath = SourcePath;
				mEncoder.AudioStart = (double)mFirstFrame * video.RateDen / video.RateNum;
				mEncoder.AudioLength = (double)mFrameCount * video.RateDen / video.RateNum;
			}
			mEncoder.Begin(TargetPath, width, height, video.RateNum, video.RateDen);
			return S_OK;
		}

		/// <summary>Transcodes the next frame: S_OK while frames follow, S_FALSE when all are written.</summary>
		public int NextFrame()
		{
			if (mEncoder == null)
			{
				return E_FAIL;
			}
			if (mDone >= mFrameCount)
			{
				return S_FALSE;
			}
			FFmpegMediaStream video = mDecoder.Stream;
			double time = (double)(mFirstFrame + mDone) * video.RateDen / video.RateNum;
			FFmpegVideoCpuFrame frame = mDecoder.GetFrame(time, mEncoder.Width, mEncoder.Height, true);
			if (frame == null)
			{
				Error = "Frame could not be read";
				return E_FAIL;
			}
			try
			{
				mEncoder.WriteFrame(frame.Data);
			}
			catch (IOException e)
			{
				Error = e.Message;
				return E_FAIL;
			}
			mDone++;
			return mDone >= mFrameCount ? S_FALSE : S_OK;
		}

		/// <summary>Closes the target file.</summary>
		public int Finish()
		{
			if (mEncoder == null)
			{
				return E_FAIL;
			}
			int rc = mEncoder.Finish();
			mEncoder = null;
			CloseSource();
			return rc == 0 ? S_OK : E_FAIL;
		}

		/// <summary>Stops an unfinished transcoding and removes its target file.</summary>
		public int Abort()
		{
			if (mEncoder != null)
			{
				mEncoder.Abort();
				mEncoder = null;
			}
			CloseSource();
			return S_OK;
		}

		private void CloseSource()
		{
			if (mDecoder != null)
			{
				mDecoder.Close();
				mDecoder = null;
			}
		}

		public void Dispose()
		{
			Abort();
		}
	}
}

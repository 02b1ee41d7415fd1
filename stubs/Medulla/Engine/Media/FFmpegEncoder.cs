// Stand-in for the native Medulla engine (C++): its transcoder process (IMediaTranscoderProcess) and encoders. Frames are
// written as raw BGRA into `ffmpeg -f rawvideo ... -i - OUT.mp4|.mov`; the audio of a time range of the source file can
// be muxed in from the source itself.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace MedullaEngine.Media
{
	public class FFmpegEncoder : IDisposable
	{
		private Process mProcess;
		private Stream mInput;

		public string TargetPath { get; private set; }
		public int Width { get; private set; }
		public int Height { get; private set; }

		/// <summary>Video encoder name (libx264, libx265, prores_ks, mjpeg ...).</summary>
		public string VideoEncoder = "libx264";
		/// <summary>Audio encoder name (aac, ac3, alac, pcm_s16le ...).</summary>
		public string AudioEncoder = "aac";
		/// <summary>Constant rate factor for x264/x265 (lower is better).</summary>
		public int Quality = 23;
		/// <summary>Source of the audio (null: none), and its range in seconds (length &lt;= 0: to the end).</summary>
		public string AudioSourcePath;
		public double AudioStart;
		public double AudioLength;

		/// <summary>Starts the encoder process for frames of a size and rate.</summary>
		public void Begin(string targetPath, int width, int height, long rateNum, long rateDen)
		{
			TargetPath = targetPath;
			Width = width;
			Height = height;
			StringBuilder a = new StringBuilder("-y -v error ");
			a.Append("-f rawvideo -pix_fmt bgra -s " + width + "x" + height + " -r " + rateNum + "/" + rateDen + " -i - ");
			if (AudioSourcePath != null)
			{
				a.Append("-ss " + FFmpegTools.Seconds(AudioStart) + " ");
				if (AudioLength > 0.0)
				{
					a.Append("-t " + FFmpegTools.Seconds(AudioLength) + " ");
				}
				a.Append("-i " + FFmpegTools.Quote(AudioSourcePath) + " -map 0:v -map 1:a? -c:a " + AudioEncoder + " -shortest ");
			}
			a.Append("-c:v " + VideoEncoder + " ");
			if (VideoEncoder == "libx264" || VideoEncoder == "libx265")
			{
				a.Append("-crf " + Quality + " -pix_fmt yuv420p ");
			}
			else if (VideoEncoder == "prores_ks" || VideoEncoder == "prores")
			{
				a.Append("-pix_fmt yuv422p10le ");
			}
			else if (VideoEncoder == "mjpeg")
			{
				a.Append("-pix_fmt yuvj420p ");
			}
			if (VideoEncoder == "libx265" && targetPath.EndsWith(".mov", StringComparison.OrdinalIgnoreCase))
			{
				a.Append("-tag:v hvc1 ");
			}
			a.Append(FFmpegTools.Quote(targetPath));
			mProcess = FFmpegTools.Start(FFmpegTools.FFmpegPath, a.ToString(), true);
			mInput = mProcess.StandardInput.BaseStream;
		}

		/// <summary>Starts an encoder of the audio of a source range only (no frames are written).</summary>
		public void BeginAudioOnly(string sourcePath, string targetPath, double start, double length)
		{
			TargetPath = targetPath;
			string a = "-y -v error -nostdin -ss " + FFmpegTools.Seconds(start) + " " + (length > 0.0 ? "-t " + FFmpegTools.Seconds(length) + " " : "")
				+ "-i " + FFmpegTools.Quote(sourcePath) + " -vn -c:a " + AudioEncoder + " " + FFmpegTools.Quote(targetPath);
			mProcess = FFmpegTools.Start(FFmpegTools.FFmpegPath, a, true);
			mInput = mProcess.StandardInput.BaseStream;
		}

		/// <summary>Writes one frame of Width x Height BGRA pixels (rows of Width*4 bytes).</summary>
		public void WriteFrame(byte[] bgra)
		{
			mInput.Write(bgra, 0, Width * Height * 4);
		}

		/// <summary>Ends the stream and waits for the file; returns ffmpeg's exit code.</summary>
		public int Finish()
		{
			if (mProcess == null)
			{
				return -1;
			}
			mInput.Flush();
			mInput.Close();
			mProcess.WaitForExit();
			int rc = mProcess.ExitCode;
			mProcess.Dispose();
			mProcess = null;
			return rc;
		}

		/// <summary>Stops the encoder and removes the unfinished file.</summary>
		public void Abort()
		{
			if (mProcess == null)
			{
				return;
			}
			FFmpegTools.Stop(mProcess);
			mProcess = null;
			try
			{
				File.Delete(TargetPath);
			}
			catch (Exception)
			{
			}
		}

		public void Dispose()
		{
			Abort();
		}
	}
}

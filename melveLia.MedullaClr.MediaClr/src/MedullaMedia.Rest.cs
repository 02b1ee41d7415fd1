/*
 * Bridges the application's media calls to the engine's FFmpeg-based objects. Interfaces and
 * ComObject wrappers are unwrapped through MediaComObject.FromComObject into media, streams,
 * decoders and CPU frames, and results go back out through ToComObject. It opens media from a path
 * or parameter set, builds stream and frame infos from stream rates, decodes frames at a time and
 * size, and copies pixels into GDI+ bitmaps with optional field selection. SMPTE formatting and
 * parsing share SmpteFrameBase and one drop-frame rule, so a formatted text parses back to its
 * frame.
 */
namespace melveLia.MedullaClr.MediaClr
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Text;
	using melveLia.MedullaClr;
	using MedullaEngine.Media;

	// The other half of MedullaMedia (MedullaMedia.cs): opening media, streams and their infos, CPU frame decoding,
	// frame -> Bitmap, SMPTE time code texts and the time codes of value sets, over the engine's media objects.
	public partial class MedullaMedia
	{
		/// <summary>
		/// Set on the first ValidateClsids call, before the FFmpeg check, so the check runs only
		/// once whatever its result.
		/// </summary>
		private static bool ClsidsValid;

		private const int TimeCodeValueSize = 24;

		public static void ValidateClsids()
		{
			if(!MedullaMedia.ClsidsValid)
			{
				MedullaMedia.ClsidsValid = true;
				// CLSID_MediaTranscoder is replaced only when FFmpeg is installed; otherwise it
				// keeps its earlier value.
				if(FFmpegTools.IsInstalled(FFmpegTools.FFmpegPath))
				{
					MedullaMedia.CLSID_MediaTranscoder = MediaCLSID.FFmpegSingleton;
				}
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool HasInstalledMediaTranscoder()
		{
			MedullaMedia.ValidateClsids();
			bool result;
			// DisableInstalledMediaTranscoder overrides the CLSID; with it unset, any non-empty
			// CLSID counts as installed.
			if(MedullaMedia.DisableInstalledMediaTranscoder)
			{
				result = false;
			}
			else
			{
				result = MedullaMedia.CLSID_MediaTranscoder != Guid.Empty;
			}
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool TryOpenMedia(out object media, ComObject param)
		{
			media = null;
			bool result;
			// A null param, or one whose wrapper is not an engine ValueSet, fails without opening
			// anything.
			MedullaEngine.ValueSet vs = param == null ? null : MediaComObject.FromComObject(param.GetWrapperObject()) as MedullaEngine.ValueSet;
			if(vs == null)
			{
				result = false;
			}
			else
			{
				string path = vs.GetString(MediaParam.MediaObjectValue_Path);
				Guid cryptType = vs.GetGuid(MediaParam.MediaCryptType);
				string cryptKey = vs.GetString(MediaParam.MediaCryptKey);
				result = MedullaMedia.TryOpenMedia(out media, path, cryptType, cryptKey);
			}
			return result;
		}

		// The stand-in reads plain files: an encrypted media (cryptType/cryptKey) is opened as it is.
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool TryOpenMedia(out object media, string fileName, Guid cryptType, string cryptKey)
		{
			media = null;
			FFmpegMedia engineMedia = null;
			string error = null;
			bool result;
			if(!FFmpegMedia.TryOpen(fileName, out engineMedia, out error))
			{
				// The error text is written only in verbose mode; callers see just false.
				if(Medulla.Verbose)
				{
					Medulla.VerboseWriteLine("MedullaMedia.TryOpenMedia: " + error);
				}
				result = false;
			}
			else
			{
				// Storing the opened path under MediaObjectValue_Path lets it be read back from
				// the media later.
				engineMedia.Values.SetString(MediaParam.MediaObjectValue_Path, fileName);
				media = engineMedia.ToComObject();
				result = true;
			}
			return result;
		}

		public static IMediaStream GetStream(IMedia media, Guid streamType)
		{
			FFmpegMedia engineMedia = MediaComObject.FromComObject(media) as FFmpegMedia;
			if(engineMedia == null)
			{
				return null;
			}
			FFmpegMediaStream stream = engineMedia.GetStream(streamType == MediaParam.StreamType_Video);
			// The stream is looked up first; a type that is neither video nor audio still gives
			// null.
			if(stream == null || (streamType != MediaParam.StreamType_Video && streamType != MediaParam.StreamType_Audio))
			{
				return null;
			}
			return (IMediaStream)stream.ToComObject();
		}

		private static object OwnerOf(IValueSet valueSet)
		{
			MediaValueSet vs = MediaComObject.FromComObject(valueSet) as MediaValueSet;
			return vs == null ? null : vs.Owner;
		}

		public static VideoStreamInfo GetVideoStreamInfo(IValueSet valueSet)
		{
			FFmpegMediaStream stream = MedullaMedia.OwnerOf(valueSet) as FFmpegMediaStream;
			if(stream == null || !stream.IsVideo)
			{
				return null;
			}
			VideoStreamInfo info = new VideoStreamInfo();
			// The frame step is the reciprocal of the frame rate, RateDen/RateNum, and each frame
			// advances a time code value by RateDen; at 30000/1001, 300 frames give a duration
			// value of 300300.
			Rational frameStep = Rational.From(stream.RateDen, stream.RateNum);
			info.Size = new Size(stream.Width, stream.Height);
			info.TimeCodeOrigin = TimeCode.From(0L, frameStep);
			info.Duration = TimeCode.From(stream.FrameCount * stream.RateDen, frameStep);
			info.FrameRate = Rational.From(stream.RateNum, stream.RateDen);
			info.PixelAspectRatio = Rational.From(stream.SarNum, stream.SarDen);
			info.MediaFormat = FFmpegTools.FormatId(stream.PixelFormat);
			info.FramePacking = MediaParam.FramePacking_Standard;
			info.CodecName = stream.CodecName;
			info.VariableRate = stream.VariableRate;
			info.Interlaced = stream.Interlaced;
			info.TopFieldFirst = stream.TopFieldFirst;
			return info;
		}

		public static AudioStreamInfo GetAudioStreamInfo(IValueSet valueSet)
		{
			FFmpegMediaStream stream = MedullaMedia.OwnerOf(valueSet) as FFmpegMediaStream;
			if(stream == null || stream.IsVideo)
			{
				return null;
			}
			AudioStreamInfo info = new AudioStreamInfo();
			// The rate is at least 1, so a stream reporting no sample rate still gets a usable
			// time base.
			long rate = Math.Max(1, stream.SampleRate);
			info.TimeCodeOrigin = TimeCode.From(0L, 1L, rate);
			// The duration in seconds becomes a sample count: 2.5 s at 48000 Hz gives 120000.
			info.Duration = TimeCode.From((long)Math.Round(stream.Duration * rate), 1L, rate);
			info.SampleRate = Rational.From(rate, 1L);
			info.MediaFormat = FFmpegTools.FormatId(stream.SampleFormat);
			info.CodecName = stream.CodecName;
			return info;
		}

		public static IMediaVideoCpuFrameDecoder GetVideoCpuFrameDecoder(IMediaStream stream)
		{
			FFmpegMediaStream engineStream = MediaComObject.FromComObject(stream) as FFmpegMediaStream;
			// Audio streams and objects that are not engine streams give null.
			if(engineStream == null || !engineStream.IsVideo)
			{
				return null;
			}
			return (IMediaVideoCpuFrameDecoder)engineStream.CreateCpuFrameDecoder().ToComObject();
		}

		private static FFmpegVideoCpuFrame DecodeFrame(object decoder, double time, Size size, Guid format)
		{
			FFmpegVideoCpuFrameDecoder engineDecoder = MediaComObject.FromComObject(decoder) as FFmpegVideoCpuFrameDecoder;
			if(engineDecoder == null)
			{
				return null;
			}
			// The last flag is false only for MediaFormat_BGR_UNIT8; any other format, BGRA
			// included, sets it.
			return engineDecoder.GetFrame(time, size.Width, size.Height, format != MediaParam.MediaFormat_BGR_UNIT8);
		}

		// purpose (preview, playback, export) only tunes the native decoder's speed; the stand-in decodes alike.
		public static IMediaFrame GetVideoFrame(IMediaVideoCpuFrameDecoder decoder, double tc, Guid format, Guid purpose)
		{
			// Size.Empty hands 0 by 0 to the decoder.
			FFmpegVideoCpuFrame frame = MedullaMedia.DecodeFrame(decoder, tc, Size.Empty, format);
			return frame == null ? null : (IMediaFrame)frame.ToComObject();
		}

		public static IMediaFrame GetVideoFrame(IMediaVideoCpuFrameDecoder decoder, Size size, TimeCode tc, Guid format, Guid purpose)
		{
			FFmpegVideoCpuFrame frame = MedullaMedia.DecodeFrame(decoder, tc.Time, size, format);
			return frame == null ? null : (IMediaFrame)frame.ToComObject();
		}

		public static IMediaFrame GetVideoFrame(IMediaVideoCpuFrameDecoder decoder, DisplayFrameParams param, TimeCode tc, Guid format, Guid purpose)
		{
			// Of the display parameters, only PixelSize is used.
			FFmpegVideoCpuFrame frame = MedullaMedia.DecodeFrame(decoder, tc.Time, param.PixelSize, format);
			return frame == null ? null : (IMediaFrame)frame.ToComObject();
		}

		public static VideoFrameInfo GetVideoFrameInfo(IValueSet valueSet)
		{
			FFmpegVideoCpuFrame frame = MedullaMedia.OwnerOf(valueSet) as FFmpegVideoCpuFrame;
			return frame == null ? null : MedullaMedia.FrameInfoOf(frame);
		}

		public static VideoFrameInfo GetVideoFrameInfo(ComObject frame)
		{
			FFmpegVideoCpuFrame engineFrame = MedullaMedia.EngineFrame(frame);
			return engineFrame == null ? null : MedullaMedia.FrameInfoOf(engineFrame);
		}

		private static VideoFrameInfo FrameInfoOf(FFmpegVideoCpuFrame frame)
		{
			VideoFrameInfo info = new VideoFrameInfo();
			Rational frameStep = Rational.From(frame.RateDen, frame.RateNum);
			info.Size = new Size(frame.Width, frame.Height);
			// Frame n gets the value n times RateDen, the same layout as the stream duration in
			// GetVideoStreamInfo.
			info.TimeCode = TimeCode.From(frame.Index * frame.RateDen, frameStep);
			info.FrameRate = Rational.From(frame.RateNum, frame.RateDen);
			// Unlike GetVideoStreamInfo, the pixel aspect ratio is reduced here, so 64/48 becomes
			// 4/3.
			info.PixelAspectRatio = MedullaMedia.Reduced(frame.SarNum, frame.SarDen);
			info.MediaFormat = frame.BytesPerPixel == 4 ? MediaParam.MediaFormat_BGRA_UNIT8 : MediaParam.MediaFormat_BGR_UNIT8;
			info.Interlaced = frame.Interlaced;
			info.TopFieldFirst = frame.TopFieldFirst;
			return info;
		}

		private static Rational Reduced(long num, long den)
		{
			long divisor = Rational.GreatestCommonDivisor(num, den);
			// A divisor of 0 keeps the ratio as given, which avoids a division by zero.
			return divisor == 0L ? Rational.From(num, den) : Rational.From(num / divisor, den / divisor);
		}

		private static FFmpegVideoCpuFrame EngineFrame(object frame)
		{
			// Accepts a ComObject, which is unwrapped first, or an object FromComObject takes
			// directly; anything that is not a CPU frame gives null.
			ComObject com = frame as ComObject;
			if(com != null)
			{
				frame = com.GetWrapperObject();
			}
			return MediaComObject.FromComObject(frame) as FFmpegVideoCpuFrame;
		}

		private static ComObject ToComObject(MediaComObject engineObject)
		{
			// The reference from NewReference is released in finally after the ComObject is built
			// from it, even when construction throws.
			IntPtr unk = engineObject.NewReference();
			try
			{
				return new ComObject(unk);
			}
			finally
			{
				Marshal.Release(unk);
			}
		}

		#region ComObject frame calls (FrameViewControl's playback threads)
		public static ComObject GetVidCpuFrameDecoderFromMedia(ComObject media)
		{
			FFmpegMedia engineMedia = media == null ? null : MediaComObject.FromComObject(media.GetWrapperObject()) as FFmpegMedia;
			// Always takes the video stream; a null media, a non-engine object or a media without
			// video gives null.
			FFmpegMediaStream stream = engineMedia == null ? null : engineMedia.GetStream(true);
			if(stream == null)
			{
				return null;
			}
			return MedullaMedia.ToComObject(stream.CreateCpuFrameDecoder());
		}

		public static ComObject GetVideoFrameFormDecoder(ComObject decoder, double time, Guid format, Guid purpose)
		{
			return MedullaMedia.GetVideoFrameFormDecoder(decoder, time, format, purpose, Size.Empty);
		}

		public static ComObject GetVideoFrameFormDecoder(ComObject decoder, double time, Guid format, Guid purpose, Size size)
		{
			FFmpegVideoCpuFrame frame = decoder == null ? null : MedullaMedia.DecodeFrame(decoder.GetWrapperObject(), time, size, format);
			return frame == null ? null : MedullaMedia.ToComObject(frame);
		}

		/// <summary>Locks and unlocks a frame, so its pixels are ready before it is queued for display.</summary>
		public static void TryLockUnlockFrame(ComObject frame)
		{
			FFmpegVideoCpuFrame engineFrame = MedullaMedia.EngineFrame(frame);
			if(engineFrame != null)
			{
				engineFrame.Lock();
				engineFrame.Unlock();
			}
		}

		public static void DrawBitmap(ComObject frame, DeinterlaceModeType fields, IntPtr hdc, Rectangle bounds)
		{
			MedullaMedia.DrawFrame(MedullaMedia.EngineFrame(frame), fields, hdc, bounds);
		}

		public static void DrawBitmap(IMediaFrame frame, DeinterlaceModeType fields, IntPtr hdc, Rectangle bounds)
		{
			MedullaMedia.DrawFrame(MedullaMedia.EngineFrame(frame), fields, hdc, bounds);
		}

		private static void DrawFrame(FFmpegVideoCpuFrame frame, DeinterlaceModeType fields, IntPtr hdc, Rectangle bounds)
		{
			// A null frame or a zero device context draws nothing.
			if(frame == null || hdc == IntPtr.Zero)
			{
				return;
			}
			// A new bitmap is built and disposed on each call and scaled to bounds by DrawImage;
			// unlike CreateBitmap, the frame is not locked here.
			using (Bitmap bitmap = MedullaMedia.BitmapOf(frame, fields))
			using (Graphics graphics = Graphics.FromHdc(hdc))
			{
				graphics.DrawImage(bitmap, bounds);
			}
		}

		/// <summary>Writes the display frame size into the frame worker's settings (the split-screen operator renders at it).</summary>
		public static void WriteVideoFrameSizeProperty(ComObject settings, Size size)
		{
			MedullaEngine.ValueSet vs = settings == null ? null : MediaComObject.FromComObject(settings.GetWrapperObject()) as MedullaEngine.ValueSet;
			if(vs == null)
			{
				throw new NullReferenceException("settings");
			}
			SplitscreenRenderOperator.WriteFrameSize(vs, size.Width, size.Height);
		}
		#endregion

		#region Bitmaps
		public static Bitmap CreateBitmap(IMediaFrame frame, DeinterlaceModeType fields)
		{
			FFmpegVideoCpuFrame engineFrame = MedullaMedia.EngineFrame(frame);
			if(engineFrame == null)
			{
				return null;
			}
			// Lock and Unlock bracket the pixel copy; Unlock runs in finally so a failing copy
			// does not leave the frame locked.
			engineFrame.Lock();
			try
			{
				return MedullaMedia.BitmapOf(engineFrame, fields);
			}
			finally
			{
				engineFrame.Unlock();
			}
		}

		/// <summary>Bitmap of a frame whose memory is locked (SuperDisplayVidFrame.Lock).</summary>
		public static Bitmap CreateBitmapFromLockedFrame(IMediaFrame frame, DeinterlaceModeType fields)
		{
			FFmpegVideoCpuFrame engineFrame = MedullaMedia.EngineFrame(frame);
			// An unlocked frame gives null rather than being locked here.
			if(engineFrame == null || !engineFrame.IsLocked)
			{
				return null;
			}
			return MedullaMedia.BitmapOf(engineFrame, fields);
		}

		/// <summary>Copies the frame's pixels into a bitmap; of an interlaced frame only the chosen field(s), line-doubled.</summary>
		private static Bitmap BitmapOf(FFmpegVideoCpuFrame frame, DeinterlaceModeType fields)
		{
			int width = frame.Width;
			int height = frame.Height;
			int bpp = frame.BytesPerPixel;
			int stride = frame.Stride;
			byte[] data = frame.Data;
			// Field selection applies only to interlaced frames with more than one line; all
			// others are copied row by row.
			DeinterlaceModeType mode = frame.Interlaced && height > 1 ? fields : DeinterlaceModeType.None;
			// 4 bytes per pixel maps to 32bppArgb and any other size to 24bppRgb; GDI+ keeps these
			// as B, G, R(, A) in memory, the same order as the BGR and BGRA formats.
			Bitmap bitmap = new Bitmap(width, height, bpp == 4 ? PixelFormat.Format32bppArgb : PixelFormat.Format24bppRgb);
			BitmapData bd = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, bitmap.PixelFormat);
			try
			{
				// Blend writes each averaged row into this buffer before copying it; the buffer is
				// one frame stride long.
				byte[] line = new byte[stride];
				for (int y = 0; y < height; y++)
				{
					int src;
					switch (mode)
					{
						case DeinterlaceModeType.OnlyTopField:
							src = y & ~1;
							break;
						case DeinterlaceModeType.OnlyBottomField:
							src = Math.Min(height - 1, y | 1);
							break;
						default:
							src = y;
							break;
					}
					if (mode == DeinterlaceModeType.Blend)
					{
						// Row y is averaged with its field partner y^1, rounding up, so bytes 100
						// and 101 give 101; the last row of an odd height has no partner and is
						// averaged with itself.
						int other = (y ^ 1) < height ? y ^ 1 : y;
						for (int i = 0; i < stride; i++)
						{
							line[i] = (byte)((data[y * stride + i] + data[other * stride + i] + 1) >> 1);
						}
						Marshal.Copy(line, 0, bd.Scan0 + y * bd.Stride, stride);
					}
					else
					{
						// Copies one frame stride from the chosen source line into the bitmap row,
						// placed at the bitmap's own stride.
						Marshal.Copy(data, src * stride, bd.Scan0 + y * bd.Stride, stride);
					}
				}
			}
			finally
			{
				// UnlockBits runs even if a copy throws.
				bitmap.UnlockBits(bd);
			}
			return bitmap;
		}
		#endregion

		#region Format texts
		public static string VideoFormatStaticText(Guid format)
		{
			if(format == MediaParam.MediaFormat_BGRA_UNIT8)
			{
				return "BGRA 8 bit";
			}
			if(format == MediaParam.MediaFormat_BGR_UNIT8)
			{
				return "BGR 8 bit";
			}
			// Other formats are named by FFmpegTools in upper case; an unknown format gives an
			// empty string.
			string name = FFmpegTools.FormatName(format);
			return string.IsNullOrEmpty(name) ? "" : name.ToUpperInvariant();
		}

		public static string AudioFormatStaticText(Guid format)
		{
			string name = FFmpegTools.FormatName(format);
			return string.IsNullOrEmpty(name) ? "" : name.ToUpperInvariant();
		}
		#endregion

		#region SMPTE time code
		/// <summary>Whole frames a second of a rate (30 for 29.97), and whether the rate is an NTSC one (x000/1001).</summary>
		private static int SmpteFrameBase(Rational rate, out bool ntsc)
		{
			// 30000/1001 rounds to 30 and is not whole, so it is NTSC; 25/1 gives 25 and is not
			// NTSC; 24000/1001 gives 24 and does not count, since only 30 and 60 qualify.
			int fps = (int)Math.Round(rate.Rate);
			ntsc = rate.Den != 0L && rate.Num % rate.Den != 0L && (fps == 30 || fps == 60);
			// At least 1, so a zero rate cannot cause a division by zero later.
			return Math.Max(1, fps);
		}

		private static bool DropFrame(TimeCodeFormatType fmt, bool ntsc)
		{
			// Drop frame needs an NTSC rate and a format not marked as non-dropped.
			return ntsc && !MedullaMedia.NonDroppedTimeCodeFormat(fmt);
		}

		public static string SmpteTimeCodeTextFrom(TimeCode tc, TimeCodeFormatType fmt)
		{
			if(TimeCode.IsDisabledOrInvalid(tc))
			{
				return "--:--:--:--";
			}
			bool ntsc;
			int fps = MedullaMedia.SmpteFrameBase(tc.FrameRate, out ntsc);
			bool drop = MedullaMedia.DropFrame(fmt, ntsc);
			// The small epsilon keeps a value lying exactly on a frame from flooring to the frame
			// before through rounding error in the division.
			long frame = (long)Math.Floor((double)tc.Value / (double)tc.Step + 1e-9);
			// The sign is split off and the count made positive, so negative times print as
			// -HH:MM:SS:FF.
			string sign = frame < 0L ? "-" : "";
			frame = Math.Abs(frame);
			if (drop)
			{
				// Drop frame skips dropCount labels (2 at 30 fps, 4 at 60) at each minute except
				// every tenth, so at 30 fps ten minutes hold 17982 real frames and one minute
				// holds 1798. Real frame 1800 gives d 0 and m 1800, adds 2, and the resulting 1802
				// prints as 00:01:00;02.
				long dropCount = fps / 15;
				long framesPer10Min = fps * 600 - dropCount * 9;
				long framesPerMin = fps * 60 - dropCount;
				long d = frame / framesPer10Min;
				long m = frame % framesPer10Min;
				frame += dropCount * 9 * d + (m > dropCount ? dropCount * ((m - dropCount) / framesPerMin) : 0L);
			}
			long ff = frame % fps;
			long seconds = frame / fps;
			// Hours are not wrapped at 24; drop frame puts ; before the frames.
			return string.Format("{0}{1:00}:{2:00}:{3:00}{4}{5:00}", sign, seconds / 3600, seconds / 60 % 60, seconds % 60, drop ? ";" : ":", ff);
		}

		/// <summary>Reads "HH:MM:SS:FF" (";" before the frames for drop-frame; fewer fields count from the right).</summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool TryParseSmpteTimeCode(out TimeCode tc, string text, Rational frameRate, TimeCodeFormatType fmt)
		{
			tc = TimeCode.Disabled;
			// Rates with a non-positive numerator or denominator are refused.
			if(string.IsNullOrEmpty(text) || frameRate.Num <= 0L || frameRate.Den <= 0L)
			{
				return false;
			}
			text = text.Trim();
			bool negative = text.StartsWith("-");
			if (negative)
			{
				text = text.Substring(1);
			}
			// Any of : ; . , separates fields, so 01:02:03.04 and 01:02:03;04 both read.
			string[] parts = text.Split(':', ';', '.', ',');
			if(parts.Length < 1 || parts.Length > 4)
			{
				return false;
			}
			long[] fields = new long[4];
			for (int i = 0; i < parts.Length; i++)
			{
				long v;
				if (!long.TryParse(parts[i], out v) || v < 0L)
				{
					return false;
				}
				// Fields are right-aligned: 10:05 fills seconds 10 and frames 5, and a single
				// number counts frames only.
				fields[4 - parts.Length + i] = v;
			}
			bool ntsc;
			int fps = MedullaMedia.SmpteFrameBase(frameRate, out ntsc);
			// Drop frame applies only at NTSC rates, when the text contains ; or the format asks
			// for it.
			bool drop = ntsc && (text.IndexOf(';') >= 0 || fmt == TimeCodeFormatType.SmpteDropped);
			// Frames must stay below the frame base, even as a lone number. Seconds and minutes
			// are checked against 60 only when the text gives them, and hours have no bound.
			if(fields[3] >= fps || (parts.Length > 1 && fields[2] >= 60) || (parts.Length > 2 && fields[1] >= 60))
			{
				return false;
			}
			long minutes = fields[0] * 60 + fields[1];
			long frame = ((minutes * 60) + fields[2]) * fps + fields[3];
			if (drop)
			{
				long dropCount = fps / 15;
				// Removes the labels that drop frame skips, dropCount for each minute except every
				// tenth. 00:01:00;02 at 30000/1001 gives 1802 - 2 = 1800, the inverse of
				// SmpteTimeCodeTextFrom.
				frame -= dropCount * (minutes - minutes / 10);
			}
			// The value is frames times the rate denominator, with the frame duration as step, the
			// same layout as FrameInfoOf uses.
			tc = TimeCode.From((negative ? -frame : frame) * frameRate.Den, frameRate.Reciprocal);
			return true;
		}
		#endregion

		#region Time codes in value sets
		public static unsafe void SetTimeCode(ValueSet vs, Guid id, TimeCode tc)
		{
			Guid timeCodeGuid = global::Module1.ToManagedGuid(global::Module1.GetTimeCodeValueType());
			// Value, Step and Scale are stored as three 64-bit integers, TimeCodeValueSize bytes,
			// under the engine's time code value type.
			long* value = stackalloc long[3];
			value[0] = tc.Value;
			value[1] = tc.Step;
			value[2] = tc.Scale;
			vs.SetData(id, timeCodeGuid, (IntPtr)value, TimeCodeValueSize);
		}

		public static unsafe TimeCode GetTimeCode(ValueSet vs, Guid id)
		{
			Guid timeCodeGuid = global::Module1.ToManagedGuid(global::Module1.GetTimeCodeValueType());
			long* value = stackalloc long[3];
			// A missing entry or a short read gives TimeCode.Disabled rather than a partial value.
			if(!vs.Contains(id, timeCodeGuid) || vs.GetData(id, timeCodeGuid, (IntPtr)value, TimeCodeValueSize) < TimeCodeValueSize)
			{
				return TimeCode.Disabled;
			}
			return TimeCode.From(value[0], value[1], value[2]);
		}
		#endregion
	}

	public interface IMediaKeyframeInstantEditorService
	{
	}

	public interface IMediaKeyframeTimeBoundsEditorService
	{
	}

	public partial class SuperVidFrame
	{
		/// <summary>A frame that FrameViewControl holds as a ComObject (its playback queue).</summary>
		public SuperVidFrame(ComObject frame)
		{
			// A null ComObject leaves the frame null; otherwise its wrapper object is cast to
			// IMediaFrame.
			this.mFrame = frame == null ? null : (IMediaFrame)frame.GetWrapperObject();
		}
	}

	public partial class SuperDisplayVidFrame
	{
		public unsafe SuperDisplayVidFrame(ComObject frame)
		{
			this.mFrame = frame == null ? null : (IMediaFrame)frame.GetWrapperObject();
			this.mObjectLock = null;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Lock()
		{
			// Locking again while a lock is held returns true without taking a second lock.
			if(this.mObjectLock != null)
			{
				return true;
			}
			FFmpegVideoCpuFrame frame = MediaComObject.FromComObject(this.mFrame) as FFmpegVideoCpuFrame;
			if(frame == null)
			{
				// Frames that are not engine CPU frames cannot be locked.
				return false;
			}
			this.mObjectLock = melveLia.Medulla.IObjectLock.New(frame);
			return true;
		}

		public unsafe void Unlock()
		{
			// A second Unlock does nothing.
			if(this.mObjectLock != null)
			{
				melveLia.Medulla.IObjectLock.Delete(this.mObjectLock);
				this.mObjectLock = null;
			}
		}
	}

	public partial class MediaParameterSelectionEditor
	{
		private unsafe void InternalRelease()
		{
			// Clears both editor references; nothing else is released here.
			this.InstantEditor = null;
			this.TimeBoundsEditor = null;
		}
	}

	public partial class MediaExportSpecification
	{
		/// <summary>Asks the installed encoders once (the stand-in: ffmpeg's encoder list).</summary>
		private static void ValidateCodecInfos()
		{
			// Runs once, because HasCodecInfos is set only after all flags are filled in.
			if(MediaExportSpecification.HasCodecInfos)
			{
				return;
			}
			MediaExportSpecification.mEncCodecH265_Availabale = FFmpegTools.HasEncoder("libx265");
			// ProRes counts as available under either encoder name.
			MediaExportSpecification.mEncCodecProRes_Availabale = FFmpegTools.HasEncoder("prores_ks") || FFmpegTools.HasEncoder("prores");
			MediaExportSpecification.mEncCodecALAC_Availabale = FFmpegTools.HasEncoder("alac");
			MediaExportSpecification.mEncCodecAC3_Availabale = FFmpegTools.HasEncoder("ac3");
			// Canopus HQ/HQX and Intel 4:2:0 are the engine's own encoders; ffmpeg has none of them.
			MediaExportSpecification.mEncCodecCanopusHQ_Availabale = false;
			MediaExportSpecification.mEncCodecCanopusHQX_Availabale = false;
			MediaExportSpecification.mEncCodecIntel420_Availabale = false;
			MediaExportSpecification.HasCodecInfos = true;
		}
	}

	public partial class SceneDetection
	{
		public unsafe void Close()
		{
			// Drops the references to the detector and its scene stack.
			this.mDetector = null;
			this.mSceneStack = null;
		}
	}
}

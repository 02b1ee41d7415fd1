/*
 * Wraps the native media layer for managed callers. The static MedullaMedia helpers open media,
 * pick the video or audio stream, read stream and frame info from their value sets, decode frames,
 * and format time codes and durations. SuperMedia owns one opened media object and lazily caches
 * its streams and CPU frame decoder. It hands decoded frames out as SuperVidFrame or, for preview,
 * as SuperDisplayVidFrame; ISuperMedia and ISuperVidFrame are base classes whose virtual members
 * return null until overridden. Each owner releases its COM object in Close, which Dispose and the
 * finalizer both reach, and after Close their getters give null.
 */
namespace melveLia.MedullaClr.MediaClr
{
	using System;
	using System.Diagnostics;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Text;
	using melveLia;
	using melveLia.MedullaClr;
	using melveLia.MedullaClr.MediaClr;
	using melveLia.Medulla;
	using melveLia.Medulla.Media;

	public partial class MedullaMedia
	{
		/// <summary>
		/// Passed as the fields argument to the CreateBitmap methods of the frame classes below.
		/// </summary>
		public enum DeinterlaceModeType
		{
			None,
			OnlyTopField,
			OnlyBottomField,
			Blend
		}

		public static Guid CLSID_MediaTranscoder = Guid.Empty;

		/// <summary>
		/// These are semicolon-separated wildcard lists. MediaSuffixPattern is the video list
		/// followed by the image list, and MediaFileSuffixPattern puts that same list into a
		/// "name|pattern" file dialog filter with an All entry. All are separate literals, so
		/// adding a suffix means editing each string.
		/// </summary>
		public static string ImageSuffixPattern = "*.jpg;*.tif;*.png;*.tga;*.gif;*.bmp;*.dpx";

		public static string VideoSuffixPattern = "*.mov;*.mpg;*.mpeg;*.mp4;*.mts;*.m2t;*.m2ts;*.m2v;*.avi;*.wmv;*.mxf;*.vob;*.vcd;*.3gp;*.mkv;*.tod;*.mod;*.mk3d";

		public static string MediaSuffixPattern = "*.mov;*.mpg;*.mpeg;*.mp4;*.mts;*.m2t;*.m2ts;*.m2v;*.avi;*.wmv;*.mxf;*.vob;*.vcd;*.3gp;*.mkv;*.tod;*.mod;*.mk3d;*.jpg;*.tif;*.png;*.tga;*.gif;*.bmp;*.dpx";

		public static string MediaFileSuffixPattern = ("Media|*.mov;*.mpg;*.mpeg;*.mp4;*.mts;*.m2t;*.m2ts;*.m2v;*.avi;*.wmv;*.mxf;*.vob;*.vcd;*.3gp;*.mkv;*.tod;*.mod;*.mk3d;*.jpg;*.tif;*.png;*.tga;*.gif;*.bmp;*.dpx|All|*.*");

		/// <summary>
		/// When true, HasInstalledMediaFileImportService returns false whatever is installed.
		/// </summary>
		public static bool DisableInstalledMediaFileImportService;

		public static bool DisableInstalledMediaTranscoder;

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool HasInstalledMediaFileImportService()
		{
			// ValidateClsids runs before either check, so it runs even when the service is
			// switched off by the flag.
			MedullaMedia.ValidateClsids();
			bool result;
			if(MedullaMedia.DisableInstalledMediaFileImportService)
			{
				result = false;
			}
			else if(!global::Module1.IsMediaFileImportServiceInstalled())
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool TryOpenMedia(out object media, ValueSetObject param)
		{
			bool result;
			// A null value set fails at once with media set to null, instead of calling
			// ToComObject on null.
			if((object)param == null)
			{
				media = null;
				result = false;
			}
			else
			{
				result = MedullaMedia.TryOpenMedia(out media, param.ToComObject());
			}
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool TryOpenMedia(out object media, string fileName)
		{
			// Opens by name with Guid.Empty as crypt type and a null key, the same arguments
			// SuperMedia.FromPath(path) passes.
			return MedullaMedia.TryOpenMedia(out media, fileName, Guid.Empty, null);
		}

		public static void FlushMedias()
		{
			global::Module1.FlushMediaCache();
		}

		public static IMediaStream GetVideoStream(IMedia media)
		{
			return MedullaMedia.GetStream(media, MediaParam.StreamType_Video);
		}

		public static IMediaStream GetAudioStream(IMedia media)
		{
			return MedullaMedia.GetStream(media, MediaParam.StreamType_Audio);
		}

		public static VideoStreamInfo GetVideoStreamInfo(IMediaStream stream)
		{
			return MedullaMedia.GetVideoStreamInfo(MedullaMedia.GetValueSet(stream));
		}

		public static VideoStreamInfo GetVideoStreamInfo(IMediaSettings settings)
		{
			return MedullaMedia.GetVideoStreamInfo(MedullaMedia.GetValueSet(settings));
		}

		public static AudioStreamInfo GetAudioStreamInfo(IMediaStream stream)
		{
			return MedullaMedia.GetAudioStreamInfo(MedullaMedia.GetValueSet(stream));
		}

		public static AudioStreamInfo GetAudioStreamInfo(IMediaSettings settings)
		{
			return MedullaMedia.GetAudioStreamInfo(MedullaMedia.GetValueSet(settings));
		}

		public static IMediaVideoCpuFrameDecoder GetVideoCpuFrameDecoder(IMedia media)
		{
			return MedullaMedia.GetVideoCpuFrameDecoder(MedullaMedia.GetVideoStream(media));
		}

		public static IMediaFrame GetVideoFrame(IMediaVideoCpuFrameDecoder decoder, double tc, Guid purpose)
		{
			// This overload always asks for BGRA 8-bit frames, unlike
			// ISuperMedia.GetVideoFrame(double), which defaults to BGR.
			return MedullaMedia.GetVideoFrame(decoder, tc, MediaParam.MediaFormat_BGRA_UNIT8, purpose);
		}

		public static VideoFrameInfo GetVideoFrameInfo(IMediaFrame frame)
		{
			// The frame is read through its IMediaSettings interface, so a frame object that does
			// not implement it makes this cast throw.
			return MedullaMedia.GetVideoFrameInfo((IMediaSettings)RuntimeHelpers.GetObjectValue(frame));
		}

		public static VideoFrameInfo GetVideoFrameInfo(IMediaSettings settings)
		{
			return MedullaMedia.GetVideoFrameInfo(MedullaMedia.GetValueSet(settings));
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool NonDroppedTimeCodeFormat(TimeCodeFormatType fmt)
		{
			bool result;
			// Only SmpteNonDropped counts; Unspecified and every other format give false.
			if(fmt == TimeCodeFormatType.SmpteNonDropped)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		public static string SmpteTimeCodeTextFrom(TimeCode tc)
		{
			// Passes TimeCodeFormatType.Unspecified and leaves its handling to the two-argument
			// overload.
			return MedullaMedia.SmpteTimeCodeTextFrom(tc, TimeCodeFormatType.Unspecified);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool TryParseSmpteTimeCode(out TimeCode tc, string text, Rational frameRate)
		{
			return MedullaMedia.TryParseSmpteTimeCode(out tc, text, frameRate, TimeCodeFormatType.Unspecified);
		}

		public static Bitmap CloneBitmap(Image image, Color backgroundColor)
		{
			// Copies the image at its own pixel size into a new 24-bit RGB bitmap. The background
			// fill shows through transparent areas, and the result has no alpha channel.
			Rectangle rectangle = new Rectangle(0, 0, image.Width, image.Height);
			Bitmap bitmap = new Bitmap(image.Width, image.Height, PixelFormat.Format24bppRgb);
			Graphics graphics = Graphics.FromImage(bitmap);
			graphics.FillRectangle(new SolidBrush(backgroundColor), rectangle);
			graphics.DrawImage(image, rectangle, rectangle, GraphicsUnit.Pixel);
			return bitmap;
		}

		public static IValueSet GetValueSet(IMediaSettings settings)
		{
			object obj = null;
			// A null settings object yields a null value set, which GetString checks for.
			if(RuntimeHelpers.GetObjectValue(settings) != null)
			{
				settings.GetValueSet(out obj);
			}
			return (IValueSet)RuntimeHelpers.GetObjectValue(obj);
		}

		public static string GetString(IMediaSettings settings, Guid paramKey)
		{
			IValueSet valueSet = MedullaMedia.GetValueSet(settings);
			string result;
			if(valueSet == null)
			{
				result = null;
			}
			else
			{
				result = Medulla.GetString(valueSet, paramKey);
			}
			return result;
		}

		public static string GetPath(IMediaSettings settings)
		{
			return MedullaMedia.GetString(settings, MediaParam.MediaObjectValue_Path);
		}

		/// <summary>
		/// Builds text such as "1 hour  2 minutes  " from seconds. A unit is split off only when
		/// the word for its needed form (singular or plural) is non-empty; otherwise its count is
		/// zero and its time rolls into the next smaller unit. Example: 3725 with all words set
		/// gives hours 1 with 125 left, then minutes 2 and seconds 5, and the seconds are dropped
		/// because 3725 is not below 300. Every part ends in two spaces.
		/// </summary>
		public static string HumanDurationTimeText(double time, string textSecond, string textSeconds, string textMinute, string textMinutes, string textHour, string textHours)
		{
			StringBuilder stringBuilder = new StringBuilder();
			// The total is kept because time is reduced below, while the 18000 and 300 cutoffs
			// test the whole duration.
			double totalTime = time;
			int hours = (int)(time / 3600.0);
			if((hours == 1 && !string.IsNullOrEmpty(textHour)) || (hours > 1 && !string.IsNullOrEmpty(textHours)))
			{
				time = time - hours * 3600;
			}
			else
			{
				// The hour count is cleared when no word fits, so its seconds stay in time and
				// count toward minutes: 3700 with an empty textHour gives hours 0 and minutes 61.
				hours = 0;
			}
			int minutes = (int)(time / 60.0);
			if((minutes == 1 && !string.IsNullOrEmpty(textMinute)) || (minutes > 1 && !string.IsNullOrEmpty(textMinutes)))
			{
				time = time - minutes * 60;
			}
			else
			{
				minutes = 0;
			}
			int seconds = (int)time;
			if(hours == 1 && !string.IsNullOrEmpty(textHour))
			{
				stringBuilder.Append(string.Format("{0} {1}  ", hours, textHour));
			}
			else if(hours > 0)
			{
				stringBuilder.Append(string.Format("{0} {1}  ", hours, textHours));
			}
			// Minutes are shown only for totals under five hours (18000 seconds).
			if(totalTime < 18000.0)
			{
				if(minutes == 1 && !string.IsNullOrEmpty(textMinute))
				{
					stringBuilder.Append(string.Format("{0} {1}  ", minutes, textMinute));
				}
				else if(minutes > 0)
				{
					stringBuilder.Append(string.Format("{0} {1}  ", minutes, textMinutes));
				}
				// Seconds are shown only for totals under 300 and counts above 3. With English
				// words, 90 gives "1 minute  30 seconds  ", while 62 gives only "1 minute  " since
				// 2 is not above 3.
				if(totalTime < 300.0 && seconds > 3)
				{
					if(seconds == 1 && !string.IsNullOrEmpty(textSecond))
					{
						stringBuilder.Append(string.Format("{0} {1}  ", seconds, textSecond));
					}
					else if(seconds > 0)
					{
						stringBuilder.Append(string.Format("{0} {1}  ", seconds, textSeconds));
					}
				}
			}
			return stringBuilder.ToString();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static unsafe bool ContainsTimeCode(ValueSet vs, Guid id)
		{
			// Converts the native id of the time code value type into a managed Guid, so the
			// lookup names both the entry id and its value type.
			Guid timeCodeGuid = global::Module1.ToManagedGuid(global::Module1.GetTimeCodeValueType());
			return vs.Contains(id, timeCodeGuid);
		}
	}

	/// <summary>
	/// Base for decoded frames: every virtual member returns null or does nothing, so only
	/// subclasses hold a frame. Scale is a plain stored value that starts at 1.
	/// </summary>
	public class ISuperVidFrame
	{
		public ISuperVidFrame()
		{
			this.Scale = 1f;
		}

		public virtual IMediaFrame Frame
		{
			get
			{
				return null;
			}
		}

		public virtual VideoFrameInfo VideoFrameInf
		{
			get
			{
				return null;
			}
		}

		public virtual IAsyncProgress AsyncProgress
		{
			get
			{
				return null;
			}
			// The internal setter discards the value here; SuperDisplayVidFrame overrides it to
			// store it.
			internal set
			{
			}
		}

		public float Scale
		{
			get
			{
				return this.mScale;
			}
			set
			{
				this.mScale = value;
			}
		}

		public virtual void Close()
		{
		}

		public virtual Bitmap CreateBitmap(MedullaMedia.DeinterlaceModeType fields)
		{
			return null;
		}

		private float mScale;
	}

	/// <summary>
	/// Base for opened media: its getters return null until overridden. All GetVideoFrame and
	/// GetDisplayVideoFrame overloads funnel into the two virtual overloads taking a Size or
	/// DisplayFrameParams, so a subclass only overrides those.
	/// </summary>
	public class ISuperMedia
	{
		public virtual string Path
		{
			get
			{
				return null;
			}
		}

		public virtual IMedia Media
		{
			get
			{
				return null;
			}
		}

		public virtual IMediaStream VideoStream
		{
			get
			{
				return null;
			}
		}

		public virtual VideoStreamInfo VideoStreamInf
		{
			get
			{
				return null;
			}
		}

		public virtual IMediaVideoCpuFrameDecoder VideoCpuFrameDecoder
		{
			get
			{
				return null;
			}
		}

		public virtual IMediaStream AudioStream
		{
			get
			{
				return null;
			}
		}

		public virtual AudioStreamInfo AudioStreamInf
		{
			get
			{
				return null;
			}
		}

		public ISuperVidFrame GetVideoFrame(double time)
		{
			TimeCode tc = TimeCode.FromSeconds(time);
			// Seconds become a TimeCode, and the format defaults to BGR 8-bit.
			return this.GetVideoFrame(tc, MediaParam.MediaFormat_BGR_UNIT8);
		}

		public ISuperVidFrame GetVideoFrame(double time, Guid format)
		{
			TimeCode tc = TimeCode.FromSeconds(time);
			return this.GetVideoFrame(tc, format);
		}

		public ISuperVidFrame GetVideoFrame(TimeCode tc, Guid format)
		{
			// Size.Empty is passed to the override unchanged when no size is given.
			return this.GetVideoFrame(Size.Empty, tc, format);
		}

		public virtual ISuperVidFrame GetVideoFrame(Size size, TimeCode tc, Guid format)
		{
			return null;
		}

		public ISuperVidFrame GetDisplayVideoFrame(double time)
		{
			TimeCode tc = TimeCode.FromSeconds(time);
			// DisplayFrameParams.Empty is used when the caller gives no size or parameters.
			return this.GetDisplayVideoFrame(DisplayFrameParams.Empty, tc, MediaParam.MediaFormat_BGR_UNIT8);
		}

		public ISuperVidFrame GetDisplayVideoFrame(double time, Guid format)
		{
			TimeCode tc = TimeCode.FromSeconds(time);
			return this.GetDisplayVideoFrame(DisplayFrameParams.Empty, tc, format);
		}

		public ISuperVidFrame GetDisplayVideoFrame(TimeCode tc, Guid format)
		{
			return this.GetDisplayVideoFrame(DisplayFrameParams.Empty, tc, format);
		}

		public ISuperVidFrame GetDisplayVideoFrame(Size size, TimeCode tc, Guid format)
		{
			// The size is wrapped in DisplayFrameParams so that all display requests reach one
			// virtual overload.
			DisplayFrameParams param = new DisplayFrameParams(size);
			return this.GetDisplayVideoFrame(param, tc, format);
		}

		public virtual ISuperVidFrame GetDisplayVideoFrame(DisplayFrameParams param, TimeCode tc, Guid format)
		{
			return null;
		}

		public virtual void Close()
		{
		}
	}

	public partial class SuperVidFrame : ISuperVidFrame, IDisposable
	{
		/// <summary>
		/// Both release paths just call Close, so disposal and finalization do the same work.
		/// </summary>
		private void ReleaseOnDispose()
		{
			this.Close();
		}

		private void ReleaseOnFinalize()
		{
			this.Close();
		}

		public SuperVidFrame(IMediaFrame frame)
		{
			// Takes ownership of the frame reference: Close releases it with
			// Marshal.ReleaseComObject, so the caller should not release it as well.
			this.mFrame = frame;
		}

		~SuperVidFrame()
		{
			this.Dispose(false);
		}

		public override IMediaFrame Frame
		{
			[DebuggerStepThrough]
			get
			{
				return this.mFrame;
			}
		}

		public override VideoFrameInfo VideoFrameInf
		{
			[DebuggerStepThrough]
			get
			{
				// Not cached: each read queries the frame again, and after Close it passes null.
				return MedullaMedia.GetVideoFrameInfo(this.mFrame);
			}
		}

		public override void Close()
		{
			if (this.mFrame != null)
			{
				// Nulling the field after the release makes any later Close do nothing.
				Marshal.ReleaseComObject(this.mFrame);
				this.mFrame = null;
			}
		}

		public override Bitmap CreateBitmap(MedullaMedia.DeinterlaceModeType fields)
		{
			Bitmap result;
			if(this.mFrame == null)
			{
				result = null;
			}
			else
			{
				result = MedullaMedia.CreateBitmap(this.mFrame, fields);
			}
			return result;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.ReleaseOnDispose();
			}
			else
			{
				this.ReleaseOnFinalize();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			// SuppressFinalize follows the release so the finalizer does not run Close again.
			GC.SuppressFinalize(this);
		}

		private IMediaFrame mFrame;
	}

	public partial class SuperDisplayVidFrame: ISuperVidFrame, IDisposable
	{
		private void ReleaseOnDispose()
		{
			this.Close();
		}

		private void ReleaseOnFinalize()
		{
			this.Close();
		}

		public unsafe SuperDisplayVidFrame(IMediaFrame frame)
		{
			this.mFrame = frame;
			// The native lock pointer starts null; Lock in CreateBitmap and Unlock in Close work
			// with it.
			this.mObjectLock = null;
		}

		public unsafe SuperDisplayVidFrame(IMediaFrame frame, IAsyncProgress ap)
		{
			this.mFrame = frame;
			// ap is the progress object of the SuperMedia that produced the frame; Close drops it.
			this.mAsyncProgress = ap;
			this.mObjectLock = null;
		}

		~SuperDisplayVidFrame()
		{
			this.Dispose(false);
		}

		public override IMediaFrame Frame
		{
			[DebuggerStepThrough]
			get
			{
				return this.mFrame;
			}
		}

		public override VideoFrameInfo VideoFrameInf
		{
			[DebuggerStepThrough]
			get
			{
				// Cached on first read and not cleared by Close, so later reads return the info
				// from before Close.
				if(this.mVideoFrameInf == null)
				{
					this.mVideoFrameInf = MedullaMedia.GetVideoFrameInfo(this.mFrame);
				}
				return this.mVideoFrameInf;
			}
		}

		public override IAsyncProgress AsyncProgress
		{
			get
			{
				return this.mAsyncProgress;
			}
			internal set
			{
				this.mAsyncProgress = value;
			}
		}

		public override void Close()
		{
			// Unlock comes first, while the frame is still held, and the frame is released
			// afterwards.
			this.Unlock();
			if(this.mFrame != null)
			{
				Marshal.ReleaseComObject(this.mFrame);
				this.mFrame = null;
			}
			this.mAsyncProgress = null;
		}

		public override Bitmap CreateBitmap(MedullaMedia.DeinterlaceModeType fields)
		{
			Bitmap result;
			// The frame must be locked before CreateBitmapFromLockedFrame reads it; a failed Lock
			// gives null.
			if (!this.Lock())
			{
				result = null;
			}
			else
			{
				result = MedullaMedia.CreateBitmapFromLockedFrame(this.mFrame, fields);
			}
			return result;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.ReleaseOnDispose();
			}
			else
			{
				this.ReleaseOnFinalize();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private IMediaFrame mFrame;

		private IAsyncProgress mAsyncProgress;

		private VideoFrameInfo mVideoFrameInf;

		private unsafe melveLia.Medulla.IObjectLock* mObjectLock;
	}

	/// <summary>
	/// Owns one opened media object and fetches its video stream, audio stream and CPU decoder
	/// through the Validate methods, caching each one on first use. Close releases only the media
	/// object; the cached streams and decoder are just dropped.
	/// </summary>
	public class SuperMedia : ISuperMedia, IDisposable
	{
		/// <summary>
		/// mMediaObject and mMedia refer to the same object; only mMediaObject is passed to
		/// ReleaseComObject.
		/// </summary>
		private object mMediaObject;

		private IMedia mMedia;

		private IMediaStream mVidStream;

		private IMediaStream mAudStream;

		private IMediaVideoCpuFrameDecoder mVidCpuFrameDecoder;

		private IAsyncProgress mAsyncProgress;

		private void ReleaseOnDispose()
		{
			this.Close();
		}

		private void ReleaseOnFinalize()
		{
			this.Close();
		}

		~SuperMedia()
		{
			this.Dispose(false);
		}

		public static SuperMedia FromMedia(IntPtr mediaObject)
		{
			if (mediaObject == IntPtr.Zero)
			{
				// IntPtr.Zero is rejected with NullReferenceException, not ArgumentNullException.
				throw new NullReferenceException("mediaObject");
			}
			// Gets the runtime wrapper for the IUnknown pointer and continues with the object
			// overload.
			return SuperMedia.FromMedia(Marshal.GetObjectForIUnknown(mediaObject));
		}

		public static SuperMedia FromMedia(object mediaObject)
		{
			if(RuntimeHelpers.GetObjectValue(mediaObject) == null)
			{
				throw new NullReferenceException("mediaObject");
			}
			SuperMedia superMedia = new SuperMedia();
			superMedia.mMediaObject = RuntimeHelpers.GetObjectValue(mediaObject);
			// The cast throws if the object does not implement IMedia.
			superMedia.mMedia = (IMedia)RuntimeHelpers.GetObjectValue(mediaObject);
			return superMedia;
		}

		public static SuperMedia FromPath(string path)
		{
			return SuperMedia.FromPath(path, Guid.Empty, null);
		}

		public static SuperMedia FromPath(string path, Guid cryptType, string cryptKey)
		{
			VideoStreamInfo videoStreamInfo = null;
			string text = null;
			SuperMedia superMedia = null;
			string text2 = null;
			object obj = null;
			// When the open fails, superMedia stays null and null is returned without an
			// exception.
			if(MedullaMedia.TryOpenMedia(out obj, path, cryptType, cryptKey))
			{
				text = null;
				text2 = "Unsupported video format";
				superMedia = new SuperMedia();
				superMedia.mMediaObject = RuntimeHelpers.GetObjectValue(obj);
				superMedia.mMedia = (IMedia)RuntimeHelpers.GetObjectValue(obj);
				// An opened file is kept only if it has a video stream, stream info, a duration of
				// at least one frame, and a width and height from 4 to 64000. Otherwise an
				// Exception with the reason is thrown; for example, a 2x1080 stream gives
				// "Unsupported video format (Resolution 2x1080)".
				if(superMedia.VideoStream == null)
				{
					text = text2;
				}
				else
				{
					videoStreamInfo = superMedia.VideoStreamInf;
					if(videoStreamInfo == null)
					{
						text = text2;
					}
					else
					{
						if(videoStreamInfo.Duration.FrameNumber <= 0L)
						{
							text = text2 + " (Duration <= 0 frames)";
						}
						else
						{
							checked
							{
								if(videoStreamInfo.Size.Width < 4 || videoStreamInfo.Size.Height < 4 || videoStreamInfo.Size.Width > 64000 || videoStreamInfo.Size.Height > 64000)
								{
									text = text2 + " (Resolution " + videoStreamInfo.Size.Width.ToString() + "x" + videoStreamInfo.Size.Height.ToString() + ")";
								}
							}
						}
					}
				}
				if(text != null)
				{
					throw new Exception(text);
				}
			}
			return superMedia;
		}

		public override string Path
		{
			[DebuggerStepThrough]
			get
			{
				return MedullaMedia.GetPath(this.mMedia);
			}
		}

		public override IMedia Media
		{
			[DebuggerStepThrough]
			get
			{
				return this.mMedia;
			}
		}

		public override IMediaStream VideoStream
		{
			[DebuggerStepThrough]
			get
			{
				return this.ValidateVidStream();
			}
		}

		public override VideoStreamInfo VideoStreamInf
		{
			[DebuggerStepThrough]
			get
			{
				return MedullaMedia.GetVideoStreamInfo(this.ValidateVidStream());
			}
		}

		public override IMediaVideoCpuFrameDecoder VideoCpuFrameDecoder
		{
			[DebuggerStepThrough]
			get
			{
				return this.ValidateVidCpuFrameDecoder();
			}
		}

		public override IMediaStream AudioStream
		{
			[DebuggerStepThrough]
			get
			{
				return this.ValidateAudStream();
			}
		}

		public override AudioStreamInfo AudioStreamInf
		{
			[DebuggerStepThrough]
			get
			{
				return MedullaMedia.GetAudioStreamInfo(this.ValidateAudStream());
			}
		}

		public IAsyncProgress AsyncProgress
		{
			get
			{
				return this.mAsyncProgress;
			}
			set
			{
				this.mAsyncProgress = value;
			}
		}

		public override void Close()
		{
			if (this.mMediaObject != null)
			{
				// The stream and decoder fields below are only cleared, not released. Afterwards
				// the Validate methods return null because mMedia is null.
				Marshal.ReleaseComObject(this.mMediaObject);
				this.mMediaObject = null;
			}
			this.mMedia = null;
			this.mVidStream = null;
			this.mAudStream = null;
			this.mVidCpuFrameDecoder = null;
			this.mAsyncProgress = null;
		}

		public override ISuperVidFrame GetVideoFrame(Size size, TimeCode tc, Guid format)
		{
			// Plain frames carry an empty purpose Guid, while display frames below ask for
			// MediaPurpose_Preview.
			IMediaFrame mediaFrame = MedullaMedia.GetVideoFrame(this.ValidateVidCpuFrameDecoder(), size, tc, format, Guid.Empty);
			SuperVidFrame result;
			if (mediaFrame == null)
			{
				result = null;
			}
			else
			{
				result = new SuperVidFrame(mediaFrame);
			}
			return result;
		}

		public override ISuperVidFrame GetDisplayVideoFrame(DisplayFrameParams param, TimeCode tc, Guid format)
		{
			IMediaFrame mediaFrame = MedullaMedia.GetVideoFrame(this.ValidateVidCpuFrameDecoder(), param, tc, format, MediaParam.MediaPurpose_Preview);
			SuperDisplayVidFrame result;
			if (mediaFrame == null)
			{
				result = null;
			}
			else
			{
				// The frame gets the AsyncProgress this media holds at the time of the call.
				result = new SuperDisplayVidFrame(mediaFrame, this.AsyncProgress);
			}
			return result;
		}

		private IMediaStream ValidateVidStream()
		{
			// Fetches only while mMedia is set, so after Close this returns null instead of
			// fetching again. A null result is fetched again on the next call.
			if(this.mVidStream == null && this.mMedia != null)
			{
				this.mVidStream = MedullaMedia.GetVideoStream(this.mMedia);
			}
			return this.mVidStream;
		}

		private IMediaVideoCpuFrameDecoder ValidateVidCpuFrameDecoder()
		{
			if(this.mVidCpuFrameDecoder == null && this.mMedia != null)
			{
				// Builds the decoder from the video stream, fetching the stream first if needed.
				this.mVidCpuFrameDecoder = MedullaMedia.GetVideoCpuFrameDecoder(this.ValidateVidStream());
			}
			return this.mVidCpuFrameDecoder;
		}

		private IMediaStream ValidateAudStream()
		{
			if(this.mAudStream == null && this.mMedia != null)
			{
				this.mAudStream = MedullaMedia.GetAudioStream(this.mMedia);
			}
			return this.mAudStream;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.ReleaseOnDispose();
			}
			else
			{
				this.ReleaseOnFinalize();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	public partial class MediaParameterSelectionEditor: ValueEditor, IMediaKeyframeInstantEditorService, IMediaKeyframeTimeBoundsEditorService
	{
		/// <summary>
		/// Native editor pointers start null in every constructor and are handled by
		/// InternalRelease on Release, Dispose and finalization.
		/// </summary>
		private unsafe melveLia.Medulla.Media.IMediaKeyframeInstantEditor* InstantEditor;

		private unsafe melveLia.Medulla.Media.IMediaKeyframeTimeBoundsEditor* TimeBoundsEditor;

		private void ReleaseOnDispose()
		{
			this.InternalRelease();
		}

		private void ReleaseOnFinalize()
		{
			this.InternalRelease();
		}

		/// <summary>
		/// Only base state comes from other; the editor pointers start null instead of being
		/// shared.
		/// </summary>
		public unsafe MediaParameterSelectionEditor(MediaParameterSelectionEditor other): base(other)
		{
			// flag is set only at the end of the try. If any earlier step throws, the finally runs
			// base.Dispose(true) before the exception leaves the constructor.
			bool flag = false;
			try
			{
				this.InstantEditor = null;
				this.TimeBoundsEditor = null;
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		public unsafe MediaParameterSelectionEditor(IntPtr obj)
		{
			bool flag = false;
			try
			{
				this.InstantEditor = null;
				this.TimeBoundsEditor = null;
				// SetObject is the only call in this try block that is not a plain assignment.
				base.SetObject(obj);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		public unsafe MediaParameterSelectionEditor()
		{
			bool flag = false;
			try
			{
				this.InstantEditor = null;
				this.TimeBoundsEditor = null;
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		public void Release()
		{
			// This object's own pointers are released before the base object.
			this.InternalRelease();
			base.Release();
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// base.Dispose runs in finally, so the base is disposed even when the release step
				// throws; disposing is passed on unchanged.
				try
				{
					this.ReleaseOnDispose();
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
					this.ReleaseOnFinalize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}

	public partial class MediaExportSpecification
	{
		private static string mRegistrySpecPath;

		/// <summary>
		/// Each availability getter calls ValidateCodecInfos before reading its flag. The flags are
		/// static, so all instances share one answer, and each flag starts false.
		/// </summary>
		public bool EncCodecCanopusHQ_Availabale
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				MediaExportSpecification.ValidateCodecInfos();
				return MediaExportSpecification.mEncCodecCanopusHQ_Availabale;
			}
		}

		public bool EncCodecCanopusHQX_Availabale
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				MediaExportSpecification.ValidateCodecInfos();
				return MediaExportSpecification.mEncCodecCanopusHQX_Availabale;
			}
		}

		public bool EncCodecIntel420_Availabale
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				MediaExportSpecification.ValidateCodecInfos();
				return MediaExportSpecification.mEncCodecIntel420_Availabale;
			}
		}

		public bool EncCodecH265_Availabale
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				MediaExportSpecification.ValidateCodecInfos();
				return MediaExportSpecification.mEncCodecH265_Availabale;
			}
		}

		public bool EncCodecAppleProRes_Availabale
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				MediaExportSpecification.ValidateCodecInfos();
				return MediaExportSpecification.mEncCodecProRes_Availabale;
			}
		}

		public bool EncCodecAppleALAC_Availabale
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				MediaExportSpecification.ValidateCodecInfos();
				return MediaExportSpecification.mEncCodecALAC_Availabale;
			}
		}

		public bool EncCodecAC3_Availabale
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				MediaExportSpecification.ValidateCodecInfos();
				return MediaExportSpecification.mEncCodecAC3_Availabale;
			}
		}

		/// <summary>
		/// Static, so one path serves all instances.
		/// </summary>
		public static string RegistrySpecPath
		{
			get
			{
				return MediaExportSpecification.mRegistrySpecPath;
			}
			set
			{
				MediaExportSpecification.mRegistrySpecPath = value;
			}
		}

		private static bool HasCodecInfos = false;

		private static bool mEncCodecIntel420_Availabale = false;

		private static bool mEncCodecCanopusHQ_Availabale = false;

		private static bool mEncCodecCanopusHQX_Availabale = false;

		private static bool mEncCodecH265_Availabale = false;

		private static bool mEncCodecProRes_Availabale = false;

		private static bool mEncCodecALAC_Availabale = false;

		private static bool mEncCodecAC3_Availabale = false;
	}

	public partial class SceneDetection: IDisposable
	{
		private unsafe melveLia.Medulla.Media.IMediaAsyncSceneDetector* mDetector;

		private unsafe melveLia.Medulla.IStack* mSceneStack;

		/// <summary>
		/// Both Dispose paths, and so the finalizer too, end in Close through this method.
		/// </summary>
		private void ReleaseResources()
		{
			this.Close();
		}

		private void ReleaseOnDispose()
		{
			this.ReleaseResources();
		}

		public unsafe SceneDetection()
		{
			this.mDetector = null;
			this.mSceneStack = null;
		}

		~SceneDetection()
		{
			this.Dispose(false);
		}

		public unsafe bool Online
		{
			[DebuggerStepThrough]
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Online means a scene stack pointer is held; the constructor sets it to null, so
				// a new object is not online.
				return this.mSceneStack != null;
			}
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.ReleaseOnDispose();
			}
			else
			{
				this.ReleaseResources();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

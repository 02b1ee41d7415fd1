// Stand-in for the native Medulla engine (C++): its split-screen render operator for CPU video frames
// (MediaCLSID.SplitscreenRenderVideoCpuFrameOperator), the performer of the frame worker (MediaFrameWorkerComponentClr).
// The engine's operator lays the processed picture beside the source; with the one source the stand-in gets, it renders
// the source frame into the display frame size (the worker's settings), keeping the picture's aspect.
using System;

namespace System.Runtime.CompilerServices
{
	[AttributeUsage(AttributeTargets.Method)]
	internal sealed class ModuleInitializerAttribute : Attribute
	{
	}
}

namespace MedullaEngine.Media
{
	public class SplitscreenRenderOperator : IProcessingPerformer
	{
		/// <summary>The engine's class id of the operator (MediaCLSID.SplitscreenRenderVideoCpuFrameOperator).</summary>
		public static readonly Guid Clsid = new Guid("476088fa-9e63-4627-a60b-93426aac4b95");

		/// <summary>The engine registers its media classes when it is loaded.</summary>
		[System.Runtime.CompilerServices.ModuleInitializer]
		internal static void RegisterClasses()
		{
			ClassRegistry.Register(Clsid, () => new SplitscreenRenderOperator());
		}

		/// <summary>Performs one source frame of a processing task: renders it at the display frame size of the settings.</summary>
		public object Perform(object source, ValueSet settings)
		{
			FFmpegVideoCpuFrame frame = source as FFmpegVideoCpuFrame;
			if (frame == null)
			{
				return null;
			}
			int width, height;
			ReadFrameSize(settings, out width, out height);
			return Render(frame, width, height);
		}

		/// <summary>Id of the worker setting that holds the display frame size (two 32-bit numbers: width, height).</summary>
		public static readonly Guid VideoFrameSizeKey = new Guid("3a51c0d2-8e47-4b96-a1f3-5d2c7e9b0f64");

		/// <summary>Value type of the display frame size (width, height as 32-bit numbers).</summary>
		public static readonly Guid FrameSizeType = new Guid("3a51c0d2-8e47-4b96-a1f3-5d2c7e9b0f65");

		public static void WriteFrameSize(ValueSet settings, int width, int height)
		{
			byte[] data = new byte[8];
			BitConverter.GetBytes(width).CopyTo(data, 0);
			BitConverter.GetBytes(height).CopyTo(data, 4);
			settings.SetData(VideoFrameSizeKey, FrameSizeType, data);
		}

		public static void ReadFrameSize(ValueSet settings, out int width, out int height)
		{
			byte[] data = settings == null ? null : settings.GetData(VideoFrameSizeKey, FrameSizeType);
			width = data == null ? 0 : BitConverter.ToInt32(data, 0);
			height = data == null ? 0 : BitConverter.ToInt32(data, 4);
		}

		/// <summary>Renders a frame (BGRA or BGR) into a BGRA frame that fits into width x height (0: the frame's size).</summary>
		public static FFmpegVideoCpuFrame Render(FFmpegVideoCpuFrame source, int width, int height)
		{
			int sw = source.Width, sh = source.Height, sbpp = source.BytesPerPixel;
			int dw = sw, dh = sh;
			if (width > 0 && height > 0)
			{
				double scale = Math.Min((double)width / sw, (double)height / sh);
				dw = Math.Max(1, (int)(sw * scale + 0.5));
				dh = Math.Max(1, (int)(sh * scale + 0.5));
			}
			byte[] src = source.Data;
			byte[] dst = new byte[dw * dh * 4];
			for (int y = 0; y < dh; y++)
			{
				int sy = (int)((long)y * sh / dh);
				for (int x = 0; x < dw; x++)
				{
					int sx = (int)((long)x * sw / dw);
					int s = (sy * sw + sx) * sbpp;
					int d = (y * dw + x) * 4;
					dst[d] = src[s];
					dst[d + 1] = src[s + 1];
					dst[d + 2] = src[s + 2];
					dst[d + 3] = sbpp == 4 ? src[s + 3] : (byte)255;
				}
			}
			FFmpegVideoCpuFrame result = new FFmpegVideoCpuFrame(null, source.Index, dw, dh, 4, dst);
			result.Interlaced = source.Interlaced && dh == sh;
			result.TopFieldFirst = source.TopFieldFirst;
			result.SetTiming(source.RateNum, source.RateDen);
			return result;
		}
	}
}

// Stand-in for the native Medulla engine (C++), the part of it that melveLia.MedullaClr.MediaClr reaches: compiled
// into it. It replaces (1) the engine's COM interfaces of media objects, which MediaClr's code uses as managed COM
// interfaces (IMedia, IMediaStream, IMediaSettings, IMediaFrame, IMediaVideoCpuFrameDecoder and the COM IValueSet; public,
// in melveLia.MedullaClr.MediaClr, which MedullaMedia.cs and the parts above it import), and (2) the native pointee types
// that it holds through pointers (IObjectLock, IStack, the keyframe editors, the scene detector). The objects behind
// the interfaces are the engine stand-in's FFmpeg media objects (stubs/Medulla/Engine/Media).
using System;
using System.Runtime.InteropServices;
using MedullaEngine.Media;

namespace melveLia.MedullaClr.MediaClr
{
	/// <summary>Settings of a media object: its properties as a value set.</summary>
	[ComImport, Guid("6d7c4c2a-55f1-4b8e-9a0e-3f1c2b7d9e01"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMediaSettings
	{
		void GetValueSet([MarshalAs(UnmanagedType.IUnknown)] out object valueSet);
	}

	/// <summary>An opened media (file).</summary>
	[ComImport, Guid("6d7c4c2a-55f1-4b8e-9a0e-3f1c2b7d9e02"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMedia : IMediaSettings
	{
	}

	/// <summary>A video or audio stream of a media.</summary>
	[ComImport, Guid("6d7c4c2a-55f1-4b8e-9a0e-3f1c2b7d9e03"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMediaStream : IMediaSettings
	{
	}

	/// <summary>A decoded media frame.</summary>
	[ComImport, Guid("6d7c4c2a-55f1-4b8e-9a0e-3f1c2b7d9e04"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMediaFrame : IMediaSettings
	{
	}

	/// <summary>Decoder of the video frames of a stream into CPU memory.</summary>
	[ComImport, Guid("6d7c4c2a-55f1-4b8e-9a0e-3f1c2b7d9e05"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMediaVideoCpuFrameDecoder
	{
	}

	/// <summary>The engine's value set as a COM object (the settings of a media object).</summary>
	[ComImport, Guid("6d7c4c2a-55f1-4b8e-9a0e-3f1c2b7d9e06"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IValueSet
	{
	}
}

namespace melveLia.Medulla
{
	/// <summary>Native lock of a media frame's memory: holds the locked engine frame (GCHandle).</summary>
	internal unsafe struct IObjectLock
	{
		private IntPtr mFrame;

		public static IObjectLock* New(FFmpegVideoCpuFrame frame)
		{
			IObjectLock* p = (IObjectLock*)Marshal.AllocHGlobal(sizeof(IObjectLock));
			frame.Lock();
			p->mFrame = GCHandle.ToIntPtr(GCHandle.Alloc(frame));
			return p;
		}

		public void Unlock()
		{
			GCHandle h = GCHandle.FromIntPtr(mFrame);
			((FFmpegVideoCpuFrame)h.Target).Unlock();
			h.Free();
			mFrame = IntPtr.Zero;
		}

		public static void Delete(IObjectLock* p)
		{
			if (p->mFrame != IntPtr.Zero)
			{
				p->Unlock();
			}
			Marshal.FreeHGlobal((IntPtr)p);
		}
	}

	/// <summary>Native stack of engine objects (scene list of a scene detector).</summary>
	internal struct IStack
	{
		private IntPtr mStack;
	}
}

namespace melveLia.Medulla.Media
{
	/// <summary>Native keyframe editor at an instant (not created by the stand-in).</summary>
	internal struct IMediaKeyframeInstantEditor
	{
		private IntPtr mEditor;
	}

	/// <summary>Native keyframe editor over a time range (not created by the stand-in).</summary>
	internal struct IMediaKeyframeTimeBoundsEditor
	{
		private IntPtr mEditor;
	}

	/// <summary>Native asynchronous scene detector (not created by the stand-in).</summary>
	internal struct IMediaAsyncSceneDetector
	{
		private IntPtr mDetector;
	}
}

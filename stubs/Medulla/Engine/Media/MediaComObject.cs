// Stand-in for the native Medulla engine (C++): the COM identity of its media objects (media, streams, decoders, frames,
// their settings value sets). Replaces the engine's C++ IUnknown implementation. The project's code releases these objects
// with Marshal.ReleaseComObject, so each engine object here is a real COM object: a small native block
// [vtable, GCHandle] whose vtable is IUnknown (QueryInterface answers with the object itself, AddRef/Release count, the
// last Release frees it) followed by IMediaSettings.GetValueSet. MediaComObject.FromUnknown finds the engine object again.
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace MedullaEngine.Media
{
	/// <summary>Base of the engine's media COM objects.</summary>
	public abstract class MediaComObject
	{
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int QueryInterfaceFn(IntPtr self, ref Guid iid, out IntPtr ppv);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate uint RefCountFn(IntPtr self);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate int GetValueSetFn(IntPtr self, out IntPtr ppv);

		private static readonly QueryInterfaceFn sQueryInterface = QueryInterfaceImpl;
		private static readonly RefCountFn sAddRef = AddRefImpl;
		private static readonly RefCountFn sRelease = ReleaseImpl;
		private static readonly GetValueSetFn sGetValueSet = GetValueSetImpl;
		private static readonly IntPtr sVtbl = CreateVtbl();

		private const int E_POINTER = unchecked((int)0x80004003);
		private const int E_NOINTERFACE = unchecked((int)0x80004002);

		private readonly object mComLock = new object();
		private IntPtr mUnknown;
		private GCHandle mSelf;
		private int mRefs;

		private static IntPtr CreateVtbl()
		{
			IntPtr vtbl = Marshal.AllocHGlobal(4 * IntPtr.Size);
			Marshal.WriteIntPtr(vtbl, 0 * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(sQueryInterface));
			Marshal.WriteIntPtr(vtbl, 1 * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(sAddRef));
			Marshal.WriteIntPtr(vtbl, 2 * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(sRelease));
			Marshal.WriteIntPtr(vtbl, 3 * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(sGetValueSet));
			return vtbl;
		}

		/// <summary>The settings of this object (media/stream/frame properties). Null if it has none.</summary>
		public virtual ValueSet Values
		{
			get { return null; }
		}

		/// <summary>A new counted IUnknown pointer to this object (the caller releases it).</summary>
		public IntPtr NewReference()
		{
			lock (mComLock)
			{
				if (mUnknown == IntPtr.Zero)
				{
					mSelf = GCHandle.Alloc(this);
					mUnknown = Marshal.AllocHGlobal(2 * IntPtr.Size);
					Marshal.WriteIntPtr(mUnknown, 0, sVtbl);
					Marshal.WriteIntPtr(mUnknown, IntPtr.Size, GCHandle.ToIntPtr(mSelf));
				}
				mRefs++;
				return mUnknown;
			}
		}

		/// <summary>A runtime callable wrapper (RCW) of this object, as the engine hands it out.</summary>
		public object ToComObject()
		{
			IntPtr unk = NewReference();
			try
			{
				return Marshal.GetObjectForIUnknown(unk);
			}
			finally
			{
				Marshal.Release(unk);
			}
		}

		/// <summary>The engine object behind an IUnknown pointer of this engine, or null.</summary>
		public static MediaComObject FromUnknown(IntPtr unk)
		{
			if (unk == IntPtr.Zero || Marshal.ReadIntPtr(unk) != sVtbl)
			{
				return null;
			}
			return (MediaComObject)GCHandle.FromIntPtr(Marshal.ReadIntPtr(unk, IntPtr.Size)).Target;
		}

		/// <summary>The engine object behind a COM wrapper (RCW), or null.</summary>
		public static MediaComObject FromComObject(object rcw)
		{
			if (rcw == null)
			{
				return null;
			}
			if (rcw is MediaComObject)
			{
				return (MediaComObject)rcw;
			}
			IntPtr unk = Marshal.GetIUnknownForObject(rcw);
			try
			{
				return FromUnknown(unk);
			}
			finally
			{
				Marshal.Release(unk);
			}
		}

		/// <summary>Called when the last reference is gone (free processes, buffers).</summary>
		protected virtual void OnFinalRelease()
		{
		}

		private static MediaComObject Self(IntPtr self)
		{
			return (MediaComObject)GCHandle.FromIntPtr(Marshal.ReadIntPtr(self, IntPtr.Size)).Target;
		}

		private static int QueryInterfaceImpl(IntPtr self, ref Guid iid, out IntPtr ppv)
		{
			ppv = IntPtr.Zero;
			if (self == IntPtr.Zero)
			{
				return E_POINTER;
			}
			ppv = Self(self).NewReference();
			return 0;
		}

		private static uint AddRefImpl(IntPtr self)
		{
			MediaComObject o = Self(self);
			lock (o.mComLock)
			{
				return (uint)(++o.mRefs);
			}
		}

		private static uint ReleaseImpl(IntPtr self)
		{
			MediaComObject o = Self(self);
			bool last = false;
			int refs;
			lock (o.mComLock)
			{
				refs = --o.mRefs;
				if (refs <= 0 && o.mUnknown != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(o.mUnknown);
					o.mUnknown = IntPtr.Zero;
					o.mSelf.Free();
					o.mRefs = 0;
					last = true;
				}
			}
			if (last)
			{
				o.OnFinalRelease();
			}
			return (uint)Math.Max(0, refs);
		}

		private static int GetValueSetImpl(IntPtr self, out IntPtr ppv)
		{
			ppv = IntPtr.Zero;
			ValueSet values = Self(self).Values;
			if (values == null)
			{
				return E_NOINTERFACE;
			}
			ppv = values.NewReference();
			return 0;
		}
	}
}

/*
 * Holds one reference to a native IUnknown: constructors AddRef the pointer they get, and Release,
 * which both dispose paths call, drops it once. Factories wrap engine-created objects or managed
 * objects' COM interfaces.
 */
using System;
using System.Runtime.InteropServices;

namespace melveLia.MedullaClr
{
	public partial class ComObject
	{
		public unsafe ComObject(IntPtr obj)
		{
			this.Object = (IUnknown*)obj;
			if (this.Object != null)
			{
				this.Object->AddRef();
			}
		}

		public static unsafe ComObject Create(Guid clsid, [MarshalAs(UnmanagedType.U1)] bool throwOnError)
		{
			ComObject result = Module1.WrapObject(MedullaEngine.ClassRegistry.Create(clsid));
			if (result == null && throwOnError)
			{
				// With throwOnError false a failed creation returns null instead of throwing.
				throw Medulla.NewExceptionHR(-2147221164, "ComObject.Create " + clsid.ToString());
			}
			return result;
		}

		internal unsafe IUnknown* Unknown
		{
			get
			{
				return this.Object;
			}
		}

		public unsafe int QueryInterface(Guid iid, ref IntPtr ppv)
		{
			if (this.Object == null)
			{
				return -2147467261;
			}
			return Marshal.QueryInterface((IntPtr)this.Object, ref iid, out ppv);
		}

		public unsafe void Release()
		{
			if (this.Object != null)
			{
				IUnknown* p = this.Object;
				// The field is cleared before the native Release, so a second call does nothing.
				this.Object = null;
				p->Release();
			}
		}

		public static ComObject FromIUnknown(object obj, Guid iid)
		{
			if (obj == null)
			{
				return null;
			}
			IntPtr unk = Marshal.GetIUnknownForObject(obj);
			try
			{
				IntPtr ppv;
				if (Marshal.QueryInterface(unk, ref iid, out ppv) != 0)
				{
					throw Medulla.NewExceptionHR(-2147467262, "ComObject.FromIUnknown");
				}
				// The new ComObject takes its own reference, so the one from QueryInterface is
				// released here; the finally releases the one from GetIUnknownForObject.
				ComObject result = new ComObject(ppv);
				Marshal.Release(ppv);
				return result;
			}
			finally
			{
				Marshal.Release(unk);
			}
		}

		public static unsafe ComObject FromIValue(object obj)
		{
			if (obj == null)
			{
				return null;
			}
			ComObject com = obj as ComObject;
			if (com != null)
			{
				return new ComObject((IntPtr)com.Object);
			}
			return ComObject.FromIUnknown(obj, new Guid("00000000-0000-0000-C000-000000000046"));
		}

		private void DisposeManaged()
		{
			this.Release();
		}

		private void ReleaseUnmanaged()
		{
			this.Release();
		}
	}
}

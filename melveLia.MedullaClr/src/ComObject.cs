/*
 * Owns one raw IUnknown pointer and hands it to .NET code as a runtime callable wrapper. Disposal
 * calls DisposeManaged or ReleaseUnmanaged, depending on whether it runs from Dispose or from a
 * finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace melveLia.MedullaClr
{
	public partial class ComObject : IDisposable
	{
		private unsafe IUnknown* Object;

		public static ComObject Create(Guid clsid)
		{
			return ComObject.Create(clsid, true);
		}

		public unsafe object GetWrapperObject()
		{
			// Throws NullReferenceException before a null pointer is ever marshalled.
			if (this.Object == null)
			{
				throw new NullReferenceException("Object");
			}
			IntPtr pUnk = new IntPtr((void*)this.Object);
			return Marshal.GetObjectForIUnknown(pUnk);
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.DisposeManaged();
			}
			else
			{
				this.ReleaseUnmanaged();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

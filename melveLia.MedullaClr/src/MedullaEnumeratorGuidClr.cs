/*
 * Wraps a native GUID enumerator as IEnumerator<Guid>. Both Current properties read through
 * GetCurrent, and Dispose follows the shared split between the managed path and the finalizer
 * path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using melveLia.Medulla;

namespace melveLia.MedullaClr
{
	public partial class MedullaEnumeratorGuidClr : IEnumerator<Guid>, IDisposable
	{
		private unsafe IEnumeratorGUID* mEnum;

		/// <summary>
		/// The non-generic form returns the same GUID, boxed as an object.
		/// </summary>
		object IEnumerator.Current
		{
			get
			{
				return this.GetCurrent();
			}
		}

		public virtual Guid Current
		{
			get
			{
				return this.GetCurrent();
			}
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

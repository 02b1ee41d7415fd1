/*
 * Wraps a native GUID enumerator. The constructor takes over one reference, the calls forward to
 * it, and disposal releases that reference once.
 */
using System;
using melveLia.Medulla;

namespace melveLia.MedullaClr
{
	public partial class MedullaEnumeratorGuidClr
	{
		/// <summary>Takes over one reference of a native enumerator.</summary>
		internal unsafe MedullaEnumeratorGuidClr(IEnumeratorGUID* enumerator)
		{
			this.mEnum = enumerator;
		}

		public unsafe Guid GetCurrent()
		{
			return this.mEnum->GetCurrent();
		}

		public virtual unsafe bool MoveNext()
		{
			return this.mEnum->MoveNext();
		}

		public virtual unsafe void Reset()
		{
			this.mEnum->Reset();
		}

		private void DisposeManaged()
		{
			this.ReleaseUnmanaged();
		}

		private unsafe void ReleaseUnmanaged()
		{
			// The null check and the reset to null make a second release call do nothing.
			if (this.mEnum != null)
			{
				((IUnknown*)this.mEnum)->Release();
				this.mEnum = null;
			}
		}
	}
}

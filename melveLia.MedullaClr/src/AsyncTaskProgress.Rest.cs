/*
 * Holds the status, progress and abort interfaces queried from a native task object and exposes
 * them to managed code; InternalObtain replaces any held interfaces and InternalRelease releases
 * each non-null one and clears it.
 */
using System;
using System.Runtime.InteropServices;
using melveLia.Medulla;

namespace melveLia.MedullaClr
{
	public partial class AsyncTaskProgress
	{
		public unsafe AsyncTaskProgress(IntPtr obj)
			: this((IUnknown*)obj)
		{
		}

		private unsafe void InternalObtain(IUnknown* obj)
		{
			// Releasing first lets InternalObtain run again without leaking earlier interfaces; a
			// null obj leaves all three fields null.
			this.InternalRelease();
			if (obj == null)
			{
				return;
			}
			this.mAbortable = obj->QueryInterface<ITaskAbortable>(typeof(MedullaEngine.ITaskAbortable));
			this.mStatus = obj->QueryInterface<ITaskStatus>(typeof(MedullaEngine.ITaskStatus));
			this.mProgressable = obj->QueryInterface<ITaskProgressable>(typeof(MedullaEngine.ITaskProgressable));
		}

		private unsafe void InternalRelease()
		{
			if (this.mAbortable != null)
			{
				((IUnknown*)this.mAbortable)->Release();
				this.mAbortable = null;
			}
			if (this.mStatus != null)
			{
				((IUnknown*)this.mStatus)->Release();
				this.mStatus = null;
			}
			if (this.mProgressable != null)
			{
				((IUnknown*)this.mProgressable)->Release();
				this.mProgressable = null;
			}
		}

		public virtual unsafe bool Pending
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.mStatus != null && this.mStatus->IsPending();
			}
		}

		public virtual unsafe void GetProgress(out long current, out long maximum)
		{
			if (this.mProgressable == null)
			{
				// Without a progress interface both outputs are 0, so callers see 0 of 0.
				current = 0L;
				maximum = 0L;
				return;
			}
			this.mProgressable->GetProgress(out current, out maximum);
		}
	}
}

/*
 * Wraps up to three native task interfaces (abort, status and progress), taken from one IUnknown,
 * and exposes them through IAsyncProgress. The internal constructor fills them through
 * InternalObtain, while the public constructor leaves all three null. Release, Dispose and the
 * finalizer path all end in InternalRelease.
 */
using System;
using System.Runtime.InteropServices;
using melveLia.Medulla;

namespace melveLia.MedullaClr
{
	public partial class AsyncTaskProgress : IAsyncProgress, IDisposable
	{
		private unsafe ITaskAbortable* mAbortable;

		private unsafe ITaskStatus* mStatus;

		private unsafe ITaskProgressable* mProgressable;

		internal unsafe AsyncTaskProgress(IUnknown* obj)
		{
			this.mAbortable = null;
			this.mStatus = null;
			this.mProgressable = null;
			this.InternalObtain(obj);
		}

		public unsafe AsyncTaskProgress()
		{
			this.mAbortable = null;
			this.mStatus = null;
			this.mProgressable = null;
		}

		private AsyncTaskProgress(AsyncTaskProgress other)
		{
		}

		private void DisposeManaged()
		{
			this.InternalRelease();
		}

		private void ReleaseUnmanaged()
		{
			this.InternalRelease();
		}

		public void Release()
		{
			this.InternalRelease();
		}

		/// <summary>
		/// True only when InternalObtain found a progress interface; the abort and status pointers
		/// have no effect on the result.
		/// </summary>
		public virtual unsafe bool Assessable
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.mProgressable != null;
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

/*
 * Managed change tracker. TouchModified bumps a counter, forwards the touch to an optional parent
 * tracker, and raises ProperyChanged unless notifications are suspended. DisableEvents and
 * EnableEvents adjust a suspend depth, and events fire again only when that depth is back at zero.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace melveLia.MedullaClr
{
	public class ModifiedService : IModifiedServiceClr
	{
		private uint mCounter;

		private IModifiedServiceClr mInheritModified;

		/// <summary>
		/// Counts nested DisableEvents calls; events fire only while it is zero. For example, two
		/// Disable calls need two Enable calls before events fire again.
		/// </summary>
		private int mDisableNotifyCount;

		private EventHandler mProperyChanged;

		protected ModifiedService()
		{
			this.mCounter = 0U;
			this.mDisableNotifyCount = 0;
		}

		private void DisposeManaged()
		{
		}

		private void ReleaseUnmanaged()
		{
		}

		public event EventHandler ProperyChanged
		{
			// The synchronized accessors lock the instance, so a subscribe and an unsubscribe
			// running at the same time cannot lose a delegate.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.mProperyChanged = (EventHandler)Delegate.Combine(this.mProperyChanged, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.mProperyChanged = (EventHandler)Delegate.Remove(this.mProperyChanged, value);
			}
		}

		public void OnProperyChanged(EventArgs e)
		{
			// Copies the delegate to a local, so an unsubscribe between the null check and the
			// call cannot lead to invoking null.
			EventHandler handler = this.mProperyChanged;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		public static ModifiedService Create(IModifiedServiceClr inheritModified)
		{
			ModifiedService modifiedService = new ModifiedService();
			modifiedService.mInheritModified = inheritModified;
			return modifiedService;
		}

		public static ModifiedService Create()
		{
			return new ModifiedService();
		}

		public virtual uint ModifiedCounter
		{
			[DebuggerStepThrough]
			get
			{
				return this.mCounter;
			}
		}

		public virtual void TouchModified()
		{
			// The parent is touched even while events are suspended; only this object's own event
			// is skipped.
			this.mCounter += 1U;
			if (this.mInheritModified != null)
			{
				this.mInheritModified.TouchModified();
			}
			if (this.mDisableNotifyCount == 0)
			{
				this.OnProperyChanged(EventArgs.Empty);
			}
		}

		public void DisableEvents()
		{
			this.mDisableNotifyCount++;
		}

		public void EnableEvents()
		{
			this.mDisableNotifyCount--;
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

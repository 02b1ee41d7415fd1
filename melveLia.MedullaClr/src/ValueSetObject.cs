/*
 * Concrete ValueSet backed either by native interfaces (value set, modified counter and touch) or
 * by another ValueSet it inherits from. Construction only resets the fields. Create binds the
 * source and refuses to run a second time. Dispose releases the native references first and always
 * calls the base Dispose afterwards.
 */
using melveLia.Medulla;
using System;
using System.Runtime.InteropServices;

namespace melveLia.MedullaClr
{
	public partial class ValueSetObject : ValueSet
	{
		private unsafe IValueSet* mValueSet;

		private unsafe IModifiedCounter* mModifiedCounter;

		private unsafe ITouchModified* mTouchModified;

		private ValueSet mInheritValues;

		private IModifiedServiceClr mInheritModifiedService;

		private void DisposeManaged()
		{
			this.InternalRelease();
		}

		private void ReleaseUnmanaged()
		{
			this.InternalRelease();
		}

		public unsafe ValueSetObject(ValueSet inheritValues)
		{
			// The success flag lets finally call base.Dispose(true) only when the body threw, for
			// example when inheritValues is null.
			bool success = false;
			try
			{
				this.mValueSet = null;
				this.mModifiedCounter = null;
				this.mTouchModified = null;
				this.mInheritValues = inheritValues;
				this.mInheritModifiedService = null;
				if (inheritValues == null)
				{
					throw Medulla.NewExceptionHR(-2147024809, "inheritValues");
				}
				success = true;
			}
			finally
			{
				if (success == false)
				{
					base.Dispose(true);
				}
			}
		}

		public unsafe ValueSetObject()
		{
			bool success = false;
			try
			{
				this.mValueSet = null;
				this.mModifiedCounter = null;
				this.mTouchModified = null;
				this.mInheritValues = null;
				this.mInheritModifiedService = null;
				success = true;
			}
			finally
			{
				if (success == false)
				{
					base.Dispose(true);
				}
			}
		}

		public unsafe void Create(ValueSet inheritValues)
		{
			if (inheritValues == null)
			{
				throw Medulla.NewExceptionHR(-2147024809, "inheritValues");
			}
			// Any existing parent or native pointer counts as already created, so a second Create
			// throws instead of replacing the state.
			if (this.mInheritValues != null || this.mValueSet != null || this.mModifiedCounter != null || this.mTouchModified != null)
			{
				throw Medulla.NewExceptionHR(-2147024891, "Already created");
			}
			this.mInheritValues = inheritValues;
		}

		public void Create()
		{
			// Casting null selects the overload that takes a modified service, with no parent
			// tracker given.
			this.Create((IModifiedServiceClr)null);
		}

		public unsafe ComObject ToComObject()
		{
			// Only a native set can be wrapped; an object bound only to inherited values throws
			// here.
			if (this.mValueSet == null)
			{
				throw Medulla.NewExceptionHR(-2147024891, "not created");
			}
			return Module1.WrapComObject((IUnknown*)this.mValueSet);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Contains(Guid id)
		{
			return this.Contains(id, Guid.Empty);
		}

		public unsafe override void DebugPrint(int indent)
		{
			// Hands printing to the parent set when one is bound. Otherwise it passes the native
			// set and the indent to Module1.OwnerValueSetDebugInfo.
			if (this.mInheritValues != null)
			{
				this.mInheritValues.DebugPrint(indent);
				return;
			}
			Module1.OwnerValueSetDebugInfo(this.mValueSet, 0L, indent);
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// The try/finally makes base.Dispose run even when the release step throws.
				try
				{
					this.DisposeManaged();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.ReleaseUnmanaged();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}

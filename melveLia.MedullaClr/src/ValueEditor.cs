/*
 * Managed editor for a single native value that has a modified counter. The Contains helpers test
 * the stored value's type against a MedullaValueType constant. A bool has no type of its own and
 * is stored as SINT8.
 */
using System;
using System.Runtime.InteropServices;
using melveLia.Medulla;

namespace melveLia.MedullaClr
{
	public partial class ValueEditor : IValueEditorService, IDisposable
	{
		private unsafe IValueEditor* Object;

		private unsafe IModifiedCounter* ModifiedCounter;

		public unsafe ValueEditor()
		{
			this.Object = null;
			this.ModifiedCounter = null;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsSINT8()
		{
			return this.Contains(MedullaValueType.SINT8);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsSINT16()
		{
			return this.Contains(MedullaValueType.SINT16);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsSINT32()
		{
			return this.Contains(MedullaValueType.SINT32);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsSINT64()
		{
			return this.Contains(MedullaValueType.SINT64);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsFLOAT32()
		{
			return this.Contains(MedullaValueType.FLOAT32);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsFLOAT64()
		{
			return this.Contains(MedullaValueType.FLOAT64);
		}

		/// <summary>
		/// A bool counts as present whenever an SINT8 is stored, so any SINT8 value passes, not
		/// only one written by SetBool.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsBool()
		{
			return this.ContainsSINT8();
		}

		/// <summary>
		/// Writes 1 for true and 0 for false.
		/// </summary>
		public void SetBool([MarshalAs(UnmanagedType.U1)] bool value)
		{
			if (value)
			{
				this.SetSINT8(1);
				return;
			}
			this.SetSINT8(0);
		}

		/// <summary>
		/// Any nonzero SINT8 reads as true, for example -1 or 5; only 0 reads as false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetBool()
		{
			return this.GetSINT8() != 0;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsGuid()
		{
			return this.Contains(MedullaValueType.GUID);
		}

		/// <summary>
		/// Returns Guid.Empty without reading when Valid is false. An invalid value and a stored
		/// empty GUID therefore look the same to the caller.
		/// </summary>
		public Guid GetValidGuid()
		{
			if (this.Valid)
			{
				return this.GetGuid();
			}
			return Guid.Empty;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsString()
		{
			return this.Contains(MedullaValueType.UniString);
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

/*
 * Abstract keyed store of typed values with change tracking. Derived classes supply the storage
 * through the abstract Contains, GetData, SetData and serialization members. This class adds typed
 * helpers that pair a key with a MedullaValueType constant, store bools as SINT8, and keep the
 * name under Medulla.ValueKey_Name. The optional lookups return null, and DebugPrint does nothing,
 * unless a derived class overrides them.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace melveLia.MedullaClr
{
	public abstract partial class ValueSet : IModifiedServiceClr
	{
		public abstract uint ModifiedCounter { [DebuggerStepThrough] get; }

		public abstract Guid Type { [DebuggerStepThrough] get; }

		public abstract int Count { [DebuggerStepThrough] get; }

		public abstract void TouchModified();

		[return: MarshalAs(UnmanagedType.U1)]
		public abstract bool Contains(Guid id, Guid dataType);

		public abstract void Remove(Guid id);

		public abstract int GetData(Guid id, Guid dataType, IntPtr data, int size);

		public abstract void SetData(Guid id, Guid dataType, IntPtr data, int size);

		public abstract void SetValueSet(Guid id, ValueSet vs);

		public abstract void SetValue(Guid id, ComObject vs);

		public abstract void SerializeValue(MedullaSerialization writer);

		public abstract void DeserializeValue(MedullaSerialization reader);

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

		/// <summary>
		/// The base versions of these lookups return null, so callers must handle null when a
		/// derived class does not override them.
		/// </summary>
		public virtual MedullaEnumeratorGuidClr GetEnumeratorGuid()
		{
			return null;
		}

		public virtual ValueSet GetValueSet(Guid id)
		{
			return null;
		}

		public virtual ComObject GetValue(Guid id)
		{
			return null;
		}

		public virtual Guid[] GetKeys()
		{
			return null;
		}

		public virtual void DebugPrint(int indent)
		{
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsSINT8(Guid id)
		{
			return this.Contains(id, MedullaValueType.SINT8);
		}

		/// <summary>
		/// Writes only when overwrite is true or no SINT8 is stored under id. For example,
		/// overwrite false with an existing SINT8 leaves that value unchanged.
		/// </summary>
		public void SetSINT8_Overwrite(Guid id, sbyte value, [MarshalAs(UnmanagedType.U1)] bool overwrite)
		{
			if (overwrite || !this.ContainsSINT8(id))
			{
				this.SetSINT8(id, value);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsSINT16(Guid id)
		{
			return this.Contains(id, MedullaValueType.SINT16);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsSINT32(Guid id)
		{
			return this.Contains(id, MedullaValueType.SINT32);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsSINT64(Guid id)
		{
			return this.Contains(id, MedullaValueType.SINT64);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsFLOAT32(Guid id)
		{
			return this.Contains(id, MedullaValueType.FLOAT32);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsFLOAT64(Guid id)
		{
			return this.Contains(id, MedullaValueType.FLOAT64);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsBool(Guid id)
		{
			// Uses the same test as ContainsSINT8, because bools are stored as SINT8.
			return this.ContainsSINT8(id);
		}

		/// <summary>
		/// Maps true to 1 and false to 0 before storing.
		/// </summary>
		public void SetBool(Guid id, [MarshalAs(UnmanagedType.U1)] bool value)
		{
			sbyte value2;
			if (value)
			{
				value2 = 1;
			}
			else
			{
				value2 = 0;
			}
			this.SetSINT8(id, value2);
		}

		/// <summary>
		/// The guard is ContainsBool, so an existing SINT8 from any writer also blocks the write
		/// when overwrite is false.
		/// </summary>
		public void SetBool_Overwrite(Guid id, [MarshalAs(UnmanagedType.U1)] bool value, [MarshalAs(UnmanagedType.U1)] bool overwrite)
		{
			if (overwrite || !this.ContainsBool(id))
			{
				this.SetBool(id, value);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetBool(Guid id)
		{
			// Any nonzero value reads as true; for example, a stored -3 gives true.
			return this.GetSINT8(id) != 0;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsGuid(Guid id)
		{
			return this.Contains(id, MedullaValueType.GUID);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsString(Guid id)
		{
			return this.Contains(id, MedullaValueType.UniString);
		}

		/// <summary>
		/// The name helpers fix the key to Medulla.ValueKey_Name, so the name is an ordinary string
		/// entry that Remove or SetString with that key also affects.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool ContainsStringName()
		{
			return this.ContainsString(Medulla.ValueKey_Name);
		}

		public void SetStringName(string value)
		{
			this.SetString(Medulla.ValueKey_Name, value);
		}

		public string GetStringName()
		{
			return this.GetString(Medulla.ValueKey_Name);
		}

		public ValueSet()
		{
		}

		private void ReleaseUnmanaged()
		{
		}

		private void DisposeManaged()
		{
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

/*
 * Typed accessors built on the untyped SetData and GetData of a value set. Each passes the address
 * of a local, or of pinned string characters, together with the value's size in bytes. Getters
 * start from 0, 0.0 or Guid.Empty, so the value reads as that default when GetData writes nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace melveLia.MedullaClr
{
	public abstract partial class ValueSet : IDisposable
	{
		public unsafe void SetSINT8(Guid id, sbyte value)
		{
			this.SetData(id, MedullaValueType.SINT8, new IntPtr(&value), 1);
		}

		public unsafe sbyte GetSINT8(Guid id)
		{
			sbyte value = 0;
			this.GetData(id, MedullaValueType.SINT8, new IntPtr(&value), 1);
			return value;
		}

		public unsafe void SetSINT32(Guid id, int value)
		{
			this.SetData(id, MedullaValueType.SINT32, new IntPtr(&value), 4);
		}

		public unsafe int GetSINT32(Guid id)
		{
			int value = 0;
			this.GetData(id, MedullaValueType.SINT32, new IntPtr(&value), 4);
			return value;
		}

		public unsafe void SetFLOAT64(Guid id, double value)
		{
			this.SetData(id, MedullaValueType.FLOAT64, new IntPtr(&value), 8);
		}

		public unsafe double GetFLOAT64(Guid id)
		{
			double value = 0.0;
			this.GetData(id, MedullaValueType.FLOAT64, new IntPtr(&value), 8);
			return value;
		}

		public unsafe void SetGuid(Guid id, Guid value)
		{
			this.SetData(id, MedullaValueType.GUID, new IntPtr(&value), 16);
		}

		public unsafe Guid GetGuid(Guid id)
		{
			Guid value = Guid.Empty;
			this.GetData(id, MedullaValueType.GUID, new IntPtr(&value), 16);
			return value;
		}

		public unsafe void SetString(Guid id, string value)
		{
			if (value == null)
			{
				value = string.Empty;
			}
			fixed (char* text = value)
			{
				// Strings are stored as UTF-16 at two bytes per char, so "ab" takes 4 bytes.
				this.SetData(id, MedullaValueType.UniString, new IntPtr(text), value.Length * 2);
			}
		}

		public unsafe string GetString(Guid id)
		{
			// The first call passes no buffer and only asks for the size. A negative size means
			// there is no string value, which reads as null.
			int size = this.GetData(id, MedullaValueType.UniString, IntPtr.Zero, 0);
			if (size < 0)
			{
				return null;
			}
			// For example, a size of 6 bytes gives a 3-char buffer.
			char[] text = new char[size / 2];
			fixed (char* buffer = text)
			{
				this.GetData(id, MedullaValueType.UniString, new IntPtr(buffer), text.Length * 2);
			}
			return new string(text);
		}
	}
}

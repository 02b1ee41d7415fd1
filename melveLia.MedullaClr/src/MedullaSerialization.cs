/*
 * Wraps a native value serializer and offers static helpers that move value sets to and from bytes
 * or COM objects. Saving runs writer, SerializeValue, CommitFinished, SaveToObject and then
 * optionally ToBytes. Loading runs bytes, StreamFromBytes, the reader, an empty ValueSetObject and
 * then DeserializeValue.
 */
using System;
using System.Runtime.InteropServices;
using melveLia.Medulla;

namespace melveLia.MedullaClr
{
	public partial class MedullaSerialization : IDisposable
	{
		internal unsafe IValueSerializer* mValueSerializer;

		public unsafe MedullaSerialization()
		{
			this.mValueSerializer = null;
		}

		public byte[] SaveToBytes()
		{
			return MedullaSerialization.ToBytes(this.SaveToObject());
		}

		public static MedullaSerialization BinaryLoadFromObject(byte[] data)
		{
			return MedullaSerialization.BinaryLoadFromObject(MedullaSerialization.StreamFromBytes(data));
		}

		/// <summary>
		/// A null vs throws before any writer is made. CommitFinished is called only after
		/// SerializeValue returns and before SaveToObject, and this order must be kept.
		/// </summary>
		public static ComObject SaveValueSetAsObject(ValueSet vs)
		{
			if (vs == null)
			{
				throw new NullReferenceException("vs");
			}
			MedullaSerialization writer = MedullaSerialization.CreateBinaryWriter();
			vs.SerializeValue(writer);
			writer.CommitFinished();
			return writer.SaveToObject();
		}

		public static byte[] SaveValueSetAsBytes(ValueSet vs)
		{
			return MedullaSerialization.ToBytes(MedullaSerialization.SaveValueSetAsObject(vs));
		}

		public static ValueSet LoadValueSet(byte[] data)
		{
			return MedullaSerialization.LoadValueSet(MedullaSerialization.StreamFromBytes(data));
		}

		/// <summary>
		/// A null obj throws. The target set is created empty first, so DeserializeValue fills a
		/// fresh set rather than an existing one.
		/// </summary>
		public static ValueSet LoadValueSet(ComObject obj)
		{
			if (obj == null)
			{
				throw new NullReferenceException("obj");
			}
			MedullaSerialization medullaSerialization = MedullaSerialization.BinaryLoadFromObject(obj);
			ValueSetObject valueSetObject = new ValueSetObject();
			valueSetObject.Create();
			valueSetObject.DeserializeValue(medullaSerialization);
			return valueSetObject;
		}

		/// <summary>
		/// Throws when no serializer is attached. Otherwise the same native pointer is wrapped in a
		/// new ComObject on every call.
		/// </summary>
		public unsafe ComObject ObtainSerializer()
		{
			if (this.mValueSerializer == null)
			{
				throw new NullReferenceException();
			}
			IntPtr ptr = new IntPtr((void*)this.mValueSerializer);
			return new ComObject(ptr);
		}

		public ValueSetObject ObtainMetas()
		{
			return new ValueSetObject(this.ObtainMetaObject());
		}

		public ValueSetObject ObtainElements()
		{
			return new ValueSetObject(this.ObtainElementObject());
		}

		/// <summary>
		/// Turns a false result from OpenIfExist into an exception, for callers that need the page
		/// to exist.
		/// </summary>
		public void Open(MedullaSerialization parent, Guid pageID)
		{
			if (!this.OpenIfExist(parent, pageID))
			{
				throw new Exception("MedullaSerialization: Could not find SerializationCmd_Page");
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

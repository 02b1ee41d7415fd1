/*
 * Wraps a native value serializer and moves serialized bytes into and out of data stream objects.
 * A root serialization comes from CreateBinaryWriter or BinaryLoadFromObject at level 0.
 * OpenIfExist and CreateEnum give a child that shares the parent's serializer through its own
 * reference and keeps its own page level, and every page operation passes that level. ToBytes and
 * StreamFromBytes copy the byte arrays, so the caller and the stream never share a buffer.
 */
using System;
using System.Runtime.InteropServices;
using melveLia.Medulla;

namespace melveLia.MedullaClr
{
	public partial class MedullaSerialization
	{
		/// <summary>Level of this serialization's page in the serializer's open pages (0: the root page).</summary>
		private int mLevel;

		/// <summary>
		/// Releases any serializer held before, so reusing an object does not keep the old
		/// reference. The given pointer's reference is taken over, not added.
		/// </summary>
		private unsafe void InternalObtain(IValueSerializer* serializer, int level)
		{
			this.ReleaseUnmanaged();
			this.mValueSerializer = serializer;
			this.mLevel = level;
		}

		/// <summary>
		/// Throws instead of returning null, so every page operation on an empty or released
		/// serialization fails at once.
		/// </summary>
		private unsafe IValueSerializer* Serializer
		{
			get
			{
				if (this.mValueSerializer == null)
				{
					throw new NullReferenceException("mValueSerializer");
				}
				return this.mValueSerializer;
			}
		}

		public static unsafe byte[] ToBytes(ComObject obj)
		{
			if (obj == null)
			{
				throw new NullReferenceException("obj");
			}
			MedullaEngine.DataStream stream = Native.ObjectOf(obj.Unknown) as MedullaEngine.DataStream;
			if (stream == null)
			{
				throw Medulla.NewExceptionHR(-2147467262, "not a data stream");
			}
			// Returns a copy, so changing the array does not change the stream.
			return (byte[])stream.Data.Clone();
		}

		public static unsafe ComObject StreamFromBytes(byte[] data)
		{
			if (data == null)
			{
				throw new NullReferenceException("data");
			}
			return Module1.WrapObject(new MedullaEngine.DataStream((byte[])data.Clone()));
		}

		public unsafe ComObject SaveToObject()
		{
			return Module1.WrapObject(new MedullaEngine.DataStream(this.Serializer->ToBytes()));
		}

		public static unsafe MedullaSerialization BinaryLoadFromObject(ComObject obj)
		{
			MedullaEngine.ValueSerializer serializer = MedullaEngine.ValueSerializer.CreateReader(MedullaSerialization.ToBytes(obj));
			MedullaSerialization result = new MedullaSerialization();
			result.InternalObtain(Native.New<IValueSerializer>(serializer), 0);
			return result;
		}

		public static unsafe MedullaSerialization CreateBinaryWriter()
		{
			MedullaSerialization result = new MedullaSerialization();
			result.InternalObtain(Native.New<IValueSerializer>(MedullaEngine.ValueSerializer.CreateWriter()), 0);
			return result;
		}

		/// <summary>Closes this serialization's page (an enumeration); the parent's page is current again.</summary>
		public unsafe void CommitFinished()
		{
			// The root at level 0 has no parent page, so nothing is closed there; at level 2 this
			// calls CloseAbove(1).
			if (this.mLevel > 0)
			{
				this.Serializer->CloseAbove(this.mLevel - 1);
			}
		}

		/// <summary>Finishes the current element; the next ObtainElements starts a new one.</summary>
		public unsafe void CommitContinue()
		{
			this.Serializer->Continue(this.mLevel);
		}

		public unsafe ValueSet ObtainMetaObject()
		{
			return ValueSetObject.Attach(this.Serializer->GetMetas());
		}

		public unsafe ValueSet ObtainElementObject()
		{
			return ValueSetObject.Attach(this.Serializer->GetElement());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool OpenIfExist(MedullaSerialization parent, Guid pageID)
		{
			if (parent == null)
			{
				throw new NullReferenceException("parent");
			}
			// A negative level means the page does not exist. Only on success does this object
			// take a reference of the parent's serializer.
			int level = parent.Serializer->OpenIfExist(parent.mLevel, pageID);
			if (level < 0)
			{
				return false;
			}
			((IUnknown*)parent.mValueSerializer)->AddRef();
			this.InternalObtain(parent.mValueSerializer, level);
			return true;
		}

		public unsafe void CreateEnum(MedullaSerialization writer, Guid pageID)
		{
			if (writer == null)
			{
				throw new NullReferenceException("writer");
			}
			int level = writer.Serializer->CreateEnum(writer.mLevel, pageID);
			((IUnknown*)writer.mValueSerializer)->AddRef();
			this.InternalObtain(writer.mValueSerializer, level);
		}

		public unsafe int GetCount()
		{
			return this.Serializer->GetCount(this.mLevel);
		}

		public unsafe void Select(int index)
		{
			this.Serializer->Select(this.mLevel, index);
		}

		/// <summary>Saves an engine object (a value set, ...) into a data stream that AutoLoadObject turns back into the object.</summary>
		public static unsafe ComObject AutoSaveObject(ComObject obj)
		{
			if (obj == null)
			{
				throw new NullReferenceException("obj");
			}
			MedullaEngine.ISerializableObject value = Native.ObjectOf(obj.Unknown) as MedullaEngine.ISerializableObject;
			if (value == null)
			{
				throw Medulla.NewExceptionHR(-2147467263, "object is not serializable");
			}
			return Module1.WrapObject(MedullaEngine.ValueSerializer.AutoSave(value));
		}

		public static unsafe ComObject AutoLoadObject(ComObject obj)
		{
			if (obj == null)
			{
				throw new NullReferenceException("obj");
			}
			MedullaEngine.DataStream stream = Native.ObjectOf(obj.Unknown) as MedullaEngine.DataStream;
			if (stream == null)
			{
				throw Medulla.NewExceptionHR(-2147467262, "not a data stream");
			}
			return Module1.WrapObject(MedullaEngine.ValueSerializer.AutoLoad(stream));
		}

		private void DisposeManaged()
		{
			this.ReleaseUnmanaged();
		}

		private unsafe void ReleaseUnmanaged()
		{
			if (this.mValueSerializer != null)
			{
				((IUnknown*)this.mValueSerializer)->Release();
				this.mValueSerializer = null;
			}
		}
	}
}

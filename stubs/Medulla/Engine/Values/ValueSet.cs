// Stand-in for the native Medulla engine (C++): its value set (CValueSet behind IValueSet, IModifiedCounter,
// ITouchModified). Replaces the engine's native value sets, which melveLia.MedullaClr's ValueSetObject wraps.
//
// MedullaEngine.ValueSet - how to use it (engine side):
//   var vs = new ValueSet();                         // an empty set
//   vs.SetSINT32(key, 5); vs.GetSINT32(key);         // typed values by Guid: SINT8/32, FLOAT64, Bool (SINT8),
//   vs.SetString(key, "x"); vs.SetGuid(key, g);      //   UniString (UTF-16), GUID; any other type: SetData(key, type, bytes)
//   vs.SetValueSet(key, other); vs.GetValueSet(key); // nested value sets (type ValueTypes.Container)
//   vs.SetObject(key, type, obj); vs.GetObject(key); // any engine object (a DataStream, a media object, ...)
//   vs.Contains(key, type)  (type Guid.Empty = any type), vs.Remove(key), vs.GetKeys(), vs.Count
//   vs.ModifiedCounter     // counts every change; vs.TouchModified()
// It is a COM object of the engine (MediaComObject): vs.NewReference() gives a counted IUnknown pointer,
// MediaComObject.FromUnknown/FromComObject find it again. Thread-safe (one lock per set).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using MedullaEngine.Media;

namespace MedullaEngine
{
	/// <summary>Engine objects that can write themselves into a binary stream and be re-created by class id.</summary>
	public interface ISerializableObject
	{
		Guid ClassID { get; }

		void Save(BinaryWriter writer);

		void Load(BinaryReader reader);
	}

	/// <summary>Native IModifiedCounter.</summary>
	public interface IModifiedCounter
	{
		uint ModifiedCounter { get; }
	}

	/// <summary>Native ITouchModified.</summary>
	public interface ITouchModified
	{
		void TouchModified();
	}

	/// <summary>GUID-keyed typed value bag of the engine.</summary>
	public class ValueSet : MediaComObject, IModifiedCounter, ITouchModified, ISerializableObject
	{
		/// <summary>One stored value: raw bytes of a plain type, or an object (nested set, stream, ...).</summary>
		public sealed class Value
		{
			public Guid Type;
			public byte[] Data;
			public object Object;
		}

		private readonly object mLock = new object();
		private readonly Dictionary<Guid, Value> mValues = new Dictionary<Guid, Value>();
		private readonly List<Guid> mOrder = new List<Guid>();
		private uint mModifiedCounter;

		public ValueSet()
		{
			Type = ValueTypes.Container;
		}

		/// <summary>Type of the set itself.</summary>
		public Guid Type { get; set; }

		public Guid ClassID
		{
			get { return Clsids.ValueSet; }
		}

		public uint ModifiedCounter
		{
			get { return mModifiedCounter; }
		}

		public int Count
		{
			get { lock (mLock) { return mValues.Count; } }
		}

		public void TouchModified()
		{
			mModifiedCounter++;
		}

		public Guid[] GetKeys()
		{
			lock (mLock)
			{
				return mOrder.ToArray();
			}
		}

		/// <summary>The value stored under key; null if none.</summary>
		public Value Find(Guid key)
		{
			Value v;
			lock (mLock)
			{
				return mValues.TryGetValue(key, out v) ? v : null;
			}
		}

		public bool Contains(Guid key, Guid type)
		{
			Value v = Find(key);
			return v != null && (type == Guid.Empty || v.Type == type);
		}

		public void Remove(Guid key)
		{
			lock (mLock)
			{
				if (!mValues.Remove(key))
				{
					return;
				}
				mOrder.Remove(key);
			}
			TouchModified();
		}

		private void Put(Guid key, Value v)
		{
			lock (mLock)
			{
				if (!mValues.ContainsKey(key))
				{
					mOrder.Add(key);
				}
				mValues[key] = v;
			}
			TouchModified();
		}

		public void SetData(Guid key, Guid type, byte[] data)
		{
			Put(key, new Value { Type = type, Data = (byte[])data.Clone() });
		}

		/// <summary>Bytes of a plain value of that type (Guid.Empty: any type), or null.</summary>
		public byte[] GetData(Guid key, Guid type)
		{
			Value v = Find(key);
			if (v == null || v.Data == null || (type != Guid.Empty && v.Type != type))
			{
				return null;
			}
			return v.Data;
		}

		public void SetObject(Guid key, Guid type, object obj)
		{
			Put(key, new Value { Type = type, Object = obj });
		}

		public object GetObject(Guid key)
		{
			Value v = Find(key);
			return v == null ? null : v.Object;
		}

		public void SetValueSet(Guid key, ValueSet vs)
		{
			SetObject(key, ValueTypes.Container, vs);
		}

		public ValueSet GetValueSet(Guid key)
		{
			return GetObject(key) as ValueSet;
		}

		public void SetSINT8(Guid key, sbyte v) { SetData(key, ValueTypes.SINT8, new byte[] { (byte)v }); }
		public sbyte GetSINT8(Guid key) { byte[] d = GetData(key, ValueTypes.SINT8); return d == null ? (sbyte)0 : (sbyte)d[0]; }
		public void SetBool(Guid key, bool v) { SetSINT8(key, (sbyte)(v ? 1 : 0)); }
		public bool GetBool(Guid key) { return GetSINT8(key) != 0; }
		public void SetSINT32(Guid key, int v) { SetData(key, ValueTypes.SINT32, BitConverter.GetBytes(v)); }
		public int GetSINT32(Guid key) { byte[] d = GetData(key, ValueTypes.SINT32); return d == null ? 0 : BitConverter.ToInt32(d, 0); }
		public void SetFLOAT64(Guid key, double v) { SetData(key, ValueTypes.FLOAT64, BitConverter.GetBytes(v)); }
		public double GetFLOAT64(Guid key) { byte[] d = GetData(key, ValueTypes.FLOAT64); return d == null ? 0.0 : BitConverter.ToDouble(d, 0); }
		public void SetGuid(Guid key, Guid v) { SetData(key, ValueTypes.GUID, v.ToByteArray()); }
		public Guid GetGuid(Guid key) { byte[] d = GetData(key, ValueTypes.GUID); return d == null ? Guid.Empty : new Guid(d); }
		public void SetString(Guid key, string v) { SetData(key, ValueTypes.UniString, Encoding.Unicode.GetBytes(v ?? "")); }
		public string GetString(Guid key) { byte[] d = GetData(key, ValueTypes.UniString); return d == null ? null : Encoding.Unicode.GetString(d); }

		/// <summary>Copies the values of other (its own, not inherited) into this set; nested objects are shared.</summary>
		public void CopyFrom(ValueSet other)
		{
			foreach (Guid key in other.GetKeys())
			{
				Value v;
				lock (other.mLock)
				{
					if (!other.mValues.TryGetValue(key, out v))
					{
						continue;
					}
				}
				Put(key, new Value { Type = v.Type, Data = v.Data, Object = v.Object });
			}
		}

		/// <summary>A deep copy (nested value sets copied too).</summary>
		public ValueSet Clone()
		{
			ValueSet copy = new ValueSet();
			copy.Type = Type;
			foreach (Guid key in GetKeys())
			{
				Value v;
				lock (mLock)
				{
					v = mValues[key];
				}
				ValueSet nested = v.Object as ValueSet;
				copy.Put(key, new Value { Type = v.Type, Data = v.Data, Object = nested != null ? nested.Clone() : v.Object });
			}
			return copy;
		}

		/// <summary>Makes this set's own values equal to those of other (deep copied).</summary>
		public void ReplaceWith(ValueSet other)
		{
			ValueSet copy = other.Clone();
			lock (mLock)
			{
				mValues.Clear();
				mOrder.Clear();
				foreach (Guid key in copy.GetKeys())
				{
					mOrder.Add(key);
					mValues[key] = copy.mValues[key];
				}
			}
			TouchModified();
		}

		public void Save(BinaryWriter writer)
		{
			List<KeyValuePair<Guid, Value>> items = new List<KeyValuePair<Guid, Value>>();
			lock (mLock)
			{
				foreach (Guid key in mOrder)
				{
					Value v = mValues[key];
					if (v.Data != null || v.Object is ISerializableObject)
					{
						items.Add(new KeyValuePair<Guid, Value>(key, v));
					}
				}
			}
			writer.Write(Type.ToByteArray());
			writer.Write(items.Count);
			foreach (KeyValuePair<Guid, Value> item in items)
			{
				writer.Write(item.Key.ToByteArray());
				writer.Write(item.Value.Type.ToByteArray());
				if (item.Value.Data != null)
				{
					writer.Write((byte)0);
					writer.Write(item.Value.Data.Length);
					writer.Write(item.Value.Data);
				}
				else
				{
					ISerializableObject obj = (ISerializableObject)item.Value.Object;
					writer.Write((byte)1);
					writer.Write(obj.ClassID.ToByteArray());
					obj.Save(writer);
				}
			}
		}

		public void Load(BinaryReader reader)
		{
			Type = new Guid(reader.ReadBytes(16));
			int count = reader.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				Guid key = new Guid(reader.ReadBytes(16));
				Guid type = new Guid(reader.ReadBytes(16));
				byte kind = reader.ReadByte();
				if (kind == 0)
				{
					Put(key, new Value { Type = type, Data = reader.ReadBytes(reader.ReadInt32()) });
				}
				else
				{
					Put(key, new Value { Type = type, Object = ReadObject(reader) });
				}
			}
		}

		/// <summary>Reads an object written as class id + data (see Save).</summary>
		public static object ReadObject(BinaryReader reader)
		{
			Guid clsid = new Guid(reader.ReadBytes(16));
			ISerializableObject obj = ClassRegistry.Create(clsid) as ISerializableObject;
			if (obj == null)
			{
				throw new InvalidDataException("Unknown serialized class " + clsid);
			}
			obj.Load(reader);
			return obj;
		}
	}
}

// Stand-in for the native Medulla engine (C++): the ids of its value data types and core classes, and its class
// factory (CoCreateInstance by CLSID). Replaces the engine's type/class registry. The GUIDs are those of
// melveLia.MedullaClr.MedullaValueType and MedullaCLSID (melveLia.MedullaClr), which the engine shares.
using System;
using System.Collections.Generic;

namespace MedullaEngine
{
	/// <summary>Value data types (same GUIDs as melveLia.MedullaClr.MedullaValueType).</summary>
	public static class ValueTypes
	{
		public static readonly Guid GUID = new Guid("A7667EE9-3A90-4233-B99B-8DE68A06EE5A");
		public static readonly Guid SINT32 = new Guid("524C24DD-BCBE-452A-8C66-8D0E0071EBDA");
		public static readonly Guid SINT16 = new Guid("4BAFC7DE-6DA8-4E32-8525-1DCE03A61173");
		public static readonly Guid SINT8 = new Guid("2A3D838F-4DFB-4F63-97A8-F9F51953A72E");
		public static readonly Guid SINT64 = new Guid("8DC2C7FF-0155-4523-A1DF-2E92C5B9FB5F");
		public static readonly Guid FLOAT32 = new Guid("7DB084EB-E4BE-4471-9AF8-B4839B3CB018");
		public static readonly Guid FLOAT64 = new Guid("FE562FC0-E8EF-4716-B3E2-00CC38BD9915");
		public static readonly Guid CharString = new Guid("012D8865-2985-43ED-B755-5C2EDAAFC07E");
		public static readonly Guid UniString = new Guid("5FC2151B-2DB0-4D7C-949E-DC849E7C6347");
		public static readonly Guid Container = new Guid("93601B8D-89F7-481F-A186-87D335BC567E");
		public static readonly Guid Node = new Guid("014D6174-0F9F-4D7C-B776-926AE8624FB3");
		/// <summary>An engine object stored as a value (stream, media object, ...).</summary>
		public static readonly Guid Object = new Guid("E8C0B3B5-7B7A-4F7B-9B2E-5B0D3C1A6F10");
	}

	/// <summary>Class ids of engine core classes (same GUIDs as melveLia.MedullaClr.MedullaCLSID).</summary>
	public static class Clsids
	{
		public static readonly Guid DictionaryGUID = new Guid(3498805019U, 34478, 17929, 146, 238, 239, 201, 11, 193, 252, 160);
		public static readonly Guid UnsafeDictionaryGUID = new Guid(1262887169U, 14395, 18485, 187, 140, 125, 222, 248, 201, 24, 95);
		public static readonly Guid LockableDictionaryGUID = new Guid(4069896762U, 60366, 20114, 158, 192, 180, 76, 70, 195, 115, 247);
		public static readonly Guid ValueSet = new Guid(3008367852U, 59307, 17468, 163, 190, 24, 86, 74, 223, 146, 33);
		public static readonly Guid UnsafeValueSet = new Guid(3502032965U, 18, 17038, 189, 109, 224, 11, 209, 74, 149, 180);
		public static readonly Guid LockableValueSet = new Guid(2867403378U, 13816, 18065, 149, 102, 11, 212, 228, 231, 176, 189);
		public static readonly Guid MasterBootstrap = new Guid(4010052972U, 17405, 17090, 144, 196, 95, 194, 130, 189, 139, 119);
		/// <summary>A memory data stream (serialized bytes).</summary>
		public static readonly Guid DataStream = new Guid("3C1F4E02-5A7D-4C39-8E51-2F6B9D0A7C11");
	}

	/// <summary>The engine's class factory: creates engine objects by CLSID. Other engine files register their classes.</summary>
	public static class ClassRegistry
	{
		private static readonly Dictionary<Guid, Func<object>> sFactories = new Dictionary<Guid, Func<object>>();

		static ClassRegistry()
		{
			Register(Clsids.ValueSet, () => new ValueSet());
			Register(Clsids.UnsafeValueSet, () => new ValueSet());
			Register(Clsids.LockableValueSet, () => new ValueSet());
			Register(Clsids.DictionaryGUID, () => new DictionaryGUID());
			Register(Clsids.UnsafeDictionaryGUID, () => new DictionaryGUID());
			Register(Clsids.LockableDictionaryGUID, () => new DictionaryGUID());
			Register(Clsids.MasterBootstrap, () => new MasterBootstrap());
			Register(Clsids.DataStream, () => new DataStream());
		}

		public static void Register(Guid clsid, Func<object> factory)
		{
			lock (sFactories)
			{
				sFactories[clsid] = factory;
			}
		}

		/// <summary>A new object of that class, or null if the class is unknown.</summary>
		public static object Create(Guid clsid)
		{
			Func<object> f;
			lock (sFactories)
			{
				if (!sFactories.TryGetValue(clsid, out f))
				{
					return null;
				}
			}
			return f();
		}
	}

	/// <summary>A memory data stream (native IMemoryStream): the bytes of a serialization.</summary>
	public class DataStream : Media.MediaComObject, ISerializableObject
	{
		public DataStream()
		{
			Data = new byte[0];
		}

		public DataStream(byte[] data)
		{
			Data = data;
		}

		public byte[] Data { get; set; }

		public Guid ClassID
		{
			get { return Clsids.DataStream; }
		}

		public void Save(System.IO.BinaryWriter writer)
		{
			writer.Write(Data.Length);
			writer.Write(Data);
		}

		public void Load(System.IO.BinaryReader reader)
		{
			Data = reader.ReadBytes(reader.ReadInt32());
		}
	}
}

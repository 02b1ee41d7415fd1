// Stand-in for the native Medulla engine (C++): its binary value serializer (IValueSerializer, CReadValueSerializer,
// CWriteValueSerializer). Replaces the native serializer that melveLia.MedullaClr's MedullaSerialization wraps.
// A serialization is a tree of pages. A page has metas (one value set) and a list of elements (value sets); each
// element can hold child pages ("enumerations") by id. The serializer keeps a cursor: a stack of open pages, each with
// its current element. The binary form (ToBytes/FromBytes) holds the whole tree.
using System;
using System.Collections.Generic;
using System.IO;
using MedullaEngine.Media;

namespace MedullaEngine
{
	/// <summary>One page of a serialization.</summary>
	public class SerializerPage
	{
		public Guid ID;
		public ValueSet Metas = new ValueSet();
		public List<ValueSet> Elements = new List<ValueSet>();
		public List<Dictionary<Guid, SerializerPage>> Children = new List<Dictionary<Guid, SerializerPage>>();
		/// <summary>Index of the current element (may equal Elements.Count: the next one, made on demand).</summary>
		public int Current;

		/// <summary>The current element; created if the cursor stands after the last one.</summary>
		public ValueSet CurrentElement()
		{
			while (Elements.Count <= Current)
			{
				Elements.Add(new ValueSet());
				Children.Add(new Dictionary<Guid, SerializerPage>());
			}
			return Elements[Current];
		}

		public void Save(BinaryWriter w)
		{
			w.Write(ID.ToByteArray());
			Metas.Save(w);
			w.Write(Elements.Count);
			for (int i = 0; i < Elements.Count; i++)
			{
				Elements[i].Save(w);
				w.Write(Children[i].Count);
				foreach (SerializerPage child in Children[i].Values)
				{
					child.Save(w);
				}
			}
		}

		public static SerializerPage Load(BinaryReader r)
		{
			SerializerPage p = new SerializerPage();
			p.ID = new Guid(r.ReadBytes(16));
			p.Metas.Load(r);
			int count = r.ReadInt32();
			for (int i = 0; i < count; i++)
			{
				ValueSet e = new ValueSet();
				e.Load(r);
				p.Elements.Add(e);
				Dictionary<Guid, SerializerPage> children = new Dictionary<Guid, SerializerPage>();
				int n = r.ReadInt32();
				for (int j = 0; j < n; j++)
				{
					SerializerPage c = Load(r);
					children[c.ID] = c;
				}
				p.Children.Add(children);
			}
			return p;
		}
	}

	/// <summary>The binary value serializer with its page cursor.</summary>
	public class ValueSerializer : MediaComObject
	{
		private static readonly byte[] Magic = { (byte)'M', (byte)'V', (byte)'S', (byte)'1' };
		private readonly List<SerializerPage> mStack = new List<SerializerPage>();

		public ValueSerializer(SerializerPage root)
		{
			mStack.Add(root);
		}

		public static ValueSerializer CreateWriter()
		{
			return new ValueSerializer(new SerializerPage());
		}

		public static ValueSerializer CreateReader(byte[] data)
		{
			using (BinaryReader r = new BinaryReader(new MemoryStream(data)))
			{
				byte[] magic = r.ReadBytes(4);
				if (magic.Length != 4 || magic[0] != Magic[0] || magic[1] != Magic[1] || magic[2] != Magic[2] || magic[3] != Magic[3])
				{
					throw new InvalidDataException("Not a Medulla value serialization");
				}
				return new ValueSerializer(SerializerPage.Load(r));
			}
		}

		public SerializerPage Root
		{
			get { return mStack[0]; }
		}

		/// <summary>The innermost open page.</summary>
		public SerializerPage Top
		{
			get { return mStack[mStack.Count - 1]; }
		}

		public SerializerPage PageAt(int level)
		{
			if (level < 0 || level >= mStack.Count)
			{
				throw new InvalidOperationException("Serializer page is not open");
			}
			return mStack[level];
		}

		/// <summary>Closes every page above level.</summary>
		public void CloseAbove(int level)
		{
			while (mStack.Count > level + 1)
			{
				mStack.RemoveAt(mStack.Count - 1);
			}
		}

		/// <summary>Opens a new enumeration page with that id in the current element of the page at parentLevel.</summary>
		public int CreateEnum(int parentLevel, Guid id)
		{
			CloseAbove(parentLevel);
			SerializerPage parent = PageAt(parentLevel);
			parent.CurrentElement();
			SerializerPage page = new SerializerPage { ID = id };
			parent.Children[parent.Current][id] = page;
			mStack.Add(page);
			return mStack.Count - 1;
		}

		/// <summary>Opens the page with that id of the current element of the page at parentLevel; -1 if none.</summary>
		public int OpenIfExist(int parentLevel, Guid id)
		{
			CloseAbove(parentLevel);
			SerializerPage parent = PageAt(parentLevel);
			SerializerPage page;
			if (parent.Current >= parent.Children.Count || !parent.Children[parent.Current].TryGetValue(id, out page))
			{
				return -1;
			}
			page.Current = 0;
			mStack.Add(page);
			return mStack.Count - 1;
		}

		public byte[] ToBytes()
		{
			using (MemoryStream ms = new MemoryStream())
			{
				using (BinaryWriter w = new BinaryWriter(ms))
				{
					w.Write(Magic);
					Root.Save(w);
				}
				return ms.ToArray();
			}
		}

		/// <summary>Native AutoSave: an engine object as a data stream (class id + its data), so AutoLoad re-creates it.</summary>
		public static DataStream AutoSave(ISerializableObject obj)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				using (BinaryWriter w = new BinaryWriter(ms))
				{
					w.Write(obj.ClassID.ToByteArray());
					obj.Save(w);
				}
				return new DataStream(ms.ToArray());
			}
		}

		public static object AutoLoad(DataStream stream)
		{
			using (BinaryReader r = new BinaryReader(new MemoryStream(stream.Data)))
			{
				return ValueSet.ReadObject(r);
			}
		}
	}
}

// Stand-in for the native Medulla engine (C++): its value tree (IValueTree), the preset tree behind melveLia.MedullaClr's
// MedullaValueTreeComponentClr. Replaces the native tree and its file format. Nodes have a key and a parent key;
// each node holds its item objects (data, data filter, ...) in a value set, keyed by item type. Saved as a binary file.
using System;
using System.Collections.Generic;
using System.IO;
using MedullaEngine.Media;

namespace MedullaEngine
{
	/// <summary>How a loaded tree is combined into the target (same values as MedullaValueTreeComponentClr.CombineMode).</summary>
	public enum TreeCombineMode
	{
		Add,
		Replace,
		Merge,
		ReplaceMasterIfNewer,
		ReplaceMaster
	}

	public class ValueTree : MediaComObject
	{
		/// <summary>Parent key of the top-level nodes (Medulla.ValueSetNodeID_Root).</summary>
		public static readonly Guid RootKey = new Guid("59638250-F176-42C8-9CF3-016EBE206306");
		private static readonly byte[] Magic = { (byte)'M', (byte)'V', (byte)'T', (byte)'1' };

		public sealed class Node
		{
			public Guid Key;
			public Guid Parent;
			public ValueSet Items = new ValueSet();
		}

		private readonly List<Node> mNodes = new List<Node>();

		/// <summary>Revision of the master presets held by this tree.</summary>
		public int Revision { get; set; }

		public Node Find(Guid key)
		{
			return mNodes.Find(n => n.Key == key);
		}

		public void Clear()
		{
			mNodes.Clear();
		}

		public void SetItemObject(Guid parentKey, Guid nodeKey, Guid type, object obj)
		{
			Node n = Find(nodeKey);
			if (n == null)
			{
				n = new Node { Key = nodeKey, Parent = parentKey };
				mNodes.Add(n);
			}
			if (obj == null)
			{
				n.Items.Remove(type);
			}
			else
			{
				n.Items.SetObject(type, ValueTypes.Object, obj);
			}
		}

		public object GetItemObject(Guid parentKey, Guid nodeKey, Guid type)
		{
			Node n = Find(nodeKey);
			return n == null || n.Parent != parentKey ? null : n.Items.GetObject(type);
		}

		public bool HasItemObject(Guid parentKey, Guid nodeKey, Guid type)
		{
			Node n = Find(nodeKey);
			return n != null && n.Parent == parentKey && n.Items.Contains(type, Guid.Empty);
		}

		private void RemoveSubtree(Guid parentKey)
		{
			foreach (Node child in mNodes.FindAll(n => n.Parent == parentKey))
			{
				mNodes.Remove(child);
				RemoveSubtree(child.Key);
			}
		}

		public void SaveToFile(string fileName)
		{
			using (BinaryWriter w = new BinaryWriter(File.Create(fileName)))
			{
				w.Write(Magic);
				w.Write(Revision);
				w.Write(mNodes.Count);
				foreach (Node n in mNodes)
				{
					w.Write(n.Key.ToByteArray());
					w.Write(n.Parent.ToByteArray());
					n.Items.Save(w);
				}
			}
		}

		public static ValueTree FromFile(string fileName)
		{
			ValueTree t = new ValueTree();
			using (BinaryReader r = new BinaryReader(File.OpenRead(fileName)))
			{
				byte[] magic = r.ReadBytes(4);
				if (magic.Length != 4 || magic[0] != Magic[0] || magic[1] != Magic[1] || magic[2] != Magic[2] || magic[3] != Magic[3])
				{
					throw new InvalidDataException("Not a Medulla value tree: " + fileName);
				}
				t.Revision = r.ReadInt32();
				int count = r.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					Node n = new Node { Key = new Guid(r.ReadBytes(16)), Parent = new Guid(r.ReadBytes(16)) };
					n.Items.Load(r);
					t.mNodes.Add(n);
				}
			}
			return t;
		}

		/// <summary>Combines the nodes of source into this tree: source's top-level nodes go under targetParentKey.
		/// Returns the keys (in this tree) of the top-level nodes taken over.</summary>
		public Guid[] Combine(ValueTree source, Guid targetParentKey, TreeCombineMode mode)
		{
			List<Guid> result = new List<Guid>();
			if (mode == TreeCombineMode.ReplaceMasterIfNewer && source.Revision <= Revision)
			{
				return result.ToArray();
			}
			if (mode == TreeCombineMode.ReplaceMaster || mode == TreeCombineMode.ReplaceMasterIfNewer)
			{
				RemoveSubtree(targetParentKey);
				Revision = source.Revision;
			}
			Dictionary<Guid, Guid> keyMap = new Dictionary<Guid, Guid>();
			foreach (Node s in source.mNodes)
			{
				Guid key = s.Key;
				Node existing = Find(key);
				if (existing != null && mode == TreeCombineMode.Add)
				{
					key = Guid.NewGuid();
					existing = null;
				}
				keyMap[s.Key] = key;
			}
			foreach (Node s in source.mNodes)
			{
				bool top = s.Parent == RootKey || !keyMap.ContainsKey(s.Parent);
				Guid parent = top ? targetParentKey : keyMap[s.Parent];
				Guid key = keyMap[s.Key];
				Node existing = Find(key);
				if (existing == null)
				{
					existing = new Node { Key = key, Parent = parent, Items = s.Items.Clone() };
					mNodes.Add(existing);
				}
				else if (mode == TreeCombineMode.Merge)
				{
					existing.Items.CopyFrom(s.Items.Clone());
				}
				else
				{
					existing.Parent = parent;
					existing.Items = s.Items.Clone();
				}
				if (top)
				{
					result.Add(key);
				}
			}
			return result.ToArray();
		}
	}
}

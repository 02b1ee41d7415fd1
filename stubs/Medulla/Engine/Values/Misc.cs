// Stand-in for the native Medulla engine (C++): small engine objects that melveLia.MedullaClr holds through
// pointers: the GUID enumerator (IEnumeratorGUID), the single value editor (IValueEditor), the master bootstrap
// (IMasterBootstrap: engine start and plug-in scan folders), the device interaction (IMedullaDeviceInteraction: no
// input devices here) and the persistent environment archive (CPersistentEnvarc). Replaces those native objects.
using System;
using System.Collections.Generic;
using System.IO;
using MedullaEngine.Media;

namespace MedullaEngine
{
	/// <summary>Enumerates a snapshot of Guids (keys of a value set).</summary>
	public class EnumeratorGUID : MediaComObject
	{
		private readonly Guid[] mItems;
		private int mIndex = -1;

		public EnumeratorGUID(Guid[] items)
		{
			mItems = items;
		}

		public bool MoveNext()
		{
			if (mIndex < mItems.Length)
			{
				mIndex++;
			}
			return mIndex < mItems.Length;
		}

		public void Reset()
		{
			mIndex = -1;
		}

		public Guid Current
		{
			get { return mIndex >= 0 && mIndex < mItems.Length ? mItems[mIndex] : Guid.Empty; }
		}
	}

	/// <summary>Editor of one value: the value stored under Key in Target.</summary>
	public class ValueEditor : MediaComObject, IModifiedCounter
	{
		public ValueEditor()
			: this(new ValueSet(), Guid.NewGuid())
		{
		}

		public ValueEditor(ValueSet target, Guid key)
		{
			Target = target;
			Key = key;
		}

		public ValueSet Target { get; private set; }

		public Guid Key { get; private set; }

		public uint ModifiedCounter
		{
			get { return Target.ModifiedCounter; }
		}

		public bool Valid
		{
			get { return Target.Contains(Key, Guid.Empty); }
		}

		public bool Contains(Guid type)
		{
			return Target.Contains(Key, type);
		}

		public byte[] GetData(Guid type)
		{
			return Target.GetData(Key, type);
		}

		public void SetData(Guid type, byte[] data)
		{
			Target.SetData(Key, type, data);
		}
	}

	/// <summary>Starts the engine; holds the folders scanned for plug-ins.</summary>
	public class MasterBootstrap : MediaComObject
	{
		private readonly List<string> mFolders = new List<string>();

		public IList<string> Folders
		{
			get { return mFolders; }
		}

		public bool Started { get; private set; }

		public void Start()
		{
			Started = true;
		}

		public void Stop()
		{
			Started = false;
		}
	}

	/// <summary>Interaction with an external input device. This machine has none: no axes, no events.</summary>
	public class DeviceInteraction : MediaComObject
	{
	}

	/// <summary>Values that persist between runs (a small text file in the user's application data folder).</summary>
	public static class PersistentEnvarc
	{
		private static readonly object sLock = new object();

		public static string FileName
		{
			get
			{
				return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "melveLia"), "envarc.txt");
			}
		}

		private static Dictionary<string, string> Read()
		{
			Dictionary<string, string> values = new Dictionary<string, string>();
			if (File.Exists(FileName))
			{
				foreach (string line in File.ReadAllLines(FileName))
				{
					int i = line.IndexOf('=');
					if (i > 0)
					{
						values[line.Substring(0, i)] = line.Substring(i + 1);
					}
				}
			}
			return values;
		}

		public static void SetString(Guid key, string value)
		{
			lock (sLock)
			{
				Dictionary<string, string> values = Read();
				values[key.ToString()] = value;
				Directory.CreateDirectory(Path.GetDirectoryName(FileName));
				List<string> lines = new List<string>();
				foreach (KeyValuePair<string, string> kv in values)
				{
					lines.Add(kv.Key + "=" + kv.Value);
				}
				File.WriteAllLines(FileName, lines.ToArray());
			}
		}

		public static string GetString(Guid key)
		{
			lock (sLock)
			{
				string v;
				return Read().TryGetValue(key.ToString(), out v) ? v : null;
			}
		}
	}
}

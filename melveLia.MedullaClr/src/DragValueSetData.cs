/*
 * Serializable drag payload carrying an owner object plus key and type GUID arrays of equal
 * starting length. From recovers such a payload from a Windows Forms IDataObject.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace melveLia.MedullaClr
{
	[Serializable]
	public class DragValueSetData
	{
		private Guid[] mDragKeys;

		private Guid[] mDragTypes;

		private object mOwner;

		public Guid[] Keys
		{
			get
			{
				return this.mDragKeys;
			}
			set
			{
				this.mDragKeys = value;
			}
		}

		public Guid[] Types
		{
			get
			{
				return this.mDragTypes;
			}
			set
			{
				this.mDragTypes = value;
			}
		}

		public object Owner
		{
			get
			{
				return this.mOwner;
			}
			set
			{
				this.mOwner = value;
			}
		}

		/// <summary>
		/// The base version returns null; a derived class can override it to supply clipboard data.
		/// </summary>
		public virtual ClipboardValueSetData CreateClipboardData()
		{
			return null;
		}

		public DragValueSetData(object owner, int itemCount)
		{
			this.mOwner = owner;
			this.mDragKeys = new Guid[itemCount];
			this.mDragTypes = new Guid[itemCount];
		}

		/// <summary>
		/// Walks the formats from last to first and returns the first stored object that is a
		/// DragValueSetData. A null obj, a null format list or no match gives null.
		/// </summary>
		public static DragValueSetData From(IDataObject obj)
		{
			int index;
			string[] formats = null;
			DragValueSetData result = null;
			if (obj != null)
			{
				formats = obj.GetFormats();
				object data;
				if (formats != null)
				{
					index = formats.Length;
					while (true)
					{
						index--;
						if (index < 0)
						{
							break;
						}
						data = obj.GetData(formats[index]);
						if (data != null)
						{
							result = (data as DragValueSetData);
							if (result != null)
							{
								break;
							}
						}
					}
				}
			}
			return result;
		}
	}
}

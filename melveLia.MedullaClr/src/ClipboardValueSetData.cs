/*
 * Serializable clipboard payload holding a cut flag, the value set as serialized bytes, and
 * per-item key and type GUID arrays. ToValueSet rebuilds a native-backed value set from those
 * bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace melveLia.MedullaClr
{
	[Serializable]
	public partial class ClipboardValueSetData
	{
		private bool mCutting;

		private byte[] mStream;

		private Guid[] mKeys;

		private Guid[] mTypes;

		public bool Cutting
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.mCutting;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.mCutting = value;
			}
		}

		public byte[] Stream
		{
			get
			{
				return this.mStream;
			}
			set
			{
				this.mStream = value;
			}
		}

		public Guid[] Keys
		{
			get
			{
				return this.mKeys;
			}
			set
			{
				this.mKeys = value;
			}
		}

		public Guid[] Types
		{
			get
			{
				return this.mTypes;
			}
			set
			{
				this.mTypes = value;
			}
		}

		/// <summary>
		/// Reads the current Stream bytes and builds a new ValueSetObject on every call.
		/// </summary>
		public ValueSet ToValueSet()
		{
			ValueSetObject valueSetObject = new ValueSetObject();
			valueSetObject.Create(this.Stream);
			return valueSetObject;
		}

		public void DebugPrint()
		{
			this.DebugPrint(0, true);
		}

		/// <summary>
		/// Keys and Types both get itemCount slots filled with Guid.Empty, so they start with the
		/// same length. Stream stays null until it is assigned.
		/// </summary>
		public ClipboardValueSetData(int itemCount)
		{
			this.Cutting = false;
			this.Stream = null;
			this.Keys = new Guid[itemCount];
			this.Types = new Guid[itemCount];
		}
	}
}

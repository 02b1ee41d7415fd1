/*
 * Holds a native value editor and its modified counter, both queried from one object pointer by
 * SetObject. Each SetObject call first releases the two previous references, so the editor follows
 * only the latest object. The getters return default values when no editor is held, while SetSINT8
 * throws.
 */
using System;
using System.Runtime.InteropServices;
using melveLia.Medulla;

namespace melveLia.MedullaClr
{
	public partial class ValueEditor
	{
		public unsafe ValueEditor(IntPtr obj)
			: this()
		{
			this.SetObject(obj);
		}

		public unsafe ValueEditor(ValueEditor other)
			: this()
		{
			if (other != null && other.Object != null)
			{
				// Passes the other editor's pointer through SetObject, which queries and holds
				// references of its own.
				this.SetObject(new IntPtr(other.Object));
			}
		}

		public unsafe void SetObject(IntPtr obj)
		{
			this.ReleaseEditor();
			IUnknown* unk = (IUnknown*)obj;
			if (unk == null)
			{
				return;
			}
			this.Object = unk->QueryInterface<IValueEditor>(typeof(MedullaEngine.ValueEditor));
			this.ModifiedCounter = unk->QueryInterface<IModifiedCounter>(typeof(MedullaEngine.IModifiedCounter));
		}

		private unsafe void ReleaseEditor()
		{
			if (this.Object != null)
			{
				((IUnknown*)this.Object)->Release();
				this.Object = null;
			}
			if (this.ModifiedCounter != null)
			{
				((IUnknown*)this.ModifiedCounter)->Release();
				this.ModifiedCounter = null;
			}
		}

		public void Release()
		{
			this.ReleaseEditor();
		}

		public unsafe int QueryInterface(Guid iid, ref IntPtr ppv)
		{
			if (this.Object == null)
			{
				// Returns an HRESULT error when no editor is held.
				return -2147467261;
			}
			return Marshal.QueryInterface(new IntPtr(this.Object), ref iid, out ppv);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Contains(Guid dataType)
		{
			return this.Object != null && this.Object->Contains(dataType);
		}

		public unsafe bool Valid
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.Object != null && this.Object->IsValid();
			}
		}

		public unsafe void SetSINT8(sbyte value)
		{
			if (this.Object == null)
			{
				throw new NullReferenceException("Object");
			}
			this.Object->SetData(MedullaValueType.SINT8, new byte[] { (byte)value });
		}

		public unsafe sbyte GetSINT8()
		{
			byte[] data = this.Object == null ? null : this.Object->GetData(MedullaValueType.SINT8);
			// A missing SINT8 value reads as 0; only the first byte is used.
			return data == null ? (sbyte)0 : (sbyte)data[0];
		}

		public unsafe Guid GetGuid()
		{
			byte[] data = this.Object == null ? null : this.Object->GetData(MedullaValueType.GUID);
			// A missing value reads as Guid.Empty; otherwise the returned bytes go to the Guid
			// byte-array constructor.
			return data == null ? Guid.Empty : new Guid(data);
		}

		private void DisposeManaged()
		{
			this.ReleaseEditor();
		}

		private void ReleaseUnmanaged()
		{
			this.ReleaseEditor();
		}
	}
}

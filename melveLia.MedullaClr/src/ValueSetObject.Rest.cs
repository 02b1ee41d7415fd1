/*
 * Implements the value set on a native value set, or forwards its calls to another value set when
 * mInheritValues is set. A set is created once, either empty by Create or from serialized bytes.
 * InternalObtain takes the native set together with its modified counter and touch interfaces, and
 * InternalRelease gives all three back. Changes made here call Changed, which touches the modified
 * service given to Create, and data moves as byte arrays copied to and from caller memory.
 */
using System;
using System.Runtime.InteropServices;
using melveLia.Medulla;

namespace melveLia.MedullaClr
{
	public partial class ValueSetObject
	{
		/// <summary>A ValueSetObject that takes over one reference of a native value set.</summary>
		internal static unsafe ValueSetObject Attach(IValueSet* vs)
		{
			// A null pointer gives null instead of an empty wrapper.
			if (vs == null)
			{
				return null;
			}
			ValueSetObject result = new ValueSetObject();
			result.InternalObtain(vs);
			return result;
		}

		private unsafe void InternalObtain(IValueSet* vs)
		{
			this.mValueSet = vs;
			// Both extra interfaces are queried from the same native object and released
			// separately in InternalRelease.
			this.mModifiedCounter = ((IUnknown*)vs)->QueryInterface<IModifiedCounter>(typeof(MedullaEngine.IModifiedCounter));
			this.mTouchModified = ((IUnknown*)vs)->QueryInterface<ITouchModified>(typeof(MedullaEngine.ITouchModified));
		}

		private unsafe void InternalRelease()
		{
			// The queried interfaces are released before the value set they came from.
			if (this.mTouchModified != null)
			{
				((IUnknown*)this.mTouchModified)->Release();
				this.mTouchModified = null;
			}
			if (this.mModifiedCounter != null)
			{
				((IUnknown*)this.mModifiedCounter)->Release();
				this.mModifiedCounter = null;
			}
			if (this.mValueSet != null)
			{
				((IUnknown*)this.mValueSet)->Release();
				this.mValueSet = null;
			}
		}

		public unsafe void Create(IModifiedServiceClr inheritModified)
		{
			// Any held part counts as created, so a second Create fails instead of replacing the
			// held references.
			if (this.mInheritValues != null || this.mValueSet != null || this.mModifiedCounter != null || this.mTouchModified != null)
			{
				throw Medulla.NewExceptionHR(-2147024891, "Already created");
			}
			this.InternalObtain(Native.New<IValueSet>(new MedullaEngine.ValueSet()));
			this.mInheritModifiedService = inheritModified;
		}

		/// <summary>Creates the set from a serialized value set (MedullaSerialization.SaveValueSetAsBytes).</summary>
		public void Create(byte[] stream)
		{
			// The reader is disposed once its element values have been copied into the new set.
			using (MedullaSerialization reader = MedullaSerialization.BinaryLoadFromObject(stream))
			{
				this.Create();
				this.DeserializeValue(reader);
			}
		}

		/// <summary>The native set (of the inherited set for a set created on another one).</summary>
		internal unsafe IValueSet* NativeValueSet
		{
			get
			{
				// For a set built on another set, the native set is the inherited set's, followed
				// down a chain of such sets. An inherited set that is not a ValueSetObject has no
				// native set.
				if (this.mInheritValues != null)
				{
					ValueSetObject inherit = this.mInheritValues as ValueSetObject;
					if (inherit == null)
					{
						throw Medulla.NewExceptionHR(-2147467263, "inherited set has no native set");
					}
					return inherit.NativeValueSet;
				}
				if (this.mValueSet == null)
				{
					throw Medulla.NewExceptionHR(-2147024891, "not created");
				}
				return this.mValueSet;
			}
		}

		/// <summary>
		/// Without an inherited modified service, nothing is reported.
		/// </summary>
		private void Changed()
		{
			if (this.mInheritModifiedService != null)
			{
				this.mInheritModifiedService.TouchModified();
			}
		}

		/// <summary>
		/// Read from the native counter. A set that was never created throws instead of reporting
		/// 0.
		/// </summary>
		public unsafe override uint ModifiedCounter
		{
			get
			{
				if (this.mInheritValues != null)
				{
					return this.mInheritValues.ModifiedCounter;
				}
				if (this.mModifiedCounter == null)
				{
					throw Medulla.NewExceptionHR(-2147024891, "not created");
				}
				return this.mModifiedCounter->GetModifiedCounter();
			}
		}

		public unsafe override Guid Type
		{
			get
			{
				if (this.mInheritValues != null)
				{
					return this.mInheritValues.Type;
				}
				return this.NativeValueSet->GetSetType();
			}
		}

		public unsafe override int Count
		{
			get
			{
				if (this.mInheritValues != null)
				{
					return this.mInheritValues.Count;
				}
				return this.NativeValueSet->GetCount();
			}
		}

		public unsafe override void TouchModified()
		{
			if (this.mInheritValues != null)
			{
				this.mInheritValues.TouchModified();
			}
			else
			{
				if (this.mTouchModified == null)
				{
					throw Medulla.NewExceptionHR(-2147024891, "not created");
				}
				this.mTouchModified->TouchModified();
			}
			// Changed also runs when the touch was forwarded to the inherited set.
			this.Changed();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe override bool Contains(Guid id, Guid dataType)
		{
			if (this.mInheritValues != null)
			{
				return this.mInheritValues.Contains(id, dataType);
			}
			return this.NativeValueSet->Contains(id, dataType);
		}

		public unsafe override void Remove(Guid id)
		{
			if (this.mInheritValues != null)
			{
				// A forwarded removal does not call this set's Changed.
				this.mInheritValues.Remove(id);
				return;
			}
			this.NativeValueSet->Remove(id);
			this.Changed();
		}

		/// <summary>Copies at most size bytes of the value into data; returns the value's size, or -1 if there is none of that type.</summary>
		public unsafe override int GetData(Guid id, Guid dataType, IntPtr data, int size)
		{
			if (this.mInheritValues != null)
			{
				return this.mInheritValues.GetData(id, dataType, data, size);
			}
			// For example, a 16-byte value requested with size 4 copies 4 bytes and returns 16.
			// Passing IntPtr.Zero copies nothing, which lets a caller ask for the size first.
			byte[] bytes = this.NativeValueSet->GetData(id, dataType);
			if (bytes == null)
			{
				return -1;
			}
			if (data != IntPtr.Zero)
			{
				Marshal.Copy(bytes, 0, data, Math.Min(size, bytes.Length));
			}
			return bytes.Length;
		}

		public unsafe override void SetData(Guid id, Guid dataType, IntPtr data, int size)
		{
			if (this.mInheritValues != null)
			{
				this.mInheritValues.SetData(id, dataType, data, size);
				return;
			}
			// A size of 0 stores an empty array without reading from data.
			byte[] bytes = new byte[size];
			if (size > 0)
			{
				Marshal.Copy(data, bytes, 0, size);
			}
			this.NativeValueSet->SetData(id, dataType, bytes);
			this.Changed();
		}

		public unsafe override void SetValueSet(Guid id, ValueSet vs)
		{
			if (this.mInheritValues != null)
			{
				this.mInheritValues.SetValueSet(id, vs);
				return;
			}
			// Only another ValueSetObject has a native set that can be stored.
			ValueSetObject vso = vs as ValueSetObject;
			if (vso == null)
			{
				throw Medulla.NewExceptionHR(-2147024809, "vs");
			}
			this.NativeValueSet->SetValueSet(id, vso.NativeValueSet);
			this.Changed();
		}

		public unsafe override void SetValue(Guid id, ComObject vs)
		{
			if (this.mInheritValues != null)
			{
				this.mInheritValues.SetValue(id, vs);
				return;
			}
			if (vs == null || vs.Unknown == null)
			{
				throw Medulla.NewExceptionHR(-2147024809, "vs");
			}
			this.NativeValueSet->SetObject(id, vs.Unknown);
			this.Changed();
		}

		public unsafe override void SerializeValue(MedullaSerialization writer)
		{
			if (this.mInheritValues != null)
			{
				this.mInheritValues.SerializeValue(writer);
				return;
			}
			// The writer's element set receives a copy of this set's values. The wrapper is
			// disposed in finally, so its reference is released even if the copy throws.
			ValueSetObject elements = (ValueSetObject)writer.ObtainElementObject();
			try
			{
				elements.NativeValueSet->CopyFrom(this.NativeValueSet);
			}
			finally
			{
				elements.Dispose();
			}
		}

		public unsafe override void DeserializeValue(MedullaSerialization reader)
		{
			if (this.mInheritValues != null)
			{
				this.mInheritValues.DeserializeValue(reader);
				return;
			}
			// The direction is reversed here: the reader's element values are copied into this
			// set, and then Changed reports it.
			ValueSetObject elements = (ValueSetObject)reader.ObtainElementObject();
			try
			{
				this.NativeValueSet->CopyFrom(elements.NativeValueSet);
			}
			finally
			{
				elements.Dispose();
			}
			this.Changed();
		}

		public unsafe override MedullaEnumeratorGuidClr GetEnumeratorGuid()
		{
			if (this.mInheritValues != null)
			{
				return this.mInheritValues.GetEnumeratorGuid();
			}
			// The enumerator wrapper takes over the reference returned by CreateEnumerator.
			return new MedullaEnumeratorGuidClr(this.NativeValueSet->CreateEnumerator());
		}

		public unsafe override ValueSet GetValueSet(Guid id)
		{
			if (this.mInheritValues != null)
			{
				return this.mInheritValues.GetValueSet(id);
			}
			// A null native result gives null.
			return ValueSetObject.Attach(this.NativeValueSet->GetValueSet(id));
		}

		public unsafe override ComObject GetValue(Guid id)
		{
			if (this.mInheritValues != null)
			{
				return this.mInheritValues.GetValue(id);
			}
			return Module1.AttachComObject(this.NativeValueSet->GetObject(id));
		}

		public unsafe override Guid[] GetKeys()
		{
			if (this.mInheritValues != null)
			{
				return this.mInheritValues.GetKeys();
			}
			return this.NativeValueSet->GetKeys();
		}
	}
}

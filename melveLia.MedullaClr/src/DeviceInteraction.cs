/*
 * Exposes a device's translation state to managed callers. Three TranslateValue axes are read back
 * as raw structs, as normalized floats or as float disabled flags. mFlags decides which kinds of
 * interaction (XYZ translation, data map, events) are reported as allowed. Native interface
 * pointers are held in fields. Explicit Dispose and the finalizer both end in Cleanup, and Dispose
 * then suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;

using std;
using melveLia.Medulla;
using melveLia.Medulla.MedullaDevices;

namespace melveLia.MedullaClr
{
	unsafe public partial class DeviceInteraction : IDisposable
	{
		#region Cleanup
		/// <summary>
		/// Finalizer path: it reaches Cleanup only when Dispose has not already suppressed
		/// finalization for this instance.
		/// </summary>
		~DeviceInteraction()
		{
			Cleanup();
		}
		#endregion
		/// <summary>
		/// One axis of raw integer input with its range. An axis counts as usable only when
		/// MaxValue is positive and greater than MinValue.
		/// </summary>
		public struct TranslateValue
		{
			public bool IsDisabled
			{
				[return: MarshalAs(UnmanagedType.U1)]
				get
				{
					int disabled;
					if( MaxValue > MinValue && MaxValue > 0 )
					{
						disabled = 0;
					}
					else
					{
						disabled = 1;
					}
					return disabled != 0;
				}
			}
			public float Normalized
			{
				get
				{
					float normalized;
					if( MaxValue > MinValue && MaxValue > 0 )
					{
						// Negative values are divided by MinValue with the sign flipped, positive
						// ones by MaxValue. With Max 100 and Min -100, Value 50 gives 0.5 and
						// Value -50 gives 50 / -100 = -0.5.
						if( Value < 0 )
						{
							normalized = (float)( -Value ) / MinValue;
						}
						else
						{
							normalized = (float)Value / MaxValue;
						}
					}
					else
					{
						// A disabled range reports 0 instead of dividing by an unusable bound.
						normalized = 0.000000f;
					}
					return normalized;
				}
			}
			public int MaxValue;
			public int MinValue;
			public int Value;
		};

		#region Fields
		private DeviceInteractionFlags mFlags;
		private melveLia.Medulla.MedullaDevices.IMedullaDeviceInteraction * mDI;
		private melveLia.Medulla.IValueSet * mSettings;
		private melveLia.Medulla.IValueSet * mData;
		private melveLia.Medulla.IPop * mEvents;
		private TranslateValue mX;
		private TranslateValue mY;
		private TranslateValue mZ;
		#endregion

		public bool TranslateXYZAllowed
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				int allowed;
				// Requires every bit of TranslateXYZ to be set in mFlags, not just any one of
				// them.
				if( ( mFlags & DeviceInteractionFlags.TranslateXYZ) == DeviceInteractionFlags.TranslateXYZ )
				{
					allowed = 1;
				}
				else
				{
					allowed = 0;
				}
				return allowed != 0;
			}
		}

		public bool DataMapAllowed
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				int allowed;
				if( ( mFlags & DeviceInteractionFlags.DataMap ) == DeviceInteractionFlags.DataMap )
				{
					allowed = 1;
				}
				else
				{
					allowed = 0;
				}
				return allowed != 0;
			}
		}

		public bool EventsAllowed
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				int allowed;
				if( ( mFlags & DeviceInteractionFlags.Events ) == DeviceInteractionFlags.Events )
				{
					allowed = 1;
				}
				else
				{
					allowed = 0;
				}
				return allowed != 0;
			}
		}

		public float NormalizedX
		{
			get
			{
				return mX.Normalized;
			}
		}

		public float NormalizedY
		{
			get
			{
				return mY.Normalized;
			}
		}

		public float NormalizedZ
		{
			get
			{
				return mZ.Normalized;
			}
		}

		/// <summary>
		/// Reports the axis's disabled state as 1 or 0 in float form rather than as a bool.
		/// </summary>
		public float IsDisabledX
		{
			get
			{
				float disabled;
				if( mX.IsDisabled )
				{
					disabled = 1.000000f;
				}
				else
				{
					disabled = 0.000000f;
				}
				return disabled;
			}
		}

		public float IsDisabledY
		{
			get
			{
				float disabled;
				if( mY.IsDisabled )
				{
					disabled = 1.000000f;
				}
				else
				{
					disabled = 0.000000f;
				}
				return disabled;
			}
		}

		public float IsDisabledZ
		{
			get
			{
				float disabled;
				if( mZ.IsDisabled )
				{
					disabled = 1.000000f;
				}
				else
				{
					disabled = 0.000000f;
				}
				return disabled;
			}
		}

		/// <summary>
		/// Returns a copy of the struct, so changing its fields does not change mX.
		/// </summary>
		public TranslateValue TX
		{
			get
			{
				return mX;
			}
		}

		public TranslateValue TY
		{
			get
			{
				return mY;
			}
		}

		public TranslateValue TZ
		{
			get
			{
				return mZ;
			}
		}

		#region Dispose pattern
		/// <summary>
		/// Both branches call Cleanup, so explicit disposal and finalization do the same work.
		/// </summary>
		protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
		{
			if( disposing )
			{
				Cleanup();
			}
			else
			{
				Cleanup();
			}
		}

		public void Dispose()
		{
			Dispose( true );
			// Keeps the finalizer from calling Cleanup a second time after an explicit Dispose.
			GC.SuppressFinalize( this );
		}
		#endregion
	}
}

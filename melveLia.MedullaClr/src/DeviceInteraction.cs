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
		~DeviceInteraction()
		{
			Cleanup();
		}
		#endregion
		public struct TranslateValue
		{
			public bool IsDisabled
			{
				[return: MarshalAs(UnmanagedType.U1)]
				get
				{
					int tmp0;
					if( MaxValue > MinValue && MaxValue > 0 )
					{
						tmp0 = 0;
					}
					else
					{
						tmp0 = 1;
					}
					return tmp0 != 0;
				}
			}
			public float Normalized
			{
				get
				{
					float tmp0;
					if( MaxValue > MinValue && MaxValue > 0 )
					{
						if( Value < 0 )
						{
							tmp0 = (float)( -Value ) / MinValue;
						}
						else
						{
							tmp0 = (float)Value / MaxValue;
						}
					}
					else
					{
						tmp0 = 0.000000f;
					}
					return tmp0;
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
				int tmp0;
				if( ( mFlags & DeviceInteractionFlags.TranslateXYZ) == DeviceInteractionFlags.TranslateXYZ )
				{
					tmp0 = 1;
				}
				else
				{
					tmp0 = 0;
				}
				return tmp0 != 0;
			}
		}

		public bool DataMapAllowed
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				int tmp0;
				if( ( mFlags & DeviceInteractionFlags.DataMap ) == DeviceInteractionFlags.DataMap )
				{
					tmp0 = 1;
				}
				else
				{
					tmp0 = 0;
				}
				return tmp0 != 0;
			}
		}

		public bool EventsAllowed
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				int tmp0;
				if( ( mFlags & DeviceInteractionFlags.Events ) == DeviceInteractionFlags.Events )
				{
					tmp0 = 1;
				}
				else
				{
					tmp0 = 0;
				}
				return tmp0 != 0;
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

		public float IsDisabledX
		{
			get
			{
				float tmp0;
				if( mX.IsDisabled )
				{
					tmp0 = 1.000000f;
				}
				else
				{
					tmp0 = 0.000000f;
				}
				return tmp0;
			}
		}

		public float IsDisabledY
		{
			get
			{
				float tmp0;
				if( mY.IsDisabled )
				{
					tmp0 = 1.000000f;
				}
				else
				{
					tmp0 = 0.000000f;
				}
				return tmp0;
			}
		}

		public float IsDisabledZ
		{
			get
			{
				float tmp0;
				if( mZ.IsDisabled )
				{
					tmp0 = 1.000000f;
				}
				else
				{
					tmp0 = 0.000000f;
				}
				return tmp0;
			}
		}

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
			GC.SuppressFinalize( this );
		}
		#endregion
	}
}

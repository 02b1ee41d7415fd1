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
						tmp0 = (int)0;
					}
					else
					{
						tmp0 = (int)1;
					}
					bool tmp1 = tmp0 != (int)0;
					return tmp1;
				}
			}
			public float Normalized
			{
				get
				{
					float tmp0, tmp2;
					if( MaxValue > MinValue && MaxValue > 0 )
					{
						if( Value < 0 )
						{
							tmp2 = (float)( (float)( (float)( -Value ) ) / (float)( (float)MinValue ) );
						}
						else
						{
							tmp2 = (float)( (float)( (float)Value ) / (float)( (float)MaxValue ) );
						}
						tmp0 = (float)tmp2;
					}
					else
					{
						tmp0 = (float)0.000000;
					}
					float tmp3 = (float)tmp0;
					return tmp3;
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
					tmp0 = (int)1;
				}
				else
				{
					tmp0 = (int)0;
				}
				bool tmp1 = tmp0 != (int)0;
				return tmp1;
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
					tmp0 = (int)1;
				}
				else
				{
					tmp0 = (int)0;
				}
				bool tmp1 = tmp0 != (int)0;
				return tmp1;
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
					tmp0 = (int)1;
				}
				else
				{
					tmp0 = (int)0;
				}
				bool tmp1 = tmp0 != (int)0;
				return tmp1;
			}
		}

		public float NormalizedX
		{
			get
			{
				float tmp0 = (float)mX.Normalized;
				return tmp0;
			}
		}

		public float NormalizedY
		{
			get
			{
				float tmp0 = (float)mY.Normalized;
				return tmp0;
			}
		}

		public float NormalizedZ
		{
			get
			{
				float tmp0 = (float)mZ.Normalized;
				return tmp0;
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
				float tmp1 = (float)tmp0;
				return tmp1;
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
				float tmp1 = (float)tmp0;
				return tmp1;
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
				float tmp1 = (float)tmp0;
				return tmp1;
			}
		}

		public TranslateValue TX
		{
			get
			{
				TranslateValue tmp0 = (TranslateValue)mX;
				return tmp0;
			}
		}

		public TranslateValue TY
		{
			get
			{
				TranslateValue tmp0 = (TranslateValue)mY;
				return tmp0;
			}
		}

		public TranslateValue TZ
		{
			get
			{
				TranslateValue tmp0 = (TranslateValue)mZ;
				return tmp0;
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

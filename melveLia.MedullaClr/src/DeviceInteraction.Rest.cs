/*
 * Declares the device interaction option flags and releases the native interfaces the class holds.
 */
using System;
using melveLia.Medulla;

namespace melveLia.MedullaClr
{
	[Flags]
	public enum DeviceInteractionFlags
	{
		None = 0,
		TranslateXYZ = 1,
		DataMap = 2,
		Events = 4
	}

	unsafe public partial class DeviceInteraction
	{
		/// <summary>
		/// Releases each of the four interfaces only if set and nulls it, so Cleanup can run again.
		/// </summary>
		private void Cleanup()
		{
			if (mEvents != null)
			{
				((IUnknown*)mEvents)->Release();
				mEvents = null;
			}
			if (mData != null)
			{
				((IUnknown*)mData)->Release();
				mData = null;
			}
			if (mSettings != null)
			{
				((IUnknown*)mSettings)->Release();
				mSettings = null;
			}
			if (mDI != null)
			{
				((IUnknown*)mDI)->Release();
				mDI = null;
			}
		}
	}
}

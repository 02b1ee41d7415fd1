using System;

namespace melveLia.pSystemClr
{
	public partial class pEnvironment
	{
		private static void ValidateIs64BitOperatingSystem()
		{
			mIs64BitOperatingSystem = Environment.Is64BitOperatingSystem ? 1 : -1;
		}
	}
}

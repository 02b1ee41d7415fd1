/*
 * Fixed GUID keys used by the project gear: two keys for a transcode's display options and five
 * quality-profile identifiers.
 */
using System;

namespace melveLia.MedullaClr.SDKClr.FastForwardClr
{
	/// <summary>Keys of the FastForward engine: transcode display items and the quality profiles (A best ... E fastest).</summary>
	public static class FastForwardParam
	{
		public static readonly Guid TranscodeDisplay_CompressionQuality = new Guid("3f0c6a51-52a4-4a6e-9b0e-6d1f1f6b2a01");
		/// <summary>
		/// If the caller's options lack this key, the gear's transcoder factory fills it with a
		/// star string.
		/// </summary>
		public static readonly Guid TranscodeDisplay_OpticalFlowQuality = new Guid("3f0c6a51-52a4-4a6e-9b0e-6d1f1f6b2a02");

		/// <summary>
		/// The gear indexes the profiles A to E in this order; optical-flow stars are five minus
		/// the index, so A gives five stars and E one.
		/// </summary>
		public static readonly Guid QualityProfile_A = new Guid("9a1e4b7c-0d55-4c61-8f10-2b6c1e5a0a0a");
		public static readonly Guid QualityProfile_B = new Guid("9a1e4b7c-0d55-4c61-8f10-2b6c1e5a0b0b");
		public static readonly Guid QualityProfile_C = new Guid("9a1e4b7c-0d55-4c61-8f10-2b6c1e5a0c0c");
		public static readonly Guid QualityProfile_D = new Guid("9a1e4b7c-0d55-4c61-8f10-2b6c1e5a0d0d");
		public static readonly Guid QualityProfile_E = new Guid("9a1e4b7c-0d55-4c61-8f10-2b6c1e5a0e0e");
	}
}

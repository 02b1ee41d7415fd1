using System;

namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr
{
	/// <summary>Three-state bool: inherit the default, false or true (twin of the native InheritBool_Enum).</summary>
	public enum InheritBool
	{
		/// <summary>
		/// Inherit is 0, the default of a new field, so unset values inherit.
		/// </summary>
		Inherit,
		False,
		True
	}

	/// <summary>How the border of the stabilised frame is treated.</summary>
	public enum BorderMode
	{
		/// <summary>
		/// Inherit is 0, the default of a new field.
		/// </summary>
		Inherit,
		DynCrop,
		Suppress
	}

	/// <summary>How the uncovered border is filled.</summary>
	public enum BorderFillMode
	{
		Inherit,
		VideoColorFilling
	}

	/// <summary>What happens to an aborted analysis (the engine discards it).</summary>
	public enum MercalliAnalyzeAbortMode
	{
		AdjustRangeOrDiscard
	}

	/// <summary>Which range of a clip is analysed: the clip's cut range or its mark in/out range.</summary>
	public enum MercalliAnalyzeRangeMode
	{
		/// <summary>
		/// ClipRange is 0 and is the default of an unset mode.
		/// </summary>
		ClipRange,
		MarkInOut
	}

	/// <summary>How a changed value is taken as the default for further clips.</summary>
	public enum ValueOfChange
	{
		AsLastSelected
	}

	/// <summary>The analysis results of the unit in work.</summary>
	public class MercalliPathology
	{
		/// <summary>
		/// Only code in this assembly can set the count.
		/// </summary>
		public int FieldCount { get; internal set; }
	}

	/// <summary>The correction of one frame (native MotionFrameInfo_Type).</summary>
	public class DeshakeFrameInfo
	{
		/// <summary>
		/// Only code in this assembly can set the rotation.
		/// </summary>
		public float ZRotation { get; internal set; }
	}

	/// <summary>Motion compensation info of the media (native MotionCompensationInfo_Type).</summary>
	public class MotionCompensationInfo
	{
	}

	/// <summary>Helpers of the Mercalli service.</summary>
	public static class MercalliService
	{
		/// <summary>
		/// Internal: converts the interop GUID for use inside this assembly.
		/// </summary>
		internal static Guid FromGUID(_GUID guid)
		{
			return guid.Value;
		}
	}
}

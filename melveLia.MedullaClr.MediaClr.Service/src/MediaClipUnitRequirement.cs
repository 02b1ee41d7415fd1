using System;

namespace melveLia.MedullaClr.MediaClr.Service
{
	/// <summary>
	/// What a clip unit service needs to create a unit object of a type.
	/// </summary>
	public class MediaClipUnitRequirement
	{
		/// <summary>
		/// Both values are stored as given, and a null type is not rejected here.
		/// </summary>
		public MediaClipUnitRequirement(Type unitObjectType, bool clipDurationRequired)
		{
			UnitObjectType = unitObjectType;
			ClipDurationRequired = clipDurationRequired;
		}

		/// <summary>
		/// This is the type the requirement describes. Only the constructor sets it.
		/// </summary>
		public Type UnitObjectType { get; private set; }

		/// <summary>
		/// The clip's stream info (duration) must be known before the unit object is created.
		/// </summary>
		public bool ClipDurationRequired { get; private set; }
	}
}

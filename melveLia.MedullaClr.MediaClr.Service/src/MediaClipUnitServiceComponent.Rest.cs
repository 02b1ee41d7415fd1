using System;

namespace melveLia.MedullaClr.MediaClr.Service
{
	public partial class MediaClipUnitServiceComponent
	{
		/// <summary>
		/// What the service needs to create a unit object of this type (null: the service provides no such unit objects).
		/// </summary>
		public virtual MediaClipUnitRequirement ClipUnitObjectRequirement(Type unitObjectType)
		{
			// The base returns null for every type, so a service that does not override this
			// offers no unit objects.
			return null;
		}

		/// <summary>
		/// A new unit object of the type for the clip; the clip unit manager stores it in the project.
		/// </summary>
		public virtual object CreateClipUnitObject(MediaClip clip, Type unitObjectType)
		{
			// The base creates nothing and returns null for every clip and type.
			return null;
		}
	}
}

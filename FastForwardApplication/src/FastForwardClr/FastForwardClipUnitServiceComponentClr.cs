using System;
using System.ComponentModel;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.SDKClr.FastForwardClr
{
	/// <summary>
	/// Gives each clip its speed ranges (a FastForwardClipUnit) as its clip unit: the clip unit manager keeps them in the
	/// project per clip, so they follow the clip and the project.
	/// </summary>
	[ToolboxItem(true)]
	public class FastForwardClipUnitServiceComponentClr : MediaClipUnitServiceComponent
	{
		public FastForwardClipUnitServiceComponentClr()
		{
		}

		public FastForwardClipUnitServiceComponentClr(System.ComponentModel.IContainer container) : base(container)
		{
		}

		public override MediaClipUnitRequirement ClipUnitObjectRequirement(Type unitObjectType)
		{
			// Only FastForwardClipUnit is served. Null declines any other type.
			return unitObjectType == typeof(FastForwardClipUnit) ? new MediaClipUnitRequirement(unitObjectType, false) : null;
		}

		public override object CreateClipUnitObject(MediaClip clip, Type unitObjectType)
		{
			// Each clip starts with a fresh unit that plays at speed 1 throughout.
			return unitObjectType == typeof(FastForwardClipUnit) ? new FastForwardClipUnit() : null;
		}
	}
}

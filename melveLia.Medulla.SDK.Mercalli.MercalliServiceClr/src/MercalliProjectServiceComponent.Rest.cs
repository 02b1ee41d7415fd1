/*
 * Tells whether a clip needs analysis with the unit stored for it and the given range mode.
 */
using System;

namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr
{
public partial class MercalliProjectServiceComponent
{
	public bool AnalysisRequired(melveLia.MedullaClr.MediaClr.Service.MediaClip clip, MercalliAnalyzeRangeMode rangeMode)
	{
		object unit = MercalliUnitFor(clip);
		return MercalliMediaServiceComponent.AnalysisRequiredFor(unit, clip, rangeMode);
	}
}
}

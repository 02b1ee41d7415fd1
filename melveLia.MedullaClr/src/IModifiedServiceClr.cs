/*
 * Contract exposing a modified counter and TouchModified for marking changes.
 */
using System;

namespace melveLia.MedullaClr
{
	public interface IModifiedServiceClr
	{
		uint ModifiedCounter { get; }

		void TouchModified();
	}
}

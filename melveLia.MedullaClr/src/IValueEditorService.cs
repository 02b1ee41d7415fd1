/*
 * Contract reporting whether the service contains a given data type Guid.
 */
using System;

namespace melveLia.MedullaClr
{
	public interface IValueEditorService
	{
		bool Contains(Guid dataType);
	}
}

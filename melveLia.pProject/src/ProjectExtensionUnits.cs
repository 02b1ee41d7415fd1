/*
 * Declares Guid-keyed storage of extension units, optionally creating on lookup.
 */
using System;

namespace melveLia.pProject
{
    public interface IProjectExtensionUnits
    {
        bool ContainsUnit(Guid id);

        void SetUnit(Guid id, Object unit);

        Object GetUnit(Guid id, bool create);
    }
}

/*
 * Keeps unit objects by GUID in a dictionary, with each lookup or change locked on that
 * dictionary. Replacing or removing a unit disposes the old one when it is disposable. GetUnit can
 * create an empty value set unit on demand, and Dispose disposes all held units. After Dispose,
 * each of the three lookup and change calls throws ObjectDisposedException.
 */
namespace melveLia.pProject
{
    using System;
    using System.Collections.Generic;

    using melveLia.MedullaClr;




    /// <summary>
    /// Per-project store of unit objects by id (a clip's GID); every DefaultProject holds one
    /// under typeof(IProjectExtensionUnits). The units are Medulla values (ComObject).
    /// </summary>
    public class DefaultProjectExtensionUnits : IProjectExtensionUnits, IDisposable
    {
        #region [Private Fields]

        /// <summary>
        /// Set to null by Dispose; the other members check for null to detect disposal.
        /// </summary>
        private Dictionary<Guid, Object> Units;  /*!< units by id */

        #endregion


        #region [Constructors]

        /// <summary>
        /// Standard constructor
        /// </summary>
        public DefaultProjectExtensionUnits()
        {
            Units = new Dictionary<Guid, Object>();
        }

        #endregion


        #region IDisposable Member

        public virtual void Dispose()
        {
            if (Units != null)
            {
                foreach (KeyValuePair<Guid, Object> sPair in Units)
                {
                    IDisposable sDisposable = sPair.Value as IDisposable;

                    if (sDisposable != null)
                    {
                        sDisposable.Dispose();
                    }
                }

                Units.Clear();
                Units = null;
            }
        }

        #endregion


        #region IProjectExtensionUnits Member

        public bool ContainsUnit(Guid id)
        {
            if (Units == null)
            {
                throw new ObjectDisposedException("DefaultProjectExtensionUnits");
            }

            lock (Units)
            {
                return Units.ContainsKey(id);
            }
        }


        public void SetUnit(Guid id, Object unit)
        {
            if (Units == null)
            {
                throw new ObjectDisposedException("DefaultProjectExtensionUnits");
            }

            lock (Units)
            {
                Object sOld;

                // The old unit is disposed only when it is a different object, so setting the same
                // unit again keeps it alive. A null unit removes the entry after the old one is
                // disposed.
                if (Units.TryGetValue(id, out sOld) && sOld != unit && sOld is IDisposable)
                {
                    ((IDisposable)sOld).Dispose();
                }

                if (unit == null)
                {
                    Units.Remove(id);
                }
                else
                {
                    Units[id] = unit;
                }
            }
        }


        public Object GetUnit(Guid id, bool create)
        {
            if (Units == null)
            {
                throw new ObjectDisposedException("DefaultProjectExtensionUnits");
            }

            lock (Units)
            {
                Object sUnit;

                // A missing unit with create false returns null and adds nothing.
                if (!Units.TryGetValue(id, out sUnit) && create)
                {
                    // Only the ComObject from ToComObject is stored; the temporary ValueSetObject
                    // wrapper is disposed.
                    using (ValueSetObject sValues = new ValueSetObject())
                    {
                        sValues.Create();
                        sUnit = sValues.ToComObject();
                    }

                    // Add is used rather than the indexer because this line is reached only when
                    // the key is absent.
                    Units.Add(id, sUnit);
                }

                return sUnit;
            }
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;

namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr
{
	/// <summary>The Mercalli part of a project: the stabilisation unit of each clip.</summary>
	public interface IMercalliProjectExt
	{
		/// <summary>
		/// Returns null when no unit is stored for the clip.
		/// </summary>
		object GetMercalliUnitFor(Guid clipId);

		/// <summary>
		/// A null unit removes the clip's entry, so the dictionary never holds null values.
		/// </summary>
		void SetMercalliUnitFor(Guid clipId, object unit);
	}

	/// <summary>Project extension keeping the stabilisation unit of each clip (by the clip's id).</summary>
	public class MercalliProjectExt : IMercalliProjectExt, IDisposable
	{
		/// <summary>
		/// Keyed by clip GID. It only ever holds non-null units, because SetMercalliUnitFor removes
		/// the entry instead of storing null.
		/// </summary>
		private Dictionary<Guid, object> mUnits = new Dictionary<Guid, object>();

		public object GetMercalliUnitFor(Guid clipId)
		{
			object unit;
			return mUnits.TryGetValue(clipId, out unit) ? unit : null;
		}

		public void SetMercalliUnitFor(Guid clipId, object unit)
		{
			if (unit == null)
				mUnits.Remove(clipId);
			else
				mUnits[clipId] = unit;
		}

		public void Dispose()
		{
			// Only drops the references; the units themselves are not disposed here.
			mUnits.Clear();
		}
	}

	/// <summary>The Mercalli project (kept by MercalliProjectServiceComponent; its units are in MercalliProjectExt).</summary>
	public class MercalliProject
	{
	}
}

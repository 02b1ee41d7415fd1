/*
 * Defines three privacy levels, Private, Public and Unlisted, with the default underlying values
 * 0, 1 and 2.
 */
using melveLia.MedullaClr;
using melveLia.pSystemClr;
using melveLia;
using System.Windows.Forms;
using melveLia.pSystemClr.ContainerClr;

namespace melveLia.MedullaClr.MediaClr.Service.SMUtil
{
		#region Public Enumerations
		#region PrivacyStatus
		public enum PrivacyStatus
		{
			Private,
			Public,
			Unlisted,

		};
		#endregion

		#endregion
}

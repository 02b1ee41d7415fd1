using System;
using System.ComponentModel;

namespace melveLia.MedullaClr.SDKClr.FastForwardClr
{
	/// <summary>
	/// The base of the services over the caret clip of a FastForward project gear: links to the gear, and reports
	/// Modified whenever the gear builds the caret clip's target again.
	/// </summary>
	public abstract class FastForwardCaretClipServiceComponentClr : Component
	{
		private FastForwardProjectGearComponentClr mProjectGear;

		public event EventHandler Modified;

		protected FastForwardCaretClipServiceComponentClr()
		{
		}

		protected FastForwardCaretClipServiceComponentClr(System.ComponentModel.IContainer container)
		{
			container.Add(this);
		}

		/// <summary>
		/// Unlinking unhooks CaretEngineModified, so the gear no longer holds a handler of this
		/// component.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				ProjectGear = null;
			}
			base.Dispose(disposing);
		}

		[Category("Linking")]
		public FastForwardProjectGearComponentClr ProjectGear
		{
			get { return mProjectGear; }
			set
			{
				// The guard keeps a repeated assignment from hooking the same handler twice.
				if (mProjectGear != value)
				{
					if (mProjectGear != null)
					{
						mProjectGear.CaretEngineModified -= mProjectGear_CaretEngineModified;
					}
					mProjectGear = value;
					if (mProjectGear != null)
					{
						mProjectGear.CaretEngineModified += mProjectGear_CaretEngineModified;
					}
				}
			}
		}

		private void mProjectGear_CaretEngineModified(object sender, EventArgs e)
		{
			if (Modified != null)
			{
				Modified(this, EventArgs.Empty);
			}
		}

		/// <summary>The speed ranges of the caret clip of the gear, or null.</summary>
		protected FastForwardClipUnit CaretClipUnit
		{
			// Null when no gear is linked or the gear has no caret clip unit.
			get { return (mProjectGear != null) ? mProjectGear.CaretClipUnit : null; }
		}
	}
}

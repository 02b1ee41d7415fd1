using System;
using System.ComponentModel;
using melveLia.MedullaClr.MediaClr;

namespace melveLia.MedullaClr.SDKClr.FastForwardClr
{
	/// <summary>Maps the source time of the caret clip to the time of its speed-changed target and back.</summary>
	[ToolboxItem(true)]
	public class FastForwardMediaTimeMapServiceComponentClr : Component, IMediaTimeMapService
	{
		private FastForwardProjectGearComponentClr mProjectGear;

		public event EventHandler Modified;

		public FastForwardMediaTimeMapServiceComponentClr()
		{
		}

		public FastForwardMediaTimeMapServiceComponentClr(System.ComponentModel.IContainer container)
		{
			container.Add(this);
		}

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

		private FastForwardClipUnit Unit
		{
			get { return ((mProjectGear != null) ? mProjectGear.CaretClipUnit : null) ?? new FastForwardClipUnit(); }
		}

		public double TargetTimeFromSource(double sourceTime)
		{
			return Unit.TargetTimeFromSource(sourceTime);
		}

		public double SourceTimeFromTarget(double targetTime)
		{
			return Unit.SourceTimeFromTarget(targetTime);
		}
	}
}

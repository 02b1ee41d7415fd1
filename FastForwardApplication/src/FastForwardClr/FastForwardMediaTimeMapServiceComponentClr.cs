using System.ComponentModel;
using melveLia.MedullaClr.MediaClr;

namespace melveLia.MedullaClr.SDKClr.FastForwardClr
{
	/// <summary>Maps the source time of the caret clip to the time of its speed-changed target and back.</summary>
	[ToolboxItem(true)]
	public class FastForwardMediaTimeMapServiceComponentClr : FastForwardCaretClipServiceComponentClr, IMediaTimeMapService
	{
		public FastForwardMediaTimeMapServiceComponentClr()
		{
		}

		public FastForwardMediaTimeMapServiceComponentClr(System.ComponentModel.IContainer container) : base(container)
		{
		}

		private FastForwardClipUnit Unit
		{
			// Without a caret clip unit, a fresh one at speed 1 is used, so both mappings return
			// their input.
			get { return CaretClipUnit ?? new FastForwardClipUnit(); }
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

using System;
using System.ComponentModel;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.SDKClr.FastForwardClr
{
	/// <summary>
	/// Edits the constant-speed ranges over the source time of the caret clip: the speed and the sub-frame method
	/// (0 auto / frame repeat, 1 frame blend, 2 optical flow) of a range.
	/// </summary>
	[ToolboxItem(true)]
	public class FastForwardMediaEditConstSpeedKeyframeServiceComponentClr : FastForwardCaretClipServiceComponentClr, IMediaEditConstSpeedKeyframeService
	{
		public FastForwardMediaEditConstSpeedKeyframeServiceComponentClr()
		{
		}

		public FastForwardMediaEditConstSpeedKeyframeServiceComponentClr(System.ComponentModel.IContainer container) : base(container)
		{
		}

		/// <summary>
		/// False when there is no caret clip unit, when either time code is disabled or invalid, or
		/// when the unit did not change. Only a real change touches the project and rebuilds the
		/// target.
		/// </summary>
		private bool Change(TimeCode from, TimeCode to, Func<FastForwardClipUnit, double, double, bool> change)
		{
			FastForwardClipUnit unit = CaretClipUnit;
			if (unit == null || TimeCode.IsDisabledOrInvalid(from) || TimeCode.IsDisabledOrInvalid(to))
			{
				return false;
			}
			// a range to the end of the clip goes on after it (the ranges stay whole when the clip gets longer)
			double end = to.Time;
			MediaPropertyComponent source = ProjectGear.SourceMediaProperty;
			// The source's end is used only while the source is online. Otherwise to is taken as
			// given.
			if (source != null && source.Online && to >= source.MediaEndTimeCode)
			{
				end = double.PositiveInfinity;
			}
			if (!change(unit, from.Time, end))
			{
				return false;
			}
			// ProjectGear is set here, because the unit was found through it.
			ProjectGear.CaretClipUnitModified();
			return true;
		}

		/// <summary>Plays the source range [from, to) of the caret clip at a speed (1 = original).</summary>
		public void SetRangeSpeed(double speed, TimeCode from, TimeCode to, TimeNormType norm)
		{
			Change(from, to, (unit, a, b) => unit.SetSpeed(a, b, speed));
		}

		/// <summary>Renders the source range [from, to) of the caret clip by a method: 0 auto, 1 blend, 2 optical flow.</summary>
		public void SetRangeMethod(int method, TimeCode from, TimeCode to, TimeNormType norm)
		{
			Change(from, to, (unit, a, b) => unit.SetMethod(a, b, method));
		}

		public MediaConstSpeedRange[] GetRanges()
		{
			FastForwardClipUnit unit = CaretClipUnit;
			// An empty array, never null, when there is no caret clip unit.
			return unit != null ? unit.Ranges : new MediaConstSpeedRange[0];
		}
	}
}

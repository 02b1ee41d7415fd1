using System;

namespace melveLia.MedullaClr.MediaClr
{
	/// <summary>How the time codes handed to a speed keyframe service are read: as media time codes of the source.</summary>
	public enum TimeNormType
	{
		TimeCode
	}

	/// <summary>A range [Start, End) of source time (seconds) played at a constant speed, rendered by a sub-frame method
	/// (0 auto / frame repeat, 1 frame blend, 2 optical flow).</summary>
	public struct MediaConstSpeedRange
	{
		/// <summary>
		/// Start is inclusive and End exclusive, both in seconds of source time.
		/// </summary>
		public double Start;
		public double End;
		public double Speed;
		public int Method;
	}

	/// <summary>Maps the source time of the caret clip to the time of its speed-changed target and back.</summary>
	public interface IMediaTimeMapService
	{
		event EventHandler Modified;

		double TargetTimeFromSource(double sourceTime);

		double SourceTimeFromTarget(double targetTime);
	}

	/// <summary>Constant-speed ranges over the source time of the caret clip.</summary>
	public interface IMediaEditConstSpeedKeyframeService
	{
		event EventHandler Modified;

		/// <summary>
		/// from and to are read as norm says; TimeCode is the only kind.
		/// </summary>
		void SetRangeSpeed(double speed, TimeCode from, TimeCode to, TimeNormType norm);

		/// <summary>The ranges of the caret clip, in source time order (empty without a clip).</summary>
		MediaConstSpeedRange[] GetRanges();
	}
}

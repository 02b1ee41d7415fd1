using System;

namespace melveLia.MedullaClr.MediaClr
{
	// The other half of TimeBounds (MediaValueTypes.cs): comparison, inflating, intersection and union.
	// Bounds whose start or duration is TimeCode.Disabled are "not set" (TimeBounds.Disabled).
	public partial struct TimeBounds {

	/// <summary>
	/// Only the sentinel counts as disabled; a zero or negative duration is still enabled.
	/// </summary>
	static bool IsDisabled(TimeBounds tb) {
		return tb.Start.Value == TimeCode.DisabledValue || tb.Duration.Value == TimeCode.DisabledValue ? true : false;
	}

	///<summary>Bounds from start to end, both carried into the time base of timebase's start (to the nearest unit).</summary>
	static TimeBounds FromFromAbsValue(TimeCode start, TimeCode end, TimeBounds timebase) {
		// Only the frame step of timebase's start is used. Each end is rounded on its own, so the
		// length can be one unit off from end minus start.
		Rational step = timebase.Start.FrameDuration;
		start = TimeCode.FromRound(start, step, TimeCode.TimeCodeRound.Med);
		end = TimeCode.FromRound(end, step, TimeCode.TimeCodeRound.Med);
		return FromFromAbsValue(start, end);
	}

	///<summary>Compares the starts, then the durations.</summary>
	public static int CompareTimeBounds(TimeBounds a, TimeBounds b) {
		int result = TimeCode.CompareTimeCode(a.Start, b.Start);
		if (result == 0)
			result = TimeCode.CompareTimeCode(a.Duration, b.Duration);
		return result;
	}

	///<summary>Grows the bounds by add on both sides (a negative add shrinks them).</summary>
	public static TimeBounds Inflate(TimeBounds tb, TimeCode add) {
		// Disabled bounds come back unchanged rather than growing from the sentinel.
		if (IsDisabled(tb))
			return tb;
		TimeCode start = TimeCode.SubAdjust(tb.Start, add);
		// The duration grows by twice add, since both ends move: start 10 s, duration 5 s, add 1 s
		// gives start 9 s, duration 7 s.
		TimeCode duration = TimeCode.AddAdjust(TimeCode.AddAdjust(tb.Duration, add), add);
		return new TimeBounds(start, duration);
	}

	///<summary>The common part of a and b; where they do not meet, an empty bounds at the later start. In the time base of a.</summary>
	public static TimeBounds Intersect(TimeBounds a, TimeBounds b) {
		if (IsDisabled(a) || IsDisabled(b))
			return Disabled;
		TimeCode start = a.Start >= b.Start ? a.Start : b.Start;
		TimeCode end = a.End <= b.End ? a.End : b.End;
		// Disjoint bounds give a zero-length result at the later start, never a negative duration.
		if (end < start)
			end = start;
		return FromFromAbsValue(start, end, a);
	}

	///<summary>The smallest bounds holding a and b; a disabled side is left out. In the time base of a.</summary>
	public static TimeBounds Union(TimeBounds a, TimeBounds b) {
		// A disabled side is left out. Two disabled bounds give b, which is disabled.
		if (IsDisabled(a))
			return b;
		if (IsDisabled(b))
			return a;
		TimeCode start = a.Start <= b.Start ? a.Start : b.Start;
		TimeCode end = a.End >= b.End ? a.End : b.End;
		return FromFromAbsValue(start, end, a);
	}
	}
}

/*
 * Checks TimeCode rounding, time base changes, arithmetic, ordering and the disabled value, then
 * TimeBounds intersection, union, widening and ordering. Most tests build times at 25 fps, a step
 * of 1/25 s, and at 29.97 fps, a step of 1001/30000 s. Each test then checks the resulting value,
 * scale or frame number. The Frames helper turns seconds into a frame number through FromSeconds
 * and FromRound, so each rounding mode fits on one line. The expected numbers come from plain
 * arithmetic on those two steps.
 */
using System;
using melveLia.MedullaClr.MediaClr;
using Xunit;
using Round = melveLia.MedullaClr.MediaClr.TimeCode.TimeCodeRound;

namespace FastForwardApplication.Tests.MediaClr
{
	public class TimeCodeTests
	{
		static readonly Rational Pal = Rational.FrameStepPal25;
		static readonly Rational Ntsc = Rational.FrameStepNtsc2997;

		/// <summary>
		/// Seconds go through FromSeconds and are then snapped to the grid of step with the given
		/// mode. Only the frame number comes back, so asserts using this helper say nothing about
		/// value or scale.
		/// </summary>
		static long Frames(double seconds, Rational step, Round round)
		{
			return TimeCode.FromRound(TimeCode.FromSeconds(seconds), step, round).FrameNumber;
		}

		[Fact]
		public void FrameRoundingGoesEachWay()
		{
			// 1.5 frames at 25 fps
			Assert.Equal(2, Frames(0.06, Pal, Round.Frame));
			// 0.06 s is 1.5 frames of 0.04 s: floor drops to 1, while the plain, ceiling and
			// next-frame modes give 2.
			Assert.Equal(1, Frames(0.06, Pal, Round.FloorFrame));
			Assert.Equal(2, Frames(0.06, Pal, Round.CeilFrame));
			Assert.Equal(2, Frames(0.06, Pal, Round.NextFrame));
			// 0.05 s is 1.25 frames, below the half, so plain frame rounding gives 1.
			Assert.Equal(1, Frames(0.05, Pal, Round.Frame));
			// on a frame start: ceil stays, next frame moves on
			Assert.Equal(1, Frames(0.04, Pal, Round.CeilFrame));
			Assert.Equal(2, Frames(0.04, Pal, Round.NextFrame));
			// before zero, floor goes down
			Assert.Equal(-1, Frames(-0.02, Pal, Round.FloorFrame));
			// 0.07 s is 1.75 frames, and the floor snap keeps frame 1. That is one unit of 1/25 s,
			// the same as From(1, 1, 25).
			TimeCode snapped = TimeCode.FromRoundFloor(TimeCode.FromSeconds(0.07), Pal);
			Assert.True(TimeCode.ValueEquals(TimeCode.From(1, 1, 25), snapped));
		}

		[Fact]
		public void RoundingWithoutFramesOnlyCutsUnits()
		{
			// 0.25 units of 1/25 s
			Assert.Equal(0, TimeCode.FromRound(TimeCode.FromSeconds(0.01), Pal).Value);
			Assert.Equal(0, TimeCode.FromRound(TimeCode.FromSeconds(0.01), Pal, Round.Med).Value);
			Assert.Equal(1, TimeCode.FromRoundCeil(TimeCode.FromSeconds(0.01), Pal).Value);
			// For -0.01 s the default mode goes toward zero and gives 0, whereas the floor goes
			// down to -1.
			Assert.Equal(0, TimeCode.FromRound(TimeCode.FromSeconds(-0.01), Pal).Value);
			Assert.Equal(-1, TimeCode.FromRoundFloor(TimeCode.FromSeconds(-0.01), Pal).Value);
			// NTSC units are fine enough to keep a 25 fps frame exactly, off the NTSC frame grid
			TimeCode t = TimeCode.FromRound(TimeCode.From(1, Pal), Ntsc);
			// One 25 fps frame, 1/25 s, is exactly 1200 units of 1/30000 s, and 1200 is not a
			// multiple of the 1001-unit NTSC frame.
			Assert.Equal(1200, t.Value);
			Assert.Equal(30000, t.Scale);
		}

		[Fact]
		public void RateChangeToNtscAndBack()
		{
			// 25 PAL frames make exactly 1 s.
			TimeCode second = TimeCode.From(25, Pal);
			// 1 s divided by 1001/30000 s is 30000/1001, about 29.97 frames. Plain rounding gives
			// 30, floor gives 29, and the result carries the NTSC step of 1001.
			TimeCode ntsc = TimeCode.ChangeTimebase(second, Ntsc, Round.Frame);
			Assert.Equal(30, ntsc.FrameNumber); // 29.97 frames
			Assert.Equal(1001, ntsc.Step);
			Assert.Equal(29, TimeCode.ChangeTimebase(second, Ntsc, Round.FloorFrame).FrameNumber);
			TimeCode back = TimeCode.ChangeTimebase(ntsc, Pal, Round.Frame); // 25.025 frames
			// 30 NTSC frames are 30030/30000 = 1.001 s. Plain rounding back lands on 25 frames,
			// the original second, while the ceiling mode gives 26.
			Assert.True(TimeCode.ValueEquals(second, back));
			Assert.Equal(26, TimeCode.ChangeTimebase(ntsc, Pal, Round.CeilFrame).FrameNumber);
		}

		[Fact]
		public void AdditionAndSubtractionAcrossRates()
		{
			TimeCode ntscFrame = TimeCode.From(1001, Ntsc);
			TimeCode palFrame = TimeCode.From(1, Pal);
			// The sum is kept in the finer scale of 30000, where one NTSC frame is 1001 units and
			// one PAL frame is 1200 units.
			TimeCode sum = ntscFrame + palFrame;
			Assert.Equal(1001 + 1200, sum.Value);
			Assert.Equal(30000, sum.Scale);
			// Subtracting the PAL frame gives back a time equal to the NTSC frame. The == operator
			// compares times across bases, as the From(1200, 1001, 30000) check below also shows.
			Assert.True(sum - palFrame == ntscFrame);
			Assert.True(TimeCode.ValueEquals(palFrame, TimeCode.SubAdjust(palFrame + ntscFrame, ntscFrame) - TimeCode.Zero));
			// From(10, Pal) holds 10 units of 1/25 s. Taking one PAL frame away leaves 9, negation
			// gives -9, and removing two more frames leaves frame 7.
			TimeCode t = TimeCode.From(10, Pal);
			t -= palFrame;
			Assert.Equal(9, t.Value);
			Assert.Equal(-9, (-t).Value);
			Assert.Equal(7, TimeCode.SubFrames(t, 2).FrameNumber);
			// the same time in two bases is equal, order follows the time
			Assert.True(TimeCode.From(1200, 1001, 30000) == palFrame);
			// One NTSC frame, about 0.0334 s, is shorter than a PAL frame of 0.04 s.
			Assert.True(ntscFrame < palFrame);
			TimeCode[] sorted = { palFrame, TimeCode.Zero, ntscFrame, TimeCode.Disabled };
			// Array.Sort follows the same order as <, and Disabled sorts ahead of Zero.
			Array.Sort(sorted);
			Assert.Equal(new[] { TimeCode.Disabled, TimeCode.Zero, ntscFrame, palFrame }, sorted);
		}

		[Fact]
		public void DisabledAndInvalidValues()
		{
			// Disabled, Null and the default struct all count as disabled or invalid. Zero and
			// frame 0 at 29.97 fps do not.
			Assert.True(TimeCode.IsDisabledOrInvalid(TimeCode.Disabled));
			Assert.True(TimeCode.IsDisabledOrInvalid(TimeCode.Null));
			Assert.True(TimeCode.IsDisabledOrInvalid(default(TimeCode)));
			Assert.False(TimeCode.IsDisabledOrInvalid(TimeCode.Zero));
			Assert.False(TimeCode.IsDisabledOrInvalid(TimeCode.Ntsc2997Frame0));
			Assert.True(TimeCode.Disabled != TimeCode.Zero);
			// Disabled sorts below even -1000 PAL units, which is 40 s before zero. Its Time reads
			// as 0.0, so Time alone cannot tell it from Zero.
			Assert.True(TimeCode.Disabled < TimeCode.From(-1000, Pal));
			Assert.Equal(0.0, TimeCode.Disabled.Time);
			// disabled spreads through arithmetic and rounding; Null adds nothing
			Assert.True(TimeCode.ValueEquals(TimeCode.Disabled, TimeCode.From(3, Pal) + TimeCode.Disabled));
			Assert.True(TimeCode.ValueEquals(TimeCode.Disabled, -TimeCode.Disabled));
			Assert.True(TimeCode.ValueEquals(TimeCode.Disabled, TimeCode.ChangeTimebase(TimeCode.Disabled, Ntsc, Round.Frame)));
			Assert.True(TimeCode.ValueEquals(TimeCode.From(3, Pal), TimeCode.From(3, Pal) + TimeCode.Null));
			// a frame step that is not a rate leaves the time as it is
			Assert.True(TimeCode.ValueEquals(TimeCode.From(3, Pal), TimeCode.ChangeTimebase(TimeCode.From(3, Pal), Rational.Zero, Round.Frame)));
		}
	}

	public class TimeBoundsTests
	{
		static TimeBounds Seconds(double start, double end)
		{
			return TimeBounds.FromFromAbsSeconds(start, end);
		}

		[Fact]
		public void IntersectionAndUnion()
		{
			// The constructor's second value acts as a length: 30030 + 60060 = 90090, which is why
			// the intersection below ends at 90090.
			TimeBounds a = new TimeBounds(30030, 60060, 1001, 30000); // 1.001 s .. 3.003 s at 29.97 fps
			TimeBounds b = TimeBounds.FromFromAbsValue(50, 125, 1, 25); // 2 s .. 5 s at 25 fps
			// The overlap runs from b's start, 2 s or 60000 units of 1/30000 s, to a's end at
			// 3.003 s, or 90090 units.
			TimeBounds both = a & b; // in the time base of a
			Assert.Equal(60000, both.Start.Value);
			Assert.Equal(90090, both.End.Value);
			Assert.Equal(30000, both.Duration.Scale);
			// The union takes the earlier start, 1.001 s from a, and the later end, 5 s from b.
			TimeBounds either = a | b;
			Assert.Equal(1.001, either.Start.Time, 9);
			Assert.Equal(5.0, either.End.Time, 9);
			// With the operands swapped the result is in b's base, but the start is still 2 s.
			Assert.Equal(2.0, (b & a).Start.Time, 9);
			// apart: empty at the later start
			TimeBounds none = Seconds(0, 1) & Seconds(2, 3);
			Assert.Equal(2.0, none.Start.Time, 9);
			Assert.Equal(0.0, none.Duration.Time, 9);
			// The union of bounds that are apart covers the gap as well, from 0 s to 3 s.
			Assert.Equal(3.0, (Seconds(0, 1) | Seconds(2, 3)).Duration.Time, 9);
		}

		[Fact]
		public void DisabledBoundsAreLeftOutOrWin()
		{
			TimeBounds a = Seconds(1, 2);
			// Intersecting with Disabled yields Disabled, while a union with Disabled leaves the
			// other bounds as they were.
			Assert.True(TimeBounds.Disabled == (a & TimeBounds.Disabled));
			Assert.True(a == (TimeBounds.Disabled | a));
			Assert.True(TimeBounds.Disabled < a);
			Assert.True(TimeBounds.Disabled.End == TimeCode.Disabled);
		}

		[Fact]
		public void InflateAndShrinkOnBothSidesAndCompare()
		{
			// 25 to 50 units of 1/25 s is 1 s to 2 s.
			TimeBounds a = TimeBounds.FromFromAbsValue(25, 50, 1, 25);
			// Adding a time widens both ends by 5 units, moving the start from 25 to 20 and the
			// end from 50 to 55. Subtracting the same time shrinks it back.
			TimeBounds wide = a + TimeCode.From(5, Rational.FrameStepPal25);
			Assert.Equal(20, wide.Start.Value);
			Assert.Equal(55, wide.End.Value);
			Assert.True((wide - TimeCode.From(5, Rational.FrameStepPal25)) == a);
			// These asserts show bounds ordered by start first, so wide (start 20) comes before a
			// (start 25). With equal starts, as in Seconds(1, 2) and Seconds(1, 3), the earlier
			// end comes first.
			Assert.True(a < wide == false && wide < a);
			Assert.True(Seconds(1, 2) < Seconds(1, 3));
		}
	}
}

using System;

namespace melveLia.MedullaClr.MediaClr
{
	// The other half of TimeCode (MediaValueTypes.cs): the static values, arithmetic across time bases,
	// rounding into a frame step and comparison.
	//
	// A TimeCode is Value/Scale seconds; Step is the length of one frame in the same units.
	// A frame step Rational is Num = Step, Den = Scale (see From(long, Rational)).
	//
	// TimeCodeRound, as FromRound and ChangeTimebase use it:
	//   None, Med, Floor, Ceil            carry the time into the new base without snapping it to a frame;
	//                                     the value is cut to whole units of the new scale by truncation (None),
	//                                     to the nearest unit (Med), down (Floor) or up (Ceil).
	//   Frame                             the nearest frame start (halves go up).
	//   NextFrame                         the start of the frame after the one that holds the time.
	//   FloorFrame                        the frame start at or before the time.
	//   CeilFrame                         the frame start at or after the time.
	public partial struct TimeCode {

	static TimeCode() {
		// Set before Disabled, which is built from it.
		DisabledValue = long.MinValue;
		Zero = new TimeCode(0L, 1L, 1L);
		// Scale 0 marks "no time base". AddAdjust returns the other operand for it, and
		// CompareTimeCode takes it as time zero.
		Null = new TimeCode(0L, 0L, 0L);
		Disabled = new TimeCode(DisabledValue, 1L, 1L);
		Ntsc2997Frame0 = From(0L, Rational.FrameStepNtsc2997);
	}

	///<summary>Time in seconds, in a base fine enough for the common frame rates (1/600000000 s).</summary>
	public static TimeCode FromSeconds(double time) {
		// Adding 0.5 and flooring rounds to the nearest unit, halves up, for negative times too.
		// 1.5 s gives 900000000.
		return From((long)Math.Floor(time * 6e+08 + 0.5), 1L, 600000000L);
	}

	///<summary>True for the disabled value and for time codes without a time base (Null, step or scale not positive).</summary>
	public static bool IsDisabledOrInvalid(TimeCode tc) {
		return tc.Value == DisabledValue || tc.Step <= 0L || tc.Scale <= 0L ? true : false;
	}

	///<summary>Compares the times exactly, whatever the bases; Disabled is lower than any time.</summary>
	public static int CompareTimeCode(TimeCode a, TimeCode b) {
		bool disabledA = a.Value == DisabledValue;
		bool disabledB = b.Value == DisabledValue;
		if (disabledA || disabledB)
			return disabledA == disabledB ? 0 : (disabledA ? -1 : 1);
		// Cross-multiplying in decimal avoids long overflow. 1/2 against 1/3 compares 1*3 with
		// 1*2.
		decimal left = a.Scale == 0L ? 0m : (decimal)a.Value * (b.Scale == 0L ? 1L : b.Scale);
		decimal right = b.Scale == 0L ? 0m : (decimal)b.Value * (a.Scale == 0L ? 1L : a.Scale);
		return left.CompareTo(right);
	}

	/// <summary>
	/// obj must be a boxed TimeCode; anything else, null included, throws.
	/// </summary>
	int IComparable.CompareTo(object obj) {
		return CompareTimeCode(this, (TimeCode)obj);
	}

	///<summary>a + b in the time base of a (b is carried into it, to the nearest unit).</summary>
	public static TimeCode AddAdjust(TimeCode a, TimeCode b) {
		if (a.Value == DisabledValue || b.Value == DisabledValue)
			return Disabled;
		if (a.Scale == 0L)
			return b;
		if (b.Scale == 0L)
			return a;
		// Example: b = 1/3 s carried into scale 25 gives 25/3 = 8.33, rounded to 8. The cast back
		// to long throws OverflowException if out of range.
		long add = (long)RoundDiv((decimal)b.Value * a.Scale, b.Scale, TimeCodeRound.Med);
		return From(a.Value + add, a.Step, a.Scale);
	}

	///<summary>a - b in the time base of a.</summary>
	public static TimeCode SubAdjust(TimeCode a, TimeCode b) {
		return AddAdjust(a, -b);
	}

	///<summary>tc moved back by a number of its own frames.</summary>
	public static TimeCode SubFrames(TimeCode tc, long frames) {
		if (tc.Value == DisabledValue)
			return tc;
		// Example: Step 1001, Scale 30000, 2 frames lowers Value by 2002.
		return From(tc.Value - frames * tc.Step, tc.Step, tc.Scale);
	}

	///<summary>tc in the time base of frameStep, rounded as round says (see the top of this file).</summary>
	public static TimeCode FromRound(TimeCode tc, Rational frameStep, TimeCodeRound round) {
		// Values that cannot be carried are returned unchanged, in their own base.
		if (tc.Value == DisabledValue || tc.Scale <= 0L || frameStep.Num <= 0L || frameStep.Den <= 0L)
			return tc;
		// Value times the new scale, which is Den. Example: 7/100 s into step 2/50 gives 350
		// units. Med gives 350/100 = 3.5, so 4. Frame gives 350/200 = 1.75, so frame 2 and value
		// 4. FloorFrame gives value 2.
		decimal units = (decimal)tc.Value * frameStep.Den;
		long value;
		switch (round) {
		case TimeCodeRound.None:
		case TimeCodeRound.Med:
		case TimeCodeRound.Floor:
		case TimeCodeRound.Ceil:
			value = (long)RoundDiv(units, tc.Scale, round);
			break;
		case TimeCodeRound.NextFrame:
			// Flooring and then adding one moves a time that sits exactly on a frame start to the
			// next frame.
			value = (long)(RoundDiv(units, (decimal)tc.Scale * frameStep.Num, TimeCodeRound.Floor) + 1m) * frameStep.Num;
			break;
		default:
			value = (long)RoundDiv(units, (decimal)tc.Scale * frameStep.Num, round) * frameStep.Num;
			break;
		}
		return From(value, frameStep);
	}

	///<summary>tc carried into the time base of frameStep (see FromRound).</summary>
	public static TimeCode ChangeTimebase(TimeCode tc, Rational frameStep, TimeCodeRound round) {
		return FromRound(tc, frameStep, round);
	}

	///<summary>n/d (d > 0) as a whole number: truncated (None), nearest with halves up (Med, Frame), down or up.</summary>
	static decimal RoundDiv(decimal n, decimal d, TimeCodeRound round) {
		switch (round) {
		case TimeCodeRound.Med:
		case TimeCodeRound.Frame:
			// floor((2n + d) / 2d) = floor(n/d + 1/2). So 7/2 gives 4 and -7/2 gives -3: halves go
			// toward plus infinity.
			return FloorDiv(2m * n + d, 2m * d);
		case TimeCodeRound.Floor:
		case TimeCodeRound.FloorFrame:
			return FloorDiv(n, d);
		case TimeCodeRound.Ceil:
		case TimeCodeRound.CeilFrame:
			// ceil(x) = -floor(-x).
			return -FloorDiv(-n, d);
		default:
			// Decimal % takes the sign of n, so this truncates toward zero: -7/2 gives -3.
			return (n - n % d) / d;
		}
	}

	static decimal FloorDiv(decimal n, decimal d) {
		// rest has the sign of n. For d > 0, a negative rest means the truncated quotient must
		// step down: -7/2 gives -3, then -4.
		decimal rest = n % d;
		decimal q = (n - rest) / d;
		if (rest < 0m)
			q -= 1m;
		return q;
	}

	///<summary>OP: ADD (b carried into the time base of a)</summary>
	public static TimeCode operator +(TimeCode a, TimeCode b) {
		return AddAdjust(a, b);
	}
	///<summary>OP: SUBTRACT (b carried into the time base of a)</summary>
	public static TimeCode operator -(TimeCode a, TimeCode b) {
		return SubAdjust(a, b);
	}
	///<summary>OP: NEGATE (Disabled stays disabled)</summary>
	public static TimeCode operator -(TimeCode a) {
		if (a.Value == DisabledValue)
			return a;
		return From(-a.Value, a.Step, a.Scale);
	}
	}
}

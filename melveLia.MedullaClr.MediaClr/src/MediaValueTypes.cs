/*
 * Defines small value types for media timing and colour. Rational holds an unreduced fraction, and
 * its preset rates and frame steps feed TimeCode, which counts time in integer ticks of 1/Scale
 * second with Step ticks per frame. TimeBounds pairs a start TimeCode with a duration TimeCode and
 * derives its end from them. RGBA32f and HSVA32f hold float colour channels, normally 0 to 1, and
 * convert to each other and to System.Drawing.Color. DisplayFrameParams groups a pixel size, a
 * virtual size and a target rectangle for one display frame.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;

namespace melveLia.MedullaClr.MediaClr
{
	///<summary>Rational number represented as num/den</summary>
	[DebuggerDisplay("Num: {Num} Den: {Den} Rate:{Rate}")]
	public struct Rational {
	/// <summary>
	/// Numerator and denominator are stored exactly as given and never reduced, so 2/4 and 1/2 stay
	/// distinct values.
	/// </summary>
	long _Num;
	long _Den;

	/// <summary>
	/// Holds the same fraction as One, 1/1.
	/// </summary>
	public static readonly Rational Quadratic = From(1L, 1L);
	public static readonly Rational One = From(1L, 1L);
	public static readonly Rational Zero = From(0L, 1L);
	/// <summary>
	/// Frames per second as an exact fraction: 30000/1001 is about 29.97. FrameStepNtsc2997 below
	/// is its reciprocal, the length of one frame in seconds.
	/// </summary>
	public static readonly Rational RateNtsc2997 = From(30000L, 1001L);
	public static readonly Rational RatePal25 = From(25L, 1L);
	public static readonly Rational FrameStepNtsc2997 = From(1001L, 30000L);
	public static readonly Rational FrameStepPal25 = From(1L, 25L);

	public long Num {
		get {
			return _Num;
		}
		set {
			_Num = value;
		}
	}

	public long Den {
		get {
			return _Den;
		}
		set {
			_Den = value;
		}
	}

	public Rational(long v) : this() {
		Num = v;
		Den = 1;
	}

	public Rational(long num, long den) : this() {
		Num = num;
		Den = den;
	}

	///<summary>Creates a reduced Rational that approximates the given value.</summary>
	public static Rational From(double v) {
		// Scales by 6e8 and rounds half up, so the denominator can divide common frame rates
		// exactly. For example, 0.5 gives 300000000/600000000, the divisor is 300000000, and the
		// result is 1/2. An input of 0.0 gives 0/600000000, the divisor is 600000000, and the
		// result is 0/1.
		long num = (long)(v * 6e+08 + 0.5);
		long den = 600000000L;
		long divisor = GreatestCommonDivisor(num, den);
		return new Rational(num / divisor, den / divisor);
	}

	/// <summary>
	/// Stores the pair unchanged with no reduction and no check for a zero denominator.
	/// </summary>
	public static Rational From(long num, long den) {
		return new Rational(num, den);
	}

	/// <summary>
	/// Euclid's algorithm: each pass replaces (a, b) with (b, a mod b) until b is 0. The result is
	/// made non-negative, so From(double) keeps the sign on the numerator. For example, (0, 0)
	/// returns 0, and (-6, 4) returns 2.
	/// </summary>
	internal static long GreatestCommonDivisor(long a, long b) {
		while (b != 0L) {
			long rest = a % b;
			a = b;
			b = rest;
		}
		return a < 0L ? -a : a;
	}

	public double Rate {
		[DebuggerStepThrough]
		get {
			// A zero denominator yields 1.0 instead of a division by zero or infinity.
			if (Den == 0L)
				return 1.0;
			return (double)Num / (double)Den;
		}
	}

	public double IRate {
		[DebuggerStepThrough]
		get {
			// Mirrors Rate: a zero numerator yields 1.0 instead of dividing by zero.
			if (Num == 0L)
				return 1.0;
			return (double)Den / (double)Num;
		}
	}

	public Rational Reciprocal {
		[DebuggerStepThrough]
		get {
			// Swaps the fields without any check, so a zero numerator gives a zero denominator,
			// which Rate then reports as 1.0.
			return new Rational(Den, Num);
		}
	}

	public Rational Inverse {
		[DebuggerStepThrough]
		get {
			return new Rational(Den, Num);
		}
	}

	public double ToDouble() {
		return Rate;
	}

	///<summary>OP: EQUAL</summary>
	public static bool operator ==(Rational t, Rational v) {
		// Compares fields directly, so equal values in different forms, such as 1/2 and 2/4,
		// compare as unequal.
		return t.Num == v.Num && t.Den == v.Den ? true : false;
	}
	///<summary>OP: NOT EQUAL</summary>
	public static bool operator !=(Rational t, Rational v) {
		return t.Num == v.Num && t.Den == v.Den ? false : true;
	}

	public override string ToString() {
		return string.Format("Num: {0} Den: {1}", Num, Den);
	}
	}

	///<summary>Timestamp.</summary>
	[DebuggerDisplay("Value: {Value} Step: {Step} Scale: {Scale} Rate:{Rate} Time:{Time} FrameNumber: {FrameNumber}")]
	public partial struct TimeCode : IComparable {
	/// <summary>
	/// Tick count in units of 1/Scale second. Step is the number of ticks in one frame. For
	/// example, with Step 1001 and Scale 30000, Value 3003 is frame 3 at 0.1001 seconds.
	/// </summary>
	long _Value;
	long _Step;
	long _Scale;

	public static readonly TimeCode Zero;
	public static readonly TimeCode Null;
	public static readonly TimeCode Disabled;
	public static readonly long DisabledValue;
	public static readonly TimeCode Ntsc2997Frame0;

	/// <summary>
	/// Rounding modes passed to FromRound. The public helpers below select None, Floor, Ceil,
	/// CeilFrame and FloorFrame.
	/// </summary>
	public enum TimeCodeRound : int {
		None = 0,
		Med = 1,
		Floor = 2,
		Ceil = 3,
		Frame = 4,
		NextFrame = 5,
		FloorFrame = 6,
		CeilFrame = 7,
	}

	public long Value {
		get {
			return _Value;
		}
		set {
			_Value = value;
		}
	}

	public long Step {
		get {
			return _Step;
		}
		set {
			_Step = value;
		}
	}

	public long Scale {
		get {
			return _Scale;
		}
		set {
			_Scale = value;
		}
	}

	public TimeCode(long value, long step, long scale) : this() {
		Value = value;
		Step = step;
		Scale = scale;
	}

	public static TimeCode From(long value, Rational frameStep) {
		// The frame step fraction maps its numerator to Step and its denominator to Scale.
		// FrameStepNtsc2997 therefore gives Step 1001 and Scale 30000.
		return new TimeCode(value, frameStep.Num, frameStep.Den);
	}

	public static TimeCode From(long value, long step, long scale) {
		return new TimeCode(value, step, scale);
	}

	public static TimeCode FromRoundSeconds(double time, Rational frameStep) {
		return FromRoundSeconds(time, frameStep.Num, frameStep.Den);
	}

	public static TimeCode FromRoundSeconds(double time, long step, long scale) {
		// Rounds the time to the nearest whole frame, then stores that frame count times Step. For
		// example, 1.0 s at step 1001 and scale 30000 gives 29.97 + 0.5, which truncates to 30
		// frames, so Value is 30030. The half-up rounding by truncation holds for non-negative
		// times.
		long frames = (long)(0.5 + time * scale / step);
		return From(frames * step, step, scale);
	}

	public static TimeCode FromRound(TimeCode tc, Rational frameStep) {
		// Delegates to the three-argument FromRound. Each wrapper below differs only in the
		// TimeCodeRound mode it passes.
		return FromRound(tc, frameStep, TimeCodeRound.None);
	}

	public static TimeCode FromRoundFloor(TimeCode tc, Rational frameStep) {
		return FromRound(tc, frameStep, TimeCodeRound.Floor);
	}

	public static TimeCode FromRoundCeil(TimeCode tc, Rational frameStep) {
		return FromRound(tc, frameStep, TimeCodeRound.Ceil);
	}

	public static TimeCode FromRoundCeilFrame(TimeCode tc, Rational frameStep) {
		return FromRound(tc, frameStep, TimeCodeRound.CeilFrame);
	}

	public static TimeCode FromRoundFloorFrame(TimeCode tc, Rational frameStep) {
		return FromRound(tc, frameStep, TimeCodeRound.FloorFrame);
	}

	///<summary>Time in seconds.</summary>
	public double Time {
		[DebuggerStepThrough]
		get {
			// A zero Scale or the disabled marker reads as 0 seconds rather than dividing or
			// reporting the marker value.
			if (Scale == 0L || Value == DisabledValue)
				return 0.0;
			return (double)Value / (double)Scale;
		}
	}

	public long FrameNumber {
		[DebuggerStepThrough]
		get {
			if (Step == 0L || Value == DisabledValue)
				return 0L;
			// Integer division, so a Value between frames truncates toward zero. For example, 3500
			// / 1001 gives frame 3.
			return Value / Step;
		}
	}

	public double Rate {
		[DebuggerStepThrough]
		get {
			if (Step == 0L)
				return 1.0;
			// Frames per second, such as 30000/1001 = 29.97. A zero Step yields 1.0.
			return (double)Scale / (double)Step;
		}
	}

	public double Duration {
		[DebuggerStepThrough]
		get {
			if (Scale == 0L)
				return 1.0;
			// Length of one frame in seconds, the reciprocal of Rate. A zero Scale yields 1.0.
			return (double)Step / (double)Scale;
		}
	}

	public Rational FrameRate {
		[DebuggerStepThrough]
		get {
			// Exact frames-per-second fraction, with Scale as the numerator and Step as the
			// denominator.
			return new Rational(Scale, Step);
		}
	}

	public Rational FrameDuration {
		[DebuggerStepThrough]
		get {
			return new Rational(Step, Scale);
		}
	}

	///<summary>OP: EQUAL</summary>
	public static bool operator ==(TimeCode a, TimeCode b)
	{ return TimeCode.CompareTimeCode(a, b) == 0 ? true : false; }
	///<summary>OP: NOT EQUAL</summary>
	public static bool operator !=(TimeCode a, TimeCode b)
	{ return TimeCode.CompareTimeCode(a, b) != 0 ? true : false; }
	///<summary>OP: LESS THAN OR EQUAL</summary>
	public static bool operator <=(TimeCode a, TimeCode b)
	{ return TimeCode.CompareTimeCode(a, b) <= 0 ? true : false; }
	///<summary>OP: LESS THAN</summary>
	public static bool operator <(TimeCode a, TimeCode b)
	{ return TimeCode.CompareTimeCode(a, b) < 0 ? true : false; }
	///<summary>OP: GREATER THAN OR EQUAL</summary>
	public static bool operator >=(TimeCode a, TimeCode b)
	{ return TimeCode.CompareTimeCode(a, b) >= 0 ? true : false; }
	///<summary>OP: GREATER THAN</summary>
	public static bool operator >(TimeCode a, TimeCode b)
	{ return TimeCode.CompareTimeCode(a, b) > 0 ? true : false; }

	public override string ToString() {
		return string.Format("Value:{0} Step:{1} Scale:{2}", Value, Step, Scale);
	}

	///<summary>Compares Value, Step and Scale one by one.</summary>
	public static bool ValueEquals(TimeCode tcA, TimeCode tcB) {
		// Field-by-field identity, unlike ==, which goes through CompareTimeCode. Two codes can
		// therefore differ here yet still compare as equal by ==.
		return tcA.Value == tcB.Value && tcA.Step == tcB.Step && tcA.Scale == tcB.Scale ? true : false;
	}

	/// <summary>
	/// Takes both arguments by ref so both caller variables are exchanged. Each of the three fields
	/// is swapped in turn through one temporary.
	/// </summary>
	public static void Swap(ref TimeCode a, ref TimeCode b) {
		long temp = a.Value;
		a.Value = b.Value;
		b.Value = temp;
		temp = a.Step;
		a.Step = b.Step;
		b.Step = temp;
		temp = a.Scale;
		a.Scale = b.Scale;
		b.Scale = temp;
	}

	/// <summary>
	/// Tests the lower bound first. If minTC is above maxTC, a value below minTC returns minTC even
	/// though minTC exceeds maxTC.
	/// </summary>
	public static TimeCode Clamp(TimeCode tc, TimeCode minTC, TimeCode maxTC) {
		if (tc < minTC)
			tc = minTC;
		else if (tc > maxTC)
			tc = maxTC;
		return tc;
	}
	}

	///<summary>TimeBounds</summary>
	///<notes>An interval or any other object that specifies a time-span that has a TimeCode for start and for its length.</notes>
	[DebuggerDisplay("Start: {Start} Duration: {Duration}")]
	public partial struct TimeBounds {
	///<summary>Minimum time-frame for calculations.
	///Start and duration values as far as possible in the negative.</summary>
	public static readonly TimeBounds Disabled = FromFromValue(long.MinValue, long.MinValue, 1L, 1L);
	///<summary>Zero interval. All values zero.</summary>
	public static readonly TimeBounds Zero = FromFromValue(0L, 0L, 1L, 1L);
	///<summary>Null interval. All values zero, step and scale included.</summary>
	public static readonly TimeBounds Null = FromFromValue(0L, 0L, 0L, 0L);

	/// <summary>Start TimeCode </summary>
	TimeCode _Start;
	/// <summary>Duration TimeCode </summary>
	TimeCode _Duration;

	/// <summary>
	/// Start and duration share one step and scale, so both count the same kind of tick.
	/// </summary>
	public TimeBounds(Int64 startValue, Int64 durationValue, Int64 step, Int64 scale) : this() {
		Start = TimeCode.From(startValue, step, scale);
		Duration = TimeCode.From(durationValue, step, scale);
	}
	public TimeBounds(Int64 startValue, Int64 startStep, Int64 startScale, Int64 durationValue, Int64 durationStep, Int64 durationScale) : this() {
		Start = TimeCode.From(startValue, startStep, startScale);
		Duration = TimeCode.From(durationValue, durationStep, durationScale);
	}
	public TimeBounds(TimeCode start, TimeCode duration) : this() {
		Start = start;
		Duration = duration;
	}

	///<summary>Creates TimeBounds from Start and Duration.</summary>
		public static TimeBounds FromFromValue(TimeCode start, TimeCode duration) {
			return new TimeBounds(start, duration);
		}
		public static TimeBounds FromFromValue(Int64 startValue, Int64 durationValue, Int64 step, Int64 scale) {
			return new TimeBounds(startValue, durationValue, step, scale);
		}

	///<summary>Creates TimeBounds from Start and End.</summary>
		public static TimeBounds FromFromAbsValue(TimeCode start, TimeCode end) {
			// Duration is derived as end minus start through SubAdjust, not by plain field
			// subtraction.
			TimeCode duration = TimeCode.SubAdjust(end, start);
			return new TimeBounds(start, duration);
		}

		public static TimeBounds FromFromAbsValue(Int64 startValue, Int64 endValue, Int64 step, Int64 scale) {
			// Subtracts raw tick values, so both ends must already be in the given step and scale.
			// For example, start 100 and end 250 give duration 150.
			return new TimeBounds(startValue, endValue - startValue, step, scale);
		}

	///<summary>Creates TimeBounds from Start and Duration in seconds.</summary>
		public static TimeBounds FromFromSeconds(double start, double duration) {
			TimeCode d = TimeCode.FromSeconds(duration);
			TimeCode s = TimeCode.FromSeconds(start);
			return new TimeBounds(s, d);
		}

		public static TimeBounds FromFromAbsSeconds(double start, double end) {
			// The duration comes from the difference in seconds, so a value of end less than start
			// gives a negative duration.
			TimeCode d = TimeCode.FromSeconds(end - start);
			TimeCode s = TimeCode.FromSeconds(start);
			return new TimeBounds(s, d);
		}


	///<summary>Start property.</summary>
    ///<value type="TimeCode">Gets or sets the value for Start.</value>
	public TimeCode Start {
		get {
			return _Start;
		}
		set {
			_Start = value;
		}
	}

	///<summary>Duration property.</summary>
    ///<value type="TimeCode">Gets or sets the value for Duration.</value>
	public TimeCode Duration {
		get {
			return _Duration;
		}
		set {
			_Duration = value;
		}
	}
	///<summary>End property [read-only].</summary>
    ///<value type="TimeCode">Gets end of TimeBound. End=Start+Duration.</value>
    
	public TimeCode End {
			[DebuggerStepThrough]
		get {
			// Computed on every read from Start and Duration through AddAdjust. Changing either
			// one moves End, and nothing is cached.
			return TimeCode.AddAdjust(Start, Duration);
		}
	}

	#region Operators
 
	///<summary>OP: EQUAL</summary>
	public static bool operator ==(TimeBounds a, TimeBounds b)
	{ return TimeBounds.CompareTimeBounds(a, b) == 0 ? true : false; }
	///<summary>OP: NOT EQUAL</summary>
	public static bool operator !=(TimeBounds a, TimeBounds b)
	{ return TimeBounds.CompareTimeBounds(a, b) != 0 ? true : false; }
	///<summary>OP: LESS THAN OR EQUAL</summary>
	public static bool operator <=(TimeBounds a, TimeBounds b)
	{ return TimeBounds.CompareTimeBounds(a, b) <= 0 ? true : false; }
	///<summary>OP: LESS THAN</summary>
	public static bool operator <(TimeBounds a, TimeBounds b)
	{ return TimeBounds.CompareTimeBounds(a, b) < 0 ? true : false; }
	///<summary>OP: GREATER THAN OR EQUAL</summary>
	public static bool operator >=(TimeBounds a, TimeBounds b)
	{ return TimeBounds.CompareTimeBounds(a, b) >= 0 ? true : false; }
	///<summary>OP: GREATER THAN</summary>
	public static bool operator >(TimeBounds a, TimeBounds b)
	{ return TimeBounds.CompareTimeBounds(a, b) > 0 ? true : false; }

	///<summary>OP: Inflate TimeBounds by TimeCode</summary>
	public static TimeBounds operator +(TimeBounds tb, TimeCode add)
	{ return TimeBounds.Inflate(tb, add); }

	///<summary>OP: Shrink TimeBounds by TimeCode</summary>
	public static TimeBounds operator -(TimeBounds tb, TimeCode sub)
	{ return TimeBounds.Inflate(tb, -sub); }

	///<summary>OP: Intersect two(logical AND) TimeBounds.</summary>
	public static TimeBounds operator &(TimeBounds tb, TimeBounds b)
	{ return TimeBounds.Intersect(tb, b); }

	///<summary>OP: Unite two(logical OR) TimeBounds.</summary>
	public static TimeBounds operator |(TimeBounds tb, TimeBounds b)
	{ return TimeBounds.Union(tb, b); }

	#endregion Operators

	/// <summary>
	/// Formats both TimeCodes with their own ToString, so each shows Value, Step and Scale.
	/// </summary>
	public override string ToString() {
		return string.Format("Start: {0} Duration: {1}", Start, Duration);
	}
	}

	/// <summary>32-bit floating-point color node in HSV color space.</summary>
	[DebuggerDisplay("H:{Hue}  S:{Saturation}  V:{Value}  A:{Alpha}")]
	public struct HSVA32f {
	/// <summary>
	/// Hue runs 0 to 1 for a full turn, as used by FromHSV and ToHSVA32f. The other channels also
	/// run 0 to 1.
	/// </summary>
	float _H;
	float _S;
	float _V;
	float _A;
#region Properties
	
	public float Hue {
		get {
			return _H;
		}
		set {
			_H = value;
		}
	}
	public float Saturation {
		get {
			return _S;
		}
		set {
			_S = value;
		}
	}
	public float Value {
		get {
			return _V;
		}
		set {
			_V = value;
		}
	}
	public float Alpha {
		get {
			return _A;
		}
		set {
			_A = value;
		}
	}
#endregion Properties
#region Methods

	///<summary>HSVA32f constructor.</summary>
    
	public HSVA32f(float all) : this() {
		// Sets alpha to the same value as the colour channels, unlike the three-argument
		// constructor, which makes the colour opaque.
		Hue = all;
		Saturation = all;
		Value = all;
		Alpha = all;
	}
	///<summary>HSVA32f constructor.</summary>
    	public HSVA32f(float h, float s, float v) : this() {
		Hue = h;
		Saturation = s;
		Value = v;
		Alpha = 1.0f;
	}
	///<summary>HSVA32f constructor.</summary>
    	public HSVA32f(float h, float s, float v, float a) : this() {
		Hue = h;
		Saturation = s;
		Value = v;
		Alpha = a;
	}


	///<summary>OP: EQUAL</summary>
	public static bool operator ==(HSVA32f x, HSVA32f y) {
		// Exact float comparison. Colours that differ only by rounding after a conversion compare
		// as unequal.
		return
			x.Hue == y.Hue &&
			x.Saturation == y.Saturation &&
			x.Value == y.Value &&
			x.Alpha == y.Alpha ? true : false;
	}
	///<summary>OP: NOT EQUAL</summary>
	public static bool operator !=(HSVA32f x, HSVA32f y) {
		return !(x == y);
	}
#endregion Methods
	}

	/// <summary>32-bit floating-point color node in RGB color space.</summary>
	[DebuggerDisplay("R:{Red}  G:{Green}  B:{Blue}  A:{Alpha}")]
	public struct RGBA32f {
	float _Red;
	float _Green;
	float _Blue;
	float _Alpha;

	/// <summary>
	/// All four channels are -1, so the negative alpha makes IsDisabledOrInvalid true. Null has
	/// alpha 0, so IsTransparent is true for it.
	/// </summary>
	public static readonly RGBA32f Disabled = new RGBA32f(-1f);
	public static readonly RGBA32f Null = new RGBA32f(0f);
	public static readonly RGBA32f Black = new RGBA32f(0f, 0f, 0f);
	public static readonly RGBA32f White = new RGBA32f(1f, 1f, 1f);

	public float Red {
		get {
			return _Red;
		}
		set {
			_Red = value;
		}
	}
	public float Green {
		get {
			return _Green;
		}
		set {
			_Green = value;
		}
	}
	public float Blue {
		get {
			return _Blue;
		}
		set {
			_Blue = value;
		}
	}
	public float Alpha {
		get {
			return _Alpha;
		}
		set {
			_Alpha = value;
		}
	}

	///<summary>RGBA32f constructor.</summary>
	public RGBA32f(float all) : this() {
		Red = all;
		Green = all;
		Blue = all;
		Alpha = all;
	}
	///<summary>RGBA32f constructor.</summary>
	public RGBA32f(float r, float g, float b) : this() {
		Red = r;
		Green = g;
		Blue = b;
		Alpha = 1.0f;
	}
	///<summary>RGBA32f constructor.</summary>
	public RGBA32f(float r, float g, float b, float a) : this() {
		Red = r;
		Green = g;
		Blue = b;
		Alpha = a;
	}

	public float Gray {
		[DebuggerStepThrough]
		get {
			// Plain unweighted mean of the three colour channels; alpha is ignored.
			return (Red + Green + Blue) / 3.0f;
		}
	}

	public static RGBA32f FromColor(Color c) {
		// Maps each 0 to 255 byte channel to 0 to 1, alpha included.
		return new RGBA32f(c.R / 255.0f, c.G / 255.0f, c.B / 255.0f, c.A / 255.0f);
	}

	public static RGBA32f FromHSV(HSVA32f c) {
		float red = 0f, green = 0f, blue = 0f;
		// With no saturation the hue has no effect, so every channel takes the brightness value.
		if (c.Saturation == 0f) {
			red = green = blue = c.Value;
		}
		else {
			// Spreads hue 0 to 1 over six sectors of 60 degrees. The loops wrap out-of-range hues,
			// so -0.25 becomes -1.5 and then 4.5, which is sector 4.
			float hue = c.Hue * 6.0f;
			while (hue < 0f)
				hue += 6.0f;
			while (hue >= 6.0f)
				hue -= 6.0f;
			int sector = (int)hue;
			// Position inside the sector. p, q and t are the falling and rising channel levels
			// used by the sector switch.
			float fraction = hue - sector;
			float p = c.Value * (1.0f - c.Saturation);
			float q = c.Value * (1.0f - c.Saturation * fraction);
			float t = c.Value * (1.0f - c.Saturation * (1.0f - fraction));
			switch (sector) {
			case 0:
				// Example: hue 0.5 with S and V at 1 gives sector 3 and fraction 0, so p is 0, q
				// is 1 and t is 0. Case 3 then yields (0, 1, 1), which is cyan.
				red = c.Value; green = t; blue = p;
				break;
			case 1:
				red = q; green = c.Value; blue = p;
				break;
			case 2:
				red = p; green = c.Value; blue = t;
				break;
			case 3:
				red = p; green = q; blue = c.Value;
				break;
			case 4:
				red = t; green = p; blue = c.Value;
				break;
			case 5:
				red = c.Value; green = p; blue = q;
				break;
			}
		}
		// Alpha is carried over unchanged from the HSV value.
		return new RGBA32f(red, green, blue, c.Alpha);
	}

	public static bool IsTransparent(RGBA32f x) {
		return x.Alpha == 0f;
	}

	public static bool IsDisabledOrInvalid(RGBA32f x) {
		return x.Alpha < 0f;
	}

	public static float SquareLength(RGBA32f x) {
		return x.Red * x.Red + x.Green * x.Green + x.Blue * x.Blue + x.Alpha * x.Alpha;
	}

	public static float SquareLengthRGB(RGBA32f x) {
		return x.Red * x.Red + x.Green * x.Green + x.Blue * x.Blue;
	}

	public static float SquareDistance(RGBA32f x, RGBA32f y) {
		return SquareLength(x - y);
	}

	public static float SquareDistanceRGB(RGBA32f x, RGBA32f y) {
		return SquareLengthRGB(x - y);
	}

	public static int ToColorValue(float v) {
		// Clamps to 0 to 255, then truncates. For example, 0.5 gives 127.5 and then 127, and 1.2
		// gives 255.
		return (int)Math.Max(0f, Math.Min(255f, v * 255.0f));
	}

	public Color ToColor() {
		// Color.FromArgb takes alpha first, followed by red, green and blue.
		return Color.FromArgb(ToColorValue(Alpha), ToColorValue(Red), ToColorValue(Green), ToColorValue(Blue));
	}

	public HSVA32f ToHSVA32f() {
		float max = Math.Max(Red, Math.Max(Green, Blue));
		float min = Math.Min(Red, Math.Min(Green, Blue));
		float delta = max - min;
		float value = max;
		float hue, saturation;
		// Black and any grey have no defined hue, so hue and saturation are both set to 0.
		if (max == 0f) {
			saturation = 0f;
			hue = 0f;
		}
		else if (delta == 0f) {
			saturation = 0f;
			hue = 0f;
		}
		else {
			saturation = delta / max;
			// Each delta measures how far a channel lies below the maximum, scaled to hue units.
			// For pure red (1, 0, 0), deltaRed is 0.5 and deltaGreen and deltaBlue are about 0.667
			// each, so hue is 0.
			float deltaRed = ((max - Red) / 6.0f + delta / 2.0f) / delta;
			float deltaGreen = ((max - Green) / 6.0f + delta / 2.0f) / delta;
			float deltaBlue = ((max - Blue) / 6.0f + delta / 2.0f) / delta;
			// The maximum channel picks the base of 0, 1/3 or 2/3. Pure green (0, 1, 0) yields
			// 1/3, which FromHSV turns back into sector 2.
			if (Red == max)
				hue = deltaBlue - deltaGreen;
			else if (Green == max)
				hue = 1.0f / 3.0f + deltaRed - deltaBlue;
			else if (Blue == max)
				hue = 2.0f / 3.0f + deltaGreen - deltaRed;
			else
				hue = 0f;
			// Brings the hue back into 0 to 1 after the offsets have pushed it outside that range.
			if (hue < 0f)
				hue += 1.0f;
			if (hue > 1.0f)
				hue -= 1.0f;
		}
		return new HSVA32f(hue, saturation, value, Alpha);
	}

	public RGBA32f ToTone() {
		// Divides by the mean of the three colour channels. For example, (0.2, 0.4, 0.6, 1) has a
		// mean of 0.4 and gives (0.5, 1, 1.5, 2.5), alpha included. A mean of zero or less is
		// replaced by 1 to avoid dividing by zero.
		float average = (Red + Green + Blue) / 3.0f;
		if (average <= 0f)
			average = 1f;
		return this / average;
	}

	public static bool Contains(IValueEditorService s) {
		// A null service reports false. Otherwise the check is forwarded to the service with the
		// RGBA32f value-type key.
		if (s == null)
			return false;
		return s.Contains(MediaParam.ValueType_RGBA32f);
	}

	///<summary>OP: EQUAL</summary>
	public static bool operator ==(RGBA32f x, RGBA32f y) {
		return
			x.Red == y.Red &&
			x.Green == y.Green &&
			x.Blue == y.Blue &&
			x.Alpha == y.Alpha ? true : false;
	}
	///<summary>OP: NOT EQUAL</summary>
	public static bool operator !=(RGBA32f x, RGBA32f y) {
		return !(x == y);
	}

	/// <summary>
	/// Adds the scalar to all four channels, alpha as well. The scalar -, * and / operators below
	/// work the same way.
	/// </summary>
	public static RGBA32f operator +(RGBA32f x, float y) {
		return new RGBA32f(x.Red + y, x.Green + y, x.Blue + y, x.Alpha + y);
	}

	public static RGBA32f operator +(RGBA32f x, RGBA32f y) {
		return new RGBA32f(x.Red + y.Red, x.Green + y.Green, x.Blue + y.Blue, x.Alpha + y.Alpha);
	}

	public static RGBA32f operator -(RGBA32f x) {
		return new RGBA32f(-x.Red, -x.Green, -x.Blue, -x.Alpha);
	}

	public static RGBA32f operator -(RGBA32f x, float y) {
		return new RGBA32f(x.Red - y, x.Green - y, x.Blue - y, x.Alpha - y);
	}

	public static RGBA32f operator -(RGBA32f x, RGBA32f y) {
		return new RGBA32f(x.Red - y.Red, x.Green - y.Green, x.Blue - y.Blue, x.Alpha - y.Alpha);
	}

	public static RGBA32f operator *(RGBA32f x, float y) {
		return new RGBA32f(x.Red * y, x.Green * y, x.Blue * y, x.Alpha * y);
	}

	/// <summary>
	/// Multiplies channel by channel, as for blending or masking, not as a dot product.
	/// </summary>
	public static RGBA32f operator *(RGBA32f x, RGBA32f y) {
		return new RGBA32f(x.Red * y.Red, x.Green * y.Green, x.Blue * y.Blue, x.Alpha * y.Alpha);
	}

	public static RGBA32f operator /(RGBA32f x, float y) {
		return new RGBA32f(x.Red / y, x.Green / y, x.Blue / y, x.Alpha / y);
	}

	public static implicit operator Color(RGBA32f c) {
		// Lets an RGBA32f go wherever a Color is expected. It converts through ToColor, so
		// channels are clamped and truncated and precision is lost.
		return c.ToColor();
	}

	public override string ToString() {
		return string.Format("R:{0}  G:{1}  B:{2}  A:{3}", Red, Green, Blue, Alpha);
	}
	}

	///<summary>Display Frame Parameters object.</summary>
    ///<remarks>Merge of three needed sizes</remarks>
	public struct DisplayFrameParams {
	/// <summary>
	/// Default value with all sizes and the rectangle empty.
	/// </summary>
	public static DisplayFrameParams Empty = default(DisplayFrameParams);
	/// <summary>Size of display frame in pixels</summary>
	public Size PixelSize;
	/// <summary>Size of display frame in virtual units</summary>
	public SizeF VirtualSize;
	/// <summary>Rectangular area in the display where the image is to displayed.</summary>
	public Rectangle Bounds;
	public DisplayFrameParams(Size pixSize) {
		PixelSize = pixSize;
		VirtualSize = SizeF.Empty;
		Bounds = Rectangle.Empty;
	}
	public DisplayFrameParams(SizeF virtSize, Rectangle bounds) {
		// The pixel size is taken from the rectangle's size, so the drawn area and the frame size
		// match.
		PixelSize = bounds.Size;
		VirtualSize = virtSize;
		Bounds = bounds;
	}
	public DisplayFrameParams( Size pixSize, SizeF virtSize, Rectangle bounds) {
		PixelSize = pixSize;
		VirtualSize = virtSize;
		Bounds = bounds;
	}
	}
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using melveLia.MedullaClr.MediaClr;

namespace melveLia.MedullaClr.SDKClr.FastForwardClr
{
	/// <summary>
	/// The speed ranges of one clip (its clip unit): constant-speed ranges that cover the source time from 0 on, each with
	/// its sub-frame method. Maps source time to target time (t = integral of 1/speed) and back.
	/// </summary>
	public class FastForwardClipUnit
	{
		/// <summary>
		/// Kept sorted by Start and contiguous: each range starts where the one before ends, the
		/// first starts at 0 and the last ends at +infinity.
		/// </summary>
		private readonly List<MediaConstSpeedRange> mRanges = new List<MediaConstSpeedRange>();

		public FastForwardClipUnit()
		{
			// One range over all source time at speed 1, so a new unit maps every time to itself.
			mRanges.Add(new MediaConstSpeedRange { Start = 0.0, End = double.PositiveInfinity, Speed = 1.0, Method = 0 });
		}

		public MediaConstSpeedRange[] Ranges
		{
			get { return mRanges.ToArray(); }
		}

		/// <summary>Splits the ranges at a source time, so that one range starts there.</summary>
		private void SplitAt(double time)
		{
			// Only a time strictly inside a range splits it. A time on a boundary changes nothing.
			// Example: [0, inf) split at 2 gives [0, 2) and [2, inf).
			for (int i = 0; i < mRanges.Count; i++)
			{
				MediaConstSpeedRange r = mRanges[i];
				if (r.Start < time && time < r.End)
				{
					MediaConstSpeedRange tail = r;
					r.End = time;
					tail.Start = time;
					mRanges[i] = r;
					mRanges.Insert(i + 1, tail);
					return;
				}
			}
		}

		/// <summary>Joins neighbours of the same speed and method.</summary>
		private void Merge()
		{
			// Walks backwards so that removing index i leaves the indices still to visit
			// unchanged.
			for (int i = mRanges.Count - 1; i > 0; i--)
			{
				MediaConstSpeedRange a = mRanges[i - 1], b = mRanges[i];
				if (a.Speed == b.Speed && a.Method == b.Method)
				{
					a.End = b.End;
					mRanges[i - 1] = a;
					mRanges.RemoveAt(i);
				}
			}
		}

		private bool Apply(double from, double to, Func<MediaConstSpeedRange, MediaConstSpeedRange> change)
		{
			// A negative start is clamped to 0. An empty, reversed or NaN range changes nothing
			// and returns false.
			from = Math.Max(0.0, from);
			if (!(to > from))
				return false;
			// After both splits there are boundaries at from and at to, so every range lies wholly
			// inside or wholly outside [from, to).
			SplitAt(from);
			SplitAt(to);
			bool modified = false;
			for (int i = 0; i < mRanges.Count; i++)
			{
				MediaConstSpeedRange r = mRanges[i];
				if (r.Start >= from && r.End <= to)
				{
					MediaConstSpeedRange n = change(r);
					modified |= n.Speed != r.Speed || n.Method != r.Method;
					mRanges[i] = n;
				}
			}
			// Runs even when nothing changed, so the pieces the splits made are joined again.
			Merge();
			return modified;
		}

		/// <summary>Plays the source range [from, to) (seconds) at a speed (1 = original). True if anything changed.</summary>
		public bool SetSpeed(double from, double to, double speed)
		{
			return Apply(from, to, r => { r.Speed = speed; return r; });
		}

		/// <summary>Renders the source range [from, to) by a sub-frame method (0 auto, 1 blend, 2 optical flow).</summary>
		public bool SetMethod(double from, double to, int method)
		{
			return Apply(from, to, r => { r.Method = method; return r; });
		}

		public MediaConstSpeedRange RangeAt(double sourceTime)
		{
			foreach (MediaConstSpeedRange r in mRanges)
			{
				// The ranges are contiguous, so the first one ending after the time holds it. A
				// time past all ranges takes the last.
				if (sourceTime < r.End)
					return r;
			}
			return mRanges[mRanges.Count - 1];
		}

		/// <summary>Target time of a source time.</summary>
		public double TargetTimeFromSource(double sourceTime)
		{
			double t = 0.0;
			foreach (MediaConstSpeedRange r in mRanges)
			{
				if (sourceTime <= r.Start)
					break;
				// Example: with [0, 2) at speed 2 and [2, inf) at speed 1, source 3 gives 2/2 +
				// 1/1 = 2.
				t += (Math.Min(sourceTime, r.End) - r.Start) / r.Speed;
			}
			return t;
		}

		/// <summary>Source time of a target time.</summary>
		public double SourceTimeFromTarget(double targetTime)
		{
			double t = 0.0;
			foreach (MediaConstSpeedRange r in mRanges)
			{
				// The last range is infinitely long, so any finite time returns inside the loop.
				// Example with the ranges above: target 2 gives 2 + (2 - 1) * 1 = 3.
				double length = (r.End - r.Start) / r.Speed;
				if (targetTime < t + length)
					return r.Start + (targetTime - t) * r.Speed;
				t += length;
			}
			return mRanges[mRanges.Count - 1].End;
		}

		/// <summary>The ranges as text (what the export bin compares to know whether an export is still up to date).</summary>
		public string IdentityText
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				foreach (MediaConstSpeedRange r in mRanges)
				{
					// R round-trips the doubles and the invariant culture fixes the decimal sign,
					// so equal ranges always give equal text.
					sb.AppendFormat(CultureInfo.InvariantCulture, "{0:R}-{1:R}:{2:R}/{3};", r.Start, r.End, r.Speed, r.Method);
				}
				return sb.ToString();
			}
		}
	}
}

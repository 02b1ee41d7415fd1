/*
 * Holds the view settings for a timeline display: scale in pixels per second, view start time
 * code, visible time range, snap distance, frame rate and a pixel offset. Each setter ignores a
 * value equal to the current one; otherwise it stores the value and, while DisableEventCount is
 * zero, touches the modified service. That service is either supplied by the caller or created
 * here, and ModifiedCounter reads directly from it.
 */
using System;
using melveLia.MedullaClr;

namespace melveLia.MedullaClr.MediaClr.TimelineClr
{
    internal class TlDisplayMetricsImpl:TlDisplayMetrics
    {
        /// <summary>
        /// Backs ModifiedCounter and TouchModified; when passed in by the caller it can be shared
        /// with other objects.
        /// </summary>
        private IModifiedServiceClr mModifiedService;
        private bool mDisboseModifiedService;
        /// <summary>
        /// A nonzero count keeps the setters from calling TouchModified; in this class it is only
        /// ever set to zero.
        /// </summary>
        private int DisableEventCount;
        private double mPixelPerSecond;
        private double mMaximumPixelSnapDistance;
        private double mDisplayStartPixelOffset;
        TimeCode mViewStart;
        TimeBounds mViewTimeRange;
        Rational mRate;

        public TlDisplayMetricsImpl(bool disposeMS,IModifiedServiceClr ms)
        {
            bool ok = false;
            try
            {
                mDisboseModifiedService = disposeMS;
                DisableEventCount = 0;
                // The default of 100 pixels per second makes one second of timeline span 100
                // pixels, so the 20-pixel snap distance below covers 0.2 seconds at that scale.
                mPixelPerSecond = 100.0;
                mMaximumPixelSnapDistance = 20.0;
                mDisplayStartPixelOffset = 0.0;
                mViewStart = TimeCode.Zero;
                mViewTimeRange = TimeBounds.Disabled;
                mRate = Rational.RateNtsc2997;
                // A null argument makes the object create its own service through
                // ModifiedService.Create.
                if (ms != null)
                {
                    mModifiedService = ms;
                    ok = true;
                }
                else
                {
                    mModifiedService = ModifiedService.Create();
                    ok = true;
                }

            }
            finally
            {
                if (!ok)
                {
                    base.Dispose(true);
                }
            }

        }
        /// <summary>
        /// Drops the reference to the modified service without disposing it.
        /// </summary>
        public void Clear()
        {
            if (mModifiedService != null)
            {

                mModifiedService = null;
            }
}

		public override uint ModifiedCounter
		{
			get {
				return mModifiedService.ModifiedCounter;
}
		}
	public override double PixelPerSecond
	{
			get {
				return mPixelPerSecond;
}			set {
            // Rejects zero, negative and near-zero scales; for example 0.0000005 throws
            // ArgumentOutOfRangeException, while 0.000001 is accepted.
            if (value < 0.000001)
            {
                throw new ArgumentOutOfRangeException("PixelPerSecond");
            }

            // The comparison is exact, so assigning the current scale again does not count as a
            // modification.
            if (mPixelPerSecond != value)
            {
                mPixelPerSecond = value;
                if (DisableEventCount == 0)
                {
                    TouchModified();
                }

            }

            }
	}

	    public override TimeCode DisplayStartTimeCode 
	    {			get {
			    return mViewStart;
}			set {
                // Uses the same change-then-touch pattern as PixelPerSecond but has no range
                // check.
                if (mViewStart != value)
                {
                    mViewStart = value;
                    if (DisableEventCount == 0)
                    {
                        TouchModified();
                    }

                }

            }
	    }		

	    public override TimeBounds DisplayTimeRange 
	    {			get {
			    return mViewTimeRange;
}			set {
            if (value != mViewTimeRange)
            {
                mViewTimeRange = value;
                if (DisableEventCount == 0)
                {
                    TouchModified();
                }

            }

        }
	    }		

	public override double MaximumPixelSnapDistance
	{
			get {
				return mMaximumPixelSnapDistance;
}			set {
            // No range check is applied, so negative distances are stored as given.
            if (value != mMaximumPixelSnapDistance)
            {
                mMaximumPixelSnapDistance = value;
                if (DisableEventCount == 0)
                {
                    TouchModified();
                }

            }

            }
	}

	    public override Rational Rate 
	    {			get {
			    return mRate;
}			set {
            if (value != mRate)
            {
                mRate = value;
                if (DisableEventCount == 0)
                {
                    TouchModified();
                }

            }

        }
	    }		

	public override double DisplayStartPixelOffset
	{
			get {
				return mDisplayStartPixelOffset;
}			set {
                if (value != mDisplayStartPixelOffset)
                {
                    mDisplayStartPixelOffset = value;
                    if (DisableEventCount == 0)
                    {
                        TouchModified();
                    }

                }

            }
	}

	public override void TouchModified()
	{
		// Forwards to the service regardless of DisableEventCount, so callers can force a change
		// notification.
		mModifiedService.TouchModified();
	}

	protected override void Dispose(bool disposing )
	{
		// Both paths call Clear first, and the finally blocks ensure base disposal runs even if
		// Clear throws.
		if (disposing)
		{	try 
            {
			    Clear();
            }
            finally
            {
                base.Dispose(true);
            }

		}
		else
		{try 
        {
			    Clear();
        }
        finally
        {
            base.Dispose(false);
        }
		}
	}


    }
}

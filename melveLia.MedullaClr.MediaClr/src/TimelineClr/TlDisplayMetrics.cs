using System;

namespace melveLia.MedullaClr.MediaClr.TimelineClr
{
    // Base of TlDisplayMetricsImpl: the display metrics of a timeline (scale, view start and range,
    // snap distance, frame rate) and their modified counter.
    public abstract class TlDisplayMetrics : IDisposable
    {
        /// <summary>
        /// Taken from the modified service; compare it with an earlier read to learn whether a
        /// metric changed.
        /// </summary>
        public abstract uint ModifiedCounter { get; }
        public abstract double PixelPerSecond { get; set; }
        public abstract TimeCode DisplayStartTimeCode { get; set; }
        public abstract TimeBounds DisplayTimeRange { get; set; }
        public abstract double MaximumPixelSnapDistance { get; set; }
        public abstract Rational Rate { get; set; }
        public abstract double DisplayStartPixelOffset { get; set; }
        public abstract void TouchModified();

        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// There is no finalizer here, so SuppressFinalize matters only for a subclass that adds
        /// one.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

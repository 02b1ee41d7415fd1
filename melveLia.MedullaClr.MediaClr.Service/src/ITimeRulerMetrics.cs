using System;

using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.Service
{
    public interface ITimeRulerMetrics
    { // ITimeRulerMetrics
        /// <summary>
        /// The event carries no arguments, so handlers must read the properties again to learn the
        /// new values.
        /// </summary>
        event EventHandler DisplayMetricChanged;

        double DisplayStartTime { get; set; }

        double NoniusScale { get; set; }

        double DisplayPixelPerSecound { get; set; }

        /// <summary>
        /// Get the current TimeCode Text Display width. 
        /// </summary>
        float TimeCodeTextDisplayWidth { get; }
    } // ITimeRulerMetrics
}

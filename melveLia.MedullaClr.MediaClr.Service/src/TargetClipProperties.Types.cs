using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.Service
{
    public enum MediaTranscodeProfile
    {
        Wysiwyg ,
        FullQualityWithMPEG2Proxy ,
        HighQuality ,
        /// <summary>
        /// Unknown is -1, outside the implicit 0, 1, 2 of the profiles above; inserting a profile
        /// renumbers those after it.
        /// </summary>
        Unknown = -1 ,
    }

    public enum TargetClipTimeBaseMode
    { // TargetClipTimeBaseMode
        Original , // use original time base
        AutoAdjust ,    // use original time base even when limited by scene slowmo factor
        Custom ,        // use TargetClipProperties.CustomTimeBase to set target time base manually
        AutoPalNtsc ,   // choose target json pal ntsc from source json source time base
    } // TargetClipTimeBaseMode
}

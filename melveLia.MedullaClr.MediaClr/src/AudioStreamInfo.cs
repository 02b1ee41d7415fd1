using System.Runtime.InteropServices;

namespace melveLia.MedullaClr.MediaClr
{
    /**
 * @brief Information about an audio stream
 **/
    public class AudioStreamInfo
    {
        public TimeCode TimeCodeOrigin; ///< Timecode of first frame 
        public TimeCode Duration;       ///< Stream duration
        public Rational SampleRate;     ///< Audio sample rate
        public System.Guid MediaFormat; ///< Sample format
        public string CodecName;        ///< Audio codec name

        /** @brief Constructor */
        public AudioStreamInfo()
        {
            // Defaults to the first frame at 29.97 NTSC.
            TimeCodeOrigin = TimeCode.Ntsc2997Frame0;
        }

        /** @brief Compare two instances of this struct */
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Equals(AudioStreamInfo r)
        {
            // Only duration, sample rate and sample format are compared, so streams that differ
            // only in timecode origin or codec name are equal. This overload does not replace
            // object.Equals, so == still compares references.
            if (r == null) return false;

            if (this.Duration != r.Duration)
                return false;

            if (this.SampleRate != r.SampleRate)
                return false;

            if (this.MediaFormat != r.MediaFormat)
                return false;

            return true;
        }

    };

}

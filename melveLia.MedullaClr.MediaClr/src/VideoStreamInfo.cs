using System.Drawing;
using System.Runtime.InteropServices;

namespace melveLia.MedullaClr.MediaClr
{
    /**
 * @brief Information about a video stream
 **/
    [System.Diagnostics.DebuggerDisplay("Size: {Size} Rate: {FrameRate.Rate} Duration:{Duration.Time} PAR: {PixelAspectRatio.Rate}")]
    public class VideoStreamInfo
    {
        /// <summary>
        /// Size is a struct field, so callers set Width and Height on it in place. It starts at 0 x
        /// 0.
        /// </summary>
        public Size Size = new Size();          ///< Image size
        public TimeCode TimeCodeOrigin;         ///< Timecode of first frame 
        public TimeCode Duration;               ///< Duration of the stream
        public Rational FrameRate;              ///< Frame rate
        public Rational PixelAspectRatio;       ///< Pixel aspect ratio
        public System.Guid MediaFormat;         ///< Pixel format
        public System.Guid FramePacking;        ///< Frame packing format id
        public string CodecName;                ///< Video codec name
        public bool VariableRate;               ///< True for variable rate streams
        public bool Interlaced;                 ///< True if frames are stored as interlaced fields
        public bool TopFieldFirst;              ///< True if top field is stored first

        /** @brief Constructor */
        public VideoStreamInfo()
        {
            Size.Width = 0;
            Size.Height = 0;
            // Every new instance starts at TimeCode.Ntsc2997Frame0 until a caller sets another
            // origin.
            TimeCodeOrigin = TimeCode.Ntsc2997Frame0;
        }

        /** @brief Convert to string */
        public override string ToString()
        {
            // Duration and rate print with two decimals, so a rate of 29.97003 shows as 29.97.
            return string.Format("Size: {0}x{1} Duration: {2:0.00} FrameRate: {3:0.00}",
                Size.Width, Size.Height,
                Duration.Time, FrameRate.Rate);
        }

        /** @brief Compare two instances of this struct */
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Equals(VideoStreamInfo r)
        {
            // CodecName, FramePacking and TimeCodeOrigin take no part in this comparison. Two
            // infos that differ only there count as equal, and a null argument is never equal.
            if (r == null) return false;

            if (this.Size != r.Size)
                return false;

            if (this.Duration != r.Duration)
                return false;

            if (this.FrameRate != r.FrameRate)
                return false;

            if (this.VariableRate != r.VariableRate)
                return false;

            if (this.PixelAspectRatio != r.PixelAspectRatio)
                return false;

            if (this.MediaFormat != r.MediaFormat)
                return false;

            if (this.Interlaced != r.Interlaced)
                return false;

            if (this.TopFieldFirst != r.TopFieldFirst)
                return false;

            return true;
        }
    }
}

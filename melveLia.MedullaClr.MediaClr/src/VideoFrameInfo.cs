using System.Drawing;

namespace melveLia.MedullaClr.MediaClr
{


    /**
 * @brief Information about a video frame
 *
 * This struct contains informations about a video frame: image size, frame rate,
 * pixel aspect ration and pixel format.
 **/
    [System.Diagnostics.DebuggerDisplay("Size: {Size} Rate: {FrameRate.Rate} PAR: {PixelAspectRatio.Rate} ROI: {ROI}")]
    public class VideoFrameInfo
    {
        public Size Size;                   ///< Storage size
        public TimeCode TimeCode;           ///< Frame time code
        public Rational FrameRate;          ///< Frame rate
        public Rational PixelAspectRatio;   ///< Pixel aspect ratio
        public SizeF VirtualSize;           ///> Virtual size
        public System.Guid MediaFormat;     ///< Pixel format
        public bool Interlaced;             ///< True if frame is interlaced
        public bool TopFieldFirst;          ///< True if top field is to be displayed first for an interlaced frame
        // Region of Interest (ROI)
        public Rectangle ROI;               ///< Region of interest image/frame, smaller or equal to Size. {0,0,0,0} if not defined

        /** @brief Constructor */
        public VideoFrameInfo()
        {
            // Fields not set here keep their defaults. A default TimeCode has all parts zero, like
            // TimeCode.Null.
            Size = Size.Empty;
            ROI = Rectangle.Empty;
        }

        /** @brief Convert to string */
        public override string ToString()
        {
            // The rate is printed rounded to two decimals. Aspect ratio, format, interlacing and
            // ROI are left out.
            return string.Format("Size: {0}x{1} TimeCode: {2}  FrameRate: {3:0.00}",
                Size.Width, Size.Height, TimeCode, FrameRate.Rate);
        }

    }
}

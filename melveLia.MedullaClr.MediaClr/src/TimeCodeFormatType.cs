namespace melveLia.MedullaClr.MediaClr
{
    /** @brief How time codes are written as SMPTE text (drop-frame or not; Unspecified lets the frame rate decide) */
    public enum TimeCodeFormatType
    {
        /// <summary>
        /// Zero, so a default-initialized value is Unspecified.
        /// </summary>
        Unspecified = 0,
        SmpteDropped = 1,
        SmpteNonDropped = 2,
    }
}

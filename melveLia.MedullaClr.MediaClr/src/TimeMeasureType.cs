namespace melveLia.MedullaClr.MediaClr
{
    /** @brief Unit of the timeline ruler; Frames to Hours go from fine to coarse (the ruler steps through them in order) */
    public enum TimeMeasureType
    {
        Auto = 0,
        Frames = 1,
        Seconds = 2,
        Minutes = 3,
        Hours = 4,
        /// <summary>
        /// Numerically after Hours, but not part of the fine-to-coarse run.
        /// </summary>
        TimeCode = 5,
    }
}

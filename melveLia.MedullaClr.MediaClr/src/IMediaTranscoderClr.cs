/*
 * Declares the abstract contract for a transcoder. An implementation is begun, advanced one frame
 * at a time, then finished or aborted, and reports progress as current and total counts.
 */
using System;
using melveLia.MedullaClr;

namespace melveLia.MedullaClr.MediaClr
{
    public abstract class IMediaTranscoderClr
    {

        public abstract Int32 Begin();
        public abstract Int32 Finish();
        public abstract Int32 Abort();
        public abstract Int32 NextFrame();
        public abstract Int32 GetProgress(out Int64 current, out Int64 total);

        public IMediaTranscoderClr()
        {
        }
    }
}

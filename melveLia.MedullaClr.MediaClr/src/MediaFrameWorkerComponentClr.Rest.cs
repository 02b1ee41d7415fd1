using System;

namespace melveLia.MedullaClr.MediaClr
{
    /* <summary>
    The other half of MediaFrameWorkerComponentClr: source frames in, processed frames out, over the processing
    worker. Its performer (PerformerClsid, the split-screen render operator by default) processes each pushed frame on
    the worker's thread; then the FinishCommand fires and the newest processed frame can be popped.
    </summary>
    */
    public partial class MediaFrameWorkerComponentClr
    {
        /* <summary>
        Queue a source frame for processing (the worker must be started).
        </summary>
        */
        public void PushSource(ISuperVidFrame frame)
        {
            // A null frame, or one with no underlying Frame, is dropped silently rather than
            // queued.
            if (frame == null || frame.Frame == null)
            {
                return;
            }
            // This wrapper is disposed as soon as the worker's PushSource returns.
            using (ComObject source = ComObject.FromIUnknown(frame.Frame, typeof(IMediaFrame).GUID))
            {
                mProcessingWorker.PushSource(source);
            }
        }

        /* <summary>
        The newest processed frame (older ones are dropped), or null if none is ready.
        </summary>
        */
        public ISuperVidFrame TryPopLastSuperVidFrame()
        {
            // The popped target is disposed on leaving the block, after SuperVidFrame has been
            // built from it.
            using (ComObject target = mProcessingWorker.TryPopLastTarget())
            {
                if (target == null)
                {
                    return null;
                }
                return new SuperVidFrame(target);
            }
        }
    }
}

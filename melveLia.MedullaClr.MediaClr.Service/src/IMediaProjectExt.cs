/*
 * Declares a project extension that exposes its clip collection through a getter.
 */
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.Service
{
    public interface IMediaProjectExt
    {
        IMediaClipCollection Clips { get; }

    }
}

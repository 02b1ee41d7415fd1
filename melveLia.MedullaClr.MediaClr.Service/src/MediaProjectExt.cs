/*
 * Owns a media clip collection created at construction; Dispose and ObjectDispose only clear it,
 * and the same collection stays reachable through Clips.
 */
using System;

namespace melveLia.MedullaClr.MediaClr.Service
{
    public class MediaProjectExt : IMediaProjectExt, IDisposable
    {
        IMediaClipCollection mClips;
        public MediaProjectExt()
        {
            mClips = new MediaClipCollection();
        }
        public void Dispose()
        {
            this.ObjectDispose();
        }
        public void ObjectDispose()
        {
            if (mClips != null)
            {
                this.Clips.Clear();
            }
        }
        public IMediaClipCollection Clips
        {
            get
            {
                return mClips;
            }
        }
    }
}

/*
 * Event data naming a media clip and, optionally, the changed property; the one-argument
 * constructor stores an empty property name.
 */
using System;

namespace melveLia.MedullaClr.MediaClr.Service
{
	public class MediaClipEventArgs : EventArgs
	{
        public MediaClipEventArgs(MediaClip clip, string propertyName)
        {
            this.Clip = clip;
            this.PropertyName = propertyName;
        }

        public MediaClipEventArgs(MediaClip clip)
            : this(clip, "")
        {
        }

        public MediaClip Clip { get; private set; }

        public string PropertyName { get; private set; }

	}
}

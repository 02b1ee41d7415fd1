/*
 * Declares a clip bin contract that exposes the bin's clips, the selected clips and a caret clip,
 * each with its own change event.
 */
using System;

using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.Service
{
    public interface IMediaClipBin
    {
        event EventHandler BinClipsChanged;
        event EventHandler SelectedClipsChanged;
        event EventHandler CaretClipChanged;

        event EventHandler<MediaClipEventArgs> ClipPropertyChanged;

        event EventHandler<MediaClipEventArgs> BinClipAdded;
        event EventHandler<MediaClipEventArgs> BinClipRemoved;

        IMediaClipCollection BinClips { get; }
        IMediaClipCollection SelectedClips { get; }
        /// <summary>
        /// Settable, unlike the two collections above, which have getters only.
        /// </summary>
        MediaClip CaretClip { get; set; }

    }
}

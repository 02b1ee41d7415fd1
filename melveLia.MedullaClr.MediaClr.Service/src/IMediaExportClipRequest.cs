using System;

using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.Service
{
    /// <summary>
    /// Per the summaries, TranscodeRequired runs during the preview check before any export, and
    /// TranscodeFinished only after a successful one, so a failed export never reaches
    /// TranscodeFinished for its target clip.
    /// </summary>
    public interface IMediaExportClipRequest 
    {
        /// <summary>
        /// call on preview check (before export was done)
        /// </summary>
        /// <param name="sourceClip"></param>
        /// <param name="targetClip"></param>
        /// <returns></returns>
        bool TranscodeRequired(MediaClip sourceClip , MediaClip targetClip);

        /// <summary>
        /// crate a proper MediaClip as transcoding target
        /// </summary>
        /// <param name="sourceClip"></param>
        /// <param name="targetFileName"></param>
        /// <returns></returns>
        MediaClip NewTranscodeTargetClipFrom(MediaClip sourceClip , string targetFileName);

        /// <summary>
        /// called if the export is complete successfull
        /// </summary>
        /// <param name="sourceClip"></param>
        /// <param name="targetClip"></param>
        void TranscodeFinished(MediaClip sourceClip , MediaClip targetClip);

        /// <summary>
        /// write export identity
        /// </summary>
        /// <param name="key"></param>
        /// <param name="identityData"></param>
        /// <param name="comment"></param>
        void SetExportIdentity(Guid key , byte[] identityData , string comment);
    }
}

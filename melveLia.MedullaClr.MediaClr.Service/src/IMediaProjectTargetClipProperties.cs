using System;

using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.Service
{
    /// <summary>
    /// Properties are keyed only by clip ID, so each clip has a single TargetClipProperties value,
    /// unlike project clip units, which are also keyed by type.
    /// </summary>
    public interface IMediaProjectTargetClipProperties 
    {
        /// <summary>
        /// TargetClipProperties_Get
        /// </summary>
        /// <param name="clipID"></param>
        /// <returns></returns>
        TargetClipProperties GetTargetClipProperties(Guid clipID);

        /// <summary>
        /// TargetClipProperties_Set
        /// </summary>
        /// <param name="clipID"></param>
        /// <param name="pValue"></param>
        void SetTargetClipProperties(Guid clipID , TargetClipProperties pValue);

        /// <summary>
        /// TargetClipProperties_Remove
        /// </summary>
        /// <param name="clipID"></param>
        void RemoveTargetClipProperties(Guid clipID);
    }
}

using System;

using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.Service
{
    /// <summary>
    /// Get and Set address a unit by clip ID together with its type, while removal takes only the
    /// clip ID and so covers every unit of that clip.
    /// </summary>
    public interface IMediaProjectClipUnitExt
    {
        /// <summary>
        /// GetProjectClipUnit
        /// </summary>
        /// <param name="clipID"></param>
        /// <param name="unitObjectType"></param>
        /// <returns></returns>
        object GetProjectClipUnit(Guid clipID , Type unitObjectType);

        /// <summary>
        /// SetProjectClipUnit
        /// </summary>
        /// <param name="clipID"></param>
        /// <param name="unitObjectType"></param>
        /// <param name="unitObject"></param>
        void SetProjectClipUnit(Guid clipID , Type unitObjectType , object unitObject);

        /// <summary>
        /// RemoveProjectClipUnits
        /// </summary>
        /// <param name="clipID"></param>
        /// <param name="disposeObjects"></param>
        void RemoveProjectClipUnits(Guid clipID , bool disposeObjects);
    }
}

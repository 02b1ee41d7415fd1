/*
 * Keeps TargetClipProperties per clip, keyed by clip Guid, with DefaultProperties as the fallback
 * for clips that have no entry. The three dictionary methods serialize on a lock over the
 * dictionary, while DefaultProperties is read and written without that lock.
 */
using System;
using System.Collections.Generic;

namespace melveLia.MedullaClr.MediaClr.Service
{
    public class MediaProjectTargetClipProperties : IMediaProjectTargetClipProperties, IDisposable
    {
        private class TargetClipDic : Dictionary<Guid, TargetClipProperties>
        {
        }
        TargetClipDic Clips;
        public MediaProjectTargetClipProperties()
        {
            Clips = new TargetClipDic();
            // TargetClipProperties(0) gives Original time bases, Rational.RatePal25 video and
            // 48000/1 audio.
            mDefaultProperties = new TargetClipProperties(0);
        }
        public virtual void Dispose()
        {
        }   
        TargetClipProperties mDefaultProperties;
        public TargetClipProperties DefaultProperties
        {
            get { return mDefaultProperties; }
            set
            {
                mDefaultProperties = value;
            }
        }
        /// <summary>
        /// Unknown ids get DefaultProperties. The result is a struct copy, so changing it alters
        /// neither the stored entry nor the default.
        /// </summary>
        public TargetClipProperties GetTargetClipProperties(Guid clipID)
        {
            lock (Clips)
            {
                if (!Clips.ContainsKey(clipID))
                    return DefaultProperties;
                return Clips[clipID];
            }
        }
        /// <summary>
        /// Adds a new id or overwrites the value stored for an existing one.
        /// </summary>
        public void SetTargetClipProperties(Guid clipID, TargetClipProperties pValue)
        {
            lock (Clips)
            {
                if (!Clips.ContainsKey(clipID))
                    Clips.Add(clipID, pValue);
                else
                    Clips[clipID] = pValue;
            }
        }
        /// <summary>
        /// Removing an id that is not stored does nothing.
        /// </summary>
        public void RemoveTargetClipProperties(Guid clipID)
        {
            lock (Clips)
            {
                if (Clips.ContainsKey(clipID))
                    Clips.Remove(clipID);
            }
        }
    }
}

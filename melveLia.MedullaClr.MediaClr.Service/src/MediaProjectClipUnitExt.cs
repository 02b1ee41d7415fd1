/*
 * Keeps per-clip unit objects in a two-level dictionary, keyed first by clip GID and then by unit
 * Type, so each clip holds at most one object per type. Setting a null unit removes the stored one
 * and disposes it, and RemoveProjectClipUnits drops a whole clip entry. Assigning MediaProjectExt
 * subscribes to that project's Clips.ItemRemoved event, so the units of a clip removed from the
 * project are disposed. ObjectDispose, reached through Dispose or the finalizer, detaches that
 * subscription, disposes every IDisposable unit and clears the map.
 */
using System;
using System.Collections.Generic;

using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.Service
{
    public class MediaProjectClipUnitExt : IMediaProjectClipUnitExt, IDisposable
    {
        /// <summary>
        /// Maps a unit Type to the unit object of one clip; Dictionary keys are unique, so each
        /// type appears only once.
        /// </summary>
        private class UnitDic : Dictionary<Type , Object>
        {
            public UnitDic() : base()
            {
            }
        }

        /// <summary>
        /// Outer map from clip GID to that clip's units; its instance is also the lock object for
        /// the public get, set and remove methods.
        /// </summary>
        private class ClipDic : Dictionary<Guid , UnitDic>
        {
            public ClipDic() : base()
            {
            }
        }

        #region members

        // Locals
        private ClipDic Clips;
        /// <summary>
        /// The project whose Clips.ItemRemoved event this instance listens to; change it only
        /// through MediaProjectExt so that the handler moves with it.
        /// </summary>
        private IMediaProjectExt mMediaProjectExt;
        // Object methods

        private void Clips_ItemRemoved(object sender , melveLia.pSystemClr.ContainerClr.ContainerCollectionItemEventArgs<MediaClip> e)
        {
            // Passes true, so the removed clip's units are disposed as well as dropped from the
            // map.
            RemoveProjectClipUnits(e.Item.GID , true);
        } // Clips_ItemRemoved

        #endregion

        #region ctor/dtor

        ~MediaProjectClipUnitExt()
        {
            // ObjectDispose can run more than once, because a later run finds a null project and
            // an empty map.
            ObjectDispose();
        } // Finalize

        public MediaProjectClipUnitExt()
        { // Constructor
            Clips = new ClipDic();
        } // Create

        #endregion

        #region IDisposable Members

        public virtual void Dispose()
        { // IDisposable.Dispose
            ObjectDispose();
        } // Dispose

        public void ObjectDispose()
        { // ObjectDispose
            // Going through the property unsubscribes from the old project's ItemRemoved event
            // before the reference is dropped.
            MediaProjectExt = null;
            if (Clips != null)
            {
                // An exception from one Dispose ends both loops; it is reported, and Clear still
                // runs, so the remaining units are dropped without being disposed.
                try
                { // free unit object resources with IDisposable only
                    foreach (UnitDic units in Clips.Values)
                    {
                        foreach (Object unit in units.Values)
                        {
                            if (unit is IDisposable)
                            { // free with isDispose
                                ((IDisposable)unit).Dispose();
                            } // free with isDispose
                        }
                    }
                }
                catch (Exception Exc)
                {
                    Medulla.VerboseException(Exc);
                }
                Clips.Clear();

            }
        } // ObjectDispose

        #endregion

        #region public props

        public IMediaProjectExt MediaProjectExt
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            { // get
                return mMediaProjectExt;
            } // get
            set
            { // set
                // Assigning the same project again does nothing, so the handler is never added
                // twice.
                if (mMediaProjectExt != value)
                {
                    if (mMediaProjectExt != null)
                    {
                        mMediaProjectExt.Clips.ItemRemoved -= new melveLia.pSystemClr.ContainerClr.ContainerCollectionItemHandler<MediaClip>(Clips_ItemRemoved);
                    }
                    mMediaProjectExt = value;
                    if (mMediaProjectExt != null)
                    {
                        mMediaProjectExt.Clips.ItemRemoved += new melveLia.pSystemClr.ContainerClr.ContainerCollectionItemHandler<MediaClip>(Clips_ItemRemoved);
                    }
                }
            } // set
        } // MediaProjectExt

        #endregion

        #region IMediaProjectClipUnitExt Members

        public object GetProjectClipUnit(Guid clipID , Type unitObjectType)
        { // GetProjectClipUnit
            if (unitObjectType == null)
                throw new NullReferenceException("unitObjectType");
            lock (Clips)
            {
                // Returns null when the clip or the type is missing; a stored value is never null,
                // because a null set removes the entry instead of storing it.
                if (Clips.ContainsKey(clipID))
                {
                    UnitDic units = Clips[clipID];
                    if (units.ContainsKey(unitObjectType))
                    {
                        return units[unitObjectType];
                    }
                }
            }
            return null;
        } // GetProjectClipUnit

        public void SetProjectClipUnit(Guid clipID , Type unitObjectType , object unitObject)
        { // SetProjectClipUnit
            if (unitObjectType == null)
                throw new NullReferenceException("unitObjectType");
            lock (Clips)
            {
                // A non-null unit is added, and the clip's inner map is created on first use; a
                // null unit means remove and dispose.
                if (unitObject != null)
                {
                    if (!Clips.ContainsKey(clipID))
                    {
                        Clips.Add(clipID, new UnitDic());
                    }
                    UnitDic units = Clips[clipID];
                    // Nothing is overwritten: a second unit of the same type for the same clip
                    // throws, so a caller must set null first to replace it.
                    if (units.ContainsKey(unitObjectType))
                        throw new Exception("Unit-Object already exists");
                    units.Add(unitObjectType , unitObject);
                }
                else
                {
                    // Removing a missing clip or type does nothing, and an inner map emptied here
                    // stays in Clips.
                    if (Clips.ContainsKey(clipID))
                    {
                        UnitDic units = Clips[clipID];
                        if (units.ContainsKey(unitObjectType))
                        {
                            Object unit = units[unitObjectType];
                            units.Remove(unitObjectType);
                            // free resources with IDisposable only
                            if (unit is IDisposable)
                                ((IDisposable)unit).Dispose();
                        }
                    }
                }
            }
        } // SetProjectClipUnit

        public void RemoveProjectClipUnits(Guid clipID , bool disposeObjects)
        { // RemoveProjectClipUnits
            lock (Clips)
            {
                if (Clips.ContainsKey(clipID))
                {
                    // With false, the clip's units are dropped without being disposed, so their
                    // cleanup is left to the caller.
                    if (disposeObjects)
                    {
                        UnitDic units = Clips[clipID];
                        foreach (Object unit in units.Values)
                        {
                            // free resources with IDisposable only
                            if (unit is IDisposable)
                                ((IDisposable)unit).Dispose();
                        }
                    }
                    Clips.Remove(clipID);
                }
            }
        } // RemoveProjectClipUnits


        #endregion

    }
}

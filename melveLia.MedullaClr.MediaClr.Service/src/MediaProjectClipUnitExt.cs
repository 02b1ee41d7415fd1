using System;
using System.Collections.Generic;

using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.Service
{
    public class MediaProjectClipUnitExt : IMediaProjectClipUnitExt, IDisposable
    {
        private class UnitDic : Dictionary<Type , Object>
        {
            public UnitDic() : base()
            {
            }
        }

        private class ClipDic : Dictionary<Guid , UnitDic>
        {
            public ClipDic() : base()
            {
            }
        }

        #region members

        // Locals
        private ClipDic Clips;
        private IMediaProjectExt mMediaProjectExt;
        // Object methods

        private void Clips_ItemRemoved(object sender , melveLia.pSystemClr.ContainerClr.ContainerCollectionItemEventArgs<MediaClip> e)
        {
            RemoveProjectClipUnits(e.Item.GID , true);
        } // Clips_ItemRemoved

        #endregion

        #region ctor/dtor

        ~MediaProjectClipUnitExt()
        {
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
            MediaProjectExt = null;
            if (Clips != null)
            {
                try
                { // free unit object resources with IDisposable only
                    foreach (UnitDic U in Clips.Values)
                    {
                        foreach (Object Uin in U.Values)
                        {
                            if (Uin is IDisposable)
                            { // free with isDispose
                                ((IDisposable)Uin).Dispose();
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
                if (Clips.ContainsKey(clipID))
                {
                    UnitDic D = Clips[clipID];
                    if (D.ContainsKey(unitObjectType))
                    {
                        return D[unitObjectType];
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
                if (unitObject != null)
                {
                    if (!Clips.ContainsKey(clipID))
                    {
                        Clips.Add(clipID, new UnitDic());
                    }
                    UnitDic D = Clips[clipID];
                    if (D.ContainsKey(unitObjectType))
                        throw new Exception("Unit-Object already exists");
                    D.Add(unitObjectType , unitObject);
                }
                else
                {
                    if (Clips.ContainsKey(clipID))
                    {
                        UnitDic D = Clips[clipID];
                        if (D.ContainsKey(unitObjectType))
                        {
                            Object O = D[unitObjectType];
                            D.Remove(unitObjectType);
                            // free resources with IDisposable only
                            if (O is IDisposable)
                                ((IDisposable)O).Dispose();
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
                    if (disposeObjects)
                    {
                        UnitDic D = Clips[clipID];
                        foreach (Object O in D.Values)
                        {
                            // free resources with IDisposable only
                            if (O is IDisposable)
                                ((IDisposable)O).Dispose();
                        }
                    }
                    Clips.Remove(clipID);
                }
            }
        } // RemoveProjectClipUnits


        #endregion

    }
}

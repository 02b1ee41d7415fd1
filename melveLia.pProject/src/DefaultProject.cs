/*
 * Implements a project as a type-keyed registry of attached objects plus two change counters. The
 * constructor pre-registers a DefaultProjectExtensionUnits under IProjectExtensionUnits, and
 * AddInterface and GetObject add and look up further entries under a lock on the dictionary. Touch
 * increments the touch counter and Saved copies it into the last-save counter, and both raise
 * TouchChanged so listeners can compare the two values. Dispose disposes each registered
 * IDisposable and nulls the dictionary, after which AddInterface and GetObject throw
 * ObjectDisposedException.
 */
namespace melveLia.pProject
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;

    using melveLia.pApplication;
    using melveLia.pProject;




    public class DefaultProject : IProject
    {
        #region [Private Fields]

        private Dictionary<Type, Object> Interfaces;  /*!< interfaces */

        private int mTouchCount;

        /// <summary>
        /// Equals mTouchCount right after Saved and falls behind again as soon as Touch runs.
        /// </summary>
        private int mLastSaveTouchCount;

        #endregion


        #region [Constructors]

        /// <summary>
        /// Standard constructor
        /// </summary>
        public DefaultProject()
        {
            Interfaces = new Dictionary<Type, object>();
            // Because this type is registered here, a later AddInterface call for
            // IProjectExtensionUnits throws.
            Interfaces.Add(typeof(IProjectExtensionUnits), new DefaultProjectExtensionUnits());
        }

        #endregion


        #region IDisposable Member

        public virtual void Dispose()
        {
            if (Interfaces != null)
            {
                foreach (KeyValuePair<Type, Object> sPair in Interfaces)
                {
                    IDisposable sDisposable = sPair.Value as IDisposable;

                    if(sDisposable != null)
                    {
                        sDisposable.Dispose();
                    }
                }

                Interfaces.Clear();
                // A null dictionary is the disposed marker the other methods check, so a second
                // Dispose call skips this block.
                Interfaces = null;
            }

            // Removes all handlers, so later Touch and Saved calls notify no one.
            TouchChanged = null;
        }

        public void DisposeObject()
        {
            Dispose();
        }

        #endregion



        #region IProject Member

        public event EventHandler TouchChanged;


        public void OnTouchChanged(EventArgs e)
        {
            if (TouchChanged != null)
            {
                TouchChanged(this, e);
            }
        }



        public int TouchCount
        {
            [DebuggerStepThrough]
            get
            {
                return mTouchCount;
            }
        }



        public int LastSaveTouchCount
        {
            [DebuggerStepThrough]
            get
            {
                return mLastSaveTouchCount;
            }
        }


        public void AddInterface(Type type, Object ifc)
        {
            if (Interfaces == null)
            {
                throw new ObjectDisposedException("DefaultProject");
            }

            if (type == null)
            {
                throw new NullReferenceException("type");
            }

            if (ifc == null)
            {
                throw new NullReferenceException("ifc");
            }


            lock (Interfaces)
            {
                if (Interfaces.ContainsKey(type))
                {
                    // A duplicate is rejected rather than replaced, so the first object registered
                    // for a type stays.
                    throw new Exception("Interface already registered: " + type.ToString());
                }

                Interfaces.Add(type, ifc);
            }
        }


        public Object GetObject(Type objectType)
        {
            if (Interfaces == null)
            {
                throw new ObjectDisposedException("DefaultProject");
            }


            lock (Interfaces)
            {
                // Lookup is by exact Type key, so an object registered under an interface is not
                // found by its concrete type, and an unknown type gives null.
                if (!Interfaces.ContainsKey(objectType))
                {
                    return null;
                }

                return Interfaces[objectType];
            }
        }




        public void Touch()
        {
            mTouchCount++;
            OnTouchChanged(EventArgs.Empty);
        }


        public void Saved()
        {
            // Raises the event only when something changed since the last save. For example, after
            // three Touch calls both counters become 3, and an immediate second Saved does
            // nothing.
            if (mLastSaveTouchCount != mTouchCount)
            {
                mLastSaveTouchCount = mTouchCount;
                OnTouchChanged(EventArgs.Empty);
            }
        }

        #endregion
    }
}

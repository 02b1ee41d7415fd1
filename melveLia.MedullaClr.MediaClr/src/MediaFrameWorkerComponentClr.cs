/*
 * Wraps one processing worker in a component that the designer can place, so successive frames can
 * be processed through that worker and configured from a property grid. Both constructors build
 * the worker in InitializeComponent, then PrvInit sets its performer identifier. If either step
 * throws, the half-built component is disposed before the exception leaves. Most configuration
 * properties forward to the worker and return a fixed fallback value when it is null. Start and
 * Stop delegate to the worker, and disposal stops it before disposing the container that owns it.
 */
using System;
using System.ComponentModel;

namespace melveLia.MedullaClr.MediaClr
{
    /* <summary>
    MediaFrameWorkerComponentClr - a component for theraded frame  processing.
    </summary>
    */
    public partial class MediaFrameWorkerComponentClr: System.ComponentModel.Component, System.ComponentModel.ISupportInitialize
    {
	    /* <summary>
	    Container for the components.
	    </summary>*/

        private System.ComponentModel.IContainer components;

	    /* <summary>
	    Two phase construction initialized flag.
	    </summary>*/

        private bool Initialized;

	    /* <summary>
	    Processing worker.
        For the default processing of successive frames
	    </summary>*/

        private MedullaProcessingWorkerComponentClr mProcessingWorker;

	    /* <summary>
	    Constructs a processing component.
        </summary>
        <param name=container A parent container></param>
	    */
        public MediaFrameWorkerComponentClr(IContainer container)
        {
            // ok stays false unless every step completes, so the finally block can tell a failed
            // construction from a normal one without catching the exception.
            bool ok = false;
            try
            {
                /// Required for Windows.Forms Class Composition Designer support
                container.Add(this);
                // InitializeComponent must run before PrvInit, because PrvInit writes through
                // mProcessingWorker, which only InitializeComponent creates.
                InitializeComponent();
                /// Initialize my internals
                PrvInit();
                ok = true;

            }
            finally
            {
                // On failure the base Dispose runs so a component already added to the container
                // is not left registered half built, while the exception still propagates to the
                // caller.
                if (!ok)
                {
                    base.Dispose(true);
                }

            }

        }

        /// <summary>
        /// Uses the same two-step construction as the container overload but registers with no
        /// container.
        /// </summary>
        public MediaFrameWorkerComponentClr()
        {
            bool ok = false;
            try
            {
                /// Required for Windows.Forms Class Composition Designer support
                InitializeComponent();

                /// Initialize my internals
                PrvInit();
                ok = true;

            }
            finally
            {
                if (!ok)
                {
                    base.Dispose(true);
                }

            }

        }

        /* <summary>
        Initialize any user fields.
        </summary>
        */
        private void PrvInit()
        {
            // Initialized starts false, and only EndInit sets it true, so it brackets the property
            // assignments made between BeginInit and EndInit.
            Initialized = false;
            // Overwrites the worker's performer with the splitscreen CPU frame operator
            // identifier, which stays in effect unless PerformerClsid is set later.
            mProcessingWorker.PerformerClsid = MediaCLSID.SplitscreenRenderVideoCpuFrameOperator;
        }
        /// <summary>
        /// Derived classes can extend cleanup here; the base version stops processing so the worker
        /// is not left running when the component is disposed.
        /// </summary>
        protected virtual void PrvDispose()
        {
            Stop();
        }

        public virtual void BeginInit()
        {
            /// Called after the control has been added to the form, but 
            /// before InitializeComponent is called.
            Initialized = false;
        }
        public virtual void EndInit()
        {
            /// Called after the InitializeComponent is called.
            Initialized = true;
        }

        [Category("Conf"), DefaultValue(typeof(MedullaCommandComponentClr), "Null")]
        public MedullaCommandComponentClr FinishCommand 
        {
		    // Returns null while no worker exists, and the setter then drops the assigned value.
		    get
            {
                MedullaCommandComponentClr retval = null;
                if (mProcessingWorker != null)
                {
                    retval = mProcessingWorker.FinishCommand;
                }
                return retval;
            }
		    set
            {
                if (mProcessingWorker != null)
                {
                    mProcessingWorker.FinishCommand = value;
                }
            }
        }

        [Category("Conf"), DefaultValue(typeof(MedullaProcessingWorkerComponentClr.InstanceType), "STProcessingTask")]
        public MedullaProcessingWorkerComponentClr.InstanceType Type
        {
            // This property has only a setter, so the instance type can be assigned to the worker
            // but not read back through this component.
            set
            {
                if (mProcessingWorker != null)
                {
                    mProcessingWorker.Type = value;
                }
            }
        }

        [Category("Conf"), DefaultValue(typeof(Guid), "476088FA-9E63-4627-A60B-93426AAC4B95")]
        public Guid PerformerClsid
        {
		    // Returns Guid.Empty when no worker exists.
		    get
            {
                Guid retval = Guid.Empty;
                if (mProcessingWorker != null)
                {
                    retval = mProcessingWorker.PerformerClsid;
                }
                return retval;
            }
		    set
            {
                if (mProcessingWorker != null)
                {
                    mProcessingWorker.PerformerClsid =value;
                }
            }
        }

        [Category("Conf"), DefaultValue(-1)]
        public Int32 MaxPendings 
        {
		    get
            {
                // Reports -1 without a worker; assigned values are passed to the worker unchanged.
                Int32 retval = -1;
                if (mProcessingWorker != null)
                {
                    retval = mProcessingWorker.MaxPendings;
                }
                return retval;
            }
		    set
            {
                if (mProcessingWorker != null)
                {
                    mProcessingWorker.MaxPendings = value;
                }
            }
        }

        [Browsable(false)]
        public ComObject Settings 
        {
		    // Hidden from the property grid, and null when no worker exists.
		    get
            {
                ComObject retval = null;
                if (mProcessingWorker != null)
                {
                    retval = mProcessingWorker.Settings;
                }
                return retval;
            }
        }
        /* <summary>
        Are us rendering at the moment?
        </summary>
        */

        [Browsable(false)]
        public bool Started 
        {
		    get
            {
                // Returns false both when there is no worker and when the worker is stopped.
                bool retval = false;
                if (mProcessingWorker != null)
                {
                    retval = mProcessingWorker.Started;
                }
                return retval;
            }
        }
        /* <summary>
        Stop processing.
        </summary>
        */

        public void Stop()
        {
            // Does nothing when no worker exists.
            if (mProcessingWorker != null)
            {
                mProcessingWorker.Stop();
            }
        }
        /* <summary>
        Required method for Designer support - do not modify
        the contents of this method with the code editor.
        </summary>
        */

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            mProcessingWorker = new MedullaProcessingWorkerComponentClr(components);
        }

        public void Start()
        {
            // Starts the worker with whatever configuration has been set through the properties
            // above.
            mProcessingWorker. Start();
        }
        protected override void Dispose(bool  disposing)
        {
            // The worker is stopped before the container that owns it is disposed, and the finally
            // block runs base cleanup even if stopping or container disposal throws.
            if (disposing)
            {
                try
                {

                    PrvDispose();

                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {

                    base.Dispose(true);

                }
            }
            else
            {
                // On the finalizer path no managed members are touched, and only base cleanup
                // runs.
                base.Dispose(false);
            }
        }



    }
}

/*
 * Designer component that holds configuration for a native single-threaded processing task:
 * performer class ID, finish command, instance type and pending limit. It also keeps native
 * pointers for settings, an interface dictionary, a target stack and the task itself. Changing
 * PerformerClsid while initialized and started calls ExchangePerformer. Settings wraps the native
 * settings pointer only while initialized. Disposal runs PrvDispose and then the inner container.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;

using std;
using melveLia.Medulla;

namespace melveLia.MedullaClr
{
	unsafe public partial class MedullaProcessingWorkerComponentClr : Component, ISupportInitialize
	{
		/// <summary>
		/// STProcessingTask is the only kind declared, and PrvInit selects it.
		/// </summary>
		public enum InstanceType
		{
			STProcessingTask
		};

		#region Fields
		private IContainer components;
		private MedullaCommandComponentClr mFinishCommand;
		private Guid mPerformerClsid;
		private bool Initialized;
		private bool mStarted;
		private IValueSet *mSettings;
		private IDictionaryGUID *mItfDic;
		private IStack *mTargetStack;
		private ISTProcessingTask *mSTPTask;
		private MedullaCommandComponentClr mFinishCommandValue;
		private InstanceType mType;
		private int mMaxPendings;
		#endregion

		public MedullaProcessingWorkerComponentClr( IContainer container )
		{
			bool success = false;
			try
			{
				container.Add( this );

				InitializeComponent();
				PrvInit();
				success = true;
			}
			finally
			{
				if (!success)
				{
					base.Dispose(true);
				}
			}
		}

		public MedullaProcessingWorkerComponentClr()
		{
			bool success = false;
			try
			{
				InitializeComponent();
				PrvInit();
				success = true;
			}
			finally
			{
				if (!success)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Initialized starts true here, so Settings and PerformerClsid changes take effect even if
		/// BeginInit and EndInit are never called. BeginInit clears the flag until EndInit.
		/// </summary>
		private void PrvInit()
		{
			Initialized = true;
			mStarted = false;
			mSTPTask = null;

			FinishCommand = null;
			Type = InstanceType.STProcessingTask;
			// Sets the same -1 that DefaultValue declares, so the designer does not serialize this
			// property unless it is changed.
			MaxPendings = -1;
		}

		public virtual void BeginInit()
		{
			Initialized = false;
		}
		public virtual void EndInit()
		{
			Initialized = true;
		}

		#region DesignerProperties
		[DefaultValue( typeof( MedullaCommandComponentClr ), "Null" )]
		[Category("Conf")]
		public MedullaCommandComponentClr FinishCommand
		{
			get
			{
				return mFinishCommandValue;
			}
			set
			{
				mFinishCommandValue = value;
			}
		}

		[DefaultValue(typeof(InstanceType), "STProcessingTask")]
		[Category("Conf")]
		public InstanceType Type
		{
			get
			{
				return mType;
			}
			set
			{
				mType = value;
			}
		}

		[DefaultValue(typeof(Guid), "00000000-0000-0000-0000-000000000000")]
		[Category("Conf")]
		public Guid PerformerClsid
		{
			get
			{
				return mPerformerClsid;
			}
			set
			{
				// Assigning the current ID does nothing. A new ID is stored, but ExchangePerformer
				// runs only once the component is initialized and started; earlier assignments
				// just record the value.
				if( mPerformerClsid != value )
				{
					mPerformerClsid = value;
					if( Initialized && Started )
					{
						ExchangePerformer();
					}
				}
			}
		}

		[Category("Conf")]
		[DefaultValue(-1)]
		public int MaxPendings
		{
			get
			{
				return mMaxPendings;
			}
			set
			{
				mMaxPendings = value;
			}
		}

		/// <summary>
		/// Returns null between BeginInit and EndInit, and wraps the native settings pointer
		/// otherwise.
		/// </summary>
		[Browsable(false)]
		public ComObject Settings
		{
			get
			{
				ComObject settings;
				if( Initialized )
				{
					settings = Medulla.WrapComObject( (IUnknown *)mSettings );
				}
				else
				{
					settings = null;
				}
				return settings;
			}
		}

		[Browsable(false)]
		public bool Started
		{
			// Read-only; PrvInit sets mStarted to false.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return mStarted;
			}
		}
		#endregion

		#region ComponentDesinger
		private void InitializeComponent()
		{
			components = new Container();
		}
		
		/// <summary>
		/// The managed path runs PrvDispose and the container, and base.Dispose(true) sits in
		/// finally so it runs even if those throw.
		/// </summary>
		protected override void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing )
		{
			if( !disposing )
			{
				base.Dispose( false );
				return;
			}
			else
			{
			try
			{
				PrvDispose();
				if( components != null )
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose( true );
			}
			}
		}
		#endregion
	}
}

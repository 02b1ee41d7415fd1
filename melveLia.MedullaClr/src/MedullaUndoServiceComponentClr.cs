/*
 * Designer component around a native value undo service and its section recorder. It exposes
 * read-only UndoEnabled and RedoEnabled flags and a BasisPropertiesChanged event. Both native
 * pointers start null. EndInit runs PrvSetup only outside the designer, and disposal runs
 * PrvDispose and then the inner container.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using std;
using melveLia.Medulla;

namespace melveLia.MedullaClr
{
	unsafe public partial class MedullaUndoServiceComponentClr : Component, ISupportInitialize
	{
		private IContainer components;
		private bool Initialized;
		private melveLia.Medulla.IValueUndoService * mService;
		private melveLia.Medulla.IUndoSectionRecorder * mSectionRecorder;
		/// <summary>
		/// Raised through OnBasisPropertiesChanged, which is public, so code outside the component
		/// can fire it too.
		/// </summary>
		public event EventHandler BasisPropertiesChanged;
		#region DesignerProperties
		#endregion
		public MedullaUndoServiceComponentClr( IContainer container )
		{
			bool success = false;
			try
			{
				container.Add(this);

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

		public MedullaUndoServiceComponentClr()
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

		private void PrvInit()
		{
			Initialized = false;
			mService = null;
			mSectionRecorder = null;
		}

		public virtual void BeginInit()
		{
			Initialized = false;
		}
		/// <summary>
		/// Runs PrvSetup only at run time, after designer-set properties have been applied between
		/// BeginInit and EndInit.
		/// </summary>
		public virtual void EndInit()
		{
			Initialized = true;
			if (!DesignMode && !Medulla.IsInDesigner)
			{
				PrvSetup();
			}
		}

		protected void raise_BasisPropertiesChanged( object sender, EventArgs e )
		{
			// Copies the delegate before the null check, so a handler removed on another thread in
			// between cannot cause a null call.
			EventHandler invoker = BasisPropertiesChanged;
			if( invoker != null )
				invoker( sender, e );
		}
		
		public void OnBasisPropertiesChanged( EventArgs e )
		{
			raise_BasisPropertiesChanged( this, e );
		}

		#region DesignerProperties
		private bool mUndoEnabled;
		private bool mRedoEnabled;
		#endregion
		
		/// <summary>
		/// The setter is private, so only code in this class updates the flag; both flags start
		/// false.
		/// </summary>
		[Browsable(false)]
		public bool UndoEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return mUndoEnabled;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			private set
			{
				mUndoEnabled = value;
			}
		}
		
		[Browsable(false)]
		public bool RedoEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return mRedoEnabled;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			private set
			{
				mRedoEnabled = value;
			}
		}
		#region ComponentDesinger
		private void InitializeComponent()
		{
			components = new Container();
		}
		
		/// <summary>
		/// Finalization only calls the base. The managed path runs PrvDispose and the container,
		/// with base.Dispose(true) in finally so it runs even if they throw.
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

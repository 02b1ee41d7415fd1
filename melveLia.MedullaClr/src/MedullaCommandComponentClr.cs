/*
 * Designer component that exposes a native command object and forwards incoming commands to the
 * Command event. CommandDispatcher first checks Filter through Match. OnCommand then wraps the
 * inputs in CommandEventArgs, raises the event and hands back the handler's Result and HR. Unless
 * ThreadCrossCallEnabled is set, a call arriving on a thread other than mThreadID is posted
 * through an AsyncOperation created at construction. EndInit runs PrvSetup only outside the
 * designer.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;

using std;
using melveLia.Medulla;

namespace melveLia.MedullaClr
{
	unsafe public partial class MedullaCommandComponentClr : Component, ISupportInitialize
	{
		/// <summary>
		/// Carries a command to handlers and their answer back. Handlers fill Result and HR, and
		/// OnCommand returns them to the caller; HR starts at 0.
		/// </summary>
		public class CommandEventArgs : EventArgs
		{
			public CommandEventArgs( ComObject cmdSettings, ComObject args )
			{
				HR = 0;
				CmdSettings = cmdSettings;
				Args = args;
			}

			public ComObject CmdSettings;
			public ComObject Args;
			public ComObject Result;
			public int HR;
		};

		public enum FilterType
		{
			None,
			OnlyValidStatus,
			ClrHostReady
		};
			
		private IContainer components;
		private AsyncOperation AsyncCommandOperation;
		private SendOrPostCallback MainThreadCallOnCommand;
		private bool Initialized;
		private ulong mThreadID;
		private IUnknown *mService;
		private melveLia.Medulla.IMedullaCommand *mCommand;
		public event EventHandler<CommandEventArgs> Command;
		#region DesignerProperties
		private string mDebugName;
		private Guid mCmdID;
		private FilterType mFilter;
		private bool mThreadCrossCallEnabled;
		#endregion
		/// <summary>
		/// Registers with the container first. If registration or setup throws, the finally block
		/// disposes the base component before the exception propagates.
		/// </summary>
		public MedullaCommandComponentClr( IContainer container )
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

		public MedullaCommandComponentClr()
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
			// Off by default, so commands from other threads are marshalled rather than raised
			// directly.
			ThreadCrossCallEnabled = false;
			mCommand = null;
			mService = null;
			// CreateOperation captures the synchronization context current on the constructing
			// thread, so posted commands later run through that context.
			AsyncCommandOperation = AsyncOperationManager.CreateOperation(null);
			MainThreadCallOnCommand = new SendOrPostCallback(MainThreadAsyncOnCommand);
		}

		public virtual void BeginInit()
		{
			Initialized = false;
		}
		/// <summary>
		/// Runs PrvSetup only at run time, after every property set between BeginInit and EndInit
		/// has been applied.
		/// </summary>
		public virtual void EndInit()
		{
			Initialized = true;
			if (!DesignMode && !Medulla.IsInDesigner)
			{
				PrvSetup();
			}
		}

		protected void raise_Command( object sender, CommandEventArgs e )
		{
			// Copies the delegate before the null check, so a handler removed on another thread
			// between the test and the call cannot cause a null invocation.
			EventHandler<CommandEventArgs> invoker = Command;
			if( invoker != null )
				invoker( sender, e );
		}

		/// <summary>
		/// When OnCommand posts the call to another thread, this returns before any handler runs,
		/// so result is null and the return value is 0.
		/// </summary>
		public int OnCommand( ComObject cmdSettings, ComObject args, out ComObject result )
		{
			CommandEventArgs e = new CommandEventArgs( cmdSettings, args );
			OnCommand( e );
			result = e.Result;
			return e.HR;
		}
		public virtual void OnCommand( CommandEventArgs e )
		{
			// If cross-thread calls are disabled and the current thread differs from mThreadID,
			// the event args are queued to the captured context. MainThreadAsyncOnCommand later
			// re-enters this method from there.
			if( !ThreadCrossCallEnabled && (mThreadID != Medulla.GetCurrentThreadID() ) )
			{
				AsyncCommandOperation.Post( MainThreadCallOnCommand, e );
			}
			else
			{
				raise_Command( this, e );
			}
		}
		#region DesignerProperties
		[Category("Conf")]
		[DefaultValue("")]
		public string DebugName
		{
			get
			{
				return mDebugName;
			}
			set
			{
				mDebugName = value;
			}
		}

		[DefaultValue(typeof(Guid), "00000000-0000-0000-0000-000000000000")]
		[Category("Conf")]
		public Guid CmdID
		{
			get
			{
				return mCmdID;
			}
			set
			{
				mCmdID = value;
			}
		}

		[Category("Conf")]
		[DefaultValue(typeof(FilterType), "None")]
		public FilterType Filter
		{
			get
			{
				return mFilter;
			}
			set
			{
				mFilter = value;
			}
		}
		
		/// <summary>
		/// Wraps the native command only after EndInit. Before EndInit, or between BeginInit and
		/// EndInit, it returns null.
		/// </summary>
		[Browsable(false)]
		public ComObject CommandObject
		{
			get
			{
				ComObject commandObject;
				if( Initialized )
				{
					commandObject = Medulla.WrapComObject( (IUnknown *)mCommand );
				}
				else
				{
					commandObject = null;
				}
				return commandObject;
			}
		}

		[DefaultValue(false)]
		[Category("Conf")]
		public bool ThreadCrossCallEnabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return mThreadCrossCallEnabled;
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set
			{
				mThreadCrossCallEnabled = value;
			}
		}
		/// <summary>
		/// A command rejected by Match returns 1 with a null result and never raises Command. An
		/// accepted one returns the handler's HR.
		/// </summary>
		public virtual int CommandDispatcher( ComObject cmdSettings, ComObject args, out ComObject result )
		{
			int hr;
			if( !Match( Filter, cmdSettings, args ) )
			{
				result = null;
				hr = 1;
			}
			else
			{
				hr = OnCommand( cmdSettings, args, out result );
			}
			return hr;
		}
		#endregion
		/// <summary>
		/// Runs through the captured context and drops the command if mCommand is null by then.
		/// </summary>
		private void MainThreadAsyncOnCommand( object arg )
		{
			if( mCommand != null )
			{
				OnCommand( (CommandEventArgs)arg );
			}
		}
		#region ComponentDesinger
		private void InitializeComponent()
		{
			components = new Container();
		}
		
		/// <summary>
		/// Finalization only calls the base. The managed path runs PrvDispose and disposes the
		/// inner container, with base.Dispose(true) in a finally block so it runs even if those
		/// throw.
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
};

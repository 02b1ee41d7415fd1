/*
 * Manages tool windows keyed by Guid on top of Windows Forms. For an unknown ID, OpenWindow asks
 * CreateToolWindow handlers to build a form, shows it owned by MainForm and tracks it in
 * ActiveForms. CloseWindow and the form's own Closed event remove it again. Removed forms are not
 * disposed at once: they wait in DisposeForms until the next Application.Idle. Each change to the
 * open set raises Changed, and exceptions in these paths go to Medulla.DebugException instead of
 * propagating.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using std;
using melveLia.Medulla;

namespace melveLia.MedullaClr
{
	public class MedullaToolWindowManagerComponentClr : Component, ISupportInitialize
	{
		/// <summary>
		/// Handlers set Window to the form to show for WindowID. If Window stays null, OpenWindow
		/// does nothing.
		/// </summary>
		public class CreateToolWindowEventArgs : EventArgs
		{
			public CreateToolWindowEventArgs( Guid windowID )
			{
				WindowID = windowID;
			}

			public Guid WindowID;
			public Form Window;
		};

		private IContainer components;
		/// <summary>
		/// Open windows by ID. An entry is removed before its form is closed and queued for
		/// disposal.
		/// </summary>
		private Dictionary<Guid,Form> ActiveForms;
		/// <summary>
		/// Closed forms waiting for the next idle tick to be disposed.
		/// </summary>
		private List<Form> DisposeForms;
		/// <summary>
		/// Tracks whether OnIdle is currently subscribed to Application.Idle, so it is never added
		/// twice.
		/// </summary>
		private bool IdleEventsStarted;
		private bool Initialized;
		public event EventHandler<CreateToolWindowEventArgs> CreateToolWindow;
		#region DesignerProperties
		private Form mMainForm;
		#endregion
		public MedullaToolWindowManagerComponentClr( IContainer container )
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

		public MedullaToolWindowManagerComponentClr()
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
			ActiveForms = new Dictionary<Guid,Form>();
			DisposeForms = new List<Form>();
		}

		/// <summary>
		/// Unsubscribes from idle events first, then closes each tracked window. Each close queues
		/// its form and subscribes to Application.Idle again, so those forms are still disposed on
		/// the next idle tick.
		/// </summary>
		private void PrvDispose()
		{
			StopIdelEvents();
			if( ActiveForms != null )
			{
				CloseAllWindows();
			}
			MainForm = null;
		}

		private void PrvSetup()
		{
			
		}

		public virtual void BeginInit()
		{
			Initialized = false;
		}
		/// <summary>
		/// Runs PrvSetup only at run time, after designer-set properties such as MainForm are in
		/// place.
		/// </summary>
		public virtual void EndInit()
		{
			Initialized = true;
			if (!DesignMode && !Medulla.IsInDesigner)
			{
				PrvSetup();
			}
		}

		protected void raise_CreateToolWindow( object sender, CreateToolWindowEventArgs e )
		{
			EventHandler<CreateToolWindowEventArgs> invoker = CreateToolWindow;
			if( invoker != null )
				invoker( sender, e );
		}
		
		/// <summary>
		/// Raises CreateToolWindow synchronously; OpenWindow reads args.Window as soon as this
		/// returns.
		/// </summary>
		public virtual void OnCreateToolWindow( CreateToolWindowEventArgs e )
		{
			raise_CreateToolWindow( this, e );
		}

		public event EventHandler Changed;
		
		protected void raise_Changed( object sender, EventArgs e )
		{
			EventHandler invoker = Changed;
			if( invoker != null )
				invoker( sender, e );
		}
		
		public virtual void OnChanged( EventArgs e )
		{
			raise_Changed( this, e );
		}

		#region DesignerProperties
		[Category("Conf")]
		public Form MainForm
		{
			get
			{
				return mMainForm;
			}
			set
			{
				mMainForm = value;
			}
		}
		#endregion
		
		/// <summary>
		/// Copies the keys into a separate list first, because CloseWindow removes entries from
		/// ActiveForms and a dictionary cannot change while its keys are being enumerated.
		/// </summary>
		public void CloseAllWindows()
		{
			List<Guid> windowIDs = new List<Guid>( new List<Guid>() );
			Guid key;
			List<Guid>.Enumerator keys;
			Dictionary<Guid, Form>.KeyCollection.Enumerator activeKeys = ActiveForms.Keys.GetEnumerator();
			while( activeKeys.MoveNext() )
			{
				key = activeKeys.Current;
				windowIDs.Add( key );
			}
			keys = windowIDs.GetEnumerator();
			while( keys.MoveNext() )
			{
				key = keys.Current;
				CloseWindow( key );
			}
		}
		/// <summary>
		/// Unsubscribes OnWindowClosed before Close, so the Closed event that Close raises does not
		/// run the removal a second time. An unknown ID does nothing.
		/// </summary>
		public void CloseWindow( Guid windowID )
		{
			Form win = null;
			try
			{
				if( ActiveForms.ContainsKey( windowID ) )
				{
					win = ActiveForms[windowID];
					ActiveForms.Remove( windowID );
					win.Closed -= new EventHandler(OnWindowClosed);
					win.Close();
					// Disposal waits for the next Application.Idle instead of happening inside the
					// close.
					AddToDelayedDisposeQueue( win );
					OnChanged( EventArgs.Empty );
				}
			}
			catch( Exception exp )
			{
				Medulla.DebugException( exp );
			}
		}

		/// <summary>
		/// For a new ID, handlers create the form, which is shown with MainForm as owner, hooked
		/// for Closed and tracked. An ID that is already open skips creation and only activates its
		/// form. Changed is raised in both cases.
		/// </summary>
		public void OpenWindow( Guid windowID )
		{
			CreateToolWindowEventArgs args = null;
			Form win = null;
			try
			{
				if( !ActiveForms.ContainsKey( windowID ) )
				{
					args = new CreateToolWindowEventArgs( windowID );
					OnCreateToolWindow( args );
					if( args.Window == null )
					{
						return;
					}
					args.Window.Show( MainForm );
					args.Window.Closed += new EventHandler(OnWindowClosed);
					ActiveForms.Add( windowID, args.Window );
				}
				win = ActiveForms[windowID];
				win.Activate();
				OnChanged( EventArgs.Empty );
			}
			catch( Exception exp )
			{
				Medulla.DebugException( exp );
			}
        }

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsWindowOpened( Guid windowID )
		{
			return ActiveForms.ContainsKey( windowID );
		}

		/// <summary>
		/// Handles a form closed outside CloseWindow. It finds the form's ID by reference and
		/// removes it, then breaks at once, since calling MoveNext after Remove would throw.
		/// </summary>
		private void OnWindowClosed( object sender, EventArgs e )
		{
			Form win = null;
			Guid key;
			win = (Form)sender;
			try
			{
				Dictionary<Guid, Form>.KeyCollection.Enumerator activeKeys = ActiveForms.Keys.GetEnumerator();
				while( activeKeys.MoveNext() )
				{
					key = activeKeys.Current;
					if( ActiveForms[key] == win )
					{
						ActiveForms.Remove( key );
						win.Closed -= new EventHandler(OnWindowClosed);
						AddToDelayedDisposeQueue( win );
						OnChanged( EventArgs.Empty );
						break;
					}
				}
			}
			catch( Exception exp )
			{
				Medulla.DebugException( exp );

			}
		}

		/// <summary>
		/// Unsubscribes first, so the handler runs once per queued batch; the next
		/// AddToDelayedDisposeQueue subscribes again.
		/// </summary>
		private void OnIdle( object sender, EventArgs e )
		{
			StopIdelEvents();
			PerformDisposeForms();
		}
		#region SafeFormDispose
		/// <summary>
		/// Each form leaves the queue before it is disposed, so a form whose Dispose throws is not
		/// retried. The exception ends the loop, and the remaining forms wait until a later
		/// AddToDelayedDisposeQueue subscribes again.
		/// </summary>
		private void PerformDisposeForms()
		{
			Form form = null;
			try
			{
				while( DisposeForms.Count > 0 )
				{
					form = DisposeForms[0];
					DisposeForms.RemoveAt( 0 );
					form.Dispose();
				}
			}
			catch( Exception exp )
			{
				Medulla.DebugException( exp );
			}
		}

		private void AddToDelayedDisposeQueue( Form win )
		{
			DisposeForms.Add( win );
			StartIdelEvents();
		}

		/// <summary>
		/// Application.Idle is a static event, so while subscribed it holds a reference to this
		/// component. The flag keeps OnIdle from running more than once per idle tick.
		/// </summary>
		private void StartIdelEvents()
		{
			if( !IdleEventsStarted )
			{
				IdleEventsStarted = true;
				Application.Idle += new EventHandler(OnIdle);
			}
		}

		private void StopIdelEvents()
		{
			if( IdleEventsStarted )
			{
				IdleEventsStarted = false;
				Application.Idle -= new EventHandler(OnIdle);
			}
		}
		#endregion

		#region ComponentDesinger
		private void InitializeComponent()
		{
			components = new Container();
		}
		
		/// <summary>
		/// The managed path closes the windows through PrvDispose and then disposes the container,
		/// with base.Dispose(true) in finally.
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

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
		private Dictionary<Guid,Form> ActiveForms;
		private List<Form> DisposeForms;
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
		public virtual void EndInit()
		{
			Initialized = true;
			if (!DesignMode && !Medulla.IsInDesigner)
			{
				PrvSetup();
			}
		}

		protected void raise_CreateToolWindow( object value0, CreateToolWindowEventArgs value1 )
		{
			EventHandler<CreateToolWindowEventArgs> invoker = null;
			invoker = CreateToolWindow;
			if( invoker != null )
				invoker( value0, value1 );
		}
		
		public virtual void OnCreateToolWindow( CreateToolWindowEventArgs e )
		{
			raise_CreateToolWindow( this, e );
		}

		public event EventHandler Changed;
		
		protected void raise_Changed( object value0, EventArgs value1 )
		{
			EventHandler invoker = null;
			invoker = Changed;
			if( invoker != null )
				invoker( value0, value1 );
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
				Form tmp0 = (Form)mMainForm;
				return tmp0;
			}
			set
			{
				mMainForm = (Form)value;
			}
		}
		#endregion
		
		public void CloseAllWindows()
		{
			List<Guid> win = null;
			win = new List<Guid>( new List<Guid>() );
			Guid key;
			List<Guid>.Enumerator keys;
			Dictionary<Guid, Form>.KeyCollection.Enumerator targ1 = ActiveForms.Keys.GetEnumerator();
			while( targ1.MoveNext() )
			{
				key = (Guid)targ1.Current;
				win.Add( (Guid)key );
			}
			keys = (List<Guid>.Enumerator)win.GetEnumerator();
			while( keys.MoveNext() )
			{
				key = (Guid)keys.Current;
				CloseWindow( (Guid)key );
			}
		}
		public void CloseWindow( Guid windowID )
		{
			Form win = null;
			Exception exp = null;
			try
			{
				if( ActiveForms.ContainsKey( (Guid)windowID ) )
				{
					win = (Form)ActiveForms[(Guid)windowID];
					ActiveForms.Remove( (Guid)windowID );
					win.Closed -= new EventHandler(OnWindowClosed);
					win.Close();
					AddToDelayedDisposeQueue( (Form)win );
					OnChanged( (EventArgs)EventArgs.Empty );
				}
			}
			catch( Exception value )
			{
				exp = value;
				Medulla.DebugException( (Exception)exp );
			}
		}

		public void OpenWindow( Guid windowID )
		{
			CreateToolWindowEventArgs args = null;
			Exception exp;
			Form win = null;
			exp = null;
			try
			{
				if( !ActiveForms.ContainsKey( (Guid)windowID ) )
				{
					args = new CreateToolWindowEventArgs( windowID );
					OnCreateToolWindow( (CreateToolWindowEventArgs)args );
					if( args.Window == null )
					{
						return;
					}
					args.Window.Show( MainForm );
					args.Window.Closed += new EventHandler(OnWindowClosed);
					ActiveForms.Add( (Guid)windowID, (Form)(args.Window) );
				}
				win = (Form)ActiveForms[(Guid)windowID];
				win.Activate();
				OnChanged( (EventArgs)EventArgs.Empty );
			}
			catch( Exception value )
			{
				exp = value;
				Medulla.DebugException( (Exception)exp );
			}
        }

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsWindowOpened( Guid windowID )
		{
			bool tmp2 = (bool)ActiveForms.ContainsKey( (Guid)windowID );
			return tmp2;
		}

		private void OnWindowClosed( object sender, EventArgs e )
		{
			Form win = null;
			Guid key;
			Exception exp;
			win = (Form)( (Form)sender );
			exp = null;
			try
			{
				Dictionary<Guid, Form>.KeyCollection.Enumerator targ1 = ActiveForms.Keys.GetEnumerator();
				while( targ1.MoveNext() )
				{
					key = (Guid)targ1.Current;
					if( (Form)ActiveForms[(Guid)key] == (Form)win )
					{
						ActiveForms.Remove( (Guid)key );
						win.Closed -= new EventHandler(OnWindowClosed);
						AddToDelayedDisposeQueue( (Form)win );
						OnChanged( (EventArgs)EventArgs.Empty );
						break;
					}
				}
			}
			catch( Exception value )
			{
				exp = value;
				Medulla.DebugException( (Exception)exp );

			}
		}

		private void OnIdle( object sender, EventArgs e )
		{
			StopIdelEvents();
			PerformDisposeForms();
		}
		#region SafeFormDispose
		private void PerformDisposeForms()
		{
			Exception exp;
			Form form = null;
			exp = null;
			try
			{
				while( DisposeForms.Count > 0 )
				{
					form = (Form)DisposeForms[(int)0];
					DisposeForms.RemoveAt( (int)0 );
					( (IDisposable)form ).Dispose();
				}
			}
			catch( Exception value )
			{
				exp = value;
				Medulla.DebugException( (Exception)exp );
			}
		}

		private void AddToDelayedDisposeQueue( Form win )
		{
			DisposeForms.Add( (Form)win );
			StartIdelEvents();
		}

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
					IDisposable tmp0 = (IDisposable)components;
					int tmp1;
					if( (IDisposable)tmp0 != null )
					{
						tmp0.Dispose();
						tmp1 = (int)0;
					}
					else
					{
						tmp1 = (int)0;
					}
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

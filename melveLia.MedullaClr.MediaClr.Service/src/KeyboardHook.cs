/*
 * Registers system-wide hot keys through the Win32 RegisterHotKey call and turns each WM_HOTKEY
 * message into a KeyPressed event. KeyboardHook owns a hidden Window whose handle receives the
 * messages. The Window decodes the modifier and key from LParam and raises its own event, which
 * KeyboardHook passes on to its own subscribers. Registration ids count up from 1 for each
 * instance, and Dispose unregisters them against the same handle before the window is destroyed.
 */
#region Using Directives

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#endregion

namespace melveLia.MedullaClr.MediaClr.Service
{
	/// <summary>
	/// Modifier keys.
	/// </summary>
	[Flags()]
	public enum ModifierKeys:uint
	{
		/// <summary>
		/// The values equal the Win32 MOD_ALT, MOD_CONTROL, MOD_SHIFT and MOD_WIN flags, so
		/// RegisterHotKey receives a combination through a plain cast.
		/// </summary>
		None = 0,
		Alt = 1,
		Control = 2,
		Shift = 4,
		Windows = 8
	}

	/// <summary>
	/// Event Args for the event that is fired after the hot key has been pressed.
	/// </summary>
	public class KeyPressedEventArgs:EventArgs
	{
		public ModifierKeys Modifier;
		public Keys Key;

		internal KeyPressedEventArgs(ModifierKeys modifier,Keys key)
		{
			Modifier=modifier;
			Key=key;
		}

		public string ToString()
		{
			// Enum.ToString joins combined flags, so Control|Shift with F5 gives "Control,
			// Shift+F5", and a key with no modifier gives just "F5".
			return ((Modifier==ModifierKeys.None)?"":Modifier.ToString()+"+")+Key.ToString();
		}
	}

	/// <summary>
	/// Encloses some winapi functions and defines an easier to use event for hot keys.
	/// </summary>
	public sealed class KeyboardHook:IDisposable
	{
		[DllImport("user32.dll")]
		private static extern bool RegisterHotKey(IntPtr hWnd,int id,uint fsModifiers,uint vk);
		[DllImport("user32.dll")]
		private static extern bool UnregisterHotKey(IntPtr hWnd,int id);

		private class Window:NativeWindow,IDisposable
		{
			private static int WM_HOTKEY=786;

			private EventHandler<KeyPressedEventArgs> mKeyPressed;

			public event EventHandler<KeyPressedEventArgs> KeyPressed
			{
				[ MethodImpl( MethodImplOptions.Synchronized )] 
				add
				{
					mKeyPressed+=value;
				}
				[ MethodImpl( MethodImplOptions.Synchronized )] 
				remove
				{
					mKeyPressed-=value;
				}
			}

			public Window()
			{
				// create a non-visible, handle only window,
				// thats not a message-only window !
				this.CreateHandle(new CreateParams());
				Application.Idle+=Application_Idle;
			}

			private int RepeatCount;
			public void Dispose()
			{
				Application.Idle-=Application_Idle;

				mKeyPressed=null;
				DestroyHandle();
			}

			/// <summary>
			/// Clears the burst counter whenever the message loop goes idle, so the limit in
			/// WndProc applies to each run of queued messages.
			/// </summary>
			private void Application_Idle(object sender,EventArgs e)
			{
				RepeatCount=0;
			}

			protected override void WndProc(ref Message m)
			{
				base.WndProc(ref m);
				if(m.Msg==WM_HOTKEY)
				{
					// WM_HOTKEY carries the virtual key in the high word and the modifier flags in
					// the low word. Ctrl+Shift+F5 gives LParam 0x00740006, so the key is 0x74 (F5)
					// and the modifier is 6 (Control|Shift).
					Keys key=(Keys)((((int)m.LParam)>>16)&0x0000FFFF);
					ModifierKeys modifier=(ModifierKeys)(((int)m.LParam)&0x0000FFFF);
					RepeatCount++;
					// Only the first three hot key messages between idle periods raise the event.
					// Later ones are dropped until Application_Idle resets the count.
					if(RepeatCount<=3)
					{
						if(mKeyPressed!=null)
						{
							try
							{
								mKeyPressed(this,new KeyPressedEventArgs(modifier,key));
							}
							catch(System.Exception ex)
							{
								Medulla.DebugException(ex);
							}
						}
					}
				}
			}
		}

		private Window mHookWindow=new Window();
		private int mCurrentId=0;
		private EventHandler<KeyPressedEventArgs> mKeyPressed;

		public KeyboardHook()
		{
			mHookWindow.KeyPressed+=new EventHandler<KeyPressedEventArgs>(mHookWindow_KeyPressed);
		}

		public void Dispose()
		{
			mHookWindow.KeyPressed-=new EventHandler<KeyPressedEventArgs>(mHookWindow_KeyPressed);
			mKeyPressed=null;

			// unregister all hotkeys of _this_ instance
			for(int i=mCurrentId;i>=0;i--)
			{
				UnregisterHotKey(mHookWindow.Handle,i);
			}
			mHookWindow.Dispose();
		}

		private void mHookWindow_KeyPressed(object sender,KeyPressedEventArgs e)
		{
			OnKeyPressed(e);
		}

		public event EventHandler<KeyPressedEventArgs> KeyPressed
		{
			[ MethodImpl( MethodImplOptions.Synchronized )] 
			add
			{
				mKeyPressed+=value;
			}
			[ MethodImpl( MethodImplOptions.Synchronized )] 
			remove
			{
				mKeyPressed-=value;
			}
		}

		public void OnKeyPressed(KeyPressedEventArgs e)
		{
			if(mKeyPressed!=null)
				mKeyPressed(this,e);
		}

		public void RegisterHotKey(ModifierKeys modifier,Keys key)
		{
			// Each call uses up the next id, even when the registration then fails and throws.
			// Dispose unregisters every id from mCurrentId down to 0.
			mCurrentId=mCurrentId+1;

			if(!RegisterHotKey(mHookWindow.Handle,mCurrentId,(uint)modifier,(uint)key))
			{
				throw new InvalidOperationException("Couldn’t register the hot key.");
			}
		}
	}
}

/*
 * Keeps a form's position inside a usable screen area and stores it per user in the registry. The
 * saved or checked rectangle is Bounds in Normal state or RestoreBounds otherwise, so it is always
 * the non-maximized one. Loading reads the saved rectangle, state and display, then passes them
 * through AdjustBounds before applying them. The Auto methods use the "Main" entry and skip the
 * registry when Shift is held or "-noenv" is given.
 */
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;

namespace melveLia.pProject {
	public static class ApplicationWindowLayout {

		/// <summary>
		/// A rectangle fully inside desktopBounds is kept and false is returned. One that crosses
		/// any edge is replaced by desktopBounds inset an eighth on every side, and the state is
		/// forced to Maximized; for a 1920x1080 area at 0,0 that gives (240, 135, 1440, 810).
		/// </summary>
		static bool AdjustBounds(Rectangle desktopBounds, ref Rectangle bounds, ref FormWindowState state) {
			bool adjusted = false; 
			Rectangle screen = desktopBounds;
			if (bounds.Left>=screen.Left && bounds.Top >= screen.Top && bounds.Right <= screen.Right && bounds.Bottom <= screen.Bottom) {
			} else {
				Padding edge = new Padding(screen.Width/8, screen.Height/8, screen.Width/8, screen.Height/8);
				Rectangle newbounds = new Rectangle(screen.Left+edge.Left,screen.Top+edge.Top, screen.Width-edge.Horizontal, screen.Height-edge.Vertical);
				adjusted = true;
				state = FormWindowState.Maximized;
				bounds = newbounds;
			}
			return adjusted;
		}

		public static void AdjustFormBounds(Form form, bool toPrimaryScreen) {
			Rectangle bounds;
			Screen screen;
			FormWindowState state = form.WindowState; 
			if (toPrimaryScreen) {
				screen = Screen.PrimaryScreen;
			} else {
				screen = Screen.FromControl(form);
			}
			if (form.WindowState==FormWindowState.Normal) {
				bounds = form.Bounds;
			} else {
				bounds = form.RestoreBounds;
			}
			// State and bounds are written back only when AdjustBounds reports a change, so a form
			// already on screen is left alone.
			if (AdjustBounds(screen.WorkingArea, ref bounds, ref state)) {
				form.WindowState = state;
				form.SetBounds(bounds.X, bounds.Y, bounds.Width, bounds.Height);
			}
		}

		/// <summary>
		/// Fits a 4:3 rectangle into the primary working area and then shrinks it by a sixteenth on
		/// each side; it stays at the area's left and top, not centered. For 1920x1080 this gives
		/// width 1440, then X+90, width 1260, Y+67 and height 946.
		/// </summary>
		public static Rectangle GetDefaultBounds(Form form) {
			Rectangle bounds;
			int n = 0;
			bounds = Screen.PrimaryScreen.WorkingArea;
			int widthByHeight = bounds.Height *4 /3;
			int heightByWidth = bounds.Width * 3 /4;
			if (widthByHeight<=bounds.Width) {
				bounds.Width = widthByHeight;
			} else if (heightByWidth<=bounds.Height) {
				bounds.Height = heightByWidth;
			}
			n = bounds.Width/16;
			bounds.X+=n;
			bounds.Width-=n*2;
			n = bounds.Height/16;
			bounds.Y+=n;
			bounds.Height -=n*2;
			return bounds;
		}

		public static void RegistrySaveFormBounds(string name, Form form){
			try {
				Rectangle bounds;
				Screen screen = Screen.FromControl(form);
				if (form.WindowState==FormWindowState.Normal) {
					bounds = form.Bounds;
				} else {
					bounds = form.RestoreBounds;
				}
				// Values go under form\<name> in the user's application-data key; State is stored
				// as the enum name and Display as the device name, and any failure is only traced.
				using (Microsoft.Win32.RegistryKey key = Application.UserAppDataRegistry.CreateSubKey("form")) {
					if (key!=null) {
						using (Microsoft.Win32.RegistryKey key2 = key.CreateSubKey(name)) {
							if (key2!=null) {
								key2.SetValue("Left", bounds.Left);
								key2.SetValue("Top", bounds.Top);
								key2.SetValue("Width", bounds.Width);
								key2.SetValue("Height", bounds.Height);
								key2.SetValue("State", form.WindowState.ToString());
								key2.SetValue("Display", screen.DeviceName);
							}
						}
					}
				}
			} catch (System.Exception e) {
				System.Diagnostics.Trace.WriteLine(e.StackTrace+"\n"+e.Message);
			}
		}

		public static void RegistryLoadFormBounds(string name, Form form, Rectangle defaultBounds) {
			try {
				Screen screen = Screen.FromControl(form);
				FormWindowState state = form.WindowState;
				Rectangle restoreBounds;
				if (form.WindowState==FormWindowState.Normal) {
					restoreBounds = form.Bounds;
				} else {
					restoreBounds = form.RestoreBounds;
				}
				Rectangle bounds = defaultBounds;

				using (Microsoft.Win32.RegistryKey key = Application.UserAppDataRegistry.OpenSubKey("form")) {
					if (key!=null) {
						using (Microsoft.Win32.RegistryKey key2 = key.OpenSubKey(name)) {
							if (key2!=null) {
								// A missing value makes these casts throw, so the catch traces it
								// and the form keeps its current bounds.
								bounds.X = (int) key2.GetValue("Left");
								bounds.Y = (int) key2.GetValue("Top");
								bounds.Width = (int) key2.GetValue("Width");
								bounds.Height = (int) key2.GetValue("Height");
								state = (FormWindowState) System.Enum.Parse(typeof(FormWindowState), (string) key2.GetValue("State"));
								string display = (string) key2.GetValue("Display");
								// If no attached screen has the saved device name, the form's
								// current screen is used for the fit check.
								foreach (Screen w in Screen.AllScreens) {
									if (w.DeviceName==display) {
										screen = w;
										break;
									}
								}
							}
						}
					}
				}
				AdjustBounds(screen.WorkingArea, ref bounds, ref state);
				// Compared with the form's normal-state rectangle, so an unchanged layout is not
				// reapplied.
				if (restoreBounds!=bounds || state!=form.WindowState) {
					form.SetBounds(bounds.X, bounds.Y, bounds.Width, bounds.Height);
					form.WindowState = state;
				}
			} catch (System.Exception e) {
				System.Diagnostics.Trace.WriteLine(e.StackTrace+"\n"+e.Message);
			}
		}

		public static void AutoLoadMainFormBounds(Form form){
			Rectangle defaultBounds = GetDefaultBounds(form);
			// The match on -noenv is case-insensitive and works anywhere in the command line.
			if ((Control.ModifierKeys & Keys.Shift)==0 && System.Environment.CommandLine.IndexOf("-noenv", System.StringComparison.InvariantCultureIgnoreCase) <0) {
				RegistryLoadFormBounds("Main", form, defaultBounds);
			} else {
				form.SetBounds(defaultBounds.X, defaultBounds.Y, defaultBounds.Width, defaultBounds.Height);
			}
			if ((Control.ModifierKeys&Keys.Shift)!=0) {
				AdjustFormBounds(form, true);
			}
		}

		public static void AutoSaveMainFormBounds(Form form) {
			// This check runs at save time, so holding Shift while closing keeps the earlier saved
			// layout.
			if ((Control.ModifierKeys & Keys.Shift)==0 && System.Environment.CommandLine.IndexOf("-noenv", System.StringComparison.InvariantCultureIgnoreCase) <0) {
				RegistrySaveFormBounds("Main", form);
			}
		}
	}
}

using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace melveLia.MedullaClr
{
	public partial class Medulla
	{
		/// <summary>Writes a line to the verbose log (the console) when verbose mode is on.</summary>
		public static void VerboseWriteLine(string text)
		{
			if (gbVerboseMode)
			{
				Console.WriteLine(text);
			}
		}

		/// <summary>Logs a user interface event (with the time) when verbose mode is on.</summary>
		public static void VerboseEvent(string text)
		{
			if (gbVerboseMode)
			{
				// Time of day to the millisecond, for example "14:03:07.125 EVENT text".
				Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " EVENT " + text);
			}
		}

		/// <summary>level 0: verbose log, -1: debug log, 1: verbose log and error message box.</summary>
		public static void PrintException(Exception e, int level)
		{
			if (e == null)
			{
				return;
			}
			// Level -1 prints straight to the console, and only in debug mode. Level 0 and above
			// go through the verbose log. Level 1 and above also show a message box whatever the
			// mode.
			if (level < 0 && !gbDebugMode)
			{
				return;
			}
			if (level < 0)
			{
				Console.WriteLine("Exception: " + e.Message + "\n" + e.StackTrace);
			}
			else
			{
				VerboseWriteLine("Exception: " + e.Message + "\n" + e.StackTrace);
			}
			if (level > 0)
			{
				ShowErrorMessageBox(e, "Exception");
			}
		}

		internal static unsafe ComObject WrapComObject(IUnknown* p)
		{
			return Module1.WrapComObject(p);
		}

		public static ulong GetCurrentThreadID()
		{
			// This is the managed thread id, not the operating system thread id.
			return (ulong)Thread.CurrentThread.ManagedThreadId;
		}

		/// <summary>True if the control, all its parents and its form are shown, and the form is not minimized.</summary>
		public static bool IsControlReallyVisible(Control control)
		{
			// Control.Visible is already false when a parent is hidden. A control without a form
			// is judged on these checks alone.
			if (control == null || !control.Visible || !control.IsHandleCreated || control.Width <= 0 || control.Height <= 0)
			{
				return false;
			}
			Form form = control.FindForm();
			return form == null || (form.Visible && form.WindowState != FormWindowState.Minimized);
		}

		/// <summary>A string value of an engine value set (the COM IValueSet of a media object); null if it has none.</summary>
		public static string GetString(object valueSet, Guid key)
		{
			if (valueSet == null)
			{
				return null;
			}
			MedullaEngine.ValueSet vs = MedullaEngine.Media.MediaComObject.FromComObject(valueSet) as MedullaEngine.ValueSet;
			// Null when the object does not resolve to an engine ValueSet.
			return vs == null ? null : vs.GetString(key);
		}

		public static void PersistentEnvarcSetBool(Guid key, bool value)
		{
			// Stored as the text "1" or "0".
			MedullaEngine.PersistentEnvarc.SetString(key, value ? "1" : "0");
		}

		/// <summary>Reads a persistent bool; if there is none, value is defaultValue and the result false.</summary>
		public static bool PersistentEnvarcGetBool(Guid key, out bool value, bool defaultValue)
		{
			string text = MedullaEngine.PersistentEnvarc.GetString(key);
			if (text == null)
			{
				value = defaultValue;
				return false;
			}
			// Any stored text other than "1" reads as false, yet the result is still true.
			value = text == "1";
			return true;
		}
	}
}

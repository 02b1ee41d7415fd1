extern alias app;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using app::FastForwardApplication;
using RibbonGear = app::melveLia.MedullaClr.MediaClr.Krypton.RibbonMediaTranscodeUIGrearComponent;
using UpdateCheck = app::melveLia.MedullaClr.UpdateCheckComponentClr;

namespace FastForwardApplication.Tests.MainWindow
{
	/// <summary>
	/// The scenes share static state (Medulla._IsInDesigner, RibbonGear.CommandLineArgs,
	/// UpdateCheck.UpdateServer) and Application.OpenForms. Tests running side by side would reset
	/// each other's statics, and one closer would answer another test's dialogs.
	/// </summary>
	[CollectionDefinition("Main window", DisableParallelization = true)]
	public class MainWindowCollection
	{
	}

	/// <summary>
	/// The main window as Program.Main creates it (with a command line), shown under Xvfb. Dialogs it opens are
	/// noted and answered (by default: closed with Cancel); test clips are made with ffmpeg.
	/// </summary>
	internal sealed class MainWindowScene : IDisposable
	{
		public readonly string Dir = Path.Combine(Path.GetTempPath(), "ffMainWindow-" + Guid.NewGuid().ToString("N"));
		public readonly List<string> Dialogs = new List<string>();
		public FormFastForwardApplication Form;
		/// <summary>Answers a dialog (returns true when it did); else the dialog is cancelled.</summary>
		public Func<Form, bool> OnDialog;
		/// <summary>
		/// A WinForms timer ticks only while messages are pumped: in Pump, in PumpUntil or in a
		/// modal dialog's own loop. That last case is what lets a blocking ShowDialog be answered
		/// and closed.
		/// </summary>
		private readonly System.Windows.Forms.Timer mCloser = new System.Windows.Forms.Timer { Interval = 100 };

		public MainWindowScene()
		{
			melveLia.MedullaClr.Medulla._IsInDesigner = -1; // a program, not the designer (the test host has no entry assembly)
			Directory.CreateDirectory(Dir);
			mCloser.Tick += Closer_Tick;
			mCloser.Start();
		}

		/// <summary>Starts the window with the given command line and waits until it has loaded.</summary>
		public MainWindowScene Start(params string[] args)
		{
			Form = Program.CreateMainForm(args);
			Form.Show();
			Pump(300);
			return this;
		}

		/// <summary>A test clip: ffmpeg's test pattern, 64x48, 25 fps.</summary>
		public string Clip(string name, double seconds = 2, string source = "testsrc=size=64x48:rate=25")
		{
			string file = Path.Combine(Dir, name);
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			// InvariantCulture makes a fractional length like 0.5 come out with a dot rather than
			// a comma.
			Ffmpeg.Run(string.Format(System.Globalization.CultureInfo.InvariantCulture,
				"-f lavfi -i {0} -t {1} -pix_fmt yuv420p \"{2}\"", source, seconds, file));
			Assert.True(File.Exists(file), "ffmpeg made no " + name);
			return file;
		}

		/// <summary>A private field of the main window (its designer components).</summary>
		public T Get<T>(string name)
		{
			// Asserting the field exists turns a renamed designer field into a named failure
			// instead of a null cast.
			FieldInfo field = typeof(FormFastForwardApplication).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
			Assert.NotNull(field);
			return (T)field.GetValue(Form);
		}

		/// <summary>Calls a non-public method of an object.</summary>
		public static object Call(object target, string name, params object[] args)
		{
			Type type = target.GetType();
			while (type != null)
			{
				// Private methods of base classes don't show up when you search a derived type. So
				// each level is searched on its own, and the most derived declaration wins.
				// Overloads of one name on the same level throw AmbiguousMatchException.
				MethodInfo method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (method != null)
				{
					return method.Invoke(target, args);
				}
				type = type.BaseType;
			}
			throw new MissingMethodException(target.GetType().Name, name);
		}

		/// <summary>A click as the user makes it: on a ribbon button (its main part), a menu item or a control.</summary>
		public void Click(object item)
		{
			if (item is ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButtonBase)
			{
				Call(item, "PerformClick", false);
			}
			else if (item is ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox checkBox)
			{
				Control view = View<CheckBox>(checkBox);
				Call(view, "OnClick", EventArgs.Empty); // a check box toggles on its click
			}
			else if (item is ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem menuItem)
			{
				// A field-like event is stored in a private delegate field of the same name. The
				// item needs at least one Click handler, because with none the field is null.
				var handler = (EventHandler)typeof(ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem)
					.GetField("Click", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(menuItem);
				handler(menuItem, EventArgs.Empty);
			}
			else
			{
				// Only plain controls are checked for Enabled. Ribbon and menu items are clicked
				// whatever their state.
				Assert.True(((Control)item).Enabled, "a user can't click a disabled " + ((Control)item).Name);
				Call(item, "OnClick", EventArgs.Empty);
			}
			Pump(50);
		}

		/// <summary>The control a ribbon item shows (its combo box, check box, ...).</summary>
		public static T View<T>(ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem item) where T : Control
		{
			return (T)typeof(ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem)
				.GetProperty("View", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(item);
		}

		/// <summary>
		/// Guards against a nested tick while OnDialog pumps messages, which would note and answer
		/// the same dialog twice.
		/// </summary>
		private bool mInCloser;

		private void Closer_Tick(object sender, EventArgs e)
		{
			if (mInCloser) return;
			mInCloser = true;
			try
			{
				// The list is copied because closing a dialog changes Application.OpenForms during
				// the loop.
				foreach (Form f in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
				{
					// Only visible modal forms other than the main window are answered. Modeless
					// windows stay open.
					if (f == Form || !f.Visible || !f.Modal) continue;
					Dialogs.Add(Describe(f));
					if (OnDialog == null || !OnDialog(f))
					{
						f.DialogResult = DialogResult.Cancel;
					}
				}
			}
			finally
			{
				mInCloser = false;
			}
		}

		/// <summary>The title and all texts of a form.</summary>
		public static string Describe(Control c)
		{
			string text = c.Text;
			// Where the field is absent, only the titles and child texts are collected.
			FieldInfo message = c.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic); // Mono's message box
			if (message != null) text += " | " + message.GetValue(c);
			foreach (Control child in c.Controls)
			{
				text += " | " + Describe(child);
			}
			return text;
		}

		/// <summary>A control of a form by name (searched in all its children).</summary>
		public static T Find<T>(Control parent, string name) where T : Control
		{
			Control[] found = parent.Controls.Find(name, true);
			Assert.True(found.Length > 0, "no control " + name);
			return (T)found[0];
		}

		/// <summary>
		/// Runs the message loop, including the closer timer, for at least ms milliseconds. The 5
		/// ms sleep keeps the loop from spinning.
		/// </summary>
		public static void Pump(int ms)
		{
			var sw = Stopwatch.StartNew();
			while (sw.ElapsedMilliseconds < ms)
			{
				Application.DoEvents();
				Thread.Sleep(5);
			}
		}

		/// <summary>
		/// done is checked before any pumping, so true comes back at once when it already holds.
		/// False after the timeout leaves the assert to the caller.
		/// </summary>
		public static bool PumpUntil(Func<bool> done, int timeoutMs = 15000)
		{
			var sw = Stopwatch.StartNew();
			while (!done())
			{
				if (sw.ElapsedMilliseconds > timeoutMs) return false;
				Application.DoEvents();
				Thread.Sleep(5);
			}
			return true;
		}

		public void Dispose()
		{
			// Stopped first so no tick answers dialogs while the form closes.
			mCloser.Stop();
			if (Form != null)
			{
				Form.Close();
				Form.Dispose();
			}
			mCloser.Dispose();
			// Lets messages posted by the close run before the statics are reset for the next
			// test.
			Pump(50);
			RibbonGear.CommandLineArgs = null;
			UpdateCheck.UpdateServer = null;
			// Files may still be held open; leaving the temp folder behind beats failing the test.
			try { Directory.Delete(Dir, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
		}
	}
}

/*
 * Tests drive a ProjectManagerComponent through its interactive new, save, load and close calls
 * inside a throwaway Session. The Session's handlers log each action and write "clips N" from the
 * project's touch count, so file contents show how many touches a save held. Dialogs are answered
 * by WinForms timers (Answer, ChooseFile) that poll the open forms every 100 ms while the modal
 * call blocks. RunUntil pumps the message loop so autosave can run. Most tests end by deleting the
 * recent-names registry subkey, so the next test starts from an empty list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using melveLia.pProject;
using Xunit;

namespace FastForwardApplication.Tests.pProject
{
	// The project manager as the program joins it: the caller's Action* handlers read and write the
	// project file; the manager keeps file names, the modified state, the recent list, autosave and recovery.
	// Needs a display (run under xvfb-run -a). All in one class: they share the registry's recent list.
	[Collection("pProject windows")]
	public class ProjectManagerTests
	{
		/// <summary>
		/// One manager per test, with its own temp folder and an action log. Dispose swaps in
		/// default autosave settings before disposing the manager, so settings a test switched on
		/// are replaced first.
		/// </summary>
		internal sealed class Session : IDisposable
		{
			/// <summary>
			/// The "N" format gives 32 hex digits without hyphens, so each session gets a fresh
			/// folder that Dispose can delete recursively.
			/// </summary>
			public readonly string Dir = Path.Combine(Path.GetTempPath(), "pProject-" + Guid.NewGuid().ToString("N"));
			public readonly ProjectManagerComponent Pm = new ProjectManagerComponent();
			public readonly List<string> Log = new List<string>();

			public Session()
			{
				Directory.CreateDirectory(Dir);
				Pm.PublicAppName = "FastForward";
				Pm.BeginInit();
				Pm.EndInit();
				Pm.ActionNewProject += (s, e) => { Log.Add("new"); Pm.OpenProject(new DefaultProject()); };
				Pm.ActionCloseProject += (s, e) => Log.Add("close");
				// The content records the touch count at save time: a project touched once and
				// then saved gives "clips 1", which later asserts read back.
				Pm.ActionSaveProject += (s, e) => { Log.Add("save " + Path.GetFileName(e.FileName)); File.WriteAllText(e.FileName, "clips " + e.Project.TouchCount); };
				// The text is read and discarded, so a missing file makes the handler throw.
				Pm.ActionLoadProject += (s, e) => { Log.Add("load " + Path.GetFileName(e.FileName)); File.ReadAllText(e.FileName); e.Project.Touch(); };
				Pm.OpenProject(new DefaultProject());
			}

			public string Name(string file) { return Path.Combine(Dir, file); }

			public void Dispose()
			{
				Pm.AutoSave = new ProjectAutoSaveSettings();
				Pm.Dispose();
				Directory.Delete(Dir, true);
			}
		}

		// answers the next question box(es) with the given button; returns the number of boxes answered
		internal static Timer Answer(DialogResult answer, List<string> asked)
		{
			// Ticks run on the UI thread while the modal box pumps its own loop. Setting
			// DialogResult on a modal form closes it, and its title is recorded in asked.
			// Disposing the returned timer in the caller's using block ends the polling.
			Timer t = new Timer { Interval = 100 };
			t.Tick += (s, e) => {
				// ToArray snapshots OpenForms, because answering a box closes it and changes that
				// collection while it is being walked.
				foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) {
					if (f.GetType().FullName.Contains("MessageBox")) { asked.Add(f.Text); f.DialogResult = answer; }
				}
			};
			t.Start();
			return t;
		}

		// types the name into Mono's file dialog and presses its Save or Open button
		internal static Timer ChooseFile(string path)
		{
			Timer t = new Timer { Interval = 100 };
			t.Tick += (s, e) => {
				foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) {
					if (!f.GetType().FullName.Contains("DialogForm")) continue;
					Control[] all = Controls(f).ToArray();
					// The file dialog's name field is the editable combo box: the exact ComboBox
					// type with DropDown style, not a drop-down list. The path typed there is then
					// confirmed with whichever of Save or Open exists.
					all.First(c => c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown).Text = path;
					((Button)all.First(c => c is Button && (c.Text == "Save" || c.Text == "Open"))).PerformClick();
				}
			};
			t.Start();
			return t;
		}

		/// <summary>
		/// Walks the tree depth-first, yielding each control before its nested children.
		/// </summary>
		private static IEnumerable<Control> Controls(Control parent)
		{
			foreach (Control c in parent.Controls) {
				yield return c;
				foreach (Control d in Controls(c)) yield return d;
			}
		}

		// runs the message loop, with some other activity going on, until done() or the time is over
		internal static void RunUntil(Func<bool> done, int seconds)
		{
			// Application.Run without a form runs until ExitThread. The stop timer checks every
			// 100 ms whether done() holds or the seconds have passed. Either way the method
			// returns normally, so callers assert afterwards to tell a timeout from success.
			DateTime t0 = DateTime.Now;
			using (Timer busy = new Timer { Interval = 20 })
			using (Timer stop = new Timer { Interval = 100 }) {
				busy.Tick += (s, e) => { };
				stop.Tick += (s, e) => { if (done() || (DateTime.Now - t0).TotalSeconds > seconds) Application.ExitThread(); };
				busy.Start();
				stop.Start();
				Application.Run();
			}
		}

		private static void DeleteRecentNames()
		{
			// Passing false makes the delete quiet when no recent list was stored.
			Application.UserAppDataRegistry.DeleteSubKey("RecentProjectNames", false);
		}

		[Fact]
		public void NewSaveSaveAsCloseOpenFireActionsWithFileNamesAndTrackModified()
		{
			using (Session s = new Session()) {
				string a = s.Name("a.prj"), b = s.Name("b.prj");
				int modifiedChanges = 0;
				s.Pm.CurrentProjectModifiedChanged += (o, e) => modifiedChanges++;

				Assert.True(s.Pm.InteractiveNewProject());
				s.Pm.ProjectFileName = s.Dir + Path.DirectorySeparatorChar;   // the dialogs start in the test folder, no file yet
				Assert.Equal("", s.Pm.ProjectFileName);
				s.Pm.TouchCurrentProject();
				Assert.True(s.Pm.CurrentProjectModified);
				using (ChooseFile(a)) {
					Assert.True(s.Pm.InteractiveSaveProject());               // no name yet: asks for one
				}
				Assert.False(s.Pm.CurrentProjectModified);
				Assert.Equal(a, s.Pm.ProjectFileName);

				s.Pm.TouchCurrentProject();
				using (ChooseFile(b)) {
					Assert.True(s.Pm.InteractiveSaveProjectAs());
				}
				Assert.Equal(b, s.Pm.ProjectFileName);
				// The project was touched at 114 and at 122, so the save as b holds a count of 2.
				Assert.Equal("clips 2", File.ReadAllText(b));

				Assert.True(s.Pm.InteractiveCloseProject(true));
				Assert.Null(s.Pm.CurrentProject);
				Assert.Equal("", s.Pm.ProjectFileName);

				using (ChooseFile(a)) {
					Assert.True(s.Pm.InteractiveLoadProject());
				}
				Assert.Equal(a, s.Pm.ProjectFileName);
				Assert.False(s.Pm.CurrentProjectModified);

				// Loading raised the new action before the load action.
				Assert.Equal(new[] { "new", "save a.prj", "save b.prj", "close", "new", "load a.prj" }, s.Log);
				// a leads because loading it made it the most recent entry, ahead of b, which was
				// saved later.
				Assert.Equal(new[] { a, b }, s.Pm.RecentNames.ToArray());
				// Four flips: the touch at 114 sets modified, the save clears it, the touch at 122
				// sets it, and the save as clears it. Closing and loading add no change to the
				// count.
				Assert.Equal(4, modifiedChanges);
			}
			DeleteRecentNames();
		}

		[Fact]
		public void RecentListKeepsOrderAndIsReadBackAfterRestart()
		{
			string[] names;
			using (Session s = new Session()) {
				names = Enumerable.Range(0, 12).Select(i => s.Name("p" + i + ".prj")).ToArray();
				foreach (string n in names) {
					Assert.True(s.Pm.InteractiveSaveProject(n));
				}
				// Saving p3 again takes it out of its old place and puts it first.
				Assert.True(s.Pm.InteractiveSaveProject(names[3]));        // saved again: moves to the front
			}
			// A new manager reads the list back from the registry through LoadRecentName.
			using (Session restarted = new Session()) {
				restarted.Pm.LoadRecentName();
				// Newest first with p3 lifted to the front: p3, p11, p10, …, p4, p2, p1, p0. All
				// twelve names are expected back.
				string[] expected = new[] { names[3] }.Concat(names.AsEnumerable().Reverse().Where(n => n != names[3])).ToArray();
				Assert.Equal(expected, restarted.Pm.RecentNames.ToArray());
			}
			DeleteRecentNames();
		}

		[Fact]
		public void AutoSaveWritesTmpWhenModifiedAndIdleAndANormalSaveRemovesItAndCopiesTheBackup()
		{
			using (Session s = new Session()) {
				string a = s.Name("a.prj"), backup = s.Name("backup");
				Directory.CreateDirectory(backup);
				Assert.True(s.Pm.InteractiveSaveProject(a));
				ProjectAutoSaveSettings settings = s.Pm.AutoSave;
				settings.Active = true;
				// With Interval 0, the autosave time gate is no obstacle, so only the modified
				// state decides whether a temp file is written.
				settings.Interval = 0;
				s.Pm.AutoSave = settings;

				// This wait can end only by timeout, since the project is unmodified and no .tmp
				// should appear.
				RunUntil(() => File.Exists(a + ".tmp"), 5);
				Assert.False(File.Exists(a + ".tmp"));                      // not modified: nothing to save

				s.Pm.TouchCurrentProject();
				RunUntil(() => File.Exists(a + ".tmp"), 15);
				Assert.Equal("clips 1", File.ReadAllText(a + ".tmp"));
				// The autosave went to a + ".tmp" and left the saved file and the file name
				// untouched.
				Assert.Equal("clips 0", File.ReadAllText(a));
				Assert.True(s.Pm.CurrentProjectModified);
				Assert.Equal(a, s.Pm.ProjectFileName);
				Assert.DoesNotContain(a + ".tmp", s.Pm.RecentNames);

				settings.BackupEnabled = true;
				settings.BackupPath = backup;
				s.Pm.AutoSave = settings;
				Assert.True(s.Pm.InteractiveSaveProject());
				Assert.False(File.Exists(a + ".tmp"));
				Assert.False(s.Pm.CurrentProjectModified);
				// With backup on, the normal save also left a copy of the newly written content in
				// the backup folder under the same file name.
				Assert.Equal("clips 1", File.ReadAllText(Path.Combine(backup, "a.prj")));
			}
			DeleteRecentNames();
		}

		[Fact]
		public void OpeningAFileWithATmpOffersTheRecovery()
		{
			using (Session s = new Session()) {
				string a = s.Name("a.prj");
				File.WriteAllText(a, "clips 0");
				File.WriteAllText(a + ".tmp", "clips 3");
				List<string> asked = new List<string>();
				using (Answer(DialogResult.Yes, asked)) {
					Assert.True(s.Pm.InteractiveLoadProjectFile(a, true));
				}
				// One question was asked, titled with PublicAppName.
				Assert.Equal(new[] { "FastForward" }, asked);
				// The load handler was given the .tmp path, but ProjectFileName stays on the real
				// file.
				Assert.Equal(new[] { "new", "load a.prj.tmp" }, s.Log);
				Assert.Equal(a, s.Pm.ProjectFileName);
				Assert.True(s.Pm.CurrentProjectModified);                    // recovered changes are not saved yet
				Assert.DoesNotContain(a + ".tmp", s.Pm.RecentNames);
			}
			DeleteRecentNames();
		}

		[Fact]
		public void DecliningTheRecoveryOpensTheSavedFile()
		{
			using (Session s = new Session()) {
				string a = s.Name("a.prj");
				File.WriteAllText(a, "clips 0");
				File.WriteAllText(a + ".tmp", "clips 3");
				List<string> asked = new List<string>();
				using (Answer(DialogResult.No, asked)) {
					Assert.True(s.Pm.InteractiveLoadProjectFile(a, true));
				}
				Assert.Single(asked);
				Assert.Equal(new[] { "new", "load a.prj" }, s.Log);
				Assert.False(s.Pm.CurrentProjectModified);
			}
			DeleteRecentNames();
		}

		[Fact]
		public void CancelledOpenLeavesNoFileNameToSaveOver()
		{
			using (Session s = new Session()) {
				string a = s.Name("a.prj");
				File.WriteAllText(a, "clips 0");
				File.WriteAllText(a + ".tmp", "clips 3");
				List<string> asked = new List<string>();
				using (Answer(DialogResult.Cancel, asked)) {
					Assert.False(s.Pm.InteractiveLoadProjectFile(a, true));
				}
				// After a cancelled recovery question, no file name is left behind. The save
				// without a request then has nowhere to write, so a keeps its content and the .tmp
				// stays.
				Assert.Equal("", s.Pm.ProjectFileName);
				Assert.False(s.Pm.InteractiveSaveProjectWithoutRequest());
				Assert.Equal("clips 0", File.ReadAllText(a));
				Assert.True(File.Exists(a + ".tmp"));
			}
			DeleteRecentNames();
		}

		[Fact]
		public void ModifiedProjectAsksBeforeNewAndCancelKeepsIt()
		{
			using (Session s = new Session()) {
				string a = s.Name("a.prj");
				Assert.True(s.Pm.InteractiveSaveProject(a));
				s.Pm.TouchCurrentProject();
				IProject before = s.Pm.CurrentProject;
				List<string> asked = new List<string>();
				using (Answer(DialogResult.Cancel, asked)) {
					Assert.False(s.Pm.InteractiveNewProject());
				}
				Assert.Single(asked);
				Assert.Same(before, s.Pm.CurrentProject);
				Assert.Equal(a, s.Pm.ProjectFileName);
				asked.Clear();
				using (Answer(DialogResult.Yes, asked)) {
					Assert.True(s.Pm.InteractiveNewProject());
				}
				// The first save comes from 261. Answering Yes saved the touched project ("clips
				// 1") before the new project replaced it.
				Assert.Equal(new[] { "save a.prj", "save a.prj", "new" }, s.Log);
				Assert.Equal("clips 1", File.ReadAllText(a));
				Assert.Equal("", s.Pm.ProjectFileName);
			}
			DeleteRecentNames();
		}

		[Fact]
		public void CancelledSaveKeepsTheProjectModifiedAndOutOfTheRecentList()
		{
			using (Session s = new Session()) {
				string a = s.Name("a.prj");
				// Added after the Session's handler. Setting Cancel makes InteractiveSaveProject
				// return false, leaving the project modified, nameless and out of the recent list.
				s.Pm.ActionSaveProject += (o, e) => e.Cancel = true;
				s.Pm.TouchCurrentProject();
				Assert.False(s.Pm.InteractiveSaveProject(a));
				Assert.True(s.Pm.CurrentProjectModified);
				Assert.Equal("", s.Pm.ProjectFileName);
				Assert.Empty(s.Pm.RecentNames);
			}
		}
	}
}

/*
 * Exercises the Medulla component wrappers through three subjects. First, a value tree is saved to
 * a file and loaded back under several combine modes. Second, the undo service records a change
 * and restores it. Third, a processing worker runs a performer that it finds by class id. Values
 * travel as ValueSetObject instances holding one SINT32 under KValue; they are stored in tree
 * items with SaveValueSetAsObject and read back through DataOf. The worker tests wait for a popped
 * target or for the finish command, which the last test expects on the form's thread rather than
 * the performer's.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using melveLia.MedullaClr;
using Xunit;

namespace FastForwardApplication.Tests.MedullaClr
{
	public class ComponentTests
	{
		static readonly Guid KValue = Guid.NewGuid();
		static readonly Guid KPerformed = Guid.NewGuid();
		static readonly Guid Root = Medulla.ValueSetNodeID_Root;

		static ComponentTests()
		{
			// the test host has no entry assembly, which Medulla.IsInDesigner takes for the designer
			Medulla._IsInDesigner = -1;
		}

		static ValueSetObject NewSet(int value)
		{
			var vs = new ValueSetObject();
			vs.Create();
			vs.SetSINT32(KValue, value);
			return vs;
		}

		static MedullaValueTreeComponentClr NewTree()
		{
			var tree = new MedullaValueTreeComponentClr();
			// This runs the same Begin/EndInit pair a designer-built form would, with nothing set
			// in between, so the tree starts with default properties.
			tree.BeginInit();
			tree.EndInit();
			return tree;
		}

		static int DataOf(MedullaValueTreeComponentClr tree, Guid node)
		{
			// Reads an item under the root: its stored data is loaded as a value set, and the
			// SINT32 under KValue is returned.
			return MedullaSerialization.LoadValueSet(tree.GetItemData(Root, node)).GetSINT32(KValue);
		}

		[Fact]
		public void PresetTreeSavesToFileAndLoadsReplacingOrMerging()
		{
			// A unique temporary file name keeps repeated runs apart, and the finally block
			// deletes it.
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".valuetree");
			Guid a = Guid.NewGuid(), b = Guid.NewGuid();
			try
			{
				MedullaValueTreeComponentClr saved = NewTree();
				saved.SetItemData(Root, a, MedullaSerialization.SaveValueSetAsObject(NewSet(2)));
				saved.SetItemData(Root, b, MedullaSerialization.SaveValueSetAsObject(NewSet(3)));
				saved.SaveToFile(file);

				MedullaValueTreeComponentClr loaded = NewTree();
				// Loading into a fresh tree with no mode given restores both items with their
				// values 2 and 3.
				loaded.LoadFromFile(file);
				Assert.Equal(2, DataOf(loaded, a));
				Assert.Equal(3, DataOf(loaded, b));

				MedullaValueTreeComponentClr merged = NewTree();
				merged.SetItemData(Root, a, MedullaSerialization.SaveValueSetAsObject(NewSet(1)));
				// Item a starts here with value 1 and a filter of its own. That lets the test show
				// that the merge overwrites the data but keeps the filter.
				merged.SetItemDataFilter(Root, a, MedullaSerialization.SaveValueSetAsObject(NewSet(9)));
				// Merge returns the keys read from the file, here a and b. It overwrites a's data
				// with the file's 2 and leaves a's filter in place.
				Guid[] keys = merged.LoadFromFile(file, Root, MedullaValueTreeComponentClr.CombineMode.Merge);
				Assert.Equal(new[] { a, b }, keys);
				Assert.Equal(2, DataOf(merged, a));
				Assert.True(merged.HasItemDataFilter(Root, a));

				// Replace rebuilds the items from the file, so the filter set before is gone.
				merged.LoadFromFile(file, Root, MedullaValueTreeComponentClr.CombineMode.Replace);
				Assert.False(merged.HasItemDataFilter(Root, a));

				// Add inserts the file's items under new keys, so a is not among them, and the
				// first new key carries the value 2.
				Guid[] added = merged.LoadFromFile(file, Root, MedullaValueTreeComponentClr.CombineMode.Add);
				Assert.DoesNotContain(a, added);
				Assert.Equal(2, DataOf(merged, added[0]));
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void MasterPresetsAreReplacedOnlyByANewerRevision()
		{
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".valuetree");
			Guid a = Guid.NewGuid(), mine = Guid.NewGuid();
			try
			{
				MedullaValueTreeComponentClr master = NewTree();
				master.SetItemData(Root, a, MedullaSerialization.SaveValueSetAsObject(NewSet(5)));
				// The master's revision is touched before saving, so the file carries it.
				master.TouchMasterPresetRevision();
				master.SaveToFile(file);

				MedullaValueTreeComponentClr user = NewTree();
				user.SetItemData(Root, mine, MedullaSerialization.SaveValueSetAsObject(NewSet(1)));
				// The user tree's revision is touched after the master's, so the file does not
				// count as newer. Nothing is loaded, the result is empty and the user's own item
				// stays.
				user.TouchMasterPresetRevision();
				Assert.Empty(user.LoadFromFile(file, Root, MedullaValueTreeComponentClr.CombineMode.ReplaceMasterIfNewer));
				Assert.True(user.HasItemData(Root, mine));

				// A fresh tree with no touched revision treats the file as newer. Item a is loaded
				// and returned, and the user's own item is removed.
				user = NewTree();
				user.SetItemData(Root, mine, MedullaSerialization.SaveValueSetAsObject(NewSet(1)));
				Assert.Equal(new[] { a }, user.LoadFromFile(file, Root, MedullaValueTreeComponentClr.CombineMode.ReplaceMasterIfNewer));
				Assert.False(user.HasItemData(Root, mine));
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void UndoAndRedoReportAndRestoreARecordedChange()
		{
			var undo = new MedullaUndoServiceComponentClr();
			undo.BeginInit();
			undo.EndInit();
			int changes = 0;
			// Counts BasisPropertiesChanged raises; one section that changes a value is expected
			// to raise it once.
			undo.BasisPropertiesChanged += (s, e) => changes++;
			ValueSetObject values = NewSet(1);

			// The section is opened on the set before it changes. EndSection returns true here
			// because the value went from 1 to 2.
			undo.BeginSection(values, "set value");
			values.SetSINT32(KValue, 2);
			Assert.True(undo.EndSection());
			Assert.True(undo.UndoEnabled);
			Assert.False(undo.RedoEnabled);
			Assert.Equal(1, changes);

			// Undo puts the value back to 1 and turns undo off and redo on. Redo restores 2, and
			// with nothing left a second Redo returns false.
			Assert.True(undo.Undo());
			Assert.Equal(1, values.GetSINT32(KValue));
			Assert.False(undo.UndoEnabled);
			Assert.True(undo.RedoEnabled);

			Assert.True(undo.Redo());
			Assert.Equal(2, values.GetSINT32(KValue));
			Assert.False(undo.Redo());

			// A section with no change in between records nothing, and EndSection returns false.
			undo.BeginSection(values, "nothing");
			Assert.False(undo.EndSection());
		}

		/// <summary>Doubles the source's value and marks it performed (registered by class id, like the engine's operators).</summary>
		class DoublePerformer : MedullaEngine.IProcessingPerformer
		{
			/// <summary>
			/// A new class id per run, under which NewWorker registers the factory.
			/// </summary>
			public static readonly Guid Clsid = Guid.NewGuid();
			/// <summary>
			/// Thread id of the last Perform call. The UI test compares it with the thread that
			/// raises the finish command.
			/// </summary>
			public static int LastThread;

			public object Perform(object source, MedullaEngine.ValueSet settings)
			{
				LastThread = Thread.CurrentThread.ManagedThreadId;
				var vs = (MedullaEngine.ValueSet)source;
				// The source is changed in place and returned as the target: KValue is multiplied
				// by the settings' KValue and KPerformed is set. That is why the tests read
				// results from the source.
				vs.SetSINT32(KValue, vs.GetSINT32(KValue) * settings.GetSINT32(KValue));
				vs.SetBool(KPerformed, true);
				return vs;
			}
		}

		static MedullaProcessingWorkerComponentClr NewWorker(MedullaCommandComponentClr finish)
		{
			// The factory is registered each time a worker is made, and the worker looks its
			// performer up by PerformerClsid at Start.
			MedullaEngine.ClassRegistry.Register(DoublePerformer.Clsid, () => new DoublePerformer());
			var worker = new MedullaProcessingWorkerComponentClr();
			worker.PerformerClsid = DoublePerformer.Clsid;
			worker.FinishCommand = finish;
			return worker;
		}

		[Fact]
		public void ProcessingWorkerStartsPerformsAndStops()
		{
			MedullaProcessingWorkerComponentClr worker = NewWorker(null);
			// Settings is null until Start creates it.
			Assert.Null(worker.Settings);
			worker.Start();
			Assert.True(worker.Started);
			// Settings come back as a plain ComObject. ValueSetFrom wraps it so its KValue can be
			// set to 2, giving 21 * 2 = 42.
			ValueSetObject settings = ValueSetFrom(worker.Settings);
			settings.SetSINT32(KValue, 2);
			ValueSetObject source = NewSet(21);
			worker.PushSource(source.ToComObject());
			ComObject target = null;
			// Polls every 10 ms for up to 200 tries, about 2 s, since the performer runs on
			// another thread.
			for (int i = 0; i < 200 && target == null; i++)
			{
				Thread.Sleep(10);
				target = worker.TryPopLastTarget();
			}
			Assert.NotNull(target);
			Assert.True(source.GetBool(KPerformed));
			Assert.Equal(42, source.GetSINT32(KValue));
			worker.Stop();
			Assert.False(worker.Started);
			// After Stop the worker refuses new sources.
			Assert.ThrowsAny<Exception>(() => worker.PushSource(source.ToComObject()));
			worker.Dispose();
		}

		static ValueSetObject ValueSetFrom(ComObject settings)
		{
			// Storing the ComObject in a holder set and reading it back as a value set turns the
			// untyped object into a ValueSetObject the test can write to.
			var holder = new ValueSetObject();
			holder.Create();
			holder.SetValue(KValue, settings);
			return (ValueSetObject)holder.GetValueSet(KValue);
		}

		[Fact]
		public void UnknownPerformerClassFailsToStart()
		{
			var worker = new MedullaProcessingWorkerComponentClr();
			worker.PerformerClsid = Guid.NewGuid();
			// A class id with no registered factory makes Start throw.
			Assert.ThrowsAny<Exception>(() => worker.Start());
		}

		sealed class FormContext : SynchronizationContext
		{
			/// <summary>
			/// Posts run through BeginInvoke on this control, so callbacks land on the thread that
			/// created it. Send is left to the base class.
			/// </summary>
			readonly Control mControl;
			public FormContext(Control control) { mControl = control; }
			public override void Post(SendOrPostCallback d, object state) { mControl.BeginInvoke(d, state); }
		}

		[Fact]
		public void FinishCommandIsRaisedOnTheUiThread()
		{
			int uiThread = 0, commandThread = 0;
			Exception error = null;
			// Mono's Windows Forms binds its X11 driver and its WindowsFormsSynchronizationContext to the thread that
			// makes the first control: when this test runs first, that must be the tests' thread, not the short-lived one below
			new Control().Dispose();
			// The worker, form and command live on their own STA thread with a message loop. Any
			// exception is kept in error and checked after Join.
			var ui = new Thread(() =>
			{
				try
				{
					uiThread = Thread.CurrentThread.ManagedThreadId;
					using (var form = new Form())
					{
						// this thread's own UI context, as on Windows (Mono's WindowsFormsSynchronizationContext posts through
						// one control of whichever thread used it first, which in a full run is another test's thread)
						form.CreateControl();
						SynchronizationContext.SetSynchronizationContext(new FormContext(form));
						var finish = new MedullaCommandComponentClr();
						// The command uses the ClrHostReady filter. Its handler records the thread
						// it runs on and closes the form, which ends Application.Run.
						finish.Filter = MedullaCommandComponentClr.FilterType.ClrHostReady;
						finish.BeginInit();
						finish.EndInit();
						finish.Command += (s, e) =>
						{
							commandThread = Thread.CurrentThread.ManagedThreadId;
							form.Close();
						};
						MedullaProcessingWorkerComponentClr worker = NewWorker(finish);
						// The worker starts from Shown, once the message loop is running, so the
						// finish command has a loop to be posted to.
						form.Shown += (s, e) =>
						{
							worker.Start();
							ValueSetFrom(worker.Settings).SetSINT32(KValue, 1);
							worker.PushSource(NewSet(1).ToComObject());
						};
						// If the command never comes, the 10 s timer closes the form so the thread
						// ends and Join returns.
						var timeout = new System.Windows.Forms.Timer { Interval = 10000 };
						timeout.Tick += (s, e) => form.Close();
						timeout.Start();
						Application.Run(form);
						timeout.Stop();
						worker.Dispose();
						finish.Dispose();
					}
				}
				catch (Exception e)
				{
					error = e;
				}
			});
			ui.SetApartmentState(ApartmentState.STA);
			ui.Start();
			ui.Join();
			Assert.Null(error);
			// The command must run on the UI thread and not on the thread where Perform ran.
			Assert.Equal(uiThread, commandThread);
			Assert.NotEqual(DoublePerformer.LastThread, commandThread);
		}
	}
}

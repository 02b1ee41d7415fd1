// Stand-in for the native Medulla engine (C++): commands (IMedullaCommand), the
// single-thread processing task (ISTProcessingTask, ITaskPerformST) with its stack (IStack/IPush/IPop) and interface
// dictionary (IDictionaryGUID), and the task status interfaces (ITaskAbortable, ITaskStatus, ITaskProgressable).
// Replaces the native objects behind melveLia.MedullaClr's MedullaCommandComponentClr, MedullaProcessingWorkerComponentClr and
// AsyncTaskProgress.
using System;
using System.Collections.Generic;
using System.Threading;
using MedullaEngine.Media;

namespace MedullaEngine
{
	public interface ITaskAbortable
	{
		void Abort();

		bool Aborted { get; }
	}

	public interface ITaskStatus
	{
		/// <summary>True while the task has not finished.</summary>
		bool Pending { get; }
	}

	public interface ITaskProgressable
	{
		void GetProgress(out long current, out long maximum);
	}

	/// <summary>Handler of a command: returns an HRESULT (0 = handled, 1 = not handled).</summary>
	public delegate int CommandHandler(object cmdSettings, object args, out object result);

	/// <summary>A command object (native IMedullaCommand): invoking it calls its handler.</summary>
	public class Command : MediaComObject
	{
		public Command(Guid cmdID)
		{
			CmdID = cmdID;
			Settings = new ValueSet();
		}

		public Guid CmdID { get; private set; }

		public ValueSet Settings { get; private set; }

		public CommandHandler Handler { get; set; }

		public int Invoke(object args, out object result)
		{
			result = null;
			CommandHandler h = Handler;
			return h == null ? 1 : h(Settings, args, out result);
		}
	}

	/// <summary>Native IStack (IPush/IPop): last in, first out, thread-safe.</summary>
	public class ObjectStack : MediaComObject
	{
		private readonly List<object> mItems = new List<object>();

		public void Push(object item)
		{
			lock (mItems)
			{
				mItems.Add(item);
			}
		}

		public bool TryPop(out object item)
		{
			lock (mItems)
			{
				item = null;
				if (mItems.Count == 0)
				{
					return false;
				}
				item = mItems[mItems.Count - 1];
				mItems.RemoveAt(mItems.Count - 1);
				return true;
			}
		}

		/// <summary>Pops the newest item and drops the older ones.</summary>
		public bool TryPopLast(out object item)
		{
			lock (mItems)
			{
				bool ok = TryPop(out item);
				mItems.Clear();
				return ok;
			}
		}
	}

	/// <summary>Native IDictionaryGUID: the task's interface dictionary (nothing reads or fills it here).</summary>
	public class DictionaryGUID : MediaComObject
	{
	}

	/// <summary>What a processing task performs on each source (its performer class is created by CLSID).</summary>
	public interface IProcessingPerformer
	{
		/// <summary>Processes one source with the task's settings; the result is pushed on the target stack (null: none).</summary>
		object Perform(object source, ValueSet settings);
	}

	/// <summary>Single-thread processing task: sources are queued and performed one after another on its own thread;
	/// each result goes on the target stack, then the finish command is invoked with the result.</summary>
	public class STProcessingTask : MediaComObject, ITaskStatus
	{
		private readonly object mLock = new object();
		private readonly Queue<object> mSources = new Queue<object>();
		private Thread mThread;
		private bool mStop;
		private bool mBusy;
		private IProcessingPerformer mPerformer;

		public STProcessingTask()
		{
			Settings = new ValueSet();
			Interfaces = new DictionaryGUID();
			Targets = new ObjectStack();
			MaxPendings = -1;
		}

		public ValueSet Settings { get; set; }

		public DictionaryGUID Interfaces { get; set; }

		public ObjectStack Targets { get; set; }

		public Command FinishCommand { get; set; }

		/// <summary>-1: no limit; otherwise at most that many sources wait (older ones are dropped), 0: only the newest.</summary>
		public int MaxPendings { get; set; }

		public bool Pending
		{
			get { lock (mLock) { return mBusy || mSources.Count > 0; } }
		}

		/// <summary>Creates the performer of that class (Guid.Empty: none, sources pass through unchanged);
		/// throws if the class is unknown or performs nothing.</summary>
		public void SetPerformer(Guid clsid)
		{
			IProcessingPerformer p = clsid == Guid.Empty ? null : ClassRegistry.Create(clsid) as IProcessingPerformer;
			if (p == null && clsid != Guid.Empty)
			{
				throw new InvalidOperationException("No processing performer registered for " + clsid);
			}
			lock (mLock)
			{
				mPerformer = p;
			}
		}

		public void Start()
		{
			lock (mLock)
			{
				if (mThread != null)
				{
					return;
				}
				mStop = false;
				mThread = new Thread(Run);
				mThread.IsBackground = true;
				mThread.Name = "STProcessingTask";
			}
			mThread.Start();
		}

		public void Stop()
		{
			Thread t;
			lock (mLock)
			{
				t = mThread;
				mThread = null;
				mStop = true;
				mSources.Clear();
				Monitor.PulseAll(mLock);
			}
			if (t != null && t != Thread.CurrentThread)
			{
				t.Join(5000);
			}
		}

		public void Push(object source)
		{
			lock (mLock)
			{
				mSources.Enqueue(source);
				if (MaxPendings >= 0)
				{
					while (mSources.Count > Math.Max(1, MaxPendings))
					{
						mSources.Dequeue();
					}
				}
				Monitor.PulseAll(mLock);
			}
		}

		private void Run()
		{
			while (true)
			{
				object source;
				IProcessingPerformer performer;
				lock (mLock)
				{
					while (!mStop && mSources.Count == 0)
					{
						Monitor.Wait(mLock);
					}
					if (mStop)
					{
						return;
					}
					source = mSources.Dequeue();
					performer = mPerformer;
					mBusy = true;
				}
				object target = null;
				try
				{
					target = performer != null ? performer.Perform(source, Settings) : source;
				}
				catch (Exception e)
				{
					Console.Error.WriteLine("STProcessingTask: " + e.Message);
				}
				if (target != null)
				{
					Targets.Push(target);
				}
				lock (mLock)
				{
					mBusy = false;
				}
				Command finish = FinishCommand;
				if (finish != null && target != null)
				{
					object result;
					finish.Invoke(target, out result);
				}
			}
		}
	}
}

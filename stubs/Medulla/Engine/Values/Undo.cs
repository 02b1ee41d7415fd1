// Stand-in for the native Medulla engine (C++): its undo service (IValueUndoService, CUndoNavigation) and the undo
// section recorder (IUndoSectionRecorder). Replaces the native undo objects behind melveLia.MedullaClr's MedullaUndoServiceComponentClr.
// A section records the state of a value set before and after a change; undo and redo put the recorded state back.
using System;
using System.Collections.Generic;
using MedullaEngine.Media;

namespace MedullaEngine
{
	public class UndoRecord
	{
		public string Name;
		public ValueSet Target;
		public ValueSet Before;
		public ValueSet After;
	}

	public class UndoService : MediaComObject
	{
		private readonly List<UndoRecord> mUndo = new List<UndoRecord>();
		private readonly List<UndoRecord> mRedo = new List<UndoRecord>();

		/// <summary>Raised when undo or redo availability may have changed.</summary>
		public event EventHandler Changed;

		public bool CanUndo
		{
			get { return mUndo.Count > 0; }
		}

		public bool CanRedo
		{
			get { return mRedo.Count > 0; }
		}

		private void OnChanged()
		{
			EventHandler h = Changed;
			if (h != null)
			{
				h(this, EventArgs.Empty);
			}
		}

		public void Record(UndoRecord record)
		{
			mUndo.Add(record);
			mRedo.Clear();
			OnChanged();
		}

		public bool Undo()
		{
			if (!CanUndo)
			{
				return false;
			}
			UndoRecord r = mUndo[mUndo.Count - 1];
			mUndo.RemoveAt(mUndo.Count - 1);
			r.Target.ReplaceWith(r.Before);
			mRedo.Add(r);
			OnChanged();
			return true;
		}

		public bool Redo()
		{
			if (!CanRedo)
			{
				return false;
			}
			UndoRecord r = mRedo[mRedo.Count - 1];
			mRedo.RemoveAt(mRedo.Count - 1);
			r.Target.ReplaceWith(r.After);
			mUndo.Add(r);
			OnChanged();
			return true;
		}
	}

	public class UndoSectionRecorder : MediaComObject
	{
		private ValueSet mTarget;
		private ValueSet mBefore;
		private uint mCounter;
		private string mName;

		public UndoSectionRecorder(UndoService service)
		{
			Service = service;
		}

		public UndoService Service { get; private set; }

		public void Begin(ValueSet target, string name)
		{
			mTarget = target;
			mBefore = target.Clone();
			mCounter = target.ModifiedCounter;
			mName = name;
		}

		/// <summary>Ends the section; records it if the set changed. Returns whether something was recorded.</summary>
		public bool End()
		{
			ValueSet target = mTarget;
			mTarget = null;
			if (target == null || target.ModifiedCounter == mCounter)
			{
				return false;
			}
			Service.Record(new UndoRecord { Name = mName, Target = target, Before = mBefore, After = target.Clone() });
			return true;
		}
	}
}

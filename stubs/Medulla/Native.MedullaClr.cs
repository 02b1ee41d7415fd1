// Stand-in for the native Medulla engine (C++), the part of it that melveLia.MedullaClr holds through pointers:
// compiled into it. It replaces the engine's native interfaces (IValueSet, IValueTree, IValueEditor, IValueSerializer,
// IMedullaCommand, ISTProcessingTask, the undo service, ...) and the Win32/COM types (IUnknown, _GUID, HWND__, HDC__,
// _IMAGELIST). Each native pointee type has the layout of the engine's COM object block [vtable, GCHandle]
// (MedullaEngine.Media.MediaComObject): a pointer to it is a counted IUnknown pointer of the engine object, and its
// methods forward to the engine object (stubs/Medulla/Engine/Values), so its code reads like the C++ it came from:
// mValueSet->GetCount(). Engine objects are made with Native.New<T>(obj) (one reference) and let go with Release().
using System;
using System.Runtime.InteropServices;
using MedullaEngine.Media;
using Engine = MedullaEngine;

namespace std
{
}

namespace melveLia
{
	internal static unsafe class Native
	{
		/// <summary>The engine object a block's GCHandle points to (null after the last Release).</summary>
		public static object Target(IntPtr handle)
		{
			return handle == IntPtr.Zero ? null : GCHandle.FromIntPtr(handle).Target;
		}

		/// <summary>A new counted pointer to an engine object (null for null or non-COM objects).</summary>
		public static T* New<T>(object obj) where T : unmanaged
		{
			MediaComObject com = obj as MediaComObject;
			return com == null ? null : (T*)com.NewReference();
		}

		/// <summary>The engine object behind a counted pointer.</summary>
		public static object ObjectOf(void* p)
		{
			return p == null ? null : MediaComObject.FromUnknown((IntPtr)p);
		}
	}

	/// <summary>COM IUnknown of an engine object.</summary>
	internal unsafe struct IUnknown
	{
		public IntPtr lpVtbl;
		public IntPtr mHandle;

		public object Object
		{
			get { return Native.Target(mHandle); }
		}

		public uint AddRef()
		{
			fixed (IUnknown* p = &this)
			{
				return (uint)Marshal.AddRef((IntPtr)p);
			}
		}

		public uint Release()
		{
			fixed (IUnknown* p = &this)
			{
				return (uint)Marshal.Release((IntPtr)p);
			}
		}

		/// <summary>This object as the native interface T, if the engine object implements engineInterface (counted).</summary>
		public T* QueryInterface<T>(Type engineInterface) where T : unmanaged
		{
			object o = Object;
			// Unlike COM's QueryInterface, which takes an interface ID and returns an HRESULT with
			// the pointer in an out parameter, this one checks a managed engine type and returns
			// the pointer itself. It gives null when the object is gone or does not implement the
			// type. On success it adds a reference, as COM does, and the returned pointer is this
			// same block.
			if (o == null || !engineInterface.IsInstanceOfType(o))
			{
				return null;
			}
			AddRef();
			fixed (IUnknown* p = &this)
			{
				return (T*)p;
			}
		}
	}

	internal unsafe struct _GUID
	{
		public uint Data1;
		public ushort Data2;
		public ushort Data3;
		public fixed byte Data4[8];
	}

	/// <summary>A window handle: the Handle of a Windows Forms control.</summary>
	internal struct HWND__
	{
		public int unused;
	}

	internal struct HDC__
	{
		public int unused;
	}

	internal struct _IMAGELIST
	{
		public int unused;
	}
}

namespace melveLia.Medulla
{
	internal unsafe struct IValueSet
	{
		public IntPtr lpVtbl;
		public IntPtr mHandle;

		public Engine.ValueSet Object
		{
			get { return (Engine.ValueSet)Native.Target(mHandle); }
		}

		public Guid GetSetType() { return Object.Type; }
		public int GetCount() { return Object.Count; }
		public uint GetModifiedCounter() { return Object.ModifiedCounter; }
		public void TouchModified() { Object.TouchModified(); }
		public bool Contains(Guid key, Guid type) { return Object.Contains(key, type); }
		public void Remove(Guid key) { Object.Remove(key); }
		public byte[] GetData(Guid key, Guid type) { return Object.GetData(key, type); }
		public void SetData(Guid key, Guid type, byte[] data) { Object.SetData(key, type, data); }
		public void SetValueSet(Guid key, IValueSet* vs) { Object.SetValueSet(key, vs->Object); }
		public IValueSet* GetValueSet(Guid key) { return Native.New<IValueSet>(Object.GetValueSet(key)); }
		public void SetObject(Guid key, IUnknown* obj) { Object.SetObject(key, obj->Object is Engine.ValueSet ? Engine.ValueTypes.Container : Engine.ValueTypes.Object, obj->Object); }
		public IUnknown* GetObject(Guid key) { return Native.New<IUnknown>(Object.GetObject(key)); }
		public Guid[] GetKeys() { return Object.GetKeys(); }
		public IEnumeratorGUID* CreateEnumerator() { return Native.New<IEnumeratorGUID>(new Engine.EnumeratorGUID(Object.GetKeys())); }
		public void CopyFrom(IValueSet* other) { Object.CopyFrom(other->Object); }
	}

	internal unsafe struct IModifiedCounter
	{
		public IntPtr lpVtbl;
		public IntPtr mHandle;

		public uint GetModifiedCounter() { return ((Engine.IModifiedCounter)Native.Target(mHandle)).ModifiedCounter; }
	}

	internal unsafe struct ITouchModified
	{
		public IntPtr lpVtbl;
		public IntPtr mHandle;

		public void TouchModified() { ((Engine.ITouchModified)Native.Target(mHandle)).TouchModified(); }
	}

	internal unsafe struct IEnumeratorGUID
	{
		public IntPtr lpVtbl;
		public IntPtr mHandle;

		private Engine.EnumeratorGUID Object
		{
			get { return (Engine.EnumeratorGUID)Native.Target(mHandle); }
		}

		public bool MoveNext() { return Object.MoveNext(); }
		public void Reset() { Object.Reset(); }
		public Guid GetCurrent() { return Object.Current; }
	}

	internal unsafe struct IValueSerializer
	{
		public IntPtr lpVtbl;
		public IntPtr mHandle;

		public Engine.ValueSerializer Object
		{
			get { return (Engine.ValueSerializer)Native.Target(mHandle); }
		}

		public int CreateEnum(int parentLevel, Guid id) { return Object.CreateEnum(parentLevel, id); }
		public int OpenIfExist(int parentLevel, Guid id) { return Object.OpenIfExist(parentLevel, id); }
		public void CloseAbove(int level) { Object.CloseAbove(level); }
		public int GetCount(int level) { return Object.PageAt(level).Elements.Count; }
		public void Select(int level, int index) { Object.PageAt(level).Current = index; }
		public void Continue(int level) { Object.PageAt(level).Current++; }
		public IValueSet* GetMetas() { return Native.New<IValueSet>(Object.Top.Metas); }
		public IValueSet* GetElement() { return Native.New<IValueSet>(Object.Top.CurrentElement()); }
		public byte[] ToBytes() { return Object.ToBytes(); }
	}

	internal unsafe struct IValueTree
	{
		public IntPtr lpVtbl;
		public IntPtr mHandle;

		public Engine.ValueTree Object
		{
			get { return (Engine.ValueTree)Native.Target(mHandle); }
		}

		public int GetRevision() { return Object.Revision; }
		public void SetRevision(int revision) { Object.Revision = revision; }
		public void Clear() { Object.Clear(); }
		public void SetItemObject(Guid parent, Guid node, Guid type, IUnknown* obj) { Object.SetItemObject(parent, node, type, obj == null ? null : obj->Object); }
		public IUnknown* GetItemObject(Guid parent, Guid node, Guid type) { return Native.New<IUnknown>(Object.GetItemObject(parent, node, type)); }
		public bool HasItemObject(Guid parent, Guid node, Guid type) { return Object.HasItemObject(parent, node, type); }
		public void SaveToFile(string fileName) { Object.SaveToFile(fileName); }
		public Guid[] Combine(IValueTree* source, Guid targetParent, int mode) { return Object.Combine(source->Object, targetParent, (Engine.TreeCombineMode)mode); }
	}

	internal unsafe struct IValueEditor
	{
		public IntPtr lpVtbl;
		public IntPtr mHandle;

		private Engine.ValueEditor Object
		{
			get { return (Engine.ValueEditor)Native.Target(mHandle); }
		}

		public bool IsValid() { return Object.Valid; }
		public bool Contains(Guid type) { return Object.Contains(type); }
		public byte[] GetData(Guid type) { return Object.GetData(type); }
		public void SetData(Guid type, byte[] data) { Object.SetData(type, data); }
	}

	internal unsafe struct IMasterBootstrap
	{
		public IntPtr lpVtbl;
		public IntPtr mHandle;

		private Engine.MasterBootstrap Object
		{
			get { return (Engine.MasterBootstrap)Native.Target(mHandle); }
		}

		public void ClearFolders() { Object.Folders.Clear(); }
		public void AddFolder(string folder) { Object.Folders.Add(folder); }
		public void Start() { Object.Start(); }
		public void Stop() { Object.Stop(); }
	}

	internal unsafe struct ITaskAbortable
	{
		public IntPtr lpVtbl;
		public IntPtr mHandle;

		public void Abort() { ((Engine.ITaskAbortable)Native.Target(mHandle)).Abort(); }
	}

	internal unsafe struct ITaskStatus
	{
		public IntPtr lpVtbl;
		public IntPtr mHandle;

		public bool IsPending() { return ((Engine.ITaskStatus)Native.Target(mHandle)).Pending; }
	}

	internal unsafe struct ITaskProgressable
	{
		public IntPtr lpVtbl;
		public IntPtr mHandle;

		public void GetProgress(out long current, out long maximum) { ((Engine.ITaskProgressable)Native.Target(mHandle)).GetProgress(out current, out maximum); }
	}

	internal unsafe struct IMedullaCommand
	{
		public IntPtr lpVtbl;
		public IntPtr mHandle;

		public Engine.Command Object
		{
			get { return (Engine.Command)Native.Target(mHandle); }
		}

		public void SetHandler(Engine.CommandHandler handler) { Object.Handler = handler; }
	}

	internal unsafe struct IValueUndoService
	{
		public IntPtr lpVtbl;
		public IntPtr mHandle;

		public Engine.UndoService Object
		{
			get { return (Engine.UndoService)Native.Target(mHandle); }
		}

		public bool CanUndo() { return Object.CanUndo; }
		public bool CanRedo() { return Object.CanRedo; }
		public bool Undo() { return Object.Undo(); }
		public bool Redo() { return Object.Redo(); }
		public void AddChangedHandler(EventHandler h) { Object.Changed += h; }
		public void RemoveChangedHandler(EventHandler h) { Object.Changed -= h; }
	}

	internal unsafe struct IUndoSectionRecorder
	{
		public IntPtr lpVtbl;
		public IntPtr mHandle;

		private Engine.UndoSectionRecorder Object
		{
			get { return (Engine.UndoSectionRecorder)Native.Target(mHandle); }
		}

		public void Begin(IValueSet* target, string name) { Object.Begin(target->Object, name); }
		public bool End() { return Object.End(); }
	}

	internal unsafe struct ISTProcessingTask
	{
		public IntPtr lpVtbl;
		public IntPtr mHandle;

		private Engine.STProcessingTask Object
		{
			get { return (Engine.STProcessingTask)Native.Target(mHandle); }
		}

		public void SetPerformer(Guid clsid) { Object.SetPerformer(clsid); }
		public void SetMaxPendings(int max) { Object.MaxPendings = max; }
		public void SetFinishCommand(IMedullaCommand* cmd) { Object.FinishCommand = cmd == null ? null : cmd->Object; }
		public IValueSet* GetSettings() { return Native.New<IValueSet>(Object.Settings); }
		public IDictionaryGUID* GetInterfaces() { return Native.New<IDictionaryGUID>(Object.Interfaces); }
		public IStack* GetTargets() { return Native.New<IStack>(Object.Targets); }
		public void Start() { Object.Start(); }
		public void Stop() { Object.Stop(); }
		public void Push(IUnknown* source) { Object.Push(source->Object); }
	}

	internal unsafe struct IStack
	{
		public IntPtr lpVtbl;
		public IntPtr mHandle;

		private Engine.ObjectStack Object
		{
			get { return (Engine.ObjectStack)Native.Target(mHandle); }
		}

		public IUnknown* TryPopLast()
		{
			object item;
			return Object.TryPopLast(out item) ? Native.New<IUnknown>(item) : null;
		}
	}

	internal unsafe struct IDictionaryGUID
	{
		public IntPtr lpVtbl;
		public IntPtr mHandle;
	}

	internal unsafe struct IPop
	{
		public IntPtr lpVtbl;
		public IntPtr mHandle;
	}
}

namespace melveLia.Medulla.MedullaDevices
{
	internal unsafe struct IMedullaDeviceInteraction
	{
		public IntPtr lpVtbl;
		public IntPtr mHandle;
	}
}

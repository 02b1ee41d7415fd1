/*
 * Owns one native value tree, created lazily in PrvSetup and released in PrvDispose, and offers
 * loading, saving and item objects on it. Loading is done around MasterPresetRevision: the
 * revision is set on the tree before combining and read back afterwards, so the property follows
 * the tree's changes.
 */
using System;
using System.IO;
using melveLia.Medulla;

namespace melveLia.MedullaClr
{
  partial class MedullaValueTreeComponentClr
  {
    unsafe void PrvSetup()
    {
      if (this.mTree == null)
      {
        this.mTree = Native.New<IValueTree>(new MedullaEngine.ValueTree());
      }
    }

    unsafe void PrvDispose()
    {
      if (this.mTree != null)
      {
        ((IUnknown*)this.mTree)->Release();
        this.mTree = null;
      }
    }

    /// <summary>
    /// Throws when the tree was never set up or has already been released.
    /// </summary>
    unsafe IValueTree* Tree
    {
      get
      {
        if (this.mTree == null)
        {
          throw new NullReferenceException("mTree");
        }
        return this.mTree;
      }
    }

    // Load a tree file and combine it into this tree below targetParentKey; returns the keys of the loaded top items
    public unsafe System.Guid[] LoadFromFile(string fileName, System.Guid targetParentKey, CombineMode mode)
    {
      // The loaded source tree is released in finally, whether or not Combine succeeds.
      IValueTree* source = Native.New<IValueTree>(MedullaEngine.ValueTree.FromFile(fileName));
      try
      {
        this.Tree->SetRevision(this.MasterPresetRevision);
        System.Guid[] keys = this.Tree->Combine(source, targetParentKey, (int)mode);
        this.MasterPresetRevision = this.Tree->GetRevision();
        this.OnTreeStructureModified();
        return keys;
      }
      finally
      {
        ((IUnknown*)source)->Release();
      }
    }

    // Replace the whole tree by the file's (nothing to load if the file does not exist yet)
    public unsafe void LoadFromFile(string fileName)
    {
      if (!File.Exists(fileName))
      {
        return;
      }
      // The tree is cleared first, so afterwards it holds only what the file combines in below the
      // root. A missing file leaves the tree untouched.
      this.Tree->Clear();
      this.LoadFromFile(fileName, Medulla.ValueSetNodeID_Root, CombineMode.ReplaceMaster);
    }

    public unsafe void SaveToFile(string fileName)
    {
      // The current revision is written into the tree before saving so that the file carries it.
      this.Tree->SetRevision(this.MasterPresetRevision);
      this.Tree->SaveToFile(fileName);
    }

    public unsafe void SetItemObject(System.Guid parentKey, System.Guid nodeKey, System.Guid type, ComObject data)
    {
      this.Tree->SetItemObject(parentKey, nodeKey, type, data == null ? null : data.Unknown);
    }

    public unsafe ComObject GetItemObject(System.Guid parentKey, System.Guid nodeKey, System.Guid type)
    {
      return Module1.AttachComObject(this.Tree->GetItemObject(parentKey, nodeKey, type));
    }

    public unsafe bool HasItemObject(System.Guid parentKey, System.Guid nodeKey, System.Guid type)
    {
      return this.Tree->HasItemObject(parentKey, nodeKey, type);
    }
  }
}

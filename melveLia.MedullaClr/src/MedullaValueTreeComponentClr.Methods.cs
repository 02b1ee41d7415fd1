using System;
using System.Runtime.InteropServices;
using ComTypes = System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;


namespace melveLia.MedullaClr
{
  // Public part of melveLia component
  partial class MedullaValueTreeComponentClr
  {
    // Enumeration defining how LoadFromFile should treat the target tree
    public enum CombineMode : int
    {
      /// <summary>
      /// The numeric values (Add = 0 through ReplaceMaster = 4) are passed as int to the native
      /// Combine, so entries must not be reordered or have new ones inserted between them.
      /// </summary>
      Add,             // add keys if they already exist
      Replace,         // no resulting duplicates
      Merge,           // files modified date replaces items with matching keys
      ReplaceMasterIfNewer, // Replace whole master-preset part of tree if imported tree has greater revision
      ReplaceMaster,   // Replace whole master-preset part of tree
      
    }

    public void TouchValues()
    { }

    //
    // Increases the internal revision (MasterPresetRevision value).
    //
    public void TouchMasterPresetRevision()
    {
      // Only the component's field changes here; the tree gets the new revision on the next
      // SaveToFile or LoadFromFile.
      this.MasterPresetRevision++;
    }

    // Load from whole file 
    public System.Guid[] LoadFromFile(string fileName, System.Guid targetParentKey)
    {
      // Unlike LoadFromFile(string), this overload does not check that the file exists and keeps
      // the current tree, adding the loaded items under targetParentKey.
      return this.LoadFromFile(fileName, targetParentKey, CombineMode.Add);
    }

    // save component value tree to predefined file
    public void AutoSave()
    {
      this.SaveToFile(GetAutoFileName());
    }

    // load component value tree from predefined file
    public void AutoLoad()
    {
      // Does nothing when the file does not exist yet, so the first run starts with the current
      // tree.
      this.LoadFromFile(GetAutoFileName());
    }

    // Returns filename for Load/SaveTo File methods
    //   UserAppDataPath\FileId.valuetree
    public string GetAutoFileName()
    {
      // The file name depends only on FileID, so components with equal FileID values read and
      // write the same file.
      return System.IO.Path.Combine(Application.UserAppDataPath, this.FileID.ToString() + ".valuetree");
    }

    // Setter for item data objects - equivalent to SetItemObject with _Medulla_ValueKey_Data type
    public void SetItemData(System.Guid parentKey, System.Guid nodeKey, ComObject data)
    {
      this.SetItemObject(parentKey, nodeKey, melveLia.MedullaClr.Medulla.ValueKey_Data, data);
    }

    // Getter for item data objects - equivalent to GetItemObject with _Medulla_ValueKey_Data type
    public ComObject GetItemData(System.Guid parentKey, System.Guid nodeKey)
    {
      return this.GetItemObject(parentKey, nodeKey, melveLia.MedullaClr.Medulla.ValueKey_Data);
    }

    // Checker for item data objects - equivalent to HasItemObject with _Medulla_ValueKey_Data type
    public bool HasItemData(System.Guid parentKey, System.Guid nodeKey)
    {
      return this.HasItemObject(parentKey, nodeKey, melveLia.MedullaClr.Medulla.ValueKey_Data);
    }

    // Setter for item data filter objects - equivalent to SetItemObject with _Medulla_ValueKey_DataFilter type
    public void SetItemDataFilter(System.Guid parentKey, System.Guid nodeKey, ComObject data)
    {
      this.SetItemObject(parentKey, nodeKey, melveLia.MedullaClr.Medulla.ValueKey_DataFilter, data);
    }

    // Getter for item data filter objects - equivalent to GetItemObject with _Medulla_ValueKey_DataFilter type
    public ComObject GetItemDataFilter(System.Guid parentKey, System.Guid nodeKey)
    {
      return this.GetItemObject(parentKey, nodeKey, melveLia.MedullaClr.Medulla.ValueKey_DataFilter);
    }

    // Checker for item data filter objects - equivalent to HasItemObject with _Medulla_ValueKey_DataFilter type
    public bool HasItemDataFilter(System.Guid parentKey, System.Guid nodeKey)
    {
      return this.HasItemObject(parentKey, nodeKey, melveLia.MedullaClr.Medulla.ValueKey_DataFilter);
    }
  }
}

/*
 * Holds auto-save and backup options as a value type with field-wise equality operators.
 */
using System;

namespace melveLia.pProject
{
    public struct ProjectAutoSaveSettings
    {
        public bool Active;

        public Int32 Interval;

        public String BackupPath;

        public bool BackupEnabled;


        public bool BackupPossibleAndEnabled
        {
            get
            {
                // A backup counts as possible only when it is enabled and a path is set; a null or
                // empty path yields false.
                return BackupEnabled && !String.IsNullOrEmpty(BackupPath);
            }
        }


        #region [Overloads]

        public static bool operator ==(ProjectAutoSaveSettings a, ProjectAutoSaveSettings b)
        {
            // The paths are compared with string ==, so the comparison is ordinal and
            // case-sensitive.
            return a.Active == b.Active
                && a.Interval == b.Interval
                && a.BackupPath == b.BackupPath
                && a.BackupEnabled == b.BackupEnabled;
        }


        public static bool operator !=(ProjectAutoSaveSettings a, ProjectAutoSaveSettings b)
        {
            return !(a == b);
        }

        #endregion
    }
}

/*
 * Holds the native master bootstrap and app object pointers, plus started and cleanup flags. Both
 * dispose paths end in ReleaseUnmanaged. AutoAddAppDirectory points the scan path at the
 * assembly's own directory when the process runs from somewhere else.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;
using melveLia.Medulla;

namespace melveLia.MedullaClr
{
	public partial class MasterBootstrap : IDisposable
	{
		private unsafe IMasterBootstrap* mMasterBootstrap;

		private unsafe IUnknown* mAppObject;

		private bool mStarted;

		private bool mCleanuped;

		private void DisposeManaged()
		{
			this.ReleaseUnmanaged();
		}

		private void AutoAddAppDirectory()
		{
			Assembly assembly = null;
			string execPath = null;
			string curPath = null;
			assembly = Assembly.GetExecutingAssembly();
			execPath = Path.GetDirectoryName(assembly.Location);
			curPath = Environment.CurrentDirectory;
			// This is a plain ordinal string comparison, so a difference in case or a trailing
			// separator counts as a mismatch. For example, with the assembly in directory A and
			// the current directory B, the folder list is cleared and only A is added.
			if (curPath != execPath)
			{
				Medulla.VerboseWriteLine(string.Concat(new string[]
				{
					"ExecPath (",
					execPath,
					") != CurPath (",
					curPath,
					"): set scan path"
				}));
				this.ClearFolders();
				this.AddFolder(execPath);
			}
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.DisposeManaged();
			}
			else
			{
				this.ReleaseUnmanaged();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

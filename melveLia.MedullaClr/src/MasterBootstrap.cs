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
			string text = null;
			string text2 = null;
			assembly = Assembly.GetExecutingAssembly();
			text = Path.GetDirectoryName(assembly.Location);
			text2 = Environment.CurrentDirectory;
			if (text2 != text)
			{
				Medulla.VerboseWriteLine(string.Concat(new string[]
				{
					"ExecPath (",
					text,
					") != CurPath (",
					text2,
					"): set scan path"
				}));
				this.ClearFolders();
				this.AddFolder(text);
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

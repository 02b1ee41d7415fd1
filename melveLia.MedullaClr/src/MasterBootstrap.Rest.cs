/*
 * Manages the engine bootstrap: Start creates it on first use, adds the app directory and starts
 * it; Stop marks cleanup done, and ReleaseUnmanaged stops it if needed before releasing the native
 * objects.
 */
using System;
using melveLia.Medulla;

namespace melveLia.MedullaClr
{
	public partial class MasterBootstrap
	{
		/// <summary>Starts the engine (scan folders: the exe folder when the working directory differs).</summary>
		public unsafe void Start()
		{
			// Repeated Start calls are ignored until Stop runs.
			if (this.mStarted)
			{
				return;
			}
			if (this.mMasterBootstrap == null)
			{
				this.mMasterBootstrap = Native.New<IMasterBootstrap>(new MedullaEngine.MasterBootstrap());
			}
			this.AutoAddAppDirectory();
			this.mMasterBootstrap->Start();
			this.mStarted = true;
			this.mCleanuped = false;
		}

		public unsafe void Stop()
		{
			if (this.mStarted)
			{
				this.mMasterBootstrap->Stop();
				this.mStarted = false;
			}
			this.mCleanuped = true;
		}

		/// <summary>
		/// ClearFolders and AddFolder use mMasterBootstrap directly, so Start must have created it
		/// first.
		/// </summary>
		public unsafe void ClearFolders()
		{
			this.mMasterBootstrap->ClearFolders();
		}

		public unsafe void AddFolder(string folder)
		{
			this.mMasterBootstrap->AddFolder(folder);
		}

		private unsafe void ReleaseUnmanaged()
		{
			if (!this.mCleanuped)
			{
				this.Stop();
			}
			if (this.mAppObject != null)
			{
				this.mAppObject->Release();
				this.mAppObject = null;
			}
			if (this.mMasterBootstrap != null)
			{
				((IUnknown*)this.mMasterBootstrap)->Release();
				this.mMasterBootstrap = null;
			}
		}
	}
}

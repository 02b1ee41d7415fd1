/*
 * Service component that links itself to a MediaClipUnitManagerComponent. Assigning
 * ClipUnitManager removes the component from the old manager's Services and adds it to the new
 * one. PrvDispose, reached through DisposeObject, sets Disposing before it clears the manager, so
 * the component detaches without being added again. ProjectUnitStorage is a helper that fetches a
 * project's IMediaProjectClipUnitExt or throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Diagnostics;

using melveLia;
using melveLia.MedullaClr;
using melveLia.pProject;
using melveLia.pSystemClr;
using melveLia.MedullaClr.MediaClr;

namespace melveLia.MedullaClr.MediaClr.Service
{
	[ToolboxItem(false)]
	public partial class MediaClipUnitServiceComponent:Component,System.ComponentModel.ISupportInitialize
	{
		private System.ComponentModel.IContainer components;
		private bool Disposing=false;

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components!=null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components=new System.ComponentModel.Container();
		}

		private MediaClipUnitManagerComponent mClipUnitManager=null;
		/// <summary>
		/// Starts true and is false only between a BeginInit call and the matching EndInit call.
		/// </summary>
		private Boolean Initialized=true;
		public MediaClipUnitServiceComponent()
		{
			InitializeComponent();
			this.PrvInit();
		}
		public MediaClipUnitServiceComponent(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
			this.PrvInit();
		}
		public void DisposeObject()
		{
			PrvDispose();
		}
		private void PrvInit()
		{
		}
		protected virtual void PrvDispose()
		{
			Disposing=true;
			this.ClipUnitManager=null;
		}

		public virtual void BeginInit()
		{
			this.Initialized=false;
		}

		public virtual void EndInit()
		{
			this.Initialized=true;
		}

		[Category("Linking")]
		public MediaClipUnitManagerComponent ClipUnitManager
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get
			{
				return this.mClipUnitManager;
			}
			set
			{
				// Assigning the same manager again does nothing, so a repeated set never adds the
				// component twice.
				if(this.mClipUnitManager!=value)
				{
					if(this.mClipUnitManager!=null)
					{
						this.mClipUnitManager.Services.RemoveIfExists(this);
					}
					this.mClipUnitManager=value;
					if(this.mClipUnitManager!=null&&!Disposing)
					{
						this.mClipUnitManager.Services.Add(this);
					}
				}
			}
		}

		protected IMediaProjectClipUnitExt ProjectUnitStorage(IProject project)
		{
			// Throws NotSupportedException instead of returning null, so callers can use the
			// result directly.
			var unitstorage=(IMediaProjectClipUnitExt)project.GetObject(typeof(IMediaProjectClipUnitExt));
			if(unitstorage==null)
			{
				throw new System.NotSupportedException("Project must provide IMediaProjectClipUnitExt");
			}
			return unitstorage;
		}
	}
}

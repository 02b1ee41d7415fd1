using System;
using System.ComponentModel;

using melveLia.pProject;
using melveLia.pSystemClr.ContainerClr;

namespace melveLia.MedullaClr.MediaClr.Service
{
	/// <summary>
	/// Gives each clip of the current project its unit objects (one per type), made by the linked
	/// clip unit services and kept in the project's IMediaProjectClipUnitExt.
	/// </summary>
	[ToolboxItem(true)]
	public class MediaClipUnitManagerComponent : Component, ISupportInitialize
	{
		private System.ComponentModel.IContainer components;
		private bool Initialized = true;
		private IProjectManager mProjectManager;
		private ContainerCollection<MediaClipUnitServiceComponent> mServices = new ContainerCollection<MediaClipUnitServiceComponent>();

		public MediaClipUnitManagerComponent()
		{
			InitializeComponent();
		}

		public MediaClipUnitManagerComponent(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		/// <summary>
		/// The services are walked from a snapshot, since unlinking each one can change mServices.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				ProjectManager = null;
				foreach (MediaClipUnitServiceComponent service in mServices.ToArray())
					service.ClipUnitManager = null;
			}
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		public void BeginInit()
		{
			Initialized = false;
		}

		public void EndInit()
		{
			Initialized = true;
		}

		[Category("Linking")]
		[DefaultValue(typeof(IProjectManager), "null")]
		public IProjectManager ProjectManager
		{
			get { return mProjectManager; }
			set { mProjectManager = value; }
		}

		/// <summary>
		/// The clip unit services linked to this manager (they add themselves).
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ContainerCollection<MediaClipUnitServiceComponent> Services
		{
			get { return mServices; }
		}

		/// <summary>
		/// The requirement of the service that provides unit objects of this type, or null.
		/// </summary>
		public MediaClipUnitRequirement ClipUnitObjectRequirement(Type unitObjectType)
		{
			// The first service in list order that knows the type wins.
			foreach (MediaClipUnitServiceComponent service in mServices)
			{
				MediaClipUnitRequirement req = service.ClipUnitObjectRequirement(unitObjectType);
				if (req != null)
					return req;
			}
			return null;
		}

		/// <summary>
		/// The clip's unit object of this type in the current project; created by its service on first use.
		/// </summary>
		public object ObtainClipUnitObject(MediaClip clip, Type unitObjectType)
		{
			if (clip == null)
				throw new NullReferenceException("clip");

			// With no current project there is no storage, so no unit is returned.
			IProject project = (ProjectManager != null) ? ProjectManager.CurrentProject : null;
			if (project == null)
				return null;

			IMediaProjectClipUnitExt storage = (IMediaProjectClipUnitExt)project.GetObject(typeof(IMediaProjectClipUnitExt));
			if (storage == null)
				throw new System.NotSupportedException("Project must provide IMediaProjectClipUnitExt");

			// Units are keyed by clip GID, so a clone or a re-keyed import gets its own units.
			object unit = storage.GetProjectClipUnit(clip.GID, unitObjectType);
			if (unit == null)
			{
				// Only services that declare the type are asked. The first non-null result is
				// stored and returned by later calls. If none creates one, nothing is stored and
				// the next call tries again.
				foreach (MediaClipUnitServiceComponent service in mServices)
				{
					if (service.ClipUnitObjectRequirement(unitObjectType) == null)
						continue;
					unit = service.CreateClipUnitObject(clip, unitObjectType);
					if (unit != null)
					{
						storage.SetProjectClipUnit(clip.GID, unitObjectType, unit);
						break;
					}
				}
			}
			return unit;
		}
	}
}

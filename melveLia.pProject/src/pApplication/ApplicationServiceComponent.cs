/*
 * Holds the current IApplication for a designer-hosted component and raises ApplicationChanged
 * when it changes. Each instance starts with its own DefaultApplication, and RegisterInterface
 * adds type-to-object entries to it. ExchangeApplication disposes the current application and
 * installs another. Registrations made between BeginInit and EndInit raise no notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace melveLia.pApplication {
	public class ApplicationServiceComponent : Component, ISupportInitialize, IApplicationService {
		private bool Disposing = false;

		// Startup finished
		private bool Initialized = true;
		private IApplication mApplication = null;
		private EventHandler mApplicationChanged = null;
		private System.ComponentModel.IContainer components;

		private DefaultApplication mDefaultApplication= new DefaultApplication()
			;
		public ApplicationServiceComponent() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			PrvInit();
		}

		public ApplicationServiceComponent(System.ComponentModel.IContainer container) {
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			container.Add(this);

			InitializeComponent();
			PrvInit();
		}

		private void PrvInit() {
			Application= mDefaultApplication;
		}

		/// <summary>
		/// When Application is still the default instance, it is disposed twice here;
		/// DefaultApplication tolerates this because its second Dispose finds the dictionary
		/// already null.
		/// </summary>
		private void PrvDispose() {
			Disposing = true;
			if (mDefaultApplication != null) {
				mDefaultApplication.Dispose();
				mDefaultApplication = null;
			}
			if (Application != null) {
				Application.Dispose();
				Application = null;
			}
			Application = null;
		}

		public void BeginInit() {
			Initialized = false;
		}

		public void EndInit() {
			Initialized = true;
		}

		public event EventHandler ApplicationChanged {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				mApplicationChanged=(EventHandler) System.Delegate.Combine(mApplicationChanged, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				mApplicationChanged=(EventHandler) System.Delegate.Remove(mApplicationChanged, value);
			}
		}

		public void OnApplicationChanged(EventArgs e) {
			if (mApplicationChanged!=null) {
				mApplicationChanged(this, e);
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Application")]
			public IApplication Application {
			[System.Diagnostics.DebuggerStepThrough]
			get { return mApplication; }
			private set { 
				if (mApplication != value) { 
					mApplication = value;
				} 
			}
		}

		/// <summary>
		/// Always adds to the built-in DefaultApplication, even after an exchange; if that exchange
		/// disposed the default, AddInterface throws ObjectDisposedException.
		/// </summary>
		public void RegisterInterface(Type type, object ifc) {
			mDefaultApplication.AddInterface(type, ifc);
			if (Initialized && !DesignMode) {
				OnApplicationChanged(EventArgs.Empty);
			}
		}

		public void ExchangeApplication(IApplication app) {
			if (Application != app) {
				if (Application!=null) {
					// On the first exchange the application disposed here is the built-in default.
					Application.Dispose();
				}
				Application = app;
				OnApplicationChanged(EventArgs.Empty);
			}
		}

		public object GetApplicationObject(Type objectType) {
			// Application is null after disposal or after an exchange to null.
			if (Application==null) {
				throw new System.NullReferenceException("Application");
			}
			return Application.GetObject(objectType);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent always creates components, so the private cleanup runs on every
			// explicit dispose.
			if( disposing && components != null) {
				PrvDispose();
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}

/*
 * Holds process-wide media preferences in a designer-usable component that also acts as a shared
 * instance. These preferences are timecode format, mouse wheel direction, numeric keypad
 * navigation, time measure, timeline span display, the codec setup location and a base media path.
 * The first instance constructed registers itself as the shared one, and the static Singleton
 * getter creates one on demand unless Lock has been called. The notifying setters raise
 * PropertyChanged only when the value really changes, no BeginInit/EndInit bracket is open and
 * DisableNotifyCount is zero. Serialize and Deserialize move the preferences through a
 * MedullaSerialization element, and Deserialize raises a single PropertyChanged at the end instead
 * of one per property.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using melveLia.MedullaClr;

namespace melveLia.MedullaClr.MediaClr.Service
{
	public class MediaSingletonComponent : System.ComponentModel.Component, System.ComponentModel.ISupportInitialize
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Suppression depth for PropertyChanged: while it is above zero, the setters change fields
		/// silently. Deserialize raises it and lowers it again in a finally block, so an exception
		/// cannot leave notifications switched off.
		/// </summary>
		private int DisableNotifyCount=0;


		public MediaSingletonComponent()
		{
			InitializeComponent();
			PrvInit();
		}


		/// <summary>
		/// The component is added to the container before initialization, so disposing the
		/// container also disposes this instance and, through PrvDispose, may clear the shared
		/// reference.
		/// </summary>
		public MediaSingletonComponent(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			PrvInit();
		}



		#region ISupportInitialize
		/// <summary>
		/// Starts true so that setters notify outside a BeginInit/EndInit bracket. EndInit only
		/// restores notification and does not raise an event for changes made inside the bracket.
		/// </summary>
		private bool Initialized=true;
		public void BeginInit()
		{
			Initialized=false;
		}
	
		public void EndInit()
		{
			Initialized=true;
		}
		#endregion



		#region PropertyChanged Zeug
		private EventHandler mPropertyChanged;
		
		/// <summary>
		/// PropertieChanged
		/// </summary>
		public event EventHandler PropertyChanged
		{
			// Synchronized locks the instance during add and remove, so concurrent subscriptions
			// cannot lose a handler while the delegate is being combined.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				mPropertyChanged += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				mPropertyChanged -= value;
			}
		}
		
		/// <summary>
		/// Methode zum Auslösen des Property-Changed-Events
		/// </summary>
		/// <param name="e">Args</param>
		public void OnPropertyChanged(System.EventArgs e)
		{
			// With no subscribers this does nothing; it is public, so outside code can force a
			// notification.
			if(mPropertyChanged != null){
				mPropertyChanged(this, e);
			}
		}
		#endregion


		#region ----- Singleton-Implementierung  -----

		/// <summary>
		/// Lock / Unlock-Zähler
		/// </summary>
		private static int mLockCount=0;

		/// <summary>
		/// Singleton.
		/// </summary>
		private static MediaSingletonComponent mSingleton=null;

		/// <summary>
		/// Typesafe-Zugriff (Singleton).
		/// </summary>
		public static MediaSingletonComponent Singleton
		{
			get
			{
				// If nothing is registered and Lock was never called, this constructs an instance,
				// and that constructor's PrvInit also stores it in mSingleton. After Lock, the
				// getter returns whatever is registered, which can be null.
				if(mSingleton==null && mLockCount==0){
					mSingleton=new MediaSingletonComponent();
				}

				return mSingleton;
			}
		}
		
		
		private void PrvInit()
		{
			// Only the first instance wins; later instances, such as ones a designer creates, stay
			// independent and do not replace the shared one.
			if(mSingleton==null){
				mSingleton=this;
			}
		}
		private void PrvDispose()
		{
			// Drops every subscriber. The shared reference is cleared only when this object is the
			// shared one, so the next Singleton access can build a fresh instance.
			mPropertyChanged=null;
			if(this==mSingleton){
				mSingleton=null;
			}
		}


		#endregion



		#region hidden

		/// <summary>
		/// Link auf ein Setup, das benötige Audio/Video Codecs zur Installation zur Verfügung stellt
		/// </summary>
		private string mSetupPathForInstallRecommendedCodecs = "http://www.codecs.example";
		
		private TimeCodeFormatType mTimeCodeFormat;
	
		private bool mMouseWheelForward=true;
	
		private bool mNumBlockNavigation0123=true;
	
		private TimeMeasureType mTimeMeasure;

		private string mBaseMediaPath;

		private bool mTimelineShowTimeSpan=true;

 
		#endregion


     
		#region Properties

        [
		DefaultValue("http://www.codecs.example"), 
		Category("Setups"), 
		Description("Link auf ein Setup, das benötige Audio/Video Codecs installiert")
		]
		public string SetupPathForInstallRecommendedCodecs
		{
			get { return mSetupPathForInstallRecommendedCodecs; }
			set
			{
				// Assigning the current value raises no event; the other notifying setters follow
				// the same pattern.
				if(mSetupPathForInstallRecommendedCodecs != value)
				{
					mSetupPathForInstallRecommendedCodecs = value;
					if(Initialized && DisableNotifyCount == 0)
						OnPropertyChanged(System.EventArgs.Empty);
				}
			}
        }



		[
		Browsable(true),
		DefaultValue(typeof(TimeCodeFormatType),"Unspecified"),
		Category("Preferences")
		]
		public TimeCodeFormatType TimeCodeFormat
		{
			get{ return mTimeCodeFormat; }
			set
			{
				if(mTimeCodeFormat!=value)
				{
					mTimeCodeFormat=value;
					if(Initialized && DisableNotifyCount == 0)
						OnPropertyChanged(System.EventArgs.Empty);
				}
			}
		}
    

        
		/// <summary>
		/// Mousewheel scrollt vor oder zurück
		/// </summary>
		[
		Category("Preferences"), 
		DefaultValue(true)
		]
		public bool MouseWheelForward
		{
			get{ return mMouseWheelForward; }
			set
			{
				if(mMouseWheelForward!=value)
				{
					mMouseWheelForward=value;
					if(Initialized && DisableNotifyCount==0)
						OnPropertyChanged(System.EventArgs.Empty);
				}
			}
		}


	
		/// <summary>
		/// Navigation mit dem NumBlock mit Taste 0123456789
		/// </summary>
		[
		Category("Preferences"), 
		DefaultValue(true)
		]
		public bool NumBlockNavigation
		{
			get{ return mNumBlockNavigation0123; }
			set
			{
				if(mNumBlockNavigation0123!=value)
				{
					mNumBlockNavigation0123=value;
					if(Initialized && DisableNotifyCount==0)
						OnPropertyChanged(System.EventArgs.Empty);
				}
			}
		}
	

        public TimeMeasureType TimeMeasure
		{
			get { return mTimeMeasure; }
			set
			{
				if(mTimeMeasure!=value)
				{
					mTimeMeasure=value;
					if(Initialized && DisableNotifyCount==0)
						OnPropertyChanged(System.EventArgs.Empty);
				}
			}
		}

		
		/// <summary>
		/// Basis Media-Pfad, used to resolve relative media pathes
		/// </summary>
		[
		Browsable(false),
		DesignerSerializationVisibility(
			System.ComponentModel.DesignerSerializationVisibility.Hidden)
		]
		public string BaseMediaPath
		{
			// Unlike the other properties, this setter neither compares nor notifies, and
			// Serialize/Deserialize do not persist it.
			get { return mBaseMediaPath; }
			set { mBaseMediaPath=value; }
		}

		
		[
		DefaultValue(true),
		Category("Preferences")
		]
		public bool TimelineShowTimeSpan
		{
			get{ return mTimelineShowTimeSpan; }
			set
			{
				if(mTimelineShowTimeSpan!=value)
				{
					mTimelineShowTimeSpan=value;
					if(Initialized && DisableNotifyCount == 0)
						OnPropertyChanged(System.EventArgs.Empty);
				}
			}
		}


		#endregion




		#region Public Methods
		/// <summary>
		/// Lock
		/// </summary>
		public static void Lock()
		{
			// Once the count is above zero, Singleton stops creating instances on demand.
			mLockCount++;
		}
		#endregion



		#region Mapping



		/// <summary>
		/// Only the two SMPTE values have Guids; Unspecified and any other value map to Guid.Empty.
		/// </summary>
		private static Guid GetTimeCodeFormatGuid(TimeCodeFormatType fmt)
		{
			switch(fmt)
			{
				case TimeCodeFormatType.SmpteDropped:
					return MediaParam.TimecodeFormat_SmpteDropped;

				case TimeCodeFormatType.SmpteNonDropped:
					return MediaParam.TimecodeFormat_SmpteNonDropped;

				default:
					return Guid.Empty;
			}
		}

		/// <summary>
		/// The inverse of GetTimeCodeFormatGuid: Guid.Empty or any unknown Guid becomes
		/// Unspecified, so only the two SMPTE formats survive a save/load round trip.
		/// </summary>
		private static TimeCodeFormatType GetGetTimeCodeFormatEnum(Guid id) {

			if (id == MediaParam.TimecodeFormat_SmpteDropped)
				return TimeCodeFormatType.SmpteDropped;

			if (id == MediaParam.TimecodeFormat_SmpteNonDropped)
				return TimeCodeFormatType.SmpteNonDropped;

			return TimeCodeFormatType.Unspecified;
		}

		#endregion




		/// <summary>
		/// Example: with base "C:\Media", the path "clip.avi" becomes "C:\Media\clip.avi". Rooted
		/// paths and empty paths are returned unchanged, as is any path when no base is set.
		/// Reading Singleton may construct the shared instance.
		/// </summary>
		public static string SolveMediaPath(string path)
		{
			string baseMediaPath=Singleton.BaseMediaPath;
			if(!string.IsNullOrEmpty(path) &&
				!string.IsNullOrEmpty(baseMediaPath) &&
				!System.IO.Path.IsPathRooted(path)){
				path=System.IO.Path.Combine(baseMediaPath, path);
			}
			return path;
		}

		public void Show(string path)
		{
			try
			{
				// Hands the path to the operating system to open with its associated program. A
				// failure is logged and shown in a message box, not rethrown.
				System.Diagnostics.Process.Start(path);
			}
			catch(Exception ex)
			{
				Medulla.VerboseWriteLine(ex.StackTrace+"\n"+ex.Message);
				System.Windows.Forms.MessageBox.Show(ex.Message, Localize.Title_Error_7866AE3950D24762939DF1163877635E);
			}
		}

		public void PerformInstallRecommendedCodecs()
		{
			// The restart notice below appears after a one-second pause even when no setup path is
			// set or the launch failed.
			if(!string.IsNullOrEmpty(SetupPathForInstallRecommendedCodecs)){
				Show(SetupPathForInstallRecommendedCodecs);
			}
			System.Threading.Thread.Sleep(1000);
		
			System.Windows.Forms.MessageBox.Show(Localize.Dialog_RestartApp_A89471E733B9450B86E49B648D4F6FFD
				, Localize.Title_Information_58C9BE9A8F304891AFA16494DC05C8D8);
		}


		/// <summary>
		/// Serializes member values to XML element dedicated by this object
		/// </summary>
		public void Serialize(MedullaSerialization writer)
		{
			// Creates a child element with ID_MediaSingleton under the writer and fills it with
			// five values. CommitFinished comes last, after every Set call.
			MedullaSerialization ser = new MedullaSerialization();
			ser.CreateEnum(writer, MediaParam.ID_MediaSingleton);
			ValueSetObject vs=ser.ObtainElements();
			vs.SetGuid(MediaParam.ID_TimecodeFormatType,GetTimeCodeFormatGuid(TimeCodeFormat));
			vs.SetBool(MediaParam.ID_MouseWheelForward,MouseWheelForward);
			vs.SetBool(MediaParam.ID_NumBlockNavigation,NumBlockNavigation);
			vs.SetBool(MediaParam.ID_TimelineShowTimeSpan,TimelineShowTimeSpan);
			vs.SetSINT32(MediaParam.ID_TimeMeasureType,(int)TimeMeasure);
			ser.CommitFinished();
		}
		
		/// <summary>
		/// Deserialize values from element dedicated by this object
		/// </summary>
		public void Deserialize(MedullaSerialization reader)
		{
			try
			{
				DisableNotifyCount++;
				MedullaSerialization ser = new MedullaSerialization();
				// If the element is missing, no property is assigned, but the final
				// PropertyChanged still fires.
				if(ser.OpenIfExist(reader,MediaParam.ID_MediaSingleton)){
					ValueSetObject vs=ser.ObtainElements();
					// Each key is checked separately, so a key that is absent leaves the current
					// value in place.
					if(vs.ContainsGuid(MediaParam.ID_TimecodeFormatType))
					{
						TimeCodeFormat=GetGetTimeCodeFormatEnum(vs.GetGuid(
							MediaParam.ID_TimecodeFormatType));
					}
					if(vs.ContainsBool(MediaParam.ID_MouseWheelForward))
						MouseWheelForward=vs.GetBool(MediaParam.ID_MouseWheelForward);
					if(vs.ContainsBool(MediaParam.ID_NumBlockNavigation))
						NumBlockNavigation=vs.GetBool(MediaParam.ID_NumBlockNavigation);
					if(vs.ContainsBool(MediaParam.ID_TimelineShowTimeSpan))
						TimelineShowTimeSpan=vs.GetBool(MediaParam.ID_TimelineShowTimeSpan);
					if(vs.ContainsSINT32(MediaParam.ID_TimeMeasureType))
						TimeMeasure=(TimeMeasureType)vs.GetSINT32(MediaParam.ID_TimeMeasureType);
				}
			}
			catch(Exception ex)
			{
				// The exception is logged and swallowed, so values assigned before the failure
				// stay applied.
				Medulla.VerboseException(ex);
			}
			finally
			{
				DisableNotifyCount--;
			}
			// Runs after the finally block has restored the count. A call nested inside another
			// suppression raises nothing, and a top-level call raises exactly one event even if no
			// value changed.
			if(DisableNotifyCount == 0)
				OnPropertyChanged(EventArgs.Empty);
		}




		#region ----- Component Designer generated code -----
        
		/// <summary>
		/// Bereinigung aller verwendeten Ressourcen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// PrvDispose runs only on explicit disposal, not during finalization.
			if(disposing){
				PrvDispose();
			}
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components=new System.ComponentModel.Container() ;
		}
		#endregion
		#endregion
	} // class
} // namespace

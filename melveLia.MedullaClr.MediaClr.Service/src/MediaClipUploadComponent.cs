/*
 * Finds external uploader tools and launches the selected ones on the clips of a linked media bin.
 * ScanUploaders looks in each direct subdirectory of a scan path for an Uploader.xml file. It
 * loads each file, resolves relative tool and image paths against that subdirectory and replaces
 * the Uploaders collection. ValidateUploaders runs the scan lazily from UploaderScanPath when the
 * collection is empty. StartUploading writes one XML description of all bin clips to a temporary
 * file and passes its path to each selected uploader's tool, while ActivateUploader persists
 * selection per uploader and raises UploaderActivationChanged when it changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace melveLia.MedullaClr.MediaClr.Service
{
    using System.IO;
    using melveLia.MedullaClr.MediaClr.Service.SMUtil;
    using System.ComponentModel.Design.Serialization;
    using System.Collections.Generic;
    using System.Diagnostics;



    public class MediaClipUploadComponent : System.ComponentModel.Component, System.ComponentModel.ISupportInitialize
    {
        private System.ComponentModel.IContainer components;

        public MediaClipUploadComponent()
        {
            this.InitializeComponent();
            PrvInit();
        }
        public MediaClipUploadComponent(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
            PrvInit();
        }
        public void DisposeObject()
        {
            PrvDispose();
        }
        /// <summary>
        /// The collection exists from construction and is never reassigned, so Uploaders is not
        /// null even before any scan.
        /// </summary>
        private void PrvInit()
        {
            mUploaders = new MediaClipUploaderCollection();
        }
        bool Disposing = false;
        /// <summary>
        /// Becomes true once a scan finds at least one uploader or ValidateUploaders has raised the
        /// modified notification; after that ValidateUploaders raises nothing more.
        /// </summary>
        bool UploadersValidated = false;
        MediaClipUploaderCollection mUploaders;
        MediaBinComponent mMediaBin;
        /// <summary>
        /// Unlinks the media bin and drops UploaderActivationChanged subscribers; the uploader
        /// collection itself is left as is.
        /// </summary>
        protected virtual void PrvDispose()
        {
            Disposing = true;
            MediaBin = null;
            UploaderActivationChanged = null;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                PrvDispose();
            }

            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
        #region ISupportInitialize Member
        bool Initialized = true;
        public virtual void BeginInit()
        {
            Initialized = false;
        }

        /// <summary>
        /// Outside design mode a relative scan path is made absolute against the process's current
        /// directory at this moment. For example, Uploaders with current directory C:\App becomes
        /// C:\App\Uploaders, and later directory changes no longer move the scan location.
        /// </summary>
        public virtual void EndInit()
        {
            Initialized = true;
            if (!this.DesignMode)
            {
                if (!string.IsNullOrEmpty(this.UploaderScanPath))
                    this.UploaderScanPath = System.IO.Path.GetFullPath(this.UploaderScanPath);
            }
        }

        #endregion
        [System.ComponentModel.DefaultValue(typeof(MediaBinComponent), "null"), Category("Linking")]
        public MediaBinComponent MediaBin
        {
            get { return mMediaBin; }
            set
            {
                if (this.mMediaBin != value)
                {
                    this.mMediaBin = value;

                }
            }
        }
        /// <summary>
        /// Relative by default; EndInit makes it absolute at runtime.
        /// </summary>
        string mUploaderScanPath = "Uploaders";
        [System.ComponentModel.Browsable(false)]
        public MediaClipUploaderCollection Uploaders
        {
            get { return this.mUploaders; }
        }
        [System.ComponentModel.DefaultValue("Uploaders"), Category("Conf")]
        public string UploaderScanPath
        {
            get { return mUploaderScanPath; }
            set { mUploaderScanPath = value; }
        }

        /// <summary>
        /// Loads one descriptor and resolves relative paths against the XML file's folder: for
        /// C:\Up\Tool\Uploader.xml with ToolPath bin\run.exe the result is C:\Up\Tool\bin\run.exe,
        /// and rooted paths stay as given. Any load failure is logged and null is returned instead
        /// of an exception.
        /// </summary>
        MediaClipUploader GetUploader(string path)
        {
            try
            {
                string base_dir = Path.GetDirectoryName(path);
                MediaClipUploader ul = MediaClipUploader.Load(path);
                if (!string.IsNullOrEmpty(ul.ToolPath) && !Path.IsPathRooted(ul.ToolPath))
                    ul.ToolPath = Path.Combine(base_dir, ul.ToolPath);
                if (!string.IsNullOrEmpty(ul.ImagePath) && !Path.IsPathRooted(ul.ImagePath))
                    ul.ImagePath = Path.Combine(base_dir, ul.ImagePath);
                return ul;
            }
            catch (Exception error_load_uploader)
            {
                Medulla.VerboseException(error_load_uploader);
            }
            return null;
        }
        /// <summary>
        /// Only direct subdirectories holding a file named Uploader.xml are used, and descriptors
        /// that fail to load are skipped. A missing path keeps the current collection; otherwise it
        /// is replaced, even by an empty list. Errors are logged, not thrown.
        /// </summary>
        public void ScanUploaders(string path)
        {
            try
            {
                if (Directory.Exists(path))
                {
                    List<MediaClipUploader> upList = new System.Collections.Generic.List<MediaClipUploader>();
                    string[] pa = Directory.GetDirectories(path);
                    for (int i = 0; i < pa.Length; i++)
                    {
                        string xmlPath = Path.Combine(pa[i], "Uploader.xml");
                        if (File.Exists(xmlPath))
                        {
                            MediaClipUploader ul = GetUploader(xmlPath);
                            if (ul == null)
                                continue;
                            // Restores what SavePersistentSettings stored, which ActivateUploader
                            // calls after changing Selected.
                            ul.LoadPersistentSettings();
                            upList.Add(ul);
                        }
                    }
                    // A scan that finds uploaders counts as validation, so ValidateUploaders will
                    // not raise the modified notification afterwards; an empty scan leaves the
                    // flag unchanged.
                    if (upList.Count > 0)
                        this.UploadersValidated = true;
                    this.Uploaders.ClearAddRange(upList);
                }
            }
            catch (Exception error_load_uploaders)
            {
                Medulla.VerboseException(error_load_uploaders);
            }
        }

        /// <summary>
        /// Does nothing in the designer. If the first call's scan finds 0 uploaders, the flag is
        /// set and Uploaders.OnModifiled is raised once. A second call rescans because the count is
        /// still 0, but raises nothing.
        /// </summary>
        public void ValidateUploaders()
        {
            if (Medulla.IsInDesigner)
                return;
            if (Uploaders.Count == 0 && !string.IsNullOrEmpty(UploaderScanPath))
                ScanUploaders(UploaderScanPath);
            if (!UploadersValidated)
            {
                UploadersValidated = true;
                Uploaders.OnModifiled(EventArgs.Empty);
            }

        }





        /// <summary>
        /// Each clip becomes one Video entry, titled from ID_Title or else the file name without
        /// extension, so C:\clips\intro.avi gives intro. The property values are cast directly, so
        /// a title that is not a string or a privacy value that is not a boxed int throws
        /// InvalidCastException.
        /// </summary>
        public void WriteUploaderConfFile(MediaClip[] videos, string path)
        {
            VideoCollection col = new VideoCollection();
            foreach (MediaClip mc in videos)
            {
                Video v = new Video();
                v.FileName = mc.FileName;
                if (mc.Properties.ContainsKey(MediaParam.ID_Title))
                {
                    v.Title = (string)mc.Properties[MediaParam.ID_Title];
                }
                else
                {
                    v.Title = Path.GetFileNameWithoutExtension(mc.FileName);
                }
                if (mc.Properties.ContainsKey(MediaParam.ID_Description))
                {
                    v.Description = (string)mc.Properties[MediaParam.ID_Description];
                }
                if (mc.Properties.ContainsKey(MediaParam.ID_Privacy))
                {
                    // Privacy codes: 1 is public, 2 unlisted, and 0 or any other number private;
                    // without an ID_Privacy entry the Video keeps its own default.
                    switch ((int)mc.Properties[MediaParam.ID_Privacy])
                    {
                        default:
                        case 0:
                            v.Privacy = PrivacyStatus.Private;
                            break;
                        case 1:
                            v.Privacy = PrivacyStatus.Public;
                            break;
                        case 2:
                            v.Privacy = PrivacyStatus.Unlisted;
                            break;
                    }
                }
                col.Add(v);
            }
            col.Save(path);
        }
        /// <summary>
        /// Starts the tool with the conf path as its argument and blocks until the new process is
        /// idle for input. WaitForInputIdle throws for a process without a message loop, and that
        /// error, like a missing tool, is only logged.
        /// </summary>
        public void StartUploader(MediaClipUploader ul, string confPath)
        {
            try
            {
                Process up = Process.Start(ul.ToolPath, confPath);
                up.WaitForInputIdle();
            }
            catch (Exception start_uploader_error)
            {
                Medulla.VerboseException(start_uploader_error);
            }
        }
        /// <summary>
        /// Requires MediaBin to be set. Does nothing when the bin is empty; otherwise one temporary
        /// .xml conf file is written and that same path goes to every selected uploader.
        /// </summary>
        public void StartUploading()
        {
            if (this.MediaBin.BinClips.Count > 0)
            {
                string conf = Path.ChangeExtension(Path.GetTempFileName(), "xml");
                WriteUploaderConfFile(MediaBin.BinClips.ToArray(), conf);
                foreach (MediaClipUploader ul in Uploaders)
                {
                    if (ul.Selected)
                    {
                        StartUploader(ul, conf);
                    }
                }
            }
        }
        /// <summary>
        /// Unknown ids throw. Saving and raising UploaderActivationChanged happen only when the
        /// selection actually changes, so repeating the current value has no effect.
        /// </summary>
        public void ActivateUploader(Guid id, bool select)
        {
            int idx = this.Uploaders.IndexOfID(id);
            if (idx < 0)
                throw new Exception("Can not found Uploader: "+id);
            var u = this.Uploaders[idx];
            if (u.Selected != select)
            {
                u.Selected = select;
                u.SavePersistentSettings();
                this.OnUploaderActivationChanged(EventArgs.Empty);
            }
        }
        /// <summary>
        /// Throws for an unknown id rather than returning false.
        /// </summary>
        public bool UploaderActivated(Guid id)
        {
            int idx = this.Uploaders.IndexOfID(id);
            if (idx < 0)
                throw new Exception("Can not found Uploader: " + id);
            var u = this.Uploaders[idx];
            return u.Selected;
        }
        public event System.EventHandler UploaderActivationChanged;
        /// <summary>
        /// Public, so other code can raise UploaderActivationChanged; nothing is raised without
        /// subscribers.
        /// </summary>
        public void OnUploaderActivationChanged(EventArgs e)
        {
            if (UploaderActivationChanged != null)
            {
                UploaderActivationChanged(this, e);
            }
        }
             
    }
}

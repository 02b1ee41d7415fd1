/*
 * Maps global hotkeys to media actions on the linked playback, bin and property components. A
 * KeyboardHook is created and registered only while Medulla.GetForegroundControl(true) returns a
 * control. That check runs at EndInit and each time the linked ApplicationMainForm is activated or
 * deactivated, so the hook comes and goes with the form's activation. Which keys get registered
 * depends on which of MediaPlayback, MediaBinSource and MediaProperty are set when the hook is
 * installed, so those links should be assigned before the first activation. Pressed keys arrive in
 * Hook_KeyPressed, which dispatches to small helpers that skip their action when the link they
 * need is null.
 */
namespace melveLia.MedullaClr.MediaClr.Service
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class HotKeysComponent : Component, ISupportInitialize
    {
        /// <summary>
        /// Set by InstallHotkeys and cleared by DeinstallHotkeys; Activated reports whether it is
        /// non-null.
        /// </summary>
        private KeyboardHook Hook;
        private MediaPropertyComponent mMediaProperty;
        private MediaBinComponent mMediaBinSource;
        private MediaPlaybackComponent mMediaPlayback;
        private Form mApplicationMainForm;
        /// <summary>
        /// Created in InitializeComponent during construction, so it is non-null by the time
        /// Dispose(true) runs and PrvDispose is reached.
        /// </summary>
        private IContainer components;
        private bool Initialized;

        public HotKeysComponent()
        {
            this.Initialized = true;
            this.InitializeComponent();
            this.Init();
        }

        /// <summary>
        /// Adding to the container means disposing the container disposes this component too.
        /// </summary>
        public HotKeysComponent(IContainer container)
        {
            this.Initialized = true;
            container.Add(this);
            this.InitializeComponent();
            this.Init();
        }

        public void BeginInit()
        {
            this.Initialized = false;
        }

        /// <summary>
        /// The handler is detached before the hook is disposed, so the hook no longer calls
        /// Hook_KeyPressed. The field is then cleared so a later InstallHotkeys builds a fresh
        /// hook. With no hook installed, nothing happens.
        /// </summary>
        private void DeinstallHotkeys()
        {
            if (this.Hook != null)
            {
                Medulla.VerboseWriteLine("DeinstallHotkeys");
                this.Hook.KeyPressed -= new EventHandler<KeyPressedEventArgs>(this.Hook_KeyPressed);
                this.Hook.Dispose();
                this.Hook = null;
            }
        }

        /// <summary>
        /// PrvDispose removes the hook and detaches from the main form's events, so the form's
        /// event lists no longer reference this component.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.PrvDispose();
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Installs or removes the hook from the current foreground state once designer-set
        /// properties are applied; skipped in design mode so the designer registers no hotkeys.
        /// </summary>
        public void EndInit()
        {
            this.Initialized = true;
            if (!base.DesignMode)
            {
                this.UpdateFormActivation();
            }
        }

        /// <summary>
        /// FrameTimeChanged is raised even when no MediaProperty is linked, so listeners cannot
        /// assume the frame actually moved.
        /// </summary>
        private void FrameBackward()
        {
            if (this.MediaProperty != null)
            {
                this.MediaProperty.FrameBackward();
            }
            this.OnFrameTimeChanged(EventArgs.Empty);
        }

        private void FrameForward()
        {
            if (this.MediaProperty != null)
            {
                this.MediaProperty.FrameForward();
            }
            this.OnFrameTimeChanged(EventArgs.Empty);
        }

        private void GotoIn()
        {
            if (this.MediaProperty != null)
            {
                this.MediaProperty.GotoIn();
            }
        }

        private void GotoOut()
        {
            if (this.MediaProperty != null)
            {
                this.MediaProperty.GotoOut();
            }
        }

        /// <summary>
        /// Several keys share one action. The switch looks only at e.Key, and any key not listed
        /// leaves it with no effect.
        /// </summary>
        private void Hook_KeyPressed(object sender, KeyPressedEventArgs e)
        {
            Medulla.VerboseEvent("HotKey pressed: " + e.ToString());
            switch (e.Key)
            {
                case Keys.MediaPlayPause:
                    this.TogglePlayback();
                    return;

                case Keys.MediaStop:
                case Keys.Pause:
                    this.StopPlayback();
                    return;

                case Keys.MediaNextTrack:
                case Keys.BrowserForward:
                    this.NextMedia();
                    return;

                case Keys.MediaPreviousTrack:
                case Keys.BrowserBack:
                    this.PredMedia();
                    return;

                // These keys are named only to be ignored; reporting them does nothing.
                case Keys.VolumeMute:
                case Keys.BrowserHome:
                case Keys.BrowserFavorites:
                case Keys.BrowserSearch:
                case Keys.BrowserStop:
                case Keys.BrowserRefresh:
                case Keys.VolumeUp:
                case Keys.VolumeDown:
                case Keys.NumPad5:
                case Keys.Snapshot:
                    return;

                // Keys.Play only starts playback, while the play/pause media key, Return and Space
                // toggle it.
                case Keys.Play:
                    this.StartPlayback();
                    return;

                case Keys.Return:
                case Keys.Space:
                    this.TogglePlayback();
                    return;

                case Keys.NumPad4:
                case Keys.NumPad9:
                    this.FrameBackward();
                    return;

                case Keys.NumPad3:
                case Keys.NumPad6:
                    this.FrameForward();
                    return;

                case Keys.NumPad7:
                    this.GotoIn();
                    return;

                case Keys.NumPad1:
                    this.GotoOut();
                    return;

                case Keys.NumPad2:
                    this.NextMedia();
                    return;

                case Keys.NumPad8:
                    this.PredMedia();
                    return;
            }
        }

        private void Init()
        {
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }

        /// <summary>
        /// Returns early when a hook already exists, so repeated activations do not register keys
        /// twice. Keys are registered in groups, one group per linked component. A link set after
        /// installation takes effect only after the hook is removed and installed again.
        /// </summary>
        private void InstallHotkeys()
        {
            if (this.Hook == null)
            {
                Medulla.VerboseWriteLine("InstallHotkeys");
                this.Hook = new KeyboardHook();
                this.Hook.KeyPressed += new EventHandler<KeyPressedEventArgs>(this.Hook_KeyPressed);
                try
                {
                    if (this.MediaPlayback != null)
                    {
                        this.Hook.RegisterHotKey(ModifierKeys.None, Keys.MediaPlayPause);
                        this.Hook.RegisterHotKey(ModifierKeys.None, Keys.Play);
                        this.Hook.RegisterHotKey(ModifierKeys.None, Keys.MediaStop);
                        this.Hook.RegisterHotKey(ModifierKeys.None, Keys.Pause);

                        // Space and Return are registered only with the Control modifier; the
                        // handler maps both to TogglePlayback.
                        this.Hook.RegisterHotKey(ModifierKeys.Control, Keys.Space);
                        this.Hook.RegisterHotKey(ModifierKeys.Control, Keys.Return);
                    }
                    if (this.MediaBinSource != null)
                    {
                        this.Hook.RegisterHotKey(ModifierKeys.None, Keys.MediaNextTrack);
                        this.Hook.RegisterHotKey(ModifierKeys.None, Keys.MediaPreviousTrack);
                        this.Hook.RegisterHotKey(ModifierKeys.None, Keys.BrowserForward);
                        this.Hook.RegisterHotKey(ModifierKeys.None, Keys.BrowserBack);
                    }
                    if (this.MediaProperty != null)
                    {
                        this.Hook.RegisterHotKey(ModifierKeys.None, Keys.NumPad4);
                        this.Hook.RegisterHotKey(ModifierKeys.None, Keys.NumPad6);
                        this.Hook.RegisterHotKey(ModifierKeys.None, Keys.NumPad7);
                        this.Hook.RegisterHotKey(ModifierKeys.None, Keys.NumPad1);
                        this.Hook.RegisterHotKey(ModifierKeys.None, Keys.NumPad8);
                        this.Hook.RegisterHotKey(ModifierKeys.None, Keys.NumPad2);
                    }
                }
                catch (Exception error_install_hook)
                {
                    // A failed registration is logged and rethrown to the caller, which is EndInit
                    // or one of the form activation handlers.
                    Medulla.VerboseException(error_install_hook);
                    throw;
                }
            }
        }

        /// <summary>
        /// Activation and deactivation both rerun the same foreground check instead of installing
        /// or removing the hook directly.
        /// </summary>
        private void mApplicationMainForm_Activated(object sender, EventArgs e)
        {
            if (!base.DesignMode)
            {
                Medulla.VerboseWriteLine("HotKeysComponent::ApplicationMainForm_Activated");
                this.UpdateFormActivation();
            }
        }

        private void mApplicationMainForm_Deactivate(object sender, EventArgs e)
        {
            if (!base.DesignMode)
            {
                Medulla.VerboseWriteLine("HotKeysComponent::ApplicationMainForm_Deactivate");
                this.UpdateFormActivation();
            }
        }

        private void NextMedia()
        {
            if (this.MediaBinSource != null)
            {
                this.MediaBinSource.SelectNextOrFirstClip();
            }
        }

        /// <summary>
        /// Public, so other code can also raise FrameTimeChanged; the null check skips raising when
        /// there are no subscribers.
        /// </summary>
        public void OnFrameTimeChanged(EventArgs e)
        {
            if (this.FrameTimeChanged != null)
            {
                this.FrameTimeChanged(this, e);
            }
        }

        private void PredMedia()
        {
            if (this.MediaBinSource != null)
            {
                this.MediaBinSource.SelectPredOrFirstClip();
            }
        }

        /// <summary>
        /// Assigning ApplicationMainForm through its setter rather than the field also unsubscribes
        /// the Activated and Deactivate handlers.
        /// </summary>
        private void PrvDispose()
        {
            this.DeinstallHotkeys();
            this.FrameTimeChanged = null;
            this.MediaBinSource = null;
            this.MediaPlayback = null;
            this.MediaProperty = null;
            this.ApplicationMainForm = null;
        }

        private void StartPlayback()
        {
            if (this.MediaPlayback != null)
            {
                this.MediaPlayback.Play();
            }
        }

        private void StopPlayback()
        {
            if (this.MediaPlayback != null)
            {
                this.MediaPlayback.Stop();
            }
        }

        private void TogglePlayback()
        {
            if (this.MediaPlayback != null)
            {
                this.MediaPlayback.TogglePlayback();
            }
        }

        /// <summary>
        /// A null result removes the hook and any control installs it, so hotkeys are held only
        /// while that call finds a foreground control.
        /// </summary>
        private void UpdateFormActivation()
        {
            Control foregroundControl = Medulla.GetForegroundControl(true);
            if (foregroundControl == null)
            {
                this.DeinstallHotkeys();
            }
            else
            {
                this.InstallHotkeys();
            }
        }

        private bool Activated
        {
            get
            {
                return (this.Hook != null);
            }
        }

        [DefaultValue(typeof(Form), "null"), Category("Linking")]
        public Form ApplicationMainForm
        {
            get
            {
                return this.mApplicationMainForm;
            }
            // Handlers move from the old form to the new one, and the equality check stops an
            // unchanged assignment from adding a second pair. Changing the form does not update
            // the hook by itself; that waits for the next activation event or EndInit.
            set
            {
                if (this.mApplicationMainForm != value)
                {
                    if (this.mApplicationMainForm != null)
                    {
                        this.mApplicationMainForm.Activated -= new EventHandler(this.mApplicationMainForm_Activated);
                        this.mApplicationMainForm.Deactivate -= new EventHandler(this.mApplicationMainForm_Deactivate);
                    }
                    this.mApplicationMainForm = value;
                    if (this.mApplicationMainForm != null)
                    {
                        this.mApplicationMainForm.Activated += new EventHandler(this.mApplicationMainForm_Activated);
                        this.mApplicationMainForm.Deactivate += new EventHandler(this.mApplicationMainForm_Deactivate);
                    }
                }
            }
        }

        /// <summary>
        /// Plain field assignment: changing this link while a hook is installed does not
        /// re-register the track keys.
        /// </summary>
        [DefaultValue(typeof(MediaBinComponent), "null"), Category("Linking")]
        public MediaBinComponent MediaBinSource
        {
            get
            {
                return this.mMediaBinSource;
            }
            set
            {
                this.mMediaBinSource = value;
            }
        }

        /// <summary>
        /// Changing this link while installed does not re-register the playback keys.
        /// </summary>
        [Category("Linking"), DefaultValue(typeof(MediaPlaybackComponent), "null")]
        public MediaPlaybackComponent MediaPlayback
        {
            get
            {
                return this.mMediaPlayback;
            }
            set
            {
                this.mMediaPlayback = value;
            }
        }

        /// <summary>
        /// Changing this link while installed does not re-register the numpad frame keys.
        /// </summary>
        [Category("Linking"), DefaultValue(typeof(MediaPropertyComponent), "null")]
        public MediaPropertyComponent MediaProperty
        {
            get
            {
                return this.mMediaProperty;
            }
            set
            {
                this.mMediaProperty = value;
            }
        }

        /// <summary>
        /// Raised by both frame-step hotkeys and by any caller of OnFrameTimeChanged.
        /// </summary>
        public event System.EventHandler FrameTimeChanged;

    }
}

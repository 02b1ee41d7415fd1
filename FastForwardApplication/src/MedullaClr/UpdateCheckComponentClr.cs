using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace melveLia.MedullaClr
{
    /// <summary>
    /// Looks for a newer version of the program: reads the version text from <see cref="DownloadPath"/>, compares it
    /// with the program's version, tells the user and offers the version history and the setup.
    /// The server part of the addresses can be pointed elsewhere (<see cref="UpdateServer"/>).
    /// </summary>
    public class UpdateCheckComponentClr : Component, ISupportInitialize
    {
        /// <summary>
        /// Replaces the scheme and host of the addresses (e.g. "http://127.0.0.1:8000"): the program's option
        /// --update-server=URL, else the application setting "UpdateServer"; empty: the addresses as they are.
        /// </summary>
        public static string UpdateServer;

        private SynchronizationContext mContext;

        public UpdateCheckComponentClr()
        {
        }

        public UpdateCheckComponentClr(IContainer container)
        {
            container.Add(this);
        }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Address of the text holding the latest version ("1.0.1.0").</summary>
        [Category("Update")]
        public string DownloadPath { get; set; }

        /// <summary>Address of the page listing what changed.</summary>
        [Category("Update")]
        public string HistoryPath { get; set; }

        [Category("Update")]
        public string Setup32bitPath { get; set; }

        [Category("Update")]
        public string Setup64bitPath { get; set; }

        /// <summary>The latest version the server named (null until a check has read it).</summary>
        [Browsable(false)]
        public Version LatestVersion { get; private set; }

        /// <summary>Why the last check failed (null if it did not).</summary>
        [Browsable(false)]
        public string LastError { get; private set; }

        /// <summary>True while a check runs.</summary>
        [Browsable(false)]
        public bool Checking { get; private set; }

        /// <summary>True if the last check found a newer version.</summary>
        [Browsable(false)]
        public bool UpdateAvailable
        {
            // No version read means no update. Undefined version parts rank below zero, so a
            // server "1.0.1" is older than a program 1.0.1.0.
            get { return LatestVersion != null && LatestVersion > ProgramVersion; }
        }

        /// <summary>The version of the program.</summary>
        public static Version ProgramVersion
        {
            // GetEntryAssembly can be null, for example when called from unmanaged code; the
            // fallback is this assembly.
            get { return (Assembly.GetEntryAssembly() ?? typeof(UpdateCheckComponentClr).Assembly).GetName().Version; }
        }

        /// <summary>An address with the server part replaced by <see cref="UpdateServer"/> (or the application setting).</summary>
        public static string ResolveAddress(string address)
        {
            string server = UpdateServer;
            if (String.IsNullOrEmpty(server))
            {
                // An unreadable configuration counts as no setting.
                try { server = ConfigurationManager.AppSettings["UpdateServer"]; }
                catch (ConfigurationException) { server = null; }
            }
            if (String.IsNullOrEmpty(server) || String.IsNullOrEmpty(address))
            {
                return address;
            }
            // A relative address throws here. Only the path and query are kept: server "S/" with
            // "/app/v.txt?x=1" gives "S/app/v.txt?x=1".
            Uri uri = new Uri(address);
            return server.TrimEnd('/') + uri.PathAndQuery;
        }

        /// <summary>Checks in the background; tells the user only about a newer version.</summary>
        public void Start()
        {
            Start(false);
        }

        /// <summary>Checks in the background; verbose: also tells that the program is up to date, or why the check failed.</summary>
        public void Start(bool verbose)
        {
            // Checking blocks a second check. It is set here on the caller's thread and cleared
            // only in Finish.
            if (Checking || DesignMode || String.IsNullOrEmpty(DownloadPath))
            {
                return;
            }
            Checking = true;
            // Captured on the caller's thread, so Finish, which sets properties and shows message
            // boxes, is posted back there.
            mContext = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
            // The address is resolved before the thread starts, so the thread reads no static
            // setting.
            string address = ResolveAddress(DownloadPath);
            Thread thread = new Thread(() =>
            {
                string text = null, error = null;
                try
                {
                    using (WebClient client = new WebClient())
                    {
                        text = client.DownloadString(address);
                    }
                }
                catch (Exception ex)
                {
                    // Every exception becomes message text; one escaping the thread would end the
                    // process.
                    error = ex.Message;
                }
                mContext.Post(state => Finish(text, error, verbose), null);
            });
            // A background thread does not keep the process alive.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>The version named first in a version text ("1.0.1.0", "version=1.0.1").</summary>
        public static Version ParseVersion(string text)
        {
            // Example: "version=1.0.1" splits into "version" and "1.0.1", and the first token with
            // an inner dot that parses is taken. Tokens starting with a dot, or with none, are
            // skipped.
            foreach (string token in (text ?? "").Split(new char[] { ' ', '\t', '\r', '\n', '=', ':', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Version version;
                if (token.IndexOf('.') > 0 && Version.TryParse(token, out version))
                {
                    return version;
                }
            }
            return null;
        }

        private void Finish(string text, string error, bool verbose)
        {
            Checking = false;
            LastError = error;
            // A failed check resets LatestVersion, so UpdateAvailable turns false.
            LatestVersion = error == null ? ParseVersion(text) : null;
            if (error == null && LatestVersion == null)
            {
                // A reply with no version is treated as a failed check.
                LastError = error = "The update server sent no version.";
            }
            string title = "Update";
            if (error != null)
            {
                Medulla.VerboseWriteLine("UpdateCheck: " + error);
                if (verbose)
                {
                    MessageBox.Show("The update check failed: " + error, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else if (UpdateAvailable)
            {
                if (MessageBox.Show(String.Format("A new version {0} is available (this is version {1}).\n\nShow what is new?", LatestVersion, ProgramVersion),
                        title, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    OpenAddress(HistoryPath);
                }
                if (MessageBox.Show("Download the setup of the new version now?", title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The operating system's bitness picks the setup, not the process's.
                    OpenAddress(Environment.Is64BitOperatingSystem ? Setup64bitPath : Setup32bitPath);
                }
            }
            else if (verbose)
            {
                MessageBox.Show(String.Format("This version ({0}) is up to date.", ProgramVersion), title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void OpenAddress(string address)
        {
            address = ResolveAddress(address);
            try
            {
                // Shell execute opens the address with its default handler.
                Process.Start(new ProcessStartInfo(address) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                // Shows the address, so the user can open it by hand.
                MessageBox.Show(ex.Message + "\n\n" + address, "Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}

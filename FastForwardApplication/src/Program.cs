using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FastForwardApplication
{
    /// <summary>The program's start.</summary>
    public static class Program
    {
        /// <summary>
        /// Opens the main window. The files named on the command line are imported when it opens (start-up media);
        /// the option --update-server=URL points the update check at another server (e.g. http://127.0.0.1:8000).
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(CreateMainForm(args));
        }

        /// <summary>Takes the options from the command line and creates the main window.</summary>
        public static FormFastForwardApplication CreateMainForm(string[] args)
        {
            // no language set (e.g. LANG unset): the texts are English, not the string tables' "?n?" placeholders
            if (String.IsNullOrEmpty(System.Globalization.CultureInfo.CurrentUICulture.Name))
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
            }
            // the UI language: -language xx, -disable-language xx, or the Culture value in the registry
            melveLia.pSystemClr.Localize.ApplyCulture();
            const string updateServerOption = "--update-server=";
            List<string> files = new List<string>();
            // A null args array is treated as no arguments.
            args = args ?? new string[0];
            for (int i = 0; i < args.Length; i++)
            {
                string arg = args[i];
                // ApplyCulture reads these options itself. Skipping the following value keeps the
                // language code from being taken as a file.
                if (arg == "-language" || arg == "-disable-language")
                {
                    i++;
                }
                else if (arg.StartsWith(updateServerOption, StringComparison.Ordinal))
                {
                    melveLia.MedullaClr.UpdateCheckComponentClr.UpdateServer = arg.Substring(updateServerOption.Length);
                }
                else
                {
                    files.Add(arg);
                }
            }
            // Everything that is not an option is passed on as start-up media. It is set before
            // the main window is created.
            melveLia.MedullaClr.MediaClr.Krypton.RibbonMediaTranscodeUIGrearComponent.CommandLineArgs = files.ToArray();
            return new FormFastForwardApplication();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.pApplication;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    /// <summary>
    /// The activation dialog: shows the licence state and passes a serial number to the product activation
    /// (<see cref="IProductActivaten"/>) that the application service holds.
    /// </summary>
    public class FormUnlock : Form
    {
        /// <summary>The product name used for an offline activation.</summary>
        public static string OfflineProductName { get; set; }

        /// <summary>True: the product can be activated offline.</summary>
        public static bool OfflineSupported { get; set; }

        /// <summary>The product activation registered in the application service, or null.</summary>
        public static IProductActivaten ProductActivationOf(ApplicationServiceComponent applicationService)
        {
            // With no service or no application there is no activation, and the product counts as
            // a tryout.
            if (applicationService == null || applicationService.Application == null)
            {
                return null;
            }
            return applicationService.GetApplicationObject(typeof(IProductActivaten)) as IProductActivaten;
        }

        /// <summary>How the product is licensed (a tryout without a product activation).</summary>
        public static LicenseKind LicensedAs(ApplicationServiceComponent applicationService)
        {
            IProductActivaten activation = ProductActivationOf(applicationService);
            return activation != null ? activation.LicensedAs : LicenseKind.Tryout;
        }

        /// <summary>True if the product is licensed (more than a tryout).</summary>
        public static bool IsUnlocked(ApplicationServiceComponent applicationService)
        {
            return LicensedAs(applicationService) != LicenseKind.Tryout;
        }

        private readonly ApplicationServiceComponent mApplicationService;
        private readonly Label stateLabel = new Label();
        private readonly TextBox serialTextBox = new TextBox();
        private readonly Button activateButton = new Button();
        private readonly Button closeButton = new Button();
        private readonly Label resultLabel = new Label();

        public FormUnlock(ApplicationServiceComponent applicationService)
        {
            mApplicationService = applicationService;

            // A null OfflineProductName adds nothing, as C# concatenates null as an empty string.
            Text = FastForwardApplication.Localize.Standard_Activate_854533BE3CA24510A6D7A54F3ACCB232 + " " + OfflineProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 170);

            stateLabel.SetBounds(12, 12, 396, 20);
            Label serialLabel = new Label { Text = "Serial number:", AutoSize = true, Location = new Point(12, 44) };
            serialTextBox.SetBounds(110, 40, 298, 22);
            serialTextBox.Name = "serialTextBox";
            resultLabel.SetBounds(12, 72, 396, 50);
            resultLabel.Name = "resultLabel";
            activateButton.SetBounds(226, 132, 88, 26);
            activateButton.Text = FastForwardApplication.Localize.Standard_Activate_854533BE3CA24510A6D7A54F3ACCB232;
            activateButton.Name = "activateButton";
            activateButton.Click += activateButton_Click;
            closeButton.SetBounds(320, 132, 88, 26);
            closeButton.Text = FastForwardApplication.Localize.Button_Cancel_689B830B3168400789A26FCD30F786E5;
            // The activate button has no DialogResult, so the dialog stays open to show the
            // result; Esc and this button close it.
            closeButton.DialogResult = DialogResult.Cancel;
            CancelButton = closeButton;
            AcceptButton = activateButton;
            Controls.AddRange(new Control[] { stateLabel, serialLabel, serialTextBox, resultLabel, activateButton, closeButton });
            UpdateState();
        }

        private void UpdateState()
        {
            stateLabel.Text = "Licensed as: " + LicensedAs(mApplicationService);
            // Without an activation there is nothing to pass a serial to, so the button is
            // disabled.
            activateButton.Enabled = ProductActivationOf(mApplicationService) != null;
        }

        /// <summary>Passes the serial number to the product activation; true if it unlocked the product.</summary>
        public bool Activate(string serial)
        {
            IProductActivaten activation = ProductActivationOf(mApplicationService);
            // AddSerial is not called when there is no activation, and the result is false.
            bool ok = activation != null && activation.AddSerial(serial);
            resultLabel.Text = ok ? "The product is activated." :
                "The activation was refused. The program stays a tryout version." +
                (activation is PAV2ServiceComponentClr.ProductActivation result && !String.IsNullOrEmpty(result.LastRefusal) ? "\n" + result.LastRefusal : "");
            // The licence state may have changed, so the label and button are refreshed after
            // every attempt.
            UpdateState();
            return ok;
        }

        private void activateButton_Click(object sender, EventArgs e)
        {
            // Leading and trailing white space is cut so that it is not sent as part of the
            // serial.
            Activate(serialTextBox.Text.Trim());
        }
    }

    /// <summary>The about box: product, version and licence state.</summary>
    public class FormAbout : Form
    {
        private static Assembly ProductAssembly
        {
            // GetEntryAssembly can be null, for example when a native host loads the code, so this
            // assembly is used in its place.
            get { return Assembly.GetEntryAssembly() ?? typeof(FormAbout).Assembly; }
        }

        /// <summary>The title of the program (its assembly title, else the file name).</summary>
        public static string AssemblyTitle
        {
            get
            {
                object[] attributes = ProductAssembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0 && !String.IsNullOrEmpty(((AssemblyTitleAttribute)attributes[0]).Title))
                {
                    return ((AssemblyTitleAttribute)attributes[0]).Title;
                }
                // CodeBase is a URI; only its file name without extension is used.
                return System.IO.Path.GetFileNameWithoutExtension(ProductAssembly.CodeBase);
            }
        }

        public FormAbout(ApplicationServiceComponent applicationService)
        {
            Text = "About " + AssemblyTitle;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 130);
            object[] copyright = ProductAssembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            Label label = new Label();
            label.SetBounds(12, 12, 336, 76);
            label.Text = AssemblyTitle + "\nVersion " + ProductAssembly.GetName().Version +
                (copyright.Length > 0 ? "\n" + ((AssemblyCopyrightAttribute)copyright[0]).Copyright : "") +
                "\nLicensed as: " + FormUnlock.LicensedAs(applicationService);
            Button okButton = new Button { Text = FastForwardApplication.Localize.Standard_OK_4B30E11389C74079AD88185F4EF21BAC, DialogResult = DialogResult.OK };
            okButton.SetBounds(260, 96, 88, 26);
            AcceptButton = okButton;
            // OK is both the accept and the cancel button, so Enter and Esc both close the box.
            CancelButton = okButton;
            Controls.AddRange(new Control[] { label, okButton });
        }
    }

    /// <summary>Edits the target clip properties (frame rate of the result) of the clips the project gear edits.</summary>
    public class FormTargetClipProperties : Form
    {
        private readonly ComboBox timeBaseComboBox = new ComboBox();
        private readonly ComboBox rateComboBox = new ComboBox();
        private readonly Button okButton = new Button();
        private readonly Button cancelButton = new Button();
        private MediaProjectGearComponent mProjectGear;

        /// <summary>
        /// TimeBaseModes and TimeBaseTexts are parallel: the combo shows TimeBaseTexts and its
        /// index is read back through TimeBaseModes, so both must keep the same order and length.
        /// </summary>
        private static readonly TargetClipTimeBaseMode[] TimeBaseModes = new TargetClipTimeBaseMode[] {
            TargetClipTimeBaseMode.Original, TargetClipTimeBaseMode.AutoAdjust, TargetClipTimeBaseMode.AutoPalNtsc, TargetClipTimeBaseMode.Custom };
        private static readonly string[] TimeBaseTexts = new string[] {
            "Original frame rate", "Automatic (original, adjusted to the speed)", "PAL / NTSC", "Custom frame rate" };

        public FormTargetClipProperties()
        {
            Text = FastForwardApplication.Localize.Title_TargetClipSettings_3CA02120D5B94C9A832DCA206B5C8EDA;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 120);

            Label timeBaseLabel = new Label { Text = "Time base:", AutoSize = true, Location = new Point(12, 16) };
            timeBaseComboBox.SetBounds(110, 12, 258, 22);
            timeBaseComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            timeBaseComboBox.Name = "timeBaseComboBox";
            timeBaseComboBox.Items.AddRange(TimeBaseTexts);
            // A rate can be chosen only for the Custom time base.
            timeBaseComboBox.SelectedIndexChanged += (sender, e) => rateComboBox.Enabled = SelectedTimeBase == TargetClipTimeBaseMode.Custom;
            Label rateLabel = new Label { Text = FastForwardApplication.Localize.Status_Rate_1E374B277DB2444DAB1D7D603B22F9A1 + ":", AutoSize = true, Location = new Point(12, 48) };
            rateComboBox.SetBounds(110, 44, 258, 22);
            rateComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            rateComboBox.Name = "rateComboBox";
            foreach (Rational rate in TargetClipProperties.StdVideoRates)
            {
                rateComboBox.Items.Add(String.Format("{0:0.###} {1}", rate.Rate, FastForwardApplication.Localize.Unit_ShortFps_230AB11961204AB98A3C794A47E61755));
            }
            okButton.SetBounds(186, 84, 88, 26);
            okButton.Text = FastForwardApplication.Localize.Standard_OK_4B30E11389C74079AD88185F4EF21BAC;
            okButton.Name = "okButton";
            okButton.Click += okButton_Click;
            cancelButton.SetBounds(280, 84, 88, 26);
            cancelButton.Text = FastForwardApplication.Localize.Button_Cancel_689B830B3168400789A26FCD30F786E5;
            cancelButton.DialogResult = DialogResult.Cancel;
            AcceptButton = okButton;
            CancelButton = cancelButton;
            Controls.AddRange(new Control[] { timeBaseLabel, timeBaseComboBox, rateLabel, rateComboBox, okButton, cancelButton });
        }

        /// <summary>The project gear whose editing clips get the properties.</summary>
        public MediaProjectGearComponent ProjectGear
        {
            get { return mProjectGear; }
            set
            {
                // Setting the gear reloads the controls; until then both combos stay unselected.
                mProjectGear = value;
                LoadValues();
            }
        }

        private TargetClipTimeBaseMode SelectedTimeBase
        {
            // The combo index selects from TimeBaseModes, so with no selection (-1) this reads as
            // Original, and ApplyValues then writes Original.
            get { return timeBaseComboBox.SelectedIndex >= 0 ? TimeBaseModes[timeBaseComboBox.SelectedIndex] : TargetClipTimeBaseMode.Original; }
        }

        private void LoadValues()
        {
            TargetClipProperties defaults = new TargetClipProperties(0);
            TargetClipTimeBaseMode timeBase = defaults.VideoTimeBase;
            Rational rate = defaults.VideoRate;
            if (mProjectGear != null)
            {
                object[] timeBases = mProjectGear.GetEditingTargetClipPropertyValue("VideoTimeBase");
                object[] rates = mProjectGear.GetEditingTargetClipPropertyValue("VideoRate");
                // Only the first value of each property is used; an empty array keeps the default
                // from TargetClipProperties(0).
                if (timeBases.Length > 0) timeBase = (TargetClipTimeBaseMode)timeBases[0];
                if (rates.Length > 0) rate = (Rational)rates[0];
            }
            // A time base missing from TimeBaseModes gives -1, which clears the selection;
            // SelectedTimeBase then reports Original.
            timeBaseComboBox.SelectedIndex = Array.IndexOf(TimeBaseModes, timeBase);
            int rateIndex = TargetClipProperties.FindRateIndexOf(TargetClipProperties.StdVideoRates, rate, 0.001);
            // A rate more than 0.001 away from every standard rate falls back to index 2, so
            // StdVideoRates needs at least three entries.
            rateComboBox.SelectedIndex = rateIndex >= 0 ? rateIndex : 2;
            // Set here as well because the SelectedIndexChanged handler runs only when the index
            // really changes.
            rateComboBox.Enabled = timeBase == TargetClipTimeBaseMode.Custom;
        }

        /// <summary>Gives the chosen values to the editing clips of the project gear.</summary>
        public void ApplyValues()
        {
            // Without a gear OK only closes the dialog.
            if (mProjectGear == null)
            {
                return;
            }
            List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>();
            values.Add(new KeyValuePair<string, object>("VideoTimeBase", SelectedTimeBase));
            // VideoRate is sent only for Custom, so the other modes leave the clips' rate as it
            // was. The combo index maps straight into StdVideoRates because the items were added
            // in that order.
            if (SelectedTimeBase == TargetClipTimeBaseMode.Custom && rateComboBox.SelectedIndex >= 0)
            {
                values.Add(new KeyValuePair<string, object>("VideoRate", TargetClipProperties.StdVideoRates[rateComboBox.SelectedIndex]));
            }
            mProjectGear.SetEditingTargetClipPropertyValues(values);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Applied before DialogResult is set, since setting it closes a modal dialog.
            ApplyValues();
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>The progress form of a transcoding, with extra lines the transcoder fills (by key).</summary>
    public class FormTranscode : MediaTranscodeProgressComponent.DefaultProgressForm
    {
        public enum DataType
        {
            First,
            Second,
        }

        /// <summary>A line of the form: a label and the value the transcoder gives for the key.</summary>
        public class DisplayItem
        {
            public DisplayItem(Guid key, DataType type, string label)
            {
                Key = key;
                Type = type;
                Label = label;
            }

            public Guid Key { get; private set; }
            public DataType Type { get; private set; }
            public string Label { get; private set; }
        }

        private readonly DisplayItem[] mItems;

        /// <summary>
        /// The base form gets the labels in the order of items, so valueLabels[i] stays in step
        /// with mItems[i].
        /// </summary>
        public FormTranscode(DisplayItem[] items) : base(Array.ConvertAll(items, item => item.Label))
        {
            mItems = items;
            cancelButton.Text = FastForwardApplication.Localize.Button_Cancel_689B830B3168400789A26FCD30F786E5;
        }

        public override void UpdateProgress(MediaTranscodeServiceComponent service)
        {
            base.UpdateProgress(service);
            // The base progress still updates on a null service; only the extra lines are skipped.
            for (int i = 0; service != null && i < mItems.Length; i++)
            {
                object value = service.GetTranscoderExtraObject(mItems[i].Key);
                // A null value keeps the text the line showed last.
                if (value != null)
                {
                    valueLabels[i].Text = value.ToString();
                }
            }
        }
    }
}

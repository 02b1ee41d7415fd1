/*
 * Shows labelled information rows in a two-column table control. An abstract base builds the table
 * and keeps per-key maps of name and value labels. Two subclasses fill it: one from a linked media
 * property, the other from a linked export bin service and transcode service. Each subclass adds
 * its rows once in its constructor and subscribes its linked components' change events to the
 * shared Changed handler. That handler re-runs the subclass's UpdateTable, which rewrites the
 * value labels from the current state. EndInit triggers the same refresh once the designer has set
 * the links.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.pSystemClr.ContainerClr;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    /// <summary>A table of name/value rows (the base of the information tables).</summary>
    public abstract class InfoTableControl : Control, ISupportInitialize
    {
        /// <summary>
        /// The two-column table has names in an auto-sized left column and values in a right column
        /// that takes the remaining width. It is docked at the top and auto-sizes, so the control's
        /// height follows its rows.
        /// </summary>
        private readonly TableLayoutPanel table = new TableLayoutPanel();
        /// <summary>
        /// Value labels by row key. SetRow and OnLayout work on these, and SetRow throws
        /// KeyNotFoundException for a key that was never added.
        /// </summary>
        private readonly Dictionary<string, Label> mValues = new Dictionary<string, Label>();
        /// <summary>
        /// Name labels by row key. They are used together with mValues only to show or hide a whole
        /// row.
        /// </summary>
        private readonly Dictionary<string, Label> mNames = new Dictionary<string, Label>();

        /// <summary>
        /// The colours are chosen by each subclass and applied to every label AddRow creates.
        /// </summary>
        private readonly Color mNameColor, mValueColor;

        protected InfoTableControl(Color nameColor, Color valueColor)
        {
            mNameColor = nameColor;
            mValueColor = valueColor;
            table.Dock = DockStyle.Top;
            table.AutoSize = true;
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.BackColor = Color.Transparent;
            Controls.Add(table);
            // Allows a Transparent BackColor, which matches the table's transparent background.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            AutoSize = true;
        }

        public void BeginInit() { }
        /// <summary>
        /// EndInit fills the rows once the designer has set the linked components. BeginInit needs
        /// no work.
        /// </summary>
        public void EndInit() { UpdateTable(); }

        /// <summary>Adds a row (once); its value label is named "value" + key.</summary>
        protected void AddRow(string key, string name)
        {
            Label nameLabel = new Label { Text = name + ":", AutoSize = true, ForeColor = mNameColor, Margin = new Padding(2) };
            // A value starts as "-", the same text SetRow shows for a missing value.
            Label valueLabel = new Label { Text = "-", AutoSize = true, ForeColor = mValueColor, Margin = new Padding(2), Name = "value" + key };
            // Each row holds two controls, so the next row index follows from the control count.
            // With 2 rows (4 controls) RowCount becomes 3, and the new labels go into row index 2.
            table.RowCount = table.Controls.Count / 2 + 1;
            table.Controls.Add(nameLabel, 0, table.RowCount - 1);
            table.Controls.Add(valueLabel, 1, table.RowCount - 1);
            // A repeated key adds another row while the maps keep only the newer labels, so SetRow
            // and SetRowVisible then reach only that row.
            mNames[key] = nameLabel;
            mValues[key] = valueLabel;
        }

        protected void SetRow(string key, string value)
        {
            // Null or empty text shows "-", so an unknown or offline value never leaves an empty
            // cell.
            mValues[key].Text = String.IsNullOrEmpty(value) ? "-" : value;
        }

        protected void SetRowVisible(string key, bool visible)
        {
            // Both labels of the row are hidden or shown together.
            mValues[key].Visible = mNames[key].Visible = visible;
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            // The size comes from the table, with the control's own Padding added around it. For
            // example, a 200×80 table with Padding 4 on each side gives 208×88.
            Size size = table.GetPreferredSize(proposedSize);
            return new Size(size.Width + Padding.Horizontal, size.Height + Padding.Vertical);
        }

        /// <summary>A value wider than its column wraps onto more lines.</summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // The first layout pass fixes the name column's width. Each value label is then capped
            // to the rest of the row minus its margins, and the second pass lets wrapped labels
            // grow taller. A 300 px table with a 90 px name column and 2 px margins caps values at
            // 300 − 90 − 4 = 206 px. Math.Max keeps the cap at 1 or more, and the zero height
            // leaves the height free.
            int names = table.GetColumnWidths()[0];
            foreach (Label value in mValues.Values) value.MaximumSize = new Size(Math.Max(1, table.ClientSize.Width - names - value.Margin.Horizontal), 0);
            base.OnLayout(e);
        }

        /// <summary>
        /// Subclasses rewrite their value labels here from their linked components. It runs from
        /// their constructor, from EndInit, from the link setters and from Changed.
        /// </summary>
        protected abstract void UpdateTable();

        protected void Changed(object sender, EventArgs e)
        {
            // Handlers stay attached to the linked components until a link property changes, so
            // events can still arrive after disposal; those are dropped.
            if (IsDisposed) return;
            UpdateTable();
        }
    }

    /// <summary>Shows the file, video and audio information of the media of a media property.</summary>
    public class MediaInfoTableControl : InfoTableControl
    {
        private MediaPropertyComponent mMediaProperty;
        /// <summary>
        /// Backing flags for the visibility properties; each setter also applies the change to its
        /// row at once.
        /// </summary>
        private bool mVideoCodecVisible = true, mAudioCodecVisible = true, mAudioFormatVisible = true;

        public MediaInfoTableControl() : base(Color.DimGray, SystemColors.ControlText)
        {
            // Rows appear top to bottom in this order. The UpdateTable call below fills them all
            // with "-", since no media property is linked yet.
            AddRow("File", FastForwardApplication.Localize.Standard_File_0C425A44CFE648869E04074431CCF19E);
            AddRow("VideoFormat", "Format");
            AddRow("VideoPixel", "Pixel");
            AddRow("VideoRate", FastForwardApplication.Localize.Status_Rate_1E374B277DB2444DAB1D7D603B22F9A1);
            AddRow("VideoCodec", "Codec");
            AddRow("Duration", FastForwardApplication.Localize.Standard_Duration_7B3E9B1EF8BE4F6CA095EF92397CD918);
            AddRow("FieldOrder", "Field order");
            AddRow("Range", Localize.Status_Range_2B65AA649A0C40B78336AC0E73AB6C3E);
            AddRow("AudioCodec", "Audio codec");
            AddRow("AudioFormat", "Audio format");
            UpdateTable();
        }

        [Category("Linking")]
        public MediaPropertyComponent MediaProperty
        {
            get { return mMediaProperty; }
            set
            {
                // Setting the same component again does nothing. Otherwise every handler moves
                // from the old component to the new one, so a former link no longer refreshes this
                // table, and the table refreshes at once.
                if (mMediaProperty != value)
                {
                    if (mMediaProperty != null)
                    {
                        mMediaProperty.MediaChanged -= Changed;
                        mMediaProperty.OnlineChanged -= Changed;
                        mMediaProperty.VideoTextChanged -= Changed;
                        mMediaProperty.AudioTextChanged -= Changed;
                        mMediaProperty.VideoFormatTextChanged -= Changed;
                        mMediaProperty.VideoRateTextChanged -= Changed;
                        mMediaProperty.MediaDurationTextChanged -= Changed;
                        mMediaProperty.MediaRangeTextChanged -= Changed;
                    }
                    mMediaProperty = value;
                    if (mMediaProperty != null)
                    {
                        mMediaProperty.MediaChanged += Changed;
                        mMediaProperty.OnlineChanged += Changed;
                        mMediaProperty.VideoTextChanged += Changed;
                        mMediaProperty.AudioTextChanged += Changed;
                        mMediaProperty.VideoFormatTextChanged += Changed;
                        mMediaProperty.VideoRateTextChanged += Changed;
                        mMediaProperty.MediaDurationTextChanged += Changed;
                        mMediaProperty.MediaRangeTextChanged += Changed;
                    }
                    UpdateTable();
                }
            }
        }

        [Category("Appearance")]
        public bool VideoCodecVisible
        {
            get { return mVideoCodecVisible; }
            set { mVideoCodecVisible = value; SetRowVisible("VideoCodec", value); }
        }

        [Category("Appearance")]
        public bool AudioCodecVisible
        {
            get { return mAudioCodecVisible; }
            set { mAudioCodecVisible = value; SetRowVisible("AudioCodec", value); }
        }

        [Category("Appearance")]
        public bool AudioFormatVisible
        {
            get { return mAudioFormatVisible; }
            set { mAudioFormatVisible = value; SetRowVisible("AudioFormat", value); }
        }

        protected override void UpdateTable()
        {
            MediaPropertyComponent p = mMediaProperty;
            // Without a linked property, or while it is offline, every row gets null and so shows
            // "-".
            bool online = p != null && p.Online;
            // Only the file name of the media path is shown; for example, a path ending in
            // \clips\take1.mov shows take1.mov.
            string file = online && p.Media != null ? Path.GetFileName(p.Media.Path) : null;
            SetRow("File", file);
            SetRow("VideoFormat", online ? p.VideoFormatText : null);
            SetRow("VideoPixel", online ? p.VideoPixelText : null);
            SetRow("VideoRate", online ? p.VideoRateText : null);
            SetRow("VideoCodec", online ? p.VideoCodecText : null);
            SetRow("Duration", online ? p.MediaDurationText : null);
            SetRow("FieldOrder", online ? p.VideoFieldOrderText : null);
            // Removing the label and ": " leaves only the range, since the row's own name label
            // already shows it. The status bar, by contrast, shows the full text.
            SetRow("Range", online ? p.MediaRangeText?.Replace(Localize.Status_Range_2B65AA649A0C40B78336AC0E73AB6C3E + ": ", "") : null); // the text begins with its label
            SetRow("AudioCodec", online ? p.AudioCodecText : null);
            SetRow("AudioFormat", online ? p.AudioFormatText : null);
        }
    }

    /// <summary>The export summary: clips to export, container, quality, target folder and the exported files.</summary>
    public class MediaExportInfoTableControl : InfoTableControl
    {
        /// <summary>
        /// Linked services; either may be null. Clips and Exported come from the bin service, the
        /// other rows from the transcode service.
        /// </summary>
        private MediaExportBinServiceComponent mMediaExportBinService;
        private MediaTranscodeServiceComponent mMediaTranscodeService;

        public MediaExportInfoTableControl() : base(Color.Silver, Color.White)
        {
            AddRow("Clips", "Clips to export");
            AddRow("Container", "Format");
            AddRow("Quality", FastForwardApplication.Localize.Status_CompressionQuality_0018FCD7DC7240CA84E6FDB42B2274CF);
            AddRow("Target", "Export to");
            AddRow("Exported", "Exported");
            AddRow("Status", "Status");
            UpdateTable();
        }

        [Category("Linking")]
        public MediaExportBinServiceComponent MediaExportBinService
        {
            get { return mMediaExportBinService; }
            set
            {
                // Handlers move from the old bin service to the new one, and the counts refresh at
                // once.
                if (mMediaExportBinService != value)
                {
                    if (mMediaExportBinService != null)
                    {
                        mMediaExportBinService.SourceClipsChanged -= Changed;
                        mMediaExportBinService.TargetClipsChanged -= Changed;
                        mMediaExportBinService.TranscodeRequiredChanged -= Changed;
                    }
                    mMediaExportBinService = value;
                    if (mMediaExportBinService != null)
                    {
                        mMediaExportBinService.SourceClipsChanged += Changed;
                        mMediaExportBinService.TargetClipsChanged += Changed;
                        mMediaExportBinService.TranscodeRequiredChanged += Changed;
                    }
                    UpdateTable();
                }
            }
        }

        [Category("Linking")]
        public MediaTranscodeServiceComponent MediaTranscodeService
        {
            get { return mMediaTranscodeService; }
            set
            {
                // Besides setting changes, the end of transcoding and the service's target clip
                // changes also refresh the table.
                if (mMediaTranscodeService != value)
                {
                    if (mMediaTranscodeService != null)
                    {
                        mMediaTranscodeService.StatusChanged -= Changed;
                        mMediaTranscodeService.ProfileChanged -= Changed;
                        mMediaTranscodeService.VideoContainerFormatChanged -= Changed;
                        mMediaTranscodeService.TargetPathModeChanged -= Changed;
                        mMediaTranscodeService.TargetDirectoryPathChanged -= Changed;
                        mMediaTranscodeService.TargetClipsChanged -= Changed;
                        mMediaTranscodeService.EndTranscoding -= Changed;
                    }
                    mMediaTranscodeService = value;
                    if (mMediaTranscodeService != null)
                    {
                        mMediaTranscodeService.StatusChanged += Changed;
                        mMediaTranscodeService.ProfileChanged += Changed;
                        mMediaTranscodeService.VideoContainerFormatChanged += Changed;
                        mMediaTranscodeService.TargetPathModeChanged += Changed;
                        mMediaTranscodeService.TargetDirectoryPathChanged += Changed;
                        mMediaTranscodeService.TargetClipsChanged += Changed;
                        mMediaTranscodeService.EndTranscoding += Changed;
                    }
                    UpdateTable();
                }
            }
        }

        private static int CountOf(IMediaClipCollection clips)
        {
            // A missing collection counts as 0, so a linked bin without clips shows "0" rather
            // than "-".
            return clips != null ? clips.Count : 0;
        }

        protected override void UpdateTable()
        {
            MediaExportBinServiceComponent bin = mMediaExportBinService;
            MediaTranscodeServiceComponent service = mMediaTranscodeService;
            // With no bin service, both counts show "-".
            SetRow("Clips", bin != null ? CountOf(bin.SourceClips).ToString() : null);
            SetRow("Exported", bin != null ? CountOf(bin.TargetClips).ToString() : null);
            // Without a transcode service the method stops here. Container, Quality, Target and
            // Status then keep their previous text, which is "-" until a service has been linked.
            if (service == null)
            {
                return;
            }
            // The container row shows SuffixOf's text for the format in upper case.
            SetRow("Container", MediaTranscodeServiceComponent.SuffixOf(service.VideoContainerFormat).ToUpperInvariant());
            SetRow("Quality", MediaTranscodeServiceComponent.EncodeProfileText(service.Profile));
            // In separate-folder mode the row shows that folder's path (an empty path shows "-");
            // otherwise it shows a fixed text for the source's folder.
            SetRow("Target", service.TargetPathMode == MediaTranscodeServiceComponent.TargetPathModeType.ExtraTragetPath
                ? service.TargetDirectoryPath : "Folder of the source");
            // Shows the status enum's member name, for example Running.
            SetRow("Status", service.CurrentStatus.ToString());
        }
    }
}

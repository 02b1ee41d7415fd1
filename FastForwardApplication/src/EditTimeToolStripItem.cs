/*
 * Hosts a TimeEditControl as a Krypton tool strip item so a tool strip can carry it. The item
 * passes its linking properties and the SpeedChanged event straight through to that control. The
 * control is created in the constructor and reached through TimeEdit, and every wrapper member
 * except OnOpening checks it for null before forwarding. When the item opens, the control
 * refreshes its states before the base opening logic runs.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.SDKClr;
using melveLia.MedullaClr.SDKClr.FastForwardClr;

using FastForwardApplication;

namespace FastForwardApplication
{
    public class EditTimeToolStripItem : KryptonToolStripControlHost
    {
        #region Constructor

        /// <summary>
        /// Each item builds its own TimeEditControl and hands it to the base host, which exposes it
        /// as Control.
        /// </summary>
        public EditTimeToolStripItem() : base(new TimeEditControl())
        {
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #endregion

        #region Events

        /// <summary> Fires after the speed has been changed </summary>
        public event EventHandler SpeedChanged
        {
            // Handlers are stored on the control's event, not on this item, and are dropped
            // without error when TimeEdit is null.
            add
            {
                if (TimeEdit != null) { TimeEdit.SpeedChanged += value; }
            }

            remove
            {
                if (TimeEdit != null) { TimeEdit.SpeedChanged -= value; }
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Casts the hosted control, giving null only when the base Control is null.
        /// </summary>
        public TimeEditControl TimeEdit { get { return (TimeEditControl)Control; } }

        [System.ComponentModel.Category("Linking")]
        public FastForwardProjectGearComponentClr FastForwardProjectGear
        {
            get { return (TimeEdit != null) ? TimeEdit.FastForwardProjectGear : null; }

            set { if (TimeEdit != null) TimeEdit.FastForwardProjectGear = value; }
        }
        
        [System.ComponentModel.Category("Linking")]
        public melveLia.MedullaClr.MediaClr.IMediaTimeMapService TimeMapService
        {
            get { return (TimeEdit != null) ? TimeEdit.TimeMapService : null; }

            set { if (TimeEdit != null) TimeEdit.TimeMapService = value; }
        }

        [System.ComponentModel.Category("Linking")]
        public melveLia.MedullaClr.MediaClr.IMediaEditConstSpeedKeyframeService EditConstSpeedKeyframeService
        {
            get { return (TimeEdit != null) ? TimeEdit.EditConstSpeedKeyframeService : null; }

            set { if (TimeEdit != null) TimeEdit.EditConstSpeedKeyframeService = value; }
        }

        /// <summary>
        /// Reports 1.0 when no control is hosted.
        /// </summary>
        public double Speed { get { return (TimeEdit == null) ? 1.0 : TimeEdit.Speed; } }

        #endregion

        #region Protected Methods

        protected override void OnOpening(EventArgs e)
        {
            // Runs before base.OnOpening, so the control's states are refreshed before the item's
            // Opening handlers fire.
            TimeEdit.UpdateControlStates();
            base.OnOpening(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }

        #endregion
    }
}

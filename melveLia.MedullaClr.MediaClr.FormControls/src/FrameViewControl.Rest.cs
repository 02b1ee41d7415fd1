/*
 * Adds a display kind switch and a refresh behaviour enum to FrameViewControl.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics;
#endregion

namespace melveLia.MedullaClr.MediaClr.FormControls
{
    public partial class FrameViewControl
    {
        #region Embedded Types

        /// <summary>
        /// Behavior of the property DisplayFrame: Default only invalidates, Refresh paints the new frame at once.
        /// </summary>
        public enum RefreshBehave {
            Default = 0,
            Refresh = 1,
        }

        #endregion
        #region Control Propterties

        Guid mDisplayType = Guid.Empty ;
        [Browsable(true)]
        [Category("Switches")]
        [DefaultValue(typeof(Guid), "00000000-0000-0000-0000-000000000000")]
        [Description("Kind of display (presenter); Empty -> default display")]
        public Guid DisplayType {
            [DebuggerStepThrough()]
            get{ return this.mDisplayType ; }
            set{
                // Only stores the value; nothing here repaints or switches the presenter.
                this.mDisplayType = value ;
            }
        }

        #endregion
    }
}

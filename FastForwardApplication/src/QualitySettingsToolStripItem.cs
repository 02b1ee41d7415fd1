/*
 * Hosts a QualitySettingsControl inside a Krypton tool-strip item so it can sit in a context menu.
 * The item's linking and text properties pass straight through to that control, and each time the
 * item opens, the control is refreshed first.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using melveLia.MedullaClr.SDKClr.FastForwardClr;

namespace FastForwardApplication
{
	/// <summary>The quality settings of one purpose as an item of a Krypton context menu (twin of WatermarkSettingsToolStripItem).</summary>
	public class QualitySettingsToolStripItem : ComponentFactory.Krypton.Toolkit.KryptonToolStripControlHost
	{
		public QualitySettingsToolStripItem() : base(new QualitySettingsControl())
		{
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		public QualitySettingsControl QualitySettings
		{
			[DebuggerStepThrough]
			get
			{
				// The constructor always hands the base a QualitySettingsControl, so this cast
				// holds.
				return (QualitySettingsControl)this.Control;
			}
		}

		[Category("Linking")]
		public FastForwardProjectGearComponentClr FastForwardProjectGear
		{
			[DebuggerStepThrough]
			get
			{
				if (this.QualitySettings != null)
				{
					return this.QualitySettings.FastForwardProjectGear;
				}
				return null;
			}
			set
			{
				if (this.QualitySettings != null)
				{
					this.QualitySettings.FastForwardProjectGear = value;
				}
			}
		}

		public QualitySettingsControl.PruposeType Prupose
		{
			get { return QualitySettings.Prupose; }
			set { QualitySettings.Prupose = value; }
		}

		public string InfoText
		{
			get { return QualitySettings.InfoText; }
			set { QualitySettings.InfoText = value; }
		}

		protected override void OnOpening(EventArgs e)
		{
			// Refreshes the states, then the layout, then resets the special states, all before
			// base.OnOpening, so the control is current when the base opening logic runs.
			QualitySettings.UpdateControlStates();
			QualitySettings.UpdateLayout();
			QualitySettings.ResetSpecialStates();

			base.OnOpening(e);
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
		}
	}
}

/*
 * Carries a zoom factor and a ModeType with a scroll-and-zoom bar's ZoomChanged event; the
 * timeline ruler component reads only Zoom.
 */
using System;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
  public class ZoomBarEventArgs : EventArgs
  {
    public enum ModeType
    {
      Summertric = 0,
      Begin = 1,
      End = 2,
    }

    public double Zoom;
    public ModeType Mode;

    public ZoomBarEventArgs(double zoom, ModeType mode)
    {
      Zoom = zoom;
      Mode = mode;
    }
  }
}

using System;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
  /// <summary>
  /// A scroll bar with zoom handles: Position is the start of the visible part, Content its length,
  /// End the length of the whole range (all in pixels). A drag of a handle reports a zoom factor.
  /// </summary>
  public interface IScrollAndZoomBar
  {
    event EventHandler PositionChanged;
    event EventHandler<ZoomBarEventArgs> ZoomChanged;

    long Position { get; set; }
    long End { get; set; }
    /// <summary>
    /// Content is a length in the same pixels as End, so Content equal to End shows the whole
    /// range.
    /// </summary>
    long Content { get; set; }
  }
}

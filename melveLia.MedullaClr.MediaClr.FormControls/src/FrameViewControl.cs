#region Using directives

using System;
using System.IO;
using System.Collections;
using System.Diagnostics;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Threading;
using System.Runtime;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Collections.Generic ;

using melveLia.pSystemClr;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Service;

using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.Collections.Specialized;
using Debug = melveLia.pSystemClr.Debug;
#endregion

namespace melveLia.MedullaClr.MediaClr.FormControls
{
    public partial class FrameViewControl : UserControl, ISupportInitialize
    {
        /// <summary>
        /// Compile-time switch: when true, each mouse handler writes its name through
        /// Debug.WriteLine; the next switch does the same for Refresh, Invalidate, OnPaint and the
        /// size and visibility handlers.
        /// </summary>
        static readonly bool DbgPrintMouseEvents = false ;
        static readonly bool DbgPrintGraphics = false ;
        #region Embedded Types

        /// <summary>
        /// Pending state and progress of an asynchronously delivered display frame. The == operator
        /// ignores Progress when neither side is pending, so (false, 0.3) == (false, 1.0) holds.
        /// The DisplayFrameStatus setter therefore raises its event only when Pending flips or,
        /// while pending, when Progress moves.
        /// </summary>
        public struct DisplayFrameStatusType {
            static public bool operator ==(DisplayFrameStatusType a, DisplayFrameStatusType b) {
                return (a.Pending == b.Pending) && (!a.Pending || (a.Progress == b.Progress)) ;
            }
            static public bool operator !=(DisplayFrameStatusType a, DisplayFrameStatusType b) {
                return !(a == b) ;
            }
            /// <summary>
            /// True while the frame's IAsyncProgress still reports pending. Progress is then
            /// cur/max in 0..1, or 1.0 when the progress is not assessable or max is 0 or below.
            /// </summary>
            public bool  Pending ;
            public float Progress ;
            public DisplayFrameStatusType(bool pending, float progress) {
                this.Pending = pending;
                this.Progress = progress;
            }
        }

        /// <summary>
        /// One decoded playback frame with its time code, created by the render thread and kept in
        /// PlayFrames until the trigger thread shows or retires it.
        /// </summary>
        [DebuggerDisplay("Time:{Time}")]
        class PlayFrame : IDisposable {
            public TimeCode TimeCode ;
            public ComObject Frame ;
            /// <summary>
            /// Cleared by the trigger thread once the frame has been handed to a
            /// DisplayFrameChanged listener inside a SuperVidFrame; Dispose then leaves the
            /// ComObject to that wrapper.
            /// </summary>
            public bool ReallyDispose = true;
            public PlayFrame(TimeCode tc, ComObject frame) {
                this.TimeCode = tc;
                this.Frame = frame;
            }
            public double Time {
                get {
                    return this.TimeCode.Time ;
                }
            }
            public void Dispose(){
                if(this.Frame != null && this.ReallyDispose){
                    this.Frame.Dispose();
                }
            }
        }

        /// <summary>
        /// Text shown by OnPaint. As CurrentOverlay it replaces the video and fills the client in
        /// the StyleType colours; as ExtraOverlay it is drawn centred over the frame.
        /// Color.Transparent means fall back: FgColor to the control's ForeColor, BgColor to no
        /// background box. A null Font means the control's Font, and Padding only grows the
        /// background box.
        /// </summary>
        public class Overlay {
            public string Text ;
            public Color  FgColor ;
            public Color  BgColor ;
            public Font Font ;
            public StyleType Style ;
            public Padding Padding ;
            public object Tag ;

            public  Overlay(string text, StyleType style ){
                this.Text = text ;
                this.Style = style ;

                this.FgColor = Color.Transparent;
                this.BgColor = Color.Transparent;
                this.Font = null;
                this.Padding = Padding.Empty;
            }
            public  Overlay(string text ) : this(text,StyleType.Normal){
            }


            public event EventHandler Click;
            /// <summary>
            /// Raises Click and returns whether any handler was attached. FrameViewControl.OnClick
            /// skips its base click event when this returns true, so an overlay with a handler
            /// consumes the click.
            /// </summary>
            internal bool OnClick(EventArgs e)
            {
                if (this.Click != null) this.Click(this, e) ;
                return (this.Click != null) ;
            }
        }
        /// <summary>
        /// Base for pluggable editors driven by the view's Editor* dispatch methods. Enabled gates
        /// the dispatched input callbacks and Visisble gates painting. Every callback is empty here
        /// except the key handling, which gives each editor the play and pause keys unless it
        /// overrides them.
        /// </summary>
        public abstract class EditorBase
        {
            public bool Enabled = true ;
            public bool Visisble = true ;

            public virtual void OnPaint( FrameViewControl view, Graphics g ) {  }
            public virtual void OnMouseDown( FrameViewControl view, EditorMouseEventArgs e ) {  }
            public virtual void OnMouseUp( FrameViewControl view, EditorMouseEventArgs e ) {  }
            public virtual void OnMouseMove( FrameViewControl view, EditorMouseEventArgs e ) {  }
            public virtual void OnMouseDoubleClick( FrameViewControl view, EditorMouseEventArgs e ) {  }
            public virtual void OnMouseWheel( FrameViewControl view, EditorMouseEventArgs e ) {  }
            public virtual void OnKeyUp( FrameViewControl view, KeyEventArgs e ) {  }
            public virtual void OnKeyPress( FrameViewControl view, KeyPressEventArgs e ) {  }
            public virtual void OnEnter( FrameViewControl view, EventArgs e ) {  }
            public virtual void OnLeave( FrameViewControl view, EventArgs e ) {  }
            public virtual void OnMouseEnter( FrameViewControl view, EventArgs e ) {  }
            public virtual void OnMouseLeave( FrameViewControl view, EventArgs e ) {  }
            /// <summary>
            /// Marks keys as input keys so WinForms passes them on to OnKeyDown instead of using
            /// them for navigation. Playback keys are claimed only when MediaPlayback is linked,
            /// track keys only when MediaBinService is linked. EditorPreviewKeyDown stops at the
            /// first editor that sets IsInputKey.
            /// </summary>
            public virtual void OnPreviewKeyDown( FrameViewControl view, PreviewKeyDownEventArgs e ) {  
                switch(e.KeyCode){
                case Keys.Space : 
                case Keys.MediaStop : 
                case Keys.MediaPlayPause : 
                case Keys.Play:
                    if(view != null){
                        if(view.MediaPlayback != null){
                            e.IsInputKey = true ;
                        }
                    }
                    break ;
                case Keys.MediaNextTrack:
                case Keys.MediaPreviousTrack:
                    if(view != null){
                        if(view.MediaBinService != null){
                            e.IsInputKey = true ;
                        }
                    }
                    break ;
                }
            }
            /// <summary>
            /// Return, Space and MediaPlayPause toggle playback when MediaPlayback is linked and
            /// Ctrl is not held. Handled stops EditorKeyDown from asking further editors and keeps
            /// the base KeyDown event from firing; SuppressKeyPress also drops the matching
            /// KeyPress.
            /// </summary>
            public virtual void OnKeyDown( FrameViewControl view, KeyEventArgs e ) {  
                Medulla.VerboseEvent("FrameViewControl::EditorBase Key: " + e.Modifiers.ToString() + "+" + e.KeyCode.ToString() ) ;
                switch(e.KeyCode){
                case Keys.Return : 
                case Keys.Space : 
                case Keys.MediaPlayPause:
                    if(view != null ){
                        if(view.MediaPlayback != null){
                            if(!e.Control){
                                view.MediaPlayback.TogglePlayback() ;
                                e.Handled = true ;
                                e.SuppressKeyPress = true ;
                            }
                        }
                    }
                    break;
                }
            }
            public virtual void OnFramePendingChanged( FrameViewControl view, EventArgs e ) {  }

            /// <summary>
            /// Let editors repaint through the base Invalidate and Refresh. This bypasses the
            /// view's overrides, which also mark the cached frame stale (forcing a new fetch) or do
            /// nothing during playback.
            /// </summary>
            public void  OnlyInvalidate(FrameViewControl view){
                view.OnlyInvalidate();
            }
            public void OnlyRefresh(FrameViewControl view)
            {
                view.OnlyRefresh();
            }
        }
        /// <summary>
        /// Mouse arguments with a Handled flag that the Editor* dispatch loops check after each
        /// editor. The (e, dir) constructor multiplies Delta by dir. EditorMouseWheel passes -1
        /// when the singleton's MouseWheelForward is false, so a Delta of 120 arrives as -120.
        /// </summary>
        public class EditorMouseEventArgs : MouseEventArgs {
            public bool Handled = false ;

            public EditorMouseEventArgs( MouseButtons mouseButtons, int clicks, int x, int y, int delta)
                : base( mouseButtons,  clicks,  x,  y,  delta){
            }
            public EditorMouseEventArgs(MouseEventArgs e, int dir) 
                : this(e.Button, e.Clicks, e.X, e.Y, e.Delta * dir)	{
            }
            public EditorMouseEventArgs(MouseEventArgs e)
                : this(e, 1) {
            }

        }
        /// <summary>
        /// Layout of the video in client pixels, built by GetDisplayOption. VideoFrameBounds is the
        /// aspect-corrected frame size at the origin. VirtualDrawBounds is the whole frame after
        /// fitting, DisplayScale, centring and scrolling. DrawBounds equals it unless the frame
        /// carries an ROI, in which case it covers only the delivered part.
        /// </summary>
        class DisplayOption{
            public Rectangle DrawBounds ;
            public Rectangle VirtualDrawBounds ;
            public Rectangle VideoFrameBounds ;
        }

        /// <summary>
        /// Editors in dispatch order: painting runs from index 0 upwards, most input from the last
        /// index downwards. The view repaints on Modifiled and drops FocusedEditor when that editor
        /// is removed.
        /// </summary>
        public class EditorCollection : 
            melveLia.pSystemClr.ContainerClr.ContainerCollection<FrameViewControl.EditorBase>
        {
        }

        /// <summary>
        /// Standard editor: wheel zoom around the mouse, panning with Ctrl+Shift+drag or
        /// middle-drag, and Home/End/I/O for going to and setting in and out points. It also shows
        /// a marquee progress bar while a frame is pending.
        /// </summary>
        public class DefaultEditor : FrameViewControl.EditorBase 
        {
            bool ViewMoveMode = false;
            Point LastViewMoveMousePosition;
            ProgressBar ProgressBar;
            public DefaultEditor()
            {
            }
            /// <summary>
            /// Each notch multiplies or divides DisplayScale by 1.125. A result between 1/1.1
            /// (about 0.909) and 1.1 snaps to exactly 1.0, so 1.05 becomes 1.0.
            /// SetDisplayZoomWithEnlargement then clamps to 0.1..10 and keeps the image point under
            /// the mouse in place.
            /// </summary>
            public override void OnMouseWheel(FrameViewControl view, EditorMouseEventArgs e) {
                const float Scale = 1.125f;
                const float DeadZone = 1.1f;
                float zoom = (e.Delta > 0) ? view.DisplayScale * Scale : view.DisplayScale / Scale;
                if(zoom <= DeadZone && zoom >= 1f/DeadZone){
                    zoom = 1.0f ;
                }
                Medulla.VerboseEvent("FrameViewControl::DefaultEditor MouseWheel Zoom: " + zoom ) ;
                view.SetDisplayZoomWithEnlargement(zoom, e.Location);
                e.Handled = true ;
            }

            public override void OnPreviewKeyDown(FrameViewControl view, PreviewKeyDownEventArgs e){
                base.OnPreviewKeyDown(view,e);
                if(!e.IsInputKey){
                    switch (e.KeyCode){
                    case Keys.Home:
                    case Keys.End:
                    case Keys.I:
                    case Keys.O:
                        e.IsInputKey = view.MediaProperty != null ;
                        break;
                    }
                }
            }
            /// <summary>
            /// The base runs first and may toggle playback and set Handled. Only keys still
            /// unhandled reach the in/out shortcuts, and each of those needs MediaProperty.
            /// </summary>
            public override void OnKeyDown(FrameViewControl view, KeyEventArgs e) {
                base.OnKeyDown(view, e) ;
                if(!e.Handled){
                    Medulla.VerboseEvent("FrameViewControl::DefaultEditor Key: " + e.Modifiers.ToString() + "+" + e.KeyCode.ToString() ) ;

                    switch(e.KeyCode){
                    case Keys.Home :
                        if(view.MediaProperty != null){
                            view.MediaProperty.GotoIn();
                            e.Handled = true  ;
                            e.SuppressKeyPress = true  ;
                        }
                        break ;
                    case Keys.End :
                        if(view.MediaProperty != null){
                            view.MediaProperty.GotoOut();
                            e.Handled = true  ;
                            e.SuppressKeyPress = true  ;
                        }
                        break;
                    case Keys.I :
                        if(view.MediaProperty != null){
                            view.MediaProperty.SetInAtCurrent();
                            e.Handled = true  ;
                            e.SuppressKeyPress = true  ;
                        }
                        break;
                    case Keys.O :
                        if(view.MediaProperty != null){
                            view.MediaProperty.SetOutAtCurrent();
                            e.Handled = true  ;
                            e.SuppressKeyPress = true  ;
                        }
                        break;
                    }
                }
            }
            public override void OnMouseDown( FrameViewControl view, EditorMouseEventArgs e ) {
                Medulla.VerboseEvent("FrameViewControl::DefaultEditor MouseDown: " + Control.ModifierKeys.ToString() + "+" + e.Button.ToString() ) ;
                // && binds tighter than ||, so this reads (Ctrl and Shift held) or middle button.
                // Pan mode starts at the press position; other presses fall through to the base,
                // which does nothing.
                if((Control.ModifierKeys & Keys.Control) != 0 && (Control.ModifierKeys & Keys.Shift) != 0 || (e.Button & MouseButtons.Middle) != 0){
                    e.Handled = true ;
                    this.ViewMoveMode = true ;
                    this.LastViewMoveMousePosition = e.Location ;
                    view.Cursor = Cursors.NoMove2D ;
                }
                else{
                    base.OnMouseDown(view, e) ;
                }
            }
            /// <summary>
            /// In pan mode each move scrolls by the distance since the previous event and then
            /// stores the new position; a move from (100,100) to (110,95) scrolls by (10,-5). The
            /// cursor is set again on every move so it stays the move cursor.
            /// </summary>
            public override void OnMouseMove( FrameViewControl view, EditorMouseEventArgs e ) {
                if(ViewMoveMode){
                    if(this.LastViewMoveMousePosition != e.Location){
                        view.ScrollView(e.Location.X-this.LastViewMoveMousePosition.X,e.Location.Y-this.LastViewMoveMousePosition.Y);
                        this.LastViewMoveMousePosition = e.Location ;
                        view.Invalidate();
                    }
                    e.Handled = true ;
                    view.Cursor = Cursors.NoMove2D ;
                }
                else {
                    base.OnMouseMove(view, e) ;
                }
            }
            /// <summary>
            /// Releasing any button ends pan mode, not only the button that started it.
            /// </summary>
            public override void OnMouseUp( FrameViewControl view, EditorMouseEventArgs e ) {
                Medulla.VerboseEvent( "FrameViewControl::DefaultEditor MouseUp: " + Control.ModifierKeys.ToString() + "+" + e.Button.ToString() ) ;
                if(this.ViewMoveMode){
                    e.Handled = true ;
                    this.ViewMoveMode = false ;
                    view.Cursor = Cursors.Default ;
                }
                else{
                    base.OnMouseUp(view, e) ;
                }
            }
            /// <summary>
            /// The progress bar is centred on the view but added to the parent's controls, so its
            /// location is converted view → screen → parent. With a 640x480 client and font height
            /// 13 it starts at (245,233) in view coordinates. The view must have a parent. When
            /// pending ends, the bar is removed from whatever parent holds it and disposed.
            /// </summary>
            public override void OnFramePendingChanged(FrameViewControl view, EventArgs e) {
                if(view.DisplayFrameStatus.Pending){
                    if(this.ProgressBar == null){
                        Size sz = view.ClientSize ;
                        Control parent = view.Parent ;
                        const int width = 150 ;
                        int height = view.Font.Height ;

                        this.ProgressBar = new ProgressBar();
                        this.ProgressBar.Location = new Point( (sz.Width-width)/2, (sz.Height-height)/2 ) ;
                        this.ProgressBar.MarqueeAnimationSpeed = 10 ;
                        this.ProgressBar.Style = ProgressBarStyle.Marquee ;
                        this.ProgressBar.Size = new Size(width,height);
                        this.ProgressBar.Location = view.PointToScreen(this.ProgressBar.Location);
                        this.ProgressBar.Location = parent.PointToClient(this.ProgressBar.Location) ;
                        parent.Controls.Add(this.ProgressBar);
                        this.ProgressBar.BringToFront();
                    }
                }
                else
                if(this.ProgressBar != null){
                    this.ProgressBar.Parent.Controls.Remove(this.ProgressBar);
                    this.ProgressBar.Dispose();
                    this.ProgressBar = null ;
                }
            }
        }

        /// <summary>
        /// Magnifier: while the mouse is inside and nothing plays, OnPaint draws a TargetSize box
        /// at the cursor showing the underlying bitmap enlarged by Scale relative to its on-screen
        /// size. Left-drag pans the view, and any other button hides the box until the next
        /// release.
        /// </summary>
        public class InstantMagnifierEditor : FrameViewControl.EditorBase 
        {
            bool ViewMoveMode;
            bool InnerControl;
            bool ExtraHide ;
            Point LastPosition;
            public Size TargetSize = new Size(120,120);
            public float Scale = 2.0f ;

            /// <summary>
            /// Shifts r without resizing it until it lies inside frame. Left and top are checked
            /// before right and bottom, so a rectangle larger than frame ends aligned to the right
            /// or bottom edge. In frame (0,0,100,100), r = (-10,5,50,50) moves to (0,5,50,50), and
            /// r = (0,0,120,50) ends at x = -20.
            /// </summary>
            static RectangleF MoveInner(RectangleF r, RectangleF frame){
                if(r.Left < frame.Left){
                    r.Offset(frame.Left-r.Left,0);
                }
                if(r.Top < frame.Top){
                    r.Offset(0,frame.Top-r.Top);
                }
                if(r.Right > frame.Right){
                    r.Offset(frame.Right-r.Right,0);
                }
                if(r.Bottom > frame.Bottom){
                    r.Offset(0,frame.Bottom-r.Bottom);
                }
                return r ;
            }


            /// <summary>
            /// Tracks whether the mouse is over the view. It repaints only when not playing,
            /// because during threaded playback OnPaint draws neither frames nor editors.
            /// </summary>
            public override void OnMouseEnter(FrameViewControl view, EventArgs e) {
                this.InnerControl = true ;
                if(!view.Playing){
                    this.OnlyInvalidate(view);
                }
            }
            public override void OnMouseLeave(FrameViewControl view, EventArgs e) {
                this.InnerControl = false ;
                if(!view.Playing){
                    this.OnlyInvalidate(view);
                }
            }
            /// <summary>
            /// Only a left press is marked handled; it focuses the view and starts panning. Other
            /// presses set ExtraHide and stay unhandled, so editors below still receive them.
            /// </summary>
            public override void OnMouseDown(FrameViewControl view, EditorMouseEventArgs e) {
                if((e.Button & MouseButtons.Left) != 0){
                    view.Focus();
                    e.Handled = true ;
                    this.ViewMoveMode = true ;
                    this.LastPosition = e.Location ;
                }
                else{
                    this.ExtraHide = true ;
                }
                if(!view.Playing){
                    this.OnlyInvalidate(view);
                }
            }
            /// <summary>
            /// Every release ends panning and clears ExtraHide.
            /// </summary>
            public override void OnMouseUp(FrameViewControl view, EditorMouseEventArgs e) {
                if(this.ViewMoveMode){
                    e.Handled = true ;
                    this.ViewMoveMode = false ;
                }
                this.ExtraHide = false ;
                if(!view.Playing){
                    this.OnlyInvalidate(view);
                }
            }
            /// <summary>
            /// Ignored while playing, when not Visisble, or when the position has not changed.
            /// Panning scrolls and invalidates. Plain hovering stores the position and repaints
            /// synchronously so the box follows the cursor.
            /// </summary>
            public override void OnMouseMove(FrameViewControl view, EditorMouseEventArgs e) {
                if(this.Visisble && !view.Playing && this.LastPosition != e.Location){
                    if(this.ViewMoveMode){
                        view.ScrollView(e.Location.X-this.LastPosition.X,e.Location.Y-this.LastPosition.Y);
                        this.LastPosition = e.Location ;
                        view.Invalidate();
                    }
                    else{
                        this.LastPosition = e.Location ;
                        this.OnlyRefresh(view);
                    }
                }
            }
            /// <summary>
            /// Maps the cursor into bitmap pixels as p = (cursor − DrawBounds origin) × bitmap size
            /// ÷ DrawBounds size, then takes a source rectangle of TargetSize × bitmap/DrawBounds ÷
            /// Scale around p. For a 1920-wide bitmap drawn 960 wide, with TargetSize 120 and Scale
            /// 2, 120 bitmap pixels fill a 120-pixel box, twice their on-screen size. The source
            /// stays inside the bitmap and the box inside the client shrunk by one pixel. Needs
            /// FrameBitmap, which only the timer-driven path fills.
            /// </summary>
            public override void OnPaint(FrameViewControl view, Graphics g) {
                bool hideCursor = false ;
                if( this.InnerControl && !view.Playing && this.Visisble && !this.ExtraHide){
                    FrameViewControl.DisplayOption opt = view.LastDisplayOption ;
                    Bitmap frame = view.FrameBitmap ;
                    if(frame != null && opt != null){
                        Rectangle clientBounds = view.ClientRectangle ;
                        Rectangle drawBounds = opt.DrawBounds ;
                        Rectangle frameBounds = new Rectangle(Point.Empty,frame.Size) ;
                        PointF p    = new PointF((float)(this.LastPosition.X-drawBounds.X) * (float)frame.Width / drawBounds.Width, (float)(this.LastPosition.Y-drawBounds.Y) * (float)frame.Height / drawBounds.Height);
                        clientBounds.Inflate(new Size(-1,-1)) ;
                        SizeF from  = new SizeF((float)this.TargetSize.Width * frame.Width / drawBounds.Width / this.Scale,(float)this.TargetSize.Height * frame.Height / drawBounds.Height / this.Scale);
                        SizeF to    = new SizeF((float)this.TargetSize.Width,(float)this.TargetSize.Height);
                        RectangleF inner = MoveInner( new RectangleF(p.X-from.Width/2, p.Y-from.Height/2, from.Width, from.Height), frameBounds ) ;
                        RectangleF outer = MoveInner( new RectangleF( (this.LastPosition.X-this.TargetSize.Width/2),(this.LastPosition.Y-this.TargetSize.Height/2), to.Width, to.Height), clientBounds ) ;
                        hideCursor = true ;

                        g.DrawImage(frame,outer,inner,GraphicsUnit.Pixel ) ;

                        using(Pen pen = new Pen(Color.Black,2)) {
                            g.DrawRectangle(pen,(int)outer.X, (int)outer.Y, (int)outer.Width, (int)outer.Height)  ;
                        }
                    }
                }
                // Hides the system cursor while the magnifier is drawn and shows the default
                // cursor on every other paint.
                if(hideCursor){
                    view.HideCursor() ;
                }
                else{
                    view.ShowCursor() ;
                }
            }
        }


        /// <summary>
        /// Arguments for the DrawBitmap delegate. PaintBitmap passes the frame bitmap with
        /// BitmapBounds set to DrawBounds, together with the client rectangle.
        /// </summary>
        public struct DrawBitmapParam {
            public Bitmap Bitmap ;
            public Graphics G ;
            public Rectangle BitmapBounds ;
            public Rectangle ClientRectangle ;
            public DrawBitmapParam(Graphics g, Bitmap bm, Rectangle bitmapBounds, Rectangle clientRect) {
                this.G = g ;
                this.Bitmap = bm ;
                this.BitmapBounds = bitmapBounds ;
                this.ClientRectangle = clientRect ;
            }
            public void DrawBitmap(){
                this.G.DrawImage(this.Bitmap, this.BitmapBounds);
            }
            /// <summary>
            /// Maps bitmap pixels to client pixels by translating to BitmapBounds and scaling by
            /// bounds size over bitmap size. A 1920x1080 bitmap in (10,20,960,540) maps pixel
            /// (100,100) to (60,70). The caller owns and disposes the Matrix.
            /// </summary>
            public Matrix GetBitmapWorldMatrix(){

                Matrix r = new Matrix();
                    r.Translate(this.BitmapBounds.X,this.BitmapBounds.Y);
                    r.Scale((float)this.BitmapBounds.Width / this.Bitmap.Width, (float)this.BitmapBounds.Height / this.Bitmap.Height);
                return r;
            }
            /// <summary>
            /// Horizontal scale only; it equals the vertical one when BitmapBounds keeps the
            /// bitmap's aspect.
            /// </summary>
            public float BitmapScale {
                [DebuggerStepThrough()]
                get {
                    return (float)this.BitmapBounds.Width / this.Bitmap.Width;
                }
            }
        }
        /// <summary>
        /// Raised from OnDragDrop with the files that passed the load check. A handler sets Error
        /// to drop them or Handled to add them itself; otherwise MediaBinService.AddMediaRange adds
        /// them.
        /// </summary>
        public class AddMediaEventArgs : EventArgs {
            public string[] FileNames ;
            public bool Error ;
            public bool Handled ;

            public AddMediaEventArgs(string[] fn){
                this.FileNames = fn ;
                this.Error = false ;
                this.Handled = false ;
            }
        }

        /// <summary>
        /// Carries the frame being shown and its time code; during playback the frame wraps a
        /// queued PlayFrame.
        /// </summary>
        public class DisplayFrameEventArgs : EventArgs {
            public ISuperVidFrame Frame ;
            public TimeCode TC ;

            public DisplayFrameEventArgs(ISuperVidFrame frame, TimeCode tc) {
                this.Frame = frame ;
                this.TC = tc ;
            }
        }

        /// <summary>
        /// With NewRenderFrame, the Invalidate override marks the cached still frame stale so the
        /// next timer tick or paint fetches it again. With CacheRenderFrame, Invalidate only
        /// repaints the cached frame.
        /// </summary>
        public enum InvalidateModeType {
            NewRenderFrame = 0,
            CacheRenderFrame = 1,
        }

        /// <summary>
        /// Selects the look in DrawStyleTextFrame. Error paints dark red with white text, ExtraText
        /// the empty background with ExtraTextFgColor, and Normal the empty background plus the
        /// background image with EmptyBackgroundForeColor.
        /// </summary>
        public enum StyleType {
            Normal = 0,
            Error = 1,
            ExtraText = 2,
        }

        /// <summary>
        /// Logging switches, tested as (VerboseFlags &amp; X) == X and only while Medulla.Verbose
        /// is on, so a member counts only when all its bits are set. Several members combine bits:
        /// ResetPlayTimer 3 is 1 + 2, SyncRender 4104 is 4096 + 8, DrawBitmap 8224 is 8192 + 32.
        /// </summary>
        [Flags]
        public enum VerboseFlagsType {
            Trigger = 1,
            Render = 4096,
            Paint = 8192,
            PlaybackFrameStep = 32768,
            ResetPlayTimer = 3,
            PlayStat = 5,
            SyncRender = 4104,
            FrameRendered = 4112,
            DrawBitmap = 8224,
            RemoveUglyFrame = 64,
            Default = 45183,
            Mask = 65535,
        }

        /// <summary>
        /// Hooks that replace built-in steps: CreateMedia wraps the service's media, FrameToBitmap
        /// and DrawBitmap replace bitmap creation and drawing, and GetFrame replaces frame
        /// fetching. Setting any of the last three keeps StartPlayThreadIfGood from starting
        /// threaded playback.
        /// </summary>
        public delegate ISuperMedia CreateMediaCall(ISuperMedia masterMedia ); 
        public delegate Bitmap FrameToBitmapCall(ISuperVidFrame frame ); 
        public delegate SuperVidFrame GetFrameCall(ISuperMedia media , double tc  ); 
        public delegate void DrawBitmapCall(DrawBitmapParam view );

        #endregion


        #region Members
        /// <summary>
        /// Owns both timers, which are disposed with the control.
        /// </summary>
        System.ComponentModel.IContainer components ;
        /// <summary>
        /// Drives the asynchronous still-frame fetch in refreshTimer_Tick. It is stopped while the
        /// playback threads run and started again by StopPlayThread.
        /// </summary>
        System.Windows.Forms.Timer refreshTimer ;
        /// <summary>
        /// Polls the display frame's IAsyncProgress while one exists. BeginAsyncFrameProgess starts
        /// it; it stops when pending ends or the frame changes.
        /// </summary>
        System.Windows.Forms.Timer AsyncFrameProgessTimer ;

        /// <summary>
        /// False only between BeginInit and EndInit; setters and handlers that check it skip their
        /// side effects until then.
        /// </summary>
        bool Initialized = true ;
        /// <summary>
        /// Set first in PrvDispose; from then on OnPaint returns at once and several setters stop
        /// reacting.
        /// </summary>
        bool Disposing = false ;
        /// <summary>
        /// Set on Load outside design mode; size and scroll handlers act only after that.
        /// </summary>
        bool CtrlLoaded = false ;
        /// <summary>
        /// Requests a repaint on the next timer tick. While it is set, PaintFrameAsync leaves the
        /// background empty instead of printing the reading text.
        /// </summary>
        bool RedawRequired = false ;
        /// <summary>
        /// Set when an editor handled the last mouse press or release; WndProc then drops the next
        /// message 123 once.
        /// </summary>
        bool IgnoreNextOpenContextMenu = false;

        /// <summary>
        /// Number of RefreshAfterTimeSlide calls left until the next idle event, which resets it to
        /// 3.
        /// </summary>
        int RefreshAfterTimeSlideEnableCount = RefreshAfterTimeSlideEnableCountDefault;
        /// <summary>
        /// Deferred work done in Application_Idle: the slider update after a resize, and the
        /// pending-frame status after media or play-state changes.
        /// </summary>
        bool NeedUpdateSliders = false;
        bool NeedUpdateDisplayFrameStatus = false;

        /// <summary>
        /// Set when the timer could not read a frame; PaintFrameAsync then shows it in error style
        /// instead of the frame.
        /// </summary>
        string InternalErrorText ;
        double RenderFrameStartTime ;



        /// <summary>
        /// Render-size factors for ReducePlaybackFrameSizeAtLowSpeedEnabled. Scale0 is the smoothed
        /// value and Scale1 its rounded copy used for the next frame; StartPlayThread sets both to
        /// 1.0.
        /// </summary>
        double PlaybackExtraScale0 ;
        double PlaybackExtraScale1 ;


        /// <summary>
        /// Re-entry guard shared by both timers: a tick does nothing while it is non-zero.
        /// SetDisplayZoomWithEnlargement raises it so no frame fetch interleaves with a zoom.
        /// </summary>
        int DisableTimerEvent = 0 ;
        /// <summary>
        /// Non-zero while UpdateScrollSliders sets AutoScrollPosition. FrameViewControl_Scroll then
        /// ignores the resulting events instead of feeding them back into ScrollOffset.
        /// </summary>
        int DisableNotifyCount = 0;
        /// <summary>
        /// Keeps RefreshFrame from entering its synchronous branch recursively.
        /// </summary>
        int RefreshFrameEnterCount = 0 ;

        /// <summary>
        /// Layout of the last drawn frame, written by the paint paths and, during playback, by the
        /// trigger thread. It is null until something is drawn. While it is null, editors' mouse
        /// moves are ignored, editor painting is skipped and the transform helpers fall back to
        /// placeholder values.
        /// </summary>
        DisplayOption LastDisplayOption = null ;

        /// <summary>
        /// Locations and times of the last two presses, with index 0 the newest. OnMouseUp uses
        /// index 1 to detect double-clicks itself.
        /// </summary>
        Point LastMouseDownLocation0 ;
        Point LastMouseDownLocation1 ;
        double LastMouseDownTime0 ;
        double LastMouseDownTime1 ;
        /// <summary>
        /// Time of the last detected double-click. A further click within the interval is not
        /// counted again, so a triple click yields one double-click.
        /// </summary>
        double LastDoubleClickTime = 0 ;

        MouseButtons LastMouseDownButtons = MouseButtons.None ;

        EditorCollection mEditors = new EditorCollection() ;

        public FrameToBitmapCall FrameToBitmap ;
        public GetFrameCall GetFrame ;
        public DrawBitmapCall DrawBitmap ;
        public CreateMediaCall CreateMedia ;

        public VerboseFlagsType VerboseFlags = VerboseFlagsType.Default ;

        /// <summary>
        /// Cursor built from an embedded resource; HideCursor shows it while the magnifier is
        /// drawn.
        /// </summary>
        readonly static Cursor HiddenCursor = new Cursor(new System.IO.MemoryStream( melveLia.MedullaClr.MediaClr.FormControls.Properties.Resources.BlankCursor) ) ;
        readonly static int RefreshAfterTimeSlideEnableCountDefault = 3;
        /// <summary>
        /// Read once when the class loads and compared in OnMouseUp with differences of
        /// Performence.PerformanceTime.
        /// </summary>
        readonly static double DoubleClickIntervalTime = Medulla.GetDoubleClickTime();

        #endregion
        #region Constructor/Destructor

        public FrameViewControl()
        {
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer routes every frame
            // through OnPaint into a back buffer, and ResizeRedraw repaints on every resize. The
            // playback threads bypass this and draw to the window directly. StandardDoubleClick is
            // off, so double-clicks are detected in OnMouseUp.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.StandardClick,true);
            this.SetStyle(ControlStyles.StandardDoubleClick,false ) ;

            this.InitializeComponent() ;

            // Resets the adaptive playback step and timing averages before any media is linked.
            this.ResetPlaybackParms() ;

            // Format string with one slot, which DrawPlaybackWarn fills with the rounded frame
            // rate.
            this.LowPlaybackRateText = Localize.Txt_Status_PreviewPlayback_AF486C9C7976476B8361C3E336988867 + ": {0} "+Localize.Txt_Unit_ShortFps_230AB11961204AB98A3C794A47E61755; 
            this.mEditors.Modifiled += new EventHandler(Editors_Modifiled);
            this.mEditors.ItemRemoved += new melveLia.pSystemClr.ContainerClr.ContainerCollectionItemHandler<FrameViewControl.EditorBase>(Editors_ItemRemoved);
        }

        /// <summary>
        /// Teardown order matters: Disposing and Playing are cleared and each thread gets up to a
        /// second to exit before frames, progress tracking and editors are released. Media is
        /// closed only when the control created it through CreateMedia or it was set by hand
        /// (AutoMedia false); media taken straight from the service stays open. All links and
        /// events are then cleared, and a full collection waits for pending finalizers.
        /// </summary>
        void PrvDispose()
        {
            Disposing = true;
            Playing = false;
            StopPlayThread();
            ClearPlayFrames();
            ReleaseAsyncFrameProgess();

            this.mEditors.Modifiled -= new EventHandler(Editors_Modifiled);
            this.mEditors.ItemRemoved -= new melveLia.pSystemClr.ContainerClr.ContainerCollectionItemHandler<FrameViewControl.EditorBase>(Editors_ItemRemoved);
            mEditors.Clear();

            if (Media != null)
            { // Only close is Create
                if (CreateMedia != null || !AutoMedia)
                {
                    Media.Close();
                    Media = null;
                }
            }
            // Clearing the links goes through the property setters, which unsubscribe their
            // events; MediaService skips its reload because Disposing is set.
            MediaService = null;
            MediaServiceForEventNotify = null;
            MediaProperty = null;
            MediaRenderTimeProperty = null;
            MediaBinService = null;
            FrameBitmap = null;
            DisplayFrame = null;
            Media = null;
            MediaPlayback = null;

            System.Windows.Forms.Application.Idle -= new EventHandler(Application_Idle);
            FrameToBitmap = null;
            GetFrame = null;
            DrawBitmap = null;
            CreateMedia = null;
            RenderFrameTimeChanged = null;
            DisplayFieldTypeChanged = null;
            AddMedia = null;
            DisplayFrameChanged = null;
            DisplayScaleChanged = null;
            DisplayFrameStatusChanged = null;
            ExtraDragOver = null;
            ExtraDragDrop = null;
            GC.Collect();
            try { GC.WaitForFullGCComplete(); } catch (NotImplementedException) { } // Mono does not implement it
            GC.WaitForPendingFinalizers();
        }
        /// <summary>
        /// The managed teardown in PrvDispose runs only for explicit disposal, before the designer
        /// container and the base.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                this.PrvDispose();
            }
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code
        /// <summary>
        /// Designer code: refreshTimer is enabled at construction with a 50 ms interval, the
        /// progress timer stays off with its default interval, and drops are allowed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.AsyncFrameProgessTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // refreshTimer
            // 
            this.refreshTimer.Enabled = true;
            this.refreshTimer.Interval = 50;
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            // 
            // AsyncFrameProgessTimer
            // 
            this.AsyncFrameProgessTimer.Tick += new System.EventHandler(this.AsyncFrameProgessTimer_Tick);
            // 
            // FrameViewControl
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "FrameViewControl";
            this.Load += new System.EventHandler(this.FrameViewControl_Load);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.FrameViewControl_Scroll);
            this.ResumeLayout(false);
        }
        #endregion
        #region ISupportInitialize members
        /// <summary>
        /// Initialized is false between BeginInit and EndInit. EndInit also subscribes
        /// Application.Idle outside design mode, so a control set up without ISupportInitialize
        /// never gets the idle-driven slider and status updates.
        /// </summary>
        void ISupportInitialize.BeginInit(){
            this.Initialized = false  ;
        }
        void ISupportInitialize.EndInit(){
            this.Initialized = true  ;
            if (!DesignMode) {
                Application.Idle += new EventHandler(Application_Idle);
            }
        }
        #endregion
        #region Control Event

        /// <summary>
        /// These events are raised on the UI thread, except DisplayFrameChanged, which the trigger
        /// thread also raises during playback.
        /// </summary>
        public event EventHandler RenderFrameTimeChanged ;
        public event EventHandler DisplayFieldTypeChanged ;
        public event EventHandler<AddMediaEventArgs> AddMedia ;
        public event EventHandler<DisplayFrameEventArgs> DisplayFrameChanged ;
        public event EventHandler DisplayScaleChanged ;
        public event EventHandler DisplayFrameStatusChanged ;
        public event EventHandler<DragValueEventArgs> ExtraDragOver ;
        public event EventHandler<DragValueEventArgs> ExtraDragDrop ;


        public void OnDisplayScaleChanged(EventArgs e){
            if (this.DisplayScaleChanged != null){
                this.DisplayScaleChanged(this, e);
            }
        }
        public void OnDisplayFrameStatusChanged(EventArgs e){
            if (this.DisplayFrameStatusChanged != null){
                this.DisplayFrameStatusChanged(this, e);
            }
        }
        public void OnDisplayFieldTypeChanged(EventArgs e){
            if (this.DisplayFieldTypeChanged != null){
                this.DisplayFieldTypeChanged(this, e);
            }
        }
        public void OnRenderFrameTimeChanged(EventArgs e){
            if (this.RenderFrameTimeChanged != null){
                this.RenderFrameTimeChanged(this, e);
            }
        }
        public void OnAddMedia(AddMediaEventArgs e){
            if (this.AddMedia != null){
                this.AddMedia(this, e);
            }
        }
        /// <summary>
        /// Listener exceptions are logged and swallowed. On the trigger thread an escaping
        /// exception would otherwise end playback through PlaybackTriggerThreadCallFunc.
        /// </summary>
        public void OnDisplayFrameChanged(DisplayFrameEventArgs e){
            if (this.DisplayFrameChanged != null){
                try{
                    this.DisplayFrameChanged(this, e);
                }
                catch (Exception err){
                    Medulla.DebugException(err);
                }
            }
        }
        /// <summary>
        /// Uses the current property time code, not a time stored with the frame.
        /// </summary>
        void OnDisplayFrameChanged(ISuperVidFrame frame){
            this.OnDisplayFrameChanged(new DisplayFrameEventArgs(frame,this.CurrentTC)) ;
        }
        void OnExtraDragOver(DragValueEventArgs e){
            if (this.ExtraDragOver != null){
                this.ExtraDragOver(this, e);
            }
        }
        void OnExtraDragDrop(DragValueEventArgs e){
            if (this.ExtraDragDrop != null){
                this.ExtraDragDrop(this, e);
            }
        }
        #endregion
        #region Control Propterties
        MediaServiceComponent mMediaService ;
        /// <summary>
        /// Main media source. Replacing it moves the MediaChanged and ErrorTextChanged
        /// subscriptions, stops the playback threads, reloads Media through UpdateMedia and
        /// requests a refresh, except while disposing or in the designer.
        /// </summary>
        [DefaultValue(typeof(MediaBinComponent), "null")]
        [Category("Linking")]
        public MediaServiceComponent MediaService {
            [DebuggerStepThrough()]
            get{ return this.mMediaService ;  }
            set{
                if(this.mMediaService != value){
                    if(this.mMediaService != null){
                        this.mMediaService.MediaChanged -= new EventHandler(mMediaService_MediaChanged);
                        this.mMediaService.ErrorTextChanged -= new EventHandler(mMediaService_ErrorTextChanged);
                    }
                    this.mMediaService = value ;
                    if(this.mMediaService != null){
                        this.mMediaService.MediaChanged += new EventHandler(mMediaService_MediaChanged);
                        this.mMediaService.ErrorTextChanged += new EventHandler(mMediaService_ErrorTextChanged);
                    }
                    if(!Disposing && !DesignMode){
                        StopPlayThread() ;
                        this.UpdateMedia() ;
                        this.RefreshFrame();
                    }
                }
            }
        }

        /// <summary>
        /// Shared by MediaService and MediaServiceForEventNotify; the sender tells which service
        /// changed. It requires MediaSingletonComponent.Singleton even when the text is cleared.
        /// Empty text clears whatever overlay is shown; otherwise an error overlay replaces it,
        /// with a click handler that starts codec installation when the service asks for that.
        /// UpdateScrollSliders(null) re-clamps the scroll offset without changing the scroll area.
        /// </summary>
        void mMediaService_ErrorTextChanged(object sender, EventArgs e)
        {
            if(MediaSingletonComponent.Singleton == null){
                throw new NullReferenceException("MediaSingletonComponent.Singleton") ;
            }

            MediaServiceComponent serv = (MediaServiceComponent)sender;
            if(string.IsNullOrEmpty(serv.ErrorText)){
                this.ClearDisplayText();
            }
            else {
                Overlay ol = new Overlay(serv.ErrorText, StyleType.Error);
                this.UpdateScrollSliders(null);
                if(serv.ErrorExtension ==  MediaServiceComponent.ErrorExtensionType.InstallRecommendedCodecs){
                    ol.Click += new EventHandler(OverlayClick_InstallRecommendedCodecs);
                }
                this.CurrentOverlay = ol ;
            }
        }
        void OverlayClick_InstallRecommendedCodecs(object sender, EventArgs e) {
            MediaSingletonComponent.Singleton.PerformInstallRecommendedCodecs();
        }
        /// <summary>
        /// Stops threaded playback before the media changes underneath it. UpdateMedia replaces
        /// Media only with AutoMedia, and only then is a refresh requested.
        /// </summary>
        void mMediaService_MediaChanged(object sender, EventArgs e) {
            this.StopPlayThread() ;
            this.UpdateMedia();
            if(this.AutoMedia){
                this.RefreshFrame();
            }
        }


        MediaServiceComponent mMediaServiceForEventNotify ;
        /// <summary>
        /// Zweite Instanz, um bei Source/Target-Trennung auch auf ErrorTextChanged reagieren zu können.
        /// In diesem Fall wird hier Source verwendet.
        /// </summary>
        [DefaultValue(typeof(MediaBinComponent),"null")]
        [Category("Linking")]
        [Description("Zweite Instanz, um bei Source/Target-Trennung auch auf ErrorTextChanged reagieren zu können.\r\nIn diesem Fall wird hier Source verwendet.")]
        public MediaServiceComponent MediaServiceForEventNotify {
            [DebuggerStepThrough()]
            get{ return this.mMediaServiceForEventNotify ;  }
            // Only ErrorTextChanged is relayed; media changes still come from MediaService alone.
            set{
                if(this.mMediaServiceForEventNotify != value){
                    if(this.mMediaServiceForEventNotify != null){
                        this.mMediaServiceForEventNotify.ErrorTextChanged -= new EventHandler(mMediaService_ErrorTextChanged);
                    }
                    this.mMediaServiceForEventNotify = value ;
                    if(this.mMediaServiceForEventNotify != null){
                        this.mMediaServiceForEventNotify.ErrorTextChanged += new EventHandler(mMediaService_ErrorTextChanged);
                    }
                }
            }
        }



        MediaPropertyComponent mMediaProperty ;
        /// <summary>
        /// Source of time and play state. A new property with its own MediaService also replaces
        /// MediaService, one without a service keeps the current one, and clearing the property
        /// clears MediaService as well.
        /// </summary>
        [DefaultValue(typeof(MediaBinComponent),"null")]
        [Category("Linking")]
        public MediaPropertyComponent MediaProperty {
            [DebuggerStepThrough()]
            get{ return this.mMediaProperty ;  }
            set{
                if(this.mMediaProperty != value){
                    if(this.mMediaProperty != null){
                        this.mMediaProperty.MediaTimeChanged -= new EventHandler(mMediaProperty_MediaTimeCodeChanged);
                        this.mMediaProperty.PlayingChanged -= new EventHandler(mMediaProperty_PlayingChanged);
                    }

                    this.mMediaProperty = value ;

                    if(this.mMediaProperty != null){
                        this.mMediaProperty.MediaTimeChanged += new EventHandler(mMediaProperty_MediaTimeCodeChanged);
                        this.mMediaProperty.PlayingChanged += new EventHandler(mMediaProperty_PlayingChanged);
                    }
                    if(this.mMediaProperty != null) {
                        if (this.mMediaProperty.MediaService != null) {
                            this.MediaService = this.mMediaProperty.MediaService;
                        }
                    } else {
                        this.MediaService = null;
                    }
                }
            }
        }
        /// <summary>
        /// Runs on every play-state change after initialization. On start, threads run only when
        /// PlayThreadEnabled is set and StartPlayThreadIfGood accepts the media; otherwise the view
        /// follows time changes frame by frame. On stop, the threads are joined,
        /// MediaRenderTimeProperty receives the final playback time and a still frame is requested.
        /// Whenever MediaRenderTimeProperty is set, MediaPlayback must be linked, because both
        /// branches read it.
        /// </summary>
        void mMediaProperty_PlayingChanged(object sender, EventArgs e)
        {
            if(Initialized){
                if(!Disposing){
                    this.NeedUpdateDisplayFrameStatus = true ;
                    if(PlayThreadEnabled && this.MediaProperty.Playing )
                    {
                        StartPlayThreadIfGood();
                    }
                    else
                    {
                        StopPlayThread() ;
                        if(MediaRenderTimeProperty != null ){
                            MediaRenderTimeProperty.MediaTimeCode = MediaPlayback.MediaTimeCode ;
                        }
                        RefreshFrame()	;
                    }

                    if(MediaRenderTimeProperty != null ){
                        MediaRenderTimeProperty.Playing = MediaPlayback.Playing ;
                    }
                }
            }

        }

        /// <summary>
        /// Mirrors the time to MediaRenderTimeProperty only while no threaded playback runs; during
        /// playback the render thread feeds that property when PaintEditorsOnPlayback is on.
        /// </summary>
        void mMediaProperty_MediaTimeCodeChanged(object sender, EventArgs e)
        {

            if(Initialized){
                if(!Disposing){
                    // if PlayThread is running then The TC changed event should indirect by MediaPlayback
                    if(PlaybackThread == null){
                        RefreshFrame();
                    }

                    if(!Playing){
                        if(MediaRenderTimeProperty != null ){
                            MediaRenderTimeProperty.MediaTimeCode = MediaPlayback.MediaTimeCode ;
                        }
                    }
                }
            }
        }


        MediaPropertyComponent mMediaRenderTimeProperty ;
        /// <summary>
        /// Receives the time of the frame being computed. The render thread writes renderTC into it
        /// when PaintEditorsOnPlayback is on; otherwise the play-state and time handlers write the
        /// playback time.
        /// </summary>
        [DefaultValue(typeof(MediaBinComponent),"null")]
        [Category("Linking")]
        [Description("Berechnungs TC während dem Playback)")]
        public MediaPropertyComponent MediaRenderTimeProperty {
            [DebuggerStepThrough()]
            get{ return this.mMediaRenderTimeProperty ;  }
            set{
                this.mMediaRenderTimeProperty = value ;
            }
        }



        MediaBinComponent mMediaBinService ;
        /// <summary>
        /// Target for dropped files. Without it, OnDragOver and OnDragDrop accept nothing and the
        /// track keys are not claimed.
        /// </summary>
        [DefaultValue(typeof(MediaBinComponent),"null")]
        [Category("Linking")]
        public MediaBinComponent MediaBinService {
            [DebuggerStepThrough()]
            get{ return this.mMediaBinService ;  }
            set{
                if(this.mMediaBinService != value){
                    this.mMediaBinService = value ;
                }
            }
        }


        MediaPlaybackComponent mMediaPlayback ;
        /// <summary>
        /// Supplies PlaybackSpeed, which the playback threads read on every loop pass, and
        /// TogglePlayback for the editors' play keys.
        /// </summary>
        [DefaultValue(typeof(MediaPlaybackComponent),"null")]
        [Category("Linking")]
        public MediaPlaybackComponent MediaPlayback {
            [DebuggerStepThrough()]
            get{ return this.mMediaPlayback ;  }
            set{
                if(this.mMediaPlayback != value){
                    if(this.mMediaPlayback != null){
                        this.mMediaPlayback.PlaybackSpeedChanged -= new EventHandler(mMediaPlayback_PlaybackSpeedChanged);
                    }
                    this.mMediaPlayback = value ;
                    if(this.mMediaPlayback != null){
                        this.mMediaPlayback.PlaybackSpeedChanged += new EventHandler(mMediaPlayback_PlaybackSpeedChanged);
                    }
                }
            }

        }

        /// <summary>
        /// During threaded playback, a speed change resets the adaptive step and averages,
        /// re-anchors the clock and drops every queued frame, because those frames were placed for
        /// the old speed.
        /// </summary>
        void mMediaPlayback_PlaybackSpeedChanged(object sender, EventArgs e)
        {
            if(PlayThreadEnabled && MediaProperty.Playing ){
                this.ResetPlaybackParms() ;
                this.UpdatePlaybackTime();
                ClearPlayFrames();
            }
        }

        /// <summary>
        /// Bitmap of the current still frame, used by the asynchronous path and the magnifier. The
        /// control owns it: replacing it disposes the previous one. It repaints only when no
        /// playback thread runs.
        /// </summary>
        Bitmap mFrameBitmap ;
        Bitmap FrameBitmap {
            [DebuggerStepThrough()]
            get{ return this.mFrameBitmap ;  }
            set{
                if(this.mFrameBitmap != value){
                    if(mFrameBitmap != null){
                        mFrameBitmap.Dispose() ;
                    }
                    this.mFrameBitmap = value ;
                    if(Initialized){
                        if(!Disposing){
                            if(!DesignMode){
                                if(PlaybackThread == null){
                                    base.Invalidate() ;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Time of the cached still frame. double.MaxValue marks it stale: no current time is
        /// within tolerance of it, so the next timer tick or synchronous paint fetches a new frame.
        /// </summary>
        double mDisplayFrameTimeCode ;
        double DisplayFrameTimeCode {
            [DebuggerStepThrough()]
            get{ return this.mDisplayFrameTimeCode ;  }
            set{
                this.mDisplayFrameTimeCode = value ;
            }
        }





        double SystemTime {
            [DebuggerStepThrough()]
            get{ return Performence.PerformanceTime()  ;}
        }

        bool Trimming {
            get {
                return this.MediaProperty.Trimming;
            }
        }
        /// <summary>
        /// Playback starts at the later of cut-in and mark-in, unless trimming, when only cut-in
        /// counts; cut-in 2 s and mark-in 5 s give 5 s.
        /// </summary>
        TimeCode PlaybackStartTimeCode{
            get {
                TimeCode pbIn = this.MediaProperty.MediaCutInTimeCode ;
                if(!this.MediaProperty.Trimming){
                    TimeCode mkIn = this.MediaProperty.MarkInTimeCode ;
                    if(mkIn > pbIn){
                        pbIn = mkIn ;
                    }
                }
                return pbIn ;
            }
        }
        /// <summary>
        /// Playback ends at the earlier of cut-out and mark-out, unless trimming.
        /// </summary>
        TimeCode PlaybackEndTimeCode{
            get {
                TimeCode pbOut = this.MediaProperty.MediaCutOutTimeCode  ;
                if(!this.MediaProperty.Trimming){
                    TimeCode mkOut = this.MediaProperty.MarkOutTimeCode ;
                    if(mkOut < pbOut){
                        pbOut = mkOut ;
                    }
                }
                return pbOut ;
            }
        }
        /// <summary>
        /// End time minus one frame, the last frame the render thread may compute; at 25 fps an end
        /// of 10.00 s gives 9.96 s.
        /// </summary>
        TimeCode PlaybackLastTimeCode{
            get {
                TimeCode pbOut = this.MediaProperty.MediaCutOutTimeCode  ;
                if(!this.MediaProperty.Trimming){
                    TimeCode mkOut = this.MediaProperty.MarkOutTimeCode ;
                    if(mkOut < pbOut){
                        pbOut = mkOut ;
                    }
                }
                pbOut = TimeCode.SubFrames(pbOut,1) ;
                return pbOut ;
            }
        }

        /// <summary>
        /// Length of the playable range, the shorter of the two durations unless trimming; the
        /// trigger thread bases MaxForcastTime on it.
        /// </summary>
        double PlaybackDurationTime{
            get {
                if(!this.MediaProperty.Trimming){
                    return Math.Min( this.MediaProperty.MediaCutInOutDuration, this.MediaProperty.MarkInOutDuration);
                }
                return this.MediaProperty.MediaCutInOutDuration;
            }
        }


        /// <summary>
        /// Media being displayed. With AutoCloseMedia, replacing it first clears DisplayFrame and
        /// closes the old media; otherwise the old media is left to its owner.
        /// </summary>
        ISuperMedia mMedia ;
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public ISuperMedia Media {
            [DebuggerStepThrough()]
            get{ return this.mMedia ;  }
            set{
                if(this.mMedia != value){
                    if(this.AutoCloseMedia){
                        this.DisplayFrame = null ;
                        if(this.mMedia != null){
                            this.mMedia.Close();
                        }
                    }
                    this.mMedia = value ;
                }
            }
        }

        ISuperVidFrame mDisplayFrame ;
        /// <summary>
        /// Frame shown on the asynchronous path. After initialization, replacing it stops tracking
        /// the old frame's progress and starts tracking the new one's AsyncProgress. Without
        /// playback threads it raises DisplayFrameChanged, and in synchronous mode with
        /// DisplayFrameRefresh set to Refresh it also paints at once; because of short-circuiting,
        /// RefreshFrame runs only when AsynRefresh is false. Errors are logged, not thrown.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public ISuperVidFrame DisplayFrame {
            [DebuggerStepThrough()]
            get{ return this.mDisplayFrame ;  }
            set{
                var init = this.Initialized && !this.Disposing ;

                if(this.mDisplayFrame != value){
                    try{
                        if(init){
                            this.ReleaseAsyncFrameProgess() ;
                        }
                        this.mDisplayFrame = value ;

                        if(init){
                            if(this.mDisplayFrame != null){
                                this.BeginAsyncFrameProgess(this.mDisplayFrame.AsyncProgress) ;
                            }
                        }
                        if(init && !DesignMode){
                            if(PlaybackThread == null){
                                if(!AsynRefresh && RefreshFrame() && DisplayFrameRefresh == RefreshBehave.Refresh){
                                    base.Refresh() ;
                                }
                                OnDisplayFrameChanged(this.mDisplayFrame);
                            }
                        }
                    }
                    catch(Exception err){
                        Medulla.DebugException(err);
                    }
                }
            }
        }
        /// <summary>
        /// Drops the cached frame without the setter's side effects: no progress release, no event,
        /// no repaint.
        /// </summary>
        void ClearDisplayFrame(){
            if(this.mDisplayFrame != null){
                this.mDisplayFrame = null ;
            }
        }


        IAsyncProgress mAsyncFrameProgess ;
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public IAsyncProgress AsyncFrameProgess {
            get{ return this.mAsyncFrameProgess ;  }
            private set{
                this.mAsyncFrameProgess = value ;
            }
        }

        DisplayFrameStatusType mDisplayFrameStatus ;
        /// <summary>
        /// Raises DisplayFrameStatusChanged only when the custom == reports a change and the
        /// control is initialized outside the designer.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public  DisplayFrameStatusType DisplayFrameStatus{
            [DebuggerStepThrough()]
            get{ return this.mDisplayFrameStatus ; }
            set{
                if(mDisplayFrameStatus != value){
                    mDisplayFrameStatus = value ;
                    if(Initialized){
                        if(!DesignMode){
                            this.OnDisplayFrameStatusChanged(EventArgs.Empty) ;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 0.0 when no MediaProperty is linked.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public  double CurrentTimeCode{
            [DebuggerStepThrough()]
            get{ 
                if(MediaProperty != null ){
                    return this.MediaProperty.MediaTime ; 
                }
                return 0.0;
            }
        }

        /// <summary>
        /// TimeCode.Disabled when no MediaProperty is linked.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public  TimeCode CurrentTC {
            [DebuggerStepThrough()]
            get{ 
                if(MediaProperty != null ){
                    return this.MediaProperty.MediaTimeCode ; 
                }
                return TimeCode.Disabled ; 
            }
        }
        /// <summary>
        /// Play state of the linked property; unlike the Playing field, it is also true when
        /// playback runs without threads.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public bool IsPlayback {
            [DebuggerStepThrough()]
            get{
                return this.MediaProperty != null && this.MediaProperty.Playing;
            }
        }

        [Browsable(false)]
        public EditorCollection Editors {
            [DebuggerStepThrough()]
            get{ return this.mEditors ; }
        }

        EditorBase mFocusedEditor ;
        /// <summary>
        /// Editor that handled the last mouse press or double-click, as set by EditorMouseDown and
        /// EditorMouseDoubleClick; it is cleared when that editor is removed.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public EditorBase FocusedEditor {
            [DebuggerStepThrough()]
            get{ return this.mFocusedEditor ; }
            set{
                if(this.mFocusedEditor != value){
                    this.mFocusedEditor = value ;
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public bool IsControlReallyVisible {
            [DebuggerStepThrough()]
            get { return Medulla.IsControlReallyVisible(this) ; }
        }
        string CurrentOverlayText {
            [DebuggerStepThrough()]
            get {
                if (this.CurrentOverlay != null){
                    return this.CurrentOverlay.Text;
                }
                return null;
            }
        }
        StyleType CurrentOverlayStyle {
            [DebuggerStepThrough()]
            get {
                if (this.CurrentOverlay != null)  {
                    return this.CurrentOverlay.Style;
                }
                return StyleType.Normal;
            }
        }

        /// <summary>
        /// When its text is non-empty and a MediaService is linked, OnPaint draws it instead of the
        /// video, and clicks go to its handlers first.
        /// </summary>
        Overlay mCurrentOverlay ;
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Overlay CurrentOverlay {
            [DebuggerStepThrough()]
            get{ return this.mCurrentOverlay ; }
            set{
                if(this.mCurrentOverlay != value){
                    this.mCurrentOverlay = value ;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Drawn centred over the still frame and the editors; it is not drawn while the playback
        /// threads run.
        /// </summary>
        Overlay mExtraOverlay ;
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Overlay ExtraOverlay {
            [DebuggerStepThrough()]
            get{ return this.mExtraOverlay ; }
            set{
                if(this.mExtraOverlay != value){
                    this.mExtraOverlay =value ;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Colours for the empty-state backgrounds; each style setter repaints only when its value
        /// changes.
        /// </summary>
        System.Drawing.Color mEmptyBackgroundForeColor = System.Drawing.Color.Gray;
        [Category("Style")]
        [DefaultValue(typeof(System.Drawing.Color), "Gray")]
        public System.Drawing.Color EmptyBackgroundForeColor {
            [DebuggerStepThrough()]
            get {
                return this.mEmptyBackgroundForeColor;
            }
            set {
                if (this.mEmptyBackgroundForeColor != value) {
                    this.mEmptyBackgroundForeColor = value;
                    base.Invalidate();
                }
            }
        }
        System.Drawing.Color mEmptyBackgroundColor = System.Drawing.Color.Black;
        [DefaultValue(typeof(System.Drawing.Color), "Black")]
        [Category("Style")]
        public System.Drawing.Color EmptyBackgroundColor {
            [DebuggerStepThrough()]
            get {
                return this.mEmptyBackgroundColor;
            }
            set {
                if (this.mEmptyBackgroundColor != value) {
                    this.mEmptyBackgroundColor = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Width of the border drawn around VirtualDrawBounds; it also shrinks the layout area by
        /// that much on each side. A transparent BorderColor turns the line off, but the area still
        /// shrinks for any positive size.
        /// </summary>
        int mBorderSize = 1;
        [Category("Style")]
        [DefaultValue(typeof(int), "1")]
        public int BorderSize {
            [DebuggerStepThrough()]
            get {
                return this.mBorderSize;
            }
            set {
                if (this.mBorderSize != value) {
                    this.mBorderSize = value;
                    this.Invalidate();
                }
            }
        }
        System.Drawing.Color mBorderColor = System.Drawing.Color.Black;
        [Browsable(true)]
        [Category("Style")]
        [DefaultValue(typeof(System.Drawing.Color), "Black")]
        public System.Drawing.Color BorderColor {
            [DebuggerStepThrough()]
            get {
                return this.mBorderColor;
            }
            set {
                if (this.mBorderColor != value) {
                    this.mBorderColor = value;
                    this.Invalidate();
                }
            }
        }

        Color mExtraTextFgColor = Color.Silver;
        [DefaultValue(typeof(System.Drawing.Color), "Silver")]
        [Category("Style")]
        [Browsable(true)]
        public Color ExtraTextFgColor {
            [DebuggerStepThrough()]
            get {
                return this.mExtraTextFgColor;
            }
            set {
                if (mExtraTextFgColor != value) {
                    this.mExtraTextFgColor = value;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Shown when no media is open and ShowDefaultNoMediaText is on; empty text falls back to
        /// the localized default followed by '?'.
        /// </summary>
        string mNoMediaText ;
        [Category("Style")]
        [DefaultValue(typeof(string), "")]
        public string NoMediaText {
            [DebuggerStepThrough()]
            get{ return this.mNoMediaText ; }
            set{
                this.mNoMediaText = value ;
            }
        }

        /// <summary>
        /// Added to the centred position of the background image; the Stretch and Zoom layouts
        /// ignore it.
        /// </summary>
        Point mBackgroundImageOffset = Point.Empty  ;
        [Category("Style")]
        [DefaultValue(typeof(System.Drawing.Point), "0,0")]
        public Point BackgroundImageOffset {
            [DebuggerStepThrough()]
            get{ return this.mBackgroundImageOffset ; }
            set{
                if(this.mBackgroundImageOffset != value ){
                    this.mBackgroundImageOffset = value ;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Alpha multiplier of the background image, applied through ColorMatrix.Matrix33.
        /// </summary>
        float mBackgroundImageOpacity = 1f ;
        [Category("Style")]
        [DefaultValue(typeof(float), "1")]
        public  float  BackgroundImageOpacity{
            [DebuggerStepThrough()]
            get{ return this.mBackgroundImageOpacity ; }
            set{
                if( this.mBackgroundImageOpacity != value ){
                    this.mBackgroundImageOpacity = value ;
                    this.Invalidate() ;
                }
            }
        }

        /// <summary>
        /// Size factor for the background image, rounded to whole pixels.
        /// </summary>
        float mBackgroundImageScale = 1f ;
        [DefaultValue(typeof(float), "1")]
        [Category("Style")]
        public  float  BackgroundImageScale{
            [DebuggerStepThrough()]
            get{ return this.mBackgroundImageScale ; }
            set{
                if( this.mBackgroundImageScale != value ){
                    this.mBackgroundImageScale = value ;
                    this.Invalidate() ;
                }
            }
        }

        /// <summary>
        /// Saturation of the background image: 1 keeps the colours, 0 gives grey; see
        /// DrawBackgoundImage.
        /// </summary>
        float mBackgroundImageColors = 1f ;
        [Category("Style")]
        [DefaultValue(typeof(float), "1")]
        public  float  BackgroundImageColors{
            [DebuggerStepThrough()]
            get{ return this.mBackgroundImageColors ; }
            set{
                if( this.mBackgroundImageColors != value ){
                    this.mBackgroundImageColors = value ;
                    this.Invalidate() ;
                }
            }
        }

        float mDisplayScale = 1.0F ;
        /// <summary>
        /// Zoom factor applied after the frame has been fitted into the view.
        /// </summary>
        [Category("Style")]
        [DefaultValue(typeof(float), "1")]
        public float DisplayScale {
            [DebuggerStepThrough()]
            get{ return this.mDisplayScale ; }
            set{
                if(this.mDisplayScale != value ){
                    // During threaded playback the UI thread polls up to 100 × 5 ms for the
                    // trigger thread to publish a new LastDisplayOption, compared by reference.
                    // The area outside both the old and the new video rectangle can then be
                    // invalidated.
                    DisplayOption lastDisplayOption0 = this.LastDisplayOption ;
                    DisplayOption lastDisplayOption1 = null ;
                    this.mDisplayScale = value ;
                    if(this.Initialized){
                        if(IsPlayback && this.PlayThreadEnabled ){
                            int toCount = 100 ;
                            while(( toCount = toCount -1 ) >= 0 ){
                                lastDisplayOption1 = this.LastDisplayOption ;
                                if(lastDisplayOption0 != lastDisplayOption1){
                                    break ;
                                }
                                Thread.Sleep(5) ;
                            }
                        }
                        InvalidateVideoBorder(lastDisplayOption0);
                        if (lastDisplayOption1 != null) {
                            InvalidateVideoBorder(lastDisplayOption1);
                        }

                        // At 1.0 or below the image is centred again.
                        if(this.mDisplayScale <= 1f ){
                            this.ScrollOffset = Point.Empty ;
                        }

                        this.UpdateScrollSliders(lastDisplayOption1 == null ? lastDisplayOption0 : lastDisplayOption1 ) ;



                        // Without playback the view repaints at once. With decoder zoom or reduced
                        // edit size the cached frame is marked stale first, because its pixel size
                        // depends on the scale.
                        if(!IsPlayback){
                            if(this.ReduceEditFrameSize || this.ImageZoomViaDecoder){
                                this.DisplayFrameTimeCode = double.MaxValue;  // Invalidate image on zoom
                            }
                            base.Refresh() ;
                        }
                        OnDisplayScaleChanged( EventArgs.Empty ) ;
                    }
                }
            }
        }

        /// <summary>
        /// Pixel shift added to the centred video position in GetDisplayOption. UpdateScrollSliders
        /// only limits how negative it may get: with maxScrollX 200, -300 becomes -200, while a
        /// positive value passes unchanged.
        /// </summary>
        Point mScrollOffset = new Point(0,0) ;
        Point ScrollOffset {
            [DebuggerStepThrough()]
            get{ return this.mScrollOffset ; }
            set{
                if(this.mScrollOffset != value ){
                    this.mScrollOffset = value ;
                }
            }
        }

        System.Windows.Forms.Padding mScrollEnlargement = new Padding(0);
        /// <summary>
        /// Extra scroll area around the video, added to AutoScrollMinSize.
        /// SetDisplayZoomWithEnlargement uses 200 pixels per side when zooming in and 0 otherwise.
        /// </summary>
        [Category("Style")]
        [DefaultValue(typeof(System.Windows.Forms.Padding), "0,0,0,0")]
        public System.Windows.Forms.Padding ScrollEnlargement {
            [DebuggerStepThrough()]
            get{ return this.mScrollEnlargement ; }
            set{
                if(this.mScrollEnlargement != value ){
                    this.mScrollEnlargement = value ;
                }
            }
        }
        bool mShowDefaultNoMediaText = true;
        [Category("Switches")]
        [DefaultValue(true)]
        [Description("Text 'Media?' anzeigen, wenn kein Media geöffnet ist")]
        public bool ShowDefaultNoMediaText {
            [DebuggerStepThrough()]
            get{ return this.mShowDefaultNoMediaText ; }
            set{
                if(this.mShowDefaultNoMediaText != value ){
                    this.mShowDefaultNoMediaText = value ;
                    this.Invalidate() ;
                }
            }
        }


        bool mAutoMedia = true ;
        /// <summary>
        /// When true, UpdateMedia takes Media from MediaService (through CreateMedia if set). When
        /// false, Media is set by hand and the control closes it on disposal.
        /// </summary>
        [DefaultValue(true)]
        [Category("Switches")]
        [Browsable(true)]
        [Description("True -> Media wird autom. durch MediaService gesetzt")]
        public bool AutoMedia {
            [DebuggerStepThrough()]
            get{ return this.mAutoMedia ; }
            set{ this.mAutoMedia = value ; }
        }

        bool mAutoCloseMedia = false ;
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("Switches")]
        [Description("True -> Media wird beim Überschreiben via Close() geschlossen")]
        public bool AutoCloseMedia {
            [DebuggerStepThrough()]
            get{ return this.mAutoCloseMedia ; }
            set{ this.mAutoCloseMedia = value ; }
        }


        bool mAsynRefresh = true ;
        /// <summary>
        /// Reports false while the linked property plays, whatever was set, and also when
        /// refreshTimer is disabled. Setting it enables or disables the timer.
        /// </summary>
        [Browsable(true)]
        [Category("Switches")]
        [DefaultValue(true)]
        [Description("Enables asynchronous Paint-Frame")]
        public bool AsynRefresh {
            [DebuggerStepThrough()]
            get{
                if(this.MediaProperty != null){
                    if(this.MediaProperty.Playing){
                        return false ;
                    }    
                }
                return this.mAsynRefresh && this.refreshTimer.Enabled ;
            }

            set{ 
                this.mAsynRefresh = value ;
                this.refreshTimer.Enabled  = value ;
            }
        }

        [Browsable(true)]
        [Category("Switches")]
        [DefaultValue(typeof(int), "50")]
        [Description("Asynchronous Paint-Frame Interval as ms.")]
        public int AsynRefreshInterval {
            [DebuggerStepThrough()]
            get { return this.refreshTimer.Interval; }
            set { this.refreshTimer.Interval = value; }
        }



        MedullaMedia.DeinterlaceModeType mDisplayFieldType = MedullaMedia.DeinterlaceModeType.OnlyTopField ;
        /// <summary>
        /// Field handling for drawing and bitmap creation. Blend makes the render thread request
        /// frames with alpha, and None on interlaced video keeps playback frames at their native
        /// size.
        /// </summary>
        [DefaultValue(typeof(MedullaMedia.DeinterlaceModeType), "OnlyTopField")]
        [Category("Switches")]
        [Description("Display only one field or both (by interlaced)")]
        public MedullaMedia.DeinterlaceModeType DisplayFieldType {
            [DebuggerStepThrough()]
            get{ return this.mDisplayFieldType ; }
            set{
                if(this.mDisplayFieldType != value){
                    this.mDisplayFieldType = value ;
                    if(this.Initialized && !this.Disposing ){
                        this.Invalidate();
                        OnDisplayFieldTypeChanged( EventArgs.Empty );
                    }
                }
            }
        }

        bool mPlayThreadEnabled = true ;
        [Category("Switches")]
        [DefaultValue(true)]
        [Description("Playback with an extra thread")]
        public bool PlayThreadEnabled {
            [DebuggerStepThrough()]
            get{ return this.mPlayThreadEnabled ; }
            set{ this.mPlayThreadEnabled = value ; }
        }


        bool mPlayDetailsViewVisible = false ;
        /// <summary>
        /// When on, the trigger thread draws timing statistics over the video after every loop
        /// pass.
        /// </summary>
        [DefaultValue(false)]
        [Category("Switches")]
        public bool PlayDetailsViewVisible {
            [DebuggerStepThrough()]
            get{ return this.mPlayDetailsViewVisible ; }
            set{ this.mPlayDetailsViewVisible = value ; }
        }


        InvalidateModeType mInvalidateMode = InvalidateModeType.NewRenderFrame ;
        [DefaultValue(InvalidateModeType.NewRenderFrame)]
        [Category("Switches")]
        public InvalidateModeType InvalidateMode {
            [DebuggerStepThrough()]
            get{ return this.mInvalidateMode ; }
            set{ this.mInvalidateMode = value ; }
        }



        bool mAutoDetectImageSequence = false ;
        [Category("Switches")]
        [DefaultValue(false)]
        [Description("True -> Drop von Einzelbilder autom. als Sequenz erkennen und nach Rückfrage laden")]
        public bool AutoDetectImageSequence {
            [DebuggerStepThrough()]
            get{ return this.mAutoDetectImageSequence ; }
            set{ this.mAutoDetectImageSequence = value ; }
        }

        bool mLowPlaybackWarningEnabled = true ;
        [DefaultValue(typeof(bool), "true")]
        [Category("Switches")]
        [Description("In case of a low Playback rate, a Warning will displayed")]
        public bool LowPlaybackWarningEnabled {
            [DebuggerStepThrough()]
            get{ return this.mLowPlaybackWarningEnabled ; }
            set{ this.mLowPlaybackWarningEnabled = value ; }
        }


        bool mUseDisplaySizeAtPlaybackEnabled = false ;
        /// <summary>
        /// During playback the decoder renders at GetOptimalDisplayFrameSize instead of the full
        /// source size.
        /// </summary>
        [Category("Switches")]
        [DefaultValue(false)]
        [Description("Während dem Playback die echte Ausgabegröße zur Frameberechnung verwenden")]
        public bool UseDisplaySizeAtPlaybackEnabled {
            [DebuggerStepThrough()]
            get{ return this.mUseDisplaySizeAtPlaybackEnabled ; }
            set{ this.mUseDisplaySizeAtPlaybackEnabled = value ; }
        }


        bool mReducePlaybackFrameSizeAtLowSpeedEnabled = false ;
        /// <summary>
        /// Used only together with UseDisplaySizeAtPlaybackEnabled: the render size shrinks further
        /// when rendering or blitting cannot keep up.
        /// </summary>
        [Category("Switches")]
        [DefaultValue(false)]
        [Description("Bei zu geringer Geschw. die Framesize verringern (setzt UseDisplaySizeAtPlaybackEnabled vorraus)")]
        public bool ReducePlaybackFrameSizeAtLowSpeedEnabled {
            [DebuggerStepThrough()]
            get{ return this.mReducePlaybackFrameSizeAtLowSpeedEnabled ; }
            set{ this.mReducePlaybackFrameSizeAtLowSpeedEnabled = value ; }
        }


        bool mUseHighPlaybackRateEnabled = false ;
        /// <summary>
        /// Cap on the displayed rate: 60 when on, 30 when off. Changing it during playback
        /// re-anchors the clock and drops the queued frames.
        /// </summary>
        [Category("Switches")]
        [DefaultValue(false)]
        [Description("Höhere Playback-Rate (max. 60Hz) anstatt (max. 30Hz) verwenden")]
        public bool UseHighPlaybackRateEnabled {

            [DebuggerStepThrough()]
            get{ return this.mUseHighPlaybackRateEnabled ; }
            set{ 
                if(this.mUseHighPlaybackRateEnabled != value ){
                    this.mUseHighPlaybackRateEnabled = value ;
                    if(Playing ){
                        this.UpdatePlaybackTime() ;
                        this.ClearPlayFrames() ;
                    }
                }
            }
        }
        bool mNonePlaybackLatency = false ;
        /// <summary>
        /// Limits the playback queue to 2 frames instead of 8, so changes show sooner but fewer
        /// frames are buffered.
        /// </summary>
        [DefaultValue(false)]
        [Category("Switches")]
        [Description("Auf Veränderungen während dem Playback sofort reagieren. Dabei wird die realtime-Fähigkeit geopfert.")]
        public bool UseNonePlaybackLatency {
            [DebuggerStepThrough()]
            get{ return this.mNonePlaybackLatency ; }
            set{ 
                if(this.mNonePlaybackLatency != value ){
                    this.mNonePlaybackLatency = value ;
                    if(Playing ){
                        this.UpdatePlaybackTime() ;
                        this.ClearPlayFrames() ;
                    }
                }
            }
        }


        bool mReduceEditFrameSize  ;
        /// <summary>
        /// Still frames are requested at about the window size instead of full size, so a zoom
        /// change forces a new fetch.
        /// </summary>
        [Category("Switches")]
        [DefaultValue(false)]
        [Description("PixelSize zur Frame-Ermittlung an die Edit-Anzeige anpassen")]
        public bool ReduceEditFrameSize {
            [DebuggerStepThrough()]
            get{ return  this.mReduceEditFrameSize ; }
            set{
                this.mReduceEditFrameSize = value ;
            }
        }

        bool mImageZoomViaDecoder ;
        /// <summary>
        /// The decoder receives the visible region and target size, so size, scroll and zoom
        /// changes force a new fetch, and WaitForPendingFrame waits for it.
        /// </summary>
        [Category("Switches")]
        [DefaultValue(false)]
        [Description("Zoom bzw. ROI nicht im Control sondern durch den Decoder berechnen lassen")]
        public bool ImageZoomViaDecoder {
            [DebuggerStepThrough()]
            get{ return  this.mImageZoomViaDecoder  ; }
            set{
                this.mImageZoomViaDecoder = value ;
            }
        }
        bool mFireDisplayFrameEventOnPlayback = true ;
        /// <summary>
        /// Lets the trigger thread raise DisplayFrameChanged for the frames it waits on.
        /// </summary>
        [Browsable(true)]
        [Category("Switches")]
        [DefaultValue(true)]
        [Description("True -> Event DisplayFrameChanged auch während dem Playback auslösen")]
        public bool FireDisplayFrameEventOnPlayback {
            [DebuggerStepThrough()]
            get{ return  this.mFireDisplayFrameEventOnPlayback ; }
            set{
                this.mFireDisplayFrameEventOnPlayback = value ;
            }
        }
        bool mPaintEditorsOnPlayback ;
        /// <summary>
        /// When on, the render thread calls EditorPaint for every rendered frame, so the editors'
        /// OnPaint then also runs on that thread.
        /// </summary>
        [Browsable(true)]
        [Category("Switches")]
        [DefaultValue(false)]
        [Description("Editors auch während dem Playback zeichnen")]
        public bool PaintEditorsOnPlayback {
            [DebuggerStepThrough()]
            get{ return  this.mPaintEditorsOnPlayback  ; }
            set{
                this.mPaintEditorsOnPlayback = value ;
            }
        }


        RefreshBehave mDisplayFrameRefresh ;
        /// <summary>
        /// With Refresh, setting DisplayFrame in synchronous mode paints at once.
        /// </summary>
        [Browsable(true)]
        [Category("Switches")]
        [DefaultValue(RefreshBehave.Default)]
        [Description("Defines the behavior of the property DisplayFrame")]
        public RefreshBehave DisplayFrameRefresh {
            [DebuggerStepThrough()]
            get{ return  this.mDisplayFrameRefresh  ; }
            set{
                this.mDisplayFrameRefresh = value ;
            }
        }

        double mRenderFrameTime ;
        /// <summary>
        /// Duration of the last GetNormalFrame call in SystemTime units; RenderFrameTimeChanged is
        /// raised when it changes.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public double RenderFrameTime {
            [DebuggerStepThrough()]
            get{ return this.mRenderFrameTime ;  }
            set{
                if(this.mRenderFrameTime != value){
                    this.mRenderFrameTime = value ;
                    if(this.Initialized && !this.Disposing ){
                        OnRenderFrameTimeChanged(EventArgs.Empty);
                    }
                }
            }
        }

        float mPlaybackFrameStep = 1.0f ;
        /// <summary>
        /// Adaptive number of source frames advanced per rendered frame. It is 1.0 at start, kept
        /// between 1.01 and 16 once the render thread adjusts it, and raised by one when the
        /// trigger thread stalls.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public float PlaybackFrameStep {
            [DebuggerStepThrough()]
            get{ return this.mPlaybackFrameStep ;  }
        }

        /// <summary>
        /// Forwarded to MediaService; GetNormalFrame raises it around the first fetch when nothing
        /// else is waiting.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public bool Waiting {
            [DebuggerStepThrough()]
            get{ return this.MediaService != null && this.MediaService.Waiting ; }
            private set{
                if(this.MediaService != null){
                    this.MediaService.Waiting = value ;
                }
            }
        }

        /// <summary>
        /// True once a frame has been laid out.
        /// </summary>
        [Browsable(false)]
        public bool Displayable {
            [DebuggerStepThrough()]
            get{ return this.LastDisplayOption != null ; }
        }

        /// <summary>
        /// The last 48 displayed frame-number steps, oldest first; a value of 1 means no frame was
        /// skipped.
        /// </summary>
        int[] mPlaybackFrameStepArray = new int[48] ;
        /// <summary>
        /// Queue length above which the render thread pauses; UpdatePlaybackTime sets it to 2 or 8.
        /// </summary>
        int MaxPlayFrameCount = 6 ;
        /// <summary>
        /// How far rendering may run ahead of the clock before it resyncs; set on every trigger
        /// loop pass.
        /// </summary>
        double MaxForcastTime = 1.0 ;
        /// <summary>
        /// Frames rendered ahead, ordered by render time. The render thread appends and the trigger
        /// thread takes from the front, both under lock(this).
        /// </summary>
        List<PlayFrame> PlayFrames = new List<PlayFrame>() ;
        /// <summary>
        /// Frames retired by the trigger thread; the render thread disposes them outside the lock.
        /// </summary>
        List<PlayFrame> DelPlayFrames = new List<PlayFrame>() ;
        /// <summary>
        /// Size of the last batch disposed, shown in the statistics.
        /// </summary>
        int PlaybackDeleteUnusedFrameCount = 0 ;
        /// <summary>
        /// Times and frame numbers of the last two blits; their differences drive the statistics,
        /// the low-rate warning and the real-time test.
        /// </summary>
        double PlaybackPredDisplayFrameTime ;
        double PlaybackCurrDisplayFrameTime ;
        long PlaybackPredDisplayFrameNumber ;
        long PlaybackCurrDisplayFrameNumber ;
        /// <summary>
        /// Running averages in which the newest sample has weight 1/8.
        /// </summary>
        double PlaybackAvgRenderFrameTime ;
        double PlaybackAvgDisplayFrameTime ;
        /// <summary>
        /// Playback clock: PlaybackTimeCode was current at PlaybackSysTime and advances at
        /// PlaybackRateTime frames per SystemTime unit, times the playback speed.
        /// </summary>
        TimeCode PlaybackTimeCode ;
        Rational PlaybackRate ;
        double PlaybackRateTime ;
        double PlaybackFrameTime ;

        double PlaybackSysTime ;
        Thread PlaybackThread ;
        Thread PlaybackTriggerThread ;
        /// <summary>
        /// Separate COM reference to the media for the render thread's decoder; released in
        /// StopPlayThread.
        /// </summary>
        ComObject ThreadMedia ;
        /// <summary>
        /// Last frame the trigger thread passed to PaintFrameSyncThread; disposed in
        /// StopPlayThread.
        /// </summary>
        PlayFrame PlaybackDisplayPFrame ;
        double PlaybackLastDisplayedFrameTime ;

        /// <summary>
        /// Smoothed displayed rate and the end time of the current low-rate warning, 0 when no
        /// warning is pending.
        /// </summary>
        double LastPlaybackWarnFps = 0.0f ;
        double PlaybackWarnEndDisplayTime = 0.0f ;
        string LowPlaybackRateText ;

        /// <summary>
        /// Stream info captured at start, whether the last 48 steps were all single frames, and the
        /// last render size.
        /// </summary>
        VideoStreamInfo PlaybackVideoInfo ;
        bool PlaybackIsRealtime ;
        Size PlaybackRenderSize ;

        /// <summary>
        /// True while the playback threads should run; both loops end when it turns false. Unlike
        /// IsPlayback, only StartPlayThread sets it.
        /// </summary>
        bool Playing = false;

        #endregion
        #region Control Method
        /// <summary>
        /// Null or empty text clears any overlay; otherwise an error overlay replaces it.
        /// </summary>
        public void DisplayError(string text) {
            if (string.IsNullOrEmpty(text)){
                this.CurrentOverlay = null ;
            }
            else{
                this.CurrentOverlay = new Overlay(text, StyleType.Error) ;
            }
        }
        /// <summary>
        /// Empty text removes only an ExtraText overlay, so an error overlay stays.
        /// </summary>
        public void DisplayExtraText(string text) {
            if (string.IsNullOrEmpty(text)){
                if (this.CurrentOverlayStyle == StyleType.ExtraText){
                    this.CurrentOverlay = null ;
                }
            }
            else{
                this.CurrentOverlay = new Overlay(text, StyleType.ExtraText) ;
            }
        }
        public void ClearDisplayText() {
            this.CurrentOverlay = null ;
        }

        /// <summary>
        /// Will be 2.0f / Video-Frame-PixelHeight
        /// </summary>
        /// <returns></returns>
        public float GetWorldUnitPixelHeightScale(){
            // World units span two units over the video height, with the centre at the middle; the
            // result is world units per display pixel. A VirtualDrawBounds height of 540 gives
            // 2/540 ≈ 0.0037. Layouts under 8 pixels in either direction give 1.
            if(LastDisplayOption == null || LastDisplayOption.VirtualDrawBounds.Width < 8 || LastDisplayOption.VirtualDrawBounds.Height < 8 ){
                return 1f ;
            }
            return 2.0f / LastDisplayOption.VirtualDrawBounds.Height ;
        }
        /// <summary>
        /// Maps world units to client pixels: height/2 pixels per unit, with the origin at the
        /// centre of VirtualDrawBounds. For (10,20,960,540), world (0,0) maps to (490,290) and
        /// (0,1) to (490,560). While Playing, the translation leaves out the bounds' position. For
        /// tiny layouts a near-zero scale keeps the matrix invertible.
        /// </summary>
        public Matrix GetWorldToDisplayUnitMatrix(){
            if(LastDisplayOption == null || LastDisplayOption.VirtualDrawBounds.Width < 8 || LastDisplayOption.VirtualDrawBounds.Height < 8 ){
                return new Matrix(0.000001f,0f,0f,0.000001f,0f,0f);
            }
            else {
                float s = GetWorldUnitPixelHeightScale() ;
                float inv_s = 1f / s ;
                if(this.Playing){
                    return new Matrix(inv_s,0f,0f,inv_s,LastDisplayOption.VirtualDrawBounds.Width/2f,LastDisplayOption.VirtualDrawBounds.Height/2f);
                }
                return new Matrix(inv_s,0f,0f,inv_s,LastDisplayOption.VirtualDrawBounds.Width/2f+LastDisplayOption.VirtualDrawBounds.X,LastDisplayOption.VirtualDrawBounds.Height/2f+LastDisplayOption.VirtualDrawBounds.Y);
            }
        }

        /// <summary>
        /// Inverse of the world-to-display matrix; the caller disposes it.
        /// </summary>
        public Matrix GetDisplayToWorldUnitMatrix(){
            Matrix r = this.GetWorldToDisplayUnitMatrix() ;
            if(r != null){
                r.Invert() ;
            }
            return r;
        }
        /// <summary>
        /// World units covered by one display pixel, the same in both directions.
        /// </summary>
        public PointF GetWorldUnitPixel(){
            if(LastDisplayOption == null || LastDisplayOption.VirtualDrawBounds.Width < 8 || LastDisplayOption.VirtualDrawBounds.Height < 8 ){
                return new PointF(1f,1f);
            }
            float s = GetWorldUnitPixelHeightScale() ;
            return new PointF(s,s);
        }
        /// <summary>
        /// Returns display pixels per world unit, which is half the VirtualDrawBounds height.
        /// </summary>
        public PointF GetVideoFrameUnitPixel(){
            if(LastDisplayOption == null || LastDisplayOption.VideoFrameBounds.Width < 8 || LastDisplayOption.VideoFrameBounds.Height < 8 ){
                return new PointF(1f,1f);
            }
            float s = 1f/GetWorldUnitPixelHeightScale() ;
            return new PointF(s,s);
        }
        /// <summary>
        /// Height over width of VirtualDrawBounds, e.g. 540/960 = 0.5625; 1 for tiny layouts.
        /// </summary>
        public float GetDisplayAspectRatio(){
            if(LastDisplayOption == null || LastDisplayOption.VirtualDrawBounds.Width < 8 || LastDisplayOption.VirtualDrawBounds.Height < 8 ){
                return 1f ;
            }
            return (float)LastDisplayOption.VirtualDrawBounds.Height / (float)LastDisplayOption.VirtualDrawBounds.Width ;	
        }
        /// <summary>
        /// Maps aspect-corrected frame pixels (VideoFrameBounds) to client pixels: a 1920x1080
        /// frame shown at (10,20,960,540) maps (100,100) to (60,70). While Playing, no translation
        /// is applied.
        /// </summary>
        public Matrix GetImageToDisplayMatrix() {
            if(LastDisplayOption == null || LastDisplayOption.VirtualDrawBounds.Width < 8 || LastDisplayOption.VirtualDrawBounds.Height < 8 ){
                return new Matrix(0.000001f,0f,0f,0.000001f,0f,0f);
            }
            if(this.Playing){
                return new Matrix( 
                    (float)LastDisplayOption.VirtualDrawBounds.Width/(float)LastDisplayOption.VideoFrameBounds.Width,0,
                    0,(float)LastDisplayOption.VirtualDrawBounds.Height/(float)LastDisplayOption.VideoFrameBounds.Height,0,0);

            }
            return new Matrix( 
                (float)LastDisplayOption.VirtualDrawBounds.Width/(float)LastDisplayOption.VideoFrameBounds.Width,0,
                0,(float)LastDisplayOption.VirtualDrawBounds.Height/(float)LastDisplayOption.VideoFrameBounds.Height,
                (float)LastDisplayOption.VirtualDrawBounds.X,(float)LastDisplayOption.VirtualDrawBounds.Y);

        }
        /// <summary>
        /// Inverse mapping for hit tests; the caller disposes it.
        /// </summary>
        public Matrix GetDisplayToImageMatrix() {
            Matrix r = this.GetImageToDisplayMatrix();
            if(r != null){
                r.Invert() ;
            }
            return r ;
        }

        public void HideCursor(){
            this.Cursor = HiddenCursor ;
        }
        public void ShowCursor(){
            this.Cursor = Cursors.Default ;
        }
        public void ShowCursor(Cursor cr){
            this.Cursor = cr ;
        }
        public void ResetCursor(){
            base.ResetCursor() ;
        }
        /// <summary>
        /// Draws the step history as bars. denom = max(1, 48/width) entries are averaged per
        /// column, so a 16-pixel image gets 16 columns of 3 entries and a 100-pixel image 48
        /// columns of one. The average minus one counts skipped frames; only values over 1 (average
        /// step above 2) draw a centred bar of height × skipped × 0.33, at least one pixel high.
        /// The caller owns the returned bitmap.
        /// </summary>
        public Bitmap CreatePlayingPerformanceImage(Size sz) {
            Bitmap r = new Bitmap(sz.Width,sz.Height,PixelFormat.Format32bppArgb);
            int denom = Math.Max(1,this.mPlaybackFrameStepArray.Length / sz.Width) ;
            int m = this.mPlaybackFrameStepArray.Length / denom ;
            double elaps = this.SystemTime - PlaybackSysTime ;

            using (Graphics g = Graphics.FromImage(r)) {
                g.CompositingQuality = CompositingQuality.HighSpeed ;
                g.FillRectangle(Brushes.Transparent, new Rectangle(0,0,sz.Width,sz.Height));
                using (Brush brush = new SolidBrush(Color.OrangeRed)){
                    for (int i = 0; i < m; i++) {
                        float steps = 0 ;
                        for(int k = 0 ; k < denom ; k++){
                            steps += ( this.mPlaybackFrameStepArray[i*denom+k]);
                        }
                        steps /= denom ;
                        steps = Math.Max(0f,steps-1f);
                        if(steps > 1.0f){
                            int x0 = i * sz.Width / m;
                            int x1 = (i + 1) * sz.Width / m;
                            int yn = (int)((sz.Height * steps) * 0.33f);
                            yn = Math.Max(1,yn);
                            g.FillRectangle(brush, x0, (sz.Height-yn)/2, x1 - x0, yn);
                        }
                    }
                }
            }
            return r;
        }

        /// <summary>
        /// Zooms to zoom, clamped to 0.1..10, with 200 pixels of extra scroll room per side above
        /// 1. With a centre point, that point goes to world units before the scale change and back
        /// to display units with the new layout, and the scroll offset moves by the difference so
        /// the same image point stays under it. If it lands at (450,320) instead of (400,300), the
        /// offset changes by (-50,-20). Point.Empty means no anchor. Window updates are suspended
        /// and timer ticks blocked meanwhile.
        /// </summary>
        public void SetDisplayZoomWithEnlargement(float zoom, Point zoomCenter) {
            zoom = Math.Max(0.1f, zoom);
            zoom = Math.Min(10f, zoom);
            try {
                Medulla.WindowsControlUpdate.Suspend(this);
                this.DisableTimerEvent++;
                if (zoom > 1f) {
                    this.ScrollEnlargement = new Padding(200);
                }
                else {
                    this.ScrollEnlargement = new Padding(0);
                }
                if (zoomCenter == Point.Empty) {
                    DisplayScale = zoom ;
                }
                else {
                    Matrix m0 = this.GetDisplayToWorldUnitMatrix();
                    PointF[] pf = new PointF[1] ;
                    pf[0] = zoomCenter ;
                    m0.TransformPoints(pf);

                    DisplayScale = zoom ;
                    this.UpdateLastDisplayOption() ;

                    m0 = this.GetWorldToDisplayUnitMatrix() ;
                    m0.TransformPoints(pf);
                    this.mScrollOffset = new Point(this.mScrollOffset.X + (zoomCenter.X-(int)pf[0].X), this.mScrollOffset.Y + (zoomCenter.Y-(int)pf[0].Y));
                }
                this.UpdateScrollSliders(this.LastDisplayOption);
            }
            finally {
                this.DisableTimerEvent--;
                Medulla.WindowsControlUpdate.Resume(this, false);
            }
            this.Invalidate();
        }
        /// <summary>
        /// Fetches a fresh frame for the current time rather than using the cached bitmap, saves it
        /// as JPEG and disposes it. Returns false when no frame is available or saving throws; the
        /// error is logged.
        /// </summary>
        public bool SaveCurrentFrame(string fileName) {
            bool r = false;
            try {
                Bitmap image = GetCurrentSaveableBitmap();
                if (image != null) {
                    image.Save(fileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                    image.Dispose();
                    r = true;
                }
            }
            catch (Exception err) {
                Medulla.VerboseException(err);
            }
            return r;
        }
        /// <summary>
        /// Asks for a file name and waits for a pending decoder frame before saving.
        /// </summary>
        public void SaveCurrentFrame() {
            using (SaveFileDialog dlg = new SaveFileDialog()) {
                dlg.Filter = "Jpeg|*.jpg";
                dlg.OverwritePrompt = true;
                if (dlg.ShowDialog() == DialogResult.OK) {
                    this.WaitForPendingFrame();
                    SaveCurrentFrame(dlg.FileName);
                }
            }
        }

        /// <summary>
        /// Only with decoder zoom: pumps window messages until the pending status clears, which the
        /// progress timer updates during DoEvents. Otherwise it returns at once; it blocks for as
        /// long as the frame stays pending.
        /// </summary>
        public void WaitForPendingFrame() {
            if(this.ImageZoomViaDecoder){
                while (this.DisplayFrameStatus.Pending){
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Moves the image by (dx,dy) pixels; UpdateScrollSliders clamps the offset and moves the
        /// scroll bars. The caller repaints.
        /// </summary>
        public void ScrollView(int dx, int dy) {
            this.mScrollOffset.X += dx;
            this.mScrollOffset.Y += dy;

            this.UpdateScrollSliders(null);
        }
        /// <summary>
        /// Refreshes at most three times between two idle events, so a fast time slider does not
        /// queue a synchronous repaint for every step.
        /// </summary>
        public void RefreshAfterTimeSlide() {
            if(RefreshAfterTimeSlideEnableCount > 0){
                RefreshAfterTimeSlideEnableCount-- ;
                Refresh();
            }
        }
        /// <summary>
        /// Does nothing while the property plays. RefreshFrame marks the cached frame stale and
        /// returns true only in synchronous mode, which is the only case that paints at once;
        /// asynchronous mode waits for the next tick.
        /// </summary>
        public override void Refresh(){
            if(DbgPrintGraphics){
                Debug.WriteLine("FrameViewControl::Refresh");
            }
            if(!this.IsPlayback){
                if(this.RefreshFrame()){
                    base.Refresh();
                }
            }
        }
        /// <summary>
        /// Hides the base Invalidate (declared new, not override). It does nothing while the
        /// property plays with threads enabled, because the trigger thread paints then. In
        /// NewRenderFrame mode it also marks the cached frame stale.
        /// </summary>
        new public void Invalidate(){
            if(DbgPrintGraphics){
                Debug.WriteLine("FrameViewControl::Invalidate");
            }
            if(!this.IsPlayback || !this.PlayThreadEnabled){
                if(this.InvalidateMode == InvalidateModeType.NewRenderFrame){
                    this.DisplayFrameTimeCode = double.MaxValue ;  // Invalidate image on zoom
                }
                base.Invalidate() ;
            }
        }





        internal void  OnlyInvalidate(){
            base.Invalidate() ;
        }

        internal void OnlyRefresh() {
            base.Refresh() ;
        }

        /// <summary>
        /// After Load, sliders are updated at the next idle and decoder zoom forces a new fetch. In
        /// asynchronous mode the cached bitmap is also repainted at once with the new layout.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e){
            if(DbgPrintGraphics){
                Debug.WriteLine("FrameViewControl::OnSizeChanged");
            }
            base.OnSizeChanged(e);
            if(CtrlLoaded){
                this.NeedUpdateSliders = true ;
                if(this.ImageZoomViaDecoder){
                    this.Invalidate() ;
                }

                if(AsynRefresh){
                    RedawRequired = true ;
                    base.Refresh() ;
                }
            }
        }
        /// <summary>
        /// With decoder zoom, the newly visible region needs a new frame.
        /// </summary>
        protected override void OnScroll(ScrollEventArgs se){
            if(this.ImageZoomViaDecoder && CtrlLoaded){
                this.Invalidate() ;
            }
            base.OnScroll(se);
        }

        //												Paint Section

        protected override void OnPaint(PaintEventArgs e){
            // Choice of content: without a MediaService, or in the designer, a set DisplayFrame is
            // drawn, else the empty background. With a service, overlay text wins, then the
            // no-media text, then the frame. Frames, editors and ExtraOverlay are drawn only when
            // no playback thread runs, because the trigger thread blits straight to the window.
            // Exceptions during painting are logged instead of escaping.
            if(Disposing) {
                return ;
            }
            if(DbgPrintGraphics){
                Debug.WriteLine("FrameViewControl::OnPaint");
            }
            try {
                if (this.MediaService == null || DesignMode) {
                    if (DisplayFrame == null) {
                        DrawStyleTextFrame(e.Graphics, StyleType.Normal, null);
                    }
                    else {
                        if (AsynRefresh) {
                            PaintFrameAsync(e);
                        }
                        else {
                            PaintFrameSync(e);
                        }
                    }
                }
                else {
                    if (!string.IsNullOrEmpty(CurrentOverlayText)) {
                        DrawStyleTextFrame(e.Graphics, CurrentOverlayStyle, CurrentOverlayText);
                    }
                    else {
                        if (Media == null) {
                            DrawStyleTextFrame(e.Graphics, StyleType.Normal, ShowDefaultNoMediaText ? ( string.IsNullOrEmpty(NoMediaText) ? Localize.Txt_Standard_Video_E9C76B6CD0434423ACA2B80B98C529CC + "?" : NoMediaText ) : "");
                        }
                        else {
                            if (PlaybackThread == null) {
                                if (AsynRefresh) {
                                    PaintFrameAsync(e);
                                }
                                else {
                                    PaintFrameSync(e);
                                }
                                
                                this.EditorPaint(e.Graphics);
                                
                                if (this.ExtraOverlay != null) {
                                    DrawOverlayTextFrame(e.Graphics, this.ExtraOverlay);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err) {
                Medulla.VerboseException(err);
            }
        }
        protected override void OnPaintBackground(PaintEventArgs pe){
            base.OnPaintBackground (pe);
        }



        //												Mouse Event Section

        protected override void OnClick(EventArgs e){
            // An overlay with click handlers consumes the click, so the Click event is not raised;
            // a disabled control skips the overlay.
            bool handled = false;
            try{
                if(DbgPrintMouseEvents){
                    Debug.WriteLine("FrameViewControl::OnClick");
                }
                if( CurrentOverlay != null && Enabled){
                    handled = this.CurrentOverlay.OnClick(e);
                }
                if(!handled){
                    base.OnClick(e);
                }
            }
            catch(Exception err){
                Medulla.VerboseException(err);
            }
        }
        /// <summary>
        /// Becoming visible requests a repaint on the next timer tick.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e){
            if(DbgPrintGraphics){
                Debug.WriteLine("FrameViewControl::OnVisibleChanged");
            }
            base.OnVisibleChanged (e);
            if(this.Visible ){
                RedawRequired = true  ;
            }
        }
        /// <summary>
        /// Releases the cached bitmap and frame once the window handle is gone.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e){
            base.OnHandleDestroyed (e);
            this.FrameBitmap = null ;
            this.DisplayFrame = null ;
        }

        protected override void WndProc(ref System.Windows.Forms.Message m){
            // After an editor has handled a press or release, message 123 is dropped once and the
            // flag is cleared; every other message passes.
            if (IgnoreNextOpenContextMenu && m.Msg == 123) {
                this.IgnoreNextOpenContextMenu = false;
                return ;
            } 
            base.WndProc(ref m);
        }
        
        protected override void OnMouseDown(MouseEventArgs e){
            try{
                if(DbgPrintMouseEvents){
                    Debug.WriteLine("FrameViewControl::OnMouseDown");
                }
                // Editors get the press first. A handled press skips the MouseDown event and arms
                // the WndProc filter.
                this.IgnoreNextOpenContextMenu = this.EditorMouseDown(e) ;
                if(!this.IgnoreNextOpenContextMenu){
                    base.OnMouseDown (e);
                }
                // The press history is recorded whether or not an editor handled the press.
                this.LastMouseDownButtons = e.Button ;
                this.LastMouseDownLocation1 = this.LastMouseDownLocation0 ;
                this.LastMouseDownLocation0 = e.Location ;
                this.LastMouseDownTime1 = this.LastMouseDownTime0 ;
                this.LastMouseDownTime0 = melveLia.pSystemClr.Performence.PerformanceTime();
            }
            catch(Exception err){
                Medulla.VerboseException(err);
            }
        }
        protected override void OnMouseUp(MouseEventArgs e){
            try{
                if(DbgPrintMouseEvents){
                    Debug.WriteLine("FrameViewControl::OnMouseUp");
                }
                if(!this.GetStyle(ControlStyles.StandardDoubleClick)) {
                    double now = melveLia.pSystemClr.Performence.PerformanceTime();

                    if(DbgPrintMouseEvents){
                        Debug.WriteLine("Check Dbc  LastDownTime:" + (now-this.LastMouseDownTime1) + "  lastDbl:" + (now-this.LastDoubleClickTime)) ;
                    }

                    if(
                        (this.LastMouseDownLocation1 == e.Location) && 
                        (this.LastMouseDownButtons == e.Button) &&
                        (now - this.LastMouseDownTime1 < DoubleClickIntervalTime) &&
                        (now - this.LastDoubleClickTime > DoubleClickIntervalTime)
                    ){
                        if(DbgPrintMouseEvents){
                            Debug.WriteLine("FrameViewControl::OnMouseUp MouseDoubleClick");
                        }
                        this.EditorMouseDoubleClick(e);
                        this.LastDoubleClickTime = melveLia.pSystemClr.Performence.PerformanceTime();
                    }
                }

                // As for presses, editor handling of the release decides whether the base MouseUp
                // event fires and whether message 123 is dropped.
                this.IgnoreNextOpenContextMenu = this.EditorMouseUp(e) ;
                if(!this.IgnoreNextOpenContextMenu){
                    base.OnMouseUp(e);
                }
            }
            catch(Exception err){
                Medulla.VerboseException(err);
            }
        }


        protected override void OnMouseMove(MouseEventArgs e){
            try{
                if(DbgPrintMouseEvents){
                    Debug.WriteLine("FrameViewControl::OnMouseMove");
                }

                // Editors see moves only once a layout exists; unhandled moves raise MouseMove.
                if(!this.EditorMouseMove(e)){
                    base.OnMouseMove(e);
                }
            }
            catch(Exception err){
                Medulla.VerboseException(err);
            }
        }

        /// <summary>
        /// The key, key-press and preview handlers follow one pattern: editors first, then the base
        /// event only when none handled the key; exceptions are logged.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e){
            try {
                if(!this.EditorKeyDown(e)){
                    base.OnKeyDown(e);
                }
            }
            catch(Exception err){
                Medulla.VerboseException(err);
            }
        }
        protected override void OnKeyUp(KeyEventArgs e){
            try {
                if(!this.EditorKeyUp(e)){
                    base.OnKeyUp(e);
                }
            }
            catch(Exception err){
                Medulla.VerboseException(err);
            }
        }
        protected override void OnKeyPress(KeyPressEventArgs e){
            try {
                if(!this.EditorKeyPress(e)){
                    base.OnKeyPress(e);
                }
            }
            catch(Exception err){
                Medulla.VerboseException(err);
            }
        }
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e) {
            try {
                if(!this.EditorPreviewKeyDown(e)){
                    base.OnPreviewKeyDown(e);
                }
            }
            catch(Exception err){
                Medulla.VerboseException(err);
            }
        }

        /// <summary>
        /// Forwards framework double-clicks to the editors; with StandardDoubleClick off, as the
        /// constructor sets it, OnMouseUp detects them itself.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e){
            try{
                if(DbgPrintMouseEvents){
                    Debug.WriteLine("FrameViewControl::OnMouseDoubleClick");
                }

                if(!this.EditorMouseDoubleClick(e)){
                    base.OnMouseDoubleClick(e);
                }
            }
            catch(Exception err){
                Medulla.VerboseException(err);
            }
        }
        protected override void OnMouseWheel(MouseEventArgs e){
            try{
                if(DbgPrintMouseEvents){
                    Debug.WriteLine("FrameViewControl::OnMouseWheel");
                }

                // The wheel goes to the editors with Delta flipped by the singleton's direction
                // setting; DefaultEditor uses it for zoom.
                if(!this.EditorMouseWheel(e) ){
                    base.OnMouseWheel (e);
                }
            }
            catch(Exception err){
                Medulla.VerboseException(err);
            }
        }
        protected override void OnLeave(EventArgs e){
            try{
                // Focus and mouse enter/leave notifications go to every editor, enabled or not,
                // before the base event.
                EditorLeave(e);
                base.OnLeave (e);
            }
            catch(Exception err){
                Medulla.VerboseException(err);
            }
        }
        protected override void OnEnter(EventArgs e){
            try{
                EditorEnter(e);
                base.OnEnter (e);
            }
            catch(Exception err){
                Medulla.VerboseException(err);
            }
        }
        protected override void OnMouseEnter(EventArgs e){
            try{
                if(DbgPrintMouseEvents){
                    Debug.WriteLine("FrameViewControl::OnMouseEnter");
                }
                EditorMouseEnter(e);
                base.OnMouseEnter (e);
            }
            catch(Exception err){
                Medulla.VerboseException(err);
            }
        }
        protected override void OnMouseLeave(EventArgs e){
            try{
                if(DbgPrintMouseEvents){
                    Debug.WriteLine("FrameViewControl::OnMouseLeave");
                }
                EditorMouseLeave(e);
                base.OnMouseLeave (e);
            }
            catch(Exception err){
                Medulla.VerboseException(err);
            }
        }




        protected override void OnDragEnter(DragEventArgs drgevent){
            base.OnDragEnter(drgevent);
            // Shows the shared drag image while a drag is over the view.
            Medulla.DragImageList.DragEnter(this, drgevent.X, drgevent.Y);
        }
        protected override void OnDragLeave(EventArgs e){
            base.OnDragLeave(e);
            Medulla.DragImageList.DragLeave(this);
        }
        protected override void OnDragOver(DragEventArgs e){
            // Without MediaBinService nothing is accepted. A file list is accepted as Copy if any
            // file passes the quick load check. Other value-set data gets its effect from the
            // ExtraDragOver handlers.
            DataObject dataObj = e.Data as DataObject ;
            if(dataObj != null && this.MediaBinService != null ){
                if(dataObj.ContainsFileDropList()){
                    string[] sc = dataObj.GetData(DataFormats.FileDrop) as string[]  ;
                    e.Effect = DragDropEffects.None ;
                    foreach (string s in sc){
                        if(MediaServiceComponent.QuickCanLoadCheck(s)){
                            e.Effect = DragDropEffects.Copy ;
                            break;
                        }
                    }
                }
                else {
                    DragValueSetData dr = DragValueSetData.From(e.Data);
                    if(dr != null){
                        DragOver_ValueSetData(e,dr);
                    }
                }
            }
        }
        /// <summary>
        /// Keeps only files that pass the quick check, optionally merges image sequences, raises
        /// AddMedia, and adds the files to the bin unless a handler reported an error or handled
        /// them. Value-set data goes to ExtraDragDrop; anything else is only logged.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e){
            DataObject dataObj = e.Data as DataObject ;
            if(dataObj != null && this.MediaBinService != null ){
                if(dataObj.ContainsFileDropList()){
                    Medulla.VerboseEvent("FrameViewControl FileDropList") ;
                    List<string> fnList = new List<string>();

                    string[] sc = dataObj.GetData(DataFormats.FileDrop) as string[] ;
                    foreach(string fn in sc){
                        bool canLoad = MediaServiceComponent.QuickCanLoadCheck(fn) ;
                        Medulla.VerboseWriteLine("QuickCanLoadCheck: "+fn+" " + canLoad.ToString() ) ;
                        if(canLoad){
                            fnList.Add(fn);
                        }
                    }
                    string[] fnSet = fnList.ToArray() ;
                    if(this.AutoDetectImageSequence){
                        fnSet = MediaServiceComponent.ConvertImageSequenceFileNames(fnSet,true);						
                    }

                    if(fnSet.Length > 0){
                        AddMediaEventArgs eArg = new AddMediaEventArgs(fnSet);
                        this.OnAddMedia(eArg) ;
                        if(!eArg.Error){
                            if(!eArg.Handled){
                                this.MediaBinService.AddMediaRange(fnSet);
                            }
                        }
                    }
                }
                else {
                    DragValueSetData dr = DragValueSetData.From(e.Data);
                    if(dr != null){
                        Medulla.VerboseEvent("FrameViewControl DragDrop DragValueSetData") ;
                        this.DragDrop_ValueSetData(e,dr);
                    }
                    else{
                        Medulla.VerboseEvent("FrameViewControl DragDrop unknown data") ;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the handler's chosen effect back to the drag arguments; with no handler the
        /// incoming effect stays.
        /// </summary>
        void DragOver_ValueSetData(DragEventArgs e,DragValueSetData data){
            DragValueEventArgs ee = new DragValueEventArgs(e, data);
            this.OnExtraDragOver(ee);
            e.Effect = ee.Effect;
        }
        void DragDrop_ValueSetData(DragEventArgs e,DragValueSetData data){
            DragValueEventArgs ee = new DragValueEventArgs(e, data);
            this.OnExtraDragDrop(ee);
            e.Effect = ee.Effect;
        }



        /// <summary>
        /// Drag data for ExtraDragOver and ExtraDragDrop. Effect starts as the framework's value
        /// and is copied back after the handlers have run.
        /// </summary>
        public class DragValueEventArgs : EventArgs
        {
            public DragValueSetData Data;
            public DragDropEffects Effect;
            public Point Location;
            public int KeyState;

            public DragValueEventArgs(DragEventArgs e,DragValueSetData dr){
                this.Effect = e.Effect;
                this.KeyState = e.KeyState;
                this.Location = new Point(e.X, e.Y);
                this.Data = dr;
            }
        }



        //											Render Section

        ISuperVidFrame GetNormalFrame(double time)
        {
            // Fetches a still frame for time from Media, or null when there is no media. The first
            // fetch while not playing and not already waiting sets Waiting and clears it again in
            // finally, and the fetch is timed into RenderFrameTime even when it throws. GetFrame
            // replaces the built-in fetch; otherwise a decoder-zoom, reduced-size or full-size
            // frame is requested.
            ISuperVidFrame r = null ;

            bool firstGetTimePain = !this.Playing && !this.Waiting ;
            if(this.Media != null){
                try{
                    this.StartNormalRenderFrame() ;
                    if(firstGetTimePain){
                        this.Waiting = true ;
                    }
                    if(GetFrame != null){
                        r = GetFrame(this.Media, time);
                    }
                    else {
                        //MEMO: ROI on SuperMedia is real, 0..1, so Media is a bit confused, if Media is normal, ROI is normal too. Otherwise should you say that Media isn't normal.
                        // But this seems to work.

                        if(this.ImageZoomViaDecoder ){
                            VideoStreamInfo vidInf = this.Media.VideoStreamInf ;
                            // The region is the visible part of VirtualDrawBounds in its own
                            // pixels: bounds (-300,-100,1920,1080) in an 800x600 client give roi
                            // (300,100,800,600). The target size is the displayed size capped at
                            // the source size, and Scale records displayed over source height.
                            DisplayOption displayOption = this.GetDisplayOption(vidInf) ;
                            System.Drawing.Size szDest = vidInf.Size ;

                            System.Drawing.SizeF szDestf = System.Drawing.SizeF.Empty;
                            System.Drawing.Rectangle roi = System.Drawing.Rectangle.Empty ;

                            System.Drawing.Size winSz = ClientSize ;

                            float scalePresenterW = (float)displayOption.VirtualDrawBounds.Width/(float)vidInf.Size.Width ;
                            float scalePresenterH = (float)displayOption.VirtualDrawBounds.Height/(float)vidInf.Size.Height ;
                            szDestf.Width = vidInf.Size.Width * scalePresenterW;
                            szDestf.Height = vidInf.Size.Height * scalePresenterH;

                            roi = displayOption.VirtualDrawBounds ;
                            roi.X = Math.Max(0,-roi.X);
                            roi.Y = Math.Max(0,-roi.Y);
                            roi.Width = Math.Min(winSz.Width,roi.Width-roi.X);
                            roi.Height = Math.Min(winSz.Height,roi.Height-roi.Y);

                            szDest.Width = Math.Min(vidInf.Size.Width,(int)szDestf.Width);
                            szDest.Height = Math.Min(vidInf.Size.Height,(int)szDestf.Height);

                            r = this.Media.GetDisplayVideoFrame(new DisplayFrameParams(szDest,szDestf,roi),TimeCode.FromSeconds(time),MediaParam.MediaFormat_BGR_UNIT8 );
                            if(r != null){
                                r.Scale = scalePresenterH ;
                            }
                        }
                        else
                        if(this.ReduceEditFrameSize){
                            VideoStreamInfo vidInf = this.Media.VideoStreamInf ;
                            System.Drawing.Size szDest = vidInf.Size ;
                            System.Drawing.Size winSz = this.ClientSize ;

                            // Scale factor to cover the window: the larger of the width and height
                            // ratios, times DisplayScale, at most 1. Sizes are rounded to even
                            // numbers, because (x·s + 1.5) & -2 clears the low bit. A 1920x1080
                            // source in an 800x600 client gives 0.5556 and 1068x600.
                            float scaleAsp = 1.0f ;
                            scaleAsp = (float)winSz.Width / (float)szDest.Width ;
                            scaleAsp = Math.Max(scaleAsp, (float)winSz.Height / (float)szDest.Height);
                            scaleAsp *= this.DisplayScale ;
                            scaleAsp = Math.Min(1,scaleAsp);
                            szDest.Width = (int)( szDest.Width * scaleAsp + 1.5f ) & -2;
                            szDest.Height = (int)( szDest.Height * scaleAsp + 1.5f ) & -2 ;
                            r = this.Media.GetDisplayVideoFrame(szDest, TimeCode.FromSeconds(time), MediaParam.MediaFormat_BGR_UNIT8);
                            if (r != null) {
                                r.Scale = scaleAsp;
                            }
                        }
                        else{
                            // Plain fetch at the media's own size.
                            r = this.Media.GetDisplayVideoFrame(time);
                        }
                    }
                }
                finally {
                    this.EndNormalRenderFrame() ;
                    if(firstGetTimePain){
                        this.Waiting = false ;
                    }
                }
            }
            return r ;
        }

        void StartNormalRenderFrame() {
            this.RenderFrameStartTime = SystemTime;
        }
        void EndNormalRenderFrame() {
            this.RenderFrameTime = SystemTime - this.RenderFrameStartTime;
        }

        /// <summary>
        /// Draws the frame fetched by the timer. A read error is shown in error style. With no
        /// frame yet, the view stays empty if a redraw is pending and shows a reading note
        /// otherwise.
        /// </summary>
        void PaintFrameAsync(PaintEventArgs e) {
            if(!string.IsNullOrEmpty(InternalErrorText) ){
                DrawStyleTextFrame(e.Graphics, StyleType.Error,InternalErrorText);
                return ;
            }
            if(this.DisplayFrame == null){
                if(RedawRequired){
                    // black
                }
                else{
                    DrawStyleTextFrame(e.Graphics, StyleType.ExtraText,"Video reading...");
                }
            }
            else {
                PaintBitmap(e.Graphics,this.DisplayFrame.VideoFrameInf, this.FrameBitmap, this.DisplayFrame.Scale);
            }
        }
        /// <summary>
        /// Blits one PlayFrame on the trigger thread straight into the window's device context. If
        /// the layout differs from the frame size by at most 4 pixels per axis, it is snapped to
        /// the frame size and re-centred so no scaling happens: 962x541 for a 960x540 frame becomes
        /// 960x540 moved by (1,0). Every frame passed in, shown or not, is then retired into
        /// DelPlayFrames under the lock. Returns whether a frame was given, even when no HDC or
        /// frame info allowed drawing.
        /// </summary>
        bool PaintFrameSyncThread(IntPtr HDC, PlayFrame displayFrame, List<PlayFrame>uglyFrames, bool skipBlt, out DisplayOption displayOption, out TimeCode paintedTimeCode){
            paintedTimeCode = TimeCode.Disabled ;
            displayOption = null ;
            if(displayFrame != null){
                paintedTimeCode = displayFrame.TimeCode ;
                if(HDC != IntPtr.Zero){
                    VideoFrameInfo frameInf = MedullaMedia.GetVideoFrameInfo(displayFrame.Frame);
                    if(frameInf != null){
                        DisplayOption dis = this.GetDisplayOption(this.PlaybackVideoInfo, frameInf, 1) ;

                        int dw = dis.DrawBounds.Width - frameInf.Size.Width ;
                        int dh = dis.DrawBounds.Height - frameInf.Size.Height ;
                        if(Math.Abs(dw) <= 4 && Math.Abs(dh) <= 4 ){
                            dis.DrawBounds.Width -= dw ;
                            dis.DrawBounds.Height -= dh ;
                            dis.DrawBounds.X += dw/2 ;
                            dis.DrawBounds.Y += dh/2 ;
                        }
                        double stimeBlt = SystemTime;
                        if(skipBlt){
                            // A skipped blit feeds 0.01 into the average, so the average falls and
                            // the skip condition can clear again.
                            PlaybackAvgDisplayFrameTime = (PlaybackAvgDisplayFrameTime*7.0 + 0.01)/8.0 ;
                        }
                        else{
                            MedullaMedia.DrawBitmap(displayFrame.Frame, this.DisplayFieldType, HDC, dis.DrawBounds);
                            this.PlaybackPredDisplayFrameTime = this.PlaybackCurrDisplayFrameTime ;
                            this.PlaybackCurrDisplayFrameTime = stimeBlt ;
                            stimeBlt = SystemTime - stimeBlt ;
                            this.PlaybackAvgDisplayFrameTime = (this.PlaybackAvgDisplayFrameTime*7.0 + stimeBlt)/8.0 ;
                        }
                        displayOption = dis ;
                    }
                }
                // Frame numbers of the last two frames passed in, used for the step history, the
                // warning and the statistics.
                this.PlaybackPredDisplayFrameNumber = this.PlaybackCurrDisplayFrameNumber ;
                this.PlaybackCurrDisplayFrameNumber = displayFrame.TimeCode.FrameNumber ;

                if(displayFrame != null){
                    uglyFrames.Add(displayFrame) ;
                }
                this.PlaybackDisplayPFrame = displayFrame ;
                this.PlaybackLastDisplayedFrameTime = displayFrame.Time ;
                if(Medulla.Verbose && (this.VerboseFlags & VerboseFlagsType.DrawBitmap) == VerboseFlagsType.DrawBitmap) {
                    Medulla.VerboseWriteLine("+++ PaintFrameSyncThread Paint: " + this.PlaybackSmpteTimeCodeTextFromTime( paintedTimeCode) + "  FrameElaps:" + Math.Round(this.PlaybackCurrDisplayFrameTime - this.PlaybackPredDisplayFrameTime, 4));
                    }
            }
            if(uglyFrames.Count > 0 ){
                lock(this){
                    foreach(PlayFrame pframe in uglyFrames){
                        if(Medulla.Verbose && (this.VerboseFlags & VerboseFlagsType.RemoveUglyFrame) == VerboseFlagsType.RemoveUglyFrame) {
                            Medulla.VerboseWriteLine("PaintFrameSyncThread Remove UglyFrame: " + this.PlaybackSmpteTimeCodeTextFromTime(pframe.TimeCode) );
                        }
                        this.DelPlayFrames.Add(pframe) ;
                        this.PlayFrames.Remove(pframe);
                    }
                }
                uglyFrames.Clear();
            }
            return displayFrame != null;
        }

        /// <summary>
        /// Synchronous path: fetches a frame during paint when none is cached or the time has moved
        /// by more than 0.000001, dropping the old frame and bitmap first. Without conversion hooks
        /// the frame is blitted through the HDC. Otherwise FrameToBitmap or CreateBitmap makes a
        /// temporary bitmap, which PaintBitmap draws and which is then disposed.
        /// DisplayFrameChanged is raised on every successful paint.
        /// </summary>
        void PaintFrameSync(PaintEventArgs e){
            ISuperVidFrame tmpFrame = this.DisplayFrame ;

            if(tmpFrame  == null  || Math.Abs(DisplayFrameTimeCode - CurrentTimeCode) > 0.000001 ){
                if(this.Media != null){
                    this.DisplayFrameTimeCode = CurrentTimeCode ;
                    this.InternalErrorText = null ;
                    this.ClearDisplayFrame() ;
                    if(mFrameBitmap != null) {
                        mFrameBitmap.Dispose() ;
                        mFrameBitmap = null ;
                    }

                    tmpFrame = GetNormalFrame(CurrentTimeCode) ;
                }
            }

            if(tmpFrame == null){
                DrawStyleTextFrame(e.Graphics, StyleType.Error,Localize.Txt_Dialog_VidFrameCouldNotRead_EB9A074B15C9463EAFDF151FF027E776);
                return ;
            }

            Bitmap bm =  null;
            if(this.FrameToBitmap == null && DrawBitmap == null){
                IntPtr hdc = e.Graphics.GetHdc() ;
                if(hdc != IntPtr.Zero){
                    try {
                        // The HDC is released in finally even if the layout or the blit throws.
                        this.LastDisplayOption = GetDisplayOption(null == Media ? null : Media.VideoStreamInf, tmpFrame.VideoFrameInf, tmpFrame.Scale);

                        MedullaMedia.DrawBitmap(tmpFrame.Frame, this.DisplayFieldType, hdc, this.LastDisplayOption.DrawBounds);
                    }
                    finally {
                        e.Graphics.ReleaseHdc(hdc);
                    }
                }
            }
            else {
                if(FrameToBitmap != null){
                    bm = FrameToBitmap(tmpFrame) ;
                }
                else {
                    bm = tmpFrame.CreateBitmap(this.DisplayFieldType);
                }
                this.PaintBitmap(e.Graphics, tmpFrame.VideoFrameInf, bm, tmpFrame.Scale);
                if(bm != null){
                    bm.Dispose() ;
                    bm = null ;
                }
            }

            this.OnDisplayFrameChanged(tmpFrame);
            GC.Collect();
        }

        //										Helper Section

        Rectangle GetFrameDisplayRectangle(){
            // Area left for the video: the control's Width and Height minus Padding and BorderSize
            // on each side. An 800x600 control with no padding and border 1 gives (1,1,798,598).
            Padding padding = Padding;

            return new Rectangle(padding.Left+this.mBorderSize, padding.Top+this.mBorderSize, this.Width-padding.Horizontal-this.mBorderSize*2, this.Height-padding.Vertical-this.mBorderSize*2);
        }
        DisplayOption GetDisplayOption(VideoStreamInfo vidInf, VideoFrameInfo frameInf, float frameScale){
            // Builds the video layout. The base size comes from the stream info, or from the frame
            // divided by frameScale when no stream info is given, so a 960-wide frame with scale
            // 0.5 counts as 1920. A pixel aspect above 1 widens the size and one below 1 heightens
            // it: 720x576 at 16/15 becomes 768x576. With neither input, every rectangle stays
            // empty.
            DisplayOption r = new DisplayOption() ;
                if(vidInf == null && frameInf == null)  {
                    return r ;
                }
                    Rectangle displayRect = GetFrameDisplayRectangle() ;

                    Rational an = vidInf != null ? vidInf.PixelAspectRatio : frameInf.PixelAspectRatio ;
                    Size sz ;
                    if(vidInf != null){
                        sz = vidInf.Size ;
                    }
                    else {
                        sz = frameInf.Size;
                        sz.Width = (int)(sz.Width/frameScale) ;
                        sz.Height = (int)(sz.Height/frameScale) ;
                    }
                    Rectangle frameBounds = new Rectangle(0,0,sz.Width,sz.Height) ;
                    if(an.Num > 0 && an.Den > 0){
                        if(an.Num > an.Den){
                            frameBounds.Width = frameBounds.Width * (int)an.Num / (int)an.Den ;
                        }
                        if(an.Num < an.Den){
                            frameBounds.Height = frameBounds.Height * (int)an.Den / (int)an.Num ;
                        }
                    }
                    r.VideoFrameBounds = frameBounds; 
                    r.DrawBounds = frameBounds ;

                    // Fits the size inside the display rectangle keeping the aspect, first by
                    // width then by height, using integer division: 1920x1080 in 798x598 gives
                    // 798x448. The result is multiplied by DisplayScale, centred (here at (1,76))
                    // and shifted by ScrollOffset, so it may extend past the client when zoomed.
                    int oldCx = r.DrawBounds.Width ;
                    int oldCy = r.DrawBounds.Height ;
                    if(oldCx > displayRect.Width) {
                        r.DrawBounds.Height = oldCy * displayRect.Width / oldCx ;
                        r.DrawBounds.Width = displayRect.Width ;
                        oldCx = r.DrawBounds.Width ;
                        oldCy = r.DrawBounds.Height ;
                    }

                    if(oldCy > displayRect.Height) {
                        r.DrawBounds.Width = oldCx * displayRect.Height / oldCy;
                        r.DrawBounds.Height = displayRect.Height;
                    }

                    r.DrawBounds.Width = (int)(this.DisplayScale * r.DrawBounds.Width);
                    r.DrawBounds.Height = (int)(this.DisplayScale * r.DrawBounds.Height);

                    r.DrawBounds.X = displayRect.X + (displayRect.Width - r.DrawBounds.Width) / 2;
                    r.DrawBounds.Y = displayRect.Y + (displayRect.Height - r.DrawBounds.Height) / 2  ;
                    r.DrawBounds.X += this.ScrollOffset.X;
                    r.DrawBounds.Y += this.ScrollOffset.Y;

                    // A frame with an ROI covers only part of the virtual picture. Without a
                    // virtual size the ROI is taken in display pixels; with one, it is scaled by
                    // VirtualDrawBounds/VirtualSize. DrawBounds becomes the on-screen place of the
                    // delivered part.
                    r.VirtualDrawBounds = r.DrawBounds ;
                    if(frameInf != null && frameInf.ROI != Rectangle.Empty){
                        if(frameInf.VirtualSize == System.Drawing.SizeF.Empty){
                            r.DrawBounds.X -= frameInf.ROI.X ;
                            r.DrawBounds.Y -= frameInf.ROI.Y ;
                            r.DrawBounds.Width = frameInf.ROI.Width ;
                            r.DrawBounds.Height = frameInf.ROI.Height ;
                        }
                        else {
                            float scaleW = r.VirtualDrawBounds.Width / frameInf.VirtualSize.Width ;
                            float scaleH = r.VirtualDrawBounds.Height / frameInf.VirtualSize.Height ;
                            r.DrawBounds.X -= (int)(frameInf.ROI.X * scaleW) ;
                            r.DrawBounds.Y -= (int)(frameInf.ROI.Y * scaleH) ;
                            r.DrawBounds.Width = (int)(frameInf.ROI.Width * scaleW);
                            r.DrawBounds.Height = (int)(frameInf.ROI.Height * scaleH);
                        }
                    }
                    return r;
        }
        DisplayOption GetDisplayOption(VideoStreamInfo vidInf){
            return this.GetDisplayOption(vidInf,null,1.0f) ;
        }
        /// <summary>
        /// Needs MediaProperty to be linked.
        /// </summary>
        DisplayOption GetDisplayOption(){
            return this.GetDisplayOption(this.MediaProperty.VideoStreamInf) ;
        }
        /// <summary>
        /// Recomputes the layout from stream info only, ignoring any frame ROI; zoom anchoring uses
        /// it before the next paint.
        /// </summary>
        void UpdateLastDisplayOption(){
            if(Media != null){
                this.LastDisplayOption = GetDisplayOption(Media.VideoStreamInf,null,1.0f ) ;
            }
        }
        /// <summary>
        /// Render size for playback. Without scaling, or without a valid pixel aspect, the source
        /// size is returned. Otherwise the fit factor (at most 1, with the display taken as at
        /// least 128x64) is multiplied by extaScale and by DisplayScale capped at 1; interlaced
        /// video rounds it up to a power-of-two fraction. Width is then aligned up to 4 and height
        /// to 2. For 1920x1080 with aspect 1 in 798x598, factor 0.4156 gives 798x449, aligned to
        /// 800x450; interlaced gives 0.5 and 960x540.
        /// </summary>
        private Size GetOptimalDisplayFrameSize(VideoStreamInfo vidInf, double extaScale, bool scaleEnabled){
            Rectangle dsp = GetFrameDisplayRectangle() ;
            Size szSrc = vidInf.Size ;
            if(scaleEnabled && vidInf.PixelAspectRatio.Num > 0 && vidInf.PixelAspectRatio.Den > 0){
                double pAsp = vidInf.PixelAspectRatio.Rate;
                double scale = 1.0 ;
                dsp.Width = Math.Max(128,dsp.Width) ;
                dsp.Height = Math.Max(64,dsp.Height) ;
                if(dsp.Width < szSrc.Width*pAsp){
                    scale = Math.Min(scale,dsp.Width / (szSrc.Width*pAsp));
                }
                if(dsp.Height < szSrc.Height){
                    scale = Math.Min(scale,(double)dsp.Height / (double)szSrc.Height);
                }
                scale *= extaScale ;
                scale *= Math.Min(1f,this.DisplayScale);

                // MEMO: Deinterlaced scale dos not work.
                if( vidInf.Interlaced ){
                    // MEMO: Discrete scale only.
                    double lg2 = Math.Log(1/scale,2);
                    lg2 = Math.Floor(lg2);
                    scale = 1/Math.Pow(2,lg2);
                }
                szSrc.Width = (int)(szSrc.Width * scale + 0.5);
                szSrc.Height = (int)(szSrc.Height * scale + 0.5);
                szSrc.Width = (szSrc.Width + 3) & ~3 ; // Align 4
                szSrc.Height = (szSrc.Height + 1) & ~1 ; // Align 2

            }
            return szSrc ;	
        }


        /// <summary>
        /// Lays out the frame and stores the layout in LastDisplayOption for the editors and
        /// transform helpers. It then draws the border and the bitmap into DrawBounds, through the
        /// DrawBitmap hook if one is set. A null bitmap shows an error text instead.
        /// </summary>
        void PaintBitmap(Graphics g, VideoFrameInfo vidInf, Bitmap bitmap, float frameScale) {
            if(bitmap == null) {
                DrawStyleTextFrame(g, StyleType.Error,"Could not create bitmap");
                return ;
            }
            this.LastDisplayOption = GetDisplayOption(null == Media ? null : Media.VideoStreamInf, vidInf, frameScale);

            Rectangle r1 = this.LastDisplayOption.VirtualDrawBounds ;
            Rectangle r2 = this.LastDisplayOption.DrawBounds ;

            if (this.BorderColor != Color.Transparent && this.BorderSize > 0) {
                // The pen is centred on the rectangle edge, so the rectangle starts
                // (BorderSize+1)/2 pixels outside the video; with BorderSize 3 it starts 2 pixels
                // outside and is 3 pixels larger.
                Rectangle r = new Rectangle(r1.X - (this.BorderSize+1) / 2, r1.Y - (this.BorderSize+1) / 2, r1.Width + this.BorderSize, r1.Height + this.BorderSize);
                using (Pen pen = new Pen(this.BorderColor, this.BorderSize)) {
                    g.DrawRectangle(pen, r);
                }
            }

            if(DrawBitmap != null){
                DrawBitmap(new DrawBitmapParam(g,bitmap,r2,this.ClientRectangle) );		
            }
            else {
                g.DrawImage(bitmap, r2);
            }
        }
        /// <summary>
        /// The image size is scaled and rounded to whole pixels. Stretch and Zoom keep it at the
        /// origin; other layouts centre it and add BackgroundImageOffset.
        /// </summary>
        void DrawBackgoundImage(Graphics g) {
            if (this.BackgroundImage != null && this.BackgroundImageLayout != ImageLayout.None) {
                Rectangle bounds = new Rectangle(Point.Empty, this.BackgroundImage.Size);
                bounds.Width = (int)(bounds.Width * this.BackgroundImageScale+0.5f) ;
                bounds.Height = (int)(bounds.Height * this.BackgroundImageScale+0.5f);
                ImageAttributes attr = null;
                ColorMatrix matrix = null;

                switch (this.BackgroundImageLayout)  {
                case ImageLayout.Stretch:
                case ImageLayout.Zoom:
                    break;
                default:
                    bounds.X = (this.ClientSize.Width - bounds.Width) / 2 + this.BackgroundImageOffset.X;
                    bounds.Y = (this.ClientSize.Height - bounds.Height) / 2 + this.BackgroundImageOffset.Y;
                    break;
                }

                // Matrix33 scales alpha. In the RGB block each channel takes 0.333·(1−sat) from
                // each of the other two and keeps 0.333 + 0.667·sat of itself, so sat 1 is the
                // identity and sat 0 gives every channel the average, i.e. grey.
                if(this.BackgroundImageOpacity != 1.0f || this.BackgroundImageColors != 1.0f  ) {
                    matrix = new ColorMatrix();
                    matrix.Matrix33 = this.BackgroundImageOpacity ;
                    float sat = this.BackgroundImageColors;
                    matrix.Matrix00 = 0.333f + sat * (1f-0.333f);
                    matrix.Matrix11 = 0.333f + sat * (1f-0.333f);
                    matrix.Matrix22 = 0.333f + sat * (1f-0.333f);
                    matrix.Matrix01 = 0.333f * (1f-sat) ;
                    matrix.Matrix02 = 0.333f * (1f-sat) ;
                    matrix.Matrix10 = 0.333f * (1f-sat) ;
                    matrix.Matrix12 = 0.333f * (1f-sat) ;
                    matrix.Matrix20 = 0.333f * (1f-sat) ;
                    matrix.Matrix21 = 0.333f * (1f-sat) ;
                }
                if(matrix != null) {
                    if(attr == null) {
                        attr = new ImageAttributes();
                    }
                    attr.SetColorMatrix(matrix);
                }

                g.CompositingQuality = CompositingQuality.HighQuality ;
                g.DrawImage(this.BackgroundImage, bounds, 0,0, this.BackgroundImage.Width, this.BackgroundImage.Height,GraphicsUnit.Pixel, attr);
            }
        }
        /// <summary>
        /// Fills the whole client in the style's colours and draws the text centred; null or empty
        /// text leaves only the fill.
        /// </summary>
        void DrawStyleTextFrame(Graphics g, StyleType style, string text) {
            Color fg ;
            switch(style){
            case StyleType.Error :
                fg = Color.White;
                using (Brush brush = new SolidBrush(Color.DarkRed)) {
                    g.FillRectangle(brush, this.ClientRectangle);
                }
                break;
            case StyleType.ExtraText :
                fg = this.ExtraTextFgColor;
                using (Brush brush = new SolidBrush(this.EmptyBackgroundColor)) {
                    g.FillRectangle(brush, this.ClientRectangle);
                }
                break;
            case StyleType.Normal : 
            default :
                fg = this.EmptyBackgroundForeColor;
                using (Brush brush = new SolidBrush(this.EmptyBackgroundColor)) {
                    g.FillRectangle(brush, this.ClientRectangle);
                }
                DrawBackgoundImage(g);
                break;
            }
            if (!string.IsNullOrEmpty(text)) {
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                using (Brush brush = new SolidBrush(fg)) {
                    g.DrawString(text, this.Font, brush, this.ClientRectangle, format);
                }
            }
        }
        /// <summary>
        /// The box is sized to the measured text plus one pixel and centred on the control. Its
        /// background grows by Padding and is skipped for a transparent BgColor.
        /// </summary>
        void DrawOverlayTextFrame(Graphics g, Overlay ol){
            Font font = ol.Font == null ? this.Font : ol.Font;
            SizeF szf = g.MeasureString(ol.Text, font) ;
            Size sz = new Size( (int)szf.Width+1,(int)szf.Height+1) ;	
            Rectangle r = new Rectangle();
            r.X = (this.Width-sz.Width)/ 2 ;
            r.Y = (this.Height-sz.Height) / 2 ;
            r.Width = sz.Width ;
            r.Height = sz.Height ;
            if(ol.BgColor != Color.Transparent){
                Rectangle r0 = r ;

                r0.Width += ol.Padding.Horizontal ;
                r0.Height += ol.Padding.Vertical ;
                r0.X -= ol.Padding.Left ;
                r0.Y -= ol.Padding.Top ;

                using(Brush brush = new SolidBrush(ol.BgColor)){
                    g.FillRectangle(brush,r0);
                }
            }
            if(!string.IsNullOrEmpty(ol.Text)){
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                using (Brush brush = new SolidBrush(ol.FgColor == Color.Transparent ? this.ForeColor : ol.FgColor )) {
                    g.DrawString(ol.Text, font, brush, r, format);
                }	
            }



        }

        /// <summary>
        /// Statistics panel. The rate line shows PlaybackRateTime × min(1, speed) ÷ floor(step), so
        /// 25 fps with step 1.6 shows 25.00. The cyan bar shows the queue as a share of
        /// MaxPlayFrameCount+1. The red bars draw milliseconds as pixels, capped at 15 font
        /// heights; the frame-delta bar is 4 pixels per frame.
        /// </summary>
        void DrawPlayStatistics(Graphics g, Rectangle bounds){
            Brush fg = Brushes.White;
            Brush bg = Brushes.DimGray;
            int y = this.Font.Height + 1;
            int top = bounds.Y + 30;
            int lineSy = 6;
            int spacerSy = 4;
            int trSx = this.Font.Height*15 ;

            int queue = this.PlayFrames.Count ;
            int tc     = (int)Math.Floor(this.mPlaybackFrameStep);

            double normPlaybackSpeed = this.MediaPlayback == null ? 1.0 : Math.Min(1.0,this.MediaPlayback.PlaybackSpeed);
            string text1 = string.Format("Rate:{0:0.00}  Queue:{1}  DelF:{2}", this.PlaybackRateTime * normPlaybackSpeed / tc, queue,this.PlaybackDeleteUnusedFrameCount);
            string text2 = string.Format("{0:0.0} ms (Frame to Frame)", (this.PlaybackCurrDisplayFrameTime - this.PlaybackPredDisplayFrameTime) * 1000.0);
            string text3 = string.Format("{0:0.0} ms (Frame rendering)", this.PlaybackAvgRenderFrameTime * 1000.0);
            string text4 = string.Format("{0:0.0} ms (Blt Frame)", this.PlaybackAvgDisplayFrameTime * 1000.0);
            string text5 = string.Format("{0} Frame-Delta ({1:0.0}) {2}", this.PlaybackCurrDisplayFrameNumber - this.PlaybackPredDisplayFrameNumber, this.mPlaybackFrameStep, this.PlaybackIsRealtime ? "(real-time)" : "");

            string text6 = string.Format("Render-Size:  {0} x {1}", this.PlaybackRenderSize.Width,this.PlaybackRenderSize.Height);
            g.FillRectangle(bg, bounds.X, bounds.Y, trSx, top - bounds.Y + (y + lineSy + spacerSy) * 5);
            g.DrawString(text1, this.Font, fg, bounds.Location);
            g.FillRectangle(Brushes.Cyan, bounds.X, bounds.Y+y, queue * trSx/(this.MaxPlayFrameCount+1), lineSy);

            g.DrawString(text2, this.Font, fg, bounds.X, top); top += y;
            g.FillRectangle(Brushes.Red, bounds.X, top, Math.Min(trSx, (int)((this.PlaybackCurrDisplayFrameTime-this.PlaybackPredDisplayFrameTime) * 1000.0)), lineSy); top += lineSy; 
            top += spacerSy;

            g.DrawString(text3, this.Font, fg, bounds.X, top); top += y;
            g.FillRectangle(Brushes.Red, bounds.X, top, Math.Min(trSx, (int)(this.PlaybackAvgRenderFrameTime * 1000.0)), lineSy); top += lineSy; 
            top += spacerSy;

            g.DrawString(text4, this.Font, fg, bounds.X, top); top += y;
            g.FillRectangle(Brushes.Red, bounds.X, top, Math.Min(trSx, (int)(this.PlaybackAvgDisplayFrameTime * 1000.0)), lineSy); top += lineSy;
            top += spacerSy;

            g.DrawString(text5, this.Font, fg, bounds.X, top); top += y;
            g.FillRectangle(Brushes.Red, bounds.X, top, Math.Min(trSx , 4*(this.PlaybackCurrDisplayFrameNumber-this.PlaybackPredDisplayFrameNumber)), lineSy); top += lineSy;
            top += spacerSy;

            g.DrawString(text6, this.Font, fg, bounds.X, top); top += y;
            top += spacerSy;
        }
        /// <summary>
        /// The displayed rate is estimated as 1.5 divided by the last frame interval, capped at the
        /// playback rate. The estimate rises fast (3/4 new) and falls slowly (1/4 new), and is
        /// updated only when a new frame number appeared. The warning shows while playback is not
        /// real-time and stays for at least 2.0 SystemTime units after it first appears. The rate
        /// shown is rounded up to an even number, so 13.2 shows as 14.
        /// </summary>
        void DrawPlaybackWarn(Graphics g, Rectangle bounds){
            double tframe = this.PlaybackCurrDisplayFrameTime - this.PlaybackPredDisplayFrameTime ;
            double frameDelta = this.PlaybackCurrDisplayFrameNumber - this.PlaybackPredDisplayFrameNumber;
            double cpr = Math.Min(this.PlaybackRateTime,1.5/ Math.Max(0.00001,tframe));
            double stime = this.SystemTime ;

            bool rtWarn = this.PlaybackIsRealtime ;
            bool displayWarn = false ;

            if(frameDelta > 0){
                if(this.LastPlaybackWarnFps <= 1.0){
                    this.LastPlaybackWarnFps = cpr ;
                }
                else{
                    if(cpr > this.LastPlaybackWarnFps){
                        this.LastPlaybackWarnFps = ( this.LastPlaybackWarnFps + cpr * 3)/4 ;
                    }
                    else{
                        this.LastPlaybackWarnFps = ( this.LastPlaybackWarnFps * 3 + cpr )/4 ;
                    }
                }
            }

            if(this.PlaybackWarnEndDisplayTime > 0 && stime < this.PlaybackWarnEndDisplayTime ){
                displayWarn = true ;
            }

            if(!rtWarn || displayWarn){
                int yoff = 4 ;
                Brush fg = Brushes.Red;
                Brush bg = Brushes.Black;

                string txt = string.Format(this.LowPlaybackRateText, 2*Math.Ceiling(LastPlaybackWarnFps*0.5));
                SizeF szf = g.MeasureString(txt, this.Font);
                Size sz = new Size((int)szf.Width, (int)szf.Height);
                Rectangle r = new Rectangle(bounds.Right - sz.Width-yoff*2, bounds.Top, sz.Width+yoff, sz.Height+yoff*2);
                g.FillRectangle(bg, r);
                g.DrawString(txt, this.Font, fg, r.Left + yoff , r.Top + yoff );

                if(this.PlaybackWarnEndDisplayTime <= 0.0 ){
                    this.PlaybackWarnEndDisplayTime = stime + 2.0 ;
                }
            }
            else{
                this.PlaybackWarnEndDisplayTime = 0.0 ;
            }
        }
        /// <summary>
        /// Real-time means the last frame number followed the previous one by exactly 1 and no step
        /// in the 48-entry history exceeded 1.
        /// </summary>
        bool IsRealtimePlayback(){
            if(this.PlaybackCurrDisplayFrameNumber != this.PlaybackPredDisplayFrameNumber + 1){
                return false ;
            }
            int i = this.mPlaybackFrameStepArray.Length ;
            while((i=i-1)>=0){
                if(this.mPlaybackFrameStepArray[i] > 1){
                    return false ;
                }
            }
            return true ;
        }
        /// <summary>
        /// Shifts the history left by one and appends the newest frame-number step; with steps [..,
        /// 1, 1] and a new step of 3, the last entry becomes 3.
        /// </summary>
        void StorePlayingDisplayFrameState(){
            Array.Copy(this.mPlaybackFrameStepArray, 1, this.mPlaybackFrameStepArray, 0, this.mPlaybackFrameStepArray.Length-1) ;
            this.mPlaybackFrameStepArray[this.mPlaybackFrameStepArray.Length-1] = (int)(this.PlaybackCurrDisplayFrameNumber - this.PlaybackPredDisplayFrameNumber) ;
        }
        void ResetPlayingDisplayFrameState(){
            int i = this.mPlaybackFrameStepArray.Length ;
            while((i=i-1)>=0){
                this.mPlaybackFrameStepArray[i] = 0 ;
            }
        }
        /// <summary>
        /// With AutoMedia, Media follows the service: null without a service or media, a
        /// CreateMedia wrapper if one is set, else the service's media itself; the pending status
        /// is then re-checked at idle. Playback parameters are reset in either case.
        /// </summary>
        void UpdateMedia(){
            if(this.AutoMedia){
                if(this.MediaService == null){
                    this.Media = null ;
                }
                else
                if(this.MediaService.Media == null){
                    this.Media = null ;
                }
                else
                if(this.CreateMedia != null){
                    this.Media = this.CreateMedia(this.MediaService.Media) ;
                }
                else {
                    this.Media = this.MediaService.Media ;
                }
                this.NeedUpdateDisplayFrameStatus = true ;
            }
            this.ResetPlaybackParms() ;
        }
        /// <summary>
        /// Invalidates the client outside the video rectangle: the region of a path holding both
        /// rectangles, minus the video region. A null layout invalidates everything through the
        /// Invalidate override.
        /// </summary>
        void InvalidateVideoBorder(DisplayOption dis){
            if(dis == null){
                this.Invalidate() ;
                return ;
            }
            using(GraphicsPath path = new GraphicsPath()){
                path.AddRectangle(dis.DrawBounds) ;
                using(Region videoRegion = new Region(path)){
                    path.AddRectangle(this.ClientRectangle) ;
                    using(Region borderRegion = new Region(path)){
                        borderRegion.Exclude(videoRegion) ;
                        base.Invalidate(borderRegion) ;
                    }
                }
            }
        }
        void InvalidateVideoBorder(){
            this.InvalidateVideoBorder(this.LastDisplayOption) ;
        }
        /// <summary>
        /// Runs only with AutoScroll. The scroll area becomes VirtualDrawBounds plus
        /// ScrollEnlargement, and x and y are where that area would start if centred, negative when
        /// it is larger than the view. The offset is clamped and AutoScrollPosition set to -(offset
        /// + start). With display rect (1,1,798,598), area 1200x900 and offset 0: x = −200, y =
        /// −150, scroll position (200,150), the middle. FrameViewControl_Scroll performs the
        /// inverse.
        /// </summary>
        void UpdateScrollSliders(DisplayOption dis){

            if(AutoScroll){
                try{
                    DisableNotifyCount ++;
                    Rectangle r = GetFrameDisplayRectangle();
                    if (dis != null) {
                        this.AutoScrollMinSize = new Size(dis.VirtualDrawBounds.Size.Width + this.ScrollEnlargement.Horizontal, dis.VirtualDrawBounds.Size.Height + this.ScrollEnlargement.Vertical);
                    }

                    int x = r.X + (r.Width - this.AutoScrollMinSize.Width) / 2;
                    int y = r.Y + (r.Height - this.AutoScrollMinSize.Height) / 2;
                    int maxScrollX = Math.Max(0, this.AutoScrollMinSize.Width - this.ClientSize.Width);
                    int maxScrollY = Math.Max(0, this.AutoScrollMinSize.Height - this.ClientSize.Height);
                    this.mScrollOffset.X = -Math.Min(maxScrollX, -mScrollOffset.X);
                    this.mScrollOffset.Y = -Math.Min(maxScrollY, -mScrollOffset.Y);
                    this.AutoScrollPosition = new Point(-(this.mScrollOffset.X + x), -(this.mScrollOffset.Y + y));
                }
                finally{
                    DisableNotifyCount --;
                }
            }
        }
        /// <summary>
        /// Fetches a fresh frame and converts it; the caller owns the bitmap.
        /// </summary>
        Bitmap GetCurrentSaveableBitmap() {
            ISuperVidFrame svFrame = this.GetNormalFrame(this.CurrentTimeCode);
            Bitmap r = null;
            if(svFrame != null){
                r = svFrame.CreateBitmap(this.DisplayFieldType) ;
            }
            return r ;
        }

        /// <summary>
        /// DisplayFrame must be set; the FrameBitmap setter disposes the previous bitmap.
        /// </summary>
        void UpdateBitmapFromDisplayFrame() {
            if(FrameToBitmap != null ) {
                FrameBitmap = FrameToBitmap(DisplayFrame);
            } else {
                FrameBitmap = DisplayFrame.CreateBitmap(DisplayFieldType);
            }
        }


        /// <summary>
        /// Stops progress polling and forgets the old frame's progress.
        /// </summary>
        void ReleaseAsyncFrameProgess(){
            this.AsyncFrameProgessTimer.Stop();
            this.AsyncFrameProgess = null ;
        }
        /// <summary>
        /// Starts polling only when the frame reports progress at all.
        /// </summary>
        void BeginAsyncFrameProgess(IAsyncProgress ap){
            this.AsyncFrameProgess = ap ;
            if(ap != null){
                AsyncFrameProgessTimer.Start();
            }
        }
        /// <summary>
        /// The frame is not pending when there is no progress, it has finished, the playback
        /// threads run or no media is open. An unassessable progress counts as pending at 1.0.
        /// Otherwise Progress is cur/max (30 of 120 gives 0.25; max 0 or below gives 1.0) and the
        /// partial frame is repainted. A flip of Pending changes the cursor and notifies the
        /// editors; the end of pending stops polling and requests the final frame.
        /// </summary>
        void UpdateDisplayFrameStatus(){
            NeedUpdateDisplayFrameStatus = false ;
            IAsyncProgress ap = this.AsyncFrameProgess ;
            bool oldPendingStatus = this.DisplayFrameStatus.Pending ;
            if(ap == null || !ap.Pending || this.Playing || this.Media == null ){
                this.DisplayFrameStatus = new DisplayFrameStatusType(false,1.0f) ;
            }
            else {
                if(!ap.Assessable){
                    this.DisplayFrameStatus = new DisplayFrameStatusType(true,1.0f) ;
                }
                else {
                    long cur,max;
                    ap.GetProgress(out cur, out max);
                    this.DisplayFrameStatus = new DisplayFrameStatusType(true,max <= 0? 1.0f : (float)cur/(float)max) ;
                    this.RefreshPendingFrame();
                }
            }
            if(oldPendingStatus != this.DisplayFrameStatus.Pending){
                this.Cursor = this.DisplayFrameStatus.Pending ? Cursors.AppStarting : Cursors.Default;
                this.EditorFramePendingChanged(EventArgs.Empty);
            }
            if(oldPendingStatus && !this.DisplayFrameStatus.Pending){
                this.AsyncFrameProgessTimer.Stop();
                this.RefreshFrame();
            }
        }

        /// <summary>
        /// Marks the cached frame stale. Asynchronous mode only requests a redraw for the next tick
        /// and returns false. Synchronous mode invalidates, guarded against re-entry, and returns
        /// true, telling callers to paint now.
        /// </summary>
        bool RefreshFrame() {
            bool r = false;
            this.DisplayFrameTimeCode = double.MaxValue;

            // Invalidation need for ZoomViaDecoder, Resize (but Dialog resize needs extra care)
            if(AsynRefresh){
                RedawRequired = true ;
            }
            else {
                if(RefreshFrameEnterCount == 0){
                    try{
                        RefreshFrameEnterCount ++;
                        if(MediaProperty != null && AsynRefresh && MediaProperty.Playing){
                            r = false;
                        }
                        else {
                            r = true ;
                        }
                        if(r){
                            base.Invalidate() ;
                        }
                    }
                    finally{
                        RefreshFrameEnterCount --;
                    }
                }
            }
            return r ;
        }

        /// <summary>
        /// Shows partial decoder output while not playing; asynchronous mode first rebuilds the
        /// bitmap from the pending frame.
        /// </summary>
        void RefreshPendingFrame() {
            if(MediaProperty != null && !MediaProperty.Playing){
                if(this.AsynRefresh){
                    this.UpdateBitmapFromDisplayFrame();
                }
                base.Invalidate();
            }
        }

        /// <summary>
        /// Idle-time slider update after a resize.
        /// </summary>
        void ExtraUpdateSliders() {
            this.NeedUpdateSliders = false ;
            this.UpdateScrollSliders(this.LastDisplayOption);
        }

        //										Playback Section

        void RoundPlaybackTC(ref TimeCode tc){
            // Rounds down to a multiple of the integer part of the adaptive step: step 2.6 and
            // frame 101 give frame 100. tc.Step is the time code's value per frame, not the
            // adaptive step.
            long frame = tc.Value / tc.Step ;
            frame -= frame % (int)this.mPlaybackFrameStep ;
            tc.Value = frame * tc.Step ;
        }

        void PlaybackTriggerThreadFunc(){
            // Display loop. Each pass checks for seeks and jumps and takes the oldest queued
            // frame. A late or far-early frame is shown at once and the clock is re-anchored to
            // it; otherwise the loop waits until the frame is due and then shows it. Step history,
            // warning and statistics follow. With no paint for more than 1.0 and the queue over
            // its cap, the step grows by one and the queue is dropped. The Graphics from
            // CreateGraphics is disposed when Playing ends.
            double lastPaintTime = this.SystemTime ;
            List<PlayFrame> uglyFrames = new List<PlayFrame>() ;
            TimeCode lastResetTC = this.PlaybackStartTimeCode ;
            TimeCode lastPaintedTC = TimeCode.Disabled ;
            Graphics g = this.CreateGraphics() ;
            int lostFrames = 0 ;
            double frameTime = this.PlaybackFrameTime ;
            Thread.Sleep(50) ;
            while(this.Playing){
                TimeCode playTC = this.GetCurrentPlaybackTimeCode() ;
                double playbackSpeed = this.MediaPlayback == null ? 1.0 : this.MediaPlayback.PlaybackSpeed ;
                double maxJump = Math.Max(1.0, playbackSpeed) ;
                bool painted = false ;
                bool correctedTC = false ;
                TimeCode realTC = this.MediaProperty.MediaTimeCode ;
                bool realJumped = Math.Abs(realTC.Time - playTC.Time) > maxJump ;
                bool paintedJumped = !TimeCode.IsDisabledOrInvalid(lastPaintedTC) && Math.Abs(lastPaintedTC.Time - playTC.Time) > maxJump ;
                // Reset when the property time has moved away from where the clock was last reset,
                // when playback has reached its start again, or when the property or painted time
                // differs from the clock by more than maxJump (1, or the speed if higher).
                if((!TimeCode.IsDisabledOrInvalid(lastResetTC) && lastResetTC != realTC) || realTC == this.PlaybackStartTimeCode || realJumped || paintedJumped){
                    int timeBreakIndex = -1 ;
                    lock(this){
                        // Finds the first frame whose time is lower than its predecessor's, i.e.
                        // frames left over from before a wrap or seek, and retires every frame in
                        // front of it. Times [9.8, 9.9, 0.0, 0.1] give index 2, so 9.8 and 9.9 go.
                        for(int i = 1 ; i < this.PlayFrames.Count ; i++){
                            if(this.PlayFrames[i-1].Time > this.PlayFrames[i].Time){
                                timeBreakIndex = i ;
                                break ;
                            }
                        }
                        if(timeBreakIndex > 0){
                            int k = timeBreakIndex ;
                            while((k=k-1)>=0){
                                PlayFrame pframe = this.PlayFrames[0] ;
                                this.DelPlayFrames.Add(pframe) ;
                                this.PlayFrames.Remove(pframe) ;
                            }
                        }
                    }
                    if(Medulla.Verbose && (this.VerboseFlags & VerboseFlagsType.ResetPlayTimer) == VerboseFlagsType.ResetPlayTimer){
                        Medulla.VerboseWriteLine("PlaybackTriggerThreadFunc: Reset Playtimer: " + MedullaMedia.SmpteTimeCodeTextFrom(playTC) + " Real:" + MedullaMedia.SmpteTimeCodeTextFrom(realTC) + " LastRestTC:" + MedullaMedia.SmpteTimeCodeTextFrom(lastResetTC) + " TimeBrkIndex:" + timeBreakIndex) ;
                    }
                    // The clock is re-anchored to the property's time and the painted reference is
                    // forgotten.
                    this.UpdatePlaybackTime() ;
                    lastPaintedTC = TimeCode.Disabled ;
                    lastResetTC = realTC ;
                    this.UpdatePlaybackTime() ;
                    playTC = this.GetCurrentPlaybackTimeCode() ;
                }
                TimeCode paintedTC = TimeCode.Disabled ;
                double waited = 0.0 ;
                double duration = this.PlaybackDurationTime ;
                // Forecast window = clamp(duration × 0.6, 0.8, 5.0) × maxJump; a range of 4 at
                // normal speed allows 2.4 ahead.
                this.MaxForcastTime = Math.Min(5.0, Math.Max(0.8, duration * 0.6)) * maxJump ;
                PlayFrame displayFrame = null ;
                DisplayOption displayOption = null ;
                lock(this){
                    if(this.PlayFrames.Count > 0){
                        displayFrame = this.PlayFrames[0] ;
                        this.PlayFrames.RemoveAt(0) ;
                    }
                }
                // When nothing is queued, or the frame has the same time code as the last one
                // painted, the loop sleeps 15 ms instead of spinning.
                if(displayFrame == null || lastPaintedTC == displayFrame.TimeCode){
                    Thread.Sleep(15) ;
                }
                else {
                    IntPtr hdc = g.GetHdc() ;
                    // Blitting is skipped when the average blit exceeds 91% of a frame time,
                    // 0.0364 at 25 fps.
                    bool skipBlt = this.PlaybackAvgDisplayFrameTime > frameTime * 0.91 ;
                    waited = displayFrame.Time - playTC.Time ;
                    // Late frames (waited < 0) and frames more than 0.5 + frame time ahead (0.54
                    // at 25 fps) are shown at once, and the clock jumps to them.
                    if(waited < 0.0 || waited >= 0.5 + frameTime){
                        this.UpdatePlaybackTimeTo(displayFrame.TimeCode) ;
                        painted = this.PaintFrameSyncThread(hdc, displayFrame, uglyFrames, skipBlt, out displayOption, out paintedTC) ;
                    }
                    else {
                        // Listeners get the frame before the wait, and only when it is more than
                        // 0.01 ahead. The PlayFrame then no longer disposes its ComObject, which
                        // the handed-out SuperVidFrame wraps.
                        bool fireEvent = this.DisplayFrameChanged != null && this.FireDisplayFrameEventOnPlayback ;
                        if(fireEvent && waited > 0.01){
                            displayFrame.ReallyDispose = false ;
                            this.OnDisplayFrameChanged(new DisplayFrameEventArgs(new SuperVidFrame(displayFrame.Frame), displayFrame.TimeCode)) ;
                        }
                        // Waits for at most 1000 passes: sleeps 1 ms while the frame is more than
                        // 0.025 ahead and spins when closer. It leaves when the frame is due or
                        // more than 1.0 ahead, and in the latter case the blit is skipped.
                        for(int i = 0 ; i < 1000 ; i++){
                            playTC = this.GetCurrentPlaybackTimeCode() ;
                            waited = displayFrame.Time - playTC.Time ;
                            if(waited <= 0.0 || waited > 1.0){
                                break ;
                            }
                            if(waited > 0.025){
                                Thread.Sleep(1) ;
                            }
                        }
                        painted = this.PaintFrameSyncThread(hdc, displayFrame, uglyFrames, waited > 0.5, out displayOption, out paintedTC) ;
                    }
                    if(hdc != IntPtr.Zero){
                        g.ReleaseHdc(hdc) ;
                    }
                }
                // History and real-time state are updated on every pass; without a new paint, the
                // last step is recorded again.
                this.StorePlayingDisplayFrameState() ;
                this.PlaybackIsRealtime = this.IsRealtimePlayback() ;
                if(displayOption != null){
                    // Published for the DisplayScale setter, the editors and the transform
                    // helpers.
                    this.LastDisplayOption = displayOption ;
                }
                if(displayOption != null && this.LowPlaybackWarningEnabled){
                    this.DrawPlaybackWarn(g, displayOption.DrawBounds) ;
                }
                if(this.PlayDetailsViewVisible){
                    this.DrawPlayStatistics(g, this.ClientRectangle) ;
                }
                double now = this.SystemTime ;
                if(painted){
                    lastPaintTime = now ;
                    lastResetTC = TimeCode.Disabled ;
                }
                else
                if(now - lastPaintTime > 1.0){
                    // Stall: with no paint for more than 1.0 and more than MaxPlayFrameCount
                    // frames queued, the step grows by one so rendering skips more, and all queued
                    // frames are retired.
                    lock(this){
                        if(this.PlayFrames.Count > this.MaxPlayFrameCount){
                            if(Medulla.Verbose){
                                Medulla.VerboseWriteLine("PlaybackTriggerThreadFunc Reset PlayFrames") ;
                            }
                            this.mPlaybackFrameStep++ ;
                            this.DelPlayFrames.AddRange(this.PlayFrames) ;
                            this.PlayFrames.Clear() ;
                        }
                    }
                }
                // A paint moves the clock reading to the painted time and clears the lost-frame
                // count, which only feeds the log line.
                if(painted){
                    playTC = paintedTC ;
                    lostFrames = 0 ;
                }
                else
                if(!TimeCode.ValueEquals(lastPaintedTC, paintedTC)){
                    lostFrames++ ;
                }
                if(Medulla.Verbose && (this.VerboseFlags & VerboseFlagsType.PlayStat) == VerboseFlagsType.PlayStat){
                    Medulla.VerboseWriteLine("PlaybackTriggerThreadFunc " + MedullaMedia.SmpteTimeCodeTextFrom(playTC) + " Waited: " + Math.Round(waited, 4) + " Step:" + this.mPlaybackFrameStep + " LostFrame:" + lostFrames + (painted ? " Painted" : "") + (correctedTC ? " corrected-TC" : "")) ;
                }
                if(painted){
                    lastPaintedTC = paintedTC ;
                }
            }
            g.Dispose() ;
        }

        void PlaybackRenderThreadFunc(){
            // Render loop on its own decoder. Each pass aligns the clock and render positions to
            // the step, and resyncs when rendering is too far behind, too far ahead or past the
            // end. It waits while the queue is over its cap, and otherwise renders the next
            // position unless a queued frame is already within half a frame of it, then advances
            // by the step. It also disposes retired frames and re-tunes the step every 0.1 units.
            ComObject decoder = MedullaMedia.GetVidCpuFrameDecoderFromMedia(this.ThreadMedia) ;
            List<PlayFrame> delFrames = new List<PlayFrame>() ;
            int renderedCount = 0 ;
            int gcCountDown = 10 ;
            double lastStepTime = this.SystemTime ;
            TimeCode lastRenderTC = TimeCode.Disabled ;
            TimeCode renderTC = this.GetCurrentPlaybackTimeCode() ;
            double frameTime = this.PlaybackFrameTime ;
            while(this.Playing){
                TimeCode lastTC = this.PlaybackLastTimeCode ;
                int queueCount = 0 ;
                double playbackSpeed = this.MediaPlayback == null ? 1.0 : this.MediaPlayback.PlaybackSpeed ;
                double maxJump = Math.Max(1.0, playbackSpeed) ;
                TimeCode playTC = this.GetCurrentPlaybackTimeCode() ;
                this.RoundPlaybackTC(ref playTC) ;
                this.RoundPlaybackTC(ref renderTC) ;
                // The resync applies only to rates above one frame per time unit.
                if(frameTime < 1.0){
                    double diff = playTC.Time - renderTC.Time ;
                    // diff > maxJump means rendering fell behind the clock; diff ≤ −MaxForcastTime
                    // means it ran too far ahead; past the last frame means a wrap. In each case
                    // the render position restarts at the clock.
                    if(diff > 1.0 * maxJump || diff <= -this.MaxForcastTime || renderTC > lastTC){
                        if(Medulla.Verbose && (this.VerboseFlags & VerboseFlagsType.SyncRender) == VerboseFlagsType.SyncRender){
                            Medulla.VerboseWriteLine("PlaybackRenderThreadFunc: Sync with Playtimer PlayTC:" + MedullaMedia.SmpteTimeCodeTextFrom(renderTC) + " RealTC:" + MedullaMedia.SmpteTimeCodeTextFrom(playTC)) ;
                        }
                        this.UpdatePlaybackTime() ;
                        playTC = this.GetCurrentPlaybackTimeCode() ;
                        renderTC = playTC ;
                        this.RoundPlaybackTC(ref renderTC) ;
                    }
                }
                // Past the end, the clock is re-anchored to the property's time and rendering
                // continues from there.
                if(renderTC > lastTC){
                    this.UpdatePlaybackTime() ;
                    renderTC = this.GetCurrentPlaybackTimeCode() ;
                }
                queueCount = this.PlayFrames.Count ;
                // An empty queue also restarts rendering at the clock and forgets the last render
                // position.
                if(queueCount == 0){
                    lastRenderTC = TimeCode.Disabled ;
                    renderTC = this.GetCurrentPlaybackTimeCode() ;
                    if(Medulla.Verbose && (this.VerboseFlags & VerboseFlagsType.SyncRender) == VerboseFlagsType.SyncRender){
                        Medulla.VerboseWriteLine("PlaybackRenderThreadFunc Empty-List sync at:" + MedullaMedia.SmpteTimeCodeTextFrom(renderTC)) ;
                    }
                }
                // Never render beyond the last frame.
                if(renderTC > lastTC){
                    renderTC = lastTC ;
                }
                this.RoundPlaybackTC(ref renderTC) ;
                // Queue full: sleep 10 ms, or collect garbage once the countdown is nearly spent.
                if(queueCount > this.MaxPlayFrameCount){
                    if(gcCountDown <= 2){
                        GC.Collect() ;
                        gcCountDown = 20 ;
                    }
                    else {
                        Thread.Sleep(10) ;
                    }
                }
                else {
                    // At the same position as the last pass nothing is rendered; only the position
                    // advances.
                    if(TimeCode.IsDisabledOrInvalid(lastRenderTC) || lastRenderTC != renderTC){
                        double renderTime = renderTC.Time ;
                        bool exists = false ;
                        lock(this){
                            int i = this.PlayFrames.Count ;
                            while((i=i-1)>=0){
                                // A queued frame within half a frame time × speed counts as
                                // existing: 0.02 at 25 fps and speed 1.
                                if(Math.Abs(this.PlayFrames[i].Time - renderTime) < frameTime * playbackSpeed / 2.0){
                                    exists = true ;
                                    break ;
                                }
                            }
                        }
                        if(!exists){
                            double elapsed = this.SystemTime ;
                            ComObject frame = null ;
                            try{
                                // Adaptive render size; see
                                // ReducePlaybackFrameSizeAtLowSpeedEnabled.
                                if(this.UseDisplaySizeAtPlaybackEnabled){
                                    bool scaleEnabled = true ;
                                    double extraScale0 = 1.0 ;
                                    double extraScale1 = 1.0 ;
                                    if(this.ReducePlaybackFrameSizeAtLowSpeedEnabled){
                                        double step = this.mPlaybackFrameStep ;
                                        // cost = max(blit average, render average ÷ last used
                                        // scale), at most 0.5, and load = max(1, 0.1 + cost ÷
                                        // frame time), reduced at slow speed. The target
                                        // 1/load/√step is clamped to 0.2..1 and smoothed
                                        // geometrically with weight 0.1. With frame time 0.04,
                                        // cost 0.06, step 1 and an old value of 1.0: load 1.6,
                                        // target 0.625, new value ≈ 0.954. The size used is the
                                        // previous smoothed value rounded up to sixteenths, so
                                        // 0.954 later gives 16/16 = 1.0.
                                        double avgTime = Math.Min(0.5, Math.Max(this.PlaybackAvgDisplayFrameTime, this.PlaybackAvgRenderFrameTime / this.PlaybackExtraScale1)) ;
                                        double load = Math.Max(1.0, 0.1 + avgTime / this.PlaybackFrameTime) ;
                                        if(playbackSpeed < 1.0){
                                            load *= playbackSpeed ;
                                        }
                                        extraScale0 /= load ;
                                        extraScale0 /= Math.Sqrt(step) ;
                                        extraScale0 = Math.Min(1.0, extraScale0) ;
                                        extraScale0 = Math.Max(0.2, extraScale0) ;
                                        double weight = 0.1 ;
                                        extraScale0 = Math.Exp(Math.Log(this.PlaybackExtraScale0) * (1.0 - weight) + Math.Log(extraScale0) * weight) ;
                                        extraScale1 = this.PlaybackExtraScale0 ;
                                        extraScale1 = Math.Ceiling(extraScale1 * 16.0) / 16.0 ;
                                        extraScale1 = Math.Max(0.1, extraScale1) ;
                                        this.PlaybackExtraScale0 = extraScale0 ;
                                        this.PlaybackExtraScale1 = extraScale1 ;
                                    }
                                    // Interlaced video without deinterlacing is rendered at its
                                    // native size.
                                    if(this.DisplayFieldType == MedullaMedia.DeinterlaceModeType.None && this.PlaybackVideoInfo.Interlaced){
                                        scaleEnabled = false ;
                                    }
                                    Size renderSize = this.GetOptimalDisplayFrameSize(this.PlaybackVideoInfo, extraScale1, scaleEnabled) ;
                                    // Blend needs frames with alpha; the other field modes use
                                    // plain BGR.
                                    frame = MedullaMedia.GetVideoFrameFormDecoder(decoder, renderTime, this.DisplayFieldType == MedullaMedia.DeinterlaceModeType.Blend ? MediaParam.MediaFormat_BGRA_UNIT8 : MediaParam.MediaFormat_BGR_UNIT8, MediaParam.MediaPurpose_Playback, renderSize) ;
                                    this.PlaybackRenderSize = renderSize ;
                                }
                                else {
                                    frame = MedullaMedia.GetVideoFrameFormDecoder(decoder, renderTime, this.DisplayFieldType == MedullaMedia.DeinterlaceModeType.Blend ? MediaParam.MediaFormat_BGRA_UNIT8 : MediaParam.MediaFormat_BGR_UNIT8, MediaParam.MediaPurpose_Playback) ;
                                }
                                MedullaMedia.TryLockUnlockFrame(frame) ;
                                // Editors paint on this thread into a temporary bitmap made from
                                // the frame, after MediaRenderTimeProperty has received the render
                                // time.
                                if(this.PaintEditorsOnPlayback){
                                    if(this.MediaRenderTimeProperty != null){
                                        this.MediaRenderTimeProperty.MediaTimeCode = renderTC ;
                                    }
                                    using(SuperDisplayVidFrame editFrame = new SuperDisplayVidFrame(frame)){
                                        using(Bitmap bm = editFrame.CreateBitmap(MedullaMedia.DeinterlaceModeType.None)){
                                            using(Graphics g = Graphics.FromImage(bm)){
                                                this.EditorPaint(g) ;
                                            }
                                        }
                                    }
                                }
                                gcCountDown-- ;
                            }
                            catch(Exception err){
                                Medulla.VerboseException(err) ;
                            }
                            // The first frame sets the render average; later ones blend in with
                            // weight 1/8.
                            if(frame != null){
                                elapsed = this.SystemTime - elapsed ;
                                if(renderedCount == 0){
                                    this.PlaybackAvgRenderFrameTime = elapsed ;
                                }
                                else {
                                    this.PlaybackAvgRenderFrameTime = (this.PlaybackAvgRenderFrameTime*7.0 + elapsed)/8.0 ;
                                }
                                renderedCount++ ;
                                if(Medulla.Verbose && (this.VerboseFlags & VerboseFlagsType.FrameRendered) == VerboseFlagsType.FrameRendered){
                                    Medulla.VerboseWriteLine("PlaybackRenderThreadFunc New Rendered Frame:" + MedullaMedia.SmpteTimeCodeTextFrom(renderTC) + " ElapsTime:" + Math.Round(elapsed, 5) + " RealTC:" + MedullaMedia.SmpteTimeCodeTextFrom(playTC)) ;
                                }
                                // Appended under the lock shared with the trigger thread.
                                PlayFrame pframe = new PlayFrame(renderTC, frame) ;
                                lock(this){
                                    this.PlayFrames.Add(pframe) ;
                                }
                            }
                        }
                        lastRenderTC = renderTC ;
                    }
                    // Advances by the integer part of the step. Above normal speed the position is
                    // also pushed by its remainder modulo Step × speed, so positions align to the
                    // speed: with Step 1 and speed 2, value 101 moves to 102.
                    renderTC.Value += renderTC.Step * (int)this.mPlaybackFrameStep ;
                    if(playbackSpeed > 1.0){
                        renderTC.Value += renderTC.Value % (long)(renderTC.Step * playbackSpeed) ;
                    }
                }
                // Retired frames are moved out under the lock and disposed outside it.
                if(this.DelPlayFrames.Count > 0){
                    lock(this){
                        this.PlaybackDeleteUnusedFrameCount = this.DelPlayFrames.Count ;
                        delFrames.AddRange(this.DelPlayFrames) ;
                        this.DelPlayFrames.Clear() ;
                    }
                }
                foreach(PlayFrame pframe in delFrames){
                    pframe.Dispose() ;
                }
                delFrames.Clear() ;
                // Collects garbage after about ten render attempts at first, then about twenty.
                if(gcCountDown < 0){
                    GC.Collect() ;
                    gcCountDown = 20 ;
                }
                // Every 0.1 units: newStep = 0.1 + cost ÷ frame time × speed, plus 0.85 when the
                // queue holds 3 or fewer frames and the cap is 8. It is blended 3:1 with the old
                // step and clamped to 1.01..16. With cost 0.05, frame time 0.04, speed 1, queue 2
                // and old step 1.0: 1.35 + 0.85 = 2.2, new step 1.3.
                if(this.SystemTime - lastStepTime > 0.1 && renderedCount > 0){
                    int frameCount = this.PlayFrames.Count ;
                    int halfMaxCount = this.MaxPlayFrameCount / 2 ;
                    float oldStep = this.mPlaybackFrameStep ;
                    double avgTime = Math.Min(0.5, Math.Max(this.PlaybackAvgDisplayFrameTime, this.PlaybackAvgRenderFrameTime)) ;
                    double newStep = 0.1 + avgTime / this.PlaybackFrameTime * playbackSpeed ;
                    if(halfMaxCount > 3 && frameCount <= 3){
                        newStep += 0.85 ;
                    }
                    this.mPlaybackFrameStep = (3f * oldStep + (float)newStep) / 4f ;
                    this.mPlaybackFrameStep = Math.Max(1.01f, this.mPlaybackFrameStep) ;
                    this.mPlaybackFrameStep = Math.Min(16f, this.mPlaybackFrameStep) ;
                    if(Medulla.Verbose && (this.VerboseFlags & VerboseFlagsType.PlaybackFrameStep) == VerboseFlagsType.PlaybackFrameStep){
                        Medulla.VerboseWriteLine(string.Format("PlaybackRenderThreadFunc Recalc PlaybackFrameStep {0:0.0} -> {1:0.0} ({2:0.000}) AvgDisplay:{3:0.000}s AvgRender:{4:0.000}s F:{5}", oldStep, this.mPlaybackFrameStep, newStep, this.PlaybackAvgDisplayFrameTime, this.PlaybackAvgRenderFrameTime, frameCount)) ;
                    }
                    lastStepTime = this.SystemTime ;
                }
            }
        }

        /// <summary>
        /// A failure on the trigger thread stops playback, which also ends the render loop; a
        /// render failure ends only the render thread.
        /// </summary>
        void PlaybackTriggerThreadCallFunc(){
            try{
                this.PlaybackTriggerThreadFunc() ;
            }
            catch(Exception err){
                this.Playing = false ;
                Medulla.VerboseException(err) ;
            }
        }
        void PlaybackRenderThreadCallFunc(){
            try{
                this.PlaybackRenderThreadFunc() ;
            }
            catch(Exception err){
                Medulla.VerboseException(err) ;
            }
        }

        /// <summary>
        /// Sets the step back to 1 and the timing averages to 0; called on construction, media
        /// change and speed change.
        /// </summary>
        void ResetPlaybackParms(){
            this.mPlaybackFrameStep = 1.0f ;
            this.PlaybackAvgRenderFrameTime = 0.0 ;
            this.PlaybackAvgDisplayFrameTime = 0.0 ;
        }

        /// <summary>
        /// Clearing Playing ends both loops; each thread gets up to one second to exit and is
        /// forgotten either way. The threads' media reference, the last shown frame and all queued
        /// frames are then released, and the still-frame timer restarts.
        /// </summary>
        void StopPlayThread(){
            this.Playing = false ;
            if(this.PlaybackTriggerThread != null){
                if(this.PlaybackTriggerThread.IsAlive){
                    this.PlaybackTriggerThread.Join(1000) ;
                }
                this.PlaybackTriggerThread = null ;
            }
            if(this.PlaybackThread != null){
                if(this.PlaybackThread.IsAlive){
                    this.PlaybackThread.Join(1000) ;
                }
                this.PlaybackThread = null ;
            }
            if(this.ThreadMedia != null){
                this.ThreadMedia.Release() ;
                this.ThreadMedia = null ;
            }
            if(this.PlaybackDisplayPFrame != null){
                this.PlaybackDisplayPFrame.Dispose() ;
                this.PlaybackDisplayPFrame = null ;
            }
            this.ClearPlayFrames() ;
            this.refreshTimer.Start() ;
        }

        /// <summary>
        /// Stops the still-frame timer, clears state, creates both threads if needed and drops the
        /// cached still frame. The render thread runs at above-normal priority with its own media
        /// reference, the trigger thread at highest. Only when neither thread runs: the clock is
        /// anchored, the render thread starts, up to 20 × 50 ms pass waiting for a first frame, the
        /// clock is anchored again and the trigger thread starts.
        /// </summary>
        void StartPlayThread(){
            this.refreshTimer.Stop() ;
            this.ResetPlayingDisplayFrameState() ;
            this.Playing = true ;
            this.PlaybackPredDisplayFrameTime = this.SystemTime ;
            this.PlaybackCurrDisplayFrameTime = this.SystemTime ;
            this.PlaybackLastDisplayedFrameTime = -1.0 ;
            this.PlaybackExtraScale0 = 1.0 ;
            this.PlaybackExtraScale1 = 1.0 ;
            if(this.PlaybackTriggerThread != null && !this.PlaybackTriggerThread.IsAlive){
                this.PlaybackTriggerThread = null ;
            }
            if(this.PlaybackThread != null && !this.PlaybackThread.IsAlive){
                this.PlaybackThread = null ;
            }
            if(this.PlaybackTriggerThread == null){
                this.PlaybackTriggerThread = new Thread(new ThreadStart(this.PlaybackTriggerThreadCallFunc)) ;
                this.PlaybackTriggerThread.IsBackground = true ;
                this.PlaybackTriggerThread.Priority = ThreadPriority.Highest ;
            }
            if(this.PlaybackThread == null){
                this.PlaybackThread = new Thread(new ThreadStart(this.PlaybackRenderThreadCallFunc)) ;
                this.PlaybackThread.IsBackground = true ;
                this.PlaybackThread.Priority = ThreadPriority.AboveNormal ;
                this.ThreadMedia = ComObject.FromIUnknown(this.Media.Media, typeof(IMedia).GUID) ;
            }
            if(this.PlaybackThread != null){
                this.PlaybackVideoInfo = this.Media.VideoStreamInf ;
                this.PlaybackIsRealtime = true ;
                this.FrameBitmap = null ;
                this.DisplayFrame = null ;
                if(!this.PlaybackThread.IsAlive && !this.PlaybackTriggerThread.IsAlive){
                    this.UpdatePlaybackTime() ;
                    this.PlaybackThread.Start() ;
                    int waitCount = 20 ;
                    while((waitCount = waitCount -1) >= 0){
                        lock(this){
                            if(this.PlayFrames.Count > 0){
                                break ;
                            }
                        }
                        Thread.Sleep(50) ;
                    }
                    this.UpdatePlaybackTime() ;
                    this.PlaybackTriggerThread.Start() ;
                }
            }
        }

        /// <summary>
        /// Threaded playback needs COM media, no fetch or draw hooks, more than one processor, and
        /// room in 256 MiB for more than two frames at 4 bytes per pixel; 1920x1080 needs 8,294,400
        /// bytes, about 32 frames. Otherwise no thread starts, and time changes refresh still
        /// frames one by one.
        /// </summary>
        void StartPlayThreadIfGood(){
            if(this.Media != null && this.Media.Media != null && this.FrameToBitmap == null && this.DrawBitmap == null && this.GetFrame == null && Environment.ProcessorCount > 1){
                VideoStreamInfo vidInf = this.Media.VideoStreamInf ;
                long memoryLimit = 256L * 1024 * 1024 ;
                long frameBytes = vidInf.Size.Width * vidInf.Size.Height * 4 ;
                int frameCount = (int)(memoryLimit / frameBytes) ;
                if(frameCount > 2){
                    this.StartPlayThread() ;
                }
            }
        }

        /// <summary>
        /// Disposes the queued and retired frames under the lock.
        /// </summary>
        void ClearPlayFrames(){
            lock(this){
                foreach(PlayFrame pframe in this.PlayFrames){
                    pframe.Dispose() ;
                }
                this.PlayFrames.Clear() ;
                foreach(PlayFrame pframe in this.DelPlayFrames){
                    pframe.Dispose() ;
                }
                this.DelPlayFrames.Clear() ;
            }
        }

        /// <summary>
        /// Anchors the clock to the property's time now. The displayed rate is the media rate with
        /// its denominator multiplied until the rate is at most 30 (60 with the high-rate switch),
        /// a cap raised in proportion at slow speed; 50 fps gives 25 and 100 fps gives 25. The time
        /// code moves to the new rate, rounded to a frame. The system-time anchor goes back by
        /// PlaybackRate.IRate, and the queue cap becomes 2 or 8.
        /// </summary>
        void UpdatePlaybackTime(){
            lock(this){
                double maxRate = this.UseHighPlaybackRateEnabled ? 60 : 30 ;
                double playbackSpeed = this.MediaPlayback == null ? 1.0 : this.MediaPlayback.PlaybackSpeed ;
                this.PlaybackTimeCode = this.MediaProperty.MediaTimeCode ;
                this.PlaybackSysTime = this.SystemTime ;
                this.PlaybackRate = this.MediaProperty.FrameRate ;
                if(playbackSpeed < 1.0){
                    maxRate /= playbackSpeed ;
                }
                int divisor = (int)Math.Ceiling(this.PlaybackRate.Rate / maxRate) ;
                while(this.PlaybackRate.Rate > maxRate){
                    this.PlaybackTimeCode = this.MediaProperty.MediaTimeCode ;
                    this.PlaybackRate.Den *= divisor ;
                    divisor++ ;
                }
                this.PlaybackTimeCode = TimeCode.ChangeTimebase(this.PlaybackTimeCode, this.PlaybackRate.Inverse, TimeCode.TimeCodeRound.Frame) ;
                this.PlaybackSysTime -= this.PlaybackRate.IRate ;
                this.PlaybackRateTime = this.PlaybackRate.Rate ;
                this.PlaybackFrameTime = 1.0 / this.PlaybackRateTime ;
                this.MaxPlayFrameCount = this.UseNonePlaybackLatency ? 2 : 8 ;
            }
        }

        /// <summary>
        /// Re-anchors the clock on a frame being shown, so later frames are timed from it.
        /// </summary>
        void UpdatePlaybackTimeTo(TimeCode tc){
            this.PlaybackTimeCode = tc ;
            this.PlaybackSysTime = this.SystemTime ;
        }

        /// <summary>
        /// Clock reading: frames = floor(elapsed × rate × speed), and above normal speed rounded
        /// down to a multiple of the integer speed; 0.5 elapsed at 25 fps and speed 2 gives 25,
        /// then 24. The result is the anchor plus frames × Step, on the anchor's time base.
        /// </summary>
        TimeCode GetCurrentPlaybackTimeCode(){
            double elapsed = this.SystemTime - this.PlaybackSysTime ;
            double playbackSpeed = this.MediaPlayback == null ? 1.0 : this.MediaPlayback.PlaybackSpeed ;
            long frames = (long)(elapsed * this.PlaybackRateTime * playbackSpeed) ;
            if(playbackSpeed > 1.0){
                frames -= frames % (int)playbackSpeed ;
            }
            return new TimeCode(frames * this.PlaybackTimeCode.Step + this.PlaybackTimeCode.Value, this.PlaybackTimeCode.Step, this.PlaybackTimeCode.Scale) ;
        }

        /// <summary>
        /// Builds a time code from a time at the playback rate, for log text.
        /// </summary>
        string PlaybackSmpteTimeCodeTextFromTime(double tm){
            TimeCode tc = new TimeCode((long)(tm * this.PlaybackRate.Num), this.PlaybackRate.Den, this.PlaybackRate.Num) ;
            return MedullaMedia.SmpteTimeCodeTextFrom(tc) ;
        }
        string PlaybackSmpteTimeCodeTextFromTime(TimeCode tm){
            return MedullaMedia.SmpteTimeCodeTextFrom(tm) ;
        }

        //										Event Handler Section

        void FrameViewControl_Load(object sender, EventArgs e){
            // Marks the control as loaded, which enables the size and scroll reactions; this does
            // not happen in the designer or before EndInit.
            if(this.Initialized && !this.DesignMode){
                this.CtrlLoaded = true ;
            }
        }

        void Application_Idle(object sender, EventArgs e){
            // Idle work: re-arms RefreshAfterTimeSlide and performs the deferred slider and
            // pending-status updates.
            this.RefreshAfterTimeSlideEnableCount = RefreshAfterTimeSlideEnableCountDefault ;
            if(this.NeedUpdateSliders){
                this.ExtraUpdateSliders() ;
            }
            if(this.NeedUpdateDisplayFrameStatus){
                this.UpdateDisplayFrameStatus() ;
            }
        }

        void refreshTimer_Tick(object sender, EventArgs e){
            // Skipped in the designer, in synchronous mode, during playback (AsynRefresh is then
            // false) and on re-entry.
            if(this.DesignMode || !this.AsynRefresh || this.DisableTimerEvent != 0){
                return ;
            }
            try{
                this.DisableTimerEvent++ ;
                // Without a service, media or property, the cached frame is dropped. Otherwise a
                // visible view fetches a new frame when none is cached or time has moved by more
                // than half a frame (FrameRate.IRate × 0.5). A failed read sets the error text; a
                // successful one rebuilds the bitmap.
                if(this.MediaService == null || this.Media == null || this.MediaProperty == null){
                    this.DisplayFrame = null ;
                }
                else
                if(this.Visible){
                    double tolerance = this.MediaProperty.FrameRate.IRate * 0.5 ;
                    if(this.DisplayFrame == null || Math.Abs(this.DisplayFrameTimeCode - this.CurrentTimeCode) > tolerance){
                        this.RedawRequired = true ;
                        this.DisplayFrameTimeCode = this.CurrentTimeCode ;
                        this.InternalErrorText = null ;
                        this.DisplayFrame = this.GetNormalFrame(this.DisplayFrameTimeCode) ;
                        if(this.DisplayFrame == null){
                            this.FrameBitmap = null ;
                            this.InternalErrorText = Localize.Txt_Dialog_VidFrameCouldNotRead_EB9A074B15C9463EAFDF151FF027E776 ;
                        }
                        else {
                            this.UpdateBitmapFromDisplayFrame() ;
                        }
                        GC.Collect() ;
                    }
                }
                // Pending redraws are flushed through the base Invalidate, which skips the
                // override's stale-marking.
                if(this.RedawRequired){
                    this.RedawRequired = false ;
                    base.Invalidate() ;
                }
            }
            catch(Exception err){
                Medulla.VerboseException(err) ;
            }
            finally{
                this.DisableTimerEvent-- ;
            }
        }

        /// <summary>
        /// Polls the pending progress under the same re-entry guard as the refresh timer.
        /// </summary>
        void AsyncFrameProgessTimer_Tick(object sender, EventArgs e){
            if(!this.DesignMode && this.DisableTimerEvent == 0){
                try{
                    this.DisableTimerEvent++ ;
                    this.UpdateDisplayFrameStatus() ;
                }
                catch(Exception err){
                    Medulla.VerboseException(err) ;
                }
                finally{
                    this.DisableTimerEvent-- ;
                }
            }
        }

        void FrameViewControl_Scroll(object sender, ScrollEventArgs e){
            // Inverse of UpdateScrollSliders: offset = scroll position − centred start. With start
            // x = −200 and AutoScrollPosition.X = −250 the offset becomes −50, and
            // UpdateScrollSliders(null) then clamps and re-applies it. Ignored before EndInit and
            // while the control itself moves the scroll bars.
            if(this.Initialized && this.DisableNotifyCount == 0){
                Rectangle r = this.GetFrameDisplayRectangle() ;
                int x = r.X + (r.Width - this.AutoScrollMinSize.Width) / 2 ;
                int y = r.Y + (r.Height - this.AutoScrollMinSize.Height) / 2 ;
                this.mScrollOffset.X = this.AutoScrollPosition.X - x ;
                this.mScrollOffset.Y = this.AutoScrollPosition.Y - y ;
                this.UpdateScrollSliders(null) ;
            }
        }

        /// <summary>
        /// Changes to the editor list repaint without marking the frame stale.
        /// </summary>
        void Editors_Modifiled(object sender, EventArgs e){
            base.Invalidate() ;
        }

        void Editors_ItemRemoved(object sender, melveLia.pSystemClr.ContainerClr.ContainerCollectionItemEventArgs<FrameViewControl.EditorBase> e){
            if(e.Item == this.FocusedEditor){
                this.FocusedEditor = null ;
            }
        }


        /// <summary>
        /// Paints the editors from the first to the last, so later ones draw on top. The graphics
        /// state is restored after each one so transforms and clips do not leak. Nothing is painted
        /// before a layout exists.
        /// </summary>
        void EditorPaint(Graphics g) {
            if(this.Editors.Count > 0){
                if(this.LastDisplayOption != null){
                    GraphicsState state = g.Save() ;
                    for(int i =0 ; i < this.Editors.Count ; i++){
                        if(this.Editors[i].Visisble){
                            this.Editors[i].OnPaint(this,g) ;
                            g.Restore(state) ;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Offers the press from the last editor to the first until one handles it. The handler
        /// becomes FocusedEditor only if it is still in the collection, since it may have removed
        /// itself.
        /// </summary>
        public bool EditorMouseDown( MouseEventArgs  e ){
            EditorMouseEventArgs ee = new EditorMouseEventArgs(e) ;
            this.FocusedEditor = null ;
            int i = this.Editors.Count ;
            while((i=i-1)>=0 ){
                EditorBase editor = this.Editors[i];
                if(editor.Enabled){
                    editor.OnMouseDown(this,ee);
                }
                if(ee.Handled)  {
                    if(this.Editors.Contains(editor)){
                        this.FocusedEditor = editor ;
                    }
                    else
                    if(this.FocusedEditor == editor){
                        this.FocusedEditor = null ;
                    }
                    break ;
                }
            }
            return ee.Handled;
        }
        /// <summary>
        /// Releases, moves and wheel turns go from the last editor to the first and stop at the
        /// first that handles them.
        /// </summary>
        public bool EditorMouseUp( MouseEventArgs  e ){
            EditorMouseEventArgs ee = new EditorMouseEventArgs(e) ;
            int i = this.Editors.Count ;
            while((i=i-1)>=0 ){
                if(this.Editors[i].Enabled){
                    this.Editors[i].OnMouseUp(this,ee);
                }
                if(ee.Handled)  {
                    break ;
                }
            }
            return ee.Handled;
        }
        public bool EditorMouseMove( MouseEventArgs  e ){
            if(LastDisplayOption == null){
                return false ;
            }
            else {
                EditorMouseEventArgs ee = new EditorMouseEventArgs(e) ;
                int i = this.Editors.Count ;
                while((i=i-1)>=0 ){
                    if(this.Editors[i].Enabled){
                        this.Editors[i].OnMouseMove(this,ee);
                    }
                    if(ee.Handled)  {
                        break ;
                    }
                }
                return ee.Handled;
            }
        }
        /// <summary>
        /// Needs MediaSingletonComponent.Singleton for the wheel direction.
        /// </summary>
        public bool EditorMouseWheel( MouseEventArgs  e ){
            int dir = MediaSingletonComponent.Singleton.MouseWheelForward ? 1 : -1 ;
            EditorMouseEventArgs ee = new EditorMouseEventArgs(e,dir) ;
            int i = this.Editors.Count ;
            while((i=i-1)>=0 ){
                if(this.Editors[i].Enabled){
                    this.Editors[i].OnMouseWheel(this,ee);
                }
                if(ee.Handled)  {
                    break ;
                }
            }
            return ee.Handled;
        }
        /// <summary>
        /// Applies the same focus rule as EditorMouseDown.
        /// </summary>
        public bool EditorMouseDoubleClick( MouseEventArgs  e ){
            EditorMouseEventArgs ee = new EditorMouseEventArgs(e) ;
            this.FocusedEditor = null ;
            int i = this.Editors.Count ;
            while((i=i-1)>=0 ){
                EditorBase editor = this.Editors[i];
                if(editor.Enabled){
                    editor.OnMouseDoubleClick(this,ee);
                }
                if(ee.Handled)  {
                    if(this.Editors.Contains(editor)){
                        this.FocusedEditor = editor ;
                    }
                    else
                    if(this.FocusedEditor == editor){
                        this.FocusedEditor = null ;
                    }
                    break ;
                }
            }
            return ee.Handled;
        }
        /// <summary>
        /// Runs from the last editor to the first and stops at the first that handles the key.
        /// Because EditorBase.OnKeyDown toggles playback, the last enabled editor decides for play
        /// keys unless it overrides that.
        /// </summary>
        public bool EditorKeyDown( KeyEventArgs  e ){
            int i = this.Editors.Count ;
            while((i=i-1)>=0 ){
                if(this.Editors[i].Enabled){
                    this.Editors[i].OnKeyDown(this,e);
                }
                if(e.Handled)  {
                    break ;
                }
            }
            return e.Handled ;
        }
        public bool EditorKeyUp( KeyEventArgs  e ){
            int i = this.Editors.Count ;
            while((i=i-1)>=0 ){
                if(this.Editors[i].Enabled){
                    this.Editors[i].OnKeyUp(this,e);
                }
                if(e.Handled)  {
                    break ;
                }
            }
            return e.Handled ;
        }
        public bool EditorKeyPress( KeyPressEventArgs  e ){
            int i = this.Editors.Count ;
            while((i=i-1)>=0 ){
                if(this.Editors[i].Enabled){
                    this.Editors[i].OnKeyPress(this,e);
                }
                if(e.Handled)  {
                    break ;
                }
            }
            return e.Handled ;
        }
        /// <summary>
        /// Unlike the other key dispatchers, preview runs from the first editor to the last and
        /// stops at the first that claims the key.
        /// </summary>
        public bool EditorPreviewKeyDown( PreviewKeyDownEventArgs  e ){
            foreach( EditorBase editor in this.Editors){
                if(editor.Enabled){
                    editor.OnPreviewKeyDown(this,e);
                }
                if(e.IsInputKey)  {
                    break ;
                }
            }
            return e.IsInputKey ;
        }

        /// <summary>
        /// Sent to every editor, enabled or not; there is no handled flag here.
        /// </summary>
        public void  EditorEnter( EventArgs e ){
            foreach( EditorBase editor in this.Editors){
                editor.OnEnter(this,e);
            }
        }
        public void  EditorLeave( EventArgs e ){
            foreach( EditorBase editor in this.Editors){
                editor.OnLeave(this,e);
            }
        }
        public void  EditorMouseEnter( EventArgs e ){
            foreach( EditorBase editor in this.Editors){
                editor.OnMouseEnter(this,e);
            }
        }
        public void EditorMouseLeave( EventArgs e ){
            foreach( EditorBase editor in this.Editors){
                editor.OnMouseLeave(this,e);
            }
        }
        public void EditorFramePendingChanged( EventArgs e ){
            foreach( EditorBase editor in this.Editors){
                editor.OnFramePendingChanged(this,e);
            }
        }




        #endregion
    }
}

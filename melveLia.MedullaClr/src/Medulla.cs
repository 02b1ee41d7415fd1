/*
 * Gathers static helpers on the partial Medulla class: process-wide switches for environment
 * access, verbose and debug output and the designer check; message box and exception helpers;
 * wrappers that turn native window handles and image-list drag calls from Module1 into IntPtr,
 * Control and bool values; screen fitting for forms; and fixed Guid identifiers. The switches live
 * in static fields, so every caller in the process shares one state and the most recent Activate
 * or Deactivate call decides it. FormCenterUnderMouse passes its rectangle through FitInScreen
 * before applying it. The Control overloads of the drag helpers work out handles and coordinates
 * and then call their IntPtr or int overloads.
 */
using melveLia;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

namespace melveLia.MedullaClr
{
	public partial class Medulla
	{

        #region Environment stuff

        /// <summary>
        /// These mode flags change only through ActivateVerbose, ActivateDebug,
        /// DeactivateVerboseDebug and SetVerboseClr, so gbDebugMode is true only after
        /// ActivateDebug.
        /// </summary>
        static bool gbVerboseMode = false;
        static bool gbDebugMode = false;
        /// <summary>
        /// Read and written only through the Unlimited property.
        /// </summary>
        static bool gbUnlimited = false;
        static bool gbShowExcDialog = false;

        /// <summary>
        /// Bit0: 'r' Bit1: 'w'
        /// </summary>
        static int gbEnvStat = 0;

        /// <summary>
        /// Private so no instance can be made; every member is static.
        /// </summary>
        private Medulla()
        {
        }

        public static Guid GuidFrom( IntPtr guidPtr )
        {
            unsafe
            {
                // The pointer is reinterpreted as a native _GUID, so IntPtr.Zero becomes a null
                // pointer and yields Guid.Empty instead of being passed on to Module1.ToGuid.
                melveLia._GUID * guid = ( melveLia._GUID * )guidPtr;
                if ( guid == null )
                    return Guid.Empty;
                else
                    return Module1.ToGuid(guid);
            }
        }

        public static void ReleaseObject( ref object obj )
        {
            if ( obj != null )
            {
                // ReleaseComObject throws an ArgumentException if obj is not a COM object, and in
                // that case the reference is left unchanged.
                System.Runtime.InteropServices.Marshal.ReleaseComObject( obj );
                // Clearing the caller's variable through ref makes a second call with the same
                // variable do nothing.
                obj = null;
            }
        }

        /// <summary>
        /// Are we allowed to read Env?
        /// </summary>
        public static bool EnvReadable
        {
            get {
                // A set bit means access is denied, so the default value 0 allows both reading and
                // writing.
                return (gbEnvStat &1) == 0;
            }
            set {
                // For example, with gbEnvStat at 3, setting true gives 3 & ~1 = 2, so reading is
                // allowed again and writing stays blocked.
                if ( value )
                    gbEnvStat &= ~1;
                else gbEnvStat |= 1;
            }
        }

        /// <summary>
        /// Are we allowed to write Env?
        /// </summary>
        public static bool Envwriteable
        {
            get {
                return (gbEnvStat &2) == 0;
            }
            set {
                if ( value )
                    gbEnvStat &= ~2;
                else gbEnvStat |= 2;
            }
        }

        /// <summary>
        /// Not allowed to read or write Env
        /// </summary>
        public static void NoEnv()
        {
            // Sets both deny bits, so EnvReadable and Envwriteable both return false until they
            // are set back to true.
            gbEnvStat |= 3;
        }

        public static void EnvReadArgs()
        {
            int i;
            string[] args = null;
            string arg = null;

            args = Environment.GetCommandLineArgs();
            // Every argument is checked, including index 0. A repeated -noenv only sets the same
            // bits again, and nothing in this loop can turn access back on.
            for ( i = 0; i < args.Length ; ++i )
            {
                arg = args[i];

                // The match is exact and case-sensitive, so "-NoEnv" or "/noenv" is ignored.
                if ( arg == "-noenv" )
                {
                    NoEnv();
                }
            }
        }
#endregion

        #region Verbose and Debug Mode

        /// <summary>
        /// Switch for enable debug message box
        /// </summary>
        public static void ActivateVerbose()
        {
            // Each of the three mode switches passes its own value to Module1.SetDebugFlags and
            // then sets the managed flags to match, so the native and managed state change
            // together.
            Module1.SetDebugFlags(0x54u);
            gbVerboseMode = true;
            // Switching to verbose clears debug mode, so calling this after ActivateDebug turns
            // debug output off.
            gbDebugMode = false;
            gbShowExcDialog = true;
        }

        /// <summary>
        /// Switch on Verbose and Debug Mode
        /// </summary>
        public static void ActivateDebug()
        {
            Module1.SetDebugFlags(0x55u);
            gbVerboseMode = true;
            gbDebugMode = true;
            gbShowExcDialog = true;
        }

        public static void DeactivateVerboseDebug()
        {
            Module1.SetDebugFlags(0x50u);
            gbVerboseMode = false;
            gbDebugMode = false;
            gbShowExcDialog = false;
        }

        /// <summary>
        /// Returns true if Verbose Mode is on
        /// </summary>
        public static bool Verbose
        {
            get
            {
                return gbVerboseMode;
            }
            set
            {
                // Setting false calls DeactivateVerboseDebug, so it clears debug mode and the
                // exception dialog flag as well as verbose mode.
                if (value) ActivateVerbose(); else DeactivateVerboseDebug();
            }
        }


        /// <summary>
        /// Read-only. Debug mode can be changed only through ActivateDebug, ActivateVerbose or
        /// DeactivateVerboseDebug.
        /// </summary>
        public static bool Debug
        {
            get
            {
                return gbDebugMode;
            }
        }

        public static void SetVerboseClr (bool value)
        {
            // Changes only the managed verbose flag. It leaves the native flags, gbDebugMode and
            // gbShowExcDialog as they are.
            gbVerboseMode = value;
        }


        /// Show a error message box
        public static void ShowErrorMessageBox(string text, string title)
        {
            // The verbose lines are written around the modal box, so the closing marker appears
            // only after the user dismisses it.
            Medulla.VerboseWriteLine ("\n++++++ ShowErrorMessageBox ++++++");
            Medulla.VerboseWriteLine("<<<"+title+">>>\n" + text);
            MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Medulla.VerboseWriteLine ("--- ShowErrorMessageBox ---");
        }

        /// Show a error message box with stack dump
        public static void ShowErrorMessageBox(System.Exception e, string title)
        {
            Medulla.VerboseWriteLine ("\n++++++ ShowErrorMessageBox ++++++");
            Medulla.VerboseWriteLine ("<<<"+title+">>>\n" + e.Message);
            // The stack trace goes only to the verbose output. The box itself shows just
            // e.Message.
            Medulla.VerboseWriteLine("Call Stack:\n" + e.StackTrace);
            Medulla.VerboseWriteLine ("---");

            MessageBox.Show(e.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Medulla.VerboseWriteLine ("--- ShowErrorMessageBox ---");
        }
        public static DialogResult ShowQuestionMessageBox(string text, string title, MessageBoxButtons buttons)
        {
            Medulla.VerboseWriteLine ("\n++++++ ShowQuestionMessageBox ++++++");
            // The answer is logged after the modal box returns, which is why the title and text
            // are written below this call rather than before it.
            DialogResult res = MessageBox.Show(text, title, buttons, MessageBoxIcon.Question);
            Medulla.VerboseWriteLine ("<<<"+title+">>>\n" + text + "\n--> "+res.ToString());
            
            Medulla.VerboseWriteLine ("--- ShowQuestionMessageBox ---");
            return res;
        }

        public static void VerboseException(Exception e)
        {
            // The three exception helpers differ only in the level passed to PrintException: 0
            // here, -1 for DebugException and 1 for ShowException.
            PrintException(e, 0);
        }

        public static void DebugException(Exception e)
        {
            PrintException(e, -1);
        }

        public static void ShowException(Exception e)
        {
            PrintException(e, 1);
        }

        public static bool Unlimited
        {
            get { return gbUnlimited; }
            set { gbUnlimited = value; }
        }

		public static unsafe Exception NewExceptionHR(int hr, string txt)
		{
			string strhr = null; ;
			// When hr is zero, strhr stays null and the message is txt followed by " : " with
			// nothing after it.
			if (hr != 0)
			{
				// {1:X} formats hr as hex, so hr = 255 gives "[FF]" and a negative hr gives its
				// eight-digit two's-complement form.
				strhr = string.Format("{0} [{1:X}]", melveLia.Module1.ToManagedString(melveLia.Module1.HrToStr(hr)), hr);
			}

			Exception e = new Exception(txt + " : " + strhr);
			return e;
		}


		/// check wether if CLR is running in VisualStudio designer
		static public bool IsInDesigner
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                // The check runs once. It caches 1 when there is no entry assembly (designer) and
                // -1 otherwise; 0 means not yet checked.
                if (_IsInDesigner == 0)
                    _IsInDesigner = Assembly.GetEntryAssembly() == null ? 1 : -1;

                return _IsInDesigner > 0;
            }
        }

        /// <summary>
        ///  Get window that has focus
        /// </summary>
        /// <returns>Handle of active window that has focus</returns>
        unsafe public static
        IntPtr GetFocusHwnd()
        {
            IntPtr hWnd;
            // These window helpers wrap the pointer from Module1 in an IntPtr, so a null native
            // handle comes back as IntPtr.Zero.
            hWnd = new IntPtr ( Module1.GetFocus() );
            return hWnd;
        }

        /// <summary>
        /// Get parent window of given handle
        /// </summary>
        /// <param name="h">Window handle</param>
        /// <returns>Parent window or NULL if none</returns>
        unsafe public static
        IntPtr GetParentHwnd(IntPtr h)
        {
            IntPtr hWnd;
            hWnd = new IntPtr ( Module1.GetParent(( melveLia.HWND__*)h) );
            return hWnd;
        }
        
        /// <summary>
        ///  Get active window of the calling thread.
        /// </summary>
        /// <returns>return handle to the active window</returns>
        unsafe public static
        IntPtr GetActiveWindowHwnd()
        {
            IntPtr hWnd;
            hWnd = new IntPtr ( Module1.GetActiveWindow() );
            return hWnd;
        }
        
        /// <summary>
        /// Get foreground window of the system
        /// </summary>
        /// <returns></returns>
        unsafe public static
        IntPtr GetForegroundWindowHwnd()
        {
            IntPtr hWnd;
            hWnd = new IntPtr ( Module1.GetForegroundWindow() );
            return hWnd;
        }

        /// Get the Control associated with the IntPtr returned by 
        /// WinApi::GetForegroundWindow()
        ///
        /// goParent:	if Control doesn't belong to current top window
        /// go up in the chain until we find a containing window
        unsafe public static
        Control GetForegroundControl( bool goParent) {
            HWND__ * hwnd;
            Control ctrl = null;

            ctrl = null;

            // Starts at the foreground window and, when goParent is true, climbs through GetParent
            // until a Control is found or the parent is null. When goParent is false, only the
            // first handle is tried.
            hwnd = Module1.GetForegroundWindow();
            if (hwnd != null) {
                do
                {
                    ctrl = Control.FromChildHandle(new IntPtr(hwnd));
                    if (ctrl == null)
                        hwnd = Module1.GetParent(hwnd);

                } while (ctrl == null && goParent && hwnd!=null);
            }

            return ctrl;
        }


        /// <summary>
        /// tries to fit the bounds into the given screen
        /// </summary>
        /// <param name="screen">Screen where to fit</param>
        /// <param name="bounds">Bounding box to fit</param>
        /// <returns></returns>
        public static System.Drawing.Rectangle FitInScreen(Screen screen, Rectangle bounds)
        {
            // A null screen leaves the bounds unchanged.
            if (screen == null)
                return bounds;

            // The size is clamped first so that the shifts below can bring the whole box on
            // screen. Example: screen (0,0,1920,1080) and bounds (1800,-50,300,200) keep the size
            // 300x200; Right is 2100, so X becomes 1620; Top is -50, so Y becomes 0.
            bounds.Width = Math.Min(screen.Bounds.Width, bounds.Width);
            bounds.Height = Math.Min(screen.Bounds.Height, bounds.Height);

            // adjust x,y position

            if (bounds.Right > screen.Bounds.Right)
                bounds.X = bounds.X - (bounds.Right - screen.Bounds.Right);

            if (bounds.Bottom > screen.Bounds.Bottom)
                bounds.Y = bounds.Y - (bounds.Bottom - screen.Bounds.Bottom);

            // The left and top checks run after the right and bottom checks, so if the box ever
            // overhangs both sides, the left and top edges win.
            if (bounds.Left < screen.Bounds.Left)
                bounds.X = bounds.X + (screen.Bounds.Left - bounds.Left);

            if (bounds.Top < screen.Bounds.Top)
                bounds.Y = bounds.Y + (screen.Bounds.Top - bounds.Top);

            return bounds;
        }

        public static void FormCenterUnderMouse(Form form)
        {
            Point p = Control.MousePosition;
            Screen screen = null;
            System.Drawing.Rectangle rect;

            // A form with no window yet is left alone, because Screen.FromControl and the Bounds
            // change need a created form.
            if (form == null || !form.Created)
                return;

            screen = Screen.FromControl(form);

            rect = new Rectangle();
            rect = form.Bounds;
            // Centers the current size on the cursor. Example: a 400x300 form with the mouse at
            // (1000,500) gets X = 800 and Y = 350 before FitInScreen clamps it.
            rect.X = p.X - rect.Width / 2;
            rect.Y = p.Y - rect.Height / 2;

            rect = FitInScreen(screen, rect);

            form.Bounds = rect;
        }
        #endregion

        /// <summary>
        /// Get interval for detection of a double click
        /// </summary>
        /// <returns>Interval in seconds</returns>
        public static double GetDoubleClickTime()
        {
            // The native value is scaled by 0.001, so 500 becomes 0.5 seconds.
            return melveLia.Module1.GetDoubleClickTime() * 0.001;
            
        }




        /// VALUENODE_ID GUIDs
        public static System.Guid ValueStatusParam_Enabled      =   new System.Guid("208AC54D-E140-43A5-B838-708F195E8003");
		/// <summary>
		/// Fixed identifiers grouped by prefix. Each is created once when the class is initialized
		/// and is compared by value.
		/// </summary>
		public static System.Guid ValueStatusParam_Disabled     =   new System.Guid("4397D20C-D4F4-4862-AA24-04FD853D5D72");
        public static System.Guid ValueStatusParam_Ignore       =   new System.Guid("4FB75C38-8200-4C92-BF95-0F9AC29975FD");
        public static System.Guid ValueStatusParam_OneShot      =   new System.Guid("5A37A9F0-B208-44A9-AE7E-04B85A92F488");
        public static System.Guid ValueStatusParam_Error        =   new System.Guid("E112B266-77CE-4AE5-9D57-73164185D8BF");
        public static System.Guid ValueStatusParam_Ambivalent   =   new System.Guid("65F27141-12BE-4D9A-A082-60272874D8B0");
        public static System.Guid ValueStatusParam_Valid        =   new System.Guid("2C025460-A815-4123-B34E-FAB411E33AEB");
        public static System.Guid ValueStatusParam_Invalid      =   new System.Guid("CA6AB26C-5C4E-4124-88F2-036B42467B8E");
        public static System.Guid ValueStatusParam_Empty        =   new System.Guid("16EB21EF-3E03-413F-A108-62FBE24D20A7");
        public static System.Guid ValueStatusParam_True         =   new System.Guid("3D3620DA-6CCD-483C-AA26-193C1D6186F8");
        public static System.Guid ValueStatusParam_False        =   new System.Guid("5E31EF4C-71D0-48AD-B7FB-B0B35235D70B");

	    /// <summary>
	    /// Fixed identifiers for the PAErrorReason cases, used the same way as the groups around
	    /// them.
	    /// </summary>
	    public static System.Guid PAErrorReason_AlreadyRegistered = new System.Guid("D49434D7-B739-482B-A0E1-ECD3C8F02F32");
        public static System.Guid PAErrorReason_Expired = new System.Guid("2079C68B-564F-4B26-8EFE-20522DF9B8A5");
        public static System.Guid PAErrorReason_MissValidateDate = new System.Guid("62FE522A-88C9-4548-90AD-80C4D03C4899");
        public static System.Guid PAErrorReason_MissRCSign = new System.Guid("FC79E899-C2D8-44B5-8740-99138DC6E46B");
        public static System.Guid PAErrorReason_WrongValidateDateSign = new System.Guid("5FADD518-096C-4284-9519-505E8F974479");
        public static System.Guid PAErrorReason_OutOfTime = new System.Guid("0D8362E3-299D-498A-AA64-557FBCE7A4A2");
        public static System.Guid PAErrorReason_Unknown = new System.Guid("EA5DE440-0820-41D6-B9AA-5511E75A9649");

        /// <summary>
        /// Identifiers for the value-tree root node and for the keys of value entries.
        /// </summary>
        public static System.Guid ValueSetNodeID_Root = new System.Guid("59638250-F176-42C8-9CF3-016EBE206306");
        public static System.Guid ValueKey_Priority = new System.Guid("9049962A-4853-49DE-ABDC-BC9A60B2667E");
        public static System.Guid ValueKey_Name = new System.Guid("D39943E3-C6A5-42F0-97D3-15DE7F02F5BE");
        public static System.Guid ValueKey_Data = new System.Guid("CAD93CFE-3CC6-424A-A612-0F9BE18D1BD2");
        public static System.Guid ValueKey_DataType = new System.Guid("3E8E9AC7-8FE1-4BC0-8159-E98CCA214D6F");
        public static System.Guid ValueKey_DataFilter = new System.Guid("BF99E2B0-BF60-45B3-A6A6-FC5B02049892");
        public static System.Guid ValueKey_ID = new System.Guid("5EF6E604-CDC3-4209-AC19-2DF927215A51");
        public static System.Guid ValueKey_Source = new System.Guid("7F0BD7A4-6DBD-4525-A8C1-A942BE5AADCB");
        public static System.Guid ValueKey_Target = new System.Guid("03284E12-6242-455F-8C85-9057EF51E8D9");

        public static System.Guid ValueTreeDataType_EffectPreset = new System.Guid("E1DDC469-1CAC-46C3-ADDE-79E1B500F05D");

        /// <summary>
        /// Identifiers for workspaces.
        /// </summary>
        public static System.Guid WorkspaceID_ImageMediaBin         = new System.Guid("51C8683C-E938-42F8-B881-7C19DEFEB6B5");
        public static System.Guid WorkspaceID_PresetTreeView        = new System.Guid("1F26F57B-7757-467E-B008-09DBD1A0CD32");
        public static System.Guid WorkspaceID_Histogram             = new System.Guid("5F3BB736-D031-4FC9-84B2-EA05A31EC1D4");
        public static System.Guid WorkspaceID_MediaDevice           = new System.Guid("9A67754C-36E2-4D1D-AD48-ED60CB523ED0");

        /// <summary>
        /// Identifiers for the EvaluateValue operations.
        /// </summary>
        public static System.Guid EvaluateValue_Mul = new System.Guid("69EBC6D3-534E-47EF-9938-CCE38533DE74");
        public static System.Guid EvaluateValue_Add = new System.Guid("893DCE4A-4500-47FC-BE55-A005EFA266BB");
        public static System.Guid EvaluateValue_Min = new System.Guid("8A67539C-BF1E-487A-A0B9-9032156F684E");
        public static System.Guid EvaluateValue_Max = new System.Guid("3309B79D-1B9F-4ABF-859C-B23D4F0DBF31");

        /// <summary>
        /// Cache for IsInDesigner: 0 means not yet checked, 1 means in the designer and -1 means
        /// not.
        /// </summary>
        public static int _IsInDesigner = 0;

        /// <summary>
        /// Switches redrawing of a control off and on
        /// </summary>
        public class WindowsControlUpdate
        {
            /// <summary>
            /// WM_SETREDRAW with wParam 0 stops the window from redrawing, and with wParam 1 starts
            /// it again.
            /// </summary>
            const int WM_SETREDRAW = 0x000B;

            public static void Suspend(Control control)
            {
                NativeWindow window = null;

                // Throws before Control.Handle is read. Reading Handle on a control with no window
                // would create one.
                if (control == null)
                    throw new NullReferenceException("control");

                // The message is sent through DefWndProc on the NativeWindow for the handle, which
                // applies it directly to that window.
                Message msg = Message.Create(control.Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
                window = NativeWindow.FromHandle(control.Handle);
                window.DefWndProc(ref msg);
            }

            public static void Resume(Control control, bool refresh)
            {
                NativeWindow window = null;

                if (control == null)
                    throw new NullReferenceException("control");

                // Suspend and Resume are meant to be called in pairs. Until Resume runs, the
                // control does not paint.
                Message msg = Message.Create(control.Handle, WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
                window = NativeWindow.FromHandle(control.Handle);
                window.DefWndProc(ref msg);

                // Changes made while redrawing was off are not painted on their own, so the whole
                // control is invalidated. When refresh is true it is also repainted at once.
                control.Invalidate();
                if (refresh)
                    control.Refresh();
            }
        }

        /// <summary>
        /// Drag image handling of the common controls image list
        /// </summary>
        public class DragImageList
        {
            /// <summary>
            /// A null image list returns false instead of reading Handle.
            /// </summary>
            public static bool BeginDrag(ImageList imageList, int iTrack, int dxHotspot, int dyHotspot)
            {
                if (imageList == null)
                    return false;

                return BeginDrag(imageList.Handle, iTrack, dxHotspot, dyHotspot);
            }

            unsafe public static
            bool BeginDrag(IntPtr himlTrack, int iTrack, int dxHotspot, int dyHotspot)
            {
                // The native calls in this class report success as a nonzero int, which is turned
                // into a bool.
                return Module1.ImageList_BeginDrag((_IMAGELIST*)himlTrack, iTrack, dxHotspot, dyHotspot) != 0;
            }

            public static bool DragMove(Control mainControl, Control subControl, int x, int y)
            {
                if (mainControl == null || subControl == null)
                    return false;

                // x and y are screen coordinates. They are turned into mainControl client
                // coordinates and then made relative to subControl's position. Example: a client
                // origin at screen (100,200) and x,y = (150,260) give (50,60); subControl at
                // (10,20) gives (40,40).
                Point p = mainControl.PointToClient(new Point(x, y));
                return DragMove(p.X - subControl.Left, p.Y - subControl.Top);
            }

            public static bool DragMove(int x, int y)
            {
                return Module1.ImageList_DragMove(x, y) != 0;
            }

            public static void EndDrag()
            {
                Module1.ImageList_EndDrag();
            }

            public static bool DragEnter(Control control, int x, int y)
            {
                if (control == null)
                    return false;

                // The control is repainted before the drag image is shown over it. The coordinates
                // are then offset by the control's Left and Top.
                control.Refresh();
                return DragEnter(control.Handle, x - control.Left, y - control.Top);
            }

            unsafe public static
            bool DragEnter(IntPtr hwndLock, int x, int y)
            {
                return Module1.ImageList_DragEnter((HWND__*)hwndLock, x, y) != 0;
            }

            public static bool DragLeave(Control control)
            {
                if (control == null)
                    return false;

                return DragLeave(control.Handle);
            }

            unsafe public static
            bool DragLeave(IntPtr hwndLock)
            {
                return Module1.ImageList_DragLeave((HWND__*)hwndLock) != 0;
            }

            public static bool DragShowNolock(bool fShow)
            {
                // The bool is passed to the native call as 1 or 0.
                return Module1.ImageList_DragShowNolock(fShow ? 1 : 0) != 0;
            }
        }
	}


    /// <summary>
    /// Static Guid identifiers for value data types, grouped as integers, floats, strings,
    /// container and node, and vectors.
    /// </summary>
    public class MedullaValueType
    {
        public static System.Guid GUID = new System.Guid("A7667EE9-3A90-4233-B99B-8DE68A06EE5A");

        public static System.Guid SINT32      =  new System.Guid("524C24DD-BCBE-452A-8C66-8D0E0071EBDA");
        public static System.Guid SINT16      =  new System.Guid("4BAFC7DE-6DA8-4E32-8525-1DCE03A61173");
        public static System.Guid SINT8       =  new System.Guid("2A3D838F-4DFB-4F63-97A8-F9F51953A72E");
        public static System.Guid SINT64      =  new System.Guid("8DC2C7FF-0155-4523-A1DF-2E92C5B9FB5F");

        public static System.Guid FLOAT32     =  new System.Guid("7DB084EB-E4BE-4471-9AF8-B4839B3CB018");
        public static System.Guid FLOAT64     =  new System.Guid("FE562FC0-E8EF-4716-B3E2-00CC38BD9915");

        public static System.Guid CharString  =  new System.Guid("012D8865-2985-43ED-B755-5C2EDAAFC07E");
        public static System.Guid UniString   =  new System.Guid("5FC2151B-2DB0-4D7C-949E-DC849E7C6347");

        public static System.Guid Container   =  new System.Guid("93601B8D-89F7-481F-A186-87D335BC567E");
        public static System.Guid Node        =  new System.Guid("014D6174-0F9F-4D7C-B776-926AE8624FB3");

        public static System.Guid Vector3D32f =  new System.Guid("21586E60-7E5D-43B8-8954-719B8EABDBAE");
		public static System.Guid Vector2D32f =  new System.Guid("D7318E81-8620-4B8A-96F0-74A2D2BB8EC6");

        /// <summary>
        /// Private so the class serves only as a holder for its static identifiers.
        /// </summary>
        private MedullaValueType()
        {
        }
    }
}

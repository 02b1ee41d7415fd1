// Stand-in for the native Medulla engine (C++) and Win32, the part of it that melveLia.MedullaClr calls through
// Module1: compiled into it. It replaces the members of its C++/CLI glue (src/Module1-native.cs
// and Module1-token.cs, which stay out of the build) that its files call: GUID and string conversion, the engine's
// debug flags and HRESULT texts, COM wrapping and the value set debug dump, and the user32/comctl32 calls. There is no
// user32 or comctl32 under Mono: window questions are answered from Windows Forms (active form, focused control,
// parent control, double-click time); the drag image list keeps its state but draws no image.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using melveLia.Medulla;
using melveLia.MedullaClr;

namespace melveLia
{
	internal static unsafe partial class Module1
	{
		private static readonly Dictionary<int, IntPtr> sHrTexts = new Dictionary<int, IntPtr>();
		private static bool sDragging;

		internal static Guid ToGuid(_GUID* guid)
		{
			byte[] bytes = new byte[16];
			Marshal.Copy((IntPtr)guid, bytes, 0, 16);
			return new Guid(bytes);
		}

		/// <summary>The stand-in engine has no debug output that the flags would switch.</summary>
		internal static int SetDebugFlags(uint flags)
		{
			return 0;
		}

		/// <summary>Text of an HRESULT (a C string owned by the engine).</summary>
		internal static sbyte* HrToStr(int hr)
		{
			lock (sHrTexts)
			{
				IntPtr text;
				if (!sHrTexts.TryGetValue(hr, out text))
				{
					Exception e = Marshal.GetExceptionForHR(hr);
					text = Marshal.StringToHGlobalAnsi(e != null ? e.Message : "HRESULT " + hr.ToString("X8"));
					sHrTexts[hr] = text;
				}
				return (sbyte*)text;
			}
		}

		internal static string ToManagedString(sbyte* text)
		{
			return text == null ? null : new string(text);
		}

		private static Control FocusedControl(Control c)
		{
			ContainerControl container = c as ContainerControl;
			while (container != null && container.ActiveControl != null)
			{
				c = container.ActiveControl;
				container = c as ContainerControl;
			}
			return c;
		}

		private static HWND__* Hwnd(Control c)
		{
			return c != null && c.IsHandleCreated ? (HWND__*)c.Handle : null;
		}

		internal static HWND__* GetFocus()
		{
			Form form = Form.ActiveForm;
			return form == null ? null : Hwnd(FocusedControl(form));
		}

		internal static HWND__* GetActiveWindow()
		{
			return Hwnd(Form.ActiveForm);
		}

		/// <summary>
		/// Unlike Win32, which can return another process's window, this stub gives only this
		/// program's active form, else null.
		/// </summary>
		internal static HWND__* GetForegroundWindow()
		{
			return Hwnd(Form.ActiveForm);
		}

		internal static HWND__* GetParent(HWND__* hwnd)
		{
			Control c = Control.FromHandle((IntPtr)hwnd);
			if (c == null)
			{
				return null;
			}
			Form form = c as Form;
			return Hwnd(c.Parent ?? (form != null ? form.Owner : null));
		}

		internal static uint GetDoubleClickTime()
		{
			return (uint)SystemInformation.DoubleClickTime;
		}

		/// <summary>
		/// Nothing is released; always 1, the value Win32 returns for a successful release.
		/// </summary>
		internal static int ReleaseDC(HWND__* hwnd, HDC__* hdc)
		{
			return 1;
		}

		internal static int ImageList_BeginDrag(_IMAGELIST* himlTrack, int iTrack, int dxHotspot, int dyHotspot)
		{
			if (himlTrack == null || sDragging)
			{
				return 0;
			}
			sDragging = true;
			return 1;
		}

		internal static int ImageList_DragMove(int x, int y)
		{
			return sDragging ? 1 : 0;
		}

		internal static void ImageList_EndDrag()
		{
			sDragging = false;
		}

		internal static int ImageList_DragEnter(HWND__* hwndLock, int x, int y)
		{
			return sDragging ? 1 : 0;
		}

		internal static int ImageList_DragLeave(HWND__* hwndLock)
		{
			return 1;
		}

		/// <summary>
		/// Win32 shows or hides the drag image by fShow; this stub ignores fShow and draws nothing.
		/// </summary>
		internal static int ImageList_DragShowNolock(int fShow)
		{
			return sDragging ? 1 : 0;
		}

		/// <summary>A ComObject of a native object (null for null).</summary>
		internal static ComObject WrapComObject(IUnknown* p)
		{
			return p == null ? null : new ComObject((IntPtr)p);
		}

		/// <summary>A ComObject that takes over one counted reference of a native object (null for null).</summary>
		internal static ComObject AttachComObject(IUnknown* p)
		{
			ComObject result = WrapComObject(p);
			if (p != null)
			{
				p->Release();
			}
			return result;
		}

		/// <summary>A ComObject of an engine object (null for null).</summary>
		internal static ComObject WrapObject(object engineObject)
		{
			return AttachComObject(Native.New<IUnknown>(engineObject));
		}

		/// <summary>Debug dump of a native value set: its keys, types and values, indented.</summary>
		internal static void OwnerValueSetDebugInfo(IValueSet* vs, long owner, int indent)
		{
			string pad = new string(' ', Math.Max(0, indent) * 2);
			if (vs == null)
			{
				melveLia.MedullaClr.Medulla.VerboseWriteLine(pad + "<null value set>");
				return;
			}
			MedullaEngine.ValueSet set = vs->Object;
			melveLia.MedullaClr.Medulla.VerboseWriteLine(pad + "ValueSet (" + set.Count + " values)");
			foreach (Guid key in set.GetKeys())
			{
				MedullaEngine.ValueSet.Value v = set.Find(key);
				MedullaEngine.ValueSet nested = v.Object as MedullaEngine.ValueSet;
				melveLia.MedullaClr.Medulla.VerboseWriteLine(pad + "  " + key + " : " + v.Type + " = "
					+ (v.Data != null ? BitConverter.ToString(v.Data) : (v.Object == null ? "null" : v.Object.GetType().Name)));
				if (nested != null)
				{
					IValueSet* p = Native.New<IValueSet>(nested);
					OwnerValueSetDebugInfo(p, owner, indent + 2);
					((IUnknown*)p)->Release();
				}
			}
		}
	}
}

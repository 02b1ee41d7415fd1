/*
 * Provides small helpers that forward debug text and timing to native functions in Module1, report
 * process and OS bitness, and choose the UI culture name. Localize.SetCulture picks a name from
 * its argument, then the "-language" command-line option, then the registry, then applies
 * "-disable-language" and normalizes it before storing it in TwoLetterISOName. The
 * TwoLetterISOName getters split that stored name into language and country parts. KalmanSVf64
 * reads values through a native filter pointer that it frees on Dispose, and
 * SimpleEstimateProgress keeps an exponentially weighted average of progress speed.
 */
#define TRACE
#define DEBUG
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32;
using melveLia.pMath;
using melveLia.pSystemClr;
namespace melveLia.pSystemClr
{
	[Serializable]
	[DebuggerDisplay("Key:{Key}  Value:{Value}")]
	public class KeyValuePair<K, V>
	{
		private K mKey;

		private V mValue;

		public K Key
		{
			get
			{
				return mKey;
			}
			set
			{
				mKey = value;
			}
		}

		public V Value
		{
			get
			{
				return mValue;
			}
			set
			{
				mValue = value;
			}
		}

		public KeyValuePair()
		{
		}

		public KeyValuePair(K key, V value)
		{
			Key = key;
			Value = value;
		}
	}
	public class Debug
	{
		public static void Write(string format, params object[] args)
		{
			Write(string.Format(format, args));
		}

		public unsafe static void Write(string text)
		{
			// The text is copied as ANSI into COM task memory, passed to the native writer, then
			// freed; if the allocation pointer is zero, nothing is written.
			IntPtr intPtr = Marshal.StringToCoTaskMemAnsi(text);
			if (intPtr != IntPtr.Zero)
			{
				Module1.WriteDebugText((sbyte*)intPtr.ToPointer());
				Marshal.FreeCoTaskMem(intPtr);
			}
		}

		/// <summary>
		/// No newline is added, so this writes exactly what Write writes.
		/// </summary>
		public static void WriteLine(string text)
		{
			Write(text);
		}
	}
	public class Performence
	{
		public static double PerformanceTime()
		{
			return Module1.GetPerformanceTime();
		}

		public static int TickCount1000()
		{
			return (int)Module1.GetTickCount();
		}
	}
	public partial class pEnvironment
	{
		private static int mIs64BitOperatingSystem = 0;

		public static bool Is64BitOperatingSystem
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Zero means not yet checked; afterwards only a positive value reads as a 64-bit
				// system.
				if (mIs64BitOperatingSystem == 0)
				{
					ValidateIs64BitOperatingSystem();
				}
				int num;
				if (mIs64BitOperatingSystem > 0)
				{
					num = 1;
				}
				else
				{
					num = 0;
				}
				return num != 0;
			}
		}

		public static bool Is64BitApplication
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				int num;
				// An 8-byte pointer means a 64-bit process, while a 32-bit process has 4-byte
				// pointers and gets false.
				if (Marshal.SizeOf(typeof(IntPtr)) >= 8)
				{
					num = 1;
				}
				else
				{
					num = 0;
				}
				return num != 0;
			}
		}
	}
	public class Localize
	{
		private static string mTwoLetterISOName = null;

		public static string TwoLetterISOName
		{
			[DebuggerStepThrough]
			get
			{
				string result;
				// A null or empty stored name falls back to the current thread's UI culture name,
				// for example "de-DE".
				if (string.IsNullOrEmpty(mTwoLetterISOName))
				{
					result = Thread.CurrentThread.CurrentUICulture.Name;
				}
				else
				{
					result = mTwoLetterISOName;
				}
				return result;
			}
			set
			{
				if (!(mTwoLetterISOName == value))
				{
					mTwoLetterISOName = value;
				}
			}
		}

		public static string TwoLetterLanguageName
		{
			[DebuggerStepThrough]
			get
			{
				string text = TwoLetterISOName;
				string result;
				// For example, "de-DE" gives "de", and a one-character name gives "".
				if (!(string.IsNullOrEmpty(text) || text.Length < 2))
				{
					result = text.Substring(0, 2);
				}
				else
				{
					result = "";
				}
				return result;
			}
		}

		public static string TwoLetterCountryName
		{
			[DebuggerStepThrough]
			get
			{
				string text = TwoLetterISOName;
				string result;
				// Assumes a separator at index 2: "de-DE" gives "DE", while "de" is too short and
				// gives "".
				if (!(string.IsNullOrEmpty(text) || text.Length < 5))
				{
					result = text.Substring(3, 2);
				}
				else
				{
					result = "";
				}
				return result;
			}
		}

		public static string ReadMelveLiaRegistryCulture()
		{
			RegistryKey registryKey2 = null;
			RegistryKey registryKey3 = null;
			string text = null;
			try
			{
				// The current user's key is read first, and the local machine key is read only
				// when that yields nothing. Exceptions are logged and swallowed, so a failed read
				// returns null.
				registryKey2 = Registry.CurrentUser.OpenSubKey("Software\\melveLia");
				if (registryKey2 != null)
				{
					text = (string)registryKey2.GetValue("Culture", null);
				}
			}
			catch (Exception ex2)
			{
				System.Diagnostics.Debug.WriteLine("CurrentUser:Software\\melveLia\\Culture Exception: " + ex2.Message);
			}
			if (string.IsNullOrEmpty(text))
			{
				try
				{
					registryKey3 = Registry.LocalMachine.OpenSubKey("Software\\melveLia");
					if (registryKey3 != null)
					{
						text = (string)registryKey3.GetValue("Culture", null);
					}
				}
				catch (Exception ex)
				{
					System.Diagnostics.Debug.WriteLine("LocalMachine:Software\\melveLia\\Culture Exception: " + ex.Message);
				}
			}
			return text;
		}

		public static string ReadCommandLineArgsLanguage()
		{
			int num = 0;
			string[] array = null;
			string text = null;
			int num2 = 0;
			array = Environment.GetCommandLineArgs();
			if (array != null && array.Length > 0)
			{
				num = 0;
				while (num < array.Length)
				{
					// The match ignores case, and only the first "-language" counts. Its following
					// argument is trimmed and returned, or null is returned if it is missing.
					if (string.Equals(array[num], "-language", StringComparison.InvariantCultureIgnoreCase))
					{
						num2 = num + 1;
						if (num2 >= array.Length)
						{
							Trace.WriteLine("Missing command-line argument after \"-language\n");
						}
						else
						{
							text = array[num2].Trim();
						}
						break;
					}
					num++;
				}
			}
			return text;
		}

		public static string FilterCommandLineArgs(string twoLetterISOName)
		{
			int num = default(int);
			string[] array = null;
			string[] array2 = null;
			int num2 = default(int);
			string text = null;
			string text2 = null;
			array = Environment.GetCommandLineArgs();
			if (array == null || array.Length <= 0)
			{
				return twoLetterISOName;
			}
			num = 0;
			while (num < array.Length)
			{
				// Only the first "-disable-language" is handled, and the method returns right
				// after it. The next argument is a list; if any entry equals the full name or its
				// first two letters, the name becomes "en". For example, "fr-FR" with "de,fr"
				// matches "fr" and returns "en".
				if (string.Equals(array[num], "-disable-language", StringComparison.InvariantCultureIgnoreCase))
				{
					if (string.IsNullOrEmpty(twoLetterISOName))
					{
						// Falls back to the UI culture so the filter still applies when no name
						// was chosen yet.
						twoLetterISOName = Thread.CurrentThread.CurrentUICulture.Name;
					}
					text = ((twoLetterISOName.Length <= 2) ? twoLetterISOName : twoLetterISOName.Substring(0, 2));
					if (num + 1 >= array.Length)
					{
						System.Diagnostics.Debug.WriteLine("Missing command-line argument after \"-language\n");
					}
					else
					{
						char[] separator = new char[6]
						{
							',',
							';',
							'+',
							':',
							'/',
							' '
						};
						array2 = array[num + 1].Trim().Split(separator);
						num2 = 0;
						while (num2 < array2.Length)
						{
							text2 = array2[num2].Trim();
							if (string.Equals(text2, twoLetterISOName, StringComparison.InvariantCultureIgnoreCase) || string.Equals(text2, text, StringComparison.InvariantCultureIgnoreCase))
							{
								twoLetterISOName = "en";
								break;
							}
							num2++;
						}
					}
					return twoLetterISOName;
				}
				num++;
			}
			return twoLetterISOName;
		}

		/// <summary>
		/// Lengths 2, 4 and 5 are kept, and a 4-character name such as "deDE" becomes "de-DE".
		/// Lengths 1, 3 or over 5 become "", which makes the getter fall back to the UI culture.
		/// "?" is kept unchanged.
		/// </summary>
		public static void SetCulture(string twoLetterISOName)
		{
			if (string.IsNullOrEmpty(twoLetterISOName))
			{
				twoLetterISOName = ReadCommandLineArgsLanguage();
			}
			if (string.IsNullOrEmpty(twoLetterISOName))
			{
				twoLetterISOName = ReadMelveLiaRegistryCulture();
			}
			twoLetterISOName = FilterCommandLineArgs(twoLetterISOName);
			if (!string.IsNullOrEmpty(twoLetterISOName))
			{
				twoLetterISOName = twoLetterISOName.Trim();
				if (twoLetterISOName != "?")
				{
					if (twoLetterISOName.Length >= 2 && twoLetterISOName.Length != 3 && twoLetterISOName.Length <= 5)
					{
						if (twoLetterISOName.Length == 4)
						{
							twoLetterISOName = twoLetterISOName.Substring(0, 2) + "-" + twoLetterISOName.Substring(2, 2);
						}
					}
					else
					{
						twoLetterISOName = "";
					}
				}
			}
			TwoLetterISOName = twoLetterISOName;
		}

		public static void ApplyCulture()
		{
			// A null argument makes the command line and registry decide the culture.
			SetCulture(null);
		}
	}
}
namespace melveLia.pMathClr
{
	public partial class KalmanSVf64 : IDisposable
	{
		/// <summary>
		/// The native filter is owned here; DeleteKalman nulls the pointer after freeing it, so a
		/// second Dispose does nothing.
		/// </summary>
		private unsafe KalmanFilter* mKalman;

		private unsafe void DeleteKalman()
		{
			if (mKalman != null)
			{
				Module1.delete((void*)mKalman);
				mKalman = null;
			}
		}

		public unsafe double Value
		{
			get
			{
				ThrowIfDisposed();
				// The disposed check runs before the pointer returned by the native accessor is
				// dereferenced.
				return *Module1.GetKalmanValue(mKalman);
			}
		}

		public unsafe double Velocity
		{
			get
			{
				ThrowIfDisposed();
				return *Module1.GetKalmanVelocity(mKalman);
			}
		}

		public unsafe double Variance
		{
			get
			{
				ThrowIfDisposed();
				return *Module1.GetKalmanVariance(mKalman);
			}
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Native memory is freed only on the disposing path.
			if (disposing)
			{
				DeleteKalman();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// The progress is updated by means of a weighted average - old events get exponentially down-weighted.
	/// </summary>
	public class SimpleEstimateProgress : IEstimateProgress
	{
		private struct CEvent
		{
			public double Progress;

			public double Time;
		}

		/// <summary>
		/// Holds the last accepted event; EventCount counts accepted events, and zero means the
		/// next update starts fresh.
		/// </summary>
		private CEvent LastEvent;

		private double mAverageSpeed;

		private int EventCount;

		public virtual double AverageSpeed
		{
			get
			{
				return mAverageSpeed;
			}
		}

		public SimpleEstimateProgress()
		{
			mAverageSpeed = 0.0;
			EventCount = 0;
		}

		public virtual void Reset()
		{
			mAverageSpeed = 0.0;
			EventCount = 0;
		}

		public virtual void Update(double newProgress, double currentTime)
		{
			CEvent cEvent = default(CEvent);
			cEvent.Progress = newProgress;
			cEvent.Time = currentTime;
			if (EventCount > 0)
			{
				double deltaTime = cEvent.Time - LastEvent.Time;
				double deltaProgress = cEvent.Progress - LastEvent.Progress;
				// When progress goes backwards, the average is reset and this event is not stored,
				// so the next update is treated as the first one.
				if (deltaProgress < 0.0)
				{
					Reset();
					return;
				}
				// Events less than 2 time units after the last accepted one are dropped without
				// being stored, so deltas keep building from the last accepted event.
				if (deltaTime < 2.0)
				{
					return;
				}
				double speed = deltaProgress / deltaTime;
				// The weight is half the elapsed time, capped at 8. For example, with an old
				// average of 1.0, a speed of 3.0 and deltaTime 4, the weight is 2 and the result
				// is (1+6)/3 ≈ 2.33. With 16 or more time units, the new speed gets 8/9 of the
				// weight.
				double weight = Math.Min(8.0, 0.5 * deltaTime);
				// The first measured interval sets the average directly, with no old value to
				// blend.
				if (EventCount == 1)
				{
					mAverageSpeed = speed;
				}
				else
				{
					mAverageSpeed = (mAverageSpeed + speed * weight) / (1.0 + weight);
				}
			}
			LastEvent = cEvent;
			EventCount++;
		}
	}
}

// Stand-in for the native Medulla engine (C++), the part of it that melveLia.Medulla.SDK.Mercalli.MercalliServiceClr
// calls: compiled into it. It replaces the left-out src/Module1.cs (C++/CLI glue): the native types it holds
// through pointers (CDeshaker, _GUID, InheritBool_Enum) and the `Module1` members its files call, answered by the Mercalli
// deshaker of the engine stand-in (stubs/Medulla/Engine/Mercalli). The members' names and meaning follow their use at
// the call sites, not the guessed names in Module1.cs.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MedullaEngine.Mercalli;
using melveLia.Medulla.SDK.Mercalli;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;

namespace melveLia.Medulla.SDK.Mercalli
{
	/// <summary>Native three-state bool of the Mercalli SDK (twin of the managed InheritBool).</summary>
	internal enum InheritBool_Enum
	{
		Inherit,
		False,
		True
	}

	/// <summary>Native GUID.</summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct _GUID
	{
		public Guid Value;
	}

	/// <summary>Native deshaker: holds a GCHandle to the engine's MercalliDeshaker.</summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct CDeshaker
	{
		public IntPtr mEngine;

		public MercalliDeshaker Engine
		{
			get { return (MercalliDeshaker)GCHandle.FromIntPtr(mEngine).Target; }
		}
	}
}

internal static unsafe partial class Module1
{
	private static _GUID* sDefaultProfile = (_GUID*)Marshal.AllocHGlobal(sizeof(_GUID));

	/// <summary>new CDeshaker: a deshaker of the engine.</summary>
	internal static CDeshaker* ConstructDeshaker()
	{
		CDeshaker* p = (CDeshaker*)Marshal.AllocHGlobal(sizeof(CDeshaker));
		p->mEngine = GCHandle.ToIntPtr(GCHandle.Alloc(new MercalliDeshaker()));
		return p;
	}

	/// <summary>~CDeshaker (and delete if flags bit 0).</summary>
	internal static void* DestroyDeshaker(CDeshaker* deshaker, uint flags)
	{
		deshaker->Engine.Dispose();
		GCHandle.FromIntPtr(deshaker->mEngine).Free();
		deshaker->mEngine = IntPtr.Zero;
		if ((flags & 1u) != 0)
		{
			Marshal.FreeHGlobal((IntPtr)deshaker);
		}
		return deshaker;
	}

	// Global defaults

	internal static void ResetDefaults()
	{
		MercalliDefaults.Reset();
	}

	/// <summary>Default camera profile of new units.</summary>
	internal static _GUID* GetDefaultProfile()
	{
		sDefaultProfile->Value = MercalliDefaults.Profile;
		return sDefaultProfile;
	}

	internal static void SetDefaultProfile(Guid profile)
	{
		MercalliDefaults.Profile = profile;
	}

	/// <summary>Default: stabilisation on for new units.</summary>
	internal static bool GetDefaultOperationEnabled()
	{
		return MercalliDefaults.OperationEnabled;
	}

	internal static void SetDefaultOperationEnabled(bool value)
	{
		MercalliDefaults.OperationEnabled = value;
	}

	/// <summary>Default rolling-shutter compensation of new units.</summary>
	internal static InheritBool_Enum GetDefaultRollingShutterCompensation()
	{
		return (InheritBool_Enum)MercalliDefaults.RollingShutterCompensation;
	}

	internal static void SetDefaultRollingShutterCompensation(InheritBool_Enum value)
	{
		MercalliDefaults.RollingShutterCompensation = (int)value;
	}

	// Units

	/// <summary>A new unit with the global defaults.</summary>
	internal static object CreateUnit()
	{
		return new MercalliUnit();
	}

	/// <summary>Registers the managed handler that the deshaker calls when a setting changed.</summary>
	internal static void SetDeshakerModifiedCallback(CDeshaker* deshaker, EventHandler handler)
	{
		deshaker->Engine.Modified += handler;
	}

	internal static void SetDeshakerUnit(CDeshaker* deshaker, object unit)
	{
		deshaker->Engine.SetUnit(unit as MercalliUnit);
	}

	internal static bool IsUnitAnalysisRequired(object unit, string path, double start, double end)
	{
		MercalliUnit u = unit as MercalliUnit;
		return u != null && u.AnalysisRequired(path, start, end);
	}

	internal static string GetUnitIdentity(object unit)
	{
		MercalliUnit u = unit as MercalliUnit;
		return u == null ? "" : u.Identity();
	}

	/// <summary>Opens the media of the deshaker: an engine media object (IMedia) or else a file.</summary>
	internal static bool OpenDeshakerMedia(CDeshaker* deshaker, object media, string path)
	{
		return deshaker->Engine.Open(media, path);
	}

	// Settings (setters: the call sites in MercalliMediaServiceComponent)

	/// <summary>Pathology modify count: changes whenever the analysis results change.</summary>
	internal static int GetDeshakerModifyCount(CDeshaker* deshaker)
	{
		return deshaker->Engine.ModifyCount;
	}

	/// <summary>Stabilisation on/off.</summary>
	internal static void SetDeshakerOperationEnabled(CDeshaker* deshaker, bool value)
	{
		deshaker->Engine.Settings.OperationEnabled = value;
		deshaker->Engine.OnModified();
	}

	/// <summary>Rolling-shutter compensation on/off.</summary>
	internal static void SetDeshakerRollingShutterCompensationEnabled(CDeshaker* deshaker, bool value)
	{
		deshaker->Engine.Settings.RollingShutterCompensation = value;
		deshaker->Engine.OnModified();
	}

	/// <summary>Dynamic camera on/off.</summary>
	internal static void SetDeshakerDynamicCameraEnabled(CDeshaker* deshaker, bool value)
	{
		deshaker->Engine.Settings.DynamicCamera = value;
		deshaker->Engine.OnModified();
	}

	/// <summary>Zoom smoothing on/off.</summary>
	internal static void SetDeshakerZoomSmoothingEnabled(CDeshaker* deshaker, bool value)
	{
		deshaker->Engine.Settings.ZoomSmoothingEnabled = value;
		deshaker->Engine.OnModified();
	}

	/// <summary>X-rotation smoothing on/off.</summary>
	internal static void SetDeshakerXRotationSmoothingEnabled(CDeshaker* deshaker, bool value)
	{
		deshaker->Engine.Settings.XRotationSmoothingEnabled = value;
		deshaker->Engine.OnModified();
	}

	/// <summary>Y-rotation smoothing on/off.</summary>
	internal static void SetDeshakerYRotationSmoothingEnabled(CDeshaker* deshaker, bool value)
	{
		deshaker->Engine.Settings.YRotationSmoothingEnabled = value;
		deshaker->Engine.OnModified();
	}

	/// <summary>Z-rotation smoothing on/off.</summary>
	internal static void SetDeshakerZRotationSmoothingEnabled(CDeshaker* deshaker, bool value)
	{
		deshaker->Engine.Settings.ZRotationSmoothingEnabled = value;
		deshaker->Engine.OnModified();
	}

	/// <summary>View scale.</summary>
	internal static void SetDeshakerViewScale(CDeshaker* deshaker, float value)
	{
		deshaker->Engine.Settings.ViewScale = value;
		deshaker->Engine.OnModified();
	}

	/// <summary>Translation smoothing.</summary>
	internal static void SetDeshakerTranslationSmoothing(CDeshaker* deshaker, float value)
	{
		deshaker->Engine.Settings.TranslationSmoothing = value;
		deshaker->Engine.OnModified();
	}

	/// <summary>Zoom smoothing.</summary>
	internal static void SetDeshakerZoomSmoothing(CDeshaker* deshaker, float value)
	{
		deshaker->Engine.Settings.ZoomSmoothing = value;
		deshaker->Engine.OnModified();
	}

	/// <summary>Z-rotation smoothing.</summary>
	internal static void SetDeshakerZRotationSmoothing(CDeshaker* deshaker, float value)
	{
		deshaker->Engine.Settings.ZRotationSmoothing = value;
		deshaker->Engine.OnModified();
	}

	/// <summary>X-rotation smoothing.</summary>
	internal static void SetDeshakerXRotationSmoothing(CDeshaker* deshaker, float value)
	{
		deshaker->Engine.Settings.XRotationSmoothing = value;
		deshaker->Engine.OnModified();
	}

	/// <summary>Y-rotation smoothing.</summary>
	internal static void SetDeshakerYRotationSmoothing(CDeshaker* deshaker, float value)
	{
		deshaker->Engine.Settings.YRotationSmoothing = value;
		deshaker->Engine.OnModified();
	}

	/// <summary>Border mode (BorderMode).</summary>
	internal static void SetDeshakerBorder(CDeshaker* deshaker, int value)
	{
		deshaker->Engine.Settings.Border = value;
		deshaker->Engine.OnModified();
	}

	/// <summary>Border fill mode (BorderFillMode).</summary>
	internal static void SetDeshakerBorderFill(CDeshaker* deshaker, int value)
	{
		deshaker->Engine.Settings.BorderFill = value;
		deshaker->Engine.OnModified();
	}

	/// <summary>Adds to the manual Z-axis rotation offset (radians).</summary>
	internal static void AddDeshakerZRotationOffset(CDeshaker* deshaker, float deltaRad)
	{
		deshaker->Engine.Settings.ZRotationOffset += deltaRad;
		deshaker->Engine.OnModified();
	}

	/// <summary>Number of analysed fields.</summary>
	internal static int GetDeshakerAnalyzedFieldCount(CDeshaker* deshaker)
	{
		return deshaker->Engine.AnalyzedFieldCount;
	}

	// Read back

	internal static MercalliUnit GetDeshakerSettings(CDeshaker* deshaker)
	{
		return deshaker->Engine.Settings;
	}

	internal static bool IsDeshakerReady(CDeshaker* deshaker)
	{
		return deshaker->Engine.Ready;
	}

	internal static bool IsDeshakerAnalyzed(CDeshaker* deshaker)
	{
		return deshaker->Engine.Analyzed;
	}

	internal static bool IsAnalysisRequired(CDeshaker* deshaker, double start, double end)
	{
		return deshaker->Engine.AnalysisRequired(start, end);
	}

	internal static bool GetMotionFrameInfoAt(CDeshaker* deshaker, double time, float* zRotation)
	{
		return deshaker->Engine.GetMotionFrameInfoAt(time, out *zRotation);
	}

	// Analysis

	/// <summary>Runs the analysis of a range with the service's progress callbacks; true if it ran to its end.</summary>
	internal static bool RunAnalysis(CDeshaker* deshaker, MercalliMediaServiceComponent service, double start, double end)
	{
		BeginAnalysisProgress(service);
		bool complete = false;
		try
		{
			complete = deshaker->Engine.Analyze(start, end, delegate(float progress) { service.AnalyzingProgress = progress; }, delegate { return IsAnalysisAborted(service); });
		}
		finally
		{
			EndAnalysisProgress(service, !complete);
		}
		return complete;
	}

	internal static void BeginAnalysisProgress(MercalliMediaServiceComponent service)
	{
		service.AnalyzingProgress = 0f;
		service.Analyzing = true;
	}

	internal static void EndAnalysisProgress(MercalliMediaServiceComponent service, bool aborted)
	{
		service.Analyzing = false;
	}

	internal static bool IsAnalysisAborted(MercalliMediaServiceComponent service)
	{
		Application.DoEvents();
		return service.AbortingAnalyze;
	}

	internal static bool BeginAnalysisIteration(CDeshaker* deshaker, double start, double end)
	{
		return deshaker->Engine.BeginAnalysis(start, end);
	}

	internal static bool AdvanceAnalysisIterator(CDeshaker* deshaker)
	{
		return deshaker->Engine.NextAnalysisStep();
	}

	internal static float AnalysisIteratorProgress(CDeshaker* deshaker)
	{
		return deshaker->Engine.AnalysisProgress;
	}

	/// <summary>Ends the step-by-step analysis; commit keeps a complete result in the unit.</summary>
	internal static bool EndAnalysisIteration(CDeshaker* deshaker, bool commit)
	{
		return deshaker->Engine.EndAnalysis(commit);
	}
}

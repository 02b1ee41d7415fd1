// Stand-in for the native Medulla engine (C++): the `Module1` members (C++/CLI module glue) that
// melveLia.MedullaClr.MediaClr calls as `global::Module1.x`; compiled into it. The MediaClr module's own Module1
// is not in the repository; these are its calls, answered by the engine stand-in.
using System;
using System.Runtime.InteropServices;
using MedullaEngine.Media;

internal static unsafe partial class Module1
{
	/// <summary>Id of the engine's TimeCode value type (TimeCode_Type: Value, Step, Scale as 64-bit numbers) in value sets.</summary>
	private static readonly Guid* sTimeCodeValueType = NewGuid(new Guid("0f6c3a8e-2b7d-4e51-9c1a-6d4e8b2f7a31"));

	private static Guid* NewGuid(Guid g)
	{
		Guid* p = (Guid*)Marshal.AllocHGlobal(sizeof(Guid));
		*p = g;
		return p;
	}

	/// <summary>Is the FFmpeg media file import service installed? (the stand-in: is ffprobe there)</summary>
	internal static bool IsMediaFileImportServiceInstalled()
	{
		return FFmpegTools.IsInstalled(FFmpegTools.FFprobePath);
	}

	/// <summary>Flushes the engine's media cache (the stand-in keeps none).</summary>
	internal static void FlushMediaCache()
	{
	}

	/// <summary>The engine's TimeCode value type id (a native GUID).</summary>
	internal static Guid* GetTimeCodeValueType()
	{
		return sTimeCodeValueType;
	}

	/// <summary>A managed Guid from a native GUID.</summary>
	internal static Guid ToManagedGuid(Guid* guid)
	{
		return guid == null ? Guid.Empty : *guid;
	}

	/// <summary>Copies a native std::basic_string&lt;unsigned short&gt; holder (NativeCopyHelper, 8 bytes).</summary>
	internal static void CopyNativeString(NativeCopyHelper* target, NativeCopyHelper* source)
	{
		*target = *source;
	}
}

/*
 * An 8-byte value type whose CopyFrom hands both native pointers to Module1.CopyNativeString to
 * copy source into target.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
unsafe internal struct NativeCopyHelper
{
	[SpecialName]
	public static void CopyFrom(NativeCopyHelper* target, NativeCopyHelper* source)
	{
		Module1.CopyNativeString(target, source);
	}
}

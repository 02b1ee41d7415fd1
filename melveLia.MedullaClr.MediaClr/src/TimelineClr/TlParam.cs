/*
 * Holds fixed GUID identifiers for timeline anchors and metadata in static fields set once by the
 * static constructor; the private constructor keeps TlParam from being instantiated.
 */
using System;
using System.Runtime.CompilerServices;

namespace melveLia.MedullaClr.MediaClr.TimelineClr
{
	public class TlParam
	{
		private TlParam()
		{
		}

		static TlParam()
		{
			TlParam.AnchorID_Needle = new Guid(909732399, (short)(-20386), (short)17202, (byte)138, (byte)124, (byte)239, (byte)176, (byte)80, (byte)180, (byte)95, (byte)98);
			TlParam.AnchorID_ClipTrim = new Guid(232229756, (short)30135, (short)18453, (byte)158, (byte)51, (byte)89, (byte)105, (byte)151, (byte)127, (byte)169, (byte)12);
			TlParam.MetaID_Visibled = new Guid(2563295631u, (ushort)52775, (ushort)16753, (byte)163, (byte)151, (byte)191, (byte)72, (byte)4, (byte)95, (byte)99, (byte)205);
		}

		/// <summary>
		/// These are public writable fields, so any assignment changes the ids for all code that
		/// reads them afterwards.
		/// </summary>
		public static Guid AnchorID_Needle;

		public static Guid AnchorID_ClipTrim;

		public static Guid MetaID_Visibled;
	}
}

/*
 * Writes a dump of the clipboard data to the verbose log, indented two spaces per level.
 */
using System;

namespace melveLia.MedullaClr
{
	public partial class ClipboardValueSetData
	{
		public void DebugPrint(int indent, bool withValues)
		{
			string pad = new string(' ', Math.Max(0, indent) * 2);
			Medulla.VerboseWriteLine(pad + "ClipboardValueSetData Cutting=" + this.Cutting + " Items=" + (this.Keys == null ? 0 : this.Keys.Length));
			if (this.Keys != null)
			{
				for (int i = 0; i < this.Keys.Length; i++)
				{
					// Types is read with the same index as Keys, so it must be at least as long.
					Medulla.VerboseWriteLine(pad + "  " + this.Keys[i] + " : " + this.Types[i]);
				}
			}
			if (withValues && this.Stream != null)
			{
				using (ValueSet values = this.ToValueSet())
				{
					values.DebugPrint(indent + 1);
				}
			}
		}
	}
}

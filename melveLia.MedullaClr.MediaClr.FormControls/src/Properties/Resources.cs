using System;
using System.IO;

namespace melveLia.MedullaClr.MediaClr.FormControls.Properties
{
    /// <summary>
    /// The resources of the assembly. There is no resource file; BlankCursor is the blank
    /// (fully transparent) 32x32 cursor that the frame view shows while its magnifier hides the mouse,
    /// in .cur file format, made here.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// A new array is built on every read, so a caller may keep or change the bytes without
        /// affecting other callers.
        /// </summary>
        internal static byte[] BlankCursor
        {
            get { return CreateBlankCursor(32, 32); }
        }

        static byte[] CreateBlankCursor(int width, int height)
        {
            int xorSize = width * height * 4;
            // One mask bit per pixel. For 32x32 this gives XOR 4096 bytes and AND 128 bytes, and
            // each 4-byte mask row needs no padding.
            int andSize = height * (width / 8);
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter w = new BinaryWriter(ms))
            {
                // CURSORDIR: reserved, type 2 = cursor, one image
                w.Write((short)0); w.Write((short)2); w.Write((short)1);
                // CURSORDIRENTRY: size, colors, reserved, hotspot 0/0, image size, image offset
                w.Write((byte)width); w.Write((byte)height); w.Write((byte)0); w.Write((byte)0);
                w.Write((short)0); w.Write((short)0);
                // Image size is 40 + 4096 + 128 = 4264 for 32x32. The image starts at offset 22,
                // after the 6-byte directory and the 16-byte entry.
                w.Write(40 + xorSize + andSize); w.Write(22);
                // BITMAPINFOHEADER (height counts XOR and AND mask), 32 bit
                w.Write(40); w.Write(width); w.Write(height * 2); w.Write((short)1); w.Write((short)32);
                w.Write(0); w.Write(xorSize + andSize); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
                // XOR image all transparent, AND mask all set: nothing is drawn
                w.Write(new byte[xorSize]);
                byte[] andMask = new byte[andSize];
                for (int i = 0; i < andMask.Length; i++)
                {
                    andMask[i] = 0xFF;
                }
                w.Write(andMask);
                w.Flush();
                return ms.ToArray();
            }
        }
    }
}

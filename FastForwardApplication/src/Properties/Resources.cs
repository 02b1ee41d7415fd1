/*
 * Hands out named, blank 32-bit ARGB bitmaps that are created on first request and cached by name
 * for the rest of the process. Every property calls one shared helper with its name and size. On
 * each later call the helper returns the same Bitmap object, so callers share each image and must
 * not dispose or change it.
 */
using System.Drawing;

namespace FastForwardApplication.Properties
{
    /// <summary>
    /// The program's images. The art is missing: each is a blank (transparent) placeholder of the size its name says
    /// (the tooltip pictures, which name none, are 200 x 80).
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Cache keyed by image name; its entries are never removed or disposed.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<string, Bitmap> Images = new System.Collections.Generic.Dictionary<string, Bitmap>();

        /// <summary>
        /// Returns the cached image for the name and creates it with the given size only the first
        /// time; on later calls width and height are ignored, so one name must always come with one
        /// size.
        /// </summary>
        private static Bitmap Blank(string name, int width, int height)
        {
            // The lock makes the look-up and the insert one step, so two threads asking for the
            // same name at once still get one shared bitmap instead of a duplicate Add that
            // throws.
            lock (Images)
            {
                Bitmap image;
                if (!Images.TryGetValue(name, out image))
                {
                    image = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                    Images.Add(name, image);
                }
                return image;
            }
        }

        /// <summary>
        /// The trailing number of each name is the edge length passed here: App32transparent is 32
        /// x 32 and Apply16 is 16 x 16.
        /// </summary>
        internal static Bitmap App32transparent { get { return Blank("App32transparent", 32, 32); } }
        internal static Bitmap Apply16 { get { return Blank("Apply16", 16, 16); } }
        internal static Bitmap Clear16 { get { return Blank("Clear16", 16, 16); } }
        internal static Bitmap MediaBinSource16 { get { return Blank("MediaBinSource16", 16, 16); } }
        internal static Bitmap MediaBinTarget16 { get { return Blank("MediaBinTarget16", 16, 16); } }
        internal static Bitmap MediaFile16 { get { return Blank("MediaFile16", 16, 16); } }
        internal static Bitmap MediaFolder16 { get { return Blank("MediaFolder16", 16, 16); } }
        internal static Bitmap OpenMedias32 { get { return Blank("OpenMedias32", 32, 32); } }
        internal static Bitmap Overlay16 { get { return Blank("Overlay16", 16, 16); } }
        internal static Bitmap Percent16 { get { return Blank("Percent16", 16, 16); } }
        internal static Bitmap fps16 { get { return Blank("fps16", 16, 16); } }
        internal static Bitmap Performance16 { get { return Blank("Performance16", 16, 16); } }
        internal static Bitmap PreviewRecord24 { get { return Blank("PreviewRecord24", 24, 24); } }
        internal static Bitmap Record32 { get { return Blank("Record32", 32, 32); } }
        internal static Bitmap ShellSilver16 { get { return Blank("ShellSilver16", 16, 16); } }
        internal static Bitmap SphereBlue16 { get { return Blank("SphereBlue16", 16, 16); } }
        internal static Bitmap SphereOrange16 { get { return Blank("SphereOrange16", 16, 16); } }
        internal static Bitmap Star16 { get { return Blank("Star16", 16, 16); } }
        internal static Bitmap StarGray16 { get { return Blank("StarGray16", 16, 16); } }
        internal static Bitmap StartAnalysis32 { get { return Blank("StartAnalysis32", 32, 32); } }
        internal static Bitmap TargetViewSign64 { get { return Blank("TargetViewSign64", 64, 64); } }
        internal static Bitmap Time16 { get { return Blank("Time16", 16, 16); } }
        internal static Bitmap Time32 { get { return Blank("Time32", 32, 32); } }
        internal static Bitmap Tip_Automatic_Timeline { get { return Blank("Tip_Automatic_Timeline", 200, 80); } }
        internal static Bitmap Tip_FrameBlend_Timeline { get { return Blank("Tip_FrameBlend_Timeline", 200, 80); } }
        internal static Bitmap Tip_OpticalFlow_Timeline { get { return Blank("Tip_OpticalFlow_Timeline", 200, 80); } }
        internal static Bitmap Tip_Export_Timeline { get { return Blank("Tip_Export_Timeline", 200, 80); } }
        internal static Bitmap Tip_Overlay { get { return Blank("Tip_Overlay", 200, 80); } }
        internal static Bitmap Tip_TimeEditSpeed_Timeline { get { return Blank("Tip_TimeEditSpeed_Timeline", 200, 80); } }
        /// <summary>
        /// information16, like fps16, keeps its lower-case name; the key passed to Blank is spelled
        /// the same way, so the cache entry matches the property.
        /// </summary>
        internal static Bitmap information16 { get { return Blank("information16", 16, 16); } }
    }
}

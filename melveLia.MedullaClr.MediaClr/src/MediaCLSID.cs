/*
 * Holds a fixed set of Guid values as static fields, one per named media component, so other code
 * can read them by name instead of repeating the literal strings; each value is parsed once when
 * the class is first used.
 */
using System;
using System.Runtime.InteropServices;

namespace melveLia.MedullaClr.MediaClr
{
    /// <summary>
    /// The fields are never bound together, so each Guid stands alone and adding one needs only a
    /// new field with a distinct value.
    /// </summary>
    public class MediaCLSID
    {
        /// <summary>
        /// Fields are static but not readonly, so an assignment anywhere changes the value every
        /// later reader sees.
        /// </summary>
        public static Guid MediaSettingsObject = new Guid("711856fc-a810-44f1-bcfb-6262f313feaf");
        public static Guid CommonBinFactory = new Guid("aef4f380-6341-4d95-ae00-c911cb7c8936");
        public static Guid CommonBin = new Guid("cffabf11-ea1e-410b-8be1-2f403a31c96a");
        public static Guid CommonBinCollection = new Guid("63f17bb9-327c-4988-851f-7e0f2ab59e47");
        public static Guid CommonMediaFactory = new Guid("ff9b03e0-6118-438a-9b80-fcb944bbd9f5");
        public static Guid CommonMediaCollection = new Guid("30aebaeb-d90c-4ca5-825e-523e1d9bcdbb");
        public static Guid CommonMediaStreamCollection = new Guid("62f54a5a-f64d-4fe1-82ca-a49cc7701811");
        public static Guid CommonMediaFrameCollection = new Guid("307a3ab4-5dc6-4a86-9313-b915b29110da");
        public static Guid CpuMediaFrameFactory = new Guid("ba346d25-71af-41ce-b5ea-06e587ed332c");
        public static Guid SplitscreenRenderVideoCpuFrameOperator = new Guid("476088fa-9e63-4627-a60b-93426aac4b95");
        public static Guid FFmpegSingleton = new Guid("6569f435-ed6e-46be-a6ed-a4fd42c54365");
        public static Guid FFmpegRandomReader = new Guid("dff5a140-1db4-407e-a822-73777a94a05b");
        public static Guid FFmpegMedia = new Guid("2da50897-6b05-40db-a99e-a731b5e3a255");
        public static Guid FFmpegMediaVideoStream = new Guid("8d8a1d03-3ebd-468a-8036-57b082c89907");
        public static Guid FFmpegMediaVideoCpuRandomFrameDecoder = new Guid("399a5b8e-0612-49d9-843d-8d333febda4c");
        public static Guid FFmpegMediaVideoCpuFrame = new Guid("35b1722c-8e35-4554-bfee-67d42e696d58");
        public static Guid FFmpegMediaFileImportService = new Guid("3e3d482e-5760-4a02-8c37-414f030bdced");

        /// <summary>
        /// The private constructor keeps callers from creating instances, leaving the static fields
        /// as the only way to use the class.
        /// </summary>
        private MediaCLSID()
        {
        }
    }

}

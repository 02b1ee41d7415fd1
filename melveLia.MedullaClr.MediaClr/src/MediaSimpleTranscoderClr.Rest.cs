/*
 * Runs a transcoding as a MediaTranscoderProcess kept alive by a GCHandle, whose IntPtr is stored
 * as a long in mTranscoderProcess. Begin builds and prepares the process from the component's
 * settings, NextFrame and Finish forward to it, and GetProgress reads its counters. Without a
 * process, NextFrame and Finish return E_FAIL and progress reads 0 of 0. ReleaseUnmanagedResources
 * aborts the process and frees the handle, and Begin calls it first so a second Begin replaces the
 * previous run.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using MedullaEngine.Media;

namespace melveLia.MedullaClr.MediaClr
{
    // The other half of MediaSimpleTranscoderClr: the steps of a transcoding over the engine's transcoder process
    // (mTranscoderProcess holds it as a native handle). Return values are HRESULTs: S_OK, S_FALSE (NextFrame: no
    // frame left), negative on failure (MediaClipTranscoderShell throws on those).
    public partial class MediaSimpleTranscoderClr
    {
        const int S_OK = 0;
        const int E_FAIL = unchecked((int)0x80004005);

        MediaTranscoderProcess Process
        {
            get
            {
                // Zero means no process: before Begin, after a failed Prepare, or after release.
                if (mTranscoderProcess == 0)
                    return null;
                return (MediaTranscoderProcess)GCHandle.FromIntPtr(new IntPtr(mTranscoderProcess)).Target;
            }
        }

        public override int Begin()
        {
            ReleaseUnmanagedResources();

            MediaTranscoderProcess process = new MediaTranscoderProcess();
            process.SourcePath = SourceFileName;
            process.TargetPath = TargetFileName;
            // A disabled or invalid cut time is passed as -1.0.
            process.StartTime = TimeCode.IsDisabledOrInvalid(CutIn) ? -1.0 : CutIn.Time;
            process.EndTime = TimeCode.IsDisabledOrInvalid(CutOut) ? -1.0 : CutOut.Time;
            process.VideoEnabled = VideoEnabled;
            process.AudioEnabled = AudioEnabled;
            process.Width = PixelSize.Width;
            process.Height = PixelSize.Height;
            process.VideoEncoder = VideoEncoderName(VideoCodec);
            process.AudioEncoder = AudioEncoderName(AudioCodec);
            process.Quality = QualityOf(EncodeProfile);
            // The handle is stored before Prepare so that ReleaseUnmanagedResources can clean up
            // after a failing Prepare.
            mTranscoderProcess = GCHandle.ToIntPtr(GCHandle.Alloc(process)).ToInt64();

            int hr = process.Prepare();
            // Only a negative HRESULT counts as failure; S_FALSE and other non-negative codes keep
            // the process.
            if (hr < 0)
            {
                if (melveLia.MedullaClr.Medulla.Verbose)
                    melveLia.MedullaClr.Medulla.VerboseWriteLine("MediaSimpleTranscoderClr.Begin: " + process.Error);
                ReleaseUnmanagedResources();
            }
            return hr;
        }

        public override int NextFrame()
        {
            MediaTranscoderProcess process = Process;
            if (process == null)
                return E_FAIL;
            return process.NextFrame();
        }

        public override int Finish()
        {
            MediaTranscoderProcess process = Process;
            if (process == null)
                return E_FAIL;
            return process.Finish();
        }

        public override int GetProgress(out long current, out long total)
        {
            MediaTranscoderProcess process = Process;
            current = process == null ? 0 : process.Current;
            total = process == null ? 0 : process.Total;
            return S_OK;
        }

        private void ReleaseUnmanagedResources()
        {
            if (mTranscoderProcess != 0)
            {
                GCHandle handle = GCHandle.FromIntPtr(new IntPtr(mTranscoderProcess));
                // The field is zeroed before Abort, so Process returns null for any later call.
                mTranscoderProcess = 0;
                ((MediaTranscoderProcess)handle.Target).Abort();
                handle.Free();
            }
        }

        /// <summary>
        /// Unknown codecs, H264 among them, fall back to libx264.
        /// </summary>
        static string VideoEncoderName(Guid codec)
        {
            if (codec == MediaParam.MediaCodec_H265) return "libx265";
            if (codec == MediaParam.MediaCodec_PRORES) return "prores_ks";
            if (codec == MediaParam.MediaCodec_MJPEG) return "mjpeg";
            return "libx264";
        }

        /// <summary>
        /// Any other codec falls back to aac.
        /// </summary>
        static string AudioEncoderName(Guid codec)
        {
            if (codec == MediaParam.MediaCodec_AC3) return "ac3";
            if (codec == MediaParam.MediaCodec_ALAC) return "alac";
            if (codec == MediaParam.MediaCodec_PCM16LE) return "pcm_s16le";
            return "aac";
        }

        /// <summary>
        /// A higher profile gives a lower number: High gives 18, Medium and unknown give 23, Low
        /// gives 28.
        /// </summary>
        static int QualityOf(Guid profile)
        {
            if (profile == MediaParam.MediaObjectValue_EncodeProfile_NormalLow) return 28;
            if (profile == MediaParam.MediaObjectValue_EncodeProfile_NormalHigh) return 18;
            return 23;
        }
    }
}

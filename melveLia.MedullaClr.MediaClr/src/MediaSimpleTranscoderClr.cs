/*
 * Holds the settings for one transcode job: source and target file names, cut points, video and
 * audio switches, format and codec GUIDs, pixel size, and crypt type and key pairs. Each setting
 * is a plain get/set property over its own field. The constructor sets both cut points to
 * TimeCode.Disabled and turns on both video and audio, while other fields keep their defaults.
 * Abort and both Dispose paths end in ReleaseUnmanagedResources.
 */
using System;
using System.Drawing;

using System.Runtime.InteropServices;

namespace melveLia.MedullaClr.MediaClr
{
    public partial class MediaSimpleTranscoderClr : IMediaTranscoderClr, IDisposable
    {
        /// <summary>
        /// Set to 0 by the constructor and not read anywhere else in this class.
        /// </summary>
        long mTranscoderProcess;

        string mSourceFileName;
        string mTargetFileName;
        TimeCode mCutIn;
        TimeCode mCutOut;
        bool mVideoEnabled;
        bool mAudioEnabled;
        Guid mEncodeProfile;
        Guid mVideoFormat;
        Guid mVideoCodec;
        Guid mAudioCodec;
        Size mPixelSize;
        Guid mSourceCryptType;
        Guid mTargetCryptType;
        string mSourceCryptKey;
        string mTargetCryptKey;

        public MediaSimpleTranscoderClr() // ctor
        {
            mTranscoderProcess = 0;
            // Until a caller sets them, both cut points stay TimeCode.Disabled rather than the
            // struct default.
            CutIn = TimeCode.Disabled;
            CutOut = TimeCode.Disabled;
            // Both streams start enabled, so a new instance handles video and audio unless a
            // caller turns one off.
            VideoEnabled = true;
            AudioEnabled = true;
        }

        private void ReleaseResources()
        {
            ReleaseUnmanagedResources();
        }

        // IMediaTranscoderClr
        public string SourceFileName
        {
            get { return mSourceFileName; }
            set { mSourceFileName = value; }
        }

        public string TargetFileName
        {
            get { return mTargetFileName; }
            set { mTargetFileName = value; }
        }

        public TimeCode CutIn
        {
            get { return mCutIn; }
            set { mCutIn = value; }
        }

        public TimeCode CutOut
        {
            get { return mCutOut; }
            set { mCutOut = value; }
        }

        public bool VideoEnabled
        {
            // U1 marshals the bool as a single byte (0 or 1) for interop, not as the default
            // four-byte BOOL.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return mVideoEnabled; }

            [param: MarshalAs(UnmanagedType.U1)]
            set { mVideoEnabled = value; }
        }

        public bool AudioEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return mAudioEnabled; }

            [param: MarshalAs(UnmanagedType.U1)]
            set { mAudioEnabled = value; }
        }

        public Guid EncodeProfile
        {
            get { return mEncodeProfile; }
            set { mEncodeProfile = value; }
        }

        public Guid VideoFormat
        {
            get { return mVideoFormat; }
            set { mVideoFormat = value; }
        }

        public Guid VideoCodec
        {
            get { return mVideoCodec; }
            set { mVideoCodec = value; }
        }

        public Guid AudioCodec
        {
            get { return mAudioCodec; }
            set { mAudioCodec = value; }
        }

        public Size PixelSize
        {
            get { return mPixelSize; }
            set { mPixelSize = value; }
        }

        public Guid SourceCryptType
        {
            get { return mSourceCryptType; }
            set { mSourceCryptType = value; }
        }

        public Guid TargetCryptType
        {
            get { return mTargetCryptType; }
            set { mTargetCryptType = value; }
        }

        public string SourceCryptKey
        {
            get { return mSourceCryptKey; }
            set { mSourceCryptKey = value; }
        }

        public string TargetCryptKey
        {
            get { return mTargetCryptKey; }
            set { mTargetCryptKey = value; }
        }

        /// <summary>
        /// Always returns 0, whatever ReleaseUnmanagedResources does.
        /// </summary>
        public override int Abort()
        {
            ReleaseUnmanagedResources();
            return 0;
        }

        /// <summary>
        /// Both branches reach ReleaseUnmanagedResources, because ReleaseResources only forwards to
        /// it.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing) {
                ReleaseResources();
            } else {
                // free unmanaged resource
                ReleaseUnmanagedResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the GC not to run a finalizer on this instance, since cleanup has already run
            // through Dispose(true).
            GC.SuppressFinalize(this);
        }
    }
}

/*
 * Static readonly Guid keys and identifiers, grouped by name prefix, that the media code compares
 * with == or uses as value set keys; no instance can be created. In the media code, stream types
 * choose streams in GetStream and media formats pick the pixel layout of decoded frames. Codec and
 * encode profile Guids select encoder names and quality in the transcoder, and
 * MediaObjectValue_Path, MediaCryptType and MediaCryptKey are the keys of the open parameters.
 */
using System;

namespace melveLia.MedullaClr.MediaClr
{
    // The media engine's parameter table: keys of value sets, stream types, media formats, purposes, codecs,
    // containers and meta ids, as the parts from melveLia.MedullaClr.MediaClr on use them. The engine's own values are not in the
    // repository; these Guids are new and are the ones the engine stand-in (stubs/Medulla) agrees with.
    public class MediaParam
    {
        /// <summary>
        /// Written as FramePacking into every VideoStreamInfo that GetVideoStreamInfo builds; no
        /// other packing value is produced there.
        /// </summary>
        public static readonly Guid FramePacking_Standard = new Guid("8193d069-7460-43f1-b552-ebf824099bd7");
        public static readonly Guid ID_BinClips = new Guid("97a3e1d6-dd1f-4c33-9d78-0a9a1f1e777f");
        public static readonly Guid ID_ClipID = new Guid("6ccf7083-5008-4d9b-8f3c-f133b5df14f8");
        public static readonly Guid ID_CursorTime = new Guid("7a8a22ef-a430-4148-9dc5-98d0eaee9392");
        public static readonly Guid ID_CutInTime = new Guid("b0e1f1b4-7206-4cd3-8dc7-50787abe9f7c");
        public static readonly Guid ID_CutOutTime = new Guid("cb281306-0d99-4cf3-afd5-2fb3b10f90f8");
        public static readonly Guid ID_Description = new Guid("becc4b5a-eb7d-4e04-bca0-2502ef4bd4bc");
        public static readonly Guid ID_FileName = new Guid("6f2e4e89-b77a-4f31-a5bd-4660c4338066");
        public static readonly Guid ID_MarkInTime = new Guid("c31e54c8-d508-4d2c-a62a-cf383c2135cb");
        public static readonly Guid ID_MarkOutTime = new Guid("36b3999d-18ee-49f3-a840-840f5f430a3c");
        public static readonly Guid ID_MediaSingleton = new Guid("4bf4f58f-29b7-44ea-aa97-92f547a562ac");
        public static readonly Guid ID_MouseWheelForward = new Guid("f7470b9b-1aec-408b-b7ac-76834e3e9ad7");
        public static readonly Guid ID_NumBlockNavigation = new Guid("011a988c-ad53-4913-b050-ea582285f23d");
        public static readonly Guid ID_OffsetTimeCode = new Guid("755939c6-483c-44ac-912d-6a8b9d7b1bc9");
        public static readonly Guid ID_OutFileName = new Guid("6a83a623-b309-437e-b8e8-e57c0ce91d4e");
        public static readonly Guid ID_Privacy = new Guid("fea581bd-be2d-4029-b783-f33812726041");
        public static readonly Guid ID_Selected = new Guid("66fa09b0-faf2-43f7-ae66-5fb5cafa9b41");
        public static readonly Guid ID_TimeMeasureType = new Guid("6754bf03-f481-41be-8751-02901c50ea7c");
        public static readonly Guid ID_TimecodeFormatType = new Guid("c7a223b3-b09a-49f6-a843-0e399846e54a");
        public static readonly Guid ID_TimelineShowTimeSpan = new Guid("0214da1a-2631-474b-b4cf-34bd5d5f3470");
        public static readonly Guid ID_Title = new Guid("67f76eb4-47fe-4f65-81c5-eb855dbc83b2");
        public static readonly Guid ID_Trimming = new Guid("d7e948eb-6ba2-407d-87e5-6f31c2dacde2");
        /// <summary>
        /// VideoEncoderName maps H265, PRORES and MJPEG to encoder names and every other Guid, H264
        /// included, to libx264. AudioEncoderName maps AC3, ALAC and PCM16LE and falls back to aac
        /// for the rest, AAC included.
        /// </summary>
        public static readonly Guid MediaCodec_AAC = new Guid("ac34cdfa-bc1a-47c3-89f7-78bd97df5246");
        public static readonly Guid MediaCodec_AC3 = new Guid("7a8009e7-4aba-430f-b1ee-7dfe182a02c9");
        public static readonly Guid MediaCodec_ALAC = new Guid("5a266cca-eaea-4f13-b846-60dd97aeea21");
        public static readonly Guid MediaCodec_CanopusHQ = new Guid("ff0d993b-f4b1-42b0-856e-0943139b63d8");
        public static readonly Guid MediaCodec_CanopusHQX = new Guid("6e38b6e3-a971-4470-8da8-600bd12caf52");
        public static readonly Guid MediaCodec_H264 = new Guid("af748945-58f2-4d84-9d27-34bf0fecf242");
        public static readonly Guid MediaCodec_H265 = new Guid("de3582e3-5dcb-4ea1-921a-b84aa43dc674");
        public static readonly Guid MediaCodec_Intel420 = new Guid("8c5804f2-85b4-4b92-b548-cf59d7121624");
        public static readonly Guid MediaCodec_MJPEG = new Guid("e47fb2ae-49f1-4f9b-a49c-6a8ce2af8b65");
        public static readonly Guid MediaCodec_PCM16LE = new Guid("b730126f-74a0-42ef-b7a0-5e6e1546b901");
        public static readonly Guid MediaCodec_PRORES = new Guid("b1c92f52-7550-4e51-b176-0c6b754a49c2");
        public static readonly Guid MediaContainerType_AVI = new Guid("0d2df1b9-137b-40a3-9fbe-9284899791e0");
        public static readonly Guid MediaContainerType_JPEG = new Guid("c1f0fb10-373c-4dc3-a391-8b7809be4c03");
        public static readonly Guid MediaContainerType_MOV = new Guid("26dfc62b-7f51-4e0d-ac6e-6b980e37eba9");
        public static readonly Guid MediaContainerType_MP4 = new Guid("8ecb496d-c3e9-43b2-b5a0-b048f945344f");
        /// <summary>
        /// TryOpenMedia(ComObject) reads MediaCryptType as a Guid and MediaCryptKey as a string
        /// from the parameter value set and passes both on with the path.
        /// </summary>
        public static readonly Guid MediaCryptKey = new Guid("ced2903a-8a57-4fdc-a85c-3a6f319fe352");
        public static readonly Guid MediaCryptType = new Guid("c111361c-119c-4e57-8fe1-4279a05ca407");
        /// <summary>
        /// DecodeFrame sets its last flag for every format except BGR_UNIT8. FrameInfoOf reports
        /// BGRA_UNIT8 for 4 bytes per pixel and BGR_UNIT8 otherwise, and VideoFormatStaticText
        /// names both directly.
        /// </summary>
        public static readonly Guid MediaFormat_BGRA_UNIT8 = new Guid("1ac3ae29-4036-4577-a220-385c53578efb");
        public static readonly Guid MediaFormat_BGR_UNIT8 = new Guid("24420ef3-522b-476b-80ac-7db5dd1398fa");
        public static readonly Guid MediaObjectValue_Clip = new Guid("92d9165f-aaac-4a58-adcb-724da15df700");
        /// <summary>
        /// QualityOf turns NormalHigh into 18 and NormalLow into 28; NormalMedium, like any other
        /// Guid, gives 23.
        /// </summary>
        public static readonly Guid MediaObjectValue_EncodeProfile_NormalHigh = new Guid("019230ad-ce63-4a09-96f1-0494c2f9d2ff");
        public static readonly Guid MediaObjectValue_EncodeProfile_NormalLow = new Guid("0b618b2a-fe27-4873-8a63-72a32ecdf786");
        public static readonly Guid MediaObjectValue_EncodeProfile_NormalMedium = new Guid("44373e73-16bd-4b39-b191-6cc6abd2cedf");
        /// <summary>
        /// Key of the media path: TryOpenMedia reads it from the open parameters and writes the
        /// opened file name back under it in the media's own values.
        /// </summary>
        public static readonly Guid MediaObjectValue_Path = new Guid("88e0ed6e-79b6-4454-b16d-786ca9921203");
        /// <summary>
        /// Passed to the GetVideoFrame overloads and the ComObject decoder calls, none of which
        /// changes decoding based on it.
        /// </summary>
        public static readonly Guid MediaPurpose_Export = new Guid("76a62ef5-7fa2-46f2-ab1a-5aebc033c326");
        public static readonly Guid MediaPurpose_Playback = new Guid("4eb287bd-9d9a-4c6d-bbc6-5cee136e87d7");
        public static readonly Guid MediaPurpose_Preview = new Guid("5934ad84-b0f0-49fd-809a-3f23ff78bc0f");
        public static readonly Guid Meta_IgnoreNewClipsIDs = new Guid("c8ade958-929d-470b-92a1-49fbe048a902");
        public static readonly Guid Meta_NewClipsIDs = new Guid("a98f8937-5359-48ce-886b-9414ea2090cc");
        /// <summary>
        /// GetStream asks for the video stream when given StreamType_Video and for the audio stream
        /// otherwise, then returns null for any Guid that is neither.
        /// </summary>
        public static readonly Guid StreamType_Audio = new Guid("1063bc93-8ca4-49f0-9acb-dd513af21c62");
        public static readonly Guid StreamType_Video = new Guid("c2892d52-bad5-45b3-920f-a1402cebc874");
        public static readonly Guid TimecodeFormat_SmpteDropped = new Guid("c849147d-d567-412c-8fd3-7a579bdb520f");
        public static readonly Guid TimecodeFormat_SmpteNonDropped = new Guid("46dc00b9-6e07-4561-a512-0d4082f34307");
        public static readonly Guid ValueType_RGBA32f = new Guid("8dcc685b-74e7-4887-8645-35da86cb84d8");

        /// <summary>
        /// The private constructor leaves the static fields as the only way to use the class.
        /// </summary>
        private MediaParam()
        {
        }
    }
}

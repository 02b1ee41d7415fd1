/*
 * MediaEncodeFormat pairs a label with container, video codec and audio codec GUIDs, and
 * Guid.Empty means "not specified". The predefined video formats set a container and a video
 * codec, and the audio formats set only an audio codec. GetVideoFormats, GetHxVideoFormats and
 * GetAudioFormats filter by what MediaExportSpecification reports as available, while the
 * per-container tables are fixed lists. MediaEncodeSettings holds one complete choice. It can
 * absorb or test against a format's non-empty fields, fill blanks from Default, move its container
 * or codec until the pair appears in those fixed tables, and save to or load from registry values.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Drawing;

namespace melveLia.MedullaClr.MediaClr.Service
{
public class MediaEncodeFormat
{
public string Text { get; set; }
public Guid Container;
public Guid VideoCodec;
public Guid AudioCodec;

public MediaEncodeFormat()
{
Text = "";
Container = Guid.Empty;
VideoCodec = Guid.Empty;
AudioCodec = Guid.Empty;
}

public MediaEncodeFormat(string text, Guid container, Guid videoCodec, Guid audioCodec)
{
Text = text;
Container = container;
VideoCodec = videoCodec;
AudioCodec = audioCodec;
}

/// <summary>
/// Only non-empty fields are copied, so applying an audio format leaves the container and video
/// codec untouched.
/// </summary>
public void AssignIf(MediaEncodeFormat v)
{
if (v==null) return;
if (v.Container!=Guid.Empty) Container=v.Container;
if (v.VideoCodec!=Guid.Empty) VideoCodec=v.VideoCodec;
if (v.AudioCodec!=Guid.Empty) AudioCodec=v.AudioCodec;
}

/// <summary>
/// The video format is applied first and then the audio one, so Mp4VideoH264 plus AudioAAC gives
/// MP4/H264/AAC. A field set in both comes from aud, and Text stays "".
/// </summary>
public static MediaEncodeFormat ComposeFrom(MediaEncodeFormat vid, MediaEncodeFormat aud)
{
MediaEncodeFormat fs = new MediaEncodeFormat();
if (vid!=null) fs.AssignIf(vid);
if (aud!=null) fs.AssignIf(aud);
return fs;
}

public static readonly MediaEncodeFormat Mp4VideoH264 = new MediaEncodeFormat("AVC/H264 (mp4)", MediaParam.MediaContainerType_MP4, MediaParam.MediaCodec_H264, Guid.Empty);
public static readonly MediaEncodeFormat MovVideoH264 = new MediaEncodeFormat("AVC/H264 (mov)", MediaParam.MediaContainerType_MOV, MediaParam.MediaCodec_H264, Guid.Empty);
public static readonly MediaEncodeFormat Mp4VideoH265 = new MediaEncodeFormat("HEVC/H265 (mp4)", MediaParam.MediaContainerType_MP4, MediaParam.MediaCodec_H265, Guid.Empty);
public static readonly MediaEncodeFormat MovVideoH265 = new MediaEncodeFormat("HEVC/H265 (mov)", MediaParam.MediaContainerType_MOV, MediaParam.MediaCodec_H265, Guid.Empty);
public static readonly MediaEncodeFormat MovVideoProRes = new MediaEncodeFormat("Apple ProRes (mov)", MediaParam.MediaContainerType_MOV, MediaParam.MediaCodec_PRORES, Guid.Empty);
public static readonly MediaEncodeFormat MovVideoMJpeg = new MediaEncodeFormat("MJpeg (mov)", MediaParam.MediaContainerType_MOV, MediaParam.MediaCodec_MJPEG, Guid.Empty);
public static readonly MediaEncodeFormat AviIntel420 = new MediaEncodeFormat("Intel420 (avi)", MediaParam.MediaContainerType_AVI, MediaParam.MediaCodec_Intel420, Guid.Empty);
public static readonly MediaEncodeFormat AviCanopusHQ = new MediaEncodeFormat("CanopusHQ (avi)", MediaParam.MediaContainerType_AVI, MediaParam.MediaCodec_CanopusHQ, Guid.Empty);
public static readonly MediaEncodeFormat AviCanopusHQX = new MediaEncodeFormat("CanopusHQX (avi)", MediaParam.MediaContainerType_AVI, MediaParam.MediaCodec_CanopusHQX, Guid.Empty);

public static readonly MediaEncodeFormat AudioAAC = new MediaEncodeFormat("AAC", Guid.Empty, Guid.Empty, MediaParam.MediaCodec_AAC);
public static readonly MediaEncodeFormat AudioPCM16 = new MediaEncodeFormat("PCM 16bit", Guid.Empty, Guid.Empty, MediaParam.MediaCodec_PCM16LE);
public static readonly MediaEncodeFormat AudioAC3 = new MediaEncodeFormat("AC-3", Guid.Empty, Guid.Empty, MediaParam.MediaCodec_AC3);
public static readonly MediaEncodeFormat AudioALAC = new MediaEncodeFormat("Apple Lossless (ALAC)", Guid.Empty, Guid.Empty, MediaParam.MediaCodec_ALAC);

/// <summary>
/// A new MediaExportSpecification is queried on each call. The list order is H264 (mp4, mov), then
/// H265 (mp4, mov) when available, MJpeg, and then ProRes and the AVI codecs only where available.
/// </summary>
public static MediaEncodeFormat[] GetVideoFormats()
{
List<MediaEncodeFormat> list = new List<MediaEncodeFormat>();
MediaExportSpecification spec = new MediaExportSpecification();

list.Add(Mp4VideoH264);
list.Add(MovVideoH264);

if(spec.EncCodecH265_Availabale)
	{
	list.Add(Mp4VideoH265);
	list.Add(MovVideoH265);
	}

list.Add(MovVideoMJpeg);

if(spec.EncCodecAppleProRes_Availabale)
	{
	list.Add(MovVideoProRes);
	}

if(spec.EncCodecCanopusHQ_Availabale)
	{
	list.Add(AviCanopusHQ);
	}
if(spec.EncCodecCanopusHQX_Availabale)
	{
	list.Add(AviCanopusHQX);
	}
if(spec.EncCodecIntel420_Availabale)
	{
	list.Add(AviIntel420);
	}
return list.ToArray();
}

public static MediaEncodeFormat[] GetHxVideoFormats()
{
List<MediaEncodeFormat> list = new List<MediaEncodeFormat>();
MediaExportSpecification spec = new MediaExportSpecification();

list.Add(Mp4VideoH264);
list.Add(MovVideoH264);

if(spec.EncCodecH265_Availabale)
	{
	list.Add(Mp4VideoH265);
	list.Add(MovVideoH265);
	}
return list.ToArray();
}

public static MediaEncodeFormat[] GetAudioFormats()
{

List<MediaEncodeFormat> list = new List<MediaEncodeFormat>();
MediaExportSpecification spec = new MediaExportSpecification();

list.Add(AudioAAC);
list.Add(AudioPCM16);

if(spec.EncCodecAppleALAC_Availabale)
	{
	list.Add(AudioALAC);
	}

if(spec.EncCodecAC3_Availabale)
	{
	list.Add(AudioAC3);
	}
return list.ToArray();
}


/// <summary>
/// Unlike GetAudioFormats, this list is fixed and does not check encoder availability.
/// </summary>
public static MediaEncodeFormat[] GetHxAudioFormats()
{
return new MediaEncodeFormat[] 
	{
	AudioAAC,
	AudioPCM16
	};
}

public static MediaEncodeFormat[] GetAviAudioFormats()
{
MediaEncodeFormat[] formats = new MediaEncodeFormat[] 
	{
	AudioPCM16
	};
return formats;
}
public static MediaEncodeFormat[] GetAviVideoFormats()
{
MediaEncodeFormat[] formats = new MediaEncodeFormat[] 
	{
	AviIntel420,
	AviCanopusHQ,
	AviCanopusHQX
	};
return formats;
}

public static MediaEncodeFormat[] GetMovAudioFormats()
{
MediaEncodeFormat[] formats = new MediaEncodeFormat[] 
	{
	AudioPCM16,AudioAAC, AudioAC3, AudioALAC
	};
return formats;
}
public static MediaEncodeFormat[] GetMovVideoFormats()
{
MediaEncodeFormat[] formats = new MediaEncodeFormat[] 
	{
	MovVideoH264,
	MovVideoH265,
	MovVideoProRes,
	MovVideoMJpeg
	};
return formats;
}


public static MediaEncodeFormat[] GetMp4AudioFormats()
{
MediaEncodeFormat[] formats = new MediaEncodeFormat[] 
	{
	AudioAAC,
	AudioAC3
	};
return formats;
}
public static MediaEncodeFormat[] GetMp4VideoFormats()
{
MediaEncodeFormat[] formats = new MediaEncodeFormat[] 
	{
	Mp4VideoH264,
	Mp4VideoH265
	};
return formats;
}

/// <summary>
/// This order (MP4, MOV, AVI) is the search order of CorrectForAudio and CorrectForVideo, so the
/// first container here that accepts a codec wins.
/// </summary>
public static Guid[] GetContainers()
{
Guid[] containers = new Guid[] 
	{
	MediaParam.MediaContainerType_MP4,
	MediaParam.MediaContainerType_MOV,
	MediaParam.MediaContainerType_AVI
	};
return containers;
}



/// <summary>
/// An unknown or empty container gives an empty array, and the IndexOf helpers then return -1.
/// </summary>
public static MediaEncodeFormat[] GetVideoContainerFormats(Guid container)
{
if (container==MediaParam.MediaContainerType_MP4) return GetMp4VideoFormats();
if (container==MediaParam.MediaContainerType_MOV) return GetMovVideoFormats();
if (container==MediaParam.MediaContainerType_AVI) return GetAviVideoFormats();
return new MediaEncodeFormat[0];
}

public static MediaEncodeFormat[] GetAudioContainerFormats(Guid container)
{
if (container==MediaParam.MediaContainerType_MP4) return GetMp4AudioFormats();
if (container==MediaParam.MediaContainerType_MOV) return GetMovAudioFormats();
if (container==MediaParam.MediaContainerType_AVI) return GetAviAudioFormats();
return new MediaEncodeFormat[0];
}

/// <summary>
/// The formats array must be non-null. The search returns the last index whose VideoCodec matches,
/// or -1. Audio-only formats have an Empty VideoCodec, so searching for Guid.Empty in a mixed array
/// would match them.
/// </summary>
public static int IndexOfVideoCodec(MediaEncodeFormat[] formats, Guid codec)
{
int i = formats.Length;
while((--i)>=0)
	{
	if (formats[i].VideoCodec==codec) break;
	}
return i;
}
public static int IndexOfAudioCodec(MediaEncodeFormat[] formats, Guid codec)
{
int i = formats.Length;
while((--i)>=0)
	{
	if (formats[i].AudioCodec==codec) break;
	}
return i;
}
}


/// <summary>
/// Being a struct, a copy is made on assignment or when passed by value, so Correct*, AssignIf and
/// ReplaceEmptyFields only change the instance they are called on.
/// </summary>
public struct MediaEncodeSettings
{
public enum DepthFormat
{
Undefined = 0,	
Int8 = 1,
Int16 = 2,
}


public Guid VideoCodec;
public Guid AudioCodec;
public Guid Container;
public Guid EncodeProfile;
public bool VideoEnabled;
public bool AudioEnabled;
public DepthFormat PixelDepth;
public Size PixelSize;

/// <summary>
/// The defaults are MP4, H264, AAC, the normal-medium profile, both streams enabled, 8-bit depth
/// and an empty size; ReplaceEmptyFields draws its values from here.
/// </summary>
public static readonly MediaEncodeSettings Default = 
	new MediaEncodeSettings
	(
	MediaParam.MediaContainerType_MP4,
	MediaParam.MediaCodec_H264, 
	MediaParam.MediaCodec_AAC,
	MediaParam.MediaObjectValue_EncodeProfile_NormalMedium,
	true,
	true,
	DepthFormat.Int8,
	Size.Empty
	);

/// <summary>
/// The argument is ignored. Unlike the parameterless struct default, which leaves PixelDepth
/// Undefined, this sets PixelDepth to Int8.
/// </summary>
public MediaEncodeSettings(int v)
{

VideoCodec = Guid.Empty;
AudioCodec = Guid.Empty;
Container = Guid.Empty;
EncodeProfile = Guid.Empty;
VideoEnabled = false;
AudioEnabled = false;
PixelDepth = DepthFormat.Int8;
PixelSize = Size.Empty;

}

public MediaEncodeSettings(Guid container, Guid vidCodec, Guid audCodec, Guid encProfile, bool vidEnabled, bool audEnabled, DepthFormat pixelDepth, Size pixelSize)
{

VideoCodec = vidCodec;
AudioCodec = audCodec;
Container = container;
EncodeProfile = encProfile;
VideoEnabled = vidEnabled;
AudioEnabled = audEnabled;
PixelDepth = pixelDepth;
PixelSize = pixelSize;
}

public void AssignIf(MediaEncodeFormat v)
{
if (v==null) return;
if (v.Container!=Guid.Empty) Container=v.Container;
if (v.VideoCodec!=Guid.Empty) VideoCodec=v.VideoCodec;
if (v.AudioCodec!=Guid.Empty) AudioCodec=v.AudioCodec;
}

/// <summary>
/// v must be non-null. Only the fields that v specifies are compared, so AudioAAC matches any
/// settings using AAC whatever the container or video codec.
/// </summary>
public bool EqualIf(MediaEncodeFormat v)
{
if (v.Container!=Guid.Empty && Container!=v.Container) return false;
if (v.VideoCodec!=Guid.Empty && VideoCodec!=v.VideoCodec) return false;
if (v.AudioCodec!=Guid.Empty && AudioCodec!=v.AudioCodec) return false;
return true;
}

/// <summary>
/// Only the four GUIDs are filled in; the enabled flags, PixelDepth and PixelSize stay as they are.
/// </summary>
public void ReplaceEmptyFields()
{
if (EncodeProfile==Guid.Empty) EncodeProfile=Default.EncodeProfile;
if (Container==Guid.Empty) Container=Default.Container;
if (VideoCodec==Guid.Empty) VideoCodec=Default.VideoCodec;
if (AudioCodec==Guid.Empty) AudioCodec=Default.AudioCodec;
}

/// <summary>
/// The audio codec is kept and the container is moved if needed, then the video codec is adjusted
/// to fit. For example, MP4 with ALAC: MP4's audio table lacks ALAC and MOV has it, so the
/// container becomes MOV, and H264 stays because MOV lists it. If no container accepts the codec,
/// the container stays put. An unknown container's empty table leaves the video codec unchanged.
/// </summary>
public void CorrectForAudio()
{
MediaEncodeFormat[] formats;

formats = MediaEncodeFormat.GetAudioContainerFormats(this.Container);
if(MediaEncodeFormat.IndexOfAudioCodec(formats, this.AudioCodec)<0)
	{
	Guid[] containers = MediaEncodeFormat.GetContainers();
	foreach (Guid container in containers)
		{
		formats = MediaEncodeFormat.GetAudioContainerFormats(container);
		if(MediaEncodeFormat.IndexOfAudioCodec(formats, this.AudioCodec)>=0)
			{
			this.Container = container;
			break;
			}
		}
	}

formats = MediaEncodeFormat.GetVideoContainerFormats(this.Container);
if(formats.Length>0 && MediaEncodeFormat.IndexOfVideoCodec(formats, this.VideoCodec)<0)
	{
	this.VideoCodec = formats[0].VideoCodec;
	}

}

/// <summary>
/// This mirrors CorrectForAudio with video kept. For example, AVI with PCM16 audio switched to
/// H264: MP4 is the first container listing H264, and because MP4's audio table has no PCM16, the
/// audio codec becomes AAC, that table's first entry.
/// </summary>
public void CorrectForVideo()
{
MediaEncodeFormat[] formats;

formats = MediaEncodeFormat.GetVideoContainerFormats(this.Container);
if(MediaEncodeFormat.IndexOfVideoCodec(formats, this.VideoCodec)<0)
	{
	Guid[] containers = MediaEncodeFormat.GetContainers();
	foreach (Guid container in containers)
		{
		formats = MediaEncodeFormat.GetVideoContainerFormats(container);
		if(MediaEncodeFormat.IndexOfVideoCodec(formats, this.VideoCodec)>=0)
			{
			this.Container = container;
			break;
			}
		}
	}
formats = MediaEncodeFormat.GetAudioContainerFormats(this.Container);
if(formats.Length>0 && MediaEncodeFormat.IndexOfAudioCodec(formats, this.AudioCodec)<0)
	{
	this.AudioCodec = formats[0].AudioCodec;
	}

}

/// <summary>
/// Booleans are stored as 0/1 integers, GUIDs as strings and PixelDepth as an int. PixelSize is not
/// stored, so it does not survive a Save/Load round trip.
/// </summary>
public void Save(RegistryKey key)
{
key.SetValue("VideoEnabled", VideoEnabled?1:0);
key.SetValue("AudioEnabled", AudioEnabled?1:0);
key.SetValue("Container", Container.ToString());
key.SetValue("VideoCodec", VideoCodec.ToString());
key.SetValue("AudioCodec", AudioCodec.ToString());
key.SetValue("EncodeProfile", EncodeProfile.ToString());
key.SetValue("PixelDepth", (int)PixelDepth);
}
/// <summary>
/// Passing false means values that are already missing are skipped instead of throwing.
/// </summary>
public static void DeleteValue(RegistryKey key)
{
key.DeleteValue("VideoEnabled", false);
key.DeleteValue("AudioEnabled",false);
key.DeleteValue("Container",false);
key.DeleteValue("VideoCodec",false);
key.DeleteValue("AudioCodec",false);
key.DeleteValue("EncodeProfile",false);
key.DeleteValue("PixelDepth",false);
}

/// <summary>
/// Each value that is present overrides the matching field of the passed Settings, and absent
/// values keep the caller's field. Passing Default therefore gives defaults for anything never
/// saved. The casts expect the value types that Save writes.
/// </summary>
public static MediaEncodeSettings Load(RegistryKey key, MediaEncodeSettings Settings)
{
object obj;

obj = key.GetValue("VideoEnabled", null);
if (obj!=null) Settings.VideoEnabled=(int)obj!=0;

obj = key.GetValue("AudioEnabled", null);
if (obj!=null) Settings.AudioEnabled=(int)obj!=0;

obj = key.GetValue("Container", null);
if (obj!=null) Settings.Container = new Guid((string)obj);

obj = key.GetValue("VideoCodec", null);
if (obj!=null) Settings.VideoCodec = new Guid((string)obj);

obj = key.GetValue("AudioCodec", null);
if (obj!=null) Settings.AudioCodec = new Guid((string)obj);

obj = key.GetValue("EncodeProfile", null);
if (obj!=null) Settings.EncodeProfile = new Guid((string)obj);

obj = key.GetValue("PixelDepth", null);
if (obj!=null) Settings.PixelDepth = (DepthFormat)((int)obj);

return Settings;
}

/// <summary>
/// Only enabled streams are checked, against the container's fixed tables, so a disabled stream's
/// codec is ignored. An unknown container with either stream enabled gives false, and both streams
/// disabled gives true.
/// </summary>
public static bool Encodeable(MediaEncodeSettings v)
{
MediaEncodeFormat[] vidFormats;
MediaEncodeFormat[] audFormats;

vidFormats = MediaEncodeFormat.GetVideoContainerFormats(v.Container);
audFormats = MediaEncodeFormat.GetAudioContainerFormats(v.Container);

if(v.AudioEnabled && MediaEncodeFormat.IndexOfAudioCodec(audFormats, v.AudioCodec)<0) return false;
if(v.VideoEnabled && MediaEncodeFormat.IndexOfVideoCodec(vidFormats, v.VideoCodec)<0) return false;

return true;
}

/// <summary>
/// The fields are joined with no separators, and PixelSize is left out, unlike in operator ==.
/// </summary>
public override string ToString()
{
return 
	VideoEnabled.ToString()+
	AudioEnabled.ToString()+
	VideoCodec.ToString()+
	AudioCodec.ToString()+
	Container.ToString()+
	EncodeProfile.ToString()+
	PixelDepth.ToString()
	;
}

/// <summary>
/// All eight fields are compared, including PixelSize, which Save does not store.
/// </summary>
public static bool operator == (MediaEncodeSettings a, MediaEncodeSettings b) 
{
return
	(
	a.VideoCodec==b.VideoCodec &&
	a.AudioCodec==b.AudioCodec &&
	a.Container==b.Container &&
	a.EncodeProfile==b.EncodeProfile &&
	a.VideoEnabled==b.VideoEnabled &&
	a.AudioEnabled==b.AudioEnabled &&
	a.PixelDepth==b.PixelDepth &&
	a.PixelSize==b.PixelSize
	);
}
public static bool operator != (MediaEncodeSettings a, MediaEncodeSettings b) 
{
return !( a==b );
}
}
}

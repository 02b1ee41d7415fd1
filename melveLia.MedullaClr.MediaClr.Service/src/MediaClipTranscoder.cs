/*
 * A clip-to-clip transcoding job is wrapped around a source and a target MediaClip. The base class
 * reads file names, duration and cut points from those clips, and its virtual Begin, NextFrame,
 * Finish, Abort and Progress members do nothing or return neutral values. MediaClipTranscoderShell
 * overrides them to forward each call to an IMediaTranscoderClr and turns negative result codes
 * into exceptions. SimpleFrom builds such a shell around a MediaSimpleTranscoderClr filled from
 * both clips and the caller's encode choices. MediaClipTranscoderExtraAction offers the same
 * lifecycle with MoveNext and Text, and MediaClipMonolithicTranscoder only has empty Dispose and
 * Close to override.
 */
using System;
using  melveLia.MedullaClr.MediaClr;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace melveLia.MedullaClr.MediaClr.Service
{
[DebuggerDisplay("SourceFileName:{SourceFileName} TargetFileName:{TargetFileName} Duration:{Duration}")]
public class MediaClipTranscoder : IDisposable
{

public MediaClipTranscoder(MediaClip sourceClip, MediaClip targetClip)
{


SourceClip = sourceClip;
TargetClip = targetClip;
}

public MediaClip TargetClip { get; protected set; }
public MediaClip SourceClip { get; protected set; }
public MediaClipMonolithicTranscoder MonolithicTranscoder { get; set; }

public string SourceFileName
{
	get
	{
	return (SourceClip!=null) ? SourceClip.GetFullFileName() : null;
	}
}

public string TargetFileName
{
	get
	{
	return (TargetClip!=null) ? TargetClip.GetFullFileName() : null;
	}
}

/// <summary>
/// Without a target clip the result is 0, and if either cut point is Disabled it is a fixed 100.
/// Otherwise it is cut-out minus cut-in, so cut-in 2.5 and cut-out 10 give 7.5 in the unit of
/// TimeCode.Time.
/// </summary>
public float Duration
{
	get
	{
	if (TargetClip==null) return 0;
	else
	if (TargetClip.CutInTimeCode==TimeCode.Disabled || TargetClip.CutOutTimeCode==TimeCode.Disabled) return 100;
	else return (float)(TargetClip.CutOutTimeCode.Time-TargetClip.CutInTimeCode.Time);
	}
}

/// <summary>
/// With no target clip this returns TimeCode.Disabled, the same marker an unset cut point carries,
/// so callers need only one check.
/// </summary>
public TimeCode CutInTimeCode
{
	get
	{
	if (TargetClip==null) return TimeCode.Disabled;
	return TargetClip.CutInTimeCode;
	}
}

public TimeCode CutOutTimeCode
{
	get
	{
	if (TargetClip==null) return TimeCode.Disabled;
	return TargetClip.CutOutTimeCode;
	}
}

/// <summary>
/// The base reports 0; the shell overrides this with a ratio read from its transcoder.
/// </summary>
public virtual float Progress { get{return 0;} }

public virtual void Dispose()
{
PrvDispose();
}

/// <summary>
/// Dispose delegates here so that subclasses replace only this hook; the shell aborts its
/// transcoder here.
/// </summary>
public virtual void PrvDispose()
{
}

public virtual void Begin(){}
public virtual void Finish(){}
public virtual void Abort(){}
/// <summary>
/// The base has no frames to process and reports false at once.
/// </summary>
public virtual bool NextFrame()
{
return false;
}

public virtual object GetExtraObject(Guid key)
{
return null;
}

}

public class MediaClipTranscoderShell : MediaClipTranscoder
{
private IMediaTranscoderClr Transcoder;


public MediaClipTranscoderShell(MediaClip sourceClip, MediaClip targetClip, IMediaTranscoderClr transcoder) : base(sourceClip, targetClip)
{
// Rejecting a null transcoder here is what lets Begin, Finish, Abort and NextFrame use Transcoder
// without checking it.
if (transcoder==null) throw new NullReferenceException("transcoder");
Transcoder = transcoder;
}

/// <summary>
/// Both clips must be non-null. The cut points passed on come from the source clip, while the
/// Duration and CutIn/CutOut properties read the target clip.
/// </summary>
public static MediaClipTranscoderShell SimpleFrom(MediaClip sourceClip, MediaClip targetClip, Guid encodeProfile, bool  videoEnabled, bool  audioEnabled, Guid videoCodec, Guid audioCodec, System.Drawing.Size pixelSize)
{ 
if (sourceClip==null) throw new NullReferenceException("sourceClip");
if (targetClip==null) throw new NullReferenceException("targetClip");

MediaSimpleTranscoderClr tr = new MediaSimpleTranscoderClr();


tr.SourceFileName = sourceClip.GetFullFileName();
tr.TargetFileName = targetClip.GetFullFileName();
tr.CutIn = sourceClip.CutInTimeCode;
tr.CutOut = sourceClip.CutOutTimeCode;
tr.SourceCryptType = sourceClip.CryptType;
tr.SourceCryptKey = sourceClip.CryptKey;
tr.TargetCryptType = targetClip.CryptType;
tr.TargetCryptKey = targetClip.CryptKey;
tr.EncodeProfile = encodeProfile;
tr.VideoEnabled = videoEnabled;
tr.AudioEnabled = audioEnabled;
tr.VideoCodec = videoCodec;
tr.AudioCodec = audioCodec;
tr.PixelSize = pixelSize;

return new MediaClipTranscoderShell(sourceClip, targetClip, tr);
}

/// <summary>
/// A negative status or a denominator below 1 gives 0, which also avoids a division by zero.
/// Otherwise the result is v/d, so 250 of 1000 gives 0.25.
/// </summary>
public override float Progress
{
	get
	{
	if (Transcoder==null) return 0;
	Int64 v,d;
	if (Transcoder.GetProgress(out v, out d)<0) return 0;
	if (d<1) return 0;
	return ((float)v)/((float)d);
	}
}

/// <summary>
/// Abort's result code is ignored here, so disposing does not throw the way Abort() does on a
/// negative code.
/// </summary>
public override void PrvDispose()
{
if (Transcoder!=null) Transcoder.Abort();
}

public override void Begin()
{
int res = Transcoder.Begin();
if (res<0) throw new Exception("Transcoder.Begin failed");
}
public override void Finish()
{
int res = Transcoder.Finish();
if (res<0) throw new Exception("Transcoder.Finish failed");
}

public override void Abort()
{
int res = Transcoder.Abort();
if (res<0) throw new Exception("Transcoder.Abort failed");
}

/// <summary>
/// Negative codes throw. Only a code of exactly 0 gives true, and any positive code gives false.
/// </summary>
public override bool NextFrame()
{
int res = Transcoder.NextFrame();
if (res<0) throw new Exception("Transcoder.NextFrame failed");
return res==0;
}

}


/// <summary>
/// Its Duration follows the same 0 / 100 / cut-out minus cut-in rules as MediaClipTranscoder, but
/// here it is virtual and can be overridden.
/// </summary>
public class MediaClipTranscoderExtraAction : IDisposable
{

public MediaClipTranscoderExtraAction(MediaClip sourceClip, MediaClip targetClip)
{


SourceClip = sourceClip;
TargetClip = targetClip;
}

public MediaClip TargetClip { get; protected set; }
public MediaClip SourceClip { get; protected set; }

public virtual string Text { get{return "";} }

public virtual float Duration
{
	get
	{
	if (TargetClip==null) return 0;
	else
	if (TargetClip.CutInTimeCode==TimeCode.Disabled || TargetClip.CutOutTimeCode==TimeCode.Disabled) return 100;
	else return (float)(TargetClip.CutOutTimeCode.Time-TargetClip.CutInTimeCode.Time);
	}
}

public virtual float Progress { get{return 0;} }

public virtual void Dispose()
{
}


public virtual void Begin(){}
public virtual void Finish(){}
public virtual void Abort(){}
public virtual bool MoveNext()
{
return false;
}

public virtual object GetExtraObject(Guid key)
{
return null;
}

}

public class MediaClipMonolithicTranscoder : IDisposable
{
public virtual void Dispose()
{
}
public virtual void Close()
{
}

}
}

/*
 * Describes an external upload tool by ID, display name, tool path and optional image path, with a
 * Selected flag. The whole object is written to and read from an XML file with XmlSerializer. Only
 * Selected is also kept in Medulla's persistent settings, keyed by ID, and an Empty ID skips that
 * step. The collection counts selected entries and finds an entry by ID.
 */
using System;
using  melveLia.MedullaClr.MediaClr;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Drawing;
using System.Xml.Serialization;
using System.IO;


namespace melveLia.MedullaClr.MediaClr.Service
{
[DebuggerDisplay("Name={Name} Selected={Selected}")]
public class MediaClipUploader
{
public Guid ID;
public string Name;
public string ToolPath;
public string ImagePath;

public bool Selected = true;

public MediaClipUploader()
{
}

public MediaClipUploader(Guid id, string name, string toolPath)
{
ID = id;
Name = name;
ToolPath = toolPath;
}
Image mImage = null;
/// <summary>
/// The image is loaded lazily only once. If loading fails, the error is reported and ImagePath is
/// cleared, so later reads return null without trying the file again.
/// </summary>
public Image Image
{
	get
	{
	if (mImage==null && !string.IsNullOrEmpty(ImagePath))
		{
		try { mImage = Image.FromFile(ImagePath); }
		catch(Exception e) { Medulla.DebugException(e); ImagePath = null;}
		}
	return mImage;
	}
}

/// <summary>
/// Because this uses Guid.Empty as its ID, SavePersistentSettings and LoadPersistentSettings do
/// nothing for it.
/// </summary>
public static MediaClipUploader CreateYouTube()
{
return new MediaClipUploader(Guid.Empty, "YouTube", "YoutubeUploader.exe");
}

public void Save(string settingsFileName)
{ 
System.IO.StreamWriter wr = new StreamWriter(settingsFileName);
try
	{
	XmlSerializer xmlSerializer = new XmlSerializer(typeof(MediaClipUploader));
	xmlSerializer.Serialize(wr, this);
	}
finally { wr.Close(); }
}

public static MediaClipUploader Load(string settingsFileName)
{
System.IO.StreamReader rd = new StreamReader(settingsFileName);
try
	{
	XmlSerializer xmlSerializer = new XmlSerializer(typeof(MediaClipUploader));
	return (MediaClipUploader)xmlSerializer.Deserialize(rd);
	}
finally { rd.Close(); }
}

public void SavePersistentSettings()
{
if(Medulla.Envwriteable && ID != Guid.Empty) Medulla.PersistentEnvarcSetBool(ID, Selected);
}

public void LoadPersistentSettings()
	{
	if(Medulla.EnvReadable && ID != Guid.Empty) Medulla.PersistentEnvarcGetBool(ID, out Selected, true);
	}
}

public class MediaClipUploaderCollection : pSystemClr.ContainerClr.ContainerCollection<MediaClipUploader>
{

/// <summary>
/// The backward scan visits every entry once, so an empty collection gives 0.
/// </summary>
public int CountSelected
	{
	get
		{
		int n = 0;
		int i = this.Count;
		while((--i)>=0)
			{
			if (this[i].Selected) n++;
			}
		return n;
		}
	}

/// <summary>
/// Scanning from the end returns the last matching index. When nothing matches, the loop runs i
/// down to -1, which is the value returned.
/// </summary>
public int IndexOfID(Guid id)
	{
	int i = this.Count;
	while((--i)>=0)
		{
		if (this[i].ID==id) break;
		}
	return i;
	}
}
}

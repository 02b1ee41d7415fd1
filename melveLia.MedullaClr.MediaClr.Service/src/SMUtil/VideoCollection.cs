/*
 * Video holds a file name, title, description and privacy status for one item. VideoCollection
 * writes the list to an XML file and reads it back. On load, relative file names are resolved
 * against the folder of the settings file, and on save file names are written as they stand.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace melveLia.MedullaClr.MediaClr.Service.SMUtil
{
    public class Video
    {
        public string FileName { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public PrivacyStatus Privacy { get; set; }
    }

    public class VideoCollection : List<Video>
    {
        public void Save(string settingsFileName)
        {
            StreamWriter wr = new StreamWriter(settingsFileName);
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(VideoCollection));
                xmlSerializer.Serialize(wr, this);
            }
            finally { wr.Close(); }
        }

        public static VideoCollection Load(string settingsFileName)
        {
            StreamReader rd = new StreamReader(settingsFileName);
            try
            {
                // Relative names become paths under the settings file's folder, so with
                // clips\list.xml, "a.mp4" becomes clips\a.mp4. Rooted names are left as they are.
                string path = Path.GetDirectoryName(settingsFileName);
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(VideoCollection));
                VideoCollection r = (VideoCollection)xmlSerializer.Deserialize(rd);
                foreach (Video video in r)
                {
                    if (!Path.IsPathRooted(video.FileName))
                    {
                        video.FileName = Path.Combine(path, video.FileName);
                    }
                }
                return r;
            }
            finally { rd.Close(); }
        }
    }
}

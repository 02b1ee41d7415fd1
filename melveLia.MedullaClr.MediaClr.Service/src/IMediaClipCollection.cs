using System;
using System.Collections;
using System.Collections.Generic;

using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.Service
{
    /// <summary>
    /// A typed container of MediaClip that also implements the non-generic IList, so code that
    /// takes only IList can use it as well.
    /// </summary>
    public interface IMediaClipCollection
        : melveLia.pSystemClr.ContainerClr.IContainerCollection<MediaClip>, IList
    {
        /// <summary>
        /// ContainsFileName
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        bool ContainsFileName(string fileName);

        /// <summary>
        /// ContainsOutputFileName
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="plainFileName"></param>
        /// <returns></returns>
        bool ContainsOutputFileName(string fileName , bool plainFileName);

        /// <summary>
        /// ContainsGID
        /// </summary>
        /// <param name="gid"></param>
        /// <returns></returns>
        bool ContainsGID(Guid gid);

        // logic                
        /// <summary>
        /// FindByFileName
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        MediaClip FindByFileName(string fileName);

        /// <summary>
        /// FindByOutputFileName
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        MediaClip FindByOutputFileName(string fileName);

        /// <summary>
        /// FindByGID
        /// </summary>
        /// <param name="gid"></param>
        /// <returns></returns>
        MediaClip FindByGID(Guid gid);

        /// <summary>
        /// Serialize the whole collection.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="info">
        /// optional with additional parameters.
        /// </param>
        void SerializeValue(MedullaSerialization writer , ExportMediaClipCollectionInfo info);

        /// <summary>
        /// Deserialize the whole collection.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="info">
        /// optional with additional parameters.
        /// </param>
        void DeserializeValue(MedullaSerialization reader , ImportMediaClipCollectionInfo info);

        /// <summary>
        /// Works on a ValueSet rather than a MedullaSerialization stream, unlike SerializeValue.
        /// </summary>
        void CollectClips(ValueSet collection);

        /// <summary>
        /// The ValueSet counterpart of DeserializeValue. inf carries the import parameters.
        /// </summary>
        void DeserializeCollection(ValueSet collection , ImportMediaClipCollectionInfo inf);
    }
}

using System;
namespace Tool.Models
{
    /// <summary>
    /// The members that every downloaded object shares.
    /// </summary>
    internal class DbObject : IDbObject
    {
        public int Id { get; set; }
        public Guid Guid { get; set; }
        public string ObjectUrl { get; set; }
        public string TempFilePath { get; set; }
        public string TempFileName { get; set; }
        public int HttpStatusCode { get; set; }
        public string ContentType { get; set; }
        public bool IsDown { get; set; }
        public DateTime CreateDate { get; set; }
        public string FilePath { get; set; }
        public string FileName { get; set; }
        public string Md5Value { get; set; }
        public int Depth { get; set; }
        public string FileExtensionName { get; set; }
        public int FileCustomType { get; set; }
        public string ResUrl { get; set; }
    }

    /// <summary>
    /// Each kind names its Guid after its URL.
    /// </summary>
    internal class ScriptItem : DbObject
    {
        public Guid ScriptUrlGuid { get => Guid; set => Guid = value; }
    }

    internal class PictureItem : DbObject
    {
        public Guid PictureUrlGuid { get => Guid; set => Guid = value; }
    }

    internal class BgImageItem : DbObject
    {
        public Guid BgImgUrlGuid { get => Guid; set => Guid = value; }
    }

    internal class FontItem : DbObject
    {
        public Guid FontUrlGuid { get => Guid; set => Guid = value; }
    }

    internal class FlashItem : DbObject
    {
        public Guid FlashUrlGuid { get => Guid; set => Guid = value; }
    }

    /// <summary>
    /// A file found on a page; the download database lists these directly.
    /// </summary>
    internal class FileItem : DbObject
    {
    }
}

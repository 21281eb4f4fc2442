using System;
namespace Tool.Models
{
    /// <summary>
    /// Gives stored records an integer key.
    /// </summary>
    interface IIdentifiable
    {
        int Id { get; set; }
    }


    /// <summary>
    /// Describes one downloaded object, from its source URL and HTTP result to the saved file.
    /// </summary>
    interface IDbObject : IIdentifiable
    {
        /// <summary>
        /// Guid has only a getter, so implementers set it themselves.
        /// </summary>
        Guid Guid { get; }

        //原始URL
        string ObjectUrl { get; set; }

        string TempFilePath { get; set; }
        string TempFileName { get; set; }

        int HttpStatusCode { get; set; }
        string ContentType { get; set; }
            
        bool IsDown { get; set; }
        DateTime CreateDate { get; set; }

        //下载后的文件
        string FilePath { get; set; }
        string FileName { get; set; }

        //实际文件的 MD5 值。
        string Md5Value { get; set; }
        //当前抓取到同类资源的深度
        int Depth { get; set; }
        string FileExtensionName { get; set; }
        int FileCustomType { get; set; }
        string ResUrl { get; set; }
    }
}

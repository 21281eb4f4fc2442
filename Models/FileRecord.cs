using System;
using System.ComponentModel.DataAnnotations.Schema;
namespace Tool.Models
{
    //存储临时文件的路径
    internal class FileRecord : IIdentifiable
    {
        public int Id { get; set; }

        //url
        public string Url { get; set; }

        //类型
        public string ContentType { get; set; }

        //文件拓展名称
        public string FileExtensionName { get; set; }

        /// <summary>
        /// Holds a number with no enum type, so it is not checked against any range.
        /// </summary>
        public int FileCustomType { get; set; }

        //临时文件名
        public string TempFileName { get; set; }

        //类型枚举值
        public int TypeEnum { get; set; }

        //临时文件夹
        public string TempPathName { get; set; }

        public DateTime CreateDate { get; set; }

        //本地地址
        public string ResUrl { get; set; }
    }
}

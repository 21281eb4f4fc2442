using System;
using System.IO;
using DwrUtility;
using RestSharp;
using Tool.Common;
using Tool.Models;

namespace Tool.Service {
    /// <summary>
    /// 抓取
    /// </summary>
    internal class HttpFetcher {
        /// <summary>
        /// 请求 item 的地址；成功时把内容写入数据目录下的 down 文件夹，并记下状态码、类型、文件与 MD5。
        /// 请求未能发出时抛出异常。
        /// </summary>
        internal static IRestResponse Fetch(IDbObject item, int depth) {
            // A new client is made for each request.
            IRestResponse response = new RestClient(item.ObjectUrl).Execute(new RestRequest(Method.GET));
            // Only a failure to get any response throws. HTTP error statuses return normally and
            // keep their code.
            if (response.ErrorException != null) {
                throw response.ErrorException;
            }
            item.Depth = depth;
            // A 404 stores its code, but no file is written and FileName stays null.
            item.HttpStatusCode = (int)response.StatusCode;
            item.ContentType = response.ContentType;
            if (response.IsSuccessful) {
                item.FilePath = Path.Combine(AppState.A5, "down");
                // The extension comes from the URL path, so "/b.png?x=1" gives ".png". A path
                // without one leaves the name as the bare hash.
                item.FileExtensionName = Path.GetExtension(new Uri(item.ObjectUrl).AbsolutePath);
                // The name is the MD5 of the whole URL, so the same URL overwrites the same file.
                item.FileName = item.ObjectUrl.ToMd5() + item.FileExtensionName;
                Directory.CreateDirectory(item.FilePath);
                File.WriteAllBytes(Path.Combine(item.FilePath, item.FileName), response.RawBytes);
                // This hashes the content, whereas FileName hashes the URL.
                item.Md5Value = EncryptionHelper.Md5(response.RawBytes);
            }
            return response;
        }
    }
}

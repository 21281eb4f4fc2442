using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Tool.Common;
using Tool.DataAccess;
using Tool.Handler;
using Tool.Models;
using Xunit;

namespace Tool.Tests {
    public class DownloadTests : IDisposable {
        readonly HttpListener server = new HttpListener();
        readonly Dictionary<string, byte[]> bodies = new Dictionary<string, byte[]>();
        readonly string site;
        readonly DownloadRepository da = new DownloadRepository();

        public DownloadTests() {
            // A random port lowers the chance of clashing with a listener left from another run.
            // The prefix must end with '/'.
            int port = new Random().Next(20000, 60000);
            site = $"http://127.0.0.1:{port}/";
            server.Prefixes.Add(site);
            server.Start();
            Task.Run(() => {
                while (server.IsListening) {
                    HttpListenerContext context = server.GetContext();
                    // Lookup uses only the path, so query strings are ignored. Unknown paths get a
                    // 404.
                    if (bodies.TryGetValue(context.Request.Url.AbsolutePath, out byte[] body)) {
                        context.Response.ContentType = "application/octet-stream";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                    } else {
                        context.Response.StatusCode = 404;
                    }
                    context.Response.Close();
                }
            });
            // Each body's length is 300 plus the code of the first letter of its name, so "/a.js"
            // gives 397 bytes. Distinct content gives each file a distinct MD5.
            foreach (string name in new[] { "/a.js", "/b.png", "/c.png", "/d.woff", "/e.swf", "/f.zip" }) {
                bodies[name] = Enumerable.Range(0, 300 + name[1]).Select(i => (byte)(i * name[1])).ToArray();
            }
            TestData.Start();
            AppPaths.DownloadMode = DownloadMode.AllSite;
            AppPaths.BgImgInImageMode = false;
            // a.js is stored twice to check that duplicate URLs become one item.
            da.Updates(new List<ScriptSource> { new ScriptSource { ScriptUrl = site + "a.js" }, new ScriptSource { ScriptUrl = site + "a.js" } });
            da.Updates(new List<PictureSource> { new PictureSource { PictureUrl = site + "b.png" } });
            da.Updates(new List<BgImageSource> { new BgImageSource { BgImgUrl = site + "c.png" } });
            da.Updates(new List<FontSource> { new FontSource { FontUrl = site + "d.woff" } });
            da.Updates(new List<FlashSource> { new FlashSource { FlashUrl = site + "e.swf" } });
            da.Updates(new List<FileItem> { new FileItem { ObjectUrl = site + "f.zip" } });
        }

        public void Dispose() => server.Stop();

        List<string> Download() {
            List<string> lines = new List<string>();
            ResourceDownloader.Download(m => lines.Add(m.Msg));
            return lines;
        }

        static void AssertSaved(IDbObject item, byte[] body) {
            Assert.True(item.IsDown);
            Assert.Equal(200, item.HttpStatusCode);
            Assert.Equal("application/octet-stream", item.ContentType);
            Assert.Equal(body, File.ReadAllBytes(Path.Combine(item.FilePath, item.FileName)));
            Assert.Equal(EncryptionHelper.Md5(body), item.Md5Value);
        }

        [Fact]
        public void DownloadFetchesEveryKindAndStoresTheItems() {
            List<string> lines = Download();

            // Six kinds, each with a read line, a start line and one result line, give 18.
            Assert.Equal(18, lines.Count);
            Assert.Contains($"{LinePrefixes.Downloaded}{ResourceNames.Script} [200] 1/1：/a.js", lines);
            Assert.Contains($"{LinePrefixes.Downloaded}{ResourceNames.File} [200] 1/1：/f.zip", lines);
            AssertSaved(da.GetList<ScriptItem>().Single(), bodies["/a.js"]);
            AssertSaved(da.GetList<PictureItem>().Single(), bodies["/b.png"]);
            AssertSaved(da.GetList<BgImageItem>().Single(), bodies["/c.png"]);
            AssertSaved(da.GetList<FontItem>().Single(), bodies["/d.woff"]);
            AssertSaved(da.GetList<FlashItem>().Single(), bodies["/e.swf"]);
            AssertSaved(da.GetList<FileItem>().Single(), bodies["/f.zip"]);

            // f.zip was marked done by the first run, so the second run skips it.
            Assert.DoesNotContain(Download(), p => p.Contains("f.zip"));
        }

        [Fact]
        public void ImageModeFetchesPicturesAndFilesAndBackgroundsOnlyWhenAsked() {
            AppPaths.DownloadMode = DownloadMode.SiteImage;
            // The text after the full-width colon is the path, so this checks which URLs were
            // fetched and in what order.
            Assert.Equal(new[] { "/b.png", "/f.zip" }, Download().Where(p => p.StartsWith(LinePrefixes.Downloaded)).Select(p => p.Split('：')[1]));

            AppPaths.BgImgInImageMode = true;
            // Backgrounds now come first. f.zip is absent because the previous call already marked
            // it done.
            Assert.Equal(new[] { "/c.png", "/b.png" }, Download().Where(p => p.StartsWith(LinePrefixes.Downloaded)).Select(p => p.Split('：')[1]));
        }

        [Fact]
        public void NotFoundAndUnrequestableUrlsAreReportedAndTheRunGoesOn() {
            da.Updates(new List<PictureSource> { new PictureSource { PictureUrl = site + "missing.png" } });
            da.Updates(new List<FileItem> { new FileItem { ObjectUrl = "no-url" }, new FileItem { ObjectUrl = "javascript:void(0)" } });

            List<string> lines = Download();

            // The 404 counts as downloaded, second of two pictures.
            Assert.Contains($"{LinePrefixes.Downloaded}{ResourceNames.Picture} [404] 2/2：/missing.png", lines);
            // "no-url" is not absolute, so it is printed as is. The javascript URI's path is
            // "void(0)".
            Assert.Contains($"{LinePrefixes.Failed}2/3：no-url", lines);
            Assert.Contains($"{LinePrefixes.Failed}3/3：void(0)", lines);
            PictureItem missing = da.GetList<PictureItem>().Single(p => p.HttpStatusCode == 404);
            Assert.True(missing.IsDown);
            // A 404 writes no file.
            Assert.Null(missing.FileName);
            // Items whose request failed are still marked done.
            Assert.All(da.GetList<FileItem>(), p => Assert.True(p.IsDown));
        }
    }
}

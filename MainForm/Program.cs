using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Tool.Handler;
using Tool.Models;

namespace Tool.MainForm
{
    internal static class Program
    {
        /// <summary>
        /// No argument opens the dialog Run; "download" runs the download; "urls LINKS IMGS SCRIPTS"
        /// saves the rules of three UTF-8 text files and lists the stored rules.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            AppStartup.InitializeState();
            if (args.Length == 0)
            {
                Application.EnableVisualStyles();
                Application.Run(new Run());
            }
            else if (args[0] == "download")
            {
                ResourceDownloader.Download(m => Console.WriteLine(m.Msg));
            }
            else if (args[0] == "urls")
            {
                UrlCatalog catalog = new UrlCatalog();
                catalog.SaveUrls(File.ReadAllLines(args[1], Encoding.UTF8), File.ReadAllLines(args[2], Encoding.UTF8), File.ReadAllLines(args[3], Encoding.UTF8));
                foreach (UrlEntry entry in catalog.LoadUrls())
                {
                    Console.WriteLine(entry.Type + " " + entry.Value);
                }
            }
        }
    }
}

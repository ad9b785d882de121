// Stand-in for AutoUpdater.NET: a small working replacement built on Windows Forms, not the vendor's library.
using System;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace AutoUpdaterDotNET
{
    public enum Mode { Normal, Forced, ForcedDownload }

    public static class AutoUpdater
    {
        public static string HttpUserAgent { get; set; }
        public static bool Mandatory { get; set; }
        public static Mode UpdateMode { get; set; }

        /// <summary>
        /// Reads the feed (&lt;item&gt;&lt;version/&gt;&lt;url/&gt;&lt;mandatory/&gt;&lt;/item&gt;) and tells the
        /// user when its version is newer than the calling assembly. Read or parse errors are thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Start(string appCastUrl)
        {
            var installed = Assembly.GetCallingAssembly().GetName().Version;
            string xml;
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                if (!string.IsNullOrEmpty(HttpUserAgent))
                    client.Headers[HttpRequestHeader.UserAgent] = HttpUserAgent;
                // The feed is read on the calling thread, which waits for it, unlike
                // AutoUpdater.NET, whose Start checks in the background by default and returns at
                // once.
                xml = client.DownloadString(appCastUrl);
            }

            var doc = new XmlDocument();
            doc.LoadXml(xml);
            var item = doc.SelectSingleNode("//item") ?? throw new FormatException("Feed has no <item>.");
            var versionText = item.SelectSingleNode("version")?.InnerText.Trim() ?? throw new FormatException("Feed has no <version>.");
            var version = new Version(versionText);
            var url = item.SelectSingleNode("url")?.InnerText.Trim();
            bool.TryParse(item.SelectSingleNode("mandatory")?.InnerText.Trim(), out var feedMandatory);

            if (version <= installed) return;

            var text = $"Versi baru {version} tersedia di {url}.";
            if (Mandatory || feedMandatory || UpdateMode != Mode.Normal)
                text += Environment.NewLine + "Pembaruan ini wajib dipasang.";
            // Only a message box is shown; AutoUpdater.NET shows its update dialog, which can
            // download and start the new version.
            MessageBox.Show(text, "Pembaruan Aplikasi", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}

/*
 * Replacement for the Autoupdater.NET.Official package (namespace AutoUpdaterDotNET), which is not
 * served here; only the members the program calls. Start reads the update XML at the given address
 * (http or file://) off the UI thread: an item element holding version and url. When that version
 * is newer than the entry assembly's, it asks whether to download and opens the url on Yes. A
 * failed download or an unreadable XML is silent.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace AutoUpdaterDotNET
{
    public static class AutoUpdater
    {
        /// <summary>
        /// Caption of the question shown when a newer version is found.
        /// </summary>
        public static string AppTitle;

        /// <summary>
        /// The installed version is the entry assembly's, or the caller's where a host runs it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Start(string url)
        {
            Version installed = (Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly()).GetName().Version;
            new Thread(() =>
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    using (WebClient client = new WebClient())
                    {
                        doc.LoadXml(client.DownloadString(url));
                    }
                    Version version = new Version(doc.SelectSingleNode("//item/version").InnerText.Trim());
                    string download = doc.SelectSingleNode("//item/url").InnerText.Trim();
                    if (version > installed &&
                        MessageBox.Show($"Version {version} is available; you have {installed}. Download it now?", AppTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        Process.Start(download);
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true }.Start();
        }
    }
}

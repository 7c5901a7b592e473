// Stand-in for AutoUpdater.NET: reads the update feed (<item><version/><url/></item>) and tells the caller whether
// its version is newer than the running program's. Only the members that Form1 uses.
using System;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace AutoUpdaterDotNET
{
    public static class AutoUpdater
    {
        public delegate void CheckForUpdateEventHandler(UpdateInfoEventArgs args);
        public static event CheckForUpdateEventHandler CheckForUpdateEvent;
        public static bool ShowRemindLaterButton { get; set; } = true;
        public static bool ShowSkipButton { get; set; } = true;

        // Reads the feed without blocking the window; the event is raised on the caller's thread, with null when the feed could not be read.
        public static void Start(string url)
        {
            SynchronizationContext caller = SynchronizationContext.Current ?? new SynchronizationContext();
            Version installed = (Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly()).GetName().Version;
            Task.Run(() =>
            {
                UpdateInfoEventArgs args = null;
                try
                {
                    using (var web = new WebClient())
                    {
                        XElement item = XDocument.Parse(web.DownloadString(url)).Root;
                        args = new UpdateInfoEventArgs
                        {
                            CurrentVersion = item.Element("version").Value,
                            InstalledVersion = installed
                        };
                        args.IsUpdateAvailable = new Version(args.CurrentVersion) > installed;
                    }
                }
                catch (Exception)
                {
                    args = null;
                }
                caller.Post(state => CheckForUpdateEvent?.Invoke((UpdateInfoEventArgs)state), args);
            });
        }
    }

    public class UpdateInfoEventArgs : EventArgs
    {
        public bool IsUpdateAvailable { get; set; }
        public string CurrentVersion { get; set; }
        public Version InstalledVersion { get; set; }
    }
}

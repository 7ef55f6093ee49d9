/*
 * Reads an XML manifest on an update server to learn whether a newer installer exists, and
 * downloads that installer into a temporary folder. AppUpdater creates one UpdatePoller and one
 * UpdateDownloader, and both read and write its state. CheckForUpdates fills
 * InstallerServerVersion, InstallerCheckSum, WhatsNew and the private installer address, and the
 * downloader then reads them. EndInit starts the poller when AutoStart is set. Each timer tick
 * calls CheckForUpdates, and if the version is newer and DownloadOnDetection is set, the tick
 * stops polling and starts the download. WebClient's events are passed on to callers as
 * OnDownStatusUpdated and OnUpdateComplete.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Xml;

namespace MelviDor.Desktop.AppUpdater
{
    public enum ChangeDetectionModes
    {
        /// <summary>
        /// The update server's manifest (UpdateUrl) names the installer's version, address,
        /// checksum and what is new.
        /// </summary>
        InstallerManifestCheck
    }

    /// <summary>
    /// UpdateSucceeded is true only when the download ended with no error and was not cancelled.
    /// DownloadedLocation is the folder, not the file, so the installer is found inside it by its
    /// file name.
    /// </summary>
    public class UpdateCompleteEventArgs : EventArgs
    {
        public UpdateCompleteEventArgs(bool updateSucceeded, string downloadedLocation)
        {
            UpdateSucceeded = updateSucceeded;
            DownloadedLocation = downloadedLocation;
        }

        public bool UpdateSucceeded { get; private set; }

        /// <summary>
        /// Folder that holds the downloaded installer.
        /// </summary>
        public string DownloadedLocation { get; private set; }
    }

    /// <summary>
    /// Both values come unchanged from WebClient's progress event and are counted in bytes.
    /// TotalDownloadSize is -1 when the server sends no length.
    /// </summary>
    public class DownloadStatusEventArgs : EventArgs
    {
        public DownloadStatusEventArgs(long partiallyDownloadedSize, long totalDownloadSize)
        {
            PartiallyDownloadedSize = partiallyDownloadedSize;
            TotalDownloadSize = totalDownloadSize;
        }

        public long PartiallyDownloadedSize { get; private set; }
        public long TotalDownloadSize { get; private set; }
    }

    /// <summary>
    /// Finds a newer installer of the program on the update server and downloads it. The
    /// manifest at UpdateUrl is XML with the elements InstallerVersion, InstallerUrl,
    /// InstallerCheckSum (SHA-256, hex) and WhatsNew.
    /// </summary>
    public class AppUpdater : Component, ISupportInitialize
    {
        public delegate void UpdateCompleteEventHandler(object sender, UpdateCompleteEventArgs e);
        public delegate void DownStatusUpdatedEventHandler(object sender, DownloadStatusEventArgs e);

        public event UpdateCompleteEventHandler OnUpdateComplete;
        public event DownStatusUpdatedEventHandler OnDownStatusUpdated;

        /// <summary>
        /// Stays null until CheckForUpdates has read a manifest, which is how
        /// UpdateDownloader.Start knows it must read one first. A manifest without InstallerUrl
        /// also leaves it null.
        /// </summary>
        private string _installerUrl;

        /// <summary>
        /// Add is called on the container, so a null container throws here. Poller and Downloader
        /// keep a reference back to this object and read its properties at run time.
        /// </summary>
        public AppUpdater(IContainer container)
        {
            container.Add(this);
            Poller = new UpdatePoller(this);
            Downloader = new UpdateDownloader(this);
        }

        public UpdatePoller Poller { get; private set; }
        public UpdateDownloader Downloader { get; private set; }
        public string UpdateUrl { get; set; }
        public bool AutoFileLoad { get; set; }
        public ChangeDetectionModes ChangeDetectionMode { get; set; }
        public string InstallerCheckSum { get; set; }
        public string InstallerServerVersion { get; set; }
        public string TemporaryDownloadedLocation { get; set; }
        public string WhatsNew { get; private set; }

        /// <summary>
        /// Reads the manifest and tells whether its installer is newer than the running program.
        /// </summary>
        public bool CheckForUpdates()
        {
            XmlDocument manifest = new XmlDocument();
            // DTDs are skipped, so no document type definition or entity named in the manifest is
            // loaded.
            XmlReaderSettings readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
            using (XmlReader reader = XmlReader.Create(UpdateUrl, readerSettings))
            {
                manifest.Load(reader);
            }
            InstallerServerVersion = ManifestValue(manifest, "InstallerVersion");
            InstallerCheckSum = ManifestValue(manifest, "InstallerCheckSum");
            WhatsNew = ManifestValue(manifest, "WhatsNew");
            _installerUrl = ManifestValue(manifest, "InstallerUrl");
            return new Version(InstallerServerVersion) > Assembly.GetExecutingAssembly().GetName().Version;
        }

        private static string ManifestValue(XmlDocument manifest, string name)
        {
            XmlNodeList nodes = manifest.GetElementsByTagName(name);
            return nodes.Count == 0 ? null : nodes[0].InnerText.Trim();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            // Designer code calls EndInit after it has set the properties, so the first poll
            // already sees the final UpdateUrl, PollInterval and DownloadOnDetection.
            if (Poller.AutoStart)
                Poller.Start();
        }

        /// <summary>
        /// Checks the update server every PollInterval milliseconds once started.
        /// </summary>
        public class UpdatePoller
        {
            private readonly AppUpdater _updater;
            private Timer _timer;

            internal UpdatePoller(AppUpdater updater)
            {
                _updater = updater;
                PollInterval = 60000;
            }

            public bool AutoStart { get; set; }
            public bool DownloadOnDetection { get; set; }
            public int PollInterval { get; set; }

            internal void Start()
            {
                // Stopping first means a second Start replaces the timer instead of adding one.
                // Due time 0 runs the first check at once on a thread-pool thread. PollInterval is
                // read only here, so a later change takes effect only at the next Start.
                Stop();
                _timer = new Timer(Poll, null, 0, PollInterval);
            }

            public void Stop()
            {
                if (_timer != null)
                    _timer.Dispose();
                _timer = null;
            }

            private void Poll(object state)
            {
                try
                {
                    if (_updater.CheckForUpdates() && DownloadOnDetection)
                    {
                        // Polling stops before the download so that no later tick reads the
                        // manifest again while the installer is being fetched.
                        Stop();
                        _updater.Downloader.Start();
                    }
                }
                catch (Exception)
                {
                    // The server may be out of reach; the next poll tries again.
                }
            }
        }

        /// <summary>
        /// Downloads the manifest's installer into TemporaryDownloadedLocation (a folder that then
        /// holds only the installer), reporting progress and completion through the events.
        /// </summary>
        public class UpdateDownloader
        {
            private readonly AppUpdater _updater;
            private WebClient _client;

            internal UpdateDownloader(AppUpdater updater)
            {
                _updater = updater;
            }

            public void Start()
            {
                // The result of this check is ignored, so calling Start directly downloads the
                // manifest's installer whatever its version.
                if (_updater._installerUrl == null)
                    _updater.CheckForUpdates();
                if (String.IsNullOrEmpty(_updater.TemporaryDownloadedLocation))
                    _updater.TemporaryDownloadedLocation = Path.Combine(Path.GetTempPath(), "SwitcherProDTUpdate");
                string folder = _updater.TemporaryDownloadedLocation;
                // The folder and everything in it is deleted and then created again, so afterwards
                // it holds only this download.
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
                Directory.CreateDirectory(folder);
                // A null address, which a manifest without InstallerUrl leaves here, makes this
                // throw before any download begins.
                Uri installerUri = new Uri(_updater._installerUrl);
                _client = new WebClient();
                _client.DownloadProgressChanged += delegate(object sender, DownloadProgressChangedEventArgs e)
                {
                    if (_updater.OnDownStatusUpdated != null)
                        _updater.OnDownStatusUpdated(_updater, new DownloadStatusEventArgs(e.BytesReceived, e.TotalBytesToReceive));
                };
                _client.DownloadFileCompleted += delegate(object sender, AsyncCompletedEventArgs e)
                {
                    if (_updater.OnUpdateComplete != null)
                        _updater.OnUpdateComplete(_updater, new UpdateCompleteEventArgs(e.Error == null && !e.Cancelled, folder));
                };
                _client.DownloadFileAsync(installerUri, Path.Combine(folder, Path.GetFileName(installerUri.LocalPath)));
            }

            public void Stop()
            {
                // Cancelling makes DownloadFileCompleted fire with Cancelled set, so
                // OnUpdateComplete reports UpdateSucceeded as false.
                if (_client != null)
                    _client.CancelAsync();
            }
        }
    }
}

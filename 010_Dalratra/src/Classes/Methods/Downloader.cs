// Downloader: the file download component FrmFileDownloader and ImportDesignFromWeb create (its designer builds it as a field):
// TryDownload fetches FileURL into DownloadPath in the background, reporting progress, errors and the end through the events
// whose EventArgs stand in Classes/Methods. Stop cancels a running download. Declared nowhere in the tree.
using System;
using System.Net;

namespace Dalratra.Classes.Methods
{
    public class Downloader : System.ComponentModel.Component
    {
        private WebClient client;

        public string DownloadPath { get; set; }
        public string FileURL { get; set; }
        public string LoginUsername { get; set; }
        public string LoginPassword { get; set; }
        public string ProxyURL { get; set; }

        public event EventHandler<DownloadProgressEventArgs> DownloadProgressChanged;
        public event EventHandler<DownloadErrorEventArgs> DownloadError;
        public event EventHandler<DownloadCompleteEventArgs> DownloadCompleted;

        public void TryDownload()
        {
            Stop();
            client = new WebClient();
            if (!string.IsNullOrEmpty(LoginUsername)) client.Credentials = new NetworkCredential(LoginUsername, LoginPassword);
            if (!string.IsNullOrEmpty(ProxyURL)) client.Proxy = new WebProxy(ProxyURL);
            client.DownloadProgressChanged += (s, e) =>
            {
                if (DownloadProgressChanged != null) DownloadProgressChanged(this, new DownloadProgressEventArgs(e.BytesReceived, e.TotalBytesToReceive, FileURL));
            };
            client.DownloadFileCompleted += (s, e) =>
            {
                if (e.Error != null && !e.Cancelled) OnError(e.Error);
                if (DownloadCompleted != null) DownloadCompleted(this, new DownloadCompleteEventArgs(e.Error == null && !e.Cancelled, e.Cancelled));
            };
            try
            {
                client.DownloadFileAsync(new Uri(FileURL), DownloadPath);
            }
            catch (Exception ex)
            {
                // A bad address or path fails before the download starts: reported as an error, then as an unsuccessful end.
                OnError(ex);
                if (DownloadCompleted != null) DownloadCompleted(this, new DownloadCompleteEventArgs(false, false));
            }
        }

        public void Stop()
        {
            if (client != null && client.IsBusy) client.CancelAsync();
        }

        private void OnError(Exception ex)
        {
            if (DownloadError != null) DownloadError(this, new DownloadErrorEventArgs(ex, ex.Message));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && client != null) client.Dispose();
            base.Dispose(disposing);
        }
    }
}

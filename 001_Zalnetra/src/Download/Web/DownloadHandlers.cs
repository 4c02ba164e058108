namespace Zalnetra.Download.Web
{
    /// <summary>
    /// This delegate handles a download item, telling whether it was aborted.
    /// </summary>
    public delegate void DownloadItemHandler(DownloadItem downloadItem, bool abort);
    /// <summary>
    /// This delegate handles the progress of a download item.
    /// </summary>
    public delegate void DownloadProgressHandler(long bytesRead, long totalBytes, DownloadItem dli, double bitrate, bool updateGUI);
}

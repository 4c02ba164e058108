namespace Zalnetra.Download.Web
{
    /// <summary>
    /// This delegate handles a download item, telling whether it failed.
    /// </summary>
    public delegate void DownloadItemHandler(DownloadItem item, bool failed);
    /// <summary>
    /// This delegate handles the progress of a download item.
    /// </summary>
    public delegate void DownloadProgressHandler(long bytesReceived, long totalLength, DownloadItem item, double speed, bool notify);
}

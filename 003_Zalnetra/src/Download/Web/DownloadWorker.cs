namespace Zalnetra.Download.Web
{
    // Runs one download on its own thread: WebDownloader fetches the file, and the
    // Completed event reports whether it failed, as part 001's DownloadJob does.
    public class DownloadWorker
    {
        private DownloadInfo item;

        public event DownloadAbortHandler Completed;

        public event ProgressCallback Progress;

        public DownloadWorker(DownloadInfo downloadItem)
        {
            item = downloadItem;
        }

        public void Run()
        {
            if (Completed != null && item.GetSourceUrl() != "")
            {
                WebDownloader downloader = new WebDownloader(item);
                downloader.Download(item.GetSourceUrl(), Progress);
                Completed(item, downloader.HasFailed());
            }
        }
    }
}

/*
 * Runs one download on its own thread and turns the worker's progress and completion events into
 * display text on the DownloadInfo. It reports each update to the MainController, and after a
 * successful download it hands the item on for conversion.
 */
using Zalnetra.Core;
using Zalnetra.Download.Web;

namespace Zalnetra.Download.Web
{
    class DownloadSession
    {
        private MainController controller;
        public DownloadSession(MainController zalnetra, DownloadInfo downloadItem)
        {
            controller = zalnetra;
            DownloadWorker downloasSession = new DownloadWorker(downloadItem);
            // Handlers are attached before the thread starts so events from the beginning of Run
            // reach them.
            downloasSession.Completed +=new DownloadAbortHandler(OnDownloadFinished);
            downloasSession.Progress +=new ProgressCallback(OnProgress);
            System.Threading.Thread dt = new System.Threading.Thread(downloasSession.Run);
            dt.SetApartmentState(System.Threading.ApartmentState.STA);
            dt.Start();
        }

        private void OnProgress(long bytesReceived, long totalBytes, DownloadInfo item, double bytesPerSecond, bool refresh)
        {
            // One KB here is 1000 bytes. For example, 2,500,000 of 10,000,000 bytes at 50,000
            // bytes/s gives 2,500.0 KB of 10,000.0 KB at 50.00 KB/s. That is 25%, with 150 seconds
            // left, shown as 00:02:30.
            double dataDownloaded = (double)bytesReceived/1000;
            item.SetDownloaded(dataDownloaded.ToString("#,###,##0.0") + " KB");
            bytesPerSecond /= 1000;
            item.SetTransferRate(bytesPerSecond.ToString("###,##0.00") + " KB/s");
            // A total of -1 means the size is unknown, so percent and time left are skipped.
            if (totalBytes != -1)
            {
                double intFileSize = ((double)totalBytes/1000);
                item.SetSize(intFileSize.ToString("#,###,##0.0") + " KB");
                item.SetStatusMessage("Downloading...");
                int percent = (int)((dataDownloaded / intFileSize) * 100);
                item.SetPercentDone(percent.ToString()+ "%");
                int secLeft = (int)((intFileSize - dataDownloaded) / bytesPerSecond);
                System.TimeSpan t = new System.TimeSpan(0,0,secLeft);
                item.SetTimeRemaining(((int)t.TotalHours).ToString("00") + ":" + t.Minutes.ToString("00") + ":" + t.Seconds.ToString("00"));
            }
            else
            {
                item.SetSize("Unknown");
            }
            // The item is updated on every call, but the controller is told only when refresh is
            // true.
            if (refresh == true)
            {
                controller.ShowDownloadProgress(item);
            }
        }

        // Event Handler
        private void OnDownloadFinished(DownloadInfo item, bool failed)
        {
            // On failure the figures are blanked, the status message is left as it was, and no
            // conversion starts.
            if (failed == false)
            {
                item.SetSize(item.GetDownloaded());
                item.SetStatusMessage("Download Complete");
                item.SetTransferRate("");
                item.SetTimeRemaining("");
                controller.ShowDownloadProgress(item);
                controller.ConvertDownload(item);
            }
            else
            {
                item.SetSize("");
                item.SetDownloaded("");
                item.SetPercentDone("");
                item.SetTransferRate("");
                item.SetTimeRemaining("");
                controller.ShowDownloadProgress(item);
            }
        }      
    }
}

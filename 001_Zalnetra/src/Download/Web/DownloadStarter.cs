/*
 * Starts a download job on a new single-threaded-apartment thread. It turns the job's raw progress
 * and completion callbacks into display text on the DownloadItem and passes each change to the
 * AppController.
 */
using System;
using System.Threading;

using Zalnetra.Download.Web;

namespace Zalnetra.Download.Web
{
	internal class DownloadStarter
	{
		private Zalnetra.Core.AppController controller;

		public DownloadStarter(Zalnetra.Core.AppController appController, Zalnetra.Download.DownloadItem downloadItem)
		{
			controller = appController;
			DownloadJob job = new DownloadJob(downloadItem);
			job.Completed += OnCompleted;
			job.Progress += OnProgress;
			Thread thread = new Thread(job.Run);
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		private void OnProgress(long bytesReceived, long totalLength, Zalnetra.Download.DownloadItem item, double speed, bool notify)
		{
			// Units are 1000 bytes. For example, 2,500,000 bytes received of 10,000,000 at 500,000
			// B/s gives 2,500.0 KB, 500.00 KB/s, 25% and (10000 − 2500) / 500 = 15 s, shown as
			// 00:00:15.
			double downloadedKb = bytesReceived / 1000.0;
			item.SetDownloaded(downloadedKb.ToString("#,###,##0.0") + " KB");
			speed /= 1000.0;
			item.SetSpeed(speed.ToString("###,##0.00") + " KB/s");
			// A total of -1 means the length is unknown, so size, percent and time left cannot be
			// computed.
			if (totalLength != -1)
			{
				double totalKb = totalLength / 1000.0;
				item.SetSize(totalKb.ToString("#,###,##0.0") + " KB");
				item.SetStatus("Downloading...");
				int percent = (int)(downloadedKb / totalKb * 100.0);
				item.SetPercent(percent + "%");
				int secondsLeft = (int)((totalKb - downloadedKb) / speed);
				TimeSpan timeSpan = new TimeSpan(0, 0, secondsLeft);
				// Whole hours come from TotalHours, so 90000 seconds shows as 25:00:00 rather than
				// wrapping at one day.
				item.SetTimeRemaining(((int)timeSpan.TotalHours).ToString("00") + ":" + timeSpan.Minutes.ToString("00") + ":" + timeSpan.Seconds.ToString("00"));
			}
			else
			{
				item.SetSize("Unknown");
			}
			if (notify)
			{
				controller.NotifyUpdated(item);
			}
		}

		private void OnCompleted(Zalnetra.Download.DownloadItem item, bool failed)
		{
			if (!failed)
			{
				item.SetSize(item.GetDownloaded());
				item.SetStatus("Download Complete");
				item.SetSpeed("");
				item.SetTimeRemaining("");
				controller.NotifyUpdated(item);
				controller.AddToItunes(item);
				return;
			}
			// On failure the status is left as it is, so any error text already set on the item
			// stays visible.
			item.SetSize("");
			item.SetDownloaded("");
			item.SetPercent("");
			item.SetSpeed("");
			item.SetTimeRemaining("");
			controller.NotifyUpdated(item);
		}
	}
}

/*
 * Runs one download for an item and reports on it through two events. Progress handlers are handed
 * to the downloader, and Completed handlers receive the item and the downloader's HasFailed
 * result.
 */
using System;
using System.Runtime.CompilerServices;
using Zalnetra.Download.Web;

namespace Zalnetra.Download.Web
{
	public class DownloadJob
	{
		private Zalnetra.Download.DownloadItem item;
		private Zalnetra.Download.Web.DownloadItemHandler completedHandler;
		private Zalnetra.Download.Web.DownloadProgressHandler progressHandler;

		public event Zalnetra.Download.Web.DownloadItemHandler Completed
		{
			// Synchronized makes each accessor lock on this instance, so concurrent subscriptions
			// cannot lose a handler.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				completedHandler = (Zalnetra.Download.Web.DownloadItemHandler)Delegate.Combine(completedHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				completedHandler = (Zalnetra.Download.Web.DownloadItemHandler)Delegate.Remove(completedHandler, value);
			}
		}

		public event Zalnetra.Download.Web.DownloadProgressHandler Progress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				progressHandler = (Zalnetra.Download.Web.DownloadProgressHandler)Delegate.Combine(progressHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				progressHandler = (Zalnetra.Download.Web.DownloadProgressHandler)Delegate.Remove(progressHandler, value);
			}
		}

		public DownloadJob(Zalnetra.Download.DownloadItem downloadItem)
		{
			item = downloadItem;
		}

		public void Run()
		{
			// Does nothing unless Completed has a subscriber and the URL is not empty; the
			// Progress delegate is passed on even when it is null, and Completed fires after
			// StartDownload returns.
			if (completedHandler != null && item.GetUrl() != "")
			{
				HttpDownloader downloader = new HttpDownloader(item);
				downloader.StartDownload(item.GetUrl(), progressHandler);
				completedHandler(item, downloader.HasFailed());
			}
		}
	}
}

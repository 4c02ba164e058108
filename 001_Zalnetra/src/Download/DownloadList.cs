/*
 * Keeps downloads in the order they were added, in an untyped ArrayList; Add creates each item,
 * and callers get or remove items by position.
 */
using System;
using System.Collections;

using Zalnetra.Download;

namespace Zalnetra.Download
{
	internal class DownloadList
	{
		private ArrayList items;

		public DownloadList()
		{
			items = new ArrayList();
		}

		public bool IsEmpty()
		{
			return items.Count <= 0;
		}

		public DownloadItem GetItem(int index)
		{
			return (DownloadItem)items[index];
		}

		/// <summary>
		/// Returns the first position whose item matches on every field through IsSameAs, not by
		/// reference, or -1 when none does.
		/// </summary>
		public int IndexOf(DownloadItem item)
		{
			for (int index = 0; index < items.Count; index++)
			{
				DownloadItem other = (DownloadItem)items[index];
				if (item.IsSameAs(other))
				{
					return index;
				}
			}
			return -1;
		}

		public DownloadItem Add(string url, string destinationFolder, string fileName)
		{
			DownloadItem item = new DownloadItem(url, destinationFolder, fileName);
			items.Add(item);
			return item;
		}

		public void RemoveItem(int index)
		{
			items.RemoveAt(index);
		}
	}
}

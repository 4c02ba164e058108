/*
 * Keeps DownloadInfo entries in insertion order in an untyped ArrayList, found by position or by
 * IsEqualTo.
 */
using System.Collections;
using Zalnetra.Download.Web;

namespace Zalnetra.Download
{
    class DownloadList
    {
        private ArrayList items;
        public DownloadList()
        {
            items = new ArrayList();
        }

        public bool IsEmpty()
        {
            if (items.Count > 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public DownloadInfo GetItem(int index)
        {
            // An index outside 0 to Count-1 makes ArrayList throw ArgumentOutOfRangeException.
            return (DownloadInfo)items[index];
        }

        /// <summary>
        /// Compares with IsEqualTo rather than by reference and returns the first match, or -1.
        /// </summary>
        public int IndexOf(DownloadInfo item)
        {
            for (int i = 0; i < items.Count; i++)
            {
                DownloadInfo f = (DownloadInfo)items[i];
                if (item.IsEqualTo(f) == true)
                {
                    return i;
                }
            }
            return -1;
        }

        public DownloadInfo AddItem(string url, string folder, string fileName)
        {
            // No duplicate check is made, so the same url, folder and file name can be added
            // twice.
            DownloadInfo newDownloadItem = new DownloadInfo(url, folder, fileName);
            items.Add(newDownloadItem);
            return newDownloadItem;
        }

        public void RemoveItem(int index)
        {
            items.RemoveAt(index);
        }
    }
}

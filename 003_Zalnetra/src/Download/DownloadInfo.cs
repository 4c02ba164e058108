/*
 * Holds the state of one file download as plain strings: the source, the destination directory and
 * file name, and the progress text to show. Get and Set pairs read and replace each value without
 * checks, and IsEqualTo compares two records field by field.
 */
namespace Zalnetra.Download
{
    public class DownloadInfo
    {
        private string StrUrl;
        private string StrDestDir;
        private string StrFilename;
        private string StrStatusMessage;
        private string StrSize;
        private string StrDownloaded;
        private string StrPercentDone;
        private string StrTransferRate;
        private string StrTimeRemaining;

        /// <summary>
        /// Only the source, directory and file name come from the caller. The progress fields start
        /// empty and the status starts as "Connecting...". Size, percent, rate and time are kept as
        /// display text, not numbers.
        /// </summary>
        public DownloadInfo(string url, string destdir, string filename)
        {
            this.StrUrl = url;
            this.StrDestDir = destdir;
            this.StrFilename = filename;
            this.StrSize = "";
            this.StrDownloaded = "";
            this.StrStatusMessage = "Connecting...";
            this.StrPercentDone = "";
            this.StrTransferRate = "";
            this.StrTimeRemaining = "";

        }

        public string GetSourceUrl()
        {
            return StrUrl;
        }
        public string GetDestinationDirectory()
        {
            return StrDestDir;
        }
        public string GetFileName()
        {
            return StrFilename;
        }
        public string GetStatusMessage()
        {
            return StrStatusMessage;
        }
        public string GetSize()
        {
            return StrSize;
        }
        public string GetDownloaded()
        {
            return StrDownloaded;
        }
        public string GetPercentDone()
        {
            return StrPercentDone;
        }
        public string GetTransferRate()
        {
            return StrTransferRate;
        }
        public string GetTimeRemaining()
        {
            return StrTimeRemaining;
        }

        public void SetSourceUrl(string s) { StrUrl = s; }
        public void SetDestinationDirectory(string s) { StrDestDir = s; }
        public void SetFileName(string s) { StrFilename = s; }
        public void SetStatusMessage(string s) { StrStatusMessage = s; }
        public void SetSize(string s) { StrSize = s; }
        public void SetDownloaded(string s) { StrDownloaded = s; }
        public void SetPercentDone(string s) { StrPercentDone = s; }
        public void SetTransferRate(string s) { StrTransferRate = s; }
        public void SetTimeRemaining(string s) { StrTimeRemaining = s; }

        /// <summary>
        /// All nine fields are compared with string ==, which is ordinal and treats two nulls as
        /// equal, and the check stops at the first difference. Status and progress text are
        /// included, so two records for the same URL and file are no longer equal once their
        /// progress differs. A null argument throws NullReferenceException at the first field
        /// access.
        /// </summary>
        public bool IsEqualTo(DownloadInfo di)
        {
            if (StrUrl != di.StrUrl)
            {
                return false;
            }
            if (StrDestDir != di.StrDestDir)
            {
                return false;
            }
            if (StrFilename != di.StrFilename)
            {
                return false;
            }
            if (StrStatusMessage != di.StrStatusMessage)
            {
                return false;
            }
            if (StrSize != di.StrSize)
            {
                return false;
            }
            if (StrDownloaded != di.StrDownloaded)
            {
                return false;
            }
            if (StrPercentDone != di.StrPercentDone)
            {
                return false;
            }
            if (StrTransferRate != di.StrTransferRate)
            {
                return false;
            }
            if (StrTimeRemaining != di.StrTimeRemaining)
            {
                return false;
            }
            return true;
        }
    }
}

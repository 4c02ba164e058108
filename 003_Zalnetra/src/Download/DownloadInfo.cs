namespace Zalnetra.Download
{
    public class DownloadInfo
    {
        private string StrUrl;
        private string StrDestDir;
        private string StrFilename;
        private string StrStatusMessage;
        private string StrTimeRemaining;
        private string StrTransferRate;
        private string StrPercentDone;
        private string StrDownloaded;
        private string m_git;

        public DownloadInfo(string url, string destdir, string filename)
        {
            this.StrUrl = url;
            this.StrDestDir = destdir;
            this.StrFilename = filename;
            this.StrTimeRemaining = "";
            this.StrTransferRate = "";
            this.StrStatusMessage = "Connecting...";
            this.StrPercentDone = "";
            this.StrDownloaded = "";
            this.m_git = "";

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
        public string GetProgressText()
        {
            return StrTimeRemaining;
        }
        public string GetErrorMessage()
        {
            return StrTransferRate;
        }
        public string GetOutputPath()
        {
            return StrPercentDone;
        }
        public string GetElapsedTime()
        {
            return StrDownloaded;
        }
        public string GetLogText()
        {
            return m_git;
        }

        public void SetSourceUrl(string s) { StrUrl = s; }
        public void SetDestinationDirectory(string s) { StrDestDir = s; }
        public void SetFileName(string s) { StrFilename = s; }
        public void SetStatusMessage(string s) { StrStatusMessage = s; }
        public void SetProgressText(string s) { StrTimeRemaining = s; }
        public void SetErrorMessage(string s) { StrTransferRate = s; }
        public void SetOutputPath(string s) { StrPercentDone = s; }
        public void SetElapsedTime(string s) { StrDownloaded = s; }
        public void SetLogText(string s) { m_git = s; }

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
            if (StrTimeRemaining != di.StrTimeRemaining)
            {
                return false;
            }
            if (StrTransferRate != di.StrTransferRate)
            {
                return false;
            }
            if (StrPercentDone != di.StrPercentDone)
            {
                return false;
            }
            if (StrDownloaded != di.StrDownloaded)
            {
                return false;
            }
            if (m_git != di.m_git)
            {
                return false;
            }
            return true;
        }
    }
}

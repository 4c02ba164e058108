using System;


namespace Zalnetra.Conversion.Video
{
    /// <summary>
    /// Initial encoder approach -- Sessions are each separate encoding/converting flows
    /// </summary>        
    class ConversionSession
    {
        private Core.ConversionController ZalnetraGUI;
        private Core.MainController Zalnetra;
        private ConversionJob QueueItem;
        private ConversionSettings Profile;
        private ShellProcess.ConversionProcess SingleShellProcess;

        private EncoderFlow VideoFormat;
        private string Pass = "1";
        private bool IsUserStopEncoding = false;

        public ConversionSession(Core.ConversionController zalnetraGUI, Core.MainController zalnetra, ConversionJob queueItem)
        {
            ZalnetraGUI = zalnetraGUI;
            Zalnetra = zalnetra;
            QueueItem = queueItem;
            IsUserStopEncoding = false;

            if (QueueItem == null)
                return;

            Profile = zalnetra.GetProfile(QueueItem.GetDevice(), QueueItem.GetProfile());
            if (Profile == null)
                return;            

            VideoFormat = EncoderFlows.EncoderFlowFactory.getVideoFormat(Profile.GetEncoderFlow(), this);
            if (VideoFormat == null)
                return;

            SingleShellProcess = new ShellProcess.ConversionProcess(this);            
        }

        public Core.ConversionController getZalnetraGUI()
        {
            return ZalnetraGUI;
        }
        public void setDownloadFolder(String status)
        {
            ZalnetraGUI.AppendLog(status);
        }
        public void addDownloadUrl(string word)
        {
            ZalnetraGUI.AppendLogLine(word);
        } 
        public void removeDownload(String inputfile)
        {
            ZalnetraGUI.AppendBoldLog(inputfile);
        }
        public void clearDownload(string inputfile)
        {
            ZalnetraGUI.AppendErrorLog(inputfile);
        }
        public void setDetails(string progress, string size, string time, string fps)
        {
            ZalnetraGUI.ShowMessage(progress, size, time, fps);
        }

        public string getExecutable(int state)
        {
            return VideoFormat.getExecutable(state);
        }
        public string getExecutableArguements(int state)
        {
            return VideoFormat.getExecutableArguements(state);
        }
               
        public void startNextConversion()
        {
            Zalnetra.StartNextConversion();
        }
        public bool hasPendingConversion()
        {
            return Zalnetra.HasPendingConversion();
        }
        public bool isViewReady()
        {
            return Zalnetra.IsViewReady();
        }
        public string getOutputFolder()
        {
            return Zalnetra.GetOutputFolder();
        }
        public string getEncoderPath()
        {
            return Zalnetra.GetEncoderPath();
        }

        public ConversionSettings getProfile()
        {
            return Profile;
        }

        public ConversionJob getQueueItem()
        {
            return QueueItem;
        }

        public void ParseConsoleLine(int state, string filename, string line)
        {
            VideoFormat.ParseConsoleLine(state, filename, line);
        }

        public bool isAutoDetectEnabled()
        {
            return Zalnetra.IsAutoDetectEnabled();
        }
        public double getRefreshInterval()
        {
            return Zalnetra.GetRefreshInterval();
        }
        public string incrementCounter()
        {
            return Zalnetra.IncrementCounter();
        }
        public int ChangeState(int state)
        {
            return VideoFormat.ChangeState(state);
        }
        public void advanceQueue(int result)
        {
            SingleShellProcess.AdvanceQueue(result);
        }
        public void StopProcessing()
        {
            IsUserStopEncoding = true;
            SingleShellProcess.CancelConversion();
        }
        public void CanceledEncoding()
        {
            VideoFormat.CanceledEncoding();
        }
        public void FinishedEncoding()
        {
            VideoFormat.FinishedEncoding();
        }

        public void setPass(string pass)
        {
            Pass = pass;
        }
        public bool ClosingWindowsEnabled()
        {
            return Zalnetra.IsShutdownEnabled();
        }

        public void sendInput(string input)
        {
            SingleShellProcess.SendInput(input);
        }

        public string getSelectedFolder()
        {
            return ZalnetraGUI.GetStartupPath();
        }
        public string getSelectedPath()
        {
            return ZalnetraGUI.GetVersion();
        }
        public string getSelectedName()
        {
            return ZalnetraGUI.GetSelectedDevice();
        }

        public void clearProgress()
        {
            ZalnetraGUI.ClearProgress();
        }
        public void resetDisplay()
        {
            ZalnetraGUI.ResetDisplay();
        }
        public void setStatusText(string text)
        {
            ZalnetraGUI.SetStatusText(text);
        }
        public void setProgress(int progress)
        {
            ZalnetraGUI.SetProgress(progress);
        }
        public void setOutputPath(string text)
        {
            ZalnetraGUI.SetOutputFilePath(text);
        }
        public void setOutputName(string text)
        {
            ZalnetraGUI.SetOutputName(text);
        }
        public void setErrorText(string text)
        {
            ZalnetraGUI.SetErrorText(text);
        }
        public void setSpeedText(string text)
        {
            if (IsUserStopEncoding)
                return;

            ZalnetraGUI.SetSpeedText(text);
        }
        public void setTimeText(string text)
        {
            ZalnetraGUI.SetTimeText(text);
        }
        public void setSizeText(string text)
        {
            ZalnetraGUI.SetSizeText(text);
        }
        public void setBitrateText(string text)
        {
            ZalnetraGUI.SetBitrateText(text);
        }
        public void setDurationText(string text)
        {
            ZalnetraGUI.SetEncodeDurationText(text);
        }
        public void setSourcePath(string text)
        {
            ZalnetraGUI.SetSourcePath(text);
        }
        public void showMessage(string text)
        {
            ZalnetraGUI.SetNotifyText(text);
        }
    }
}

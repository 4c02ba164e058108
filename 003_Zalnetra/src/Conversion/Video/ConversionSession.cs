/*
 * Ties one queued conversion job to the main controller, the GUI controller, an encoder flow and a
 * shell process, and is the single object those pieces call back into. The constructor turns the
 * job's device and profile into settings, asks the flow factory for the flow those settings name,
 * passing itself, and then creates the shell process, also passing itself. After that, process
 * control goes to the shell process, and per-state executable, argument and console-parsing calls
 * go to the flow. Status, progress and log calls go to the GUI controller. A user stop sets a flag
 * that from then on suppresses speed updates.
 */
using System;


namespace Zalnetra.Conversion.Video
{
    /// <summary>
    /// Initial encoder approach -- Sessions are each separate encoding/converting flows
    /// </summary>        
    class ConversionSession
    {
        /// <summary>
        /// Receives all log, status and progress calls; it is assigned before any null check, so
        /// the GUI wrappers work even if setup stops early.
        /// </summary>
        private Core.ConversionController ZalnetraGUI;
        /// <summary>
        /// Supplies profiles, folders, queue control and global options such as shutdown, firmware
        /// and video numbering.
        /// </summary>
        private Core.MainController Zalnetra;
        private ConversionJob QueueItem;
        private ConversionSettings Profile;
        private ShellProcess.ConversionProcess SingleShellProcess;

        /// <summary>
        /// Flow chosen from the profile's encoder-flow setting; it answers every per-state
        /// executable, argument, state-change and parse call.
        /// </summary>
        private EncoderFlow VideoFormat;
        private string Pass = "1";
        /// <summary>
        /// Set by StopProcessing and reset only in the constructor, so once a session is stopped
        /// its speed display stays frozen for the rest of its life.
        /// </summary>
        private bool IsUserStopEncoding = false;

        public ConversionSession(Core.ConversionController zalnetraGUI, Core.MainController zalnetra, ConversionJob queueItem)
        {
            ZalnetraGUI = zalnetraGUI;
            Zalnetra = zalnetra;
            QueueItem = queueItem;
            IsUserStopEncoding = false;

            // Each guard leaves the remaining fields null, so a session built from a missing job,
            // unknown profile or unrecognised flow has no flow or shell process; only the GUI and
            // main-controller wrappers may be used on it.
            if (QueueItem == null)
                return;

            Profile = zalnetra.GetProfile(QueueItem.GetDevice(), QueueItem.GetProfile());
            if (Profile == null)
                return;            

            // Passing this session lets the flow reach the GUI, the controller and the startup
            // path through the wrappers below.
            VideoFormat = EncoderFlows.EncoderFlowFactory.getVideoFormat(Profile.GetEncoderFlow(), this);
            if (VideoFormat == null)
                return;

            // Created last, so a shell process exists only when both a profile and a flow were
            // found.
            SingleShellProcess = new ShellProcess.ConversionProcess(this);            
        }

        public Core.ConversionController getZalnetraGUI()
        {
            return ZalnetraGUI;
        }
        public void appendLog(String status)
        {
            ZalnetraGUI.AppendLog(status);
        }
        public void appendLogLine(string word)
        {
            ZalnetraGUI.AppendLogLine(word);
        } 
        public void appendBoldLog(String inputfile)
        {
            ZalnetraGUI.AppendBoldLog(inputfile);
        }
        public void appendErrorLog(string inputfile)
        {
            ZalnetraGUI.AppendErrorLog(inputfile);
        }
        public void showMessage(string title, string text, string button, string icon)
        {
            ZalnetraGUI.ShowMessage(title, text, button, icon);
        }

        /// <summary>
        /// State numbers are the flow's own; the session hands them through unchanged and adds no
        /// checks.
        /// </summary>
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
        public string getDeviceFolder()
        {
            return Zalnetra.GetDeviceFolder();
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

        public bool getAutoItunesAdd()
        {
            return Zalnetra.GetAutoItunesAdd();
        }
        public double getFirmware()
        {
            return Zalnetra.GetFirmware();
        }
        public string incrementVideoNumber()
        {
            return Zalnetra.IncrementVideoNumber();
        }
        /// <summary>
        /// Returns whatever the flow decides; for the generic one-pass flow a negative result means
        /// stay in the current state and zero means finished.
        /// </summary>
        public int ChangeState(int state)
        {
            return VideoFormat.ChangeState(state);
        }
        public void advanceQueue(int result)
        {
            SingleShellProcess.AdvanceQueue(result);
        }
        /// <summary>
        /// The flag is set before cancelling so that any speed update arriving during or after the
        /// cancellation is dropped by setSpeedText.
        /// </summary>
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
        public bool isShutdownEnabled()
        {
            return Zalnetra.IsShutdownEnabled();
        }

        public void sendInput(string input)
        {
            SingleShellProcess.SendInput(input);
        }

        public string getStartupPath()
        {
            return ZalnetraGUI.GetStartupPath();
        }
        public string getVersion()
        {
            return ZalnetraGUI.GetVersion();
        }
        public string getSelectedDevice()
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
        public void setOutputFilePath(string text)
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
        /// <summary>
        /// Only this setter checks the stop flag; status, time, size, bitrate and other texts still
        /// update after a stop.
        /// </summary>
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
        public void setEncodeDurationText(string text)
        {
            ZalnetraGUI.SetEncodeDurationText(text);
        }
        public void setSourcePath(string text)
        {
            ZalnetraGUI.SetSourcePath(text);
        }
        public void setNotifyText(string text)
        {
            ZalnetraGUI.SetNotifyText(text);
        }
    }
}

namespace Zalnetra.Settings
{
    #region Application Settings

    public class SettingsRoot
    {
        private GuiSettings generalSettings;
        private DeviceSettings deviceSettings;

        #region Constructors & Other Methods

        public SettingsRoot(  int windowTop, int windowLeft, 
                                int windowWidth, int windowHeight, int columnTitle, 
                                bool progressDetails,
                                string videoFileSteps, string videoFileMode,
                                bool hideToSystemTray, 
                                string processPriority, string outputFolder, string deviceFolder, 
                                bool autoItunesAdd,
                                bool autoQActive, string autoQFolder, int autoQDelay,
                                string downloadFolder, bool downloadAutoConvert,
                                string firmware, int videoNumber)
        {
            generalSettings = new GuiSettings();
            generalSettings.GetWindowBounds().SetTop(windowTop);
            generalSettings.GetWindowBounds().SetLeft(windowLeft);
            generalSettings.GetWindowBounds().SetWidth(windowWidth);
            generalSettings.GetWindowBounds().SetHeight(windowHeight);

            generalSettings.GetColumnLayout().SetTitle(columnTitle);

            generalSettings.GetVideo().GetProgress().SetShowDetails(progressDetails);
            generalSettings.GetVideo().GetVideoFiles().SetSteps(videoFileSteps);
            generalSettings.GetVideo().GetVideoFiles().SetMode(videoFileMode);

            generalSettings.GetTray().SetHideToTray(hideToSystemTray);

            deviceSettings = new DeviceSettings();
            deviceSettings.GetOutput().SetPriority(processPriority);
            deviceSettings.GetOutput().SetOutputFolder(outputFolder);
            deviceSettings.GetOutput().SetDeviceFolder(deviceFolder);
            deviceSettings.GetOutput().SetAutoItunesAdd(autoItunesAdd);

            deviceSettings.GetAutoQueue().SetActive(autoQActive);
            deviceSettings.GetAutoQueue().SetFolder(autoQFolder);
            deviceSettings.GetAutoQueue().SetDelay(autoQDelay);

            deviceSettings.GetDownload().SetFolder(downloadFolder);
            deviceSettings.GetDownload().SetAutoConvert(downloadAutoConvert);

            deviceSettings.GetFirmware().SetFirmware(firmware);
            deviceSettings.GetFirmware().SetVideoNumber(videoNumber);
        }

        public GuiSettings GetGuiSettings()
        {
            return generalSettings;
        }

        public DeviceSettings GetDeviceSettings()
        {
            return deviceSettings;
        }

        #endregion
    }

    public class GuiSettings
    {
        private WindowBounds windowSettings;
        private ColumnLayout columnLayout;
        private VideoSettings videoSettings;
        private TraySettings traySettings;

        public GuiSettings()
        {
            windowSettings = new WindowBounds();
            columnLayout = new ColumnLayout();
            videoSettings = new VideoSettings();
            traySettings = new TraySettings();
        }

        public WindowBounds GetWindowBounds()
        {
            return windowSettings;
        }

        public ColumnLayout GetColumnLayout()
        {
            return columnLayout;
        }

        public VideoSettings GetVideo()
        {
            return videoSettings;
        }

        public TraySettings GetTray()
        {
            return traySettings;
        }
    }

    public class WindowBounds
    {
        private int windowTop;
        private int windowLeft;
        private int windowWidth;
        private int windowHeight;

        public int GetTop()
        {
            return windowTop;
        }

        public int GetLeft()
        {
            return windowLeft;
        }

        public int GetWidth()
        {
            return windowWidth;
        }

        public int GetHeight()
        {
            return windowHeight;
        }

        public void SetTop(int value)
        {
            this.windowTop = value;
        }

        public void SetLeft(int value)
        {
            this.windowLeft = value;
        }

        public void SetWidth(int value)
        {
            this.windowWidth = value;
        }

        public void SetHeight(int value)
        {
            this.windowHeight = value;
        }
    }

    public class ColumnLayout
    {
        private int columnTitle;

        public int GetTitle()
        {
            return this.columnTitle;
        }

        public void SetTitle(int value)
        {
            this.columnTitle = value;
        }
    }

    public class VideoSettings
    {
        private ProgressSettings progressSettings;
        private VideoFileSettings videoFileSettings;

        public VideoSettings()
        {
            progressSettings = new ProgressSettings();
            videoFileSettings = new VideoFileSettings();
        }

        public ProgressSettings GetProgress()
        {
            return progressSettings;
        }

        public VideoFileSettings GetVideoFiles()
        {
            return videoFileSettings;
        }
    }

    public class ProgressSettings
    {
        private bool detailsStatus;

        public bool GetShowDetails()
        {
            return detailsStatus;
        }

        public void SetShowDetails(bool value)
        {
            this.detailsStatus = value;
        }

    }

    public class VideoFileSettings
    {
        private string fileString;
        private string fileMode;

        public string GetSteps()
        {
            return fileString;
        }

        public string GetMode()
        {
            return fileMode;
        }

        public void SetSteps(string value)
        {
            this.fileString = value;
        }

        public void SetMode(string value)
        {
            this.fileMode = value;
        }
    }

    public class TraySettings
    {
        private bool hideToSystemTray;

        public bool GetHideToTray()
        {
            return this.hideToSystemTray;
        }

        public void SetHideToTray(bool value)
        {
            this.hideToSystemTray = value;
        }
    }

    #endregion

    #region Device

    public class DeviceSettings
    {
        private OutputSettings outputSettings;
        private AutoQueueSettings autoQueueSettings;
        private DownloadSettings downloadSettings;
        private FirmwareSettings firmwareSettings;

        public DeviceSettings()
        {
            outputSettings = new OutputSettings();
            autoQueueSettings = new AutoQueueSettings();
            downloadSettings = new DownloadSettings();
            firmwareSettings = new FirmwareSettings();
        }

        public OutputSettings GetOutput()
        {
            return outputSettings;
        }

        public AutoQueueSettings GetAutoQueue()
        {
            return autoQueueSettings;
        }

        public DownloadSettings GetDownload()
        {
            return downloadSettings;
        }

        public FirmwareSettings GetFirmware()
        {
            return firmwareSettings;
        }
    }

    public class OutputSettings
    {
        private string processPriority;
        private string outputFolder;
        private string deviceFolder;
        private bool autoItunesAdd;

        public string GetPriority()
        {
            return this.processPriority;
        }

        public string GetOutputFolder()
        {
            return this.outputFolder;
        }

        public string GetDeviceFolder()
        {
            return this.deviceFolder;
        }

        public bool GetAutoItunesAdd()
        {
            return this.autoItunesAdd;
        }

        public void SetPriority(string value)
        {
            this.processPriority = value;
        }

        public void SetOutputFolder(string value)
        {
            this.outputFolder = value;
        }

        public void SetDeviceFolder(string value)
        {
            this.deviceFolder = value;
        }

        public void SetAutoItunesAdd(bool value)
        {
            this.autoItunesAdd = value;
        }
    }

    public class AutoQueueSettings
    {
        private bool autoQueueStatus;
        private string autoQueueFolder;
        private int autoQueueDelay;

        public bool GetActive()
        {
            return this.autoQueueStatus;
        }

        public string GetFolder()
        {
            return this.autoQueueFolder;
        }

        public int GetDelay()
        {
            return this.autoQueueDelay;
        }

        public void SetActive(bool value)
        {
            this.autoQueueStatus = value;
        }

        public void SetFolder(string value)
        {
            this.autoQueueFolder = value;
        }

        public void SetDelay(int value)
        {
            this.autoQueueDelay = value;
        }
    }

    public class DownloadSettings
    {
        private string downloadFolder;
        private bool downloadAutoConvert;

        public string GetFolder()
        {
            return downloadFolder;
        }

        public bool GetAutoConvert()
        {
            return downloadAutoConvert;
        }

        public void SetFolder(string value)
        {
            this.downloadFolder = value;
        }

        public void SetAutoConvert(bool value)
        {
            this.downloadAutoConvert = value;
        }
    }

    public class FirmwareSettings
    {
        private string firmware;
        private int videoNumber;

        public string GetFirmware()
        {
            return firmware;
        }

        public int GetVideoNumber()
        {
            return videoNumber;
        }

        public void SetFirmware(string value)
        {
            this.firmware = value;
        }

        public void SetVideoNumber(int value)
        {
            this.videoNumber = value;
        }
    }

    #endregion
}

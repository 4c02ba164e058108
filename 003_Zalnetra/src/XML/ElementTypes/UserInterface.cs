/*
 * Defines the XML shape of saved settings as two trees of serializable element classes:
 * UserInterface gathers window, column, conversion display and tray values from the GUI side of a
 * SettingsRoot, and Converter gathers output, auto-queue, download and firmware values from its
 * device side. Each class has an empty constructor, which XmlSerializer needs to rebuild objects
 * when reading, and a constructor that copies current values out of the store through getter
 * chains. The copies are taken once at construction, so later changes to the store show up only
 * when a new tree is built.
 */
using System;
using System.Xml.Serialization;
using Zalnetra.Core;
using Zalnetra.Settings;

namespace Zalnetra.XML.ElementTypes
{
    public class UserInterface
    {
        /// <summary>
        /// XmlElement fixes the tag name, so a field can be renamed without breaking saved files as
        /// long as this attribute keeps the same name; a missing element on reading leaves the
        /// field null.
        /// </summary>
        [XmlElement("WindowState")]
        public WindowState windowState;
        [XmlElement("ColumnWidths")]
        public ColumnWidths columnWidths;
        [XmlElement("Convert")]
        public Convert convert;
        [XmlElement("General")]
        public General general;

        public UserInterface()
        {            
        }     
        /// <summary>
        /// Builds the whole GUI subtree at once; the store must be non-null, because each child
        /// constructor calls through it immediately.
        /// </summary>
        public UserInterface(SettingsRoot store)
        {            
		        windowState = new WindowState(store);
		        columnWidths = new ColumnWidths(store);
		        convert = new Convert(store);
        		general = new General(store);
        }
	}
   public class WindowState
    {
        [XmlElement("Top")]
        public int Top;
        [XmlElement("Left")]
        public int Left;
        [XmlElement("Width")]
        public int Width;
        [XmlElement("Height")]
        public int Height;

        public WindowState()
        {            
        }
        public WindowState(SettingsRoot store)
        {            
            // Four separate getter chains read the bounds; each field is an int copy, so the saved
            // bounds are whatever the store held at this moment.
            Top = store.GetGuiSettings().GetWindowBounds().GetTop();
            Left = store.GetGuiSettings().GetWindowBounds().GetLeft();
            Width = store.GetGuiSettings().GetWindowBounds().GetWidth();
            Height = store.GetGuiSettings().GetWindowBounds().GetHeight();
        }
    }
    public class ColumnWidths
    {
        [XmlElement("Title")]
        public int Title;

        public ColumnWidths()
        {            
        }
        public ColumnWidths(SettingsRoot store)
        {            
		        Title = store.GetGuiSettings().GetColumnLayout().GetTitle();
		}
    }

	/// <summary>
	/// Inside this namespace the name Convert resolves to this class rather than System.Convert, so
	/// code here that needs the framework conversion helpers must write System.Convert.
	/// </summary>
	public class Convert
    {
		[XmlElement("Progress")]
        public Progress progress;
		[XmlElement("VideoFile")]
        public VideoFile videoFile;

        public Convert()
        {            
        }
        public Convert(SettingsRoot store)
        {            
			progress = new Progress(store);
	        videoFile = new VideoFile(store);
        }
    }
    public class Progress
    {
		/// <summary>
		/// XmlSerializer writes this as true or false; if the element is absent when reading, the
		/// field stays false.
		/// </summary>
		[XmlElement("Details")]
        public bool Details;

        public Progress()
        {            
        }
        public Progress(SettingsRoot store)
        {            
	        Details = store.GetGuiSettings().GetVideo().GetProgress().GetShowDetails();
        }
    }	
    public class VideoFile
    {
        /// <summary>
        /// Strings are stored as the store returns them; a null value is left out of the XML and
        /// reads back as null.
        /// </summary>
        [XmlElement("Steps")]
       	public string Steps;
        [XmlElement("Mode")]
       	public string Mode;

        public VideoFile()
        {            
        }
        public VideoFile(SettingsRoot store)
        {            
	        Steps = store.GetGuiSettings().GetVideo().GetVideoFiles().GetSteps();
	        Mode = store.GetGuiSettings().GetVideo().GetVideoFiles().GetMode();
        }
    }
    public class General
    {
        [XmlElement("HideToSystemTray")]
      	public bool HideToSystemTray;

        public General()
        {            
        }

        public General(SettingsRoot store)
        {            
	        HideToSystemTray = store.GetGuiSettings().GetTray().GetHideToTray();
        }
    }

    /// <summary>
    /// Second root, filled from the device side of the store instead of the GUI side; like
    /// UserInterface, its copying constructor needs a non-null store.
    /// </summary>
    public class Converter
    {
		[XmlElement("Defaults")]
        public Defaults defaults;
		[XmlElement("Automation")]
        public Automation automation;
		[XmlElement("Download")]
        public Download download;
		[XmlElement("PSP")]
        public PSP psp;

        public Converter()
        {            
        }
        public Converter(SettingsRoot store)
        {            
			defaults = new Defaults(store);
			automation = new Automation(store);
	        download = new Download(store);
	        psp = new PSP(store);
        }
    }
    public class Defaults
    {
        [XmlElement("ProcessPriority")]
      	public string ProcessPriority;
        [XmlElement("OutputFolder")]
       	public string OutputFolder;
        [XmlElement("DeviceFolder")]
      	public string DeviceFolder;
        [XmlElement("AutoItunesAdd")]
      	public bool AutoItunesAdd;

        public Defaults()
        {   
        }
        public Defaults(SettingsRoot store)
        {   
	        ProcessPriority = store.GetDeviceSettings().GetOutput().GetPriority();
	        OutputFolder = store.GetDeviceSettings().GetOutput().GetOutputFolder();
	        DeviceFolder = store.GetDeviceSettings().GetOutput().GetDeviceFolder();
	        AutoItunesAdd = store.GetDeviceSettings().GetOutput().GetAutoItunesAdd();
        }
    }	
    public class Automation
    {
        [XmlElement("QueueFileActive")]
        public bool QueueFileActive;
        [XmlElement("QueueFileFolder")]
        public string QueueFileFolder;
        /// <summary>
        /// Copied as an int with no range check; its units and valid range are set by the
        /// auto-queue settings, not by this class.
        /// </summary>
        [XmlElement("QueueFileDelay")]
        public int QueueFileDelay;

        public Automation()
        {
        }
        public Automation(SettingsRoot store)
        {
            QueueFileActive = store.GetDeviceSettings().GetAutoQueue().GetActive();
            QueueFileFolder = store.GetDeviceSettings().GetAutoQueue().GetFolder();
            QueueFileDelay = store.GetDeviceSettings().GetAutoQueue().GetDelay();
        }
    }
    public class Download
    {
        [XmlElement("Folder")]
       	public string Folder;
        [XmlElement("AutoConvert")]
      	public bool AutoConvert;

        public Download()
        {      
        }
        public Download(SettingsRoot store)
        {      
	        Folder = store.GetDeviceSettings().GetDownload().GetFolder();
	        AutoConvert = store.GetDeviceSettings().GetDownload().GetAutoConvert();
        }
    }		
    public class PSP
    {
        /// <summary>
        /// Firmware is kept as text here, while DeviceProfile methods take firmware as a double, so
        /// handing it to them needs a parse first.
        /// </summary>
        [XmlElement("Firmware")]
       	public string Firmware;
        [XmlElement("VideoNumber")]
        public int VideoNumber;

        public PSP()
        {      
        }
        public PSP(SettingsRoot store)
        {      
	        Firmware = store.GetDeviceSettings().GetFirmware().GetFirmware();
	        VideoNumber = store.GetDeviceSettings().GetFirmware().GetVideoNumber();
        }
    }
}

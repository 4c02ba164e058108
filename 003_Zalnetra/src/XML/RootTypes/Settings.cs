/*
 * Maps the application's settings onto an XML document with a UserInterface section and a
 * Converter section. The constructor that takes a SettingsRoot builds both sections from it, and
 * saveSettings writes the result to a file under the given folder. loadSettings reads the file
 * back, and getSettings turns the loaded sections into a new SettingsRoot.
 */
using System.Xml.Serialization;
using Zalnetra.XML.ElementTypes;

namespace Zalnetra.XML.RootTypes
{
    [XmlRootAttribute("Settings")]
    public class Settings
    {
        /// <summary>
        /// Changing these element names makes files that use the old names load with these fields
        /// left null.
        /// </summary>
        [XmlElementAttribute("UserInterface")]
        public UserInterface userInterface;

        [XmlElementAttribute("Converter")]
        public Converter converter;

        /// <summary>
        ///  Required by XMLSerializer.
        /// </summary>
        public Settings() { }

        /// <summary>
        ///  Object used to define and load the application settings.
        /// </summary>
        /// <param name="store">Actual Store Of Settings</param>
        public Settings(Zalnetra.Settings.SettingsRoot store)
        {
            // Both sections read from the same store, so one object captures the whole
            // configuration.
            this.userInterface = new UserInterface(store);
            this.converter = new Converter(store);
        }


        /// <summary>
        ///  Takes this object and serializes it for saving on disk
        /// </summary>
        /// <param name="settings"></param>
        /// <param name="appPath"></param>
        /// <param name="file"></param>
        public static void saveSettings(Settings settings, string appPath, string file)
        {

            System.Xml.Serialization.XmlSerializer settingsSaver = new
                System.Xml.Serialization.XmlSerializer(typeof(Settings));

            // StreamWriter replaces any existing file at the combined path.
            System.IO.TextWriter w = new System.IO.StreamWriter(System.IO.Path.Combine(appPath, file));

            settingsSaver.Serialize(w, settings);
            w.Close();
        }

        /// <summary>
        ///  Loads this class up with serialized information from an XML file
        /// </summary>
        /// <param name="appPath"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        public static Settings loadSettings(string appPath, string file)
        {

            Settings settings = null;

            System.Xml.Serialization.XmlSerializer settingsLoader = new
                System.Xml.Serialization.XmlSerializer(typeof(Settings));

            // Opened before the try, so a missing file throws here and no reader needs closing.
            System.IO.TextReader w = new System.IO.StreamReader(System.IO.Path.Combine(appPath, file));

            try
            {
                // The finally block closes the reader whether or not deserialization succeeds.
                settings = (Settings)settingsLoader.Deserialize(w);
            }
            finally
            {
                w.Close();
            }

            return settings;
        }


        public Zalnetra.Settings.SettingsRoot getSettings()
        {

            // Arguments are positional and must match the order of the SettingsRoot constructor's
            // parameters. Every nested section read here, such as windowState, convert.videoFile
            // and psp, has to be present in the loaded file, because XmlSerializer leaves a
            // missing element's field null and reading through that null throws.
            Zalnetra.Settings.SettingsRoot store = new Zalnetra.Settings.SettingsRoot(
                                               this.userInterface.windowState.Top,
                                                this.userInterface.windowState.Left,
                                                this.userInterface.windowState.Width,
                                                this.userInterface.windowState.Height,
                                                this.userInterface.columnWidths.Title,
                                                this.userInterface.convert.progress.Details,
                                                this.userInterface.convert.videoFile.Steps,
                                                this.userInterface.convert.videoFile.Mode,
                                                this.userInterface.general.HideToSystemTray,
                                                this.converter.defaults.ProcessPriority,
                                                this.converter.defaults.OutputFolder,
                                                this.converter.defaults.DeviceFolder,
                                                this.converter.defaults.AutoItunesAdd,
                                                this.converter.automation.QueueFileActive,
                                                this.converter.automation.QueueFileFolder,
                                                this.converter.automation.QueueFileDelay,
                                                this.converter.download.Folder,
                                                this.converter.download.AutoConvert,
                                                this.converter.psp.Firmware,
                                                this.converter.psp.VideoNumber);


            return store;
        }
    }
}

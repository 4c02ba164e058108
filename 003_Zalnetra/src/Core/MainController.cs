/*
 * Connects the conversion window to the stored settings, the device encoders, the conversion
 * queue, downloads and the two video libraries. SelectDevice is the entry point: it loads
 * encoders, then device entries, profiles and program settings, in that order, because program
 * settings read the device table. Conversions run one at a time: conversionSession holds the
 * active job, or null when idle, and StartNextConversion takes the next job from the front of
 * conversionQueue. Library rows in the UI are added in the same order as items in computerLibrary
 * and deviceLibrary, so a selected row number is used directly as a library index. Profile and
 * device edits are written straight back to their XML files in whichever settings folder
 * GetSettingsDirectory picks.
 */
namespace Zalnetra.Core{
	using System;
	using System.IO;
	using System.Windows.Forms;
	using System.Collections;
	using System.Diagnostics;
	using Zalnetra.ShellProcess;
	using Zalnetra.Settings;
	using Zalnetra.XML;
	using Zalnetra.XML.RootTypes;
	using Zalnetra.CommandLine;
	using Zalnetra.CommandLine.ToolItems.Tools;
	using Zalnetra.Conversion.Video;
	using Zalnetra.Download;
    using Zalnetra.Download.Web;
    using Zalnetra.Library.Video;

	/// <summary>
	/// Every UI change goes through the view, and worker sessions are given this controller so they
	/// can report back. Most methods expect SelectDevice to have run first, because devices and
	/// settings stay null until then.
	/// </summary>
	internal class MainController{
		#region Variable Declarations

		/// <summary>
		/// The window this controller drives. It is used for display updates, file operations
		/// through the shell and the startup folder path.
		/// </summary>
		ConversionController view;
		/// <summary>
		/// Program settings, set by LoadProgramSettings and saved by SaveProgramSettings. They stay
		/// null until a device has been selected.
		/// </summary>
		SettingsRoot settings;
		/// <summary>
		/// Conversion profiles for every device with an icon, keyed as code plus "|" plus profile
		/// name. For example, profile "High" of code "abc" is stored under "abc|High".
		/// </summary>
		Hashtable profiles;
		/// <summary>
		/// Device entries loaded from Device.xml. Entries added here are keyed by their argument.
		/// The table is null until LoadDevices runs, or if loading returns null.
		/// </summary>
		Hashtable devices;
		/// <summary>
		/// One DeviceProfile per device code that has an icon file, keyed by that code. The codec
		/// and option lookups below read from this table.
		/// </summary>
		Hashtable encoders;
		/// <summary>
		/// Jobs waiting to convert. The running job has already been removed from it, so queue
		/// indices never include the job in conversionSession.
		/// </summary>
		ConversionQueue conversionQueue;
		/// <summary>
		/// The job that is converting now. Null means idle, and several methods test for null to
		/// decide between starting a job and queueing it.
		/// </summary>
		ConversionSession conversionSession;
		/// <summary>
		/// Downloads in the order they were shown. A job's position in this list is the row number
		/// sent to the view.
		/// </summary>
		DownloadList downloadList;
		/// <summary>
		/// Files found in the computer folder. The list is rebuilt by each LoadLocalLibrary, and
		/// its indices match the local library rows in the UI.
		/// </summary>
		VideoLibrary computerLibrary;
		/// <summary>
		/// Files found on the device folder and its MP_ROOT folders. The list is rebuilt by each
		/// LoadDeviceLibrary, and its indices match the device library rows.
		/// </summary>
		VideoLibrary deviceLibrary;
		/// <summary>
		/// Argument of the selected device entry. An empty string means no device is selected.
		/// </summary>
		string currentDevice;

		#endregion

		#region Constructor(s)

		/// <summary>
		/// Creates the profile and encoder tables, the queue and the download list. devices,
		/// settings and both libraries are left unset until the load methods run.
		/// </summary>
		public MainController( ConversionController zalnetraGUI ){
			view = zalnetraGUI;
			profiles = new Hashtable();
			encoders = new Hashtable();
			conversionQueue = new ConversionQueue();
			downloadList = new DownloadList();
			currentDevice = "";
		}

		#endregion

		#region UI Related Methods

		/// <summary>
		/// Stores the chosen device first, because LoadDevices and LoadProgramSettings look up
		/// entries by currentDevice. The display is reset only after all loading is done.
		/// </summary>
		public void SelectDevice( string name ){
			
			//Store the device being used
			currentDevice = name;
			
			//Load up the encoders, devices, profiles and settings
			LoadEncoders();
			// Runs after LoadEncoders, so encoders exist before the settings view asks for codec
			// or option lists.
			LoadSettings();

			//Update the UI
			view.ResetDisplay();

		}

		/// <summary>
		/// Devices must load before program settings, because LoadProgramSettings reads the devices
		/// table and fails if it is null.
		/// </summary>
		private void LoadSettings(){
			LoadDevices();
			LoadProfiles();
			LoadProgramSettings();
		}

		/// <summary>
		/// For each known device code, the code is used only if a matching .ico file exists under
		/// the startup Icons folder. The device's display name is sent to the view, and the created
		/// DeviceProfile is stored under its code. Codes without an icon are skipped entirely.
		/// </summary>
		private void LoadEncoders(){
			
			string[] iconList = DeviceCatalog.GetDeviceCodes();
			encoders.Clear();
			
			foreach( string icon in iconList ){
				// Icon presence is the filter here. The same check in LoadProfiles means only
				// devices with icons get profiles too.
				if( FileSystemHelper.FileExists( view.GetStartupPath() + "/Icons/" + icon + ".ico" )){
					
					view.AddDeviceName( DeviceCatalog.DisplayNameFromCode( icon ));
					
					//Load and Add the Encoder to the List of Encoders
					DeviceProfile encoder = null;
					encoder = DeviceCatalog.CreateDevice( icon );
					if( encoder != null ){
						// Hashtable.Add throws on a repeated key, so each code must appear once in
						// the catalog list. A null DeviceProfile from the catalog is skipped, but
						// the name has already been added to the view.
						encoders.Add( icon, encoder );
					} 
				}
			}
		}

		/// <summary>
		/// Loads Device.xml from the settings folder GetSettingsDirectory picks. Defaults are
		/// created and the first-run view shown in two cases. One is when the selected device has
		/// an entry with an empty name. The other is when no entry matches a non-empty
		/// currentDevice.
		/// </summary>
		private void LoadDevices(){
			devices = DeviceList.loadDeviceList( GetSettingsDirectory( "Settings/Device.xml" ), "Settings/Device.xml" );
			
			if( devices != null ){
				ToolProfile[] deviceNameList = new ToolProfile[devices.Count];
				devices.Values.CopyTo( deviceNameList, 0 );
				
				bool deviceFound = false;
				
				foreach (ToolProfile device in deviceNameList ) {
					// The loop stops early only in the empty-name case. Otherwise it keeps
					// scanning, and a later match has no further effect.
					if (device.GetArgument() == currentDevice) {
						deviceFound = true;
						//If there are no Parameters, copy the defauts
						if (device.GetName() == "") {
							CreateDefaultFiles();
							view.ShowFirstRun();
							break;
						}
					}
				}
				
				// With no device selected, an unmatched search is normal and triggers nothing.
				// Only a named device that is missing from the file counts as a first run.
				if (!deviceFound && currentDevice != "") {
					CreateDefaultFiles();
					view.ShowFirstRun();
				}
			}
		}

		/// <summary>
		/// Rebuilds the profile table from one Profiles/&lt;code&gt;.xml per device code that has
		/// an icon. Each profile is stored under "code|name" so that profiles of different devices
		/// with the same name do not clash.
		/// </summary>
		private void LoadProfiles(){
			string[] iconList = DeviceCatalog.GetDeviceCodes();
			profiles.Clear();
			
			foreach( string icon in iconList ){
				
				if( FileSystemHelper.FileExists( view.GetStartupPath() + "/Icons/" + icon + ".ico" )){
					
					Hashtable profileTable = ProfileList.loadProfileList( GetSettingsDirectory( "Profiles/" + icon + ".xml" ), "Profiles/" + icon + ".xml" );
					
					if( profileTable != null ){
						ConversionSettings[] profileList = new ConversionSettings[profileTable.Count];
						profileTable.Values.CopyTo( profileList, 0 );

						foreach( ConversionSettings profile in profileList ){
							// Hashtable.Add throws if the same "code|name" key is added twice, for
							// example when two profiles in one file share a name.
							profiles.Add( icon + "|" + profile.GetName(), profile );
						}
					}
				}
			}
		}

		/// <summary>
		/// Loads Program.xml into settings, fills in default folders on first use, then picks the
		/// encoder name and profile to show. The chosen pair and the settings are handed to
		/// LoadSettingsView.
		/// </summary>
		private void LoadProgramSettings(){
			
			Zalnetra.XML.RootTypes.Settings programSettings = Zalnetra.XML.RootTypes.Settings.loadSettings( GetSettingsDirectory( "Settings/Program.xml" ), "Settings/Program.xml" );
			settings = programSettings.getSettings();
			
			// An empty download folder marks settings that were never set up. Both folders are
			// placed under the documents folder and saved at once, so the next load skips this
			// branch.
			if( settings.GetDeviceSettings().GetDownload().GetFolder() == "" ){
				
				string myDocuments = Environment.GetFolderPath( Environment.SpecialFolder.Personal );

				//Download Directory
				settings.GetDeviceSettings().GetDownload().SetFolder( myDocuments + "/EvteNor/Downloads" );
				
				//Output Directory
				settings.GetDeviceSettings().GetOutput().SetOutputFolder( myDocuments + "/EvteNor/Videos" );
				
				//Save
				SaveProgramSettings();
				
			}
			
			//Update the UI based on the program settings
			ToolProfile[] tempDevice = new ToolProfile[devices.Count];
			// Requires devices to be non-null. When no device is selected, the else branch below
			// also needs at least one entry.
			devices.Values.CopyTo( tempDevice, 0 );
			
			string tempEncoder = currentDevice;
			string profile = "VideoWizard";
			
			// For the selected device, the encoder falls back to the entry's argument when its
			// name is empty, and the profile falls back to "VideoWizard". If no entry matches,
			// tempEncoder stays equal to currentDevice and the profile stays "VideoWizard".
			if( currentDevice != "" ){
				//Set the Profile
				foreach( ToolProfile device in tempDevice ){
					if( device.GetArgument() == currentDevice ){
						tempEncoder = device.GetName();
						profile = device.GetProfile();
						if( tempEncoder == "" ){
							tempEncoder = device.GetArgument();
						}
						if( profile == "" ){
							profile = "VideoWizard";
						}
						
						break;
					}
				}
			} else {
				// With no device selected, the first value of the Hashtable is used. Hashtable
				// order is not defined, so with several entries the chosen one cannot be
				// predicted.
				tempEncoder = tempDevice[0].GetName();
				profile = tempDevice[0].GetProfile();
				if( tempEncoder == "" ){
					tempEncoder = tempDevice[0].GetArgument();
				}
				if( profile == "" ){
					profile = "VideoWizard";
				}
			}

			view.LoadSettingsView( tempEncoder, profile, settings );

		}

		/// <summary>
		/// Creates every folder the application uses, then copies the default Program.xml,
		/// Device.xml and each file in the startup Profiles folder into the per-user settings
		/// folder. A file is copied only when the target is missing, so existing user settings are
		/// never overwritten.
		/// </summary>
		private void CreateDefaultFiles(){

			//Define all the default locations for the application
			string roamingFolder = "/EvteNor/VideoConverterApp5";
			string myDocuments = Environment.GetFolderPath( Environment.SpecialFolder.Personal );
			string myAppData = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData );
			string myApplicationDirectory = view.GetStartupPath();
			
			//Define the Directories that need to be present
			string[] defaultDirectories = new string[]{
				myDocuments + "/EvteNor",
				myDocuments + "/EvteNor/Downloads",
				myDocuments + "/EvteNor/Videos",
				myAppData + "/EvteNor",
				myAppData + roamingFolder,
				myAppData + roamingFolder + "/Profiles",
				myAppData + roamingFolder + "/Settings"
			};
			
			// Folders are created parent first, in the order listed, so each nested path has its
			// parent ready.
			foreach( string directory in defaultDirectories ){
				if( !FileSystemHelper.DirectoryExists( directory )){
					FileSystemHelper.EnsureDirectory( directory );
				}
			}
			
			//Copy Default Program Settings
			string programSettings = myAppData + roamingFolder + "/Settings/Program.xml";
			// Copied only if absent. Once the copy exists, GetSettingsDirectory starts returning
			// the per-user folder for this file instead of the startup folder.
			if( !FileSystemHelper.FileExists( programSettings )){
				FileSystemHelper.CopyFile( myApplicationDirectory + "/Settings/Program.xml", programSettings );
			}

			//Copy Default Device Settings
			string deviceSettings = myAppData + roamingFolder + "/Settings/Device.xml";
			if( !FileSystemHelper.FileExists( deviceSettings )){
				FileSystemHelper.CopyFile( myApplicationDirectory + "/Settings/Device.xml", deviceSettings );
			}

			//Copy Default Profiles Settings
			string[] profileList = FileSystemHelper.ListFiles( myApplicationDirectory + "/Profiles/" );
			// GetFileName keeps only the name, so each default profile lands directly in the
			// per-user Profiles folder under the same name.
			foreach( string profile in profileList ){
				
				//Remove the Directories
				string file = FileSystemHelper.GetFileName( profile );
				
				//Set destination filename
				string destFile = myAppData + roamingFolder + "/Profiles/" + file;
				if( !FileSystemHelper.FileExists( destFile )){
					FileSystemHelper.CopyFile( profile, destFile );
				}
			}	
		}

		/// <summary>
		/// Picks the folder for one settings file: the per-user folder if that file exists there,
		/// otherwise the startup folder. The check is per file, so Device.xml can come from one
		/// place and a profile from the other. Callers pass both the folder and the relative file
		/// name on to the XML loaders and savers.
		/// </summary>
		private string GetSettingsDirectory( string fileName ){
	
			//Default directory
			string myAppData = Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData );
			string directoryName = myAppData + "/EvteNor/VideoConverterApp5/";

			// The per-user path returned here ends with "/", while the startup path comes from the
			// view as it is.
			if( FileSystemHelper.FileExists( directoryName + fileName )){
				return directoryName;
			} else {
				return view.GetStartupPath();
			}
		}

		/// <summary>
		/// Takes the job at the front of the queue, removes it, refreshes the list and makes it the
		/// active session. When the queue is empty, conversionSession is cleared, and that null
		/// state lets the Open methods and EnsureConverter start a new session later.
		/// </summary>
		public void StartNextConversion(){
		
			//Check to see if there is anything left to encode
            if (conversionQueue.IsEmpty())
            {
                //Reset Encoder object
                conversionSession = null;
                return;
            }

			// Reading index 0 and then removing it gives first-in first-out order. The UI list is
			// refreshed after the removal so it matches the queue.
			ConversionJob curJob = conversionQueue.GetItem( 0 );
			conversionQueue.RemoveItem( 0 );
			view.RefreshList();
			conversionSession = new ConversionSession( view, this, curJob );

		}

        /// <summary>
        /// Returns true only when nothing is queued and no session is active, that is, when the
        /// controller is idle.
        /// </summary>
        public bool HasPendingConversion()
        {
            if (conversionQueue.IsEmpty() && conversionSession == null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// The job number indexes conversionQueue, which never contains the running job.
        /// </summary>
        public void UpdateQueuedItem(int jobNumber, string device, string profileName, string title)
        {
            conversionQueue.UpdateItem(jobNumber, device, profileName, title);
        }

        /// <summary>
        /// Does nothing when idle. Otherwise it asks the active session to stop, and it does not
        /// start the next job itself.
        /// </summary>
        public void StopActiveConversion()
        {
            if (conversionSession == null) return;
            conversionSession.StopProcessing();
        }

        /// <summary>
        /// Passes text to the active session through its sendInput method. When idle, the text is
        /// dropped.
        /// </summary>
        public void SendActiveInput(string input)
        {
            if (conversionSession == null) return;
            conversionSession.sendInput(input);
        }

        public void RemoveQueuedItem(int jobNumber)
        {
            conversionQueue.RemoveItem(jobNumber);
        }

        public void MoveQueuedItemUp(int jobNumber)
        {
            conversionQueue.MoveItemUp(jobNumber);
        }

        public void MoveQueuedItemDown(int jobNumber)
        {
            conversionQueue.MoveItemDown(jobNumber);
        }

        /// <summary>
        /// Reads the option from the view and does not store it here.
        /// </summary>
        public bool IsShutdownEnabled()
        {
            return view.IsShutdownEnabled();
        }

        /// <summary>
        /// Returns the view's HasActiveConversion result unchanged.
        /// </summary>
        public bool IsViewReady()
        {
            return view.HasActiveConversion();
        }

        /// <summary>
        /// The tool session is created with a FileToolItem named "VideoInfo" for the given file. It
        /// is not stored, so this controller keeps no handle to it.
        /// </summary>
        public void ShowVideoInfo(string filePath)
        {
            new ToolSession(view, this, new FileToolItem("VideoInfo", filePath));
        }

        /// <summary>
        /// This and the lookups after it follow one pattern. They find the DeviceProfile stored
        /// under the device code and pass the call on to it. An unknown code gives "" for string
        /// results and false for bool results, rather than an error.
        /// </summary>
        public string GetVideoCodec(string device, string encoderProfile, double videoBitrate)
        {
            DeviceProfile encoder = (DeviceProfile)encoders[device];
            if (encoder != null)
                return encoder.getVWVideoCodec(encoderProfile, videoBitrate);
            return "";
        }

        public string GetAudioCodec(string device, string encoderProfile)
        {
            DeviceProfile encoder = (DeviceProfile)encoders[device];
            if (encoder != null)
                return encoder.getVWAudioCodec(encoderProfile);
            return "";
        }

        public string GetVideoProfile(string device, string encoderProfile, string videoProfile)
        {
            DeviceProfile encoder = (DeviceProfile)encoders[device];
            if (encoder != null)
                return encoder.getVWVideoProfile(encoderProfile, videoProfile);
            return "";
        }

        /// <summary>
        /// Like the other lookups, but returns false when the code has no encoder.
        /// </summary>
        public bool HasVideoCabac(string device, string encoderProfile)
        {
            DeviceProfile encoder = (DeviceProfile)encoders[device];
            if (encoder != null)
                return encoder.getVWVideoCABAC(encoderProfile);
            return false;
        }

        public string GetVideoLevel(string device, string encoderProfile, string videoProfile)
        {
            DeviceProfile encoder = (DeviceProfile)encoders[device];
            if (encoder != null)
                return encoder.getVWVideoLevel(encoderProfile, videoProfile);
            return "";
        }

        public string GetVideoWidth(string device, string encoderProfile, string videoProfile, double x)
        {
            DeviceProfile encoder = (DeviceProfile)encoders[device];
            if (encoder != null)
                return encoder.getVWVideoWidth(encoderProfile, videoProfile, x);
            return "";
        }

        public string GetVideoHeight(string device, string encoderProfile, string videoProfile, double x)
        {
            DeviceProfile encoder = (DeviceProfile)encoders[device];
            if (encoder != null)
                return encoder.getVWVideoHeight(encoderProfile, videoProfile, x);
            return "";
        }

        public string GetVideoMaxResolution(string device, string encoderProfile, string videoProfile)
        {
            DeviceProfile encoder = (DeviceProfile)encoders[device];
            if (encoder != null)
                return encoder.getVWVideoMaxRes(encoderProfile, videoProfile);
            return "";
        }

        public bool HasVideoVgaUuid(string device, string encoderProfile)
        {
            DeviceProfile encoder = (DeviceProfile)encoders[device];
            if (encoder != null)
                return encoder.getVWVideoVgaUUID(encoderProfile);
            return false;
        }

        public string GetVideoCommandLine(string device, string encoderProfile, string videoProfile, string customParameters)
        {
            DeviceProfile encoder = (DeviceProfile)encoders[device];
            if (encoder != null)
                return encoder.getVWVideoCli(encoderProfile, videoProfile, customParameters);
            return "";
        }

        public string GetVideoBitrate(string device, string encoderProfile, string videoProfile, string customParameters, double videoBitrate)
        {
            DeviceProfile encoder = (DeviceProfile)encoders[device];
            if (encoder != null)
                return encoder.getVWVideoBitrate(encoderProfile, videoProfile, customParameters, videoBitrate);
            return "";
        }

        public string GetAudioBitrate(string device, string encoderProfile, double audioBitrate)
        {
            DeviceProfile encoder = (DeviceProfile)encoders[device];
            if (encoder != null)
                return encoder.getVWAudioBitrate(encoderProfile, audioBitrate);
            return "";
        }

        /// <summary>
        /// True for either alternate decoder choice. "Default Decoder" and any text not listed give
        /// false.
        /// </summary>
        public bool IsAlternateDecoder(string encoderDecoderUsed)
        {
            //If the user selected Normal
            if (encoderDecoderUsed == "Default Decoder")
                return false;

            //If the user selected Alternate #1
            if (encoderDecoderUsed == "Alternate Decoder #1")
                return true;

            //If the user selected Alternate #2
            if (encoderDecoderUsed == "Alternate Decoder #2")
                return true;

            return false;
        }

        /// <summary>
        /// True only for "Alternate Decoder #1". Every other value, including unknown text, gives
        /// false.
        /// </summary>
        public bool IsAlternateDecoderOne(string encoderDecoderUsed)
        {
            //If the user selected Normal
            if (encoderDecoderUsed == "Default Decoder")
                return false;

            //If the user selected Alternate #1
            if (encoderDecoderUsed == "Alternate Decoder #1")
                return true;

            //If the user selected Alternate #2
            if (encoderDecoderUsed == "Alternate Decoder #2")
                return false;

            return false;
        }

        /// <summary>
        /// Gives the same answer as IsAlternateDecoderOne for every input: true only for "Alternate
        /// Decoder #1".
        /// </summary>
        public bool IsDecoderOneOnly(string encoderDecoderUsed)
        {
            //If the user selected Normal
            if (encoderDecoderUsed == "Default Decoder")
                return false;

            //If the user selected Alternate #1
            if (encoderDecoderUsed == "Alternate Decoder #1")
                return true;

            //If the user selected Alternate #2
            if (encoderDecoderUsed == "Alternate Decoder #2")
                return false;

            return false;
        }

        /// <summary>
        /// The default decoder always gives "0". Either alternate with an empty sub-choice also
        /// gives "0". Otherwise the sub-choice is returned as it is, for example "Alternate Decoder
        /// #2" with "3" gives "3". For decoder text not listed here, the sub-choice is returned
        /// unchanged even when it is empty.
        /// </summary>
        public string ResolveDecoderOption(string encoderDecoderUsed, string subDecoderUsed)
        {
            //If the user selected Normal
            if (encoderDecoderUsed == "Default Decoder")
                return "0";

            //If the user selected Alternate #1
            if (encoderDecoderUsed == "Alternate Decoder #1" && subDecoderUsed == "")
                subDecoderUsed = "0";

            //If the user selected Alternate #2
            if (encoderDecoderUsed == "Alternate Decoder #2" && subDecoderUsed == "")
                subDecoderUsed = "0";

            return subDecoderUsed;
        }

        /// <summary>
        /// Only the exact text "A/V Sync Fix #1" adds the flag. The leading space keeps it apart
        /// from earlier parameters, so "-b 500k" becomes "-b 500k -async 1". Any other value
        /// returns the parameters untouched.
        /// </summary>
        public string ApplySyncFix(string subDecoderUsed, string customParameters)
        {
            if (subDecoderUsed == "A/V Sync Fix #1")
                customParameters = customParameters + " -async 1";

            return customParameters;
        }

        /// <summary>
        /// Only "A/V Sync Fix #2" gives "29.97". Every other value, including the default, fix #1
        /// and unknown text, gives "Auto".
        /// </summary>
        public string GetSyncValue(string avSyncFix)
        {
            //If the user selected Normal
            if (avSyncFix == "Default Sync")
                return "Auto";

            //If the user selected Alternate #1
            if (avSyncFix == "A/V Sync Fix #1")
                return "Auto";

            //If the user selected Alternate #2
            if (avSyncFix == "A/V Sync Fix #2")
                return "29.97";

            return "Auto";
        }

        /// <summary>
        /// Turns a duration choice into a count of seconds as text. For example, "2 Minutes Long"
        /// gives 2 * 60, returned as "120". "Off" and any unlisted text give "0".
        /// </summary>
        public string GetClipLengthSeconds(string durationGuide)
        {

            //Define all the situations
            if (durationGuide == "Off")
                return 0 + "";

            if (durationGuide == "15 Seconds Long")
                return 15 + "";

            if (durationGuide == "30 Seconds Long")
                return 30 + "";

            if (durationGuide == "45 Seconds Long")
                return 45 + "";

            if (durationGuide == "60 Seconds Long")
                return 60 + "";

            if (durationGuide == "2 Minutes Long")
                return 2 * 60 + "";
            
            if (durationGuide == "4 Minutes Long")
            	return 4 * 60 + "";

            return 0 + "";
        }

        /// <summary>
        /// Starts the file at once when idle. Otherwise it queues the file and shows the new entry
        /// in the list. Both paths use the selected device's encoder and format, so devices must be
        /// loaded.
        /// </summary>
        public void OpenSingleFile(string filePath)
        {
            if (conversionSession == null)
            {
                conversionSession = new ConversionSession(view, this, new ConversionJob(filePath, GetDeviceEncoder(), GetDeviceFormat()));
                return;
            }

            ConversionJob jobList = conversionQueue.AddItem(filePath, GetDeviceEncoder(), GetDeviceFormat());
            view.ShowConversionTitle(jobList);
        }

        /// <summary>
        /// When idle, the first path starts converting and the rest are queued. For example, three
        /// files give one started and two queued. If a session is already running, all of them are
        /// queued. Requires at least one path when idle, because filePath[0] is read.
        /// </summary>
        public void OpenFiles(string[] filePath)
        {
            int start = 0;

            if (conversionSession == null)
            {
                conversionSession = new ConversionSession(view, this, new ConversionJob(filePath[0], GetDeviceEncoder(), GetDeviceFormat()));
                start = 1;
            }

            for (int i = start; i < filePath.Length; i++)
            {
                ConversionJob jobList = conversionQueue.AddItem(filePath[i], GetDeviceEncoder(), GetDeviceFormat());
                view.ShowConversionTitle(jobList);
            }
        }

        /// <summary>
        /// The same start-or-queue choice as OpenSingleFile, but with an explicit device, profiles
        /// and link instead of the selected device's defaults.
        /// </summary>
        public void OpenFileWithOptions(string filePath, string device, string encoderProfile, string mediaProfile, string ePodLink)
        {
            if (conversionSession == null)
            {
                conversionSession = new ConversionSession(view, this, new ConversionJob(filePath, device, encoderProfile, mediaProfile, ePodLink));
            }
            else
            {
                ConversionJob jobList = conversionQueue.AddItem(filePath, device, encoderProfile, mediaProfile, ePodLink);
                view.ShowConversionTitle(jobList);
            }
        }

        /// <summary>
        /// Always queues, even when idle. Converting only starts when EnsureConverter or
        /// StartNextConversion runs.
        /// </summary>
        public void AddFileWithOptions(string filePath, string device, string encoderProfile, string mediaProfile, string ePodLink)
        {
            ConversionJob jobList = conversionQueue.AddItem(filePath, device, encoderProfile, mediaProfile, ePodLink);
            view.ShowConversionTitle(jobList);
            
        }

        /// <summary>
        /// Pulls the next queued job only when no session exists, so calling it while a job runs
        /// has no effect.
        /// </summary>
        public void EnsureConverter()
        {
            
            //Start the next conversion if none is already going
            if( conversionSession == null ){
                StartNextConversion();
            }

        }

        /// <summary>
        /// The target folder is read from the settings at the time of the call, so settings must be
        /// loaded. The job is added to the list and shown before its session is created, which lets
        /// progress updates find its row. The DownloadSession is not stored here.
        /// </summary>
        public void StartDownload(string remoteURL, string outFile)
        {
            //Create Job
            DownloadInfo newJob = downloadList.AddItem(remoteURL, settings.GetDeviceSettings().GetDownload().GetFolder(), outFile);
            
            //Add it to the UI
            view.ShowDownload(newJob);

            //Process
            new DownloadSession(this, newJob);
        }

        // A finished download, with "Convert downloads" on: converted as a file opened on the Convert tab is
        public void ConvertDownload(DownloadInfo downloadJob)
        {
            // BeginInvoke runs the open on the window's UI thread. That matters because
            // OpenSingleFile creates the session and updates controls. When auto-convert is off,
            // nothing happens.
            if (settings.GetDeviceSettings().GetDownload().GetAutoConvert())
                view.GetMainForm().BeginInvoke(new MethodInvoker(delegate { OpenSingleFile(Path.Combine(downloadJob.GetDestinationDirectory(), downloadJob.GetFileName())); }));
        }

        /// <summary>
        /// The job's current position in downloadList is used as its row number, so rows and list
        /// entries must stay in the same order.
        /// </summary>
        public void ShowDownloadProgress(DownloadInfo downloadJob)
        {
            //Get the Job ID
            int jobID = downloadList.IndexOf( downloadJob );
            view.UpdateDownload( jobID, downloadJob );            
        }

        /// <summary>
        /// Only sets the job's status text to "Cancelled". Nothing here touches the session
        /// directly.
        /// </summary>
        public void CancelDownload(int jobNumber)
        {
            DownloadInfo downloadJob = downloadList.GetItem( jobNumber );
            downloadJob.SetStatusMessage( "Cancelled" );
        }

        /// <summary>
        /// Removing an entry shifts every later index down by one. The view's rows must be removed
        /// the same way to stay aligned.
        /// </summary>
        public void RemoveDownload(int jobNumber)
        {
            downloadList.RemoveItem( jobNumber );
        }

        //SUB ENCODERS
        public void ApplyProfilesForDevice(string device, int timestampOffset)
        {
            // Lists the selected device's profile names in sorted order. All "code|name" keys are
            // sorted, then only those starting with the device code plus "|" are kept. For
            // example, with keys "abc|Low", "abc|High" and "xyz|High", code "abc" adds "High" then
            // "Low". The trailing "|" stops code "ab" from matching "abc|High".
            string[] subEncoders = new string[profiles.Count];
            profiles.Keys.CopyTo(subEncoders, 0);
            ArrayList sortArrayList = new ArrayList();
            sortArrayList.AddRange( subEncoders );
            // ArrayList.Sort uses the default string comparer, so the order follows the current
            // culture.
            sortArrayList.Sort();
            subEncoders = (string[])sortArrayList.ToArray( typeof( string ));
            for (int i = 0; i < profiles.Count; i++)
            {
                if (subEncoders[i].StartsWith(device + "|"))
                {
                    string profileName = ((ConversionSettings)profiles[subEncoders[i]]).GetName();
                    view.AddProfileName(profileName, timestampOffset);
                }
            }
        }

        /// <summary>
        /// The list comes from EncoderFlowFactory, not from device settings, so it is the same for
        /// every device.
        /// </summary>
        public void LoadEncoderFlows()
        {
            string[] subEncoders = Zalnetra.Conversion.Video.EncoderFlows.EncoderFlowFactory.GetFlowNames();
            view.AddEncoderItems( subEncoders );
        }

        /// <summary>
        /// Fills the video codec list only when the device code has an encoder. Otherwise the view
        /// is left as it is.
        /// </summary>
        public void ShowVideoCodecs(string device)
        {
            DeviceProfile encoder = (DeviceProfile)encoders[device];
            if (encoder != null)
                view.AddVideoCodecItems(encoder.getDeviceVideoCodecs());
        }

        /// <summary>
        /// Profiles and levels are both looked up by the encoder profile. Both lists are skipped
        /// when the code is unknown.
        /// </summary>
        public void ShowVideoProfilesAndLevels(string device, string encoderProfile)
        {
            DeviceProfile encoder = (DeviceProfile)encoders[device];
            if (encoder != null)
                view.AddVideoProfileItems(encoder.getDeviceProfiles(encoderProfile));

            if (encoder != null)
                view.AddVideoLevelItems(encoder.getDeviceLevels(encoderProfile));
        }

        /// <summary>
        /// Fills seven option lists from the device encoder, and each call is skipped for an
        /// unknown code. Bitrates, sizes, frame rates and maximum size also depend on the video
        /// profile, while modes and aspect ratios do not.
        /// </summary>
        public void ShowVideoOptions(string device, string encoderProfile, string videoProfile)
        {
            DeviceProfile encoder = (DeviceProfile)encoders[device];
            if (encoder != null)
                view.AddBitrateModeItems(encoder.getDeviceVideoModes(encoderProfile));

            if (encoder != null)
                view.AddAspectRatioItems(encoder.getDeviceAspectRatio(encoderProfile));

            if (encoder != null)
                view.AddBitrateItems(encoder.getDeviceVideoBitrates(encoderProfile, videoProfile));

            if (encoder != null)
                view.AddResolutionWidthItems(encoder.getDeviceVideoWidths(encoderProfile, videoProfile));

            if (encoder != null)
                view.AddResolutionHeightItems(encoder.getDeviceVideoHeights(encoderProfile, videoProfile));

            if (encoder != null)
                view.AddFramerateItems(encoder.getDeviceFrameRate(encoderProfile, videoProfile));

            if (encoder != null)
                view.AddMaxResolutionItems(encoder.getDeviceAutoResize(encoderProfile, videoProfile));

        }

        /// <summary>
        /// Fills the audio codec list only for a known device code.
        /// </summary>
        public void ShowAudioCodecs(string device)
        {
            DeviceProfile encoder = (DeviceProfile)encoders[device];
            if (encoder != null)
                view.AddAudioCodecItems(encoder.getDeviceAudioCodecs());
        }

        /// <summary>
        /// The audio mode, bitrate, channel and sample-rate lists all depend only on the encoder
        /// profile.
        /// </summary>
        public void ShowAudioOptions(string device, string encoderProfile, string videoProfile)
        {
            DeviceProfile encoder = (DeviceProfile)encoders[device];
            if (encoder != null)
                view.AddAudioModeItems(encoder.getDeviceAudioMode(encoderProfile));

            if (encoder != null)
                view.AddAudioBitrateItems(encoder.getDeviceAudioBitrates(encoderProfile));

            if (encoder != null)
                view.AddAudioChannelsItems(encoder.getDeviceAudioChannels(encoderProfile));

            if (encoder != null)
                view.AddAudioSampleRateItems(encoder.getDeviceAudioSampleRate(encoderProfile));
        }

        /// <summary>
        /// The Hashtable indexer returns null when no "device|name" key exists, so callers get null
        /// for an unknown profile.
        /// </summary>
        public ConversionSettings GetProfile(string device, string currentProfileName)
        {
            return (ConversionSettings)profiles[device + "|" + currentProfileName];
        }

        /// <summary>
        /// Removes the profile from memory, then reloads that device's profile file, removes the
        /// entry there and saves it back. The file is re-read rather than rebuilt from memory, so
        /// other entries in it are kept as stored. A missing name is ignored by Hashtable.Remove.
        /// </summary>
        public void DeleteProfile(string device, string currentProfileName)
        {
            string fileName = "Profiles/" + device + ".xml";
            profiles.Remove(device + "|" + currentProfileName);
            Hashtable profileList = ProfileList.loadProfileList( GetSettingsDirectory( fileName ), fileName );
            profileList.Remove(currentProfileName);
            ProfileList.saveProfileList( profileList, GetSettingsDirectory( fileName ), fileName );
        }

        #region UI Dialog Methods

        /// <summary>
        /// The in-memory Add comes first. A name that already exists for this device throws there,
        /// before the file is read or written.
        /// </summary>
        public void AddProfile(string device, ConversionSettings newProfile)
        {
            string fileName = "Profiles/" + device + ".xml";
            profiles.Add(device + "|" + newProfile.GetName(), newProfile);
            Hashtable profileList = ProfileList.loadProfileList( GetSettingsDirectory( fileName ), fileName );
            profileList.Add(newProfile.GetName(), newProfile);
            ProfileList.saveProfileList( profileList, GetSettingsDirectory( fileName ), fileName );
        }

        /// <summary>
        /// Replaces the stored entry with the same name by removing it and then adding it, because
        /// Hashtable.Add would throw on an existing key. Only the file changes here; the in-memory
        /// table is left as it is.
        /// </summary>
        public void UpdateProfileFile(string device, ConversionSettings newProfile)
        {
            string fileName = "Profiles/" + device + ".xml";
            Hashtable profileList = ProfileList.loadProfileList( GetSettingsDirectory( fileName ), fileName );
            profileList.Remove(newProfile.GetName());
            profileList.Add(newProfile.GetName(), newProfile);
            ProfileList.saveProfileList( profileList, GetSettingsDirectory( fileName ), fileName );
        }

        /// <summary>
        /// The old name is removed and the new one added, both in memory and in the file, so the
        /// entry moves to its new key. If the new name belongs to another profile, the Add calls
        /// throw.
        /// </summary>
        public void RenameProfile(string device, string originalProfileName, ConversionSettings newProfile)
        {
            string fileName = "Profiles/" + device + ".xml";
            profiles.Remove(device + "|" + originalProfileName);
            profiles.Add(device + "|" + newProfile.GetName(), newProfile);
            Hashtable profileList = ProfileList.loadProfileList( GetSettingsDirectory( fileName ), fileName );
            profileList.Remove(originalProfileName);
            profileList.Add(newProfile.GetName(), newProfile);
            ProfileList.saveProfileList( profileList, GetSettingsDirectory( fileName ), fileName );
        }

        /// <summary>
        /// Clears the UI list and starts a new, empty library before checking the folder. A missing
        /// folder therefore leaves both empty rather than showing old files.
        /// </summary>
        public void LoadLocalLibrary(string device)
        {

            //Delete old files
            view.ClearLocalLibrary();
            
            //Create new file repository
            computerLibrary = new VideoLibrary();

            //Get the Filelist
            if (!FileSystemHelper.DirectoryExists(device))
            {
                // Returning here keeps computerLibrary empty, so later index lookups have nothing
                // to find.
                return;
            }
            string[] filePath = FileSystemHelper.ListFiles( device );

            foreach (string file in filePath)
            {
                
                //Ensure the file is an mp4/avi/flv
                if( !IsSupportedVideo( file )){
                    continue;
                }
                
                // Unsupported files were skipped above, so they reach neither the library nor the
                // UI and row numbers stay aligned. Index 0 of the returned array is passed as the
                // size and index 1 as the time.
                string[] fileData = FileSystemHelper.GetFileSizeAndTime( file );
                
                //Add the MediaFile to the list
                VideoFileInfo vmedia = computerLibrary.AddItem( file, fileData[0], fileData[1] );

                //For MPEG-4 Files
                vmedia = LoadVideoTitle( file, vmedia );
                
                //Add the MediaFile to the UI
                view.AddLocalLibraryRow( vmedia );
            }
        }

        /// <summary>
        /// For files whose name starts with "M4V" or "MAQ", the shown name is replaced with the
        /// title tag read from the file. Any failure, including a missing tag, keeps the original
        /// name. The same object is returned, so callers can assign it back.
        /// </summary>
        private VideoFileInfo LoadVideoTitle( string filePath, VideoFileInfo vmedia ){
        
            //Load the Caption
            if (vmedia.GetFileName().StartsWith("M4V") || vmedia.GetFileName().StartsWith("MAQ"))
            {
                try
                {
                    //Load the tags and get the Title
                    MsvTagger.MsvTags videoTags = new MsvTagger.MsvTags( filePath );
                    try {
                        vmedia.SetFileName(videoTags.GetTagTitle());
                    
                    } catch (MsvTagger.MsvTagNotFoundException) {
                        //We dont really care
                    } catch (Exception) {
                        
                    } finally {
                        // The tag reader is disposed in the finally block, so it is released
                        // whether reading the title works or not.
                        videoTags.Dispose();
                    }
                }
                catch (Exception)
                {
                    //We don't really care, there's either an error, or the tag simply isn't there
                }
            }

            return vmedia;
            
        }

        /// <summary>
        /// Lists supported files in the device folder, then adds files from the MP_ROOT folders
        /// next to it. Rows are added in the same order as library items, so indices stay aligned.
        /// </summary>
        public void LoadDeviceLibrary(string device)
        {
            
            //Delete old files
            view.ClearDeviceLibrary();
            
            //Create new file repository
            deviceLibrary = new VideoLibrary();
            
            //Make sure the root folder is valid
            if (!FileSystemHelper.DirectoryExists(device))
            {
            	//Root folders are not valid, next we check the M4V Folders
            	ScanDeviceRoots(device);
            	// Even without the device folder, the MP_ROOT folders are still scanned, because
            	// they live beside it rather than inside it.
            	return;
            }

            string[] filePath = FileSystemHelper.ListFiles( device );

            foreach ( string file in filePath){
            
                //Ensure the file is an mp4/avi/flv
                if( !IsSupportedVideo( file )){
                    continue;
                }
                
                string[] fileData = FileSystemHelper.GetFileSizeAndTime( file );
                
                //Add the MediaFile to the list
                VideoFileInfo vmedia = deviceLibrary.AddItem( file, fileData[0], fileData[1] );

                //Add the MediaFile to the UI
                view.AddDeviceLibraryRow( vmedia );
            }

            // Root-folder files are appended after the device folder's own files.
            ScanDeviceRoots(device);

        }

        /// <summary>
        /// Looks in two fixed folders under MP_ROOT next to the device folder and adds each
        /// supported file to deviceLibrary and the UI. Unlike the computer library, every file
        /// found here gets its title read from tags, whatever its name.
        /// </summary>
        public void ScanDeviceRoots(string device)
        {

            string deviceDir;
            string[] files;
            VideoFileInfo vmedia;
            string[] subDir = new string[] { "MPEG-4", "MPEG-4 AVC" };
            foreach (string m4vDir in subDir)
            {
                //Get the root of the assigned drive, the folder above the device folder
                deviceDir = Path.GetDirectoryName(device.TrimEnd('/', '\\'));

                // Trimming the trailing separator first makes GetDirectoryName return the parent
                // of the device folder. Without it, a path ending in "/" would give the device
                // folder itself.
                if (m4vDir == "MPEG-4")
                    deviceDir = Path.Combine(deviceDir, "MP_ROOT/100MNV01");
                if (m4vDir == "MPEG-4 AVC")
                    deviceDir = Path.Combine(deviceDir, "MP_ROOT/100ANV01");

                //Loop through them
                if (FileSystemHelper.DirectoryExists( deviceDir )){
                    files = FileSystemHelper.ListFiles( deviceDir );
                    foreach( string file in files ){
                        
                        //Ensure the file is an mp4/avi/flv
                        if( !IsSupportedVideo( file )){
                            continue;
                        }
                        
                        string[] tempFileData = FileSystemHelper.GetFileSizeAndTime( file );
                        
                        //Add the MediaFile to the list
                        vmedia = deviceLibrary.AddItem( file, tempFileData[0], tempFileData[1] );
                        
                        //Load the Caption
                        try {

                            //Load the tags and get the Title
                            MsvTagger.MsvTags videoTags = new MsvTagger.MsvTags( file );
                            try {
                                vmedia.SetFileName(videoTags.GetTagTitle());
                            } catch (MsvTagger.MsvTagNotFoundException) {
                                //We dont really care
                            } catch (Exception) {

                            } finally {
                                videoTags.Dispose();
                            }
                            
                        } catch (Exception) {
                            //We don't really care, there's either an error, or the tag simply isn't there
                        }

                        //Add the MediaFile to the UI
                        view.AddDeviceLibraryRow(vmedia);

                    }

                }
            }

        }

        /// <summary>
        /// Matches by extension only, ignoring case. For example, "Clip.MP4" passes, and "clip.mov"
        /// or a file with no extension does not.
        /// </summary>
        public bool IsSupportedVideo(string filePath)
        {
            // Lower-casing once lets each test below use a plain lower-case suffix.
            filePath = filePath.ToLower();
            if( filePath.EndsWith( ".mp4" )){
                return true;
            }
            
            if( filePath.EndsWith( ".avi" )){
                return true;
            }
            
            if( filePath.EndsWith( ".flv" )){
                return true;
            }
            
            return false;

        }

        /// <summary>
        /// True reads from deviceLibrary and false from computerLibrary. The index must be a row
        /// number from that same list.
        /// </summary>
        public string GetLibraryFilePath(bool localDevice, int selectedItem)
        {

            VideoFileInfo vmedia;
            if( localDevice ){
                vmedia = deviceLibrary.GetItem( selectedItem );
            } else {
                vmedia = computerLibrary.GetItem( selectedItem );
            }
            
            //Return the file path
            return vmedia.GetPath();

        }

        /// <summary>
        /// Files whose base name starts with "M4V" or "MAQ" are renamed by writing a new title tag,
        /// and the file name stays the same. Other files are moved to the new name in the same
        /// folder, keeping their extension, together with a .jpg of the same base name if one
        /// exists. The chosen library is reloaded afterwards so rows match the new names.
        /// </summary>
        public void RenameLibraryItem(bool localDevice, string device, int selectedRow, string newMediaName)
        {

            ArrayList sourceFiles = new ArrayList();
            ArrayList destFiles = new ArrayList();
            
            //Get the selected row, and info
            VideoFileInfo vmedia;
            if( localDevice ){
                vmedia = deviceLibrary.GetItem( selectedRow );
            } else {
                vmedia = computerLibrary.GetItem( selectedRow );
            }

            // The folder, base name and extension are split from the path. This lets the new name
            // keep the old folder and extension, and lets the sidecar .jpg be found by base name.
            string sourcePath = FileSystemHelper.GetDirectoryPath( vmedia.GetPath());
            string sourceFilename = FileSystemHelper.GetBaseName( vmedia.GetPath());
            string sourceExt = FileSystemHelper.GetFileExtension( vmedia.GetPath());

            //Check if its an MPG4 File
            if (sourceFilename.StartsWith("M4V") || sourceFilename.StartsWith("MAQ"))
            {
                //Write the caption!
                string tempFilePath = vmedia.GetPath();
                // The finally block disposes the tag writer whether or not the write works. Any
                // failure, including the constructor throwing, shows a message instead.
                try
                {
                    MsvTagger.MsvTags videoTags = new MsvTagger.MsvTags( tempFilePath );
                    try {
                        videoTags.SetTagTitle( newMediaName );
                    } finally {
                        videoTags.Dispose();
                    }
                }
                catch (Exception)
                {
                    view.ShowMessage("Cannot Rename Video", "The video's title could not be changed.", "OK", "Exclamation");
                }

                //Reload list
                if (localDevice == true)
                {
                    LoadDeviceLibrary(device);
                }
                else
                {
                    LoadLocalLibrary(device);
                }
                
                // Tagged files return here, so they never reach the file-move steps below.
                return;
            }

            //Step 2: Add the files to the source/dest list
            sourceFiles.Add(vmedia.GetPath());
            // For example, "clip.mp4" renamed to "Holiday" moves to "Holiday.mp4" in the same
            // folder.
            destFiles.Add(sourcePath + "/" + newMediaName + sourceExt);

            //Check for related file
            if (FileSystemHelper.FileExists(sourcePath + "/" + sourceFilename + ".jpg"))
            {
                // The sidecar gets the same new base name, so "clip.jpg" becomes "Holiday.jpg" and
                // stays paired with the video.
                sourceFiles.Add(sourcePath + "/" + sourceFilename + ".jpg");
                destFiles.Add(sourcePath + "/" + newMediaName + ".jpg");
            }
            
            //Step 2.5: Convert the ArrayList to a String array :(
            string[] tempSourceFiles = new string[sourceFiles.Count];
            sourceFiles.CopyTo( tempSourceFiles, 0 );
            string[] tempDestFiles = new string[destFiles.Count];
            destFiles.CopyTo( tempDestFiles, 0 );
            
            //Step 3: Push the ArrayList into the file manager
            view.ShellMoveFiles(tempSourceFiles, tempDestFiles);

            //Step 4: Reload the device
            if( localDevice ){
                LoadDeviceLibrary( device );
            } else {
                LoadLocalLibrary( device );
            }

        }

        /// <summary>
        /// Collects each selected file and its companion image, deletes them all with one shell
        /// call, then reloads the library that was used. Files starting with "M4V" or "MAQ" look
        /// for a .thm companion; other files look for a .jpg.
        /// </summary>
        public void DeleteLibraryItems(bool localDevice, string device, int[] selectedIndicies)
        {

            ArrayList sourceFiles = new ArrayList();
            VideoFileInfo vmedia;

            //Step 1: Loop through the indicies
            for( int x = 0; x < selectedIndicies.Length; x ++ ){
               
                //Get the Media Info
                if( localDevice ){
                    vmedia = deviceLibrary.GetItem( selectedIndicies[ x ] );
                } else {
                    vmedia = computerLibrary.GetItem( selectedIndicies[ x ] );
                }

                //Add the Media to the array
                sourceFiles.Add(vmedia.GetPath());
                
                //Create the filename from the FilePath
                string sourcePath = FileSystemHelper.GetDirectoryPath(vmedia.GetPath());
                // Cutting the last four characters removes a three-letter extension with its dot,
                // which fits the .mp4, .avi and .flv files that the libraries accept. For example,
                // "M4V0001.mp4" becomes "M4V0001", and "M4V0001.thm" is then checked for.
                string sourceFilename = FileSystemHelper.GetFileName(vmedia.GetPath());
                
                //Trim the extension
                sourceFilename = sourceFilename.Substring( 0, sourceFilename.Length - 4 );

                //Check if it's an MPEG4 file
                if (sourceFilename.StartsWith("M4V") || sourceFilename.StartsWith("MAQ"))
                {
                    //Get the thm
                    if (FileSystemHelper.FileExists(sourcePath + "/" + sourceFilename + ".thm"))
                    {
                        sourceFiles.Add(sourcePath + "/" + sourceFilename + ".thm");
                    }
                    
                    // Prefixed files skip the .jpg check, so each file adds at most one companion.
                    continue;
                }

                //Check for the .jpg file
                if (FileSystemHelper.FileExists(sourcePath + "/" + sourceFilename + ".jpg"))
                {
                    sourceFiles.Add(sourcePath + "/" + sourceFilename + ".jpg");
                }
            }

            //Push to the file manager
            string[] tempSourceFiles = new string[sourceFiles.Count];
            sourceFiles.CopyTo( tempSourceFiles, 0 );
            // All paths go to the view in one call, after every index has been read. Reading items
            // first matters because the reload below rebuilds the library.
            view.ShellDeleteFiles( tempSourceFiles );
            
            //Reload
            if( localDevice ){
                LoadDeviceLibrary( device );
            } else {
                LoadLocalLibrary( device );
            }

        }

        /// <summary>
        /// Sends selected computer-library files to the device folder, copying or moving them
        /// depending on move. Nothing happens if the device folder is missing. Files starting with
        /// "M4V" or "MAQ" are sent to their MP_ROOT folder beside the device folder, and their .thm
        /// goes with them. Other files and their .jpg go into the device folder itself.
        /// </summary>
        public void MoveLibraryItems(bool move, string device, string iPodDir, int[] selectedIndicies)
        {

            //The arrays of copied or moved files
            ArrayList sourceFiles = new ArrayList();
            ArrayList destFiles = new ArrayList();
            
            //Ensure the desintation is valid!
            string destDir = iPodDir;
            // Only the device folder is checked. The MP_ROOT targets built below are not checked
            // here.
            if( !FileSystemHelper.DirectoryExists( iPodDir )){
                return;
            }

            //Loop through the indicies
            for( int x = 0; x < selectedIndicies.Length; x ++ ){
                
                //Get the Media Info
                VideoFileInfo vmedia = computerLibrary.GetItem( selectedIndicies[ x ] );
                
                //Get the source FilePath
                sourceFiles.Add( vmedia.GetPath());

                //Create the dest
                string filename = FileSystemHelper.GetFileName(vmedia.GetPath());
                destDir = iPodDir;
                // destDir is reset for each file before the prefix checks, so a prefixed file does
                // not change where the next file goes. The same trim-then-parent step as in
                // ScanDeviceRoots finds the folder next to the device folder.
                if (filename.StartsWith("M4V"))
                {
                    destDir = Path.Combine(Path.GetDirectoryName(destDir.TrimEnd('/', '\\')), "MP_ROOT/100MNV01");
                }
                if (filename.StartsWith("MAQ"))
                {
                    destDir = Path.Combine(Path.GetDirectoryName(destDir.TrimEnd('/', '\\')), "MP_ROOT/100ANV01");
                }
                destFiles.Add(destDir + "/" + filename);

                //Create the filename from the FilePath
                string sourcePath = FileSystemHelper.GetDirectoryPath(vmedia.GetPath());
                // The name was already split from the path above, and the same four-character trim
                // as in DeleteLibraryItems gives the base name for companion files.
                string sourceFilename = filename;
                
                //Trim the extension
                sourceFilename = sourceFilename.Substring( 0, sourceFilename.Length - 4 );

                //Check if it's an MPEG4 file
                if (sourceFilename.StartsWith("M4V") || sourceFilename.StartsWith("MAQ"))
                {
                    //Get the thm
                    if (FileSystemHelper.FileExists(sourcePath + "/" + sourceFilename + ".thm"))
                    {
                        sourceFiles.Add(sourcePath + "/" + sourceFilename + ".thm");
                        destFiles.Add(destDir + "/" + sourceFilename + ".thm");
                    }
                    
                    // Companion files go to the same destDir as their video, so a .thm ends up
                    // next to the file that was moved to MP_ROOT.
                    continue;
                }

                //Check for the .jpg file
                if (FileSystemHelper.FileExists(sourcePath + "/" + sourceFilename + ".jpg"))
                {
                    sourceFiles.Add(sourcePath + "/" + sourceFilename + ".jpg");
                    destFiles.Add(destDir + "/" + sourceFilename + ".jpg");
                }
            }
            
            //Convert to string array
            string[] tempSourceFiles = new string[sourceFiles.Count];
            sourceFiles.CopyTo( tempSourceFiles, 0 );
            string[] tempDestFiles = new string[destFiles.Count];
            destFiles.CopyTo( tempDestFiles, 0 );

            //Push the data into the file manager
            if( move ){
                // Source and destination arrays are built together, one pair per file, so position
                // i in one always matches position i in the other.
                view.ShellMoveFiles( tempSourceFiles, tempDestFiles );
            } else {
                view.ShellCopyFiles( tempSourceFiles, tempDestFiles );
            }
            
            //Refresh the source if content was removed
            if( move ){
                // The computer list changes only when files were moved. The device list is always
                // reloaded to show what arrived.
                LoadLocalLibrary(device);
            }

            //Refresh the destination
            LoadDeviceLibrary(iPodDir);

        }

        /// <summary>
        /// Sends selected device-library files, with their .thm or .jpg companion, into computerDir
        /// by copying or moving them. Nothing happens when the device folder is missing. Every file
        /// goes straight into computerDir whatever its prefix.
        /// </summary>
        public void CopyLibraryItems(bool move, string iPodDir, string computerDir, int[] selectedIndicies)
        {
            //The arrays of copied or moved files
            ArrayList sourceFiles = new ArrayList();
            ArrayList destFiles = new ArrayList();
            
            //Safety, ensure this exists!
            if( !FileSystemHelper.DirectoryExists( iPodDir )){
                return;
            }

            // A single destination is used for all files here, unlike MoveLibraryItems, which
            // sends prefixed files to MP_ROOT.
            string destination = computerDir;

            for( int x = 0; x < selectedIndicies.Length; x ++ ){
                
                //Get the Media Info
                VideoFileInfo vmedia = deviceLibrary.GetItem( selectedIndicies[ x ] );

                //Get the file path
                sourceFiles.Add(vmedia.GetPath());

                //Get the name of the file
                string filename = FileSystemHelper.GetFileName(vmedia.GetPath());
                // The destination keeps the original file name, so a file that already exists in
                // computerDir is left to the shell operation to handle.
                destFiles.Add(destination + "/" + filename);

                //Create the filename from the FilePath
                string sourcePath = FileSystemHelper.GetDirectoryPath(vmedia.GetPath());
                string sourceFilename = filename;
                
                //Trim the extension
                sourceFilename = sourceFilename.Substring( 0, sourceFilename.Length - 4 );

                //Check if it's an MPEG4 file
                if (sourceFilename.StartsWith("M4V") || sourceFilename.StartsWith("MAQ"))
                {
                    //Get the thm
                    if (FileSystemHelper.FileExists(sourcePath + "/" + sourceFilename + ".thm"))
                    {
                        sourceFiles.Add(sourcePath + "/" + sourceFilename + ".thm");
                        destFiles.Add(destination + "/" + sourceFilename + ".thm");
                    }
                    
                    continue;
                }

                //Check for the .jpg file
                if (FileSystemHelper.FileExists(sourcePath + "/" + sourceFilename + ".jpg"))
                {
                    sourceFiles.Add(sourcePath + "/" + sourceFilename + ".jpg");
                    destFiles.Add(destination + "/" + sourceFilename + ".jpg");
                }
            }
            
            //Convert to string array
            string[] tempSourceFiles = new string[sourceFiles.Count];
            sourceFiles.CopyTo( tempSourceFiles, 0 );
            string[] tempDestFiles = new string[destFiles.Count];
            destFiles.CopyTo( tempDestFiles, 0 );

            //Push the ArrayList into the file manager
            if( move ){
                // Both arrays hold pairs in the same order, so companions follow their videos.
                view.ShellMoveFiles( tempSourceFiles, tempDestFiles );
            } else {
                view.ShellCopyFiles( tempSourceFiles, tempDestFiles );
            }

            //Refresh the source if content was removed
            if( move ){
                // The device list is reloaded only after a move, and the computer list is always
                // reloaded to show the new files.
                LoadDeviceLibrary(iPodDir);
            }

            //Update the UI
            LoadLocalLibrary(computerDir);

        }

        /// <summary>
        /// Returns the live settings object rather than a copy made here, so changes to it reach
        /// the next SaveProgramSettings.
        /// </summary>
        public SettingsRoot GetProgramSettings()
        {
            return settings;
        }

        /// <summary>
        /// Wraps the current settings and writes them to Program.xml in whichever folder
        /// GetSettingsDirectory picks. Before defaults are copied, that is the startup folder.
        /// </summary>
        public void SaveProgramSettings()
        {
            Zalnetra.XML.RootTypes.Settings.saveSettings( new Zalnetra.XML.RootTypes.Settings( settings ), GetSettingsDirectory( "Settings/Program.xml" ), "Settings/Program.xml" );
        }

        public string GetOutputFolder()
        {
            return settings.GetDeviceSettings().GetOutput().GetOutputFolder();
        }

        public string GetDeviceFolder()
        {
            return settings.GetDeviceSettings().GetOutput().GetDeviceFolder();
        }

        public bool GetAutoItunesAdd()
        {
            return settings.GetDeviceSettings().GetOutput().GetAutoItunesAdd();
        }

        /// <summary>
        /// Starts from 3.3 and keeps it whenever the stored text cannot be parsed. For example, an
        /// empty or non-numeric value gives 3.3, while "2.0" gives 2.0. double.Parse follows the
        /// current culture's number format.
        /// </summary>
        public double GetFirmware()
        {
            double firmware = 3.3;

            try{
                firmware = double.Parse( settings.GetDeviceSettings().GetFirmware().GetFirmware() );
            } catch ( Exception ){
                //Well, we can't make this change sorry!
            }

            return firmware;
        }

        /// <summary>
        /// Returns the number from before the increment and stores the next one. For example, a
        /// stored 7 becomes 8, the view is updated and the file saved, and "7" is returned. Every
        /// call saves to disk.
        /// </summary>
        public string IncrementVideoNumber()
        {
            int videoNumber = settings.GetDeviceSettings().GetFirmware().GetVideoNumber();
            settings.GetDeviceSettings().GetFirmware().SetVideoNumber( videoNumber + 1 );
            view.ShowSettingsState( settings );
            SaveProgramSettings();
            return videoNumber.ToString();
        }

        #endregion

        /// <summary>
        /// Applies the change to the selected device.
        /// </summary>
        public void UpdateDeviceSettings(string newDevice, string newEncoder)
        {
            UpdateDeviceSettings(currentDevice, newDevice, newEncoder);
        }

        /// <summary>
        /// Finds the entry whose argument equals deviceMod, then sets its name to newDevice and its
        /// profile to newEncoder. If none exists, a new entry keyed by that argument is added. The
        /// device file is saved afterwards. Nothing happens when the device table was never loaded.
        /// </summary>
        public void UpdateDeviceSettings(string deviceMod, string newDevice, string newEncoder)
        {
            bool needToSave = false;
            if (devices != null)
            {
                ToolProfile[] tempDevice = new ToolProfile[devices.Count];
                devices.Values.CopyTo(tempDevice, 0);

                bool deviceExist = false;
                foreach (ToolProfile device in tempDevice)
                {
                    // Stops at the first match, so only one entry per argument is changed.
                    if (device.GetArgument() == deviceMod)
                    {
                        deviceExist = true;
                        device.SetName(newDevice);
                        device.SetProfile(newEncoder);
                        needToSave = true;
                        break;
                    }
                }

                // New entries use the argument as their key, so later lookups by argument find
                // them.
                if (!deviceExist)
                {
                    ToolProfile device = new ToolProfile(deviceMod, newDevice, newEncoder);
                    devices.Add(device.GetArgument(), device);
                    needToSave = true;
                }

                // Save the file
                if (needToSave)
                {
                    // Saved to Device.xml in whichever folder GetSettingsDirectory picks for it.
                    DeviceList.saveDeviceList(devices, GetSettingsDirectory("Settings/Device.xml"), "Settings/Device.xml");
                }
            }
        }

        /// <summary>
        /// Returns the argument of the selected device, not its display name.
        /// </summary>
        public string GetSelectedDevice()
        {
            return currentDevice;
        }

        /// <summary>
        /// Picks the device automatically only when exactly one entry exists. It sets currentDevice
        /// and returns that argument. With no table, zero entries or several entries, it returns ""
        /// and leaves currentDevice unchanged.
        /// </summary>
        public string SelectSingleDevice()
        {
            
            if( devices != null ){
                
                //Make sure there is only one entry
                if( devices.Count != 1 ){
                    // With two or more entries the Hashtable order is not defined, so no single
                    // entry could be chosen reliably.
                    return "";
                }

                //If there is one entry, set the edits appropiately
                ToolProfile[] tempDevice = new ToolProfile[devices.Count];
                devices.Values.CopyTo( tempDevice, 0 );
                currentDevice = tempDevice[0].GetArgument();
                return tempDevice[0].GetArgument();

            }
            
            return "";

        }

        /// <summary>
        /// Returns the name of the selected device's entry. It falls back to the argument itself
        /// when the entry is missing or its name is empty. Requires devices to be loaded.
        /// </summary>
        private string GetDeviceEncoder(){
            
            ToolProfile[] tempDevice = new ToolProfile[devices.Count];
            devices.Values.CopyTo( tempDevice, 0 );
            
            //Find the proper enc profile
            string encoder = currentDevice;
            foreach( ToolProfile device in tempDevice ){
                if( device.GetArgument() == currentDevice && device.GetName() != "" ){
                    encoder = device.GetName();
                    break;
                }
            }
            
            return encoder;
        }

        /// <summary>
        /// Returns the selected device's profile, or "VideoWizard" when the entry is missing or its
        /// profile is empty. This is the same fallback LoadProgramSettings uses.
        /// </summary>
        public string GetDeviceFormat(){
            
            ToolProfile[] tempDevice = new ToolProfile[devices.Count];
            devices.Values.CopyTo( tempDevice, 0 );
            
            //Find the profile
            string subEncoder = "VideoWizard";
            foreach( ToolProfile device in tempDevice ){
                if( device.GetArgument() == currentDevice && device.GetProfile() != "" ){
                    subEncoder = device.GetProfile();
                    break;
                }
            }
            
            return subEncoder;
        }

		#endregion

        /// <summary>
        /// Builds one label per entry: the name, or the argument when the name is empty. The order
        /// follows the Hashtable, so it is not defined and may differ from any other listing.
        /// </summary>
        public string[] GetDeviceNames()
        {
            ToolProfile[] tempDevice = new ToolProfile[devices.Count];
            devices.Values.CopyTo(tempDevice, 0);
            string[] deviceNameList = new string[devices.Count];
            for (int i = 0; i < devices.Count; i++)
            {
                if (tempDevice[i].GetName() != "")
                {
                    deviceNameList[i] = tempDevice[i].GetName();
                }
                else
                {
                    deviceNameList[i] = tempDevice[i].GetArgument();
                }
            }

            return deviceNameList;
        }

        /// <summary>
        /// Selects the first entry whose stored name equals deviceName exactly. If nothing matches,
        /// currentDevice keeps its previous value.
        /// </summary>
        public void SelectDeviceByProfile(string deviceName)
        {
            ToolProfile[] tempDevice = new ToolProfile[devices.Count];
            devices.Values.CopyTo(tempDevice, 0);
            
            foreach (ToolProfile device in tempDevice)
            {
                if (device.GetName() == deviceName)
                {
                    currentDevice = device.GetArgument();
                    return;
                }
            }
            
            return;
            
        }
    }
}

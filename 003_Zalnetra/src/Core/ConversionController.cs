/*
 * Sits between the Windows forms and the main controller. Calls from the forms are forwarded,
 * usually after a device display name is turned into a device code through DeviceCatalog. The
 * remaining methods send text, lists and rows out to the main form or the profile editor. Profile
 * fields are strings in the editor and typed values in ConversionSettings: AddProfile and
 * UpdateProfile parse them in, the GetProfile getters format them back out, and the labels
 * Original, Auto, Mono and Stereo map to and from numbers and flags. Settings follow the same
 * route: ApplySettings and SetWindowBounds write into the SettingsRoot reached through the main
 * controller and save it, while LoadSettingsView and RefreshSettingsView push it back into the
 * form. The first-run form and profile editor are only registered after construction, through
 * their setters.
 */
using Zalnetra.Conversion.Video;
using Zalnetra.Download;
using Zalnetra.Library.Video;
using Zalnetra.Settings;

namespace Zalnetra.Core {
	/// <summary>
	/// Holds one main form and one main controller for its whole life. Most public methods are
	/// one-step relays in one direction or the other. The few with bodies of their own are where
	/// strings are parsed, labels are mapped, or settings are copied between SettingsRoot and the
	/// form.
	/// </summary>
	public class ConversionController {
		/// <summary>
		/// Set once in the constructor and never replaced; every form-facing method below
		/// dereferences it without a check.
		/// </summary>
		private MainForm mainForm;
		/// <summary>
		/// Stays null until SetFirstRunForm is called; LoadFirstRunDevice tests for that and
		/// reports it through its return value.
		/// </summary>
		private FirstRunForm firstRunForm;
		/// <summary>
		/// Stays null until SetProfileEditor is called. The Add...Items methods dereference it
		/// without a check, so the editor must be registered before any of them runs.
		/// </summary>
		private ProfileEditorForm profileEditor;
		/// <summary>
		/// Created by the constructor. The program settings, profiles, queue, downloads and
		/// libraries are all reached through it rather than held here.
		/// </summary>
		private MainController mainController;

		/// <summary>
		/// Stores the form before creating the main controller and hands the new controller this
		/// instance, so the form-facing relays below are usable from the moment the controller
		/// exists.
		/// </summary>
		public ConversionController(MainForm mainForm) {
			this.mainForm = mainForm;
			this.mainController = new MainController(this);
		}

		/// <summary>
		/// Forwards the name untouched; unlike most device methods here, it does no
		/// display-name-to-code conversion.
		/// </summary>
		public void SelectDevice(string device) {
			mainController.SelectDevice(device);
		}
		public void SetFirstRunForm(FirstRunForm form) {
			firstRunForm = form;
		}
		public void SetProfileEditor(ProfileEditorForm profileEditor) {
			this.profileEditor = profileEditor;
		}
		/// <summary>
		/// The three AddProfilesTo...List methods differ only in the list number passed to
		/// ApplyProfilesForDevice. AddProfileName below reads the same numbering: 0 fills the
		/// device list, 1 the preset list and 2 the target list. A new list therefore needs a new
		/// number on both sides.
		/// </summary>
		public void AddProfilesToDeviceList(string device) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			mainController.ApplyProfilesForDevice(device, 0);
		}
		public void AddProfilesToPresetList(string device) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			mainController.ApplyProfilesForDevice(device, 1);
		}
		public void AddProfilesToTargetList(string device) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			mainController.ApplyProfilesForDevice(device, 2);
		}
		/// <summary>
		/// Returns false and does nothing when no first-run form has been registered. Otherwise it
		/// passes the device on as given, without converting it to a code, and returns true.
		/// </summary>
		public bool LoadFirstRunDevice(string device) {
			if (firstRunForm == null) {
				return false;
			}
			firstRunForm.LoadDevice(device);
			return true;
		}

		/// <summary>
		/// Refreshes the view with a null settings object, so only the six device and profile
		/// selections change. The folder, firmware and video number fields keep what they show, and
		/// the view then returns to its start step.
		/// </summary>
		public void UpdateDeviceSettings(string source, string deviceCode, string profileName) {
			mainController.UpdateDeviceSettings(source, deviceCode, profileName);
			RefreshSettingsView(deviceCode, profileName, null);
		}
		/// <summary>
		/// Order matters here. The main controller updates its device choice first, then the shared
		/// settings object gets the folder and firmware, then it is saved. Only then is the view
		/// refreshed with that same object, so the three extra fields show the stored values.
		/// </summary>
		public void UpdateDeviceSettings(string source, string deviceCode, string profileName, string deviceFolder, string firmware) {
			mainController.UpdateDeviceSettings(source, deviceCode, profileName);
			SettingsRoot settings = mainController.GetProgramSettings();
			settings.GetDeviceSettings().GetOutput().SetDeviceFolder(deviceFolder);
			settings.GetDeviceSettings().GetFirmware().SetFirmware(firmware);
			mainController.SaveProgramSettings();
			RefreshSettingsView(deviceCode, profileName, settings);
		}

		/// <summary>
		/// Device names go through the main controller, while the code lookups below go straight to
		/// DeviceCatalog without it.
		/// </summary>
		public string[] GetDeviceNames() {
			return mainController.GetDeviceNames();
		}
		public string[] GetDeviceCodes() {
			return DeviceCatalog.GetDeviceCodes();
		}
		/// <summary>
		/// These wrappers pass straight through to DeviceCatalog and add nothing; the argument is
		/// neither checked nor converted first.
		/// </summary>
		public string CodeFromDisplayName(string displayName) {
			return DeviceCatalog.CodeFromDisplayName(displayName);
		}
		public string DisplayNameFromCode(string code) {
			return DeviceCatalog.DisplayNameFromCode(code);
		}
		public string LowerCodeFromDisplayName(string displayName) {
			return DeviceCatalog.LowerCodeFromDisplayName(displayName);
		}
		public string LowerCodeFromCode(string code) {
			return DeviceCatalog.LowerCodeFromCode(code);
		}
		public string ConverterTitleFromCode(string code) {
			return DeviceCatalog.ConverterTitleFromCode(code);
		}
		public bool IsKnownDeviceCode(string code) {
			return DeviceCatalog.IsKnownDeviceCode(code);
		}

		/// <summary>
		/// Queue operations take the row index the form shows and pass it on with no range check
		/// here.
		/// </summary>
		public void UpdateQueuedItem(int index, string device, string profileName, string path) {
			mainController.UpdateQueuedItem(index, device, profileName, path);
		}
		public void RemoveQueuedItem(int index) {
			mainController.RemoveQueuedItem(index);
		}
		public void MoveQueuedItemUp(int index) {
			mainController.MoveQueuedItemUp(index);
		}
		public void MoveQueuedItemDown(int index) {
			mainController.MoveQueuedItemDown(index);
		}
		public void StopActiveConversion() {
			mainController.StopActiveConversion();
		}
		public void SendActiveInput(string input) {
			mainController.SendActiveInput(input);
		}
		public void ShowVideoInfo(string path) {
			mainController.ShowVideoInfo(path);
		}

		/// <summary>
		/// Each of these codec lookups converts the device display name to a code. The profile
		/// name, codec, mode and numeric values are forwarded unchanged, and the main controller's
		/// results are returned as they are.
		/// </summary>
		public string GetVideoCodec(string device, string profileName, double value) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			return mainController.GetVideoCodec(device, profileName, value);
		}
		public string GetAudioCodec(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			return mainController.GetAudioCodec(device, profileName);
		}
		public string GetVideoProfile(string device, string profileName, string codec) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			return mainController.GetVideoProfile(device, profileName, codec);
		}
		public bool HasVideoCabac(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			return mainController.HasVideoCabac(device, profileName);
		}
		public string GetVideoLevel(string device, string profileName, string codec) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			return mainController.GetVideoLevel(device, profileName, codec);
		}
		public string GetVideoWidth(string device, string profileName, string codec, double value) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			return mainController.GetVideoWidth(device, profileName, codec, value);
		}
		public string GetVideoHeight(string device, string profileName, string codec, double value) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			return mainController.GetVideoHeight(device, profileName, codec, value);
		}
		public string GetVideoMaxResolution(string device, string profileName, string codec) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			return mainController.GetVideoMaxResolution(device, profileName, codec);
		}
		public bool HasVideoVgaUuid(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			return mainController.HasVideoVgaUuid(device, profileName);
		}
		/// <summary>
		/// The encoder flow is forwarded as given; only the device is converted.
		/// </summary>
		public string GetVideoCommandLine(string device, string encoderFlow, string profileName, string codec) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			return mainController.GetVideoCommandLine(device, encoderFlow, profileName, codec);
		}
		public string GetVideoBitrate(string device, string profileName, string codec, string mode, double value) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			return mainController.GetVideoBitrate(device, profileName, codec, mode, value);
		}
		public string GetAudioBitrate(string device, string profileName, double value) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			return mainController.GetAudioBitrate(device, profileName, value);
		}

		/// <summary>
		/// Decoder checks and option helpers take no device, so nothing is converted before
		/// forwarding.
		/// </summary>
		public bool IsAlternateDecoder(string decoder) {
			return mainController.IsAlternateDecoder(decoder);
		}
		public bool IsAlternateDecoderOne(string decoder) {
			return mainController.IsAlternateDecoderOne(decoder);
		}
		public bool IsDecoderOneOnly(string decoder) {
			return mainController.IsDecoderOneOnly(decoder);
		}
		public string ResolveDecoderOption(string decoder, string option) {
			return mainController.ResolveDecoderOption(decoder, option);
		}
		public string ApplySyncFix(string decoder, string option) {
			return mainController.ApplySyncFix(decoder, option);
		}
		public string GetSyncValue(string decoder) {
			return mainController.GetSyncValue(decoder);
		}
		public string GetClipLengthSeconds(string duration) {
			return mainController.GetClipLengthSeconds(duration);
		}

		/// <summary>
		/// The single-file and multi-file openers pass paths as they are. The two WithOptions
		/// variants below also carry a device, profile name and start and end text, and convert the
		/// device to a code first. Open and Add send the same five values and differ only in which
		/// controller method receives them.
		/// </summary>
		public void OpenSingleFile(string path) {
			mainController.OpenSingleFile(path);
		}
		public void OpenFiles(string[] paths) {
			mainController.OpenFiles(paths);
		}
		public void OpenFileWithOptions(string path, string device, string profileName, string start, string end) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			mainController.OpenFileWithOptions(path, device, profileName, start, end);
		}
		public void AddFileWithOptions(string path, string device, string profileName, string start, string end) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			mainController.AddFileWithOptions(path, device, profileName, start, end);
		}
		public void EnsureConverter() {
			mainController.EnsureConverter();
		}

		/// <summary>
		/// Download calls pass the URL, file name or row index straight through. Rows for downloads
		/// are drawn by ShowDownload and UpdateDownload further down.
		/// </summary>
		public void StartDownload(string url, string fileName) {
			mainController.StartDownload(url, fileName);
		}
		public void CancelDownload(int index) {
			mainController.CancelDownload(index);
		}
		public void RemoveDownload(int index) {
			mainController.RemoveDownload(index);
		}

		/// <summary>
		/// Converts the display name, so the profile is removed under the device code, the same key
		/// AddProfile and GetProfile use here.
		/// </summary>
		public void DeleteProfile(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			mainController.DeleteProfile(device, profileName);
		}

		/// <summary>
		/// Turns the editor's text fields into one typed ConversionSettings and hands it to the
		/// main controller under the device code. Once the labels below are mapped, every numeric
		/// field must hold text that int.Parse or double.Parse accepts. Otherwise a FormatException
		/// ends the call before anything is added.
		/// </summary>
		public void AddProfile(string device, string oldProfileName, string profileName, string encoderFlow, string position, string duration, string videoCodec, string videoProfile, string videoLevel, string videoEncodeMode, string videoBitrate, string videoCrf, string videoCqp, string videoWidth, string videoHeight, string aspectRatio, string framerate, string autoResizeMaxRes, bool autoResizeMod16, bool autoResizeTotalPixels, string cropTop, string cropBottom, string cropLeft, string cropRight, string padTop, string padBottom, string padLeft, string padRight, string videoCli, string videoCli1, string videoCli2, bool aviSynthEnabled, bool aviSynthAutoFps, string aviSynthManualFps, bool aviSynthConvertFps, string aviSynthAudioDelay, bool aviSynthSubtitles, string bufferSize, string minimumBitrate, string maximumBitrate, string keyframeInterval, bool deinterlace, string threads, bool cabac, bool vgaUuid, string audioCodec, string audioEncodeMode, string audioBitrate, string audioChannels, string audioSampleRate, string audioVolume, string audioCli) {
			// These flags are set from the labels and let the getters later tell an Original zero
			// from an Auto zero.
			bool autoResize = false;
			bool autoFramerate = false;
			// Any label other than Mono or Stereo, such as Original, leaves 0 here, which
			// GetProfileAudioChannels reads back as Original.
			int channels = 0;
			device = DeviceCatalog.CodeFromDisplayName(device);
			if (audioChannels == "Mono") {
				channels = 1;
			}
			if (audioChannels == "Stereo") {
				channels = 2;
			}
			// Original is checked before Auto and maps to 0 with no auto flag. Auto counts only
			// when both width and height say it; then both become 0 and autoResize is set. For
			// example, 640 and 480 pass through as numbers, while Auto with Auto gives 0, 0 and
			// true.
			if (videoWidth == "Original") {
				videoWidth = "0";
			}
			if (videoHeight == "Original") {
				videoHeight = "0";
			}
			if (videoWidth == "Auto" && videoHeight == "Auto") {
				autoResize = true;
				videoWidth = "0";
				videoHeight = "0";
			}
			// Framerate follows the same pattern as the size. Original gives 0.0 with the flag
			// off, Auto gives 0.0 with autoFramerate on, and anything else must parse as a double
			// in the current culture.
			if (framerate == "Original") {
				framerate = "0";
			}
			if (framerate == "Auto") {
				autoFramerate = true;
				framerate = "0";
			}
			// 0 stands for keeping the source's rate; GetProfileAudioSampleRate turns it back into
			// Original.
			if (audioSampleRate == "Original") {
				audioSampleRate = "0";
			}
			// The argument order must match the ConversionSettings constructor exactly. The same
			// order is repeated in UpdateSettings and twice in UpdateProfile, so a field added to
			// one list has to go in at the same place in all of them. The parses use the current
			// culture, the same one the getters' ToString calls use.
			ConversionSettings settings = new ConversionSettings(profileName, encoderFlow, int.Parse(position), int.Parse(duration), videoCodec, videoProfile, videoLevel, videoEncodeMode, int.Parse(videoBitrate), double.Parse(videoCrf), int.Parse(videoCqp), int.Parse(videoWidth), int.Parse(videoHeight), aspectRatio, double.Parse(framerate), autoResize, autoResizeMaxRes, autoResizeMod16, autoResizeTotalPixels, autoFramerate, int.Parse(cropTop), int.Parse(cropBottom), int.Parse(cropLeft), int.Parse(cropRight), int.Parse(padTop), int.Parse(padBottom), int.Parse(padLeft), int.Parse(padRight), videoCli, videoCli1, videoCli2, aviSynthEnabled, aviSynthAutoFps, double.Parse(aviSynthManualFps), aviSynthConvertFps, double.Parse(aviSynthAudioDelay), aviSynthSubtitles, int.Parse(bufferSize), int.Parse(minimumBitrate), int.Parse(maximumBitrate), int.Parse(keyframeInterval), deinterlace, int.Parse(threads), cabac, vgaUuid, audioCodec, audioEncodeMode, int.Parse(audioBitrate), channels, int.Parse(audioSampleRate), int.Parse(audioVolume), audioCli);
			mainController.AddProfile(device, settings);
		}

		/// <summary>
		/// Applies the same parsing and label mapping as AddProfile. It then chooses between
		/// editing in place and renaming by comparing the old and new names with ordinal string
		/// equality, so a change in letter case alone counts as a rename.
		/// </summary>
		public void UpdateProfile(string device, string oldProfileName, string profileName, string encoderFlow, string position, string duration, string videoCodec, string videoProfile, string videoLevel, string videoEncodeMode, string videoBitrate, string videoCrf, string videoCqp, string videoWidth, string videoHeight, string aspectRatio, string framerate, string autoResizeMaxRes, bool autoResizeMod16, bool autoResizeTotalPixels, string cropTop, string cropBottom, string cropLeft, string cropRight, string padTop, string padBottom, string padLeft, string padRight, string videoCli, string videoCli1, string videoCli2, bool aviSynthEnabled, bool aviSynthAutoFps, string aviSynthManualFps, bool aviSynthConvertFps, string aviSynthAudioDelay, bool aviSynthSubtitles, string bufferSize, string minimumBitrate, string maximumBitrate, string keyframeInterval, bool deinterlace, string threads, bool cabac, bool vgaUuid, string audioCodec, string audioEncodeMode, string audioBitrate, string audioChannels, string audioSampleRate, string audioVolume, string audioCli) {
			bool autoResize = false;
			bool autoFramerate = false;
			int channels = 0;
			device = DeviceCatalog.CodeFromDisplayName(device);
			if (audioChannels == "Mono") {
				channels = 1;
			}
			if (audioChannels == "Stereo") {
				channels = 2;
			}
			if (videoWidth == "Original") {
				videoWidth = "0";
			}
			if (videoHeight == "Original") {
				videoHeight = "0";
			}
			if (videoWidth == "Auto" && videoHeight == "Auto") {
				autoResize = true;
				videoWidth = "0";
				videoHeight = "0";
			}
			if (framerate == "Original") {
				framerate = "0";
			}
			if (framerate == "Auto") {
				autoFramerate = true;
				framerate = "0";
			}
			if (audioSampleRate == "Original") {
				audioSampleRate = "0";
			}
			// Same name: the existing profile object is fetched and its fields are overwritten
			// through UpdateSettings, which takes no name. It is then handed to UpdateProfileFile,
			// and the early return skips the rename branch.
			ConversionSettings settings;
			if (oldProfileName == profileName) {
				settings = mainController.GetProfile(device, profileName);
				settings.UpdateSettings(encoderFlow, int.Parse(position), int.Parse(duration), videoCodec, videoProfile, videoLevel, videoEncodeMode, int.Parse(videoBitrate), double.Parse(videoCrf), int.Parse(videoCqp), int.Parse(videoWidth), int.Parse(videoHeight), aspectRatio, double.Parse(framerate), autoResize, autoResizeMaxRes, autoResizeMod16, autoResizeTotalPixels, autoFramerate, int.Parse(cropTop), int.Parse(cropBottom), int.Parse(cropLeft), int.Parse(cropRight), int.Parse(padTop), int.Parse(padBottom), int.Parse(padLeft), int.Parse(padRight), videoCli, videoCli1, videoCli2, aviSynthEnabled, aviSynthAutoFps, double.Parse(aviSynthManualFps), aviSynthConvertFps, double.Parse(aviSynthAudioDelay), aviSynthSubtitles, int.Parse(bufferSize), int.Parse(minimumBitrate), int.Parse(maximumBitrate), int.Parse(keyframeInterval), deinterlace, int.Parse(threads), cabac, vgaUuid, audioCodec, audioEncodeMode, int.Parse(audioBitrate), channels, int.Parse(audioSampleRate), int.Parse(audioVolume), audioCli);
				mainController.UpdateProfileFile(device, settings);
				return;
			}
			// Different name: a new settings object carrying the new name is built, and
			// RenameProfile receives the old name alongside it. Example: renaming Phone to Phone
			// HQ takes this path even if no other field changed.
			ConversionSettings newSettings = new ConversionSettings(profileName, encoderFlow, int.Parse(position), int.Parse(duration), videoCodec, videoProfile, videoLevel, videoEncodeMode, int.Parse(videoBitrate), double.Parse(videoCrf), int.Parse(videoCqp), int.Parse(videoWidth), int.Parse(videoHeight), aspectRatio, double.Parse(framerate), autoResize, autoResizeMaxRes, autoResizeMod16, autoResizeTotalPixels, autoFramerate, int.Parse(cropTop), int.Parse(cropBottom), int.Parse(cropLeft), int.Parse(cropRight), int.Parse(padTop), int.Parse(padBottom), int.Parse(padLeft), int.Parse(padRight), videoCli, videoCli1, videoCli2, aviSynthEnabled, aviSynthAutoFps, double.Parse(aviSynthManualFps), aviSynthConvertFps, double.Parse(aviSynthAudioDelay), aviSynthSubtitles, int.Parse(bufferSize), int.Parse(minimumBitrate), int.Parse(maximumBitrate), int.Parse(keyframeInterval), deinterlace, int.Parse(threads), cabac, vgaUuid, audioCodec, audioEncodeMode, int.Parse(audioBitrate), channels, int.Parse(audioSampleRate), int.Parse(audioVolume), audioCli);
			mainController.RenameProfile(device, oldProfileName, newSettings);
		}

		/// <summary>
		/// GetProfile can return null, and this is the one method here that handles that case.
		/// Every GetProfile... getter below dereferences the result directly and would throw a
		/// NullReferenceException for a missing profile.
		/// </summary>
		public bool ProfileExists(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			if (mainController.GetProfile(device, profileName) == null) {
				return false;
			}
			return true;
		}
		public void LoadEncoderFlows() {
			mainController.LoadEncoderFlows();
		}
		/// <summary>
		/// Each of these converts the device display name to a code and forwards the codec and
		/// profile name unchanged. The editor's lists themselves are filled only through the
		/// Add...Items methods near the end.
		/// </summary>
		public void ShowVideoCodecs(string device) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			mainController.ShowVideoCodecs(device);
		}
		public void ShowVideoProfilesAndLevels(string device, string videoCodec) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			mainController.ShowVideoProfilesAndLevels(device, videoCodec);
		}
		public void ShowVideoOptions(string device, string videoCodec, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			mainController.ShowVideoOptions(device, videoCodec, profileName);
		}
		public void ShowAudioCodecs(string device) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			mainController.ShowAudioCodecs(device);
		}
		public void ShowAudioOptions(string device, string videoCodec, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			mainController.ShowAudioOptions(device, videoCodec, profileName);
		}

		/// <summary>
		/// Every getter from here down looks the profile up under the converted device code and
		/// returns one field, as text for the editor's boxes. Numbers are formatted with ToString
		/// in the current culture, the same culture the parses in AddProfile and UpdateProfile use.
		/// </summary>
		public string GetProfileEncoderFlow(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetEncoderFlow();
		}
		public string GetProfilePosition(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetPosition().ToString();
		}
		public string GetProfileDuration(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetDuration().ToString();
		}
		public string GetProfileVideoCodec(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoCodec();
		}
		public string GetProfileVideoProfile(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoProfile();
		}
		public string GetProfileVideoLevel(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoLevel();
		}
		public string GetProfileVideoEncodeMode(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoEncodeMode();
		}
		public string GetProfileVideoBitrate(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoBitrate().ToString();
		}
		public string GetProfileVideoCrf(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoCrf().ToString();
		}
		public string GetProfileVideoCqp(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoCqp().ToString();
		}
		/// <summary>
		/// Reverses the mapping in AddProfile. A width of 0 with auto-resize off reads as Original,
		/// and 0 with it on reads as Auto. Any other width is shown as its number even if the flag
		/// is set. For example, 0 and false gives Original, while 720 gives 720.
		/// </summary>
		public string GetProfileVideoWidth(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			if (settings.GetVideoWidth() == 0 && !settings.IsVideoAutoResizeEnabled()) {
				return "Original";
			}
			if (settings.GetVideoWidth() == 0 && settings.IsVideoAutoResizeEnabled()) {
				return "Auto";
			}
			return settings.GetVideoWidth().ToString();
		}
		/// <summary>
		/// Same three cases as the width, tested against the height. Both share the one auto-resize
		/// flag, so a profile saved with Auto shows Auto in both boxes.
		/// </summary>
		public string GetProfileVideoHeight(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			if (settings.GetVideoHeight() == 0 && !settings.IsVideoAutoResizeEnabled()) {
				return "Original";
			}
			if (settings.GetVideoHeight() == 0 && settings.IsVideoAutoResizeEnabled()) {
				return "Auto";
			}
			return settings.GetVideoHeight().ToString();
		}
		public string GetProfileVideoAspectRatio(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoAspectRatio();
		}
		/// <summary>
		/// Compares against 0d exactly, which matches the 0 written for the Original and Auto
		/// labels. The auto-framerate flag then chooses between the two labels, as with the width.
		/// </summary>
		public string GetProfileVideoFramerate(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			if (settings.GetVideoFramerate() == 0d && !settings.IsVideoAutoFramerateEnabled()) {
				return "Original";
			}
			if (settings.GetVideoFramerate() == 0d && settings.IsVideoAutoFramerateEnabled()) {
				return "Auto";
			}
			return settings.GetVideoFramerate().ToString();
		}
		/// <summary>
		/// The boolean getters return the stored flag directly; checkboxes need no label mapping.
		/// </summary>
		public bool IsProfileVideoAutoResizeEnabled(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.IsVideoAutoResizeEnabled();
		}
		public string GetProfileVideoAutoResizeMaxRes(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoAutoResizeMaxRes();
		}
		public bool IsProfileVideoAutoResizeMod16(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.IsVideoAutoResizeMod16();
		}
		public bool IsProfileVideoAutoResizeTotalPixels(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.IsVideoAutoResizeTotalPixels();
		}
		public bool IsProfileVideoAutoFramerateEnabled(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.IsVideoAutoFramerateEnabled();
		}
		/// <summary>
		/// Crop and pad values are stored as ints and returned as plain numbers, so a zero shows as
		/// 0 rather than as a label.
		/// </summary>
		public string GetProfileVideoCropTop(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoCropTop().ToString();
		}
		public string GetProfileVideoCropBottom(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoCropBottom().ToString();
		}
		public string GetProfileVideoCropLeft(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoCropLeft().ToString();
		}
		public string GetProfileVideoCropRight(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoCropRight().ToString();
		}
		public string GetProfileVideoPadTop(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoPadTop().ToString();
		}
		public string GetProfileVideoPadBottom(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoPadBottom().ToString();
		}
		public string GetProfileVideoPadLeft(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoPadLeft().ToString();
		}
		public string GetProfileVideoPadRight(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoPadRight().ToString();
		}
		/// <summary>
		/// The three free-form command-line strings come back exactly as stored.
		/// </summary>
		public string GetProfileVideoCli(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoCli();
		}
		public string GetProfileVideoCli1(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoCli1();
		}
		public string GetProfileVideoCli2(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoCli2();
		}
		public bool IsProfileVideoAviSynthEnabled(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.IsVideoAviSynthEnabled();
		}
		public bool IsProfileVideoAviSynthAutoFps(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.IsVideoAviSynthAutoFps();
		}
		/// <summary>
		/// Manual fps and audio delay are doubles, formatted in the current culture like the
		/// framerate.
		/// </summary>
		public string GetProfileVideoAviSynthManualFps(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoAviSynthManualFps().ToString();
		}
		public bool IsProfileVideoAviSynthConvertFps(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.IsVideoAviSynthConvertFps();
		}
		public string GetProfileVideoAviSynthAudioDelay(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoAviSynthAudioDelay().ToString();
		}
		public bool IsProfileVideoAviSynthSubtitles(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.IsVideoAviSynthSubtitles();
		}
		/// <summary>
		/// Buffer size, bitrate limits, keyframe interval and threads are ints with no special zero
		/// label.
		/// </summary>
		public string GetProfileVideoBufferSize(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoBufferSize().ToString();
		}
		public string GetProfileVideoMinimumBitrate(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoMinimumBitrate().ToString();
		}
		public string GetProfileVideoMaximumBitrate(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoMaximumBitrate().ToString();
		}
		public string GetProfileVideoKeyframeInterval(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoKeyframeInterval().ToString();
		}
		public bool IsProfileVideoDeinterlace(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.IsVideoDeinterlace();
		}
		public string GetProfileVideoThreads(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoThreads().ToString();
		}
		public bool IsProfileVideoCabac(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.IsVideoCabac();
		}
		public bool IsProfileVideoVgaUuid(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.IsVideoVgaUuid();
		}
		public string GetProfileAudioCodec(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetAudioCodec();
		}
		public string GetProfileAudioEncodeMode(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetAudioEncodeMode();
		}
		public string GetProfileAudioBitrate(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetAudioBitrate().ToString();
		}
		/// <summary>
		/// Reverses the channel mapping: 1 reads as Mono, 2 as Stereo, and every other count, 0
		/// included, reads as Original.
		/// </summary>
		public string GetProfileAudioChannels(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			if (settings.GetAudioChannels() == 1) {
				return "Mono";
			}
			if (settings.GetAudioChannels() == 2) {
				return "Stereo";
			}
			return "Original";
		}
		/// <summary>
		/// 0 reads as Original, matching the write side; any other rate is shown as its number, for
		/// example 44100.
		/// </summary>
		public string GetProfileAudioSampleRate(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			if (settings.GetAudioSampleRate() == 0) {
				return "Original";
			}
			return settings.GetAudioSampleRate().ToString();
		}
		public string GetProfileAudioVolume(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetAudioVolume().ToString();
		}
		public string GetProfileAudioCli(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetAudioCli();
		}

		/// <summary>
		/// Library methods choose the device side with true and the local side with false in the
		/// first argument of the shared controller method. Folder names, indexes and new names pass
		/// through unchanged.
		/// </summary>
		public void LoadLocalLibrary(string folder) {
			mainController.LoadLocalLibrary(folder);
		}
		public void LoadDeviceLibrary(string folder) {
			mainController.LoadDeviceLibrary(folder);
		}
		public string GetLocalLibraryFilePath(int index) {
			return mainController.GetLibraryFilePath(false, index);
		}
		public string GetDeviceLibraryFilePath(int index) {
			return mainController.GetLibraryFilePath(true, index);
		}
		public void RenameLocalLibraryItem(string folder, int index, string newName) {
			mainController.RenameLibraryItem(false, folder, index, newName);
		}
		public void RenameDeviceLibraryItem(string folder, int index, string newName) {
			mainController.RenameLibraryItem(true, folder, index, newName);
		}
		public void DeleteLocalLibraryItems(string folder, int[] indexes) {
			mainController.DeleteLibraryItems(false, folder, indexes);
		}
		public void DeleteDeviceLibraryItems(string folder, int[] indexes) {
			mainController.DeleteLibraryItems(true, folder, indexes);
		}
		/// <summary>
		/// Both device-side transfers go to CopyLibraryItems and differ only in the leading flag,
		/// true for the move and false for the copy. The target folder is passed before the source.
		/// </summary>
		public void MoveDeviceLibraryItems(string targetFolder, string sourceFolder, int[] indexes) {
			mainController.CopyLibraryItems(true, targetFolder, sourceFolder, indexes);
		}
		public void CopyDeviceLibraryItems(string targetFolder, string sourceFolder, int[] indexes) {
			mainController.CopyLibraryItems(false, targetFolder, sourceFolder, indexes);
		}
		/// <summary>
		/// Both local-side transfers go to MoveLibraryItems, again with true for the move and false
		/// for the copy, but here the source folder is passed before the target.
		/// </summary>
		public void MoveLocalLibraryItems(string sourceFolder, string targetFolder, int[] indexes) {
			mainController.MoveLibraryItems(true, sourceFolder, targetFolder, indexes);
		}
		public void CopyLocalLibraryItems(string sourceFolder, string targetFolder, int[] indexes) {
			mainController.MoveLibraryItems(false, sourceFolder, targetFolder, indexes);
		}

		/// <summary>
		/// Copies every value from the settings screen into the shared SettingsRoot. It then lets
		/// the main controller take the converted device and profile name, and saves last so the
		/// file holds both. The video number is parsed with int.Parse, which throws on text other
		/// than digits.
		/// </summary>
		public void ApplySettings(string outputFolder, string device, string profileName, string deviceFolder, string priority, bool autoItunesAdd, string downloadFolder, bool autoConvert, string firmware, string videoNumber, bool autoQueueActive, string autoQueueFolder, string autoQueueDelay, bool showDetails, string steps, string wizardMode, bool hideToTray) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			// An empty delay box becomes 0 so that int.Parse does not throw; a blank box saves a
			// delay of 0.
			if (autoQueueDelay == "") {
				autoQueueDelay = "0";
			}
			SettingsRoot settings = mainController.GetProgramSettings();
			settings.GetDeviceSettings().GetOutput().SetPriority(priority);
			settings.GetDeviceSettings().GetOutput().SetOutputFolder(outputFolder);
			settings.GetDeviceSettings().GetOutput().SetDeviceFolder(deviceFolder);
			settings.GetDeviceSettings().GetOutput().SetAutoItunesAdd(autoItunesAdd);
			settings.GetDeviceSettings().GetAutoQueue().SetActive(autoQueueActive);
			settings.GetDeviceSettings().GetAutoQueue().SetFolder(autoQueueFolder);
			settings.GetDeviceSettings().GetAutoQueue().SetDelay(int.Parse(autoQueueDelay));
			settings.GetDeviceSettings().GetDownload().SetFolder(downloadFolder);
			settings.GetDeviceSettings().GetDownload().SetAutoConvert(autoConvert);
			settings.GetDeviceSettings().GetFirmware().SetFirmware(firmware);
			settings.GetDeviceSettings().GetFirmware().SetVideoNumber(int.Parse(videoNumber));
			settings.GetGuiSettings().GetVideo().GetProgress().SetShowDetails(showDetails);
			settings.GetGuiSettings().GetVideo().GetVideoFiles().SetSteps(steps);
			settings.GetGuiSettings().GetVideo().GetVideoFiles().SetMode(wizardMode);
			settings.GetGuiSettings().GetTray().SetHideToTray(hideToTray);
			// Uses the two-argument overload, not the three-argument one called by
			// UpdateDeviceSettings above, and it runs before the save.
			mainController.UpdateDeviceSettings(device, profileName);
			mainController.SaveProgramSettings();
		}

		/// <summary>
		/// Records the window geometry and title column width in the shared settings and saves at
		/// once.
		/// </summary>
		public void SetWindowBounds(int top, int left, int width, int height, int titleColumnWidth) {
			SettingsRoot settings = mainController.GetProgramSettings();
			// When top equals -32000, the four bounds keep their old stored values, while the
			// column width is still recorded and saved.
			if (top != -32000) {
				settings.GetGuiSettings().GetWindowBounds().SetTop(top);
				settings.GetGuiSettings().GetWindowBounds().SetLeft(left);
				settings.GetGuiSettings().GetWindowBounds().SetWidth(width);
				settings.GetGuiSettings().GetWindowBounds().SetHeight(height);
			}
			settings.GetGuiSettings().GetColumnLayout().SetTitle(titleColumnWidth);
			mainController.SaveProgramSettings();
		}

		public string SelectSingleDevice() {
			return mainController.SelectSingleDevice();
		}

		/// <summary>
		/// From here the methods send text, flags and rows out to the main form, mostly one call
		/// each.
		/// </summary>
		public void SetNotifyText(string text) {
			mainForm.SetNotifyText(text);
		}
		public void AddDeviceName(string text) {
			mainForm.AddDeviceName(text);
		}
		/// <summary>
		/// Values other than 0, 1 and 2 add nothing. The numbers match those passed to
		/// ApplyProfilesForDevice by the AddProfilesTo...List methods.
		/// </summary>
		public void AddProfileName(string name, int target) {
			if (target == 0) {
				mainForm.AddDeviceItem(name);
			}
			if (target == 1) {
				mainForm.AddPresetItem(name);
			}
			if (target == 2) {
				mainForm.AddTargetItem(name);
			}
		}
		public void ShowFirstRun() {
			mainForm.ShowFirstRun();
		}
		public void SetBusy(bool busy) {
			mainForm.SetBusy(busy);
		}
		/// <summary>
		/// Lets the main controller pick a device from the profile first. It then reloads the full
		/// settings view from the controller's current settings and device format, and finally
		/// opens the input source for the device the controller reports as selected.
		/// </summary>
		public void SelectDeviceByProfile(string profile) {
			mainController.SelectDeviceByProfile(profile);
			string deviceFormat = mainController.GetDeviceFormat();
			LoadSettingsView(profile, deviceFormat, mainController.GetProgramSettings());
			mainForm.OpenInputSource(mainController.GetSelectedDevice());
		}

		public void SetStatusText(string text) {
			mainForm.SetStatusText(text);
		}
		public void SetSourcePath(string text) {
			mainForm.SetSourcePath(text);
		}
		public void SetProgress(int value) {
			mainForm.SetProgress(value);
		}
		public void SetOutputFilePath(string text) {
			mainForm.SetOutputFilePath(text);
		}
		public void SetOutputName(string text) {
			mainForm.SetOutputName(text);
		}
		public void SetErrorText(string text) {
			mainForm.SetErrorText(text);
		}
		public void SetSpeedText(string text) {
			mainForm.SetSpeedText(text);
		}
		public void SetTimeText(string text) {
			mainForm.SetTimeText(text);
		}
		public void SetSizeText(string text) {
			mainForm.SetSizeText(text);
		}
		public void SetBitrateText(string text) {
			mainForm.SetBitrateText(text);
		}
		public void SetEncodeDurationText(string text) {
			mainForm.SetEncodeDurationText(text);
		}
		public void ClearProgress() {
			mainForm.ClearProgress();
		}
		/// <summary>
		/// Puts the progress area back to its idle state: a fixed No Active Conversion status,
		/// progress 0 and every other text field empty.
		/// </summary>
		public void ResetDisplay() {
			mainForm.SetStatusText("No Active Conversion");
			mainForm.SetSourcePath("");
			mainForm.SetProgress(0);
			mainForm.SetOutputFilePath("");
			mainForm.SetOutputName("");
			mainForm.SetErrorText("");
			mainForm.SetSpeedText("");
			mainForm.SetTimeText("");
			mainForm.SetSizeText("");
			mainForm.SetBitrateText("");
			mainForm.SetEncodeDurationText("");
		}
		public bool IsShutdownEnabled() {
			return mainForm.IsShutdownEnabled();
		}
		public bool HasActiveConversion() {
			return mainForm.HasActiveConversion();
		}
		/// <summary>
		/// Only the job's title reaches the form.
		/// </summary>
		public void ShowConversionTitle(ConversionJob job) {
			mainForm.ShowConversionTitle(job.GetTitle());
		}
		public void RefreshList() {
			mainForm.RefreshList();
		}
		public void NavigateWizard(string step, string videoCodec, string profileName, string format, string width, string position, string extra) {
			mainForm.NavigateWizard(step, videoCodec, profileName, format, width, position, extra);
		}

		/// <summary>
		/// Adds a new download row; UpdateDownload rewrites an existing row by index. Both send the
		/// same seven fields in the same order: file name, size, downloaded amount, status message,
		/// percent done, transfer rate and time remaining.
		/// </summary>
		public void ShowDownload(DownloadInfo download) {
			mainForm.AddDownloadRow(download.GetFileName(), download.GetSize(), download.GetDownloaded(), download.GetStatusMessage(), download.GetPercentDone(), download.GetTransferRate(), download.GetTimeRemaining());
		}
		public void UpdateDownload(int index, DownloadInfo download) {
			mainForm.UpdateDownloadRow(index, download.GetFileName(), download.GetSize(), download.GetDownloaded(), download.GetStatusMessage(), download.GetPercentDone(), download.GetTransferRate(), download.GetTimeRemaining());
		}
		/// <summary>
		/// The four log relays pass the text unchanged to the matching form method.
		/// </summary>
		public void AppendLog(string text) {
			mainForm.AppendLog(text);
		}
		public void AppendLogLine(string text) {
			mainForm.AppendLogLine(text);
		}
		public void AppendBoldLog(string text) {
			mainForm.AppendBoldLog(text);
		}
		public void AppendErrorLog(string text) {
			mainForm.AppendErrorLog(text);
		}

		/// <summary>
		/// Each Add...Items method adds the array's entries to one editor list in array order, one
		/// call per item. An empty array adds nothing, and profileEditor must already be set.
		/// </summary>
		public void AddEncoderItems(string[] items) {
			foreach (string item in items) {
				profileEditor.AddEncoderItem(item);
			}
		}
		public void AddVideoCodecItems(string[] items) {
			foreach (string item in items) {
				profileEditor.AddVideoCodecItem(item);
			}
		}
		public void AddVideoProfileItems(string[] items) {
			foreach (string item in items) {
				profileEditor.AddVideoProfileItem(item);
			}
		}
		public void AddVideoLevelItems(string[] items) {
			foreach (string item in items) {
				profileEditor.AddVideoLevelItem(item);
			}
		}
		public void AddBitrateModeItems(string[] items) {
			foreach (string item in items) {
				profileEditor.AddBitrateModeItem(item);
			}
		}
		public void AddBitrateItems(string[] items) {
			foreach (string item in items) {
				profileEditor.AddBitrateItem(item);
			}
		}
		public void AddResolutionWidthItems(string[] items) {
			foreach (string item in items) {
				profileEditor.AddResolutionWidthItem(item);
			}
		}
		public void AddResolutionHeightItems(string[] items) {
			foreach (string item in items) {
				profileEditor.AddResolutionHeightItem(item);
			}
		}
		public void AddFramerateItems(string[] items) {
			foreach (string item in items) {
				profileEditor.AddFramerateItem(item);
			}
		}
		public void AddAspectRatioItems(string[] items) {
			foreach (string item in items) {
				profileEditor.AddAspectRatioItem(item);
			}
		}
		public void AddMaxResolutionItems(string[] items) {
			foreach (string item in items) {
				profileEditor.AddMaxResolutionItem(item);
			}
		}
		public void AddAudioCodecItems(string[] items) {
			foreach (string item in items) {
				profileEditor.AddAudioCodecItem(item);
			}
		}
		public void AddAudioModeItems(string[] items) {
			foreach (string item in items) {
				profileEditor.AddAudioModeItem(item);
			}
		}
		public void AddAudioBitrateItems(string[] items) {
			foreach (string item in items) {
				profileEditor.AddAudioBitrateItem(item);
			}
		}
		public void AddAudioChannelsItems(string[] items) {
			foreach (string item in items) {
				profileEditor.AddAudioChannelsItem(item);
			}
		}
		public void AddAudioSampleRateItems(string[] items) {
			foreach (string item in items) {
				profileEditor.AddAudioSampleRateItem(item);
			}
		}

		public void AddPresetAndList(string name) {
			mainForm.AddPresetAndList(name);
		}
		public void RenameSelectedPreset(string name) {
			mainForm.RenameSelectedPreset(name);
		}
		public void ResetBusyFlag() {
			mainForm.ResetBusyFlag();
		}
		public void ClearLocalLibrary() {
			mainForm.ClearLocalLibrary();
		}
		/// <summary>
		/// Library rows carry only the file name, size and date of each VideoFileInfo.
		/// </summary>
		public void AddLocalLibraryRow(VideoFileInfo file) {
			mainForm.AddLocalLibraryRow(file.GetFileName(), file.GetSize(), file.GetDate());
		}
		public void ClearDeviceLibrary() {
			mainForm.ClearDeviceLibrary();
		}
		public void AddDeviceLibraryRow(VideoFileInfo file) {
			mainForm.AddDeviceLibraryRow(file.GetFileName(), file.GetSize(), file.GetDate());
		}

		/// <summary>
		/// The shell file operations return the form's boolean as is; no paths are checked or
		/// changed here.
		/// </summary>
		public bool ShellDeleteFiles(string[] files) {
			return mainForm.ShellDeleteFiles(files);
		}
		public bool ShellMoveFiles(string[] sources, string[] targets) {
			return mainForm.ShellMoveFiles(sources, targets);
		}
		public bool ShellCopyFiles(string[] sources, string[] targets) {
			return mainForm.ShellCopyFiles(sources, targets);
		}
		public void ShowMessage(string title, string text, string caption, string extra) {
			mainForm.ShowMessage(title, text, caption, extra);
		}

		public string GetVersion() {
			return mainForm.GetVersion();
		}
		/// <summary>
		/// The form's selection is run through CodeFromDisplayName, so callers get a device code,
		/// the form that the controller-facing methods here pass on.
		/// </summary>
		public string GetSelectedDevice() {
			string profile = mainForm.GetSelectedDevice();
			profile = DeviceCatalog.CodeFromDisplayName(profile);
			return profile;
		}
		public string GetStartupPath() {
			return mainForm.GetStartupPath();
		}
		public MainForm GetMainForm() {
			return mainForm;
		}

		/// <summary>
		/// Pushes the whole stored state into the main form in order: window bounds and column
		/// width, the device and profile selections, the output, auto-queue, download and firmware
		/// fields, then the GUI options, and last the auto timer restart. Unlike
		/// RefreshSettingsView, it dereferences settings on nearly every line, so settings must not
		/// be null.
		/// </summary>
		public void LoadSettingsView(string deviceCode, string profileName, SettingsRoot settings) {
			// One display name, derived from the code, selects the destination, device category
			// and preset category. The profile name selects the target, device and preset items.
			string displayName = DeviceCatalog.DisplayNameFromCode(deviceCode);
			mainForm.SetTop(settings.GetGuiSettings().GetWindowBounds().GetTop());
			mainForm.SetLeft(settings.GetGuiSettings().GetWindowBounds().GetLeft());
			mainForm.SetWidth(settings.GetGuiSettings().GetWindowBounds().GetWidth());
			mainForm.SetHeight(settings.GetGuiSettings().GetWindowBounds().GetHeight());
			mainForm.SetTitleColumnWidth(settings.GetGuiSettings().GetColumnLayout().GetTitle());
			mainForm.SelectDestinationItem(displayName);
			mainForm.SelectTargetItem(profileName);
			mainForm.SelectPriorityItem(settings.GetDeviceSettings().GetOutput().GetPriority());
			mainForm.SetOutputFolder(settings.GetDeviceSettings().GetOutput().GetOutputFolder());
			mainForm.SetDeviceFolder(settings.GetDeviceSettings().GetOutput().GetDeviceFolder());
			mainForm.SetAutoItunesAdd(settings.GetDeviceSettings().GetOutput().GetAutoItunesAdd());
			mainForm.SetAutoQueueActive(settings.GetDeviceSettings().GetAutoQueue().GetActive());
			mainForm.SetAutoQueueFolder(settings.GetDeviceSettings().GetAutoQueue().GetFolder());
			// Delay and video number are ints in the settings but text in the form, hence
			// ToString.
			mainForm.SetAutoQueueDelay(settings.GetDeviceSettings().GetAutoQueue().GetDelay().ToString());
			mainForm.SetDownloadFolder(settings.GetDeviceSettings().GetDownload().GetFolder());
			mainForm.SetAutoConvert(settings.GetDeviceSettings().GetDownload().GetAutoConvert());
			mainForm.SetFirmware(settings.GetDeviceSettings().GetFirmware().GetFirmware());
			mainForm.SetVideoNumber(settings.GetDeviceSettings().GetFirmware().GetVideoNumber().ToString());
			mainForm.SelectDeviceCategoryItem(displayName);
			mainForm.SelectDeviceItem(profileName);
			mainForm.SelectPresetCategoryItem(displayName);
			mainForm.SelectPresetItem(profileName);
			mainForm.SetShowDetails(settings.GetGuiSettings().GetVideo().GetProgress().GetShowDetails());
			mainForm.SelectSteps(settings.GetGuiSettings().GetVideo().GetVideoFiles().GetSteps());
			mainForm.SelectWizardMode(settings.GetGuiSettings().GetVideo().GetVideoFiles().GetMode());
			mainForm.SetHideToTray(settings.GetGuiSettings().GetTray().GetHideToTray());
			// Runs only after every field has been set.
			mainForm.RestartAutoTimer();
		}
		/// <summary>
		/// A lighter version of LoadSettingsView. Only the six selections change, plus the device
		/// folder, firmware and video number when settings is given, and the view then returns to
		/// its start step.
		/// </summary>
		public void RefreshSettingsView(string deviceCode, string profileName, SettingsRoot settings) {
			string displayName = DeviceCatalog.DisplayNameFromCode(deviceCode);
			mainForm.SelectDestinationItem(displayName);
			mainForm.SelectTargetItem(profileName);
			mainForm.SelectDeviceCategoryItem(displayName);
			mainForm.SelectDeviceItem(profileName);
			mainForm.SelectPresetCategoryItem(displayName);
			mainForm.SelectPresetItem(profileName);
			// Null is what the three-argument UpdateDeviceSettings passes, which leaves these
			// three fields as they are.
			if (settings != null) {
				mainForm.SetDeviceFolder(settings.GetDeviceSettings().GetOutput().GetDeviceFolder());
				mainForm.SetFirmware(settings.GetDeviceSettings().GetFirmware().GetFirmware());
				mainForm.SetVideoNumber(settings.GetDeviceSettings().GetFirmware().GetVideoNumber().ToString());
			}
			mainForm.NavigateStart();
		}
		/// <summary>
		/// Updates only the video number field from the given settings; the rest of the view is
		/// left alone.
		/// </summary>
		public void ShowSettingsState(SettingsRoot settings) {
			mainForm.SetVideoNumber(settings.GetDeviceSettings().GetFirmware().GetVideoNumber().ToString());
		}
	}
}

using Zalnetra.Conversion.Video;
using Zalnetra.Download;
using Zalnetra.Library.Video;
using Zalnetra.Settings;

namespace Zalnetra.Core {
	public class ConversionController {
		private MainForm mainForm;
		private FirstRunForm firstRunForm;
		private ProfileEditorForm profileEditor;
		private MainController mainController;

		public ConversionController(MainForm mainForm) {
			this.mainForm = mainForm;
			this.mainController = new MainController(this);
		}

		public void RunCommand(string device) {
			mainController.SelectDevice(device);
		}
		public void SetQueue(FirstRunForm form) {
			firstRunForm = form;
		}
		public void SetPlaylist(ProfileEditorForm profileEditor) {
			this.profileEditor = profileEditor;
		}
		public void AddFirst(string device) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			mainController.ApplyProfilesForDevice(device, 0);
		}
		public void AddNext(string device) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			mainController.ApplyProfilesForDevice(device, 1);
		}
		public void AddLast(string device) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			mainController.ApplyProfilesForDevice(device, 2);
		}
		public bool SendToQueue(string device) {
			if (firstRunForm == null) {
				return false;
			}
			firstRunForm.LoadDevice(device);
			return true;
		}

		public void AddConversion(string source, string deviceCode, string profileName) {
			mainController.UpdateDeviceSettings(source, deviceCode, profileName);
			RefreshSettingsView(deviceCode, profileName, null);
		}
		public void AddConversionWithSettings(string source, string deviceCode, string profileName, string outputPath, string lengthText) {
			mainController.UpdateDeviceSettings(source, deviceCode, profileName);
			SettingsRoot settings = mainController.GetProgramSettings();
			settings.GetDeviceSettings().GetOutput().SetDeviceFolder(outputPath);
			settings.GetDeviceSettings().GetFirmware().SetFirmware(lengthText);
			mainController.SaveProgramSettings();
			RefreshSettingsView(deviceCode, profileName, settings);
		}

		public string[] GetActiveIds() {
			return mainController.GetDeviceNames();
		}
		public string[] GetPresetNames() {
			return DeviceCatalog.GetDeviceCodes();
		}
		public string DecodeText(string displayName) {
			return DeviceCatalog.CodeFromDisplayName(displayName);
		}
		public string EncodeText(string code) {
			return DeviceCatalog.DisplayNameFromCode(code);
		}
		public string NormalizeValue(string displayName) {
			return DeviceCatalog.LowerCodeFromDisplayName(displayName);
		}
		public string ToDisplayForm(string code) {
			return DeviceCatalog.LowerCodeFromCode(code);
		}
		public string ResolvePath(string code) {
			return DeviceCatalog.ConverterTitleFromCode(code);
		}
		public bool IsValidToken(string code) {
			return DeviceCatalog.IsKnownDeviceCode(code);
		}

		public void SetItemInfo(int index, string device, string profileName, string path) {
			mainController.AddConversionItem(index, device, profileName, path);
		}
		public void RemoveItem(int index) {
			mainController.StartQueuedItem(index);
		}
		public void StartItem(int index) {
			mainController.RemoveQueuedItem(index);
		}
		public void StopItem(int index) {
			mainController.ReorderQueuedItem(index);
		}
		public void ClearCompleted() {
			mainController.ProcessActiveConversion();
		}
		public void RemoveByName(string input) {
			mainController.SendActiveInput(input);
		}
		public void SetOutputFolder(string path) {
			mainController.ShowVideoInfo(path);
		}

		public string ComputeScaledValue(string device, string profileName, double value) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			return mainController.GetVideoCodec(device, profileName, value);
		}
		public string GetStreamInfo(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			return mainController.GetAudioCodec(device, profileName);
		}
		public string GetTrackInfo(string device, string profileName, string codec) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			return mainController.GetVideoProfile(device, profileName, codec);
		}
		public bool HasStream(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			return mainController.HasVideoCabac(device, profileName);
		}
		public string GetChapterInfo(string device, string profileName, string codec) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			return mainController.GetVideoLevel(device, profileName, codec);
		}
		public string GetTimedValue(string device, string profileName, string codec, double value) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			return mainController.GetVideoWidth(device, profileName, codec, value);
		}
		public string GetTimedText(string device, string profileName, string codec, double value) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			return mainController.GetVideoHeight(device, profileName, codec, value);
		}
		public string GetSubtitleInfo(string device, string profileName, string codec) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			return mainController.GetVideoMaxResolution(device, profileName, codec);
		}
		public bool IsSubtitleEnabled(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			return mainController.HasVideoVgaUuid(device, profileName);
		}
		public string GetAudioDetail(string device, string encoderFlow, string profileName, string codec) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			return mainController.GetVideoCommandLine(device, encoderFlow, profileName, codec);
		}
		public string GetFilterValue(string device, string profileName, string codec, string mode, double value) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			return mainController.GetVideoBitrate(device, profileName, codec, mode, value);
		}
		public string GetScaledInfo(string device, string profileName, double value) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			return mainController.GetAudioBitrate(device, profileName, value);
		}

		public bool IsReady(string decoder) {
			return mainController.IsAlternateDecoder(decoder);
		}
		public bool HasErrors(string decoder) {
			return mainController.IsAlternateDecoderOne(decoder);
		}
		public bool IsFinished(string decoder) {
			return mainController.IsDecoderOneOnly(decoder);
		}
		public string GetStatusText(string decoder, string option) {
			return mainController.ResolveDecoderOption(decoder, option);
		}
		public string GetProgressText(string decoder, string option) {
			return mainController.ApplySyncFix(decoder, option);
		}
		public string GetOutputName(string decoder) {
			return mainController.GetSyncValue(decoder);
		}
		public string GetSourceName(string duration) {
			return mainController.GetClipLengthSeconds(duration);
		}

		public void DeleteFile(string path) {
			mainController.OpenSingleFile(path);
		}
		public void RemoveFiles(string[] paths) {
			mainController.OpenFiles(paths);
		}
		public void UpdateItemFields(string path, string device, string profileName, string start, string end) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			mainController.OpenFileWithOptions(path, device, profileName, start, end);
		}
		public void SetItemFields(string path, string device, string profileName, string start, string end) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			mainController.AddFileWithOptions(path, device, profileName, start, end);
		}
		public void ResetAll() {
			mainController.EnsureConverter();
		}

		public void RenameItem(string url, string folder) {
			mainController.StartDownload(url, folder);
		}
		public void PauseItem(int index) {
			mainController.CancelDownload(index);
		}
		public void ResumeItem(int index) {
			mainController.RemoveDownload(index);
		}

		public void SetItemOutput(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			mainController.DeleteProfile(device, profileName);
		}

		public void CreateConversionJob(string device, string oldProfileName, string profileName, string encoderFlow, string position, string duration, string videoCodec, string videoProfile, string videoLevel, string videoEncodeMode, string videoBitrate, string videoCrf, string videoCqp, string videoWidth, string videoHeight, string aspectRatio, string framerate, string autoResizeMaxRes, bool autoResizeMod16, bool autoResizeTotalPixels, string cropTop, string cropBottom, string cropLeft, string cropRight, string padTop, string padBottom, string padLeft, string padRight, string videoCli, string videoCli1, string videoCli2, bool aviSynthEnabled, bool aviSynthAutoFps, string aviSynthManualFps, bool aviSynthConvertFps, string aviSynthAudioDelay, bool aviSynthSubtitles, string bufferSize, string minimumBitrate, string maximumBitrate, string keyframeInterval, bool deinterlace, string threads, bool cabac, bool vgaUuid, string audioCodec, string audioEncodeMode, string audioBitrate, string audioChannels, string audioSampleRate, string audioVolume, string audioCli) {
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
			ConversionSettings settings = new ConversionSettings(profileName, encoderFlow, int.Parse(position), int.Parse(duration), videoCodec, videoProfile, videoLevel, videoEncodeMode, int.Parse(videoBitrate), double.Parse(videoCrf), int.Parse(videoCqp), int.Parse(videoWidth), int.Parse(videoHeight), aspectRatio, double.Parse(framerate), autoResize, autoResizeMaxRes, autoResizeMod16, autoResizeTotalPixels, autoFramerate, int.Parse(cropTop), int.Parse(cropBottom), int.Parse(cropLeft), int.Parse(cropRight), int.Parse(padTop), int.Parse(padBottom), int.Parse(padLeft), int.Parse(padRight), videoCli, videoCli1, videoCli2, aviSynthEnabled, aviSynthAutoFps, double.Parse(aviSynthManualFps), aviSynthConvertFps, double.Parse(aviSynthAudioDelay), aviSynthSubtitles, int.Parse(bufferSize), int.Parse(minimumBitrate), int.Parse(maximumBitrate), int.Parse(keyframeInterval), deinterlace, int.Parse(threads), cabac, vgaUuid, audioCodec, audioEncodeMode, int.Parse(audioBitrate), channels, int.Parse(audioSampleRate), int.Parse(audioVolume), audioCli);
			mainController.AddProfile(device, settings);
		}

		public void UpdateConversionJob(string device, string oldProfileName, string profileName, string encoderFlow, string position, string duration, string videoCodec, string videoProfile, string videoLevel, string videoEncodeMode, string videoBitrate, string videoCrf, string videoCqp, string videoWidth, string videoHeight, string aspectRatio, string framerate, string autoResizeMaxRes, bool autoResizeMod16, bool autoResizeTotalPixels, string cropTop, string cropBottom, string cropLeft, string cropRight, string padTop, string padBottom, string padLeft, string padRight, string videoCli, string videoCli1, string videoCli2, bool aviSynthEnabled, bool aviSynthAutoFps, string aviSynthManualFps, bool aviSynthConvertFps, string aviSynthAudioDelay, bool aviSynthSubtitles, string bufferSize, string minimumBitrate, string maximumBitrate, string keyframeInterval, bool deinterlace, string threads, bool cabac, bool vgaUuid, string audioCodec, string audioEncodeMode, string audioBitrate, string audioChannels, string audioSampleRate, string audioVolume, string audioCli) {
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
			ConversionSettings settings;
			if (oldProfileName == profileName) {
				settings = mainController.GetProfile(device, profileName);
				settings.UpdateSettings(encoderFlow, int.Parse(position), int.Parse(duration), videoCodec, videoProfile, videoLevel, videoEncodeMode, int.Parse(videoBitrate), double.Parse(videoCrf), int.Parse(videoCqp), int.Parse(videoWidth), int.Parse(videoHeight), aspectRatio, double.Parse(framerate), autoResize, autoResizeMaxRes, autoResizeMod16, autoResizeTotalPixels, autoFramerate, int.Parse(cropTop), int.Parse(cropBottom), int.Parse(cropLeft), int.Parse(cropRight), int.Parse(padTop), int.Parse(padBottom), int.Parse(padLeft), int.Parse(padRight), videoCli, videoCli1, videoCli2, aviSynthEnabled, aviSynthAutoFps, double.Parse(aviSynthManualFps), aviSynthConvertFps, double.Parse(aviSynthAudioDelay), aviSynthSubtitles, int.Parse(bufferSize), int.Parse(minimumBitrate), int.Parse(maximumBitrate), int.Parse(keyframeInterval), deinterlace, int.Parse(threads), cabac, vgaUuid, audioCodec, audioEncodeMode, int.Parse(audioBitrate), channels, int.Parse(audioSampleRate), int.Parse(audioVolume), audioCli);
				mainController.UpdateProfileFile(device, settings);
				return;
			}
			ConversionSettings newSettings = new ConversionSettings(profileName, encoderFlow, int.Parse(position), int.Parse(duration), videoCodec, videoProfile, videoLevel, videoEncodeMode, int.Parse(videoBitrate), double.Parse(videoCrf), int.Parse(videoCqp), int.Parse(videoWidth), int.Parse(videoHeight), aspectRatio, double.Parse(framerate), autoResize, autoResizeMaxRes, autoResizeMod16, autoResizeTotalPixels, autoFramerate, int.Parse(cropTop), int.Parse(cropBottom), int.Parse(cropLeft), int.Parse(cropRight), int.Parse(padTop), int.Parse(padBottom), int.Parse(padLeft), int.Parse(padRight), videoCli, videoCli1, videoCli2, aviSynthEnabled, aviSynthAutoFps, double.Parse(aviSynthManualFps), aviSynthConvertFps, double.Parse(aviSynthAudioDelay), aviSynthSubtitles, int.Parse(bufferSize), int.Parse(minimumBitrate), int.Parse(maximumBitrate), int.Parse(keyframeInterval), deinterlace, int.Parse(threads), cabac, vgaUuid, audioCodec, audioEncodeMode, int.Parse(audioBitrate), channels, int.Parse(audioSampleRate), int.Parse(audioVolume), audioCli);
			mainController.RenameProfile(device, oldProfileName, newSettings);
		}

		public bool JobExists(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			if (mainController.GetProfile(device, profileName) == null) {
				return false;
			}
			return true;
		}
		public void ClearJobs() {
			mainController.LoadEncoderFlows();
		}
		public void RemoveJob(string device) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			mainController.ShowVideoCodec(device);
		}
		public void RenameJob(string device, string videoCodec) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			mainController.ShowProfileSettings(device, videoCodec);
		}
		public void SetJobField(string device, string videoCodec, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			mainController.ShowProfileDetails(device, videoCodec, profileName);
		}
		public void MarkJobDone(string device) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			mainController.ShowContainerFormat(device);
		}
		public void SetJobValue(string device, string videoCodec, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			mainController.ShowFilterOptions(device, videoCodec, profileName);
		}

		public string GetJobPath(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetEncoderFlow();
		}
		public string GetJobWidth(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetPosition().ToString();
		}
		public string GetJobHeight(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetDuration().ToString();
		}
		public string GetJobCodec(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoCodec();
		}
		public string GetJobAudioCodec(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoProfile();
		}
		public string GetJobFormat(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoLevel();
		}
		public string GetJobBitrate(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoEncodeMode();
		}
		public string GetJobFrameRate(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoBitrate().ToString();
		}
		public string GetJobStartTime(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoCrf().ToString();
		}
		public string GetJobEndTime(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoCqp().ToString();
		}
		public string GetJobVideoScale(string device, string profileName) {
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
		public string GetJobAudioScale(string device, string profileName) {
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
		public string GetJobName(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoAspectRatio();
		}
		public string GetJobSpeed(string device, string profileName) {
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
		public bool IsJobAutoScale(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.IsVideoAutoResizeEnabled();
		}
		public string GetJobTitle(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoAutoResizeMaxRes();
		}
		public bool IsJobDeinterlaced(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.IsVideoAutoResizeMod16();
		}
		public bool IsJobCropped(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.IsVideoAutoResizeTotalPixels();
		}
		public bool IsJobAutoSpeed(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.IsVideoAutoFramerateEnabled();
		}
		public string GetJobChannels(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoCropTop().ToString();
		}
		public string GetJobSampleRate(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoCropBottom().ToString();
		}
		public string GetJobBufferSize(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoCropLeft().ToString();
		}
		public string GetJobQuality(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoCropRight().ToString();
		}
		public string GetJobPasses(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoPadTop().ToString();
		}
		public string GetJobThreads(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoPadBottom().ToString();
		}
		public string GetJobPriority(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoPadLeft().ToString();
		}
		public string GetJobCrf(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoPadRight().ToString();
		}
		public string GetJobOutputFolder(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoCli();
		}
		public string GetJobPreset(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoCli1();
		}
		public string GetJobLabel(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoCli2();
		}
		public bool IsJobTwoPass(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.IsVideoAviSynthEnabled();
		}
		public bool IsJobFastStart(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.IsVideoAviSynthAutoFps();
		}
		public string GetJobMaxRate(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoAviSynthManualFps().ToString();
		}
		public bool IsJobRemuxed(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.IsVideoAviSynthConvertFps();
		}
		public string GetJobMinRate(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoAviSynthAudioDelay().ToString();
		}
		public bool IsJobLooped(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.IsVideoAviSynthSubtitles();
		}
		public string GetJobSubtitleIndex(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoBufferSize().ToString();
		}
		public string GetJobRotation(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoMinimumBitrate().ToString();
		}
		public string GetJobFlip(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoMaximumBitrate().ToString();
		}
		public string GetJobCropMode(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoKeyframeInterval().ToString();
		}
		public bool IsJobStereoMix(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.IsVideoDeinterlace();
		}
		public string GetJobAspect(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetVideoThreads().ToString();
		}
		public bool IsJobHalfSize(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.IsVideoCabac();
		}
		public bool IsJobNormalized(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.IsVideoVgaUuid();
		}
		public string GetJobComment(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetAudioCodec();
		}
		public string GetJobLanguage(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetAudioEncodeMode();
		}
		public string GetJobDelay(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetAudioBitrate().ToString();
		}
		public string GetJobChannelLayout(string device, string profileName) {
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
		public string GetJobAudioBitrate(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			if (settings.GetAudioSampleRate() == 0) {
				return "Original";
			}
			return settings.GetAudioSampleRate().ToString();
		}
		public string GetJobVolumeGain(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetAudioVolume().ToString();
		}
		public string GetJobTag(string device, string profileName) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			ConversionSettings settings = mainController.GetProfile(device, profileName);
			return settings.GetAudioCli();
		}

		public void ClearJob(string folder) {
			mainController.LoadLocalLibrary(folder);
		}
		public void ReleaseJob(string folder) {
			mainController.LoadDeviceLibrary(folder);
		}
		public string GetItemValue(int index) {
			return mainController.GetLibraryFilePath(false, index);
		}
		public string GetItemValueRaw(int index) {
			return mainController.GetLibraryFilePath(true, index);
		}
		public void SetItemValue(string folder, int index, string newName) {
			mainController.RenameLibraryItem(false, folder, index, newName);
		}
		public void SetItemValueRaw(string folder, int index, string newName) {
			mainController.RenameLibraryItem(true, folder, index, newName);
		}
		public void SetItemIndexes(string folder, int[] indexes) {
			mainController.DeleteLibraryItems(false, folder, indexes);
		}
		public void SetItemIndexesRaw(string folder, int[] indexes) {
			mainController.DeleteLibraryItems(true, folder, indexes);
		}
		public void AddItemsChecked(string targetFolder, string sourceFolder, int[] indexes) {
			mainController.CopyLibraryItems(true, targetFolder, sourceFolder, indexes);
		}
		public void AddItemsUnchecked(string targetFolder, string sourceFolder, int[] indexes) {
			mainController.CopyLibraryItems(false, targetFolder, sourceFolder, indexes);
		}
		public void SetFlags(string sourceFolder, string targetFolder, int[] indexes) {
			mainController.MoveLibraryItems(true, sourceFolder, targetFolder, indexes);
		}
		public void ClearFlags(string sourceFolder, string targetFolder, int[] indexes) {
			mainController.MoveLibraryItems(false, sourceFolder, targetFolder, indexes);
		}

		public void ApplySettings(string inputPath, string device, string profileName, string outputPath, string outputFormat, bool optionEnabled, string durationText, bool jobEnabled, string lengthText, string titleValue, bool autoEnabled, string watchFolder, string intervalMinutes, bool autoOptions, string stepOption, string powerMode, bool skipEnabled) {
			device = DeviceCatalog.CodeFromDisplayName(device);
			if (intervalMinutes == "") {
				intervalMinutes = "0";
			}
			SettingsRoot settings = mainController.GetProgramSettings();
			settings.GetDeviceSettings().GetOutput().SetPriority(outputFormat);
			settings.GetDeviceSettings().GetOutput().SetOutputFolder(inputPath);
			settings.GetDeviceSettings().GetOutput().SetDeviceFolder(outputPath);
			settings.GetDeviceSettings().GetOutput().SetAutoItunesAdd(optionEnabled);
			settings.GetDeviceSettings().GetAutoQueue().SetActive(autoEnabled);
			settings.GetDeviceSettings().GetAutoQueue().SetFolder(watchFolder);
			settings.GetDeviceSettings().GetAutoQueue().SetDelay(int.Parse(intervalMinutes));
			settings.GetDeviceSettings().GetDownload().SetFolder(durationText);
			settings.GetDeviceSettings().GetDownload().SetAutoConvert(jobEnabled);
			settings.GetDeviceSettings().GetFirmware().SetFirmware(lengthText);
			settings.GetDeviceSettings().GetFirmware().SetVideoNumber(int.Parse(titleValue));
			settings.GetGuiSettings().GetVideo().GetProgress().SetShowDetails(autoOptions);
			settings.GetGuiSettings().GetVideo().GetVideoFiles().SetSteps(stepOption);
			settings.GetGuiSettings().GetVideo().GetVideoFiles().SetMode(powerMode);
			settings.GetGuiSettings().GetTray().SetHideToTray(skipEnabled);
			mainController.UpdateDeviceSettings(device, profileName);
			mainController.SaveProgramSettings();
		}

		public void SetCropRect(int top, int left, int width, int height, int progressWidth) {
			SettingsRoot settings = mainController.GetProgramSettings();
			if (top != -32000) {
				settings.GetGuiSettings().GetWindowBounds().SetTop(top);
				settings.GetGuiSettings().GetWindowBounds().SetLeft(left);
				settings.GetGuiSettings().GetWindowBounds().SetWidth(width);
				settings.GetGuiSettings().GetWindowBounds().SetHeight(height);
			}
			settings.GetGuiSettings().GetColumnLayout().SetTitle(progressWidth);
			mainController.SaveProgramSettings();
		}

		public string GetCurrentOutput() {
			return mainController.SelectSingleDevice();
		}

		public void ShowMessage(string text) {
			mainForm.SetNotifyText(text);
		}
		public void LogMessage(string text) {
			mainForm.LogMessage(text);
		}
		public void ReportStatus(string name, int target) {
			if (target == 0) {
				mainForm.AddListItem(name);
			}
			if (target == 1) {
				mainForm.AddPresetEntry(name);
			}
			if (target == 2) {
				mainForm.AddTargetItem(name);
			}
		}
		public void RefreshView() {
			mainForm.RefreshView();
		}
		public void SetBusy(bool busy) {
			mainForm.SetBusy(busy);
		}
		public void SelectJob(string profile) {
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
		public void SetOutputPath(string text) {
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
		public void SetDurationText(string text) {
			mainForm.SetEncodeDurationText(text);
		}
		public void ClearProgress() {
			mainForm.ClearProgress();
		}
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
		public void ShowConversionInfo(ConversionJob job) {
			mainForm.ShowConversionTitle(job.GetTitle());
		}
		public void RefreshList() {
			mainForm.RefreshList();
		}
		public void ShowEncodingState(string step, string videoCodec, string profileName, string format, string width, string position, string extra) {
			mainForm.NavigateWizard(step, videoCodec, profileName, format, width, position, extra);
		}

		public void ShowDownload(DownloadInfo download) {
			mainForm.AddTableRow(download.GetFileName(), download.GetProgressText(), download.GetErrorMessage(), download.GetStatusMessage(), download.GetOutputPath(), download.GetElapsedTime(), download.GetLogText());
		}
		public void UpdateDownload(int index, DownloadInfo download) {
			mainForm.UpdateRowAsync(index, download.GetFileName(), download.GetProgressText(), download.GetErrorMessage(), download.GetStatusMessage(), download.GetOutputPath(), download.GetElapsedTime(), download.GetLogText());
		}
		public void SetDownloadFolder(string text) {
			mainForm.AppendLog(text);
		}
		public void AddDownloadUrl(string text) {
			mainForm.AppendLogLine(text);
		}
		public void RemoveDownload(string text) {
			mainForm.AppendBoldLog(text);
		}
		public void CancelDownload(string text) {
			mainForm.AppendErrorLog(text);
		}

		public void AddAllToPlaylist(string[] items) {
			foreach (string item in items) {
				profileEditor.AddEncoderItem(item);
			}
		}
		public void RemoveAllFromPlaylist(string[] items) {
			foreach (string item in items) {
				profileEditor.AddVideoCodecItem(item);
			}
		}
		public void EnqueueAll(string[] items) {
			foreach (string item in items) {
				profileEditor.AddVideoProfileItem(item);
			}
		}
		public void DequeueAll(string[] items) {
			foreach (string item in items) {
				profileEditor.AddVideoLevelItem(item);
			}
		}
		public void MoveAllToTop(string[] items) {
			foreach (string item in items) {
				profileEditor.AddBitrateModeItem(item);
			}
		}
		public void CheckAll(string[] items) {
			foreach (string item in items) {
				profileEditor.AddBitrateItem(item);
			}
		}
		public void UncheckAll(string[] items) {
			foreach (string item in items) {
				profileEditor.AddResolutionWidthItem(item);
			}
		}
		public void SelectAll(string[] items) {
			foreach (string item in items) {
				profileEditor.AddResolutionHeightItem(item);
			}
		}
		public void DeselectAll(string[] items) {
			foreach (string item in items) {
				profileEditor.AddFramerateItem(item);
			}
		}
		public void ExpandAll(string[] items) {
			foreach (string item in items) {
				profileEditor.AddAspectRatioItem(item);
			}
		}
		public void CollapseAll(string[] items) {
			foreach (string item in items) {
				profileEditor.AddMaxResolutionItem(item);
			}
		}
		public void HideAll(string[] items) {
			foreach (string item in items) {
				profileEditor.AddAudioCodecItem(item);
			}
		}
		public void ShowAll(string[] items) {
			foreach (string item in items) {
				profileEditor.AddAudioModeItem(item);
			}
		}
		public void LockAll(string[] items) {
			foreach (string item in items) {
				profileEditor.AddAudioBitrateItem(item);
			}
		}
		public void UnlockAll(string[] items) {
			foreach (string item in items) {
				profileEditor.AddAudioChannelsItem(item);
			}
		}
		public void PinAll(string[] items) {
			foreach (string item in items) {
				profileEditor.AddAudioSampleRateItem(item);
			}
		}

		public void ShowFileInfo(string name) {
			mainForm.AddPresetAndList(name);
		}
		public void UpdateTitle(string name) {
			mainForm.RenameSelectedPreset(name);
		}
		public void ResetSelection() {
			mainForm.ResetBusyFlag();
		}
		public void RefreshLibrary() {
			mainForm.ClearNormalList();
		}
		public void ShowLibraryItem(VideoFileInfo file) {
			mainForm.AddNormalRow(file.GetFileName(), file.GetSize(), file.GetDate());
		}
		public void ClearLibrary() {
			mainForm.ClearSecondList();
		}
		public void UpdateLibraryItem(VideoFileInfo file) {
			mainForm.AddSecondRow(file.GetFileName(), file.GetSize(), file.GetDate());
		}

		public bool CheckItemsExist(string[] files) {
			return mainForm.ShellOpenFiles(files);
		}
		public bool CheckPaths(string[] sources, string[] targets) {
			return mainForm.ShellCopyFiles(sources, targets);
		}
		public bool CheckPathsStrict(string[] sources, string[] targets) {
			return mainForm.ShellMoveFiles(sources, targets);
		}
		public void SetDetails(string title, string text, string caption, string extra) {
			mainForm.SetDetails(title, text, caption, extra);
		}

		public string GetSelectedPath() {
			return mainForm.GetVersion();
		}
		public string GetSelectedName() {
			string profile = mainForm.GetSelectedProfile();
			profile = DeviceCatalog.CodeFromDisplayName(profile);
			return profile;
		}
		public string GetSelectedFolder() {
			return mainForm.GetStartupPath();
		}
		public MainForm GetMainForm() {
			return mainForm;
		}

		public void LoadSettingsView(string deviceCode, string profileName, SettingsRoot settings) {
			string displayName = DeviceCatalog.DisplayNameFromCode(deviceCode);
			mainForm.SetTop(settings.GetGuiSettings().GetWindowBounds().GetTop());
			mainForm.SetLeft(settings.GetGuiSettings().GetWindowBounds().GetLeft());
			mainForm.SetWidth(settings.GetGuiSettings().GetWindowBounds().GetWidth());
			mainForm.SetHeight(settings.GetGuiSettings().GetWindowBounds().GetHeight());
			mainForm.SetProgressWidth(settings.GetGuiSettings().GetColumnLayout().GetTitle());
			mainForm.SelectSourceItem(displayName);
			mainForm.SelectTargetItem(profileName);
			mainForm.SelectFormatItem(settings.GetDeviceSettings().GetOutput().GetPriority());
			mainForm.SetInputPath(settings.GetDeviceSettings().GetOutput().GetOutputFolder());
			mainForm.SetOutputPath(settings.GetDeviceSettings().GetOutput().GetDeviceFolder());
			mainForm.SetOptionChecked(settings.GetDeviceSettings().GetOutput().GetAutoItunesAdd());
			mainForm.SetAutoEnabled(settings.GetDeviceSettings().GetAutoQueue().GetActive());
			mainForm.SetWatchFolder(settings.GetDeviceSettings().GetAutoQueue().GetFolder());
			mainForm.SetIntervalMinutes(settings.GetDeviceSettings().GetAutoQueue().GetDelay().ToString());
			mainForm.SetDurationText(settings.GetDeviceSettings().GetDownload().GetFolder());
			mainForm.SetJobEnabled(settings.GetDeviceSettings().GetDownload().GetAutoConvert());
			mainForm.SetLengthText(settings.GetDeviceSettings().GetFirmware().GetFirmware());
			mainForm.SetTitleText(settings.GetDeviceSettings().GetFirmware().GetVideoNumber().ToString());
			mainForm.SelectDeviceEntry(displayName);
			mainForm.SelectListEntry(profileName);
			mainForm.SelectPresetIndex(displayName);
			mainForm.SelectPresetEntry(profileName);
			mainForm.SetAutoOptions(settings.GetGuiSettings().GetVideo().GetProgress().GetShowDetails());
			mainForm.SelectStepOption(settings.GetGuiSettings().GetVideo().GetVideoFiles().GetSteps());
			mainForm.SelectPowerMode(settings.GetGuiSettings().GetVideo().GetVideoFiles().GetMode());
			mainForm.SetSkipOption(settings.GetGuiSettings().GetTray().GetHideToTray());
			mainForm.RestartAutoTimer();
		}
		public void RefreshSettingsView(string deviceCode, string profileName, SettingsRoot settings) {
			string displayName = DeviceCatalog.DisplayNameFromCode(deviceCode);
			mainForm.SelectSourceItem(displayName);
			mainForm.SelectTargetItem(profileName);
			mainForm.SelectDeviceEntry(displayName);
			mainForm.SelectListEntry(profileName);
			mainForm.SelectPresetIndex(displayName);
			mainForm.SelectPresetEntry(profileName);
			if (settings != null) {
				mainForm.SetOutputPath(settings.GetDeviceSettings().GetOutput().GetDeviceFolder());
				mainForm.SetLengthText(settings.GetDeviceSettings().GetFirmware().GetFirmware());
				mainForm.SetTitleText(settings.GetDeviceSettings().GetFirmware().GetVideoNumber().ToString());
			}
			mainForm.NavigateStart();
		}
		public void ShowSettingsState(SettingsRoot settings) {
			mainForm.SetTitleText(settings.GetDeviceSettings().GetFirmware().GetVideoNumber().ToString());
		}
	}
}

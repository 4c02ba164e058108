/*
 * Builds the command line for each step of one conversion and turns the tools' output lines back
 * into session state. The Get...Arguments methods read the session's current job and profile, and
 * most also set the status text. GetOutputFile fixes the output name on its first call, for PSP
 * flows drawing a new video number, so later steps and the cleanup share one path. The
 * Parse...Line methods fill the duration, time, speed, size and bitrate fields, which
 * UpdateProgress turns into the progress panel. Cancel and Finish delete the scratch files named
 * after that path, and Cancel also deletes the output itself.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace Zalnetra.Conversion.Video
{
    /// <summary>
    /// The data of one conversion that its flow runs through: the argument lines of VideoInfo,
    /// of each ffmpeg pass, of NicMP4Box and AddToItunes, built from the session's profile, and
    /// the parsers of their output, which feed the session's status and progress.
    /// </summary>
    internal class EncodingContext
    {
        /// <summary>
        /// Encoder flows whose names begin with PSP get the psp container, a title tag and the
        /// numbered file name.
        /// </summary>
        private const string PspFlowPrefix = "PSP";
        /// <summary>
        /// Used wherever a fractional number goes into an argument, so it is written with a period
        /// whatever the user's culture.
        /// </summary>
        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        private ConversionSession _session;
        private bool _hasVideoInfo;
        private bool _failed;
        private int _errorCode;
        /// <summary>
        /// Source length in seconds from the last duration line read; zero until then, which keeps
        /// UpdateProgress silent.
        /// </summary>
        private double _duration;
        /// <summary>
        /// Seconds encoded so far in the current pass, from ffmpeg's time= field; reset for each
        /// pass.
        /// </summary>
        private double _time;
        private string _speed = "";
        private string _size = "";
        private string _bitrate = "";
        /// <summary>
        /// Last percentage shown; -1 means nothing has been shown yet in this pass, so the first
        /// computed value always gets through.
        /// </summary>
        private int _progress = -1;
        private string _outputFile;

        public EncodingContext(ConversionSession session)
        {
            _session = session;
        }

        #region Tools and arguments

        public string GetEncoderPath()
        {
            return Path.Combine(_session.getStartupPath(), "Tools", "FFmpeg", "ffmpeg.exe");
        }

        public string GetVideoInfoArguments()
        {
            ConversionJob job = _session.getQueueItem();
            _session.setSourcePath(job.GetFile());
            // GetOutputFile is first called here, so for PSP flows this step draws the video
            // number.
            _session.setOutputFilePath(GetOutputFile());
            _session.setOutputName(Path.GetFileName(GetOutputFile()));
            _session.setStatusText("Reading Video Information " + job.GetTitle());
            return Quote(job.GetFile());
        }

        // The probe: ffmpeg reads the source and prints its duration.
        public string GetPrepassArguments()
        {
            return "-i " + Quote(_session.getQueueItem().GetFile());
        }

        // One ffmpeg pass: 0 for a single pass, 1 and 2 for the passes of a 2-pass flow.
        public string GetEncodeArguments(string flowName, int pass)
        {
            ConversionSettings profile = _session.getProfile();
            ConversionJob job = _session.getQueueItem();
            // Progress restarts for each pass, since time= counts again from zero.
            _time = 0;
            _progress = -1;
            // The two-pass flows announce pass 2 themselves.
            if (pass != 2)
                _session.setStatusText((pass == 1 ? "Converting (Pass 1) " : "Converting ") + job.GetTitle());

            string args = "-y";
            // Placed before -i, the start position seeks in the input; the -t added after the
            // input limits the output's length.
            if (profile.GetPosition() > 0)
                args += " -ss " + profile.GetPosition();
            args += " -i " + Quote(job.GetFile());
            if (profile.GetDuration() > 0)
                args += " -t " + profile.GetDuration();
            if (profile.GetVideoThreads() > 0)
                args += " -threads " + profile.GetVideoThreads();
            args += VideoArguments(profile);
            // Pass 1 only writes the pass log: video alone (-an), to a scratch file named
            // <out>-pass1, with neither audio nor title.
            if (pass == 1)
                return args + " -pass 1 -passlogfile " + Quote(GetOutputFile()) + " " + profile.GetVideoCli1() + " -an -f " + Extension(profile) + " " + Quote(GetOutputFile() + "-pass1");
            // Pass 2 reads the log under the same <out> prefix and then goes on to the full video,
            // audio and output arguments.
            if (pass == 2)
                args += " -pass 2 -passlogfile " + Quote(GetOutputFile()) + " " + profile.GetVideoCli2();
            args += AudioArguments(profile);
            if (flowName.StartsWith(PspFlowPrefix))
                args += " -metadata title=" + Quote(job.GetTitle());
            // EncodedFile may name <out>-1 for a later mux instead of the final file.
            return args + " -f " + Container(profile) + " " + Quote(EncodedFile());
        }

        // The PSP's thumbnail: a small JPEG beside the video, named as it with .thm, as the library looks for it.
        public string GetThumbnailArguments(string format)
        {
            _session.setStatusText("Creating Thumbnail " + _session.getQueueItem().GetTitle());
            // Takes the frame 5 seconds in, or the first frame for sources of 10 seconds or less;
            // an 8-second clip seeks to 0.
            string seek = _duration > 10 ? "5" : "0";
            return "-y -ss " + seek + " -i " + Quote(GetOutputFile()) + " -vframes 1 -s 160x120 -f image2 -vcodec mjpeg " + Quote(Path.ChangeExtension(GetOutputFile(), ".thm"));
        }

        public string GetMuxArguments()
        {
            _session.setStatusText("Adding iPod Information " + _session.getQueueItem().GetTitle());
            // Reads the <out>-1 that EncodedFile names for iPod H.264 output and writes the final
            // <out>.
            return "-add " + Quote(GetOutputFile() + "-1") + " -ipod -new " + Quote(GetOutputFile());
        }

        public string GetAddToItunesArguments()
        {
            _session.setStatusText("Adding to iTunes " + _session.getQueueItem().GetTitle());
            return "-add " + Quote(GetOutputFile());
        }

        // The converted file: <output folder>/<title>.<container>, or for the PSP the
        // video number's M4V#####.MP4 (MAQ##### for H.264).
        public string GetOutputFile()
        {
            if (_outputFile == null)
            {
                ConversionSettings profile = _session.getProfile();
                string name = _session.getQueueItem().GetTitle() + "." + Extension(profile);
                if (profile.GetEncoderFlow().StartsWith(PspFlowPrefix))
                {
                    // The session's counter comes back as text; 42 gives M4V00042.MP4, or
                    // MAQ00042.MP4 for H.264.
                    int number = int.Parse(_session.incrementVideoNumber(), Invariant);
                    name = (IsH264(profile) ? "MAQ" : "M4V") + number.ToString("00000") + ".MP4";
                }
                _outputFile = Path.Combine(_session.getOutputFolder(), name);
            }
            return _outputFile;
        }

        // ffmpeg writes <out>-1 when NicMP4Box muxes it into <out> afterwards.
        private string EncodedFile()
        {
            ConversionSettings profile = _session.getProfile();
            // All four must hold: an iPod flow, the H.264 codec constant (not the MPEG-4 AVC one),
            // a level other than Level 1.3, and the VGA UUID option.
            if (profile.GetEncoderFlow().StartsWith("iPod") && profile.GetVideoCodec() == CodecCatalog.VideoFormatH264 && profile.GetVideoLevel() != "Level 1.3" && profile.IsVideoVgaUuid())
                return GetOutputFile() + "-1";
            return GetOutputFile();
        }

        private string VideoArguments(ConversionSettings profile)
        {
            string codec = profile.GetVideoCodec();
            // Both H.264 codec constants map to libx264, MJPEG maps to mjpeg, and every other
            // codec, Xvid included, maps to mpeg4.
            string args = " -vcodec " + (IsH264(profile) ? "libx264" : codec == CodecCatalog.VideoFormatMjpeg ? "mjpeg" : "mpeg4");
            if (codec == CodecCatalog.VideoFormatXvid)
                args += " -vtag xvid";
            if (IsH264(profile))
            {
                if (profile.GetVideoProfile() != null && profile.GetVideoProfile().EndsWith(" Profile"))
                    args += " -profile:v " + profile.GetVideoProfile().Replace(" Profile", "").ToLowerInvariant();
                if (profile.GetVideoLevel() != null && profile.GetVideoLevel().StartsWith("Level "))
                    args += " -level " + profile.GetVideoLevel().Substring(6);
                // With CABAC off, -coder 0 selects CAVLC entropy coding.
                if (!profile.IsVideoCabac())
                    args += " -coder 0";
            }
            // Only one rate control is written: CRF first, then CQP, and otherwise an average
            // bitrate when one is set above zero.
            string mode = profile.GetVideoEncodeMode();
            if (mode == "CRF")
                args += " -crf " + profile.GetVideoCrf().ToString(Invariant);
            else if (mode == "CQP")
                args += " -qp " + profile.GetVideoCqp();
            else if (profile.GetVideoBitrate() > 0)
                args += " -b:v " + profile.GetVideoBitrate() + "k";
            if (profile.GetVideoBufferSize() > 0)
                args += " -bufsize " + profile.GetVideoBufferSize() + "k";
            if (profile.GetVideoMinimumBitrate() > 0)
                args += " -minrate " + profile.GetVideoMinimumBitrate() + "k";
            if (profile.GetVideoMaximumBitrate() > 0)
                args += " -maxrate " + profile.GetVideoMaximumBitrate() + "k";
            if (profile.GetVideoKeyframeInterval() > 0)
                args += " -g " + profile.GetVideoKeyframeInterval();
            // An explicit rate wins; otherwise auto frame rate caps the output at 30 fps without
            // raising slower sources.
            if (profile.GetVideoFramerate() > 0)
                args += " -r " + profile.GetVideoFramerate().ToString(Invariant);
            else if (profile.IsVideoAutoFramerateEnabled())
                args += " -fpsmax 30";
            if (profile.GetVideoAspectRatio() != null && profile.GetVideoAspectRatio().Contains(":"))
                args += " -aspect " + profile.GetVideoAspectRatio();
            string filters = Filters(profile);
            if (filters != "")
                args += " -vf " + Quote(filters);
            return args + " " + profile.GetVideoCli();
        }

        // Deinterlace, crop, size (explicit, or fitted into the auto-resize maximum) and pad.
        private string Filters(ConversionSettings profile)
        {
            // Each filter is written with a leading comma, and the first comma is trimmed at the
            // end, so any subset joins into one comma-separated chain.
            string filters = profile.IsVideoDeinterlace() ? ",yadif" : "";
            // Crop takes the summed margins from the width and height: left 8, right 8, top 4 and
            // bottom 0 give crop=iw-16:ih-4:8:4.
            if (profile.HasCropping())
                filters += string.Format(Invariant, ",crop=iw-{0}:ih-{1}:{2}:{3}", profile.GetVideoCropLeft() + profile.GetVideoCropRight(), profile.GetVideoCropTop() + profile.GetVideoCropBottom(), profile.GetVideoCropLeft(), profile.GetVideoCropTop());
            // A missing dimension becomes -2, which ffmpeg derives from the aspect ratio and
            // rounds to an even number.
            if (profile.HasExplicitSize())
                filters += ",scale=" + (profile.GetVideoWidth() > 0 ? profile.GetVideoWidth().ToString() : "-2") + ":" + (profile.GetVideoHeight() > 0 ? profile.GetVideoHeight().ToString() : "-2");
            else if (profile.IsVideoAutoResizeEnabled() && profile.GetVideoAutoResizeMaxRes() != null && profile.GetVideoAutoResizeMaxRes().Contains("x"))
            {
                string[] max = profile.GetVideoAutoResizeMaxRes().Split('x');
                // Fits the source inside the maximum without distortion, so 1280x720 into 480x320
                // gives 480x270; it then trims any odd width or height down to even, as 271 to
                // 270.
                filters += ",scale=w=" + max[0] + ":h=" + max[1] + ":force_original_aspect_ratio=decrease,scale=trunc(iw/2)*2:trunc(ih/2)*2";
            }
            // Padding follows scaling, so its margins add to the scaled size: left 10 and right 10
            // on a 480 width give 500.
            if (profile.HasPadding())
                filters += string.Format(Invariant, ",pad=iw+{0}:ih+{1}:{2}:{3}", profile.GetVideoPadLeft() + profile.GetVideoPadRight(), profile.GetVideoPadTop() + profile.GetVideoPadBottom(), profile.GetVideoPadLeft(), profile.GetVideoPadTop());
            return filters.TrimStart(',');
        }

        private string AudioArguments(ConversionSettings profile)
        {
            string args = " -acodec " + (profile.GetAudioCodec() == CodecCatalog.AudioFormatMp3 ? "libmp3lame" : "aac");
            if (profile.GetAudioBitrate() > 0)
                args += " -b:a " + profile.GetAudioBitrate() + "k";
            if (profile.GetAudioChannels() > 0)
                args += " -ac " + profile.GetAudioChannels();
            if (profile.GetAudioSampleRate() > 0)
                args += " -ar " + profile.GetAudioSampleRate();
            // Volume is a percentage: 150 gives volume=1.5, while 0 and 100 add no filter.
            if (profile.GetAudioVolume() > 0 && profile.GetAudioVolume() != 100)
                args += " -af volume=" + (profile.GetAudioVolume() / 100.0).ToString(Invariant);
            return args + " " + profile.GetAudioCli();
        }

        private static bool IsH264(ConversionSettings profile)
        {
            return profile.GetVideoCodec() == CodecCatalog.VideoFormatH264 || profile.GetVideoCodec() == CodecCatalog.VideoFormatMpeg4Avc;
        }

        private static string Container(ConversionSettings profile)
        {
            // Checked in order: psp for PSP flows, avi for Xvid and MJPEG, ipod for iPod flows,
            // and mp4 otherwise.
            if (profile.GetEncoderFlow().StartsWith(PspFlowPrefix))
                return "psp";
            if (profile.GetVideoCodec() == CodecCatalog.VideoFormatXvid || profile.GetVideoCodec() == CodecCatalog.VideoFormatMjpeg)
                return "avi";
            return profile.GetEncoderFlow().StartsWith("iPod") ? "ipod" : "mp4";
        }

        private static string Extension(ConversionSettings profile)
        {
            // Only avi keeps its own extension; psp and ipod containers are written to .mp4 names.
            return Container(profile) == "avi" ? "avi" : "mp4";
        }

        private static string Quote(string text)
        {
            return "\"" + text + "\"";
        }

        #endregion

        #region State

        public bool HasVideoInfo()
        {
            return _hasVideoInfo;
        }

        // VideoInfo exited before its DONE line was read: go on when it is, or end the
        // conversion when VideoInfo could not read the file.
        public void SetFailed(bool failed)
        {
            _failed = failed;
            // When an Error= line has already set the code, the queue moves on with 0 at once;
            // otherwise a DONE line read later moves it on with 1.
            if (_errorCode > 0)
                _session.advanceQueue(0);
        }

        public int GetErrorCode()
        {
            return _errorCode;
        }

        public void SetError(int error)
        {
            _errorCode = error;
            _session.setErrorText("Error Code: " + error);
        }

        public void Cancel()
        {
            RemoveTemporaryFiles();
            // Unlike Finish, this also deletes the converted output itself.
            if (_outputFile != null && File.Exists(_outputFile))
                File.Delete(_outputFile);
        }

        public void Finish()
        {
            RemoveTemporaryFiles();
        }

        private void RemoveTemporaryFiles()
        {
            if (_outputFile == null)
                return;
            // These are the pre-mux file, the pass 1 scratch output and ffmpeg's pass logs under
            // the <out> prefix; files that do not exist are skipped.
            foreach (string file in new string[] { _outputFile + "-1", _outputFile + "-pass1", _outputFile + "-0.log", _outputFile + "-0.log.mbtree" })
            {
                if (File.Exists(file))
                    File.Delete(file);
            }
        }

        #endregion

        #region Parsers

        // VideoInfo prints Key=Value lines and ends with DONE, or an Error= line for a file it can't read.
        public void ParseVideoInfoLine(string line)
        {
            // Anchored at the line start; VideoDuration=01:02:03.5 sets 3723.5 seconds.
            ReadDuration(line, @"^VideoDuration=(\d+):(\d+):(\d+(?:\.\d+)?)");
            if (line.StartsWith("Error="))
                Fail(line);
            if (line.StartsWith("DONE"))
            {
                _hasVideoInfo = true;
                // VideoInfo had already exited, so this DONE line is what moves the queue on.
                if (_failed)
                {
                    _failed = false;
                    _session.advanceQueue(1);
                }
            }
        }

        public void ParsePrepassLine(string line)
        {
            // Unanchored, so it matches ffmpeg's indented Duration: 00:01:30.25 line, which gives
            // 90.25 seconds.
            ReadDuration(line, @"Duration: (\d+):(\d+):(\d+(?:\.\d+)?)");
        }

        // ffmpeg's progress lines: frame= fps= size= time= bitrate= speed=
        public void ParseEncodeLine(string line, int pass)
        {
            // Lines without time= leave the last speed, size and bitrate in place;
            // time=00:00:30.00 sets 30 seconds.
            Match time = Regex.Match(line, @"time=\s*(\d+):(\d+):(\d+(?:\.\d+)?)");
            if (time.Success)
            {
                _time = Seconds(time);
                _speed = Field(line, @"fps=\s*([\d.]+)", " fps");
                _size = Field(line, @"size=\s*(\d+\s*[kKmM]i?B)", "");
                _bitrate = Field(line, @"bitrate=\s*([\d.]+\s*kbits/s)", "");
            }
            // These ffmpeg messages mark the conversion as failed, and the line itself becomes the
            // error text.
            if (line.StartsWith("Conversion failed") || line.StartsWith("Unrecognized option") || line.StartsWith("Error "))
                Fail(line);
        }

        // A tool's failure line: to the panel's error text and the console's error line.
        private void Fail(string line)
        {
            // The same code for every tool failure line; SetFailed checks whether it is above
            // zero.
            _errorCode = 200000;
            _session.setErrorText(line);
            _session.appendErrorLog(line);
        }

        public void ParseThumbnailLine(string line)
        {
        }

        public void ParseMuxLine(string line)
        {
        }

        public void ParseAddToItunesLine(string line)
        {
            // A line starting with Failed shows a warning dialog; the conversion's error code is
            // left as it is.
            if (line.StartsWith("Failed"))
            {
                _session.showMessage("Failed to Add Video to iTunes",
                    "Your converted video could not be added to your iTunes Library.\nPlease see the Troubleshooting section in the Help menu for more details.\n", "OK", "Exclamation");
            }
        }

        // After every line: the progress panel follows the pass's time against the length of the
        // output, the duration from the profile's start position, or the profile's duration if shorter.
        public void UpdateProgress()
        {
            ConversionSettings profile = _session.getProfile();
            // A 600-second source from position 60 leaves 540; a profile duration of 120 shortens
            // it to 120.
            double length = _duration - profile.GetPosition();
            if (profile.GetDuration() > 0 && profile.GetDuration() < length)
                length = profile.GetDuration();
            // Nothing is shown until a duration and a first time= value are known.
            if (length <= 0 || _time <= 0)
                return;
            // 30 seconds into 120 gives 25; times past the end are held at 100.
            int progress = (int)Math.Min(100, _time * 100 / length);
            // The panel is rewritten only when the whole percentage changes.
            if (progress == _progress)
                return;
            _progress = progress;
            _session.setProgress(progress);
            _session.setTimeText(FormatTime(_time) + " / " + FormatTime(length));
            _session.setSpeedText(_speed);
            _session.setSizeText(_size);
            _session.setBitrateText(_bitrate);
        }

        // A duration line, VideoInfo's or ffmpeg's, gives the source's duration.
        private void ReadDuration(string line, string pattern)
        {
            Match duration = Regex.Match(line, pattern);
            if (duration.Success)
            {
                _duration = Seconds(duration);
                _session.setEncodeDurationText(FormatTime(_duration));
            }
        }

        // Hours, minutes and seconds (groups 1 to 3) of a matched time, in seconds.
        private static double Seconds(Match time)
        {
            // 01:02:03.5 gives 3600 + 120 + 3.5 = 3723.5; only the seconds may carry a fraction.
            return int.Parse(time.Groups[1].Value) * 3600 + int.Parse(time.Groups[2].Value) * 60 + double.Parse(time.Groups[3].Value, Invariant);
        }

        private static string Field(string line, string pattern, string suffix)
        {
            Match match = Regex.Match(line, pattern);
            // Returns the first group plus the suffix, or an empty string when the field is
            // absent; fps= 24.5 gives 24.5 fps.
            return match.Success ? match.Groups[1].Value + suffix : "";
        }

        private static string FormatTime(double seconds)
        {
            // Drops the fraction before formatting, so 3723.5 seconds shows as 01:02:03.
            TimeSpan span = TimeSpan.FromSeconds(Math.Floor(seconds));
            return span.Hours.ToString("00") + ":" + span.Minutes.ToString("00") + ":" + span.Seconds.ToString("00");
        }

        #endregion
    }
}

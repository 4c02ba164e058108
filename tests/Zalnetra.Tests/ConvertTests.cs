/*
 * Drives the converter's main form inside the test process, through the aliased converter
 * assembly, using short clips that ffmpeg generates. Results are checked with ffprobe, the form's
 * log box and its labels. Open starts the form, turns logging on and takes the form's "engine"
 * controller. Each test then calls the controller or clicks buttons, and waits with
 * WaitForConversions, which counts completions in the log and needs the idle status. ChangeProfile
 * rewrites a profile by reading all 49 current settings through reflection and overriding chosen
 * slots before calling UpdateProfile. Every test calls Ui.Install first and closes the form at the
 * end.
 */
extern alias converter;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Skybound.Gecko;
using Xunit;
using ConverterForm = converter::Zalnetra.MainForm;
using ConversionController = converter::Zalnetra.Core.ConversionController;

namespace Zalnetra.Tests
{
    public class ConvertTests
    {
        // The 49 settings of a profile, in the order UpdateProfile takes them.
        private static readonly string[] Settings = { "GetProfileEncoderFlow", "GetProfilePosition", "GetProfileDuration", "GetProfileVideoCodec", "GetProfileVideoProfile", "GetProfileVideoLevel", "GetProfileVideoEncodeMode", "GetProfileVideoBitrate", "GetProfileVideoCrf", "GetProfileVideoCqp", "GetProfileVideoWidth", "GetProfileVideoHeight", "GetProfileVideoAspectRatio", "GetProfileVideoFramerate", "GetProfileVideoAutoResizeMaxRes", "IsProfileVideoAutoResizeMod16", "IsProfileVideoAutoResizeTotalPixels", "GetProfileVideoCropTop", "GetProfileVideoCropBottom", "GetProfileVideoCropLeft", "GetProfileVideoCropRight", "GetProfileVideoPadTop", "GetProfileVideoPadBottom", "GetProfileVideoPadLeft", "GetProfileVideoPadRight", "GetProfileVideoCli", "GetProfileVideoCli1", "GetProfileVideoCli2", "IsProfileVideoAviSynthEnabled", "IsProfileVideoAviSynthAutoFps", "GetProfileVideoAviSynthManualFps", "IsProfileVideoAviSynthConvertFps", "GetProfileVideoAviSynthAudioDelay", "IsProfileVideoAviSynthSubtitles", "GetProfileVideoBufferSize", "GetProfileVideoMinimumBitrate", "GetProfileVideoMaximumBitrate", "GetProfileVideoKeyframeInterval", "IsProfileVideoDeinterlace", "GetProfileVideoThreads", "IsProfileVideoCabac", "IsProfileVideoVgaUuid", "GetProfileAudioCodec", "GetProfileAudioEncodeMode", "GetProfileAudioBitrate", "GetProfileAudioChannels", "GetProfileAudioSampleRate", "GetProfileAudioVolume", "GetProfileAudioCli" };

        internal static string Video(string name, int seconds)
        {
            // A folder of their own: Mono's file dialog, reopened in the folder of the last file,
            // can deadlock when that folder holds pictures (its thumbnail thread).
            string file = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "zalnetra-videos")).FullName, "zalnetra-" + name + ".avi");
            // A clip is only generated when its file is missing. A later call with the same name
            // but a different length therefore gets the earlier clip. The clip is a 640x480, 25
            // fps test pattern encoded as mpeg4, with a sine tone encoded as mp3 and cut to the
            // shorter stream. For example, Video("flows", 2) gives a 2-second zalnetra-flows.avi.
            if (!File.Exists(file))
            {
                Process ffmpeg = Process.Start(new ProcessStartInfo("ffmpeg", "-y -v error -f lavfi -i testsrc=duration=" + seconds + ":size=640x480:rate=25 -f lavfi -i sine=duration=" + seconds + " -c:v mpeg4 -c:a libmp3lame -shortest \"" + file + "\"") { UseShellExecute = false });
                ffmpeg.WaitForExit();
            }
            return file;
        }

        // Changes a profile through the controller, as the profile editor does: slot n is the
        // n-th of the 49 settings (1 flow, 6 level, 15 maximum size, 42 iPod UUID).
        internal static void ChangeProfile(ConversionController engine, string device, string profile, params object[] changes)
        {
            // The 52 arguments are the device, the profile name twice, and then the 49 settings at
            // indexes 3 to 51.
            object[] args = new object[52];
            args[0] = device;
            args[1] = profile;
            args[2] = profile;
            for (int i = 0; i < Settings.Length; i++)
            {
                // Every setting is first read back with its own getter, so any setting not named
                // in changes is written back unchanged.
                args[3 + i] = typeof(ConversionController).GetMethod(Settings[i]).Invoke(engine, new object[] { device, profile });
            }
            // Changes come in pairs of slot and value, and slot n lands at index 2+n, which is
            // Settings[n-1]. For example, slot 15 goes to index 17,
            // GetProfileVideoAutoResizeMaxRes, and slot 42 goes to index 44,
            // IsProfileVideoVgaUuid. An odd count of changes makes changes[i + 1] run past the end
            // of the array and throw.
            for (int i = 0; i < changes.Length; i += 2)
            {
                args[2 + (int)changes[i]] = changes[i + 1];
            }
            typeof(ConversionController).GetMethod("UpdateProfile").Invoke(engine, args);
        }

        internal static ConverterForm Open(string product, out ConversionController engine)
        {
            ConverterForm form = ConverterTests.Start(product);
            // Logging is switched on because completion, pass flags and errors are all read from
            // the log box.
            Ui.Get<CheckBox>(form, "checkboxLogging").Checked = true;
            engine = Ui.Get<ConversionController>(form, "engine");
            return form;
        }

        internal static string Log(ConverterForm form)
        {
            return Ui.Get<RichTextBox>(form, "richtextboxLogger").Text;
        }

        internal static void WaitForConversions(ConverterForm form, int count)
        {
            // Splitting on "Conversion Complete" gives one more part than there are occurrences,
            // so count 2 needs at least two completions (three parts). The log keeps growing for
            // the life of the form, so callers pass the running total, not the number just
            // started. The idle status check keeps the next step from starting while a conversion
            // still runs.
            Ui.WaitFor(() => Log(form).Split(new[] { "Conversion Complete" }, StringSplitOptions.None).Length > count && Ui.Get<Label>(form, "labelStatusValue").Text == "No Active Conversion", 120);
        }

        internal static string Probe(string file)
        {
            // The csv output has no section prefix and gives one line per video stream, such as
            // "h264,320,240". Trim drops the trailing newline so the whole string can be compared
            // with Assert.Equal.
            ProcessStartInfo info = new ProcessStartInfo("ffprobe", "-v error -select_streams v -show_entries stream=codec_name,width,height -of csv=p=0 \"" + file + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process ffprobe = Process.Start(info))
            {
                return ffprobe.StandardOutput.ReadToEnd().Trim();
            }
        }

        internal static string Output(string name)
        {
            // The output folder is built from HOME as it stands at the time of the call.
            return Path.Combine(Environment.GetEnvironmentVariable("HOME"), "EvteNor", "Videos", name);
        }

        [Fact]
        public void EachOfTheSixFlowsConvertsWithTheDeviceProfile()
        {
            Ui.Install("003_Zalnetra", "Zalnetra.exe");
            string source = Video("flows", 2);
            ConversionController engine;

            ConverterForm form = Open("Zune_1G", out engine);
            string zune = "H.264 QVGA 768kbps Stereo/128kbps";
            engine.OpenSingleFile(source);
            WaitForConversions(form, 1);
            // The source is 640x480, so getting 320x240 shows that the device profile resized it.
            Assert.Equal("h264,320,240", Probe(Output("zalnetra-flows.mp4")));
            // Slot 1 switches the flow to two-pass. The log must then show a second pass, and the
            // size must be kept.
            ChangeProfile(engine, Ui.Get<ComboBox>(form, "comboBoxDestination").Text, zune, 1, "Generic 2-Pass - FFmpeg VI");
            engine.OpenSingleFile(source);
            WaitForConversions(form, 2);
            Assert.Contains("-pass 2", Log(form));
            Assert.Equal("h264,320,240", Probe(Output("zalnetra-flows.mp4")));
            form.Close();

            form = Open("iPod_5G", out engine);
            string ipod = "H.264 QVGA 768kbps Stereo/128kbps";
            engine.OpenSingleFile(source);
            WaitForConversions(form, 1);
            Assert.Equal("h264,320,240", Probe(Output("zalnetra-flows.mp4")));
            // Besides the flow, slot 6 sets the level, slot 15 sets a 640x480 maximum size and
            // slot 42 turns the UUID flag on. After this the output keeps the source size, MP4Box
            // appears in the log, and no file with a "-1" suffix is left beside the output.
            ChangeProfile(engine, Ui.Get<ComboBox>(form, "comboBoxDestination").Text, ipod, 1, "iPod 2-Pass - FFmpeg VINB", 6, "Level 3", 15, "640x480", 42, true);
            engine.OpenSingleFile(source);
            WaitForConversions(form, 2);
            Assert.Contains("NicMP4Box.exe -add", Log(form));
            Assert.Equal("h264,640,480", Probe(Output("zalnetra-flows.mp4")));
            Assert.False(File.Exists(Output("zalnetra-flows.mp4-1")));
            form.Close();

            form = Open("PSP", out engine);
            string psp = "MPEG-4 AVC 320x240 768kbps Stereo/128kbps";
            TextBox number = Ui.Get<TextBox>(form, "textBoxVideoNumber");
            // PSP outputs are named MAQ plus a five-digit number taken from the box, with a .thm
            // file beside each. The box ends two higher after two conversions, so it holds the
            // next number to use. For example, 7 gives MAQ00007 and then MAQ00008, and the box
            // ends at 9.
            string first = "MAQ" + int.Parse(number.Text).ToString("00000");
            engine.OpenSingleFile(source);
            WaitForConversions(form, 1);
            Assert.Equal("h264,320,240", Probe(Output(first + ".MP4")));
            Assert.True(File.Exists(Output(first + ".thm")));
            ChangeProfile(engine, Ui.Get<ComboBox>(form, "comboBoxDestination").Text, psp, 1, "PSP 2-Pass - FFmpeg VI");
            engine.OpenSingleFile(source);
            WaitForConversions(form, 2);
            string second = "MAQ" + (int.Parse(first.Substring(3)) + 1).ToString("00000");
            Assert.Equal("h264,320,240", Probe(Output(second + ".MP4")));
            Assert.True(File.Exists(Output(second + ".thm")));
            Assert.Equal((int.Parse(first.Substring(3)) + 2).ToString(), number.Text);
            form.Close();
        }

        [Fact]
        public void ProgressPanelShowsTheRunningConversionAndClearsAfter()
        {
            Ui.Install("003_Zalnetra", "Zalnetra.exe");
            ConversionController engine;
            ConverterForm form = Open("Zune_1G", out engine);
            string[] panel = { "labelStatusValue", "labelSourceValue", "labelOutputValue", "labelSpeedValue", "labelTimeValue", "labelSizeValue", "labelBitrateValue", "labelDurationValue" };
            ProgressBar progress = Ui.Get<ProgressBar>(form, "progressBarConversion");
            engine.OpenSingleFile(Video("long", 30));
            // A 30-second clip runs long enough for the panel to be seen mid-conversion: the bar
            // above zero and all eight labels filled.
            Ui.WaitFor(() => progress.Value > 0 && panel.All(label => Ui.Get<Label>(form, label).Text != ""), 60);
            Assert.StartsWith("Converting zalnetra-long", Ui.Get<Label>(form, "labelStatusValue").Text);
            Assert.Equal(Output("zalnetra-long.mp4"), Ui.Get<Label>(form, "labelOutputValue").Text);
            // The time label shows elapsed time against the clip's full length, for example
            // "00:00:04 / 00:00:30".
            Assert.Matches(@"^\d\d:\d\d:\d\d / 00:00:30$", Ui.Get<Label>(form, "labelTimeValue").Text);
            WaitForConversions(form, 1);
            // Once the conversion is done, the bar is reset and every label except the status
            // label is emptied. The status label instead reads "No Active Conversion", which
            // WaitForConversions has already checked.
            Assert.Equal(0, progress.Value);
            Assert.All(panel.Skip(1), label => Assert.Equal("", Ui.Get<Label>(form, label).Text));
            form.Close();
        }

        [Fact]
        public void QueuedFilesRunInTheOrderOfTheEditedQueue()
        {
            Ui.Install("003_Zalnetra", "Zalnetra.exe");
            ConversionController engine;
            ConverterForm form = Open("Zune_1G", out engine);
            ListView queue = Ui.Get<ListView>(form, "listviewConversion");
            string device = Ui.Get<ComboBox>(form, "comboBoxDestination").Text;
            string profile = Ui.Get<ComboBox>(form, "comboBoxTarget").Text;
            Ui.Get<TabControl>(form, "tabControlMain").SelectedTab = Ui.Get<TabPage>(form, "tabConvert");
            foreach (string name in new[] { "q1", "q2", "q3", "q4" })
            {
                engine.AddFileWithOptions(Video(name, 1), device, profile, "zalnetra-" + name, "");
            }
            // Rows show the output names passed to AddFileWithOptions, in the order they were
            // added.
            Assert.Equal(new[] { "zalnetra-q1", "zalnetra-q2", "zalnetra-q3", "zalnetra-q4" }, queue.Items.Cast<ListViewItem>().Select(row => row.Text));
            // Up on the last row gives q1 q2 q4 q3, Down on the first row gives q2 q1 q4 q3, and
            // removing the fourth row drops q3.
            queue.Items[3].Selected = true;
            Ui.Get<Button>(form, "buttonQueueUp").PerformClick();
            queue.Items[0].Selected = true;
            Ui.Get<Button>(form, "buttonQueueDown").PerformClick();
            // Every row is deselected first so that Remove acts only on the row selected next.
            queue.SelectedItems.Cast<ListViewItem>().ToList().ForEach(row => row.Selected = false);
            queue.Items[3].Selected = true;
            Ui.Get<Button>(form, "buttonQueueRemove").PerformClick();
            Assert.Equal(new[] { "zalnetra-q2", "zalnetra-q1", "zalnetra-q4" }, queue.Items.Cast<ListViewItem>().Select(row => row.Text));
            // Editing the queue must not start any conversion.
            Assert.DoesNotContain("Starting Conversion", Log(form));

            Ui.Get<Button>(form, "buttonStart").PerformClick();
            // Right after Start the queue holds two rows, so the item that begins running leaves
            // the queue at once.
            Assert.Equal(2, queue.Items.Count);
            // Each running item shows its own source and name in the panel.
            foreach (string name in new[] { "q1", "q4" })
            {
                Ui.WaitFor(() => Ui.Get<Label>(form, "labelSourceValue").Text == Video(name, 1) && Ui.Get<Label>(form, "labelOutputNameValue").Text == "zalnetra-" + name + ".mp4");
            }
            WaitForConversions(form, 3);
            Assert.Empty(queue.Items);
            string log = Log(form);
            // The order of first mention in the log must match the edited queue order.
            Assert.True(log.IndexOf("q2.avi") < log.IndexOf("q1.avi") && log.IndexOf("q1.avi") < log.IndexOf("q4.avi"));
            Assert.DoesNotContain("q3.avi", log);

            // A file that is not a video ends with its failure in the console's red line; the queue goes on.
            string text = Path.Combine(Path.GetDirectoryName(Video("q1", 1)), "zalnetra-text.avi");
            File.WriteAllText(text, "not a video");
            engine.OpenFiles(new[] { text, Video("q2", 1) });
            // Only q2 shows in the queue afterwards.
            Assert.Equal(new[] { "zalnetra-q2" }, queue.Items.Cast<ListViewItem>().Select(row => row.Text));
            // The total of 5 is the three earlier conversions plus the text file and q2, so the
            // file that fails must also log "Conversion Complete".
            WaitForConversions(form, 5);
            RichTextBox console = Ui.Get<RichTextBox>(form, "richtextboxLogger");
            // "Error=File could not be read" is the line VideoInfo prints when ffprobe fails. The
            // first eight characters of its last occurrence are selected so that their colour can
            // be checked.
            console.Select(console.Text.LastIndexOf("Error=File could not be read"), 8);
            Assert.Equal(System.Drawing.Color.Red, console.SelectionColor);
            // q2's output name appearing after the error line shows that the queue went on past
            // the failure.
            Assert.Contains("zalnetra-q2.mp4", Log(form).Substring(Log(form).LastIndexOf("Error=File")));
            form.Close();
        }

        [Fact]
        public void StopTheRunningConversionOrSendItInput()
        {
            Ui.Install("003_Zalnetra", "Zalnetra.exe");
            ConversionController engine;
            ConverterForm form = Open("Zune_1G", out engine);
            ProgressBar progress = Ui.Get<ProgressBar>(form, "progressBarConversion");
            Ui.Get<TabControl>(form, "tabControlMain").SelectedTab = Ui.Get<TabPage>(form, "tabConvert");
            // Status must stay idle after this click.
            Ui.Get<Button>(form, "buttonStop").PerformClick(); // with nothing converting: nothing changes
            Assert.Equal("No Active Conversion", Ui.Get<Label>(form, "labelStatusValue").Text);
            engine.OpenSingleFile(Video("long", 30));
            Ui.WaitFor(() => progress.Value > 0, 60);
            Ui.Get<Button>(form, "buttonStop").PerformClick();
            Ui.WaitFor(() => Log(form).Contains("Conversion Canceled"));
            // After a stop, no output file may be left behind.
            Assert.False(File.Exists(Output("zalnetra-long.mp4")));

            engine.OpenSingleFile(Video("long", 30));
            Ui.WaitFor(() => progress.Value > 0, 60);
            // "q" is ffmpeg's quit key. The check accepts either of ffmpeg's messages for it, so
            // it holds whichever one this ffmpeg prints.
            Ui.Get<TextBox>(form, "textBox_input").Text = "q";
            Ui.Get<Button>(form, "buttonSendInput").PerformClick();
            WaitForConversions(form, 1);
            Assert.True(progress.Value < 100 && Log(form).Contains("Exiting normally, received signal") || Log(form).Contains("[q] command received"));
            form.Close();
        }

        [Fact]
        public void AddToItunesAfterAnIPodConversionAndItsFailureMessage()
        {
            Ui.Install("003_Zalnetra", "Zalnetra.exe");
            ConversionController engine;
            ConverterForm form = Open("iPod_5G", out engine);
            // The Settings tab's box and output folder apply to the next conversion, without a restart.
            Ui.Call(Ui.Get<CheckBox>(form, "checkboxAutoItunesAdd"), "OnClick", EventArgs.Empty);
            string folder = AddToItunesTests.NewFolder();
            TextBox output = Ui.Get<TextBox>(form, "textBoxOutputFolder");
            output.Text = folder;
            Ui.Call(output, "OnValidated", EventArgs.Empty);
            engine.OpenSingleFile(Video("itunes", 1));
            WaitForConversions(form, 1);
            // The library is the text file that LibraryPlaylistFile appends to under
            // HOME/Music/iTunes.
            Assert.Contains(Path.Combine(folder, "zalnetra-itunes.mp4"), AddToItunesTests.LibraryOf(Environment.GetEnvironmentVariable("HOME")));

            // A library that can't be written: the tool prints its failure line.
            string home = Environment.GetEnvironmentVariable("HOME");
            string broken = AddToItunesTests.NewFolder();
            // A plain file named Music sits where a folder is needed, so creating Music/iTunes
            // under this HOME fails.
            File.WriteAllText(Path.Combine(broken, "Music"), "");
            // Changing HOME inside the test process affects the processes the converter starts
            // after this point. The finally block restores HOME so that later steps and later
            // tests see the original folder.
            Environment.SetEnvironmentVariable("HOME", broken);
            try
            {
                // The answer is queued before the conversion so that the failure message box is
                // closed with OK. Its text is then read from Ui.Answered.
                Ui.AnswerDialog("OK");
                engine.OpenSingleFile(Video("itunes", 1));
                WaitForConversions(form, 2);
                Assert.Equal("Failed to Add Video to iTunes", Ui.Answered);
            }
            finally
            {
                Environment.SetEnvironmentVariable("HOME", home);
            }
            form.Close();
        }

        [Fact]
        public void ShutDownWhenDoneReachesSystemShutdownAtTheEndOfTheQueue()
        {
            string user = Ui.Install("003_Zalnetra", "Zalnetra.exe");
            ConversionController engine;
            ConverterForm form = Open("Zune_1G", out engine);
            Ui.Get<CheckBox>(form, "checkboxShutdown").Checked = true;
            engine.OpenFiles(new[] { Video("q1", 1), Video("q2", 1) });
            string report = Path.Combine(user, ".config", "SystemShutdown.log");
            // After the first of the two clips completes, no shutdown report may exist yet. This
            // shows that shutdown waits for the end of the queue.
            Ui.WaitFor(() => Log(form).Contains("Conversion Complete"), 120);
            Assert.False(File.Exists(report));
            WaitForConversions(form, 2);
            Assert.Contains("power-off requested", File.ReadAllText(report));
            form.Close();
        }

        [Fact]
        public void VideoInfoOfAFileReachesTheWizard()
        {
            Ui.Install("003_Zalnetra", "Zalnetra.exe");
            ConversionController engine;
            ConverterForm form = Open("iPod_5G", out engine);
            GeckoWebBrowser wizard = Ui.Get<GeckoWebBrowser>(form, "_webBrowser");
            Ui.OnDialogs(Ui.ChooseFile(Video("flows", 2)));
            Ui.Get<TabControl>(form, "tabControlMain").SelectedTab = Ui.Get<TabPage>(form, "tabConvert");
            Ui.Get<Button>(form, "buttonVideoInfo").PerformClick();
            Ui.WaitFor(() => wizard.Url.ToString().Contains("/videowizard/normal/2.php"));
            // The query is built from VideoInfo's output. Length 2 comes from the 2-second
            // duration, and con is the first name in ffprobe's format_name. vco and aco come from
            // VideoInfo's Codec method, which uses codec_tag_string unless it is empty or contains
            // "[", and codec_name otherwise. asp is 640/480 to three places.
            Assert.EndsWith("?version=5.00&length=2&con=avi&vco=FMP4&aco=mp3&res=640x480&asp=1.333", wizard.Url.ToString());
            form.Close();
        }

        [Fact]
        public void AddingOrStartingWithNoFileShowsTheirMessages()
        {
            Ui.Install("003_Zalnetra", "Zalnetra.exe");
            ConversionController engine;
            ConverterForm form = Open("Zune_1G", out engine);
            Ui.Get<TabControl>(form, "tabControlMain").SelectedTab = Ui.Get<TabPage>(form, "tabConvert");
            Ui.AnswerDialog("OK");
            Ui.Get<Button>(form, "buttonStart").PerformClick();
            Assert.Equal("Cannot Start Conversion (Error Code: 002223)", Ui.Answered);
            // Cancel and then OK are queued, in that order, for the dialogs this click raises. The
            // assert checks the failure message's text.
            Ui.AnswerDialog("Cancel", "OK");
            Ui.Get<Button>(form, "buttonAddToQueue").PerformClick();
            Assert.Equal("Add to Queue Failed (Error Code: 002222)", Ui.Answered);
            form.Close();
        }
    }
}

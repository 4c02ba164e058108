/*
 * Runs the converter's main window and its first-run dialog end to end, then checks the visible
 * controls, the saved profile and device XML, the conversion engine's profile values and the
 * conversion log. Start is the shared entry, and the other test class here calls it too. It builds
 * the main form from a device code and shows it. When a first-run form is open, it navigates that
 * dialog's embedded Gecko page to the device's first-run address and expects the dialog to dispose
 * itself. It returns only after the start page title condition. Follow clicks a page link by
 * navigating to its resolved href. Several tests open the form twice, so the second form sees what
 * the first one saved under XDG_CONFIG_HOME.
 */
extern alias converter;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Skybound.Gecko;
using Xunit;
using ConverterForm = converter::Zalnetra.MainForm;
using FirstRunForm = converter::Zalnetra.FirstRunForm;
using DeviceCatalog = converter::Zalnetra.Core.DeviceCatalog;
using ConversionController = converter::Zalnetra.Core.ConversionController;
using ProfileEditorForm = converter::Zalnetra.ProfileEditorForm;

namespace Zalnetra.Tests
{
    public class ConverterTests
    {
        /// <summary>
        /// Prefix for the first-run address in Start: for a device whose lowercase code is x, the
        /// address is this prefix, then x, then "/firstrun/1.php?model=", then x.
        /// </summary>
        private const string Vendor = "http://www.converter-vendor.example/software/videoconverter5/";

        // Starts the converter for a product code; on its first start, picks the device on the
        // first-run page as a user would.
        internal static ConverterForm Start(string product)
        {
            // The device code is the only element of the argument array the form takes.
            ConverterForm form = new ConverterForm(new[] { product });
            form.Show();
            // SingleOrDefault yields null when no first-run form is open, which is the case once
            // the device has been chosen before. It throws if more than one is open.
            FirstRunForm firstRun = Application.OpenForms.OfType<FirstRunForm>().SingleOrDefault();
            if (firstRun != null)
            {
                GeckoWebBrowser page = Ui.Get<GeckoWebBrowser>(firstRun, "webHome");
                string slug = DeviceCatalog.LowerCodeFromCode(product);
                // The navigation happens only after the dialog's page has the first-run title, so
                // it does not compete with the dialog's own first page load.
                Ui.WaitFor(() => page.DocumentTitle == "Zalnetra Converter - First Run");
                // Navigating to the device's first-run page stands for the user's pick. The
                // condition after it expects the dialog to dispose itself in response.
                page.Navigate(Vendor + slug + "/firstrun/1.php?model=" + slug);
                Ui.WaitFor(() => firstRun.IsDisposed);
            }
            // This runs after the first-run branch on first and later starts alike, so callers
            // always get a form whose start browser has the main title.
            GeckoWebBrowser start = Ui.Get<GeckoWebBrowser>(form, "_webBrowserStart");
            Ui.WaitFor(() => start.DocumentTitle == "Zalnetra Converter");
            return form;
        }

        [Fact]
        public void FirstStartPicksTheDeviceAndTheWindowShowsItsProfilesAndStartPage()
        {
            Ui.Install("003_Zalnetra", "Zalnetra.exe");
            ConverterForm form = Start("iPod_5G");
            // The form is expected to report itself busy straight after the first start.
            Assert.True(Ui.Get<bool>(form, "isBusy"));
            Assert.Equal("Zalnetra iPod Converter", form.Text);
            // The destination list shows the catalogue's display name, not the code passed to the
            // form.
            Assert.Equal(DeviceCatalog.DisplayNameFromCode("iPod_5G"), Ui.Get<ComboBox>(form, "comboBoxDestination").Text);
            ComboBox profiles = Ui.Get<ComboBox>(form, "comboBoxTarget");
            Assert.Equal("H.264 QVGA 768kbps Stereo/128kbps", profiles.Text);
            // VideoWizard sits in the same list as the default profile. The wizard test later
            // writes its resolved settings into it.
            Assert.Contains("VideoWizard", profiles.Items.Cast<string>());
            // EndsWith leaves out the host. The path carries the lowercase device code and the
            // version query.
            Assert.EndsWith("/ipod_5g/start/index.php?version=5.00", Ui.Get<GeckoWebBrowser>(form, "_webBrowserStart").Url.ToString());
            // At the shipped default size every control of each tab is in view.
            TabControl tabs = Ui.Get<TabControl>(form, "tabControlMain");
            // The client area is taken in screen coordinates so that controls at any nesting depth
            // can be compared against the same rectangle.
            System.Drawing.Rectangle client = form.RectangleToScreen(form.ClientRectangle);
            foreach (TabPage tab in tabs.TabPages)
            {
                // A control on an unselected tab page reports Visible as false, because its parent
                // page is hidden. Selecting each page in turn, with DoEvents, lets the page's
                // controls lay out and become visible before they are measured.
                tabs.SelectedTab = tab;
                Application.DoEvents();
                foreach (Control control in Descendants(tab).Where(control => control.Visible))
                {
                    // The failure message names the tab, the control's name and its text, so a
                    // clipped control can be found.
                    Assert.True(client.Contains(control.RectangleToScreen(control.ClientRectangle)), tab.Text + ": " + control.Name + " " + control.Text);
                }
            }
            form.Close();

            // Second form for the same device code: constructing it must leave no first-run form
            // open.
            form = new ConverterForm(new[] { "iPod_5G" });
            Assert.Empty(Application.OpenForms.OfType<FirstRunForm>());
            form.Close();

            // The first run closed without a choice leaves the Home page shown.
            form = new ConverterForm(new[] { "Zune_1G" });
            form.Show();
            // Single throws unless exactly one first-run form is open. This device code had no
            // first run yet, so the dialog must appear, and it is closed without a pick.
            Application.OpenForms.OfType<FirstRunForm>().Single().Close();
            Ui.WaitFor(() => Ui.Get<GeckoWebBrowser>(form, "_webBrowserStart").DocumentTitle == "Zalnetra Converter");
            form.Close();
        }

        /// <summary>
        /// Flattens the control tree depth-first, each control before its own descendants. A panel
        /// holding a button yields the panel, then the button.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(control => new[] { control }.Concat(Descendants(control)));
        }

        /// <summary>
        /// Reads the saved profile XML of one device code from the per-user configuration folder.
        /// Path.Combine throws when XDG_CONFIG_HOME is unset, and ReadAllText throws when the file
        /// does not exist.
        /// </summary>
        private static string Profiles(string code)
        {
            return File.ReadAllText(Path.Combine(System.Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), "EvteNor", "VideoConverterApp5", "Profiles", code + ".xml"));
        }

        // Follows the page's link of that text, as a click on it does.
        internal static void Follow(GeckoWebBrowser web, string text)
        {
            // Links match on their exact TextContent, and the first match wins. Extra whitespace
            // or nested markup text makes the match fail.
            GeckoElementCollection links = web.Document.GetElementsByTagName("a");
            for (int i = 0; i < links.Count; i++)
            {
                if (links[i].TextContent == text)
                {
                    // The current document is kept so that completion can be detected by the
                    // document object changing, which also works when the new address equals the
                    // old one.
                    GeckoDocument page = web.Document;
                    // new Uri(base, href) resolves a relative href against the page's address. For
                    // example, "step2.php" on a page ending "/wizard/step1.php" becomes the same
                    // path ending "/wizard/step2.php".
                    web.Navigate(new System.Uri(web.Url, links[i].GetAttribute("href")).ToString());
                    Ui.WaitFor(() => web.Document != page);
                    return;
                }
            }
            // Reached only when no anchor has that text. The failure names the missing link.
            Assert.Fail("no link " + text);
        }

        [Fact]
        public void FirstRunOffersTheMakersDevicesAndSavesThePspFolderAndFirmware()
        {
            Ui.Install("003_Zalnetra", "Zalnetra.exe");
            // Start is not used here because the first-run dialog must be inspected before a pick.
            // Single below requires this to be the first start of the device after installation.
            ConverterForm form = new ConverterForm(new[] { "PSP" });
            form.Show();
            FirstRunForm firstRun = Application.OpenForms.OfType<FirstRunForm>().Single();
            TabControl makers = Ui.Get<TabControl>(firstRun, "tabFirstRun");
            // Only one maker tab is offered for this device code.
            Assert.Equal(new[] { "tabSony" }, makers.TabPages.Cast<TabPage>().Select(tab => tab.Name));
            ComboBox sony = Ui.Get<ComboBox>(firstRun, "cmbSony");
            // The maker's combo holds the catalogue's device names for that maker, in the same
            // order.
            Assert.Equal(DeviceCatalog.DeviceNamesByManufacturer("Sony"), sony.Items.Cast<string>());
            string folder = AddToItunesTests.NewFolder();
            sony.SelectedItem = "PSP (PlayStation Portable)";
            // The folder and firmware are typed into the combos' text rather than picked from
            // their items. The Sony button then applies the device, folder and firmware together.
            Ui.Get<ComboBox>(firstRun, "cmbPSPDir").Text = folder;
            Ui.Get<ComboBox>(firstRun, "cmbPSPFw").Text = "6.20";
            Ui.Get<Button>(firstRun, "cmdSony").PerformClick();
            // Unlike the page navigation in Start, the button closes the dialog at once, before
            // the next statement.
            Assert.True(firstRun.IsDisposed);
            Assert.Equal(folder, Ui.Get<TextBox>(form, "textBoxDeviceFolder").Text);
            Assert.Equal("6.20", Ui.Get<Label>(form, "labelFirmware").Text);
            Assert.Equal("MPEG-4 AVC 320x240 768kbps Stereo/128kbps", Ui.Get<ComboBox>(form, "comboBoxTarget").Text);
            Ui.WaitFor(() => Ui.Get<GeckoWebBrowser>(form, "_webBrowserStart").Url.ToString().Contains("/psp/start/index.php"));
            form.Close();
            // Closing the form writes the chosen device with its default profile to Device.xml.
            // The Contains check depends on the exact attribute order and self-closing form.
            Assert.Contains("<device arg=\"PSP\" name=\"PSP\" profile=\"MPEG-4 AVC 320x240 768kbps Stereo/128kbps\" />", File.ReadAllText(Path.Combine(System.Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), "EvteNor", "VideoConverterApp5", "Settings", "Device.xml")));
        }

        [Fact]
        public void DeviceListsFillTheirProfilesAndTheWindowSwitchesDevice()
        {
            Ui.Install("003_Zalnetra", "Zalnetra.exe");
            // Starts and closes the other device first, before the form whose device lists are
            // tested opens.
            Start("Zune_1G").Close();
            ConverterForm form = Start("iPod_5G");
            string zune = DeviceCatalog.DisplayNameFromCode("Zune_1G");
            // Each pair is a device list and the profile list that follows it. Picking the display
            // name fills the second list with that device's two profiles, sorted here because
            // their order is not fixed.
            foreach (string[] pair in new[] { new[] { "comboBoxDestination", "comboBoxTarget" }, new[] { "comboBoxDeviceCategory", "comboBoxDevice" }, new[] { "comboBoxPresetCategory", "comboBoxPreset" } })
            {
                Ui.Get<ComboBox>(form, pair[0]).SelectedItem = zune;
                Assert.Equal(new[] { "H.264 QVGA 768kbps Stereo/128kbps", "VideoWizard" }, Ui.Get<ComboBox>(form, pair[1]).Items.Cast<string>().OrderBy(name => name));
            }
            // This device list takes the code, not the display name. Switching it changes the
            // window title and the start page.
            Ui.Get<ComboBox>(form, "comboBoxDeviceN").SelectedItem = "Zune_1G";
            Assert.Equal("Zalnetra Zune Converter", form.Text);
            Ui.WaitFor(() => Ui.Get<GeckoWebBrowser>(form, "_webBrowserStart").Url.ToString().Contains("/zune_1g/start/index.php"));
            form.Close();
        }

        [Fact]
        public void ProfileEditorAddsRenamesAndTheProfileIsDeleted()
        {
            Ui.Install("003_Zalnetra", "Zalnetra.exe");
            ConverterForm form = Start("iPod_5G");
            ComboBox presets = Ui.Get<ComboBox>(form, "comboBoxPreset");
            Ui.Get<TabControl>(form, "tabControlMain").SelectedTab = Ui.Get<TabPage>(form, "tabProfiles");
            // The handler is registered before the Add click that opens the profile editor. It
            // checks the editor's encoder count and codec list, names the profile Mine with
            // bitrate 512, and confirms.
            Ui.OnDialogs(editor =>
            {
                Assert.Equal(6, Ui.Get<ComboBox>(editor, "cmbGPEncoder").Items.Count);
                Assert.Equal(new[] { "MPEG-4", "H.264" }, Ui.Get<ComboBox>(editor, "cmbV1CCodec").Items.Cast<string>());
                Ui.Get<TextBox>(editor, "txtGPName").Text = "Mine";
                Ui.Get<ComboBox>(editor, "cmbV1BBitrate").SelectedItem = "512";
                Ui.Get<Button>(editor, "cmdOk").PerformClick();
            });
            Ui.Get<Button>(form, "buttonProfileAdd").PerformClick();
            // The new profile becomes selected in the preset list and also appears in the Convert
            // tab's profile list and the device's profile file.
            Assert.Equal("Mine", presets.Text);
            Assert.Contains("Mine", Ui.Get<ComboBox>(form, "comboBoxTarget").Items.Cast<string>());
            Assert.Contains("<profile name=\"Mine\"", Profiles("iPod_5G"));
            form.Close();

            // A fresh start reads the profile file back. The 512 bitrate seen in the editor below
            // shows the value survived the restart.
            form = Start("iPod_5G");
            presets = Ui.Get<ComboBox>(form, "comboBoxPreset");
            presets.SelectedItem = "Mine";
            Ui.Get<TabControl>(form, "tabControlMain").SelectedTab = Ui.Get<TabPage>(form, "tabProfiles");
            Ui.OnDialogs(editor =>
            {
                Assert.Equal("512", Ui.Get<ComboBox>(editor, "cmbV1BBitrate").Text);
                Ui.Get<TextBox>(editor, "txtGPName").Text = "Mine Renamed";
                Ui.Get<Button>(editor, "cmdOk").PerformClick();
            });
            Ui.Get<Button>(form, "buttonProfileEdit").PerformClick();
            Assert.Equal("Mine Renamed", presets.Text);
            // DoesNotContain on Items compares whole entries, so "Mine Renamed" does not count;
            // the old name is gone.
            Assert.DoesNotContain("Mine", Ui.Get<ComboBox>(form, "comboBoxTarget").Items.Cast<string>());
            Assert.Contains("<profile name=\"Mine Renamed\"", Profiles("iPod_5G"));

            Ui.Get<Button>(form, "buttonProfileDelete").PerformClick();
            Assert.DoesNotContain("Mine Renamed", presets.Items.Cast<string>());
            Assert.DoesNotContain("Mine Renamed", Ui.Get<ComboBox>(form, "comboBoxTarget").Items.Cast<string>());
            // Here the check is a substring test on the file text, so it rules out both "Mine" and
            // "Mine Renamed".
            Assert.DoesNotContain("Mine", Profiles("iPod_5G"));
            form.Close();
        }

        [Fact]
        public void WizardStepsReadTheSourceAndConvertItWithTheResolvedSettings()
        {
            Ui.Install("003_Zalnetra", "Zalnetra.exe");
            ConverterForm form = Start("iPod_5G");
            // Logging is turned on so that ConvertTests.Log has the EXEC and ffmpeg lines checked
            // further down.
            Ui.Get<CheckBox>(form, "checkboxLogging").Checked = true;
            GeckoWebBrowser wizard = Ui.Get<GeckoWebBrowser>(form, "_webBrowser");
            ComboBox mode = Ui.Get<ComboBox>(form, "comboBoxWizardMode");
            Ui.Get<TabControl>(form, "tabControlMain").SelectedTab = Ui.Get<TabPage>(form, "tabWizard");

            // Prompt and Power modes open different wizard pages, told apart by their titles.
            mode.SelectedItem = "Prompt";
            Ui.Get<Button>(form, "buttonStartWizard").PerformClick();
            Ui.WaitFor(() => wizard.DocumentTitle == "Video Wizard");
            mode.SelectedItem = "Power";
            Ui.Get<Button>(form, "buttonStartWizard").PerformClick();
            Ui.WaitFor(() => wizard.DocumentTitle == "Video Wizard - Power");

            // With steps 2 and 3 skipped, step 1 leads straight to step 4, and the address carries
            // skip=OT.
            Ui.Get<ComboBox>(form, "comboBoxSteps").SelectedItem = "Skip Steps 2 and 3";
            mode.SelectedItem = "Normal";
            Ui.Get<Button>(form, "buttonStartWizard").PerformClick();
            Ui.WaitFor(() => wizard.DocumentTitle == "Video Wizard - Step 1");
            // The file answer is registered before following the link that opens the file chooser.
            Ui.OnDialogs(Ui.ChooseFile(ConvertTests.Video("flows", 2)));
            Follow(wizard, "Select the video to convert");
            Ui.WaitFor(() => wizard.DocumentTitle == "Video Wizard - Step 4");
            Assert.Contains("&skip=OT", wizard.Url.ToString());

            Ui.Get<ComboBox>(form, "comboBoxSteps").SelectedItem = "Show All Steps";
            Ui.Get<Button>(form, "buttonStartWizard").PerformClick();
            // The clip length is changed after the wizard starts. It still reaches the saved
            // profile as duration 15.
            Ui.Get<ComboBox>(form, "comboBoxClipLength").SelectedItem = "15 Seconds Long";
            Ui.WaitFor(() => wizard.DocumentTitle == "Video Wizard - Step 1");
            Ui.OnDialogs(Ui.ChooseFile(ConvertTests.Video("flows", 2)));
            Follow(wizard, "Select the video to convert");
            Ui.WaitFor(() => wizard.DocumentTitle == "Video Wizard - Step 2");
            // Step 2's address carries what was read from the source file: AVI container, FMP4
            // video, mp3 audio, 640x480.
            Assert.Contains("&con=avi&vco=FMP4&aco=mp3&res=640x480", wizard.Url.ToString());
            Follow(wizard, "MPEG-4 VGA");
            Follow(wizard, "Basic quality");
            Follow(wizard, "Convert");
            // The conversion count is cumulative; the second wizard run below expects 2.
            ConvertTests.WaitForConversions(form, 1);

            string device = DeviceCatalog.DisplayNameFromCode("iPod_5G");
            ConversionController engine = Ui.Get<ConversionController>(form, "engine");
            // A fresh device object supplies the expected values. The "MPEG-4 VGA" and "Basic
            // quality" links correspond to the mpeg4sp, vga and basic arguments used here.
            converter::Zalnetra.Conversion.Video.DeviceProfile ipod = DeviceCatalog.CreateDevice("iPod_5G");
            Assert.Equal("MPEG-4", engine.GetProfileVideoCodec(device, "VideoWizard"));
            Assert.Equal(ipod.getVWVideoMaxRes("mpeg4sp", "vga"), engine.GetProfileVideoAutoResizeMaxRes(device, "VideoWizard"));
            Assert.Equal(ipod.getVWVideoBitrate("basic", "mpeg4sp", "vga", 3.3), engine.GetProfileVideoBitrate(device, "VideoWizard"));
            Assert.Equal("15", engine.GetProfileDuration(device, "VideoWizard"));
            Assert.Equal(ipod.getVWVideoCli("on", "mpeg4sp", "vga"), engine.GetProfileVideoCli(device, "VideoWizard"));
            Assert.Contains("-vcodec mpeg4 -b:v", ConvertTests.Log(form));
            // The literal fixes the attribute order of the saved VideoWizard profile, from name
            // through vcodec.
            Assert.Contains("<profile name=\"VideoWizard\" encoder=\"iPod 1-Pass - FFmpeg VINB\" position=\"0\" duration=\"15\" vcodec=\"MPEG-4\"", Profiles("iPod_5G"));

            // H.264 with the flags on: the device class's flags reach ffmpeg in a form it takes.
            Ui.Get<TabControl>(form, "tabControlMain").SelectedTab = Ui.Get<TabPage>(form, "tabWizard");
            // Steps are still set to "Show All Steps", so this run reaches step 2 again.
            Ui.Get<Button>(form, "buttonStartWizard").PerformClick();
            Ui.WaitFor(() => wizard.DocumentTitle == "Video Wizard - Step 1");
            Ui.OnDialogs(Ui.ChooseFile(ConvertTests.Video("flows", 2)));
            Follow(wizard, "Select the video to convert");
            Ui.WaitFor(() => wizard.DocumentTitle == "Video Wizard - Step 2");
            Follow(wizard, "H.264 QVGA");
            Follow(wizard, "Basic quality");
            Follow(wizard, "Convert");
            ConvertTests.WaitForConversions(form, 2);
            Assert.Contains("-flags2 +mixed_refs", ConvertTests.Log(form));
            // Probe gives codec, width and height. The output name is the source name with a
            // prefix and an .mp4 extension.
            Assert.Equal("h264,320,240", ConvertTests.Probe(ConvertTests.Output("zalnetra-flows.mp4")));
            form.Close();
        }

        [Fact]
        public void AFileOpenedFromTheStartPageIsImportedAndConverted()
        {
            Ui.Install("003_Zalnetra", "Zalnetra.exe");
            ConverterForm form = Start("Zune_1G");
            Ui.Get<CheckBox>(form, "checkboxLogging").Checked = true;
            // The ampersand in the source name tests that the EXEC line below quotes the path.
            Ui.OnDialogs(Ui.ChooseFile(ConvertTests.Video("flows&more", 2)));
            Follow(Ui.Get<GeckoWebBrowser>(form, "_webBrowserStart"), "Convert a video");
            ConvertTests.WaitForConversions(form, 1);
            // Opening a file from the start page switches the window to the Convert tab.
            Assert.Same(Ui.Get<TabPage>(form, "tabConvert"), Ui.Get<TabControl>(form, "tabControlMain").SelectedTab);
            // The info tool path is built from the install root. The source path follows in double
            // quotes.
            Assert.Contains("EXEC: " + Path.Combine(Ui.Root, "003_Zalnetra", "bin", "Debug", "Tools", "VideoInfo", "VideoInfo.exe") + " \"" + ConvertTests.Video("flows&more", 2) + "\"", ConvertTests.Log(form));
            form.Close();
        }

        [Fact]
        public void DeviceCodesAndNamesRoundTrip()
        {
            // For every catalogue code, the code, lowercase code and display name map back onto
            // each other, the code is known, and a device object can be built.
            foreach (string code in DeviceCatalog.GetDeviceCodes())
            {
                string name = DeviceCatalog.DisplayNameFromCode(code);
                Assert.Equal(code, DeviceCatalog.CodeFromDisplayName(name));
                Assert.Equal(DeviceCatalog.LowerCodeFromCode(code), DeviceCatalog.LowerCodeFromDisplayName(name));
                Assert.Equal(name, DeviceCatalog.DisplayNameFromLowerCode(DeviceCatalog.LowerCodeFromCode(code)));
                Assert.True(DeviceCatalog.IsKnownDeviceCode(code));
                Assert.NotNull(DeviceCatalog.CreateDevice(code));
            }
            // A code outside the catalogue is reported unknown.
            Assert.False(DeviceCatalog.IsKnownDeviceCode("Walkman"));
        }

        [Fact]
        public void WizardSettingsStayWithinTheLevelTheDeviceDeclares()
        {
            // Device, wizard codec and size: the size and the bitrates of each quality are ones the level offers,
            // and the audio bitrate grows with the quality.
            string[][] cases = { new[] { "AppleTV", "mpeg4sp", "720p" }, new[] { "MOTO-RazrV3i", "mpeg4sp", "qvga" }, new[] { "NOK-N95", "h264", "vga" },
                new[] { "RIM-Storm9500", "h264", "qvga" }, new[] { "RIM-Curve8900", "h264", "qvga" }, new[] { "RIM-Bold9000", "h264", "qvga" }, new[] { "HTC-Dream", "h264", "qvga" } };
            foreach (string[] c in cases)
            {
                converter::Zalnetra.Conversion.Video.DeviceProfile device = DeviceCatalog.CreateDevice(c[0]);
                // The wizard codec name is turned into the device's codec, and the codec name with
                // the size into the level. Both are then used to look up what the device allows.
                string codec = device.getVWVideoCodec(c[1], 3.3), level = device.getVWVideoLevel(c[1], c[2]);
                Assert.Contains(device.getVWVideoMaxRes(c[1], c[2]), device.getDeviceAutoResize(codec, level));
                foreach (string quality in new[] { "basic", "medium", "high", "best" })
                {
                    Assert.Contains(device.getVWVideoBitrate(quality, c[1], c[2], 3.3), device.getDeviceVideoBitrates(codec, level));
                    Assert.Contains(device.getVWAudioBitrate(quality, 3.3), device.getDeviceAudioBitrates(codec));
                }
                // int.Parse throws on a non-numeric bitrate. The comparison allows equal values,
                // and the device code is the failure message.
                Assert.True(int.Parse(device.getVWAudioBitrate("basic", 3.3)) <= int.Parse(device.getVWAudioBitrate("best", 3.3)), c[0]);
            }
        }
    }
}

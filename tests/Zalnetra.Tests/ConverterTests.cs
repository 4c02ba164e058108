extern alias converter;
using System.Linq;
using System.Windows.Forms;
using Skybound.Gecko;
using Xunit;
using ConverterForm = converter::Zalnetra.MainForm;
using FirstRunForm = converter::Zalnetra.FirstRunForm;
using DeviceCatalog = converter::Zalnetra.Core.DeviceCatalog;

namespace Zalnetra.Tests
{
    public class ConverterTests
    {
        private const string Vendor = "http://www.converter-vendor.example/software/videoconverter5/";

        // Starts the converter for a product code; on its first start, picks the device on the
        // first-run page as a user would.
        internal static ConverterForm Start(string product)
        {
            ConverterForm form = new ConverterForm(new[] { product });
            form.Show();
            FirstRunForm firstRun = Application.OpenForms.OfType<FirstRunForm>().SingleOrDefault();
            if (firstRun != null)
            {
                GeckoWebBrowser page = Ui.Get<GeckoWebBrowser>(firstRun, "webHome");
                string slug = DeviceCatalog.LowerCodeFromCode(product);
                Ui.WaitFor(() => page.DocumentTitle == "Zalnetra Converter - First Run");
                page.Navigate(Vendor + slug + "/firstrun/1.php?model=" + slug);
                Ui.WaitFor(() => firstRun.IsDisposed);
            }
            GeckoWebBrowser start = Ui.Get<GeckoWebBrowser>(form, "_webBrowserStart");
            Ui.WaitFor(() => start.DocumentTitle == "Zalnetra Converter");
            return form;
        }

        [Fact]
        public void FirstStartPicksTheDeviceAndTheWindowShowsItsProfilesAndStartPage()
        {
            Ui.Install("003_Zalnetra", "Zalnetra.exe");
            ConverterForm form = Start("iPod_5G");
            Assert.True(Ui.Get<bool>(form, "isBusy"));
            Assert.Equal("Zalnetra iPod Converter", form.Text);
            Assert.Equal(DeviceCatalog.DisplayNameFromCode("iPod_5G"), Ui.Get<ComboBox>(form, "comboBoxDestination").Text);
            ComboBox profiles = Ui.Get<ComboBox>(form, "comboBoxTarget");
            Assert.Equal("H.264 QVGA 768kbps Stereo/128kbps", profiles.Text);
            Assert.Contains("VideoWizard", profiles.Items.Cast<string>());
            Assert.EndsWith("/ipod_5g/start/index.php?version=5.00", Ui.Get<GeckoWebBrowser>(form, "_webBrowserStart").Url.ToString());
            form.Close();

            form = new ConverterForm(new[] { "iPod_5G" });
            Assert.Empty(Application.OpenForms.OfType<FirstRunForm>());
            form.Close();
        }
    }
}

extern alias downloader;
using System.IO;
using System.Windows.Forms;
using Skybound.Gecko;
using Xunit;
using DownloaderForm = downloader::Zalnetra.MainForm;

namespace Zalnetra.Tests
{
    public class DownloaderAppTests
    {
        private static string SettingsCopy
        {
            get { return Path.Combine(System.Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), "Torneto", "DownloaderApp2", "Settings", "Program.xml"); }
        }

        private static DownloaderForm Start(params string[] args)
        {
            DownloaderForm form = new DownloaderForm(args);
            form.Show();
            return form;
        }

        [Fact]
        public void FirstStartReadsTheSettingsDetectsTheSitesAndOpensThePickDevicePage()
        {
            string user = Ui.Install("001_Zalnetra", "DownloaderApp.exe");
            DownloaderForm form = Start();
            try
            {
                GeckoWebBrowser web = Ui.Get<GeckoWebBrowser>(form, "webHome");
                Ui.WaitFor(() => web.Url.AbsolutePath.EndsWith("/firstrun/pickdevice.php"));
                Assert.Equal("YouTube Downloader App", form.Text);
                Assert.Equal("http://www.video-tools.example/software/downloader2/youtube/firstrun/pickdevice.php?version=3.00&device=ipod_5g", web.Url.ToString());
                Assert.False(Ui.Get<ToolStripButton>(form, "tsbHHome").Enabled);
                Assert.Equal(31, Ui.Get<downloader::Zalnetra.Core.FormBridge>(form, "configObj").GetCurrentIndex());
                Ui.WaitFor(() => web.Visible);
                Assert.Contains("<FirstRun>false</FirstRun>", File.ReadAllText(SettingsCopy));
            }
            finally
            {
                form.Close();
            }
        }
    }
}

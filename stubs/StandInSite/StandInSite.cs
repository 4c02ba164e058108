// Stand-in site for the servers the programs talk to (www.video-tools.example, keepvid.com,
// the five video sites, www.app-home.example). It is an HTTP server that also answers as a
// proxy, so that the programs reach the hosts they name through http_proxy. It serves plain
// pages with the titles the programs react to, and for the downloads real short videos that
// the system's ffmpeg makes (MP4 or FLV, as the file's name says).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StandInSite
{
    /// <summary>
    /// Answers HTTP requests on a loopback port, each accepted connection on its own background
    /// thread. Serve reads the request line and the Host header and builds an absolute URL. Answer
    /// then picks a page builder by host and path and sends a small HTML page, or a 404 when no
    /// builder sets a title. The page titles carry the state the programs react to. Download
    /// addresses under /save/ on the lookup host get a video that ffmpeg makes once per file name;
    /// the bytes are kept in memory and written in 16 KB pieces with a pause after each.
    /// </summary>
    public class Site
    {
        private readonly TcpListener listener;

        public Site(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Thread thread = new Thread(Accept);
            thread.IsBackground = true;
            thread.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public static void Main(string[] args)
        {
            Site site = new Site(args.Length > 0 ? int.Parse(args[0]) : 8080);
            Console.WriteLine("Stand-in site on http://127.0.0.1:" + site.Port + "/ (use it as http_proxy)");
            Thread.Sleep(Timeout.Infinite);
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Thread thread = new Thread(delegate () { Serve(client); });
                thread.IsBackground = true;
                thread.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    string[] request = reader.ReadLine().Split(' ');
                    string host = "";
                    string line;
                    while (!string.IsNullOrEmpty(line = reader.ReadLine()))
                    {
                        if (line.StartsWith("Host:", StringComparison.OrdinalIgnoreCase))
                        {
                            host = line.Substring(5).Trim();
                        }
                    }
                    // A real proxy forwards the request to the host it names, but this one answers
                    // every host itself. A request line with only a path is joined to the Host
                    // header, so direct and proxied requests reach the same pages.
                    Uri url = request[1].StartsWith("/") ? new Uri("http://" + host + request[1]) : new Uri(request[1]);
                    Answer(url, stream);
                }
                catch (IOException)
                {
                    // The client went away, as a cancelled download does.
                }
            }
        }

        private static void Answer(Uri url, Stream stream)
        {
            string path = url.AbsolutePath;
            if (url.Host == "keepvid.com" && path.StartsWith("/save/"))
            {
                SendVideo(url, stream);
                return;
            }
            string title = null;
            string body = "";
            if (url.Host == "www.video-tools.example")
            {
                VideoToolsPage(url, out title, out body);
            }
            else if (url.Host == "keepvid.com" && path == "/")
            {
                KeepVidPage(url, out title, out body);
            }
            else if (url.Host == "www.converter-vendor.example" || url.Host == "www.converter-wizard.example")
            {
                ConverterPage(url, out title, out body);
            }
            else if (url.Host == "www.app-home.example" && path.StartsWith("/donate"))
            {
                title = "Donate";
            }
            else
            {
                WatchPage(url, out title, out body);
            }
            if (title == null)
            {
                Send(stream, "404 Not Found", "text/html", Encoding.UTF8.GetBytes(Html("Not Found", "No page at " + url)));
                return;
            }
            Send(stream, "200 OK", "text/html", Encoding.UTF8.GetBytes(Html(title, body)));
        }

        // The Downloader App's server pages: /software/downloader2/<site>/<section>/<page>.php
        private static void VideoToolsPage(Uri url, out string title, out string body)
        {
            string[] parts = url.AbsolutePath.Trim('/').Split('/');
            string page = parts.Length >= 5 && parts[1] == "downloader2" ? parts[3] + "/" + parts[4] : url.AbsolutePath;
            string start = "http://www.video-tools.example/software/downloader2/" + (parts.Length > 2 ? parts[2] : "youtube") + "/";
            string query = WebUtility.UrlDecode(url.Query.TrimStart('?'));
            title = null;
            body = "";
            switch (page)
            {
                case "start/index.php":
                case "firstrun/index.php":
                    title = "Downloader App";
                    body = "Find a video: " + Link("http://www.youtube.com/watch?v=clip1", "YouTube") + Link("http://vids.myspace.com/index.cfm?fuseaction=vids.individual&videoid=clip2", "MySpace")
                        + Link("http://www.veoh.com/watch/clip3", "Veoh") + Link("http://www.dailymotion.com/video/clip4", "Dailymotion") + Link("http://www.metacafe.com/watch/clip5/", "Metacafe");
                    break;
                case "firstrun/pickdevice.php":
                    title = "Downloader App";
                    body = "Pick your device: ";
                    foreach (string device in new string[] { "ipod_5g", "ipodclassic_6g", "ipodnano_3g", "ipodnano_4g", "ipodnano_5g", "ipodtouch_1g", "ipodtouch_2g", "ipodtouch_3g", "ipodtouch_4g", "iphone_1g", "iphone_2g", "iphone_3g", "iphone_4g", "ipad_1g" })
                    {
                        body += Link(start + "firstrun/setdevice.php?device=" + device, device);
                    }
                    break;
                case "firstrun/setdevice.php":
                    title = "Set Device";
                    body = "Device set: " + query + Link(start + "start/index.php", "Start");
                    break;
                case "help/index.php":
                    title = "Downloader App Help";
                    body = "Open a video page, press Select Stream, choose a folder and a format, then Download.";
                    break;
                case "stream/check.php":
                    title = "Check Stream";
                    body = "Looking up the stream: " + query;
                    break;
                case "stream/urlerror.php":
                    title = "URL Error";
                    body = "This page is not a video of a supported site.";
                    break;
                case "stream/download.php":
                    title = "Download Started";
                    body = "The download has started: " + query;
                    break;
                case "stream/downloaderror.php":
                    title = "Download Error";
                    body = "No download link for that format: " + query;
                    break;
                case "stream/linksiteerror.php":
                    title = "Link Site Error";
                    body = "The link site has not answered yet.";
                    break;
                case "/redirect.php":
                    title = "Redirect:" + WebUtility.UrlDecode(url.Query.Substring(4));
                    break;
                case "/redirectex.php":
                    title = "RedirectEx:" + WebUtility.UrlDecode(url.Query.Substring(4));
                    break;
            }
        }

        // The converter's server pages: /software/videoconverter5/<device>/<section>/<page>.php
        private static void ConverterPage(Uri url, out string title, out string body)
        {
            string[] parts = url.AbsolutePath.Trim('/').Split('/');
            string device = parts.Length > 2 ? parts[2] : "";
            string page = parts.Length > 3 ? string.Join("/", parts, 3, parts.Length - 3) : "";
            string query = WebUtility.UrlDecode(url.Query.TrimStart('?'));
            bool psp = device == "psp" || device == "pspgo";
            string pspName = device == "pspgo" ? "PSPgo" : "PSP";
            title = null;
            body = "";
            switch (page)
            {
                case "firstrun/index.php":
                    title = "Zalnetra Converter - First Run";
                    body = "Welcome. " + (psp ? Link("2.php?firmware=3.30", "My " + pspName + " has firmware 3.30") : Link("1.php?model=" + device, "Use my " + device));
                    break;
                case "firstrun/1.php":
                    title = "First Run - 1";
                    body = "Device chosen: " + query;
                    break;
                case "firstrun/2.php":
                    title = "First Run " + pspName + " - 2";
                    body = "Firmware: " + query + Link("3.php", "Find my " + pspName);
                    break;
                case "firstrun/4.php":
                    title = "First Run " + pspName + " - 4";
                    body = "Search result: " + query + Link("5.php?drive=none", "Finish");
                    break;
                case "firstrun/5.php":
                    title = "First Run " + pspName + " - 5";
                    body = "Done: " + query;
                    break;
                case "firstrun/3.php":
                    title = "First Run " + pspName + " - 3";
                    break;
                case "start/index.php":
                    title = "Zalnetra Converter";
                    body = "Convert videos for your " + device + ". " + Link("open.php", "Convert a video") + Link("wizard.php", "Video wizard")
                        + Link("download.php?url=" + Uri.EscapeDataString("http://keepvid.com/save/video1.mp4") + "&file=video1.mp4", "Download a video");
                    break;
                case "start/open.php":
                    title = "Open Video";
                    break;
                case "start/wizard.php":
                    title = "Start Wizard";
                    break;
                case "start/download.php":
                    title = "Download";
                    body = "Downloading " + query;
                    break;
                case "interstitial/index.php":
                    title = "Import Video";
                    body = "Importing " + query;
                    break;
                case "videowizard/index.php":
                    title = "Video Wizard";
                    body = Link("normal/1.php", "Normal") + Link("power/1.php", "Power");
                    break;
                case "videowizard/source.php":
                    title = "Select Source";
                    break;
                case "videowizard/normal/1.php":
                    title = "Video Wizard - Step 1";
                    body = Link("../source.php", "Select the video to convert");
                    break;
                case "videowizard/normal/2.php":
                    title = "Video Wizard - Step 2";
                    body = "Source: " + query + Link("3.php" + url.Query + "&codec=h264&size=qvga", "H.264 QVGA") + Link("3.php" + url.Query + "&codec=mpeg4sp&size=vga", "MPEG-4 VGA");
                    break;
                case "videowizard/normal/3.php":
                    title = "Video Wizard - Step 3";
                    // With step 2 skipped, its choices take their defaults.
                    string choices = url.Query.Contains("codec=") ? url.Query : url.Query + "&codec=h264&size=qvga";
                    body = Link("4.php" + choices + "&quality=basic", "Basic quality") + Link("4.php" + choices + "&quality=high", "High quality");
                    break;
                case "videowizard/normal/4.php":
                    title = "Video Wizard - Step 4";
                    string chosen = url.Query.Contains("codec=") ? url.Query : url.Query + "&codec=h264&size=qvga&quality=high";
                    body = Link("../convert.php" + chosen + "&flags=on&audio=high", "Convert") + Link("../convert.php" + chosen + "&flags=off&audio=basic", "Convert (fast)");
                    break;
                case "videowizard/power/1.php":
                    title = "Video Wizard - Power";
                    body = Link("../source.php", "Select the video to convert") + Link("../convert.php?codec=h264&size=qvga&quality=high&flags=off&audio=high", "Convert");
                    break;
                case "videowizard/convert.php":
                    title = "Start Conversion";
                    body = "Converting with " + query;
                    break;
            }
        }

        // A watch page of each video site, titled as each site titles its pages.
        private static void WatchPage(Uri url, out string title, out string body)
        {
            string address = url.ToString();
            string id = url.Segments.Length > 2 ? url.Segments[2].Trim('/') : "";
            string video = "Clip " + id;
            title = null;
            body = "";
            if (address.StartsWith("http://www.youtube.com/watch?v="))
            {
                video = "Clip " + address.Substring(31);
                title = "YouTube - " + video;
            }
            else if (address.StartsWith("http://vids.myspace.com/index.cfm?fuseaction=vids.individual"))
            {
                int start = address.IndexOf("videoid=");
                video = "Clip " + (start < 0 ? "" : address.Substring(start + 8));
                title = video + " - MySpace Video";
            }
            else if (address.StartsWith("http://www.veoh.com/watch/") || address.StartsWith("http://www.veoh.com/videos/"))
            {
                title = video + " | Veoh";
            }
            else if (address.StartsWith("http://www.dailymotion.com/video/"))
            {
                title = "Dailymotion - " + video + ", a video from Dailymotion";
            }
            else if (address.StartsWith("http://www.metacafe.com/watch/"))
            {
                title = video + " - Video";
            }
            else if (url.Host.EndsWith("youtube.com") || url.Host.EndsWith("myspace.com") || url.Host.EndsWith("veoh.com") || url.Host.EndsWith("dailymotion.com") || url.Host.EndsWith("metacafe.com"))
            {
                title = url.Host;
                body = "The home page of " + url.Host;
                return;
            }
            if (title != null)
            {
                body = "Watching " + video;
            }
        }

        // The stream lookup: "Download" links to the video in FLV and MP4. A video address
        // containing "noflv" or "nomp4" has no such link; one containing "gone" links to files
        // that are not there; one containing "slow" is served slowly; one containing "formats"
        // first links to four other formats.
        private static void KeepVidPage(Uri url, out string title, out string body)
        {
            string video = WebUtility.UrlDecode(url.Query.StartsWith("?url=") ? url.Query.Substring(5) : "");
            string name = "video" + (video.GetHashCode() & 0x7fffffff);
            foreach (string mark in new string[] { "gone", "slow" })
            {
                if (video.Contains(mark))
                {
                    name = mark + name;
                }
            }
            title = "KeepVid: Download " + video;
            body = "Links for " + video + ":";
            if (video.Contains("formats"))
            {
                foreach (string format in new string[] { "3gp", "webm", "ogv", "mkv" })
                {
                    body += Link("http://keepvid.com/save/" + name + "." + format, "Download " + format.ToUpper());
                }
            }
            if (!video.Contains("noflv"))
            {
                body += Link("http://keepvid.com/save/" + name + ".flv", "Download FLV");
            }
            if (!video.Contains("nomp4"))
            {
                body += Link("http://keepvid.com/save/" + name + ".mp4", "Download MP4");
            }
            body += Link("http://keepvid.com/page_out?to=help", "Download help");
        }

        private static readonly Dictionary<string, byte[]> videos = new Dictionary<string, byte[]>();

        // A real short video in the container its name gives (MP4 or FLV), sent in pieces.
        private static void SendVideo(Uri url, Stream stream)
        {
            string name = url.Segments[url.Segments.Length - 1];
            if (name.StartsWith("gone"))
            {
                Send(stream, "404 Not Found", "text/html", Encoding.UTF8.GetBytes(Html("Not Found", name)));
                return;
            }
            bool slow = name.StartsWith("slow");
            byte[] data = Video(name, slow ? 10 : 4);
            WriteHead(stream, "200 OK", name.EndsWith(".mp4") ? "video/mp4" : "video/x-flv", data.Length);
            for (int offset = 0; offset < data.Length; offset += 16 << 10)
            {
                stream.Write(data, offset, Math.Min(16 << 10, data.Length - offset));
                Thread.Sleep(slow ? 100 : 50);
            }
        }

        // Made once per name with the system's ffmpeg: a test picture and a tone.
        private static byte[] Video(string name, int seconds)
        {
            lock (videos)
            {
                byte[] data;
                if (!videos.TryGetValue(name, out data))
                {
                    string file = Path.Combine(Path.GetTempPath(), "standinsite-" + Guid.NewGuid().ToString("N") + Path.GetExtension(name));
                    Process ffmpeg = Process.Start(new ProcessStartInfo("ffmpeg", "-nostdin -v error -f lavfi -i testsrc2=duration=" + seconds + ":size=640x480:rate=25 -f lavfi -i sine=duration=" + seconds + " \"" + file + "\"") { UseShellExecute = false });
                    ffmpeg.WaitForExit();
                    data = File.ReadAllBytes(file);
                    File.Delete(file);
                    videos[name] = data;
                }
                return data;
            }
        }

        private static string Link(string href, string text)
        {
            return "<p><a href=\"" + WebUtility.HtmlEncode(href) + "\">" + WebUtility.HtmlEncode(text) + "</a></p>";
        }

        private static string Html(string title, string body)
        {
            return "<html><head><title>" + WebUtility.HtmlEncode(title) + "</title></head><body>" + body + "</body></html>";
        }

        private static void Send(Stream stream, string status, string type, byte[] content)
        {
            WriteHead(stream, status, type, content.Length);
            stream.Write(content, 0, content.Length);
        }

        private static void WriteHead(Stream stream, string status, string type, int length)
        {
            // Every answer closes the connection after one response, and Serve reads only one
            // request per connection. A plain HTTP/1.1 server keeps the connection open for
            // further requests by default.
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + type + "\r\nContent-Length: " + length + "\r\nConnection: close\r\nProxy-Connection: close\r\n\r\n");
            stream.Write(head, 0, head.Length);
        }
    }
}

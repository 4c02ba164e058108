// Stand-in for GeckoFX (Skybound.Gecko), the embedded Gecko browser control, which needs
// XULRunner on Windows. It is no renderer: it loads pages with WebRequest (so http_proxy
// reaches the stand-in site), reads their title and elements from the HTML, draws the title,
// the text and the links, and follows a link when it is clicked.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace Skybound.Gecko
{
    public static class Xpcom
    {
        /// <summary>
        /// This does nothing with the given directory. In GeckoFX, Initialize starts the Gecko
        /// engine from that XULRunner directory before any browser is created.
        /// </summary>
        public static void Initialize(string binDirectory)
        {
        }
    }

    public class GeckoWebBrowser : Control
    {
        private readonly List<Uri> history = new List<Uri>();
        private int historyIndex = -1;
        private int loads;
        private Uri url = new Uri("about:blank");
        private GeckoDocument document = new GeckoDocument("");
        private string documentTitle = "";

        public event EventHandler DocumentTitleChanged;

        public GeckoWebBrowser()
        {
            BackColor = Color.White;
        }

        public Uri Url
        {
            get { return url; }
        }

        public string DocumentTitle
        {
            get { return documentTitle; }
        }

        public GeckoDocument Document
        {
            get { return document; }
        }

        public bool Navigate(string address)
        {
            Uri target = new Uri(address);
            history.RemoveRange(historyIndex + 1, history.Count - historyIndex - 1);
            history.Add(target);
            historyIndex = history.Count - 1;
            Load(target);
            return true;
        }

        public void GoBack()
        {
            if (historyIndex > 0)
            {
                Load(history[--historyIndex]);
            }
        }

        public void GoForward()
        {
            if (historyIndex < history.Count - 1)
            {
                Load(history[++historyIndex]);
            }
        }

        public override void Refresh()
        {
            if (historyIndex >= 0)
            {
                Load(history[historyIndex]);
            }
            base.Refresh();
        }

        private void Load(Uri target)
        {
            int load = Interlocked.Increment(ref loads);
            if (target.Scheme == "about")
            {
                Show(load, target, "");
                return;
            }
            if (!IsHandleCreated)
            {
                CreateHandle();
            }
            ThreadPool.QueueUserWorkItem(delegate
            {
                string html = Fetch(target);
                try
                {
                    BeginInvoke((MethodInvoker)delegate { Show(load, target, html); });
                }
                catch (InvalidOperationException)
                {
                    // The control is gone.
                }
            });
        }

        private static string Fetch(Uri target)
        {
            try
            {
                using (WebResponse response = WebRequest.Create(target).GetResponse())
                {
                    return Read(response);
                }
            }
            catch (WebException e)
            {
                if (e.Response != null)
                {
                    return Read(e.Response);
                }
                return "<html><head><title>Problem loading page</title></head><body>" + WebUtility.HtmlEncode(e.Message) + "</body></html>";
            }
        }

        private static string Read(WebResponse response)
        {
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        private void Show(int load, Uri target, string html)
        {
            if (load != loads)
            {
                return;
            }
            url = target;
            document = new GeckoDocument(html);
            GeckoElementCollection titles = document.GetElementsByTagName("title");
            string title = titles.Count > 0 ? titles[0].TextContent.Trim() : "";
            Invalidate();
            if (title != documentTitle)
            {
                documentTitle = title;
                if (DocumentTitleChanged != null)
                {
                    DocumentTitleChanged(this, EventArgs.Empty);
                }
            }
        }

        // Draws the title, the page's text and its links, one a line.
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = 4;
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                e.Graphics.DrawString(documentTitle, bold, Brushes.Black, 4, y);
            }
            y += Font.Height * 2;
            e.Graphics.DrawString(document.Text, Font, Brushes.Black, new RectangleF(4, y, Width - 8, Font.Height * 4));
            y = LinksTop;
            foreach (GeckoElement link in Links())
            {
                e.Graphics.DrawString(link.TextContent, Font, Brushes.Blue, 4, y);
                y += Font.Height + 2;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int line = (e.Y - LinksTop) / (Font.Height + 2);
            List<GeckoElement> links = Links();
            if (e.Y >= LinksTop && line < links.Count)
            {
                Navigate(new Uri(url, links[line].GetAttribute("href")).ToString());
            }
        }

        // Below the title (two lines) and the text (five lines).
        private int LinksTop
        {
            get { return 4 + Font.Height * 7; }
        }

        private List<GeckoElement> Links()
        {
            List<GeckoElement> links = new List<GeckoElement>();
            GeckoElementCollection anchors = document.GetElementsByTagName("a");
            for (int i = 0; i < anchors.Count; i++)
            {
                if (anchors[i].GetAttribute("href") != null)
                {
                    links.Add(anchors[i]);
                }
            }
            return links;
        }
    }

    public class GeckoDocument
    {
        private readonly string html;

        public GeckoDocument(string html)
        {
            this.html = html;
        }

        public string Text
        {
            get
            {
                string body = Regex.Replace(html, @"<(head|script|style|a)\b.*?</\1\s*>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                return Regex.Replace(GeckoElement.StripTags(body), @"\s+", " ").Trim();
            }
        }

        /// <summary>
        /// Tags are matched by pattern. An element with no closing tag, or one nested inside an
        /// element of the same name, is not returned. The DOM's getElementsByTagName, by contrast,
        /// returns every element with that name.
        /// </summary>
        public GeckoElementCollection GetElementsByTagName(string tagName)
        {
            GeckoElementCollection elements = new GeckoElementCollection();
            string tag = Regex.Escape(tagName);
            foreach (Match match in Regex.Matches(html, "<" + tag + @"\b([^>]*)>(.*?)</" + tag + @"\s*>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                elements.Add(new GeckoElement(match.Groups[1].Value, match.Groups[2].Value));
            }
            return elements;
        }
    }

    public class GeckoElementCollection
    {
        private readonly List<GeckoElement> elements = new List<GeckoElement>();

        internal void Add(GeckoElement element)
        {
            elements.Add(element);
        }

        public int Count
        {
            get { return elements.Count; }
        }

        public GeckoElement this[int index]
        {
            get { return elements[index]; }
        }
    }

    public class GeckoElement
    {
        private readonly string attributes;
        private readonly string inner;

        internal GeckoElement(string attributes, string inner)
        {
            this.attributes = attributes;
            this.inner = inner;
        }

        internal static string StripTags(string html)
        {
            return WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", ""));
        }

        public string TextContent
        {
            get { return StripTags(inner); }
        }

        public string GetAttribute(string name)
        {
            Match match = Regex.Match(attributes, @"(?:^|\s)" + Regex.Escape(name) + @"\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+))", RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                return null;
            }
            return WebUtility.HtmlDecode(match.Groups[1].Success ? match.Groups[1].Value : match.Groups[2].Success ? match.Groups[2].Value : match.Groups[3].Value);
        }
    }
}

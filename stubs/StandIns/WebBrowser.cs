// Plain stand-in for the WinForms WebBrowser control: Mono here has no browser engine, so the real
// control shows nothing. This one renders NO HTML: it is a read-only text box that loads the file
// named by Url, turns <br>, <br/>, </p> and </div> into line breaks, drops all other tags and
// decodes HTML entities.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GardeLin.StandIns
{
    public class WebBrowser : TextBox
    {
        private Uri url;

        public WebBrowser()
        {
            Multiline = true;
            ReadOnly = true;
            BackColor = System.Drawing.SystemColors.Window;
            ScrollBars = ScrollBars.Vertical;
            WordWrap = true;
        }

        public Uri Url
        {
            get { return url; }
            set
            {
                url = value;
                Text = value == null ? "" : ToPlainText(ReadFile(value));
            }
        }

        private static string ReadFile(Uri uri)
        {
            string path = uri.IsAbsoluteUri ? uri.LocalPath : uri.OriginalString;
            if (!File.Exists(path))
                path = path.Replace('\\', '/');
            return File.ReadAllText(path, Encoding.UTF8);
        }

        private static string ToPlainText(string html)
        {
            string text = Regex.Replace(html, @"<br\s*/?>|</p\s*>|</div\s*>", Environment.NewLine, RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<[^>]*>", "");
            return WebUtility.HtmlDecode(text);
        }
    }
}

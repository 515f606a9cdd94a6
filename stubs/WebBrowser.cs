// Stand-in for the WebBrowser control, whose HTML engine Mono does not have on this machine (its
// page stays empty). In the WebBrowser's place, Navigate shows the text of the page without its
// tags, in a fixed-width font, so that the leader board's standings can be read.
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace System.Windows.Forms
{
	public class WebBrowser : TextBox
	{
		public WebBrowser()
		{
			Multiline = true;
			ReadOnly = true;
			WordWrap = false;
			ScrollBars = ScrollBars.Both;
			Font = new Font(FontFamily.GenericMonospace, 12F);
		}

		public void Navigate(string urlString)
		{
			string text = WebUtility.HtmlDecode(Regex.Replace(File.ReadAllText(urlString), "<[^>]*>", ""));
			Lines = text.Replace("\r", "").Split('\n');
		}
	}
}

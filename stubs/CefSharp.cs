// Stand-in for CefSharp's browser: a Label showing the address it is told to load.
namespace CefSharp.WinForms
{
	public class ChromiumWebBrowser : System.Windows.Forms.Label
	{
		public void Load(string url)
		{
			Text = url;
		}
	}
}

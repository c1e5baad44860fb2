using System;
using System.Windows.Forms;
using CefSharp.WinForms;

namespace BDUnRar
{
	/// <summary>
	/// The start: the core, then the main window.
	/// </summary>
	static class Program
	{
		public static readonly dynamic Core = new { dalCore = new DalCore() };

		[STAThread]
		static void Main()
		{
			var wb = new ChromiumWebBrowser { Dock = DockStyle.Fill };
			CoreInterface.ExecuteCheckLogin(wb);
			Application.Run(new Form { Controls = { wb } });
		}
	}
}

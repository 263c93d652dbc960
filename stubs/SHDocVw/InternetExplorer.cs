// Stand-in for Internet Explorer's automation objects (SHDocVw), which cannot be had on this
// platform. Each InternetExplorer is an open browser window of this process, listed by
// ShellWindowsClass and brought to the front of the user32 stand-in's window list when made.
// Navigate loads the page (a page on this machine over HTTP, a file, or an empty one) into an
// mshtml stand-in document and raises DocumentComplete.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using mshtml;

namespace SHDocVw
{
	public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object pDisp, ref object URL);

	public class InternetExplorer
	{
		internal static readonly List<InternetExplorer> sWindows = new List<InternetExplorer>();
		private static int sNextHandle = 0x10010;

		[DllImport("user32")]
		private static extern void SetForegroundWindow(IntPtr hWnd);

		public InternetExplorer()
		{
			HWND = sNextHandle;
			sNextHandle += 0x10;
			FullName = @"C:\Program Files\Internet Explorer\iexplore.exe";
			Visible = true;
			Document = new HTMLDocument("about:blank", "<html><body></body></html>");
			LocationURL = "about:blank";
			LocationName = "about:blank";
			sWindows.Add(this);
			SetForegroundWindow((IntPtr)HWND);
		}

		public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;

		public int HWND { get; private set; }
		public string FullName { get; private set; }
		public bool Visible { get; set; }
		public object Document { get; private set; }
		public string LocationURL { get; private set; }
		public string LocationName { get; private set; }

		public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			string html = "<html><body></body></html>";
			if (URL.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
			{
				using (WebClient client = new WebClient())
				{
					client.Encoding = Encoding.UTF8;
					html = client.DownloadString(URL);
				}
			}
			else if (File.Exists(URL))
			{
				html = File.ReadAllText(URL);
			}
			Document = new HTMLDocument(URL, html);
			LocationURL = URL;
			LocationName = URL;
			object url = URL;
			if (DocumentComplete != null)
				DocumentComplete(this, ref url);
		}
	}

	public class ShellWindowsClass : IEnumerable
	{
		public int Count
		{
			get { return InternetExplorer.sWindows.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return InternetExplorer.sWindows.ToArray().GetEnumerator();
		}
	}
}

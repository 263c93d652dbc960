/*
 * Translates web pages shown in Internet Explorer or in a WinForms WebBrowser by handing their
 * HTML to a translator COM object and sending the browser to a loopback URL built from what that
 * object returns. The IE paths find a visible IE window, or launch one, load the page, then
 * collect the HTML of the document and, recursively, of every FRAME and IFRAME. Each frame's text
 * is submitted on its own, and the matching src attribute in the parent's text is rewritten to
 * that frame's loopback URL before the parent text is submitted. The info store and translator
 * objects are created lazily on the first translation and released by Dispose, which the finalizer
 * also calls. Per-browser settings are keyed by the browser's window handle.
 */
namespace DalleTia.Controls
{
	using System;
	using System.Diagnostics;
	using System.Collections.Generic;
	using System.Text;
	using System.Runtime.InteropServices;
	using System.Management;
	using System.Threading;
	using System.Windows.Forms;

	using mshtml;
	using SHDocVw;
	using ProxyServerLib;
	using TAMAINFOSTORELib;
	
	/// <summary>
	/// Selects the command segment that MapTypeToCommand writes into the loopback URL.
	/// </summary>
	public enum WebTranslationType
	{
		WebTranslationPage = 0,
		WebTranslationInterlinear = 1,
		WebTranslationHeaderLink = 2
	}
	
	public partial class WebTranslatorHelper : IDisposable
	{
		// Part of the ShowWindow API
		const int SW_HIDE = 0;
		const int SW_SHOWNORMAL = 1;
		const int SW_NORMAL = SW_SHOWNORMAL;
		const int SW_SHOWMINIMIZED = 2;
		const int SW_SHOWMAXIMIZED = 3;
		const int SW_MAXIMIZE = SW_SHOWMAXIMIZED;
		const int SW_SHOWNOACTIVATE = 4;
		const int SW_SHOW = 5;
		const int SW_MINIMIZE = 6;
		const int SW_SHOWMINNOACTIVE = 7;
		const int SW_SHOWNA = 8;
		const int SW_RESTORE = 9;
		const int SW_SHOWDEFAULT = 10;
		const int SW_FORCEMINIMIZE = 11;

		const uint GW_HWNDFIRST     = 0;
		const uint GW_HWNDLAST      = 1;
		const uint GW_HWNDNEXT      = 2;
		const uint GW_HWNDPREV      = 3;
		const uint GW_OWNER         = 4;
		const uint GW_CHILD         = 5;

		// offsets for GetWindowLong
		const int GWL_WNDPROC   = (-4);
		const int GWL_HINSTANCE = (-6);
		const int GWL_HWNDPARENT= (-8);
		const int GWL_STYLE     = (-16);
		const int GWL_EXSTYLE   = (-20);
		const int GWL_USERDATA  = (-21);
		const int GWL_ID        = (-12);

		/// <summary>
		/// Style bit used by FindInternetExplorer to reject an IE window whose matching tab child
		/// is disabled.
		/// </summary>
		const int WS_DISABLED = 0x08000000;
		
		/// <summary>
		/// Started by the Load methods, and matched case-insensitively against the end of each
		/// shell window's FullName to keep only IE windows.
		/// </summary>
		const string kInternetExplorerExe = "iexplore.exe";
		const string kTabWindowClass = "TabWindowClass";
		
		/// <summary>
		/// Both stay null until InitializeTranslation creates them, and become null again after
		/// Dispose, so InitializeTranslation can create them anew.
		/// </summary>
		IEInfoServerClass		fInfoStore;
		WebTranslatorAppClass	fWebTranslatorApp;
		
		[DllImport("user32")]
		protected static extern void SetForegroundWindow(IntPtr hWnd);
		
		[DllImport("user32")]
		protected static extern IntPtr GetForegroundWindow();

		[DllImport("user32")]
		protected static extern IntPtr GetWindow(IntPtr hWnd, uint wCmd);
				
		[DllImport("user32", CharSet = CharSet.Unicode)]
		protected static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);
		
		[DllImport("user32", CharSet = CharSet.Unicode)]
		protected static extern int GetWindowText(IntPtr hWnd, StringBuilder lpStr, int nMaxCount);
		
		[DllImport("user32")]
		protected static extern int GetWindowLong(IntPtr hWnd, int nIndex);
		
		[DllImport("user32")]
		protected static extern int IsIconic(IntPtr hWnd);
		
		[DllImport("user32")]
		protected static extern int ShowWindow(IntPtr hWnd, int nCmdShow);
		
		public WebTranslatorHelper()
		{
		}
		
		/// <summary>
		/// Runs Dispose, so the COM objects are released even when the caller never disposes.
		/// </summary>
		~WebTranslatorHelper()
		{
			Dispose();
		}

		// IDisposable

		public void Dispose()
		{
			// Running is set back to 0, reversing the 1 set when the object was created. Each
			// field is nulled after release, so a second Dispose call does nothing.
			if (fWebTranslatorApp != null)
			{
				fWebTranslatorApp.Running = 0;				
				if (Marshal.IsComObject(fWebTranslatorApp))
					Marshal.ReleaseComObject(fWebTranslatorApp);
				fWebTranslatorApp = null;
			}
			
			if (fInfoStore != null)
			{
				if (Marshal.IsComObject(fInfoStore))
					Marshal.ReleaseComObject(fInfoStore);
				fInfoStore = null;
			}
		}

		// public
		
		public bool TranslateWebPage(string urlString, string languagePair, string styleName, WebTranslationType type)
		{
			// Returns true only if a browser was obtained and the page finished loading. The final
			// navigation to the translated page is started without waiting for it.
			bool		fContinue = false;
			InternetExplorer iExplorer = LoadInternetExplorer();
			
			if (iExplorer != null)
			{
				if (NavigateAndWaitTilDone(iExplorer, urlString))
				{
					int			iBrowserID = iExplorer.HWND;
				
					// Must run before SetPageContents, because it creates the translator object
					// that SetPageContents and MakeNavigateUrl use.
					InitializeTranslation(iBrowserID, languagePair, styleName);
									
					string navigateUrl = SetPageContents((HTMLDocument) iExplorer.Document, iBrowserID, languagePair, type);
					
					// One placeholder object is passed for all four optional Navigate arguments.
					object dummy = new object();
					iExplorer.Navigate(MakeNavigateUrl(navigateUrl, iBrowserID, languagePair, type), ref dummy, ref dummy, ref dummy, ref dummy);
					
					fContinue = true;
				}
			}
			
			return fContinue;
		}
		
		/// <summary>
		/// Loads the template page and replaces its body with textHTML, with no translation.
		/// Returns false if no browser or document was available.
		/// </summary>
		public bool SetWebHTMLText(string templateURL, string textHTML)
		{
			bool		fContinue = false;
			InternetExplorer iExplorer = LoadInternetExplorer();
			
			if (iExplorer != null)
			{
				if (NavigateAndWaitTilDone(iExplorer, templateURL))
				{
					HTMLDocument pHTMLDoc = (HTMLDocument) iExplorer.Document;
				
					if (pHTMLDoc != null)
					{
						pHTMLDoc.body.innerHTML = textHTML;
						
						fContinue = true;
					}
				}
			}
			
			return fContinue;
		}

		/// <summary>
		/// Same flow as TranslateWebPage, but textHTML is placed into the template's body first, so
		/// the submitted text is the template page wrapping that HTML.
		/// </summary>
		public bool TranslateWebHTMLText(string templateURL, string textHTML, string languagePair, string styleName, WebTranslationType type)
		{
			bool		fContinue = false;
			InternetExplorer iExplorer = LoadInternetExplorer();
			
			if (iExplorer != null)
			{
					if (NavigateAndWaitTilDone(iExplorer, templateURL))
					{
						HTMLDocument pHTMLDoc = (HTMLDocument) iExplorer.Document;
					
						if (pHTMLDoc != null)
						{
							pHTMLDoc.body.innerHTML = textHTML;
							
							int			iBrowserID = iExplorer.HWND;
						
							InitializeTranslation(iBrowserID, languagePair, styleName);
											
							string navigateUrl = SetPageContents((HTMLDocument) iExplorer.Document, iBrowserID, languagePair, type);
							
							object dummy = new object();
							iExplorer.Navigate(MakeNavigateUrl(navigateUrl, iBrowserID, languagePair, type), ref dummy, ref dummy, ref dummy, ref dummy);
							
							fContinue = true;
						}
					}
			}
			
			return fContinue;
		}
		
		/// <summary>
		/// If the browser shows a translated URL, it first goes back to the original page. The
		/// final navigation goes through NavigateInternetExplorer, which picks its window with
		/// FindInternetExplorer rather than using browser.
		/// </summary>
		public void TranslatePage(InternetExplorer browser, string languagePair, string styleName, WebTranslationType type)
		{
			//Get the HWND of the current IE window
			if (NavigateOriginalPage(browser))
			{			
				int				iBrowserID = browser.HWND;
				
				InitializeTranslation(iBrowserID, languagePair, styleName);

				string navigateUrl = SetPageContents((HTMLDocument) browser.Document, iBrowserID, languagePair, type);

				NavigateInternetExplorer(MakeNavigateUrl(navigateUrl, iBrowserID, languagePair, type));
			}
		}
		
		/// <summary>
		/// Returns false for a null browser. For a translated URL it returns whether the original
		/// page loaded; for any other URL it returns true.
		/// </summary>
		private bool NavigateOriginalPage(InternetExplorer iExplorer)
		{
			bool		fContinue = false;

			if (iExplorer != null)
			{
				if (IsTranslatedUri(iExplorer.LocationURL))
				{
					fContinue = NavigateAndWaitTilDone(iExplorer, GetOriginalUri(iExplorer.LocationURL));
				}
				else
				{
					fContinue = true;	// Do not have a URL to translate: `about blank', error page, etc. We need to see if there's a page to work on
				}
			}
			
			return fContinue;
		}
		
		private bool IsTranslatedUri(string address)
		{
			return address.Contains("K20WebTrans|");
		}
		
		/// <summary>
		/// Returns the text after the last '|', or "" when there is none; for example, "a|b|c"
		/// gives "c".
		/// </summary>
		private string GetOriginalUri(string address)
		{
			int		pipPos = address.LastIndexOf('|');
	
			if (pipPos >= 0)
				return address.Substring(pipPos + 1);
			else
				return "";
		}
		
		/// <summary>
		/// Static, so one event is shared by every instance; the DocumentComplete handler only
		/// signals it.
		/// </summary>
		private static AutoResetEvent fAutoEvent = new AutoResetEvent(false);

		private void iExplorer_DocumentComplete (object pDisp, ref object URL)
		{
			fAutoEvent.Set();
		}


		/// <summary>
		/// Uses the control's own handle as the browser id and navigates the control directly, with
		/// no return to an original page.
		/// </summary>
		public void TranslatePage(WebBrowser browser, string languagePair, string styleName, WebTranslationType type)
		{
			int				iBrowserID = browser.Handle.ToInt32();
			
			InitializeTranslation(iBrowserID, languagePair, styleName);

			string navigateUrl = SetPageContents((HTMLDocument) browser.Document.DomDocument, iBrowserID, languagePair, type);

			browser.Navigate(MakeNavigateUrl(navigateUrl, iBrowserID, languagePair, type));
		}

		// private
	
		void InitializeTranslation(int browserid, string languagePair, string styleName)
		{
			if (fInfoStore == null)
			{
				fInfoStore = new IEInfoServerClass();
			}
			if (fWebTranslatorApp == null)
			{
				fWebTranslatorApp = new WebTranslatorAppClass();
				fWebTranslatorApp.Running = 1;	// start it if not running
			}
			fInfoStore.set_CurrentEnginePair(browserid, languagePair);
			fInfoStore.set_CurrentStyleName(browserid, languagePair, styleName);
		}
		
		/// <summary>
		/// Collects the page and its frames, then submits the text. The string SetPage returns
		/// becomes the id segment of the navigation URL.
		/// </summary>
		string SetPageContents(HTMLDocument doc, int browserid, string languagePair, WebTranslationType type)
		{
			string pageText, charSet, url;
			
			IEGetPage(doc, out pageText, out charSet, out url, browserid, languagePair, type);
			
			return fWebTranslatorApp.SetPage(pageText, charSet, url);
		}


		/// <summary>
		/// Finds or launches IE with the URL, brings it to the foreground, restores it if
		/// minimized, and navigates it to the URL even if it was just launched with that URL.
		/// </summary>
		public void NavigateInternetExplorer(string urlString)
		{
			InternetExplorer iExplorer = LoadInternetExplorer(urlString);
			
			if (iExplorer != null)
			{
				IntPtr		wHWND = (IntPtr) iExplorer.HWND;
											
				SetForegroundWindow(wHWND);
	
				if (IsIconic(wHWND) != 0)
				{
					ShowWindow(wHWND, SW_RESTORE);
				}
				
				object dummy = new object();
				iExplorer.Navigate(urlString, ref dummy, ref dummy, ref dummy, ref dummy);
			}
		}

		/// <summary>
		/// With no existing window, it starts IE and polls once a second until a window is found.
		/// It gives up and returns null if the started process exits first; there is no other time
		/// limit.
		/// </summary>
		public InternetExplorer LoadInternetExplorer()
		{
			InternetExplorer	iExplorer = FindInternetExplorer();
			
			if (iExplorer == null)
			{
				Process		iProcess = Process.Start(kInternetExplorerExe);

				while (iExplorer == null)
				{
					if (iProcess.WaitForExit(1000))
					{
						break;
					}
					
					iExplorer = FindInternetExplorer();
				}
				iProcess.Dispose();
			}
			
			return iExplorer;
		}

		
		public InternetExplorer LoadInternetExplorer(string urlString)
		{
			InternetExplorer	iExplorer = FindInternetExplorer();
			
			if (iExplorer == null)
			{
				// Wraps the URL in quotes and turns embedded quotes into %22, so a"b becomes
				// "a%22b". A null URL starts IE with no arguments.
				string		arguments = urlString == null ? null : "\"" + urlString.Replace("\"", "%22") + "\"";
				Process		iProcess = Process.Start(kInternetExplorerExe, arguments);
				
				while (iExplorer == null)
				{
					if (iProcess.WaitForExit(1000))
					{
						break;
					}
					
					iExplorer = FindInternetExplorer();
				}
				iProcess.Dispose();
			}
			
			return iExplorer;
		}
		
		/// <summary>
		/// First collects visible IE windows, skipping any whose tab child, matching the location
		/// name, is disabled. It then walks the z-order down from the foreground window and returns
		/// the first collected window it meets. An exception anywhere returns what has been found
		/// so far, which is usually null.
		/// </summary>
		public InternetExplorer FindInternetExplorer()
		{
			InternetExplorer iExplorer = null;

			try 
			{
				//	Iterate through all IE windows to find the oldest IE window which has the TabWindowClass window
				//	This is the "top" IE window in its thread
				//	We return the first window we find, if any, or null

				ShellWindowsClass shellWindows = new ShellWindowsClass();

				if (shellWindows.Count > 0)
				{
					Dictionary<IntPtr, InternetExplorer> iExplorerWindows = new Dictionary<IntPtr, InternetExplorer>();
						
					foreach (InternetExplorer myExplorer in shellWindows)
					{
						string exeName = myExplorer.FullName;
						// If it is Visible, then we know it's a "real" IE window
						if (exeName.EndsWith(kInternetExplorerExe, true, null) && myExplorer.Visible)
						{
							try
							{
								// Starts true, so a window with no matching tab child is kept.
								// Only a matching tab child that is disabled excludes the window.
								// The loop stops at the first matching tab child.
								bool found = true;
								IntPtr winHWND = (IntPtr) myExplorer.HWND;
								string winLocationName = myExplorer.LocationName;
													
								//	Next we need to find if this IE window is the bottom window in the Windows list
								//	Doing that we skip IE tabs windows(title$ [N tabs]) and open other windows to translate
								//	Instead of this it would be ideal to translate top tab window. 
								//	But there is no way to determine from outside which IE tab is current

								for (IntPtr hwndChild = GetWindow(winHWND, GW_CHILD); hwndChild != IntPtr.Zero; hwndChild = GetWindow(hwndChild, GW_HWNDNEXT))
								{
									string winChildClass = GetWindowClass(hwndChild);
									
									string windowText = GetWindowText(hwndChild);
									
									if (winChildClass.Equals(kTabWindowClass) && windowText.StartsWith(winLocationName))
									{
										int style = GetWindowLong (hwndChild, GWL_STYLE);
									
										if ((style & WS_DISABLED) == 0)
										{
											found = true;
											break;
										}
										else
										{
											found = false;
											break;
										}
									}
								}
								
								if (found)
								{
									// A handle that is already present makes Add throw; the empty
									// catch below then skips that window.
									iExplorerWindows.Add(winHWND,myExplorer);
								}
							}
							catch
							{
							}
						}
					}					
					
					//	Enumerate all windows in the Windows list until find foreground window.
					//	This should be the top open IE window
					
					for (IntPtr hwndChild = GetForegroundWindow(); hwndChild != IntPtr.Zero; hwndChild = GetWindow(hwndChild, GW_HWNDNEXT))
					{					
						// TryGetValue resets iExplorer to null on a miss, so if no collected
						// window lies at or below the foreground window, null is returned.
						if (iExplorerWindows.TryGetValue(hwndChild, out iExplorer))
						{
							break;
						}
					}
					
				}
			}
			catch
			{
			}

			return iExplorer;
		}
		
		/// <summary>
		/// Names longer than the 1024-character buffer come back truncated.
		/// </summary>
		private string GetWindowClass(IntPtr h)
		{
			StringBuilder		className = new StringBuilder(1024);

			GetClassName(h,className,className.Capacity);
			
			return className.ToString();
		}
		
		private string GetWindowText(IntPtr h)
		{
			StringBuilder		windowText = new StringBuilder(1024);

			GetWindowText(h,windowText, windowText.Capacity);
			
			return windowText.ToString();
		}

		
		/// <summary>
		/// Returns "" for a null document, when no text is selected, or if reading the selection
		/// throws.
		/// </summary>
		public string GetSelectedText(HTMLDocument pHTMLDoc)
		{
			string	result = "";
		
			if (pHTMLDoc != null)
			{
				try
				{
					GetSelected(pHTMLDoc, out result);
				}
				catch
				{
				}
			}
			
			return result;
		}

		
		/// <summary>
		/// Checks the document itself first, then each frame in order, recursing into nested
		/// frames. The first text selection found wins. An unreadable frame document gives null,
		/// which the recursive call treats as having no selection.
		/// </summary>
		private bool GetSelected(HTMLDocument spDoc2, out string strText)
		{
			bool	result = false;
			string	theText = "";
			
			if (spDoc2 != null)
			{
				result = GetSelectedTextInDocument(spDoc2, out theText);
				
				if (!result)	// go look in the frames
				{
					FramesCollection frames = spDoc2.frames;
					
					if (frames != null)
					{
						for (long q = 0; q < frames.length; q ++)
						{
							// The frame index is passed boxed, because item takes it as a ref
							// object.
							object numobj = q;
							
							IHTMLWindow2 window = (IHTMLWindow2) frames.item(ref numobj);
							
							if (window != null)
							{
								HTMLDocument src = null;
								try
								{
									src = (HTMLDocument) window.document;
								}
								catch
								{
									// a frame whose document cannot be read is skipped
								}
							
								result = GetSelected(src, out theText);
								
								if (result)
								{
									break;
								}
							}
						}
					}
				}
			}
			
			strText = theText;
			
			return result;
		}
		
		/// <summary>
		/// Only a selection of type "Text" yields text. Result is true whenever a range was
		/// created, even if its text is empty.
		/// </summary>
		private bool GetSelectedTextInDocument(HTMLDocument spDoc2, out string strText)
		{
			bool	result = false;
			string	theText = "";
			
			if (spDoc2 != null)
			{
				IHTMLSelectionObject selection = spDoc2.selection;
				
				if (selection != null)
				{
					if (selection.type == "Text")	// could also be none, of course
					{
						IHTMLTxtRange	txtRange = (IHTMLTxtRange) selection.createRange();
						
						if (txtRange != null)
						{
							theText = txtRange.text;
							
							result = true;
						}
					}
				}
			}
			
			strText = theText;
			
			return result;
		}
		
		const string kName = "name";
		const string kSrc = "src";
		
		const string kFrame = "frame";
		const string kIFrame = "iframe";
		
		/// <summary>
		/// The page text is the HTML element's outerHTML. GetFrames then rewrites its frame src
		/// attributes in place. The method always returns true.
		/// </summary>
		bool IEGetPage(HTMLDocument pHTMLDoc, out string pageText, out string charSet, out string url, int browserid, string languagePair, WebTranslationType type)
		{
			bool			result = false;
			
			url = pHTMLDoc.URLUnencoded;
			
			charSet = pHTMLDoc.charset;
			
			StringBuilder	sbPageText = new StringBuilder(20480);
			
			sbPageText.Append(GetPageText(pHTMLDoc));
			
			GetFrames(pHTMLDoc, url, sbPageText, browserid, languagePair, type);
			
			pageText = sbPageText.ToString();
			
			result = true;
			
			return result;
		}
		
		/// <summary>
		/// Returns the outerHTML of the first HTML element, or "" if the document has none.
		/// </summary>
		string GetPageText(HTMLDocument pHTMLDoc)
		{
			IHTMLElementCollection els = GetCollection(pHTMLDoc, "HTML");
			
			foreach (IHTMLElement el in els) 
			{
				return el.outerHTML;
			}
			
			return "";
		}
		
		IHTMLElementCollection GetCollection(HTMLDocument pHTMLDoc, string elementName)
		{
			IHTMLElementCollection all = pHTMLDoc.all;
		
			return (IHTMLElementCollection) all.tags(elementName);
		}
		
		/// <summary>
		/// FRAME elements are processed before IFRAME elements.
		/// </summary>
		string[] frameNames = new string[] {"FRAME", "IFRAME"};

		/// <summary>
		/// For each frame, reads the content window, its location and its document, then processes
		/// it through GetOneFrameFromFrameDoc. Any frame whose access throws is skipped and leaves
		/// the parent text unchanged.
		/// </summary>
		void GetFrames(HTMLDocument pHTMLDoc, string baseUrl, StringBuilder sbPageText, int browserid, string languagePair, WebTranslationType type)
		{
			int n = frameNames.Length;
			
			for (int i = 0; i < n; i++)
			{
				IHTMLElementCollection els = GetCollection(pHTMLDoc, frameNames[i]);
			
				int nels = els.length;
			
				for (int j = 0; j < nels; j++)
				{
					IHTMLFrameBase frameElement = (IHTMLFrameBase) els.item(j, 0);

					if (frameElement != null)
					{
						try
						{
							string frameName = null, frameURL = null;
							
							HTMLDocument srcDoc = null;
						
							IHTMLWindow2 window = null;
							if (frameElement is HTMLFrameElementClass)
							{
								HTMLFrameElementClass asFrame = (HTMLFrameElementClass) frameElement;

								frameName = asFrame.name;
								window = asFrame.contentWindow;
							}
							else if (frameElement is HTMLIFrameClass)
							{
								HTMLIFrameClass asFrame = (HTMLIFrameClass) frameElement;

								frameName = asFrame.name;
								window = asFrame.contentWindow;
							}
								
							if (window != null)
							{
								IHTMLLocation location = window.location;
							
								if (location != null)
								{
									frameURL = location.href;
								
									srcDoc = (HTMLDocument) window.document;
								
									GetOneFrameFromFrameDoc(srcDoc, baseUrl, sbPageText, frameName, frameURL, browserid, languagePair, type);
								}
							}
						}
						catch
						{
							// frames that cannot be accessed are skipped
						}
					}
				}				
			}
		}
		
		/// <summary>
		/// Recurses through GetFrames with the frame's own URL as base, so nested frames are
		/// submitted before the frame that holds them. The frame's loopback URL then replaces its
		/// src in the parent's text.
		/// </summary>
		private void GetOneFrameFromFrameDoc(HTMLDocument pFrameDoc, string baseUrl, StringBuilder sbPageText, string frameName, string frameURL, int browserid, string languagePair, WebTranslationType type)
		{
			// Get CharSet for this frame
		
			string charSet = pFrameDoc.charset;
		
			//needs to have header processed
			StringBuilder sbFramePageText = new StringBuilder(20480);
			
			sbFramePageText.Append(GetPageText(pFrameDoc));
			
			GetFrames(pFrameDoc, frameURL, sbFramePageText, browserid, languagePair, type);

			string framePageSource = fWebTranslatorApp.SetPage(sbFramePageText.ToString(), charSet, frameURL);
			
			string newFrameURL = MakeNavigateUrl(framePageSource, browserid, languagePair, type);
					
			AdjustFrameURL(sbPageText, baseUrl, frameName, frameURL, newFrameURL);			
		}
		
		/* for each frame output by caller, 
		1. if frame name is not null, search for it on page, ending in '='
		some other character that would prevent it from being a valid URL. If that fails or name is null, 
		2. else just search for the page name, similar rules (though allow / now).
		3. parse backwards to find tag name. This is an FRAME or IFRAME. If not, repeat search.
		4. replace SRC="$url" with new url. Some might end in that $url' so need to not move past ' In fact, allow any delimiter.
		*/
		
		void AdjustFrameURL(StringBuilder sbPageText, string baseUrl, string frameName, string frameURL, string mungedUrl)
		{
			// Looks the tag up by name first, then by its src path. If neither finds it, the
			// parent text is left as it is.
			int frameTagStart = -1; 
			
			if (frameName != null && frameName.Length > 0)
			{
				frameTagStart = FindFrameTagByName(sbPageText.ToString(), frameName);
			}
			if (frameTagStart == -1)
			{
				frameTagStart = FindFrameTagBySrc(sbPageText.ToString(), baseUrl, frameURL);
			}
			if (frameTagStart != -1)
			{
				ReplaceFrameSrcAt(sbPageText, frameTagStart, mungedUrl);
			}
		}
		
		/// <summary>
		/// Accepts an occurrence of frameName only when no identifier character touches it on
		/// either side, and the nearest preceding '=' or '&lt;' is an '=' directly after "name".
		/// The nearest '&lt;' before that must then open frame or iframe. In `&lt;frame
		/// name=main&gt;` it returns the index of '&lt;'.
		/// </summary>
		int FindFrameTagByName(string pageText, string frameName)
		{
			int searchpos = 0;
			
			while (true)
			{
				int namepos = pageText.IndexOf(frameName, searchpos);
				
				if (namepos == -1)
				{
					return namepos;
				}

				searchpos = namepos;

				// A preceding identifier character means the match is part of a longer word, such
				// as "mymain" when searching for "main".
				if (namepos > 0 && CharCanBeInIdentifier(pageText[namepos - 1]))
				{
					searchpos ++;

					continue;
				}

				if (pageText.Length > namepos + frameName.Length && CharCanBeInIdentifier(pageText[namepos + frameName.Length]))
				{
					searchpos ++;

					continue;
				}

				char[] delims = new char[] {'=', '<'};

				int equalPos = pageText.LastIndexOfAny(delims, namepos);

				if (equalPos == -1)
				{
					continue;
				}
				
				if (pageText[equalPos] != '=')
				{
					searchpos ++;
				
					continue;
				}
				int testNameStart = equalPos - kName.Length;
					
				if (!pageText.Substring(testNameStart).StartsWith(kName, StringComparison.InvariantCultureIgnoreCase))
				{
					searchpos ++;

					continue;
				}
				
				int tagPos = pageText.LastIndexOf("<", testNameStart);

				if (tagPos == -1)
				{
					searchpos ++;

					continue;
				}
				
				if ( pageText.Substring(tagPos + 1).StartsWith(kFrame, StringComparison.InvariantCultureIgnoreCase) ||
					pageText.Substring(tagPos + 1).StartsWith(kIFrame, StringComparison.InvariantCultureIgnoreCase) )
				{
					return tagPos;
				}
				
				searchpos ++;
			}
		}
		
		/// <summary>
		/// Same search as FindFrameTagByName, but for the frame URL shortened by
		/// GetBaseRelativeURL, and with "src" required directly before the '='.
		/// </summary>
		int FindFrameTagBySrc(string pageText, string baseURL, string frameURL)
		{
			string innerURL = GetBaseRelativeURL(baseURL, frameURL);
			
			int searchpos = 0;
			
			while (true)
			{
				int srcpos = pageText.IndexOf(innerURL, searchpos);
				
				if (srcpos == -1)
				{
					return srcpos;
				}

				searchpos = srcpos;

				char[] delims = new char[] {'=', '<'};

				int equalPos = pageText.LastIndexOfAny(delims, srcpos);

				if (equalPos == -1)
				{
					continue;
				}

				if (pageText[equalPos] != '=')
				{
					searchpos ++;
				
					continue;
				}
				int testSrcStart = equalPos - kSrc.Length;
					
				if (!pageText.Substring(testSrcStart).StartsWith(kSrc, StringComparison.InvariantCultureIgnoreCase))
				{
					searchpos ++;

					continue;
				}
				
				int tagPos = pageText.LastIndexOf("<", testSrcStart);

				if (tagPos == -1)
				{
					searchpos ++;

					continue;
				}
				
				if ( pageText.Substring(tagPos + 1).StartsWith(kFrame, StringComparison.InvariantCultureIgnoreCase) ||
					pageText.Substring(tagPos + 1).StartsWith(kIFrame, StringComparison.InvariantCultureIgnoreCase) )
				{
					return tagPos;
				}
				
				searchpos ++;
			}
		}
		
		/// <summary>
		/// Exits without change unless the tag opens frame or iframe, has a closing '&gt;', and the
		/// first "src" after the tag start comes before that '&gt;'.
		/// </summary>
		void ReplaceFrameSrcAt(StringBuilder pageText, int tagStart, string newSrc)
		{
			int			tagLen;
			
			if (pageText.ToString().Substring(tagStart + 1).StartsWith(kFrame, StringComparison.InvariantCultureIgnoreCase))
			{
				tagLen = kFrame.Length;
			}
			else if (pageText.ToString().Substring(tagStart + 1).StartsWith(kIFrame, StringComparison.InvariantCultureIgnoreCase))
			{
				tagLen = kIFrame.Length;
			}
			else
			{
				return;
			}
			
			int			tagEnd = pageText.ToString().IndexOf(">", tagStart + 1 + tagLen);
			
			if (tagEnd == -1)
			{
				return;
			}
			
			int			srcStart = pageText.ToString().IndexOf(kSrc, tagStart);
			
			if (srcStart == -1)
			{
				return;
			}
			
			if (srcStart < tagEnd)
			{
				// Skips "src" and then one more character taken as '=', so any space around '='
				// shifts the value start.
				srcStart += kSrc.Length;
				
				srcStart ++;	// the equal-sign
				
				int		endPos;
				if (pageText.ToString()[srcStart] == '\'')
				{
					srcStart ++;
					endPos = pageText.ToString().IndexOf('\'', srcStart);
				}
				else if (pageText.ToString()[srcStart] == '"')
				{
					srcStart ++;
					endPos = pageText.ToString().IndexOf('"', srcStart);
				}
				else
				{
					// Unquoted values end at '>', tab, CR or LF.
					char[] endables = new char[] {'>', '\t', '\r', '\n'};
				
					endPos = pageText.ToString().IndexOfAny(endables, srcStart);
				}
				
				if (endPos == -1)
				{
					// fail to find end: assume that there is only space up to end
					
					return;
				}

				// and now replace the string with the new and improved!
				
				string	oldSrc = pageText.ToString().Substring(srcStart, endPos - srcStart);
				
				// The replacement is limited to the old value's own range, so identical text
				// elsewhere in the page is left unchanged.
				pageText.Replace(oldSrc, newSrc, srcStart, oldSrc.Length);
			}
		}
		
		string GetBaseRelativeURL(string baseURL, string frameURL)
		{
			Uri		baseUri = new Uri(baseURL);
			Uri		frameUri = new Uri(frameURL);
			
			if (baseUri.Host == frameUri.Host)
			{
				int		relPos = frameUri.AbsolutePath.LastIndexOf('/');
				
				if (relPos == -1)
				{
					return frameUri.AbsolutePath;
				}
				relPos ++;
				
				int		basePos = baseUri.AbsolutePath.LastIndexOf('/');
				
				if (basePos == -1)
				{
					return frameUri.AbsolutePath;
				}
				basePos ++;
				
				if (frameUri.AbsolutePath.Substring(0, relPos).Equals(baseUri.AbsolutePath.Substring(0, basePos), StringComparison.InvariantCultureIgnoreCase))
				{
					return frameUri.AbsolutePath.Substring(relPos);
				}
				else if (frameUri.AbsolutePath[0] == '/')
				{
					return frameUri.AbsolutePath.Substring(1);
				}
				
				return frameUri.AbsolutePath;
			}
			// else
			
			return frameURL;
		}
		
		/// <summary>
		/// Letters, '-', '_', ':' and '.' count; digits do not.
		/// </summary>
		bool CharCanBeInIdentifier(char c)
		{
			return char.IsLetter(c) || c == '-' || c == '_' || c == ':' || c == '.';
		}
		
		string MakeNavigateUrl(string id, int browserid, string languagePair, WebTranslationType type)
		{
			StringBuilder	url = new StringBuilder(2048);		
			
			url.Append("http://127.0.0.1:");
			url.Append(fWebTranslatorApp.ServerPort.ToString());
			url.Append("/");
			url.Append(MapLanguagePairToCommand(languagePair));
			url.Append("-");
			url.Append(browserid.ToString());
			url.Append("|");
			url.Append(MapTypeToCommand(type));
			url.Append("|");
			url.Append(id);
			
			return url.ToString();
		}
		
		/// <summary>
		/// A value outside the three known types yields an empty segment.
		/// </summary>
		string MapTypeToCommand(WebTranslationType type)
		{
			StringBuilder	cmd = new StringBuilder(256);
			
			if (type == WebTranslationType.WebTranslationPage)
			{
				cmd.Append("TranslatePage");
			}
			else if (type == WebTranslationType.WebTranslationInterlinear)
			{
				cmd.Append("TranslatePageInterlinear");
			}
			else if (type == WebTranslationType.WebTranslationHeaderLink)
			{
				cmd.Append("TranslatePageHAndA");
			}
			
			return cmd.ToString();
		}

		string MapLanguagePairToCommand(string languagePair)
		{		
			StringBuilder realLanguagePair = new StringBuilder(languagePair);
			
			realLanguagePair.Replace(" ", "_");
			
			return realLanguagePair.ToString();
		}

	}
}

/*
 * Tests for the shared controls: finding the selected text inside nested frames, handing a page to
 * the translating proxy and sending a browser to it, a registry watcher that reports only between
 * Start and Stop, and the player watcher's states when no player is mounted. The watcher tests
 * depend on Ui.Pump and Ui.Until to run the message loop, because their events arrive only while
 * messages are processed.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DalleTia.Controls;
using Microsoft.Win32;
using mshtml;
using SHDocVw;
using Xunit;

namespace DalleTia.Tests
{
	public class ControlsTests
	{
		/// <summary>
		/// Builds a top document with two frames, where the right frame holds one more frame whose
		/// document carries the selection. The selection is therefore two levels down, and a search
		/// has to go into frames of frames to find it.
		/// </summary>
		static HTMLDocument FramedDocument(string selected)
		{
			HTMLDocument top = new HTMLDocument("http://127.0.0.1/top.htm", "<html><body><frameset></frameset></body></html>");
			HTMLDocument left = new HTMLDocument("http://127.0.0.1/left.htm", "<html><body>left</body></html>");
			HTMLDocument right = new HTMLDocument("http://127.0.0.1/right.htm", "<html><body>right</body></html>");
			HTMLDocument inner = new HTMLDocument("http://127.0.0.1/inner.htm", "<html><body>inner text</body></html>");
			// When selected is null the inner document has no selection, and the third assertion
			// then expects an empty string rather than null.
			inner.SelectedText = selected;
			right.AddFrame("inner", inner, true);
			top.AddFrame("left", left, false);
			top.AddFrame("right", right, false);
			return top;
		}

		[Fact]
		public void GetSelectedTextFindsTheSelectionInANestedFrame()
		{
			Assert.Equal("inner", new WebTranslatorHelper().GetSelectedText(FramedDocument("inner")));
			Assert.Equal("inner", new Panel.DictionaryBrowserLight.DictionaryBrowserLightLib().GetSelectedText(FramedDocument("inner")));
			Assert.Equal("", new WebTranslatorHelper().GetSelectedText(FramedDocument(null)));
		}

		[Fact]
		public void TranslateWebHTMLTextHandsThePageToTheProxyAndNavigatesToIt()
		{
			// The port is set before the helper runs so that the proxy's ServerPort reads 18765,
			// the port in the expected URL.
			Environment.SetEnvironmentVariable("WEB_TRANSLATOR_PORT", "18765");
			string template = Path.Combine(Path.GetTempPath(), "template-" + Guid.NewGuid().ToString("N") + ".htm");
			File.WriteAllText(template, "<html><head></head><body>template</body></html>");
			// The assertions read this browser's location and document, so the helper must
			// navigate this window; its HWND is part of the expected path.
			InternetExplorer browser = new InternetExplorer();
			WebTranslatorHelper helper = new WebTranslatorHelper();
			Assert.True(helper.TranslateWebHTMLText(template, "<p>Hello</p>", "English to Japanese", "General", WebTranslationType.WebTranslationInterlinear));
			helper.Dispose();
			File.Delete(template);
			// The expected path is the language pair with spaces turned into underscores, a
			// hyphen, the window handle, and then the command between bars. The page id that
			// SetPage returned follows the last bar.
			Assert.StartsWith("http://127.0.0.1:18765/English_to_Japanese-" + browser.HWND + "|TranslatePageInterlinear|", browser.LocationURL);
			// The translated text takes the place of the template's body content, and the
			// template's head is kept.
			Assert.Equal("<html><head></head><body><p>Hello</p></body></html>", ((HTMLDocument)browser.Document).Html);
		}

		[Fact]
		public void RegistryWatchersReportChangesOnlyWhileStarted()
		{
			const string key = @"Software\DalleTia_Corp\KoryaV20\CommonPreferences\Fonts";
			Registry.CurrentUser.CreateSubKey(key).SetValue("Size", 9);
			using (Form form = new Form())
			using (Container container = new Container())
			{
				FontWatcher watcher = new FontWatcher(container);
				watcher.RegChangeNotifyFilter = RegChangeNotifyFilter.Value;
				watcher.WatchRegistryKey = @"HKEY_CURRENT_USER\" + key;
				int changes = 0;
				watcher.RegistryChanged += (s, e) => changes++;

				// A change made before Start must not be counted, even after 700 ms of pumping.
				Registry.CurrentUser.CreateSubKey(key).SetValue("Size", 10);
				Ui.Pump(700);
				Assert.Equal(0, changes);

				watcher.Start(form);
				// Starting the watcher must not raise RegistryChanged by itself.
				Ui.Pump(700);
				Assert.Equal(0, changes);
				Registry.CurrentUser.CreateSubKey(key).SetValue("Size", 11);
				// Ui.Until keeps pumping until the count reaches one or 3000 ms pass.
				Assert.True(Ui.Until(() => changes == 1, 3000));

				watcher.Stop();
				// After Stop, a further change leaves the count at one.
				Registry.CurrentUser.CreateSubKey(key).SetValue("Size", 12);
				Ui.Pump(700);
				Assert.Equal(1, changes);
			}
		}

		[Fact]
		public void IPodWatcherReportsNoPlayerWhenNoneIsMounted()
		{
			using (Form form = new Form())
			using (iPodWatcher watcher = new iPodWatcher())
			{
				int notices = 0;
				watcher.iPodStatusChanged += (s, e) => notices++;
				Assert.True(watcher.StartWatcher(form));
				// With no player mounted, the state is NotFound and the drive is empty, not null.
				Assert.Equal(iPodState.iPodNotFound, watcher.iPodState);
				Assert.Equal("", watcher.iPodDrive);
				watcher.StopWatcher();
				Assert.Equal(iPodState.iPodNoWatching, watcher.iPodState);
				// Both StartWatcher and StopWatcher raise iPodStatusChanged, which gives two
				// notices.
				Assert.Equal(2, notices);
			}
		}
	}
}

/*
 * Drives the light dictionary browser form through its toolbar and menus: lookups, the not-found
 * label, moving through the history, the pair, style and dictionary kept across restarts, a
 * re-render after the fonts key changes, the font items, the guided tour and the suite command.
 * Each test gets a new form from the constructor, after a temporary install folder has been
 * registered so the quick dictionary counts as installed. Dispose closes the form and removes both
 * the folder and the registry value. RenderedPages takes the place of the web view's host, so the
 * HTML that the form renders can be read back as strings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using DictionaryBrowserLightLib;
using Microsoft.Win32;
using Xunit;

namespace DalleTia.Tests
{
	public class DictionaryBrowserLightTests : IDisposable
	{
		/// <summary>
		/// The key under LocalMachine whose InstallFolder value points the form at the temporary
		/// folder.
		/// </summary>
		const string ProductInfo = @"SOFTWARE\DalleTia_Corp\KoryaV20\ProductInfo";
		/// <summary>
		/// The name includes a new GUID, so test instances never share a folder.
		/// </summary>
		readonly string fQuickDic = Path.Combine(Path.GetTempPath(), "quick-" + Guid.NewGuid().ToString("N"));
		DictionaryBrowserLightForm fForm;

		public DictionaryBrowserLightTests()
		{
			// The quick dictionary is installed: the product's folder holds its module.
			Directory.CreateDirectory(Path.Combine(fQuickDic, "BinaryModules"));
			File.WriteAllText(Path.Combine(fQuickDic, "BinaryModules", "EJSRCH32.DLL"), "");
			Registry.LocalMachine.CreateSubKey(ProductInfo).SetValue("InstallFolder", fQuickDic);
			// The form starts only after the module file and the registry value exist, because the
			// restart test shows that the module's presence decides which dictionary the form
			// starts on.
			fForm = Ui.Start<DictionaryBrowserLightForm>();
		}

		public void Dispose()
		{
			// A test may already have closed the form, or replaced it through Ui.Restart. fForm
			// always holds the latest form, so only a form that is still open is closed here.
			if (!fForm.IsDisposed)
				fForm.Close();
			// Passing false makes a missing value no error.
			Registry.LocalMachine.CreateSubKey(ProductInfo).DeleteValue("InstallFolder", false);
			Directory.Delete(fQuickDic, true);
		}

		/// <summary>
		/// These accessors look up the private control by name on every call, so they follow fForm
		/// after a restart.
		/// </summary>
		ToolStripComboBox Query { get { return Ui.Get<ToolStripComboBox>(fForm, "txSource"); } }
		LookupDatas History { get { return Ui.Get<LookupDatas>(fForm, "fLookupDatas"); } }
		bool NotFound { get { return Ui.Get<ToolStripStatusLabel>(fForm, "lblNotFound").Visible; } }

		void Lookup(string word)
		{
			Query.Text = word;
			Ui.Get<ToolStripButton>(fForm, "btLookup").PerformClick();
		}

		/// <summary>
		/// Clicks the first drop-down item of the named button that matches the predicate; First
		/// throws if no item matches.
		/// </summary>
		void Choose(string button, Func<ToolStripItem, bool> item)
		{
			Ui.Get<ToolStripDropDownButton>(fForm, button).DropDownItems.Cast<ToolStripItem>().First(item).PerformClick();
		}

		[Fact]
		public void ALookupOfAKnownWordIsShownAndKept()
		{
			// The host is replaced before any lookup so that every page the view is handed gets
			// recorded.
			List<string> pages = RenderedPages.Attach(Ui.Get<WebBrowser>(fForm, "webResultView"));
			Choose("btLanguagePair", i => (string)i.Tag == "English to Japanese");
			Lookup("apple");
			Assert.False(NotFound);
			Assert.Equal("apple", History.Single().QueryText);
			// Assert.Single also checks that one lookup rendered exactly one page.
			Assert.Contains("りんご", Assert.Single(pages));
			Assert.Contains("apple", Query.Items.Cast<string>());

			Lookup("book");
			Assert.Equal(2, pages.Count);
			Assert.Contains("書籍", pages[1]);
		}

		[Fact]
		public void AChangeOfTheFontsKeyRendersTheCurrentEntryAgain()
		{
			List<string> pages = RenderedPages.Attach(Ui.Get<WebBrowser>(fForm, "webResultView"));
			Choose("btLanguagePair", i => (string)i.Tag == "English to Japanese");
			Lookup("dog");
			using (RegistryKey fonts = Registry.CurrentUser.CreateSubKey(@"Software\DalleTia_Corp\KoryaV20\CommonPreferences\Fonts"))
			{
				// The value is a new GUID, so the key really changes on every run. It is deleted
				// afterwards to leave the key as it was.
				fonts.SetValue("Changed", Guid.NewGuid().ToString());
				// The form renders the current entry again on its own, giving a second page within
				// 3000 ms.
				Assert.True(Ui.Until(() => pages.Count == 2, 3000));
				fonts.DeleteValue("Changed");
			}
			Assert.Contains("犬", pages[1]);
		}

		[Fact]
		public void AnUnknownWordShowsNotFound()
		{
			Choose("btLanguagePair", i => (string)i.Tag == "English to Japanese");
			Lookup("qzxvk");
			Assert.True(NotFound);
			// A word that is not found is not added to the history.
			Assert.Empty(History);
		}

		[Fact]
		public void BackAndForwardMoveThroughTheHistory()
		{
			Choose("btLanguagePair", i => (string)i.Tag == "English to Japanese");
			Lookup("apple");
			Lookup("book");
			Lookup("dog");
			ToolStripButton back = Ui.Get<ToolStripButton>(fForm, "btGoBack");
			ToolStripButton forward = Ui.Get<ToolStripButton>(fForm, "btGoForward");
			// Right after three lookups the view is at the newest entry, so Forward is off.
			Assert.False(forward.Enabled);
			back.PerformClick();
			Assert.Equal("book", Query.Text);
			back.PerformClick();
			Assert.Equal("apple", Query.Text);
			// At the oldest entry Back is off.
			Assert.False(back.Enabled);
			forward.PerformClick();
			Assert.Equal("book", Query.Text);

			// A new lookup made after going back drops the entries after the current one: dog is
			// discarded and cat is appended after book.
			Lookup("cat");
			Assert.Equal(new[] { "apple", "book", "cat" }, History.Select(d => d.QueryText));
		}

		[Fact]
		public void DictionaryPairAndStyleAreKeptAfterARestart()
		{
			Choose("btLanguagePair", i => (string)i.Tag == "Japanese to English");
			Choose("btTranslateStyle", i => (string)i.Tag == "Business");
			Lookup("本");
			Assert.Contains("book", History.Last().ResultHtml);

			// While the quick dictionary is chosen, the pair button is disabled and lookups run as
			// English to Japanese, whatever pair was saved.
			Choose("btSelectDictionary", i => i.Name == "menuQuick");
			Assert.False(Ui.Get<ToolStripDropDownButton>(fForm, "btLanguagePair").Enabled);
			Lookup("water");
			Assert.Equal("English to Japanese", History.Last().LanguagePair);

			// After the restart the saved pair and style are still those chosen before the quick
			// dictionary was picked, and the quick dictionary stays selected.
			fForm = Ui.Restart(fForm);
			Assert.Equal("Japanese to English", Ui.Get<string>(fForm, "fCurrentLanguagePair"));
			Assert.Equal("Business", Ui.Get<string>(fForm, "fCurrentStyleName"));
			Assert.True(Ui.Get<ToolStripMenuItem>(fForm, "menuQuick").Checked);
			Assert.False(Ui.Get<ToolStripDropDownButton>(fForm, "btLanguagePair").Enabled);
			Assert.False(Ui.Get<ToolStripDropDownButton>(fForm, "btTranslateStyle").Enabled);
			Lookup("water");
			Assert.Equal("English to Japanese", History.Last().LanguagePair);

			// The quick dictionary's module is removed: the next start is on the translation dictionary.
			File.Delete(Path.Combine(fQuickDic, "BinaryModules", "EJSRCH32.DLL"));
			fForm = Ui.Restart(fForm);
			Assert.True(Ui.Get<ToolStripMenuItem>(fForm, "menuTranslate").Checked);
			Assert.False(Ui.Get<ToolStripMenuItem>(fForm, "menuQuick").Checked);
			Assert.True(Ui.Get<ToolStripDropDownButton>(fForm, "btLanguagePair").Enabled);

			// An unusable saved pair, with Japanese the only filtering language: the engine's pair.
			typeof(DictionaryBrowserLightForm).GetField("fCurrentLanguagePair", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(fForm, "");
			Environment.SetEnvironmentVariable("FILTER_LANGUAGES", "Japanese");
			try
			{
				fForm = Ui.Restart(fForm);
			}
			finally
			{
				// The finally block clears the variable even if the restart throws, so later tests
				// do not see it.
				Environment.SetEnvironmentVariable("FILTER_LANGUAGES", null);
			}
			Assert.Equal("Japanese to English", Ui.Get<string>(fForm, "fCurrentLanguagePair"));
		}

		[Fact]
		public void TheFontItemsReachTheFontSettings()
		{
			// Ui.Traced gathers a tab-separated log of the engine calls made inside the action.
			string text = Ui.Traced(() =>
			{
				Ui.Get<ToolStripMenuItem>(fForm, "btFontSettingLarge").PerformClick();
				Ui.Get<ToolStripMenuItem>(fForm, "btFontSettingReset").PerformClick();
			});
			// The Large item passes 1 to the preferences applet and the Reset item passes -2.
			Assert.Contains("LaunchKoryaApplet\tK20CommonPreferencesEditor.Application\t1\t", text);
			Assert.Contains("LaunchKoryaApplet\tK20CommonPreferencesEditor.Application\t-2\t", text);
		}

		[Fact]
		public void TheGuidedTourOpensAndFollowsTheForm()
		{
			Ui.Get<ToolStripButton>(fForm, "btNavi").PerformClick();
			// The tour is the form opened last.
			Form tour = Application.OpenForms.Cast<Form>().Last();
			Assert.Equal("ガイダンス", tour.Text);
			Ui.Get<ListBox>(tour, "lstScenarios").SelectedIndex = 1;
			Ui.Click(tour, "btNext");
			Assert.Equal("1. 検索する文字の入力", Ui.Get<Label>(tour, "lbTitle").Text);
			Ui.Click(tour, "btNext");
			Assert.Equal("2. 辞書引きの実行", Ui.Get<Label>(tour, "lbTitle").Text);
			// A lookup clicked on the main form moves the tour to step three by itself. At that
			// step the tour's Next button is disabled.
			Ui.Get<ToolStripButton>(fForm, "btLookup").PerformClick();
			Assert.True(Ui.Until(() => Ui.Get<Label>(tour, "lbTitle").Text == "3. 辞書引きされましたか？", 2000));
			Assert.False(Ui.Get<Button>(tour, "btNext").Enabled);
			tour.Close();
		}

		[Fact]
		public void TheSuitesCommandLooksTheWordUp()
		{
			// The assertions follow at once, without pumping, so the lookup has to finish inside
			// SetCommandParam.
			fForm.SetCommandParam(0, "dog", "English to Japanese", "");
			Assert.Equal("dog", History.Last().QueryText);
			Assert.Contains("犬", History.Last().ResultHtml);
		}
	}

	/// <summary>
	/// Mono's WebBrowser has no engine here; this takes the place of its host and keeps each page
	/// that the form hands it (the HTML set as DocumentText).
	/// </summary>
	class RenderedPages : RealProxy
	{
		/// <summary>
		/// The list shared by every proxy made from one Attach call, including the proxies handed
		/// out as return values.
		/// </summary>
		readonly List<string> fPages;

		RenderedPages(Type type, List<string> pages) : base(type)
		{
			fPages = pages;
		}

		/// <summary>
		/// Swaps the private webHost field of WebBrowserBase for a transparent proxy of the field's
		/// own type, and returns the list that will collect the pages.
		/// </summary>
		public static List<string> Attach(WebBrowser view)
		{
			List<string> pages = new List<string>();
			FieldInfo host = typeof(WebBrowserBase).GetField("webHost", BindingFlags.Instance | BindingFlags.NonPublic);
			host.SetValue(view, new RenderedPages(host.FieldType, pages).GetTransparentProxy());
			return pages;
		}

		public override IMessage Invoke(IMessage message)
		{
			IMethodCallMessage call = (IMethodCallMessage)message;
			// Only the setter for OuterHTML records anything; all other calls are answered with
			// harmless values.
			if (call.MethodName == "set_OuterHTML")
				fPages.Add((string)call.Args[0]);
			// An interface return type gets a new proxy that shares the list, so calls made
			// through returned objects are caught as well. A value type gets its default instance,
			// and void or any class gets null.
			Type type = ((MethodInfo)call.MethodBase).ReturnType;
			object result = type.IsInterface ? new RenderedPages(type, fPages).GetTransparentProxy()
				: type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
			// The ReturnMessage has no out arguments; it carries only the result and the caller's
			// call context.
			return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
		}
	}
}

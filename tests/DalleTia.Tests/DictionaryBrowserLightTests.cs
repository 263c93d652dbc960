using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DictionaryBrowserLightLib;
using Microsoft.Win32;
using Xunit;

namespace DalleTia.Tests
{
	public class DictionaryBrowserLightTests : IDisposable
	{
		const string ProductInfo = @"SOFTWARE\DalleTia_Corp\KoryaV20\ProductInfo";
		readonly string fQuickDic = Path.Combine(Path.GetTempPath(), "quick-" + Guid.NewGuid().ToString("N"));
		DictionaryBrowserLightForm fForm;

		public DictionaryBrowserLightTests()
		{
			// The quick dictionary is installed: the product's folder holds its module.
			Directory.CreateDirectory(Path.Combine(fQuickDic, "BinaryModules"));
			File.WriteAllText(Path.Combine(fQuickDic, "BinaryModules", "EJSRCH32.DLL"), "");
			Registry.LocalMachine.CreateSubKey(ProductInfo).SetValue("InstallFolder", fQuickDic);
			fForm = Ui.Start<DictionaryBrowserLightForm>();
		}

		public void Dispose()
		{
			if (!fForm.IsDisposed)
				fForm.Close();
			Registry.LocalMachine.CreateSubKey(ProductInfo).DeleteValue("InstallFolder", false);
			Directory.Delete(fQuickDic, true);
		}

		ToolStripComboBox Query { get { return Ui.Get<ToolStripComboBox>(fForm, "txSource"); } }
		LookupDatas History { get { return Ui.Get<LookupDatas>(fForm, "fLookupDatas"); } }
		bool NotFound { get { return Ui.Get<ToolStripStatusLabel>(fForm, "lblNotFound").Visible; } }

		void Lookup(string word)
		{
			Query.Text = word;
			Ui.Get<ToolStripButton>(fForm, "btLookup").PerformClick();
		}

		void Choose(string button, Func<ToolStripItem, bool> item)
		{
			Ui.Get<ToolStripDropDownButton>(fForm, button).DropDownItems.Cast<ToolStripItem>().First(item).PerformClick();
		}

		[Fact]
		public void ALookupOfAKnownWordIsShownAndKept()
		{
			Choose("btLanguagePair", i => (string)i.Tag == "English to Japanese");
			Lookup("apple");
			Assert.False(NotFound);
			Assert.Equal("apple", History.Single().QueryText);
			Assert.Contains("りんご", History.Single().ResultHtml);
			Assert.Contains("apple", Query.Items.Cast<string>());
		}

		[Fact]
		public void AnUnknownWordShowsNotFound()
		{
			Choose("btLanguagePair", i => (string)i.Tag == "English to Japanese");
			Lookup("zebra");
			Assert.True(NotFound);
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
			Assert.False(forward.Enabled);
			back.PerformClick();
			Assert.Equal("book", Query.Text);
			back.PerformClick();
			Assert.Equal("apple", Query.Text);
			Assert.False(back.Enabled);
			forward.PerformClick();
			Assert.Equal("book", Query.Text);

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

			Choose("btSelectDictionary", i => i.Name == "menuQuick");
			Assert.False(Ui.Get<ToolStripDropDownButton>(fForm, "btLanguagePair").Enabled);
			Lookup("water");
			Assert.Equal("English to Japanese", History.Last().LanguagePair);

			fForm = Ui.Restart(fForm);
			Assert.Equal("Japanese to English", Ui.Get<string>(fForm, "fCurrentLanguagePair"));
			Assert.Equal("Business", Ui.Get<string>(fForm, "fCurrentStyleName"));
			Assert.True(Ui.Get<ToolStripMenuItem>(fForm, "menuQuick").Checked);

			Choose("btSelectDictionary", i => i.Name == "menuTranslate");
			fForm = Ui.Restart(fForm);
			Assert.True(Ui.Get<ToolStripMenuItem>(fForm, "menuTranslate").Checked);
		}

		[Fact]
		public void TheFontItemsReachTheFontSettings()
		{
			string text = Ui.Traced(() =>
			{
				Ui.Get<ToolStripMenuItem>(fForm, "btFontSettingLarge").PerformClick();
				Ui.Get<ToolStripMenuItem>(fForm, "btFontSettingReset").PerformClick();
			});
			Assert.Contains("LaunchKoryaApplet\tK20CommonPreferencesEditor.Application\t1\t", text);
			Assert.Contains("LaunchKoryaApplet\tK20CommonPreferencesEditor.Application\t-2\t", text);
		}

		[Fact]
		public void TheGuidedTourOpensAndFollowsTheForm()
		{
			Ui.Get<ToolStripButton>(fForm, "btNavi").PerformClick();
			Form tour = Application.OpenForms.Cast<Form>().Last();
			Assert.Equal("ガイダンス", tour.Text);
			Ui.Get<ListBox>(tour, "lstScenarios").SelectedIndex = 1;
			Ui.Click(tour, "btNext");
			Assert.Equal("1. 検索する文字の入力", Ui.Get<Label>(tour, "lbTitle").Text);
			Ui.Click(tour, "btNext");
			Assert.Equal("2. 辞書引きの実行", Ui.Get<Label>(tour, "lbTitle").Text);
			Ui.Get<ToolStripButton>(fForm, "btLookup").PerformClick();
			Assert.True(Ui.Until(() => Ui.Get<Label>(tour, "lbTitle").Text == "3. 辞書引きされましたか？", 2000));
			Assert.False(Ui.Get<Button>(tour, "btNext").Enabled);
			tour.Close();
		}

		[Fact]
		public void TheSuitesCommandLooksTheWordUp()
		{
			fForm.SetCommandParam(0, "dog", "English to Japanese", "");
			Assert.Equal("dog", History.Last().QueryText);
			Assert.Contains("犬", History.Last().ResultHtml);
		}
	}
}

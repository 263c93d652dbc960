/*
 * Checks the string helpers that split language pairs and clean file names, and the language pair
 * menu, which takes its pairs from the translation engine helper and moves the check mark to the
 * clicked item.
 */
using System.Linq;
using System.Windows.Forms;
using DalleTia.StringUtils;
using DalleTia.TSLanguagePairMenu;
using SolviDex;
using Xunit;

namespace DalleTia.Tests
{
	public class HelpersTests
	{
		[Fact]
		public void SplitLanguagePairGivesSourceAndTarget()
		{
			Assert.Equal(new[] { "English", "Japanese" }, StrUtil.SplitLanguagePair("English to Japanese"));
			// A text without " to " gives a one-element array.
			Assert.Equal(new[] { "Japanese" }, StrUtil.SplitLanguagePair("Japanese"));
		}

		[Fact]
		public void PairMenuListsTheEnginePairsAndChecksTheClickedOne()
		{
			XlateHelperClass helper = new XlateHelperClass();
			TSLanguagePairMenuClass menu = new TSLanguagePairMenuClass(helper);
			// By default, pairs that cross engines are left out; passing cross_dictionary adds
			// them.
			Assert.DoesNotContain("Korean to ChineseS", menu.Pairs.Cast<string>());
			Assert.Contains("Korean to ChineseS", new TSLanguagePairMenuClass(helper, ALLOWCROSSENGINE.cross_dictionary).Pairs.Cast<string>());

			menu.Pairs = new[] { "English to Japanese", "Japanese to English", "Japanese to Korean" };
			ToolStripDropDownButton button = new ToolStripDropDownButton();
			string clicked = null;
			// SetupPairMenu makes one item per pair and checks the given current pair. The
			// button's tooltip shows that pair's display text.
			menu.SetupPairMenu(button, (s, e) => clicked = menu.ClickedLanguagePair(s), false, "Japanese to English", -1);

			Assert.Equal(3, button.DropDownItems.Count);
			ToolStripMenuItem first = (ToolStripMenuItem)button.DropDownItems[0];
			ToolStripMenuItem second = (ToolStripMenuItem)button.DropDownItems[1];
			Assert.Equal("英語 → 日本語", first.Text);
			Assert.True(second.Checked);
			Assert.Equal("日本語 → 英語", button.ToolTipText);

			// The click handler gets the item as the sender, ClickedLanguagePair maps it back to
			// its pair, and the check moves to that item.
			first.PerformClick();
			Assert.Equal("English to Japanese", clicked);
			Assert.True(first.Checked);
			Assert.False(second.Checked);
		}

		[Fact]
		public void HanToZenWidensTheCharactersAFileNameCantHold()
		{
			// Each of the nine characters reserved in file names becomes its full-width form, and
			// the tab is left as it is.
			Assert.Equal("＼／：＊？＂＜＞｜\t", StrUtil.HanToZen("\\/:*?\"<>|\t"));
		}

		[Fact]
		public void CleaningFNameReplacesOrDropsBadCharacters()
		{
			Assert.Equal("a_b_c_d漢", StrUtil.CleaningFName("a/b?c:d漢", '_'));
			// A replacement of '\0' drops the bad characters instead of replacing them, and the
			// tab is dropped as well.
			Assert.Equal("abcd", StrUtil.CleaningFName("a\\b*c\t|d", '\0'));
		}
	}
}

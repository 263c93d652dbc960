/*
 * Tests four shared libraries directly, without a main form: the pair info classes derive names
 * and half pairs from a pair string, the touch-word helper reads text from a shown text box under
 * a screen point, and the entry control exposes its sides and gender combos as properties. Only
 * the touch-word test needs a window and a pumped message queue.
 */
using System.Drawing;
using System.Windows.Forms;
using EasyToEntryLib;
using ExcelHelper;
using Xunit;
using EntryControl = WindowsControlLibraryType2.WindowsControlLibraryType2;

namespace DalleTia.Tests
{
	public class LibrariesTests
	{
		[Fact]
		public void PairDetailInfoGivesTheLanguagesAndTheirDisplayNames()
		{
			// The test reads back only names taken from the pair string, not the five flags.
			PairDetailInfo info = new PairDetailInfo("Korean to Klingon", true, false, true, false, true);
			Assert.Equal("Korean", info.SourceLanguage);
			Assert.Equal("韓国語", info.SourceUI);
			Assert.Equal("Klingon", info.TargetUI);
		}

		[Fact]
		public void EnginePairInfoGivesShortNameAndHalfPairs()
		{
			EnginePairInfo cross = new EnginePairInfo("Korean to ChineseS", "Japanese", true);
			Assert.True(cross.Cross);
			// As asserted, Korean to ChineseS shortens to KtoC, and the middle language Japanese
			// splits the pair into two halves.
			Assert.Equal("KtoC", cross.ShortName);
			Assert.Equal("Korean to Japanese", cross.FirstPair);
			Assert.Equal("Japanese to ChineseS", cross.SecondPair);

			// A pair string with no " to " is expected to give an Unknown middle, with Cross and
			// UDSupport false though true was passed.
			EnginePairInfo broken = new EnginePairInfo("Korean", "Japanese", true);
			Assert.Equal("Unknown", broken.Middle);
			Assert.False(broken.Cross);
			Assert.False(broken.UDSupport);
		}

		[Fact]
		public void GetTouchWordGivesTheWordOrParagraphUnderThePoint()
		{
			using (Form form = new Form())
			{
				TextBox box = new TextBox();
				box.Multiline = true;
				box.SetBounds(0, 0, 400, 100);
				box.Text = "hello brave world\r\nsecond line";
				form.Controls.Add(box);
				form.Show();
				// Lets the form lay out and paint the box before screen positions are taken from
				// it.
				Ui.Pump(100);

				// Index 8 lies inside brave (hello and the space take 0 to 5, b is 6); the 2,3
				// offset moves the point off the glyph's corner into its body.
				Point inBrave = box.PointToScreen(box.GetPositionFromCharIndex(8));
				inBrave.Offset(2, 3);
				AddinExcelHelper helper = new AddinExcelHelper();
				Assert.Equal("brave", helper.GetTouchWord(1, inBrave.X, inBrave.Y));
				Assert.Equal("hello brave world", helper.GetTouchWord(0, inBrave.X, inBrave.Y));
				// Y 150 is below the 100-pixel-high box, so no text is under the point and an
				// empty string is expected.
				Point outside = form.PointToScreen(new Point(10, 150));
				Assert.Equal("", helper.GetTouchWord(1, outside.X, outside.Y));
			}
		}

		[Fact]
		public void EntryControlReadsOutItsSidesAndCombos()
		{
			// The control is never put on a form or shown.
			EntryControl control = new EntryControl();
			control.SourceText = "apple";
			control.TargetText = "りんご";
			control.SourceGenderComboBoxUsed = true;
			control.SourceGenderComboBoxItems = new object[] { "feminine", "masculine" };
			control.TargetGenderComboBoxItems = new object[] { "neuter" };

			// Items select the first entry on the source side, whose combo is used, while the
			// target combo stays at -1 even with one item.
			Assert.Equal(0, control.SourceGenderComboBoxIndex);
			Assert.Equal("feminine", control.SourceGenderComboBoxText);
			Assert.Equal(-1, control.TargetGenderComboBoxIndex);

			// Once the source side is disabled, SourceText reads as empty though apple was set;
			// the target is unaffected.
			control.SourceEnabled = false;
			Assert.Equal("", control.SourceText);
			Assert.Equal("りんご", control.TargetText);

			// A tab in the target text is read back as a space.
			control.TargetText = "赤い\tりんご";
			Assert.Equal("赤い りんご", control.TargetText);
		}
	}
}

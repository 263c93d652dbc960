/*
 * Drives the translation memory editor form through its menus and dialogs and checks what it lists
 * and keeps across restarts. Each test gets its own temp root: the constructor points the per-user
 * path root in the registry at it, clears the editor's saved settings, builds two empty SQLite
 * stores from the t_phrase.sql script and only then starts the form; Dispose closes the form,
 * deletes the root and restores the registry values. Entries go in through the EntryForm dialog
 * via Ui.Script, and Rows reads the grid back as source and target pairs. The last two tests call
 * the store class directly.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalleTia.AboutDialog;
using DalleTia.MultiTMAEditor;
using Microsoft.Win32;
using TMAClass;
using Xunit;

namespace DalleTia.Tests
{
	public class MultiTMAEditorTests : IDisposable
	{
		const string Key = @"Software\DalleTia_Corp\KoryaV20\ProductInfo";
		/// <summary>
		/// A fresh folder per test instance, so no store carries rows from an earlier test.
		/// </summary>
		readonly string fRoot = Path.Combine(Path.GetTempPath(), "tma-" + Guid.NewGuid().ToString("N"));
		readonly List<string> fMessages = new List<string>();
		MultiDBForm fForm;

		/// <summary>The store of a pair, made as the README's start makes it.</summary>
		string Store(string folder, string file)
		{
			// The path joins the user root, the machine value DalleTia, the pair folder and TMA,
			// matching the two registry values the constructor sets.
			string path = Path.Combine(fRoot, "DalleTia", folder, "TMA", file);
			// An existing store is returned untouched, so calling Store again for the same pair
			// keeps its rows.
			if (!File.Exists(path))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + path))
				{
					connection.Open();
					SQLiteCommand command = connection.CreateCommand();
					// The schema script is read from the test output folder, so t_phrase.sql must
					// be copied there.
					command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "t_phrase.sql"));
					command.ExecuteNonQuery();
				}
			}
			return path;
		}

		// The registry values of the README's start, put back when the test ends.
		readonly object fMachineRoot = Registry.LocalMachine.CreateSubKey(Key).GetValue("UserPathRoot");
		readonly object fUserRoot = Registry.CurrentUser.CreateSubKey(Key).GetValue("UserPathRoot");

		public MultiTMAEditorTests()
		{
			// The field initialisers above run before this body, so the old values are captured
			// before they are overwritten here.
			Registry.LocalMachine.CreateSubKey(Key).SetValue("UserPathRoot", "DalleTia");
			Registry.CurrentUser.CreateSubKey(Key).SetValue("UserPathRoot", fRoot);
			// With the saved settings gone, no pair is remembered from a previous test; false
			// keeps a missing key from throwing.
			Registry.CurrentUser.DeleteSubKeyTree(@"Software\DalleTia_Corp\KoryaV20\MultiTMAEditor", false);
			Store("JKTranslation", "_KoryaUser.lpmjk");
			Store("JCsTranslation", "_KoryaUser.lpmjcs");
			fForm = Ui.Start<MultiDBForm>();
		}

		public void Dispose()
		{
			// A test may have closed the form already, so it is closed only if still alive.
			if (!fForm.IsDisposed)
				fForm.Close();
			// Recursive delete; the root must exist here, which is why the test that deletes it
			// creates it again at its end.
			Directory.Delete(fRoot, true);
			Restore(Registry.LocalMachine, fMachineRoot);
			Restore(Registry.CurrentUser, fUserRoot);
		}

		static void Restore(RegistryKey hive, object value)
		{
			using (RegistryKey key = hive.CreateSubKey(Key))
			{
				// Null means the value was absent before the test, so it is removed rather than
				// set; false keeps a missing value from throwing.
				if (value == null)
					key.DeleteValue("UserPathRoot", false);
				else
					key.SetValue("UserPathRoot", value);
			}
		}

		DataGridView Grid { get { return Ui.Get<DataGridView>(fForm, "dataGridViewMDB"); } }

		string[][] Rows()
		{
			// Each row becomes a two-item array, source then target, so tests can compare whole
			// grids against nested arrays.
			return Grid.Rows.Cast<DataGridViewRow>().Select(r => new[] { (string)r.Cells[0].Value, (string)r.Cells[1].Value }).ToArray();
		}

		void Pair(string pair)
		{
			// Menu items are matched by Tag holding the pair string; First throws if no item has
			// that pair.
			Ui.Get<ToolStripDropDownButton>(fForm, "btLanguagePair").DropDownItems.Cast<ToolStripItem>().First(i => (string)i.Tag == pair).PerformClick();
		}

		void Add(string source, string target, params Ui.Step[] more)
		{
			// New entry opens EntryForm modally; the first step fills both boxes and presses OK,
			// and any extra steps answer what follows, such as a refusal message.
			Ui.Script(() => Ui.Get<ToolStripMenuItem>(fForm, "miNewEntry").PerformClick(),
				new[] { Ui.On<EntryForm>(f => { Ui.Get<TextBox>(f, "tbSource").Text = source; Ui.Get<TextBox>(f, "tbTarget").Text = target; Ui.Click(f, "btOK"); }) }.Concat(more).ToArray());
		}

		[Fact]
		public void AddedPairsAreListedAndKeptAfterARestart()
		{
			Pair("Japanese to Korean");
			Add("こんにちは", "안녕하세요");
			Add("本を3冊買う", "책을 3권 사다");
			Assert.Equal(new[] { "こんにちは", "本を3冊買う" }, Rows().Select(r => r[0]));
			Assert.Equal("1 / 2", Ui.Get<ToolStripStatusLabel>(fForm, "toolStripStatusLabel").Text);

			// Restart closes the form, which saves the chosen pair, and reopens it, so later
			// checks read the store and settings back from disk.
			fForm = Ui.Restart(fForm);
			Assert.Equal("Japanese to Korean", Ui.Get<string>(fForm, "m_langPair"));
			Assert.Equal(new[] { "안녕하세요", "책을 3권 사다" }, Rows().Select(r => r[1]));
		}

		[Fact]
		public void ADuplicateSourceSentenceIsRefused()
		{
			Pair("Japanese to Korean");
			Add("こんにちは", "안녕하세요");
			// The second add meets a message box, answered OK and recorded, and then the
			// still-open EntryForm is cancelled.
			Add("こんにちは", "안녕", Ui.Answer(DialogResult.OK, fMessages), Ui.On<EntryForm>(f => Ui.Click(f, "btCancel")));
			Assert.Single(fMessages);
			Assert.Single(Rows());
			fForm = Ui.Restart(fForm);
			// The refused attempt left the stored target unchanged on disk too.
			Assert.Equal("안녕하세요", Rows().Single()[1]);
		}

		[Fact]
		public void EditAndDeleteChangeTheStore()
		{
			Pair("Japanese to Korean");
			Add("こんにちは", "안녕하세요");
			Add("さようなら", "안녕히 가세요");
			// Selection is reset so the edit acts on exactly the chosen row.
			Grid.ClearSelection();
			Grid.Rows[0].Selected = true;
			Ui.Script(() => Ui.Get<ToolStripMenuItem>(fForm, "miEditEntry").PerformClick(),
				Ui.On<EntryForm>(f => { Ui.Get<TextBox>(f, "tbTarget").Text = "안녕"; Ui.Click(f, "btOK"); }));
			Assert.Equal("안녕", Rows()[0][1]);

			Grid.ClearSelection();
			Grid.Rows[1].Selected = true;
			Ui.Script(() => Ui.Get<ToolStripMenuItem>(fForm, "miDeleteEntry").PerformClick(), Ui.Answer(DialogResult.Yes, fMessages));
			// The confirmation is expected to carry the selected count, here 1.
			Assert.Equal("選択された 1 件の例文を削除しますか？", fMessages.Single());

			fForm = Ui.Restart(fForm);
			Assert.Equal(new[] { new[] { "こんにちは", "안녕" } }, Rows());
		}

		[Fact]
		public void EachPairShowsItsOwnStore()
		{
			Pair("Japanese to Korean");
			Add("こんにちは", "안녕하세요");
			// This pair uses the other store made in the constructor, which starts empty.
			Pair("Japanese to ChineseS");
			Assert.Empty(Rows());
			Add("こんにちは", "你好");
			Pair("Japanese to Korean");
			Assert.Equal("안녕하세요", Rows().Single()[1]);
		}

		[Fact]
		public void TheSuitesCommandsSwitchThePairAndAddAPair()
		{
			// Commands as used here: 1 with a pair in the third argument switches pairs, 0 with
			// source and target adds an entry, and 2 and 3 are sent before and after the add with
			// empty arguments.
			fForm.SetCommandParam(1, "", "Japanese to Korean", "");
			Assert.Equal("Japanese to Korean", Ui.Get<string>(fForm, "m_langPair"));
			fForm.SetCommandParam(2, "", "", "");
			fForm.SetCommandParam(0, "ありがとう", "감사합니다", "");
			fForm.SetCommandParam(3, "", "", "");
			Assert.Equal(new[] { new[] { "ありがとう", "감사합니다" } }, Rows());
			Assert.Equal("1 / 1", Ui.Get<ToolStripStatusLabel>(fForm, "toolStripStatusLabel").Text);

			// With no store for the pair, nothing is added and no new entry is offered.
			fForm.Close();
			// Deleting the root removes both stores before the form starts again.
			Directory.Delete(fRoot, true);
			fForm = Ui.Start<MultiDBForm>();
			fForm.SetCommandParam(0, "ありがとう", "감사합니다", "");
			Assert.Empty(Rows());
			Assert.False(Ui.Get<ToolStripButton>(fForm, "btNewEntry").Enabled);
			// Recreated so Dispose can delete the root again.
			Directory.CreateDirectory(fRoot);
		}

		[Fact]
		public void SelectAllAndAbout()
		{
			Pair("Japanese to Korean");
			Add("こんにちは", "안녕하세요");
			Add("さようなら", "안녕히 가세요");
			Ui.Get<ToolStripMenuItem>(fForm, "miSelectAll").PerformClick();
			Assert.Equal(2, Grid.SelectedRows.Count);
			bool shown = false;
			// The flag is set only inside the step run on the About dialog, so it proves the
			// dialog was shown.
			Ui.Script(() => Ui.Get<ToolStripMenuItem>(fForm, "miAbout").PerformClick(), Ui.On<AboutDlgForm>(f => { shown = true; f.Close(); }));
			Assert.True(shown);
		}

		[Fact]
		public void GetMatchTMAGradesExactAndNearSentences()
		{
			// Writes straight to the pair's store without the form; Store returns the file the
			// constructor already made.
			accessTMA tma = new accessTMA();
			tma.InitializeTMA(Store("JKTranslation", "_KoryaUser.lpmjk"));
			Assert.Equal(0, tma.AddTMA("Japanese to Korean", "本を3冊買う", "책을 3권 사다"));
			Assert.Equal(0, tma.AddTMA("Japanese to Korean", "猫が魚を食べる", "고양이가 생선을 먹는다"));
			// A new source returns 0; the same source again returns -1 even with a different
			// target.
			Assert.Equal(-1, tma.AddTMA("Japanese to Korean", "本を3冊買う", "책"));

			string result = null;
			Assert.Equal(100, tma.GetMatchTMA("Japanese to Korean", "本を3冊買う", "", ref result));
			Assert.Equal("책을 3권 사다", result);
			result = null;
			// A sentence differing only in the count, 5 for 3, is expected to score 90 and give
			// the stored target.
			Assert.Equal(90, tma.GetMatchTMA("Japanese to Korean", "本を5冊買う", "", ref result));
			Assert.Equal("책을 3권 사다", result);
			result = null;
			// No close match gives -1, as does a pair with nothing stored, and result stays null
			// from the reset above.
			Assert.Equal(-1, tma.GetMatchTMA("Japanese to Korean", "犬が肉を食べる", "", ref result));
			Assert.Equal(-1, tma.GetMatchTMA("Korean to Japanese", "개", "", ref result));
			Assert.Null(result);
		}

		[Fact]
		public void InterjectionsAreCodedFive()
		{
			string path = Store("JKTranslation", "_KoryaUser.lpmjk");
			accessTMA tma = new accessTMA();
			tma.InitializeTMA(path);
			tma.AddTMA("Japanese to Korean", "ありがとう", "감사합니다");
			using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + path))
			{
				connection.Open();
				SQLiteCommand command = connection.CreateCommand();
				command.CommandText = "SELECT Phrase_Pos FROM t_phrase";
				// The one row written for ありがとう is expected to hold 5 in Phrase_Pos, read back as
				// text.
				Assert.Equal("5", command.ExecuteScalar());
			}
		}
	}
}

/*
 * Drives the Chinese and Japanese user-dictionary browser: import in merge or overwrite mode and
 * its cancelling, adding, editing and deleting entries through the entry dialogs, export, the pair
 * and style menus, the layout, the suite command and the about box. Each test starts a form on an
 * empty temporary dictionary folder, with the program's registry settings removed. Ui.Script runs
 * an action and answers each dialog it opens with the given steps. Ui.Restart gives a new form, so
 * fForm is reassigned, and the state read after it shows what was saved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DalleTia.AboutDialog;
using DalleTia.JxCDictionaryBrowser;
using EntryHelperLib;
using Microsoft.Win32;
using Xunit;

namespace DalleTia.Tests
{
	public class JxCBrowserTests : IDisposable
	{
		/// <summary>
		/// The third entry has two parts of speech. Its target separates the groups for each part
		/// with a bar and the words within a group with a semicolon, so 爱 gets 愛 as a noun and 愛する
		/// and 好む as verbs.
		/// </summary>
		const string ThreeEntries = @"<DictEntryExportData version=""3.5""><Entries>
<Entry><Source language=""ChineseS""><Pos>Noun</Pos><Inflections><Singular>水</Singular></Inflections></Source><Target language=""Japanese""><Inflections><BaseForm>水</BaseForm></Inflections></Target></Entry>
<Entry><Source language=""ChineseS""><Pos>Verb</Pos><Inflections><Singular>吃</Singular></Inflections></Source><Target language=""Japanese""><Inflections><BaseForm>食べる</BaseForm></Inflections></Target></Entry>
<Entry><Source language=""ChineseS""><Pos>Noun,Verb</Pos><Inflections><Singular>爱</Singular></Inflections></Source><Target language=""Japanese""><Inflections><BaseForm>愛|愛する;好む</BaseForm></Inflections></Target></Entry>
</Entries></DictEntryExportData>";

		readonly string fFolder = Path.Combine(Path.GetTempPath(), "jxc-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// The text of every message box answered through Ui.Answer, in the order shown.
		/// </summary>
		readonly List<string> fMessages = new List<string>();
		JxCDBForm fForm;

		public JxCBrowserTests()
		{
			Environment.SetEnvironmentVariable("USER_DICTIONARY_DIR", fFolder);
			// Passing false tolerates a missing key. Removing the settings lets each form start
			// with the default pair and style.
			Registry.CurrentUser.DeleteSubKeyTree(@"Software\DalleTia_Corp\KoryaV20\JxCDictionaryBrowser", false);
			fForm = Ui.Start<JxCDBForm>();
		}

		public void Dispose()
		{
			if (!fForm.IsDisposed)
				fForm.Close();
			Environment.SetEnvironmentVariable("USER_DICTIONARY_DIR", null);
			if (Directory.Exists(fFolder))
				Directory.Delete(fFolder, true);
		}

		DataGridView Grid { get { return Ui.Get<DataGridView>(fForm, "dataGridViewMDB"); } }

		string[] Sources()
		{
			return Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["uiSourceColumn"].Value).ToArray();
		}

		string Cell(string source, string column)
		{
			return (string)Grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["uiSourceColumn"].Value == source).Cells[column].Value;
		}

		/// <summary>
		/// Feeds the XML to the private ImportUD as a stream, in overwrite mode only while that
		/// menu item is checked. Without steps, the result message is answered OK and its text
		/// recorded.
		/// </summary>
		void Import(string xml, params Ui.Step[] steps)
		{
			Ui.Script(() => Ui.Call(fForm, "ImportUD", new MemoryStream(Encoding.UTF8.GetBytes(xml)),
				Ui.Get<ToolStripMenuItem>(fForm, "miImportUD_OverWrite").Checked ? EHUpdateMode.EH_OverWrite : EHUpdateMode.EH_Merge),
				steps.Length > 0 ? steps : new[] { Ui.Answer(DialogResult.OK, fMessages) });
		}

		/// <summary>
		/// Selects exactly the rows whose source is among the given texts.
		/// </summary>
		void Select(params string[] sources)
		{
			Grid.ClearSelection();
			foreach (DataGridViewRow row in Grid.Rows)
				row.Selected = sources.Contains((string)row.Cells["uiSourceColumn"].Value);
		}

		/// <summary>
		/// Answers the delete confirmation with Yes and records its text.
		/// </summary>
		void Delete(params string[] sources)
		{
			Select(sources);
			Ui.Script(() => Ui.Get<ToolStripMenuItem>(fForm, "miDeleteEntry").PerformClick(), Ui.Answer(DialogResult.Yes, fMessages));
		}

		/// <summary>
		/// Picks the part of speech by index in the word dialog, types the translation and
		/// confirms.
		/// </summary>
		static Ui.Step AddWord(int pos, string target)
		{
			return Ui.On<CxJEntryWordForm>(w =>
			{
				Ui.Get<ComboBox>(w, "cbPos").SelectedIndex = pos;
				Ui.Get<TextBox>(w, "tbTarget").Text = target;
				Ui.Click(w, "btOK");
			});
		}

		/// <summary>Types the source word into the entry dialog and opens its word dialog.</summary>
		static Ui.Step NewWord(string source)
		{
			return Ui.On<CxJEntryForm>(f => { Ui.Get<TextBox>(f, "tbSrcSingular").Text = source; Ui.Click(f, "btNew"); });
		}

		static Ui.Step Press(string button)
		{
			return Ui.On<CxJEntryForm>(f => Ui.Click(f, button));
		}

		[Fact]
		public void ImportListsTheEntriesSortedWithTheirTranslationsPerPartOfSpeech()
		{
			Import(ThreeEntries);
			// The rows are sorted rather than kept in file order: the file has 水 first, but 吃 is
			// listed first.
			Assert.Equal(new[] { "吃", "水", "爱" }, Sources());
			Assert.Equal("愛", Cell("爱", "uiTargetNounColumn"));
			// The semicolons of a group are shown with a following space.
			Assert.Equal("愛する; 好む", Cell("爱", "uiTargetVerbColumn"));
			// The status label shows the current row and the total.
			Assert.Equal("1 / 3", Ui.Get<ToolStripStatusLabel>(fForm, "toolStripStatusLabel").Text);
			Assert.Contains("3", fMessages.Single());
		}

		[Fact]
		public void ImportRefusesOtherVersionsAndMergesOrOverwrites()
		{
			// Version 2.0 and plain tab-separated text both give the same refusal message, and
			// nothing is imported.
			Import(ThreeEntries.Replace("3.5", "2.0"));
			Assert.Equal("読み込み可能なバージョンのファイルではありません。", fMessages.Single());
			Import("水\t食べる");
			Assert.Equal(fMessages[0], fMessages[1]);
			Assert.Empty(Sources());

			// Version 3.0 is accepted. Merging the changed file keeps the existing translation,
			// and only overwrite mode replaces it.
			Import(ThreeEntries.Replace("3.5", "3.0"));
			string changed = ThreeEntries.Replace(">水</BaseForm>", ">お水</BaseForm>");
			Import(changed);
			Assert.Equal("水", Cell("水", "uiTargetNounColumn"));
			Ui.Get<ToolStripMenuItem>(fForm, "miImportUD_OverWrite").Checked = true;
			Import(changed);
			Assert.Equal("お水", Cell("水", "uiTargetNounColumn"));
		}

		[Fact]
		public void StopDuringImportCancelsIt()
		{
			// The stop button, pressed while the first entry's progress is shown.
			Ui.Get<DictionaryEntryHelperClass>(fForm, "m_entryHelper").ProgressImport += n => Ui.Get<ToolStripItem>(fForm, "toolStripStopButton").PerformClick();
			Import(ThreeEntries);
			fForm = Ui.Restart(fForm);
			Assert.Equal(new[] { "水" }, Sources());
		}

		[Fact]
		public void NewEntryWithTwoPartsOfSpeechIsListedAndKept()
		{
			// Adds a noun translation and then two verb translations, opening a new word dialog
			// before each.
			Ui.Script(() => Ui.Get<ToolStripButton>(fForm, "btNewEntry").PerformClick(),
				NewWord("话"),
				AddWord(0, "話"), Press("btNew"), AddWord(1, "話す"), Press("btNew"), AddWord(1, "しゃべる"),
				Press("btOK"));
			Assert.Equal(new[] { "话" }, Sources());
			Assert.Equal("話", Cell("话", "uiTargetNounColumn"));
			Assert.Equal("話す; しゃべる", Cell("话", "uiTargetVerbColumn"));

			// The entry is still listed after the restart, so it was saved to the dictionary.
			fForm = Ui.Restart(fForm);
			Assert.Equal("話す; しゃべる", Cell("话", "uiTargetVerbColumn"));
		}

		[Fact]
		public void ANewEntryForAnExistingWordAsksBeforeReplacingIt()
		{
			Import(ThreeEntries);
			// For a source that already exists, OK asks first. No leaves the dialog open so it can
			// be cancelled, and Yes replaces the entry, leaving the count at three.
			Ui.Script(() => Ui.Get<ToolStripMenuItem>(fForm, "miNewEntry").PerformClick(),
				NewWord("水"),
				AddWord(0, "水分"), Press("btOK"), Ui.Answer(DialogResult.No, fMessages), Press("btCancel"));
			Assert.Equal("水", Cell("水", "uiTargetNounColumn"));

			Ui.Script(() => Ui.Get<ToolStripMenuItem>(fForm, "miNewEntry").PerformClick(),
				NewWord("水"),
				AddWord(0, "水分"), Press("btOK"), Ui.Answer(DialogResult.Yes, fMessages));
			Assert.Equal(3, Sources().Length);
			Assert.Equal("水分", Cell("水", "uiTargetNounColumn"));
		}

		[Fact]
		public void EditChangesTheListAndTheDictionary()
		{
			Import(ThreeEntries);
			Select("爱");
			// Deleting the first word of the list removes the noun translation and leaves the
			// verbs.
			Ui.Script(() => Ui.Get<ToolStripMenuItem>(fForm, "miEditEntry").PerformClick(),
				Ui.On<CxJEntryForm>(f => { Ui.Get<ListBox>(f, "ltTrgWords").SelectedIndex = 0; Ui.Click(f, "btDelete"); }),
				Press("btOK"));
			Assert.Equal("", Cell("爱", "uiTargetNounColumn"));
			Assert.Equal("愛する; 好む", Cell("爱", "uiTargetVerbColumn"));

			fForm = Ui.Restart(fForm);
			Assert.Equal("", Cell("爱", "uiTargetNounColumn"));
		}

		[Fact]
		public void TheEditDialogListsTranslationsByPartOfSpeechKeepingTheirOrder()
		{
			// Translations of one part of speech keep their order; an unknown part comes first.
			Import(ThreeEntries.Replace("<Pos>Noun,Verb</Pos>", "<Pos>Verb,Noun</Pos>").Replace("愛|愛する;好む", "愛する;好む|愛;愛情;恋;恋愛;好意;情")
				.Replace("<Pos>Noun</Pos>", "<Pos>Adjective,Interjection,Noun</Pos>").Replace(">水</BaseForm>", ">冷たい;寒い|おお|水;お水</BaseForm>"));
			Assert.Equal(new[] { "愛", "愛情", "恋", "恋愛", "好意", "情", "愛する", "好む" }, EditDialogWords("爱"));
			Assert.Equal(new[] { "おお", "水", "お水", "冷たい", "寒い" }, EditDialogWords("水"));
		}

		/// <summary>The translations that the edit dialog lists for the entry, in their order.</summary>
		string[] EditDialogWords(string source)
		{
			string[] words = null;
			Select(source);
			Ui.Script(() => Ui.Get<ToolStripMenuItem>(fForm, "miEditEntry").PerformClick(),
				Ui.On<CxJEntryForm>(f => { words = Ui.Get<SortableBindingList_CxJEntryWord>(f, "m_CxJEntryWords").Select(w => w.Target).ToArray(); Ui.Click(f, "btCancel"); }));
			return words;
		}

		[Fact]
		public void DeleteRemovesOneSeveralOrAll()
		{
			StringBuilder many = new StringBuilder(@"<DictEntryExportData version=""3.5""><Entries>");
			// The sources w00 to w13 have two digits so that the sorted order follows the numbers.
			// These entries carry no language attributes.
			for (int i = 0; i < 14; i++)
				many.AppendFormat(@"<Entry><Source><Pos>Noun</Pos><Inflections><Singular>w{0:00}</Singular></Inflections></Source><Target><Inflections><BaseForm>t{0}</BaseForm></Inflections></Target></Entry>", i);
			Import(many.Append("</Entries></DictEntryExportData>").ToString());
			Ui.Get<ToolStripMenuItem>(fForm, "miSelectAll").PerformClick();
			Assert.Equal(14, Grid.SelectedRows.Count);

			Delete("w00", "w05");
			// The confirmation names the number of selected entries.
			Assert.Equal("選択された 2 件のエントリを削除しますか？", fMessages.Last());
			Assert.Equal(12, Sources().Length);

			// Deletes the first 11 of the 12 remaining rows, which leaves w13.
			Delete(Sources().Take(11).ToArray());
			Assert.Equal(new[] { "w13" }, Sources());

			Ui.Get<ToolStripMenuItem>(fForm, "miSelectAll").PerformClick();
			Assert.Single(Grid.SelectedRows);
			// Deleting with one row left empties the list, and the restart shows the empty
			// dictionary was saved.
			Ui.Script(() => Ui.Get<ToolStripMenuItem>(fForm, "miDeleteEntry").PerformClick(), Ui.Answer(DialogResult.Yes));
			fForm = Ui.Restart(fForm);
			Assert.Empty(Sources());
		}

		[Fact]
		public void ExportWritesAFileThatImportsAgain()
		{
			Import(ThreeEntries);
			MemoryStream exported = new MemoryStream();
			// Passing null to DeleteUDEntry removes every entry, as the empty list after the
			// restart shows.
			Ui.Call(fForm, "ExportUD", exported);
			Ui.Call(fForm, "DeleteUDEntry", null, null);
			fForm = Ui.Restart(fForm);
			Assert.Empty(Sources());

			// The re-import gives the same rows and the same verb group, so export keeps the
			// part-of-speech groups.
			Import(Encoding.UTF8.GetString(exported.ToArray()));
			Assert.Equal(new[] { "吃", "水", "爱" }, Sources());
			Assert.Equal("愛する; 好む", Cell("爱", "uiTargetVerbColumn"));
		}

		[Fact]
		public void PairAndStyleMenusSwitchTheDictionaryAndAreKept()
		{
			Import(ThreeEntries);
			ToolStripDropDownButton pairs = Ui.Get<ToolStripDropDownButton>(fForm, "btLanguagePair");
			// The pair menu has four pairs. Another pair shows its own, empty dictionary and its
			// own target columns.
			Assert.Equal(4, pairs.DropDownItems.Count);
			pairs.DropDownItems.Cast<ToolStripItem>().First(i => (string)i.Tag == "Japanese to ChineseT").PerformClick();
			Assert.Equal("Japanese to ChineseT", fForm.LangPair);
			Assert.Empty(Sources());
			Assert.True(Grid.Columns["uiTargetNominalAdjectiveColumn"].Visible);
			Assert.False(Grid.Columns["uiTargetColumn"].Visible);

			ToolStripDropDownButton styles = Ui.Get<ToolStripDropDownButton>(fForm, "btTranslateStyle");
			styles.DropDownItems.Cast<ToolStripItem>().First(i => (string)i.Tag == "Business").PerformClick();
			Assert.Equal("Business", fForm.TransStyle);

			fForm = Ui.Restart(fForm);
			Assert.Equal("Japanese to ChineseT", fForm.LangPair);
			Assert.Equal("Business", fForm.TransStyle);
			// Switching back to the first pair shows the three imported entries again.
			Ui.Get<ToolStripDropDownButton>(fForm, "btLanguagePair").DropDownItems.Cast<ToolStripItem>().First(i => (string)i.Tag == "ChineseS to Japanese").PerformClick();
			Assert.Equal(3, Sources().Length);
			Assert.False(Grid.Columns["uiTargetNominalAdjectiveColumn"].Visible);
		}

		[Fact]
		public void TheToolbarShowsBelowTheMenuWithTheDefaultStyleChecked()
		{
			// Checks, in screen coordinates, that the toolbar lies inside the form, below the
			// menu, and above the content panel.
			Rectangle menu = Screen(Ui.Get<MenuStrip>(fForm, "menuStripMDB"));
			Rectangle toolbar = Screen(Ui.Get<ToolStrip>(fForm, "toolStripMDB"));
			Assert.True(fForm.RectangleToScreen(fForm.ClientRectangle).Contains(toolbar));
			Assert.True(toolbar.Top >= menu.Bottom);
			Assert.True(Screen(Ui.Get<ToolStripContainer>(fForm, "toolStripContainer").ContentPanel).Top >= toolbar.Bottom);

			ToolStripDropDownButton styles = Ui.Get<ToolStripDropDownButton>(fForm, "btTranslateStyle");
			// The default style's tag is the empty string, and the button shows that style's
			// display text.
			Assert.Equal("", (string)styles.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Checked).Tag);
			Assert.Equal("一般", styles.Text);
		}

		static Rectangle Screen(Control control)
		{
			return control.RectangleToScreen(control.ClientRectangle);
		}

		[Fact]
		public void TheSuitesCommandSelectsAnEntryOrOpensANewOneWithTheWord()
		{
			Import(ThreeEntries);
			// A word that is already listed becomes the current row once messages are pumped.
			fForm.SetCommandParam(0, "爱", "ChineseS to Japanese", "");
			Ui.Pump();
			Assert.Equal("爱", (string)Grid.CurrentRow.Cells["uiSourceColumn"].Value);

			string word = null;
			// A word that is not listed opens the new entry dialog with the word already typed in;
			// the pump gives the dialog time to appear.
			Ui.Script(() => { fForm.SetCommandParam(0, "茶", "ChineseS to Japanese", ""); Ui.Pump(1000); },
				Ui.On<CxJEntryForm>(f => { word = Ui.Get<TextBox>(f, "tbSrcSingular").Text; Ui.Click(f, "btCancel"); }));
			Assert.Equal("茶", word);
		}

		[Fact]
		public void AboutOpensTheAboutBox()
		{
			bool shown = false;
			// The about box is closed from inside its step, which lets the script return.
			Ui.Script(() => Ui.Get<ToolStripMenuItem>(fForm, "miAbout").PerformClick(),
				Ui.On<AboutDlgForm>(f => { shown = true; f.Close(); }));
			Assert.True(shown);
		}
	}
}

/*
 * Edits one user-dictionary entry in a dialog: a source word, with an extra reading field for
 * Japanese-to-Chinese pairs, and a list of target words, each tagged with a part of speech. Load
 * copies the given Entry into a bound list of CxJEntryWord items, spreading Targets1–3 under the
 * matching source part of speech. The list buttons add, edit, delete or reorder items, and each
 * then calls UpdateControl to recompute which buttons are enabled. When the dialog closes with OK,
 * FormClosing regroups the list by part of speech, builds a new Entry, checks the main form for an
 * existing entry and asks it to add or update. The helpers and main form must be supplied before
 * Load, because Load uses them without null checks.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

using DalleTia.StringUtils;
using DalleTia.JxCDictionaryBrowser.Properties;

using SolviDex;
using EntryHelperLib;

namespace DalleTia.JxCDictionaryBrowser
{
    /// <summary>
    /// 訳語追加編集フォーム
    /// </summary>
    public partial class CxJEntryForm : Form
    {
        /// <summary>
        /// 編集可能桁数
        /// </summary>
        private const int c_MaxLength = 85;

        #region フィールド
        /// <summary>
        /// エンジンへルパー
        /// </summary>
        private XlateHelperClass m_xlateHelper;
        /// <summary>
        /// 辞書エントリーへルパー
        /// </summary>
        private DictionaryEntryHelperClass m_entryHelper;
        /// <summary>
        /// メインフォーム
        /// </summary>
        private JxCDBForm m_formMDB;
        /// <summary>
        /// 辞書エントリ
        /// </summary>
        private Entry m_entry;
        /// <summary>
        /// 訳語エントリーリスト
        /// </summary>
        private SortableBindingList_CxJEntryWord m_CxJEntryWords;
        /// <summary>
        /// 訳語文字列
        /// </summary>
        private string m_word;
        /// <summary>
        /// 言語ペア
        /// </summary>
        private string m_langPair;
        /// <summary>
        /// 更新中フラグ
        /// </summary>
        private bool m_updating;
        /// <summary>
        /// ＯＫフラグ
        /// </summary>
        private bool m_OK;
        #endregion

        #region プロパティ
        /// <summary>
        /// エンジンへルパー
        /// </summary>
        public XlateHelperClass XlateHelper
        {
            // The setters let a form made with the default constructor be given the same
            // collaborators that the five-argument constructor takes; they must be set before the
            // form is shown.
            set { m_xlateHelper = value; }
        }
        /// <summary>
        /// 辞書エントリーへルパー
        /// </summary>
        public DictionaryEntryHelperClass EntryHelper
        {
            set { m_entryHelper = value; }
        }
        /// <summary>
        /// メインフォーム
        /// </summary>
        public JxCDBForm FormMDB
        {
            set { m_formMDB = value; }
        }
        /// <summary>
        /// When this is null, or lacks Source or Target, Load treats the dialog as creating a new
        /// entry and seeds the source box from the constructor's word instead.
        /// </summary>
        public Entry Entry
        {
            set { m_entry = value; }
        }
        /// <summary>
        /// 設定された品詞リスト
        /// </summary>
        public string[] Poses
        {
            // Returns one part of speech per list item, in list order, duplicates included; for
            // items A:n, A:v, B:x it yields A, A, B.
            get
            {
                // The list is created only in Load, so before the form has loaded this property
                // returns null instead of an empty array.
                if (m_CxJEntryWords != null)
                {
                    List<string> poses = new List<string>();
                    foreach (CxJEntryWord ent in m_CxJEntryWords)
                    {
                        // Null items are skipped, so the array can be shorter than the list.
                        if (ent != null)
                        {
                            poses.Add(ent.Pos);
                        }
                    }
                    return poses.ToArray();
                }
                return null;
            }
        }
        #endregion

        #region ロードフラグ
        /// <summary>
        /// ロードフラグ
        /// </summary>
        private bool m_loading = true;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CxJEntryForm()
        {
            // Runs first for both constructors, because the five-argument one chains here through
            // this() before storing its arguments.
            InitializeComponent();
        }
        public CxJEntryForm(
            XlateHelperClass xlateHelper, DictionaryEntryHelperClass entryHelper,
            JxCDBForm form, Entry ent, string word)
            : this()
        {
            // These only store references; no helper is called until Load runs.
            m_xlateHelper = xlateHelper;
            m_entryHelper = entryHelper;
            m_formMDB = form;
            m_entry = ent;
            m_word = word;
        }
        #endregion

        #region フォームイベント
        /// <summary>
        /// フォームロード
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void CxJEntryForm_Load(object sender, EventArgs e)
        {
            // 言語ペア
            m_langPair = m_xlateHelper.GetCurrentEnginePair();
            // 言語ペア分割
            string[] langs = StrUtil.SplitLanguagePair(m_langPair);
            // ソース言語
            gbSrcLang.Text = m_xlateHelper.GetUILanguageName(
                langs[0],
                UILANGUAGETYPE.UILANGUAGE_LANGUAGE_ONLY,
                UILANGUAGESHORTCUT.UILANGUAGE_SHORTCUT_FALSE);
            // ターゲット言語
            gbTrgLang.Text = m_xlateHelper.GetUILanguageName(
                langs[1],
                UILANGUAGETYPE.UILANGUAGE_LANGUAGE_ONLY,
                UILANGUAGESHORTCUT.UILANGUAGE_SHORTCUT_FALSE);
            // ソース言語ふりがな
            bool bVisible = (m_langPair == "Japanese to ChineseS" || m_langPair == "Japanese to ChineseT");
            // Only the two Japanese-to-Chinese pairs use the reading box; for other pairs it stays
            // hidden and is ignored both in UpdateControl and when the entry is built.
            lbSrcPlural.Visible = bVisible;
            tbSrcPlural.Visible = bVisible;

            // 訳語エントリーリスト作成
            m_CxJEntryWords = new SortableBindingList_CxJEntryWord(m_formMDB);
            
            // リストボックスのデータソース指定
            ltTrgWords.DataSource = m_CxJEntryWords;
            // リストボックスの表示メンバー指定
            ltTrgWords.DisplayMember = "UiEntryWord";

            // Any false part here sends control to the else branch, so an entry missing Source or
            // Target behaves like a brand-new entry.
            if (m_entry != null && m_entry.Source != null && m_entry.Target != null)
            {
                if (m_entry.Source.Inflections != null)
                {
                    // 単数形
                    tbSrcSingular.Text = m_entry.Source.Inflections.Singular;
                    // 複数形
                    tbSrcPlural.Text = m_entry.Source.Inflections.Plural;
                }
                // Target words are loaded only when both the source part-of-speech array and the
                // target inflections exist; otherwise the list stays empty and OK remains
                // disabled.
                if (m_entry.Source.Poses != null && m_entry.Target.Inflections != null)
                {
                    // 品詞
                    for (int i = 0; i < m_entry.Source.Poses.Length; i++)
                    {
                        // Part of speech i owns target array i+1, so Poses[0] pairs with Targets1
                        // and Poses[2] with Targets3; a fourth or later part of speech matches no
                        // case and adds nothing.
                        switch (i)
                        {
                            case 0:
                                if (m_entry.Target.Inflections.Targets1 != null)
                                {
                                    foreach (string target in m_entry.Target.Inflections.Targets1)
                                    {
                                        CxJEntryWord ent = new CxJEntryWord(
                                                m_entry.Source.Poses[i], PosToUiPos(m_entry.Source.Poses[i]), target);
                                        m_CxJEntryWords.Add(ent);
                                    }
                                }
                                break;
                            case 1:
                                if (m_entry.Target.Inflections.Targets2 != null)
                                {
                                    foreach (string target in m_entry.Target.Inflections.Targets2)
                                    {
                                        CxJEntryWord ent = new CxJEntryWord(
                                                m_entry.Source.Poses[i], PosToUiPos(m_entry.Source.Poses[i]), target);
                                        m_CxJEntryWords.Add(ent);
                                    }
                                }
                                break;
                            case 2:
                                if (m_entry.Target.Inflections.Targets3 != null)
                                {
                                    foreach (string target in m_entry.Target.Inflections.Targets3)
                                    {
                                        CxJEntryWord ent = new CxJEntryWord(
                                                m_entry.Source.Poses[i], PosToUiPos(m_entry.Source.Poses[i]), target);
                                        m_CxJEntryWords.Add(ent);
                                    }
                                }
                                break;
                        }
                    }
                    // Sorting only after every item has been added avoids re-sorting the bound
                    // list once per item.
                    m_CxJEntryWords.Sort(ListSortDirection.Ascending);
                }
            }
            else
            {
                // New entry: the word supplied by the caller becomes the proposed source text.
                tbSrcSingular.Text = m_word;
            }

            // Cleared only here, so the TextChanged and SelectedIndexChanged events raised while
            // the controls and DataSource were being filled returned early from UpdateControl.
            m_loading = false;
            UpdateControl();
        }
        /// <summary>
        /// フォームクロージング
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void CxJEntryForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ＯＫの場合 (Mono raises FormClosing before btOK's Click, so the OK button is told by
            // the dialog result that it sets)
            if (DialogResult == DialogResult.OK && m_formMDB != null)
            {
                // These four lists are parallel: poses[k] is the part of speech whose target words
                // go into list k+1.
                List<string> poses = new List<string>();
                List<string> targets1 = new List<string>();
                List<string> targets2 = new List<string>();
                List<string> targets3 = new List<string>();
                // Parts of speech are numbered in the order they first appear. For items A1, A2,
                // B1, C1, D1, A3, poses becomes A, B, C; targets1 gets A1 and A2, targets2 B1,
                // targets3 C1; the loop stops at D1, so A3 is not collected.
                foreach (CxJEntryWord ent in m_CxJEntryWords)
                {
                    // A linear search is enough here because poses never holds more than three
                    // items.
                    int idx = poses.FindIndex(delegate(string pos) { return pos == ent.Pos; });
                    if(idx < 0)
                    {
                        if (poses.Count >= 3)
                        {
                            // Entryは３品詞まで
                            break;
                        }
                        // A new part of speech takes the next free slot, which is its index after
                        // it is added.
                        idx = poses.Count;
                        poses.Add(ent.Pos);
                    }
                    switch (idx)
                    {
                        case 0:
                            targets1.Add(ent.Target);
                            break;
                        case 1:
                            targets2.Add(ent.Target);
                            break;
                        case 2:
                            targets3.Add(ent.Target);
                            break;
                    }
                }

                // 言語ペア
                string langPair = m_xlateHelper.GetCurrentEnginePair();
                // 言語ペア分割
                string[] langs = StrUtil.SplitLanguagePair(langPair);

                // The reading text is stored only for Japanese-to-Chinese pairs; other pairs pass
                // null in its place.
                EntryInflections srcInflections = new EntryInflections(
                    null,
                    tbSrcSingular.Text,
                    (langPair == "Japanese to ChineseS" || langPair == "Japanese to ChineseT") ? tbSrcPlural.Text : null);

                // Empty lists produce empty arrays, not null, so a target slot with no words is
                // still an array.
                EntryInflections trgInflections = new EntryInflections(
                    targets1.ToArray(),
                    targets2.ToArray(),
                    targets3.ToArray());

                EntryLanguage srcLang = new EntryLanguage(
                    langs[0],
                    poses.ToArray(),
                    null,
                    srcInflections,
                    null);

                EntryLanguage trgLang = new EntryLanguage(
                    langs[1],
                    null,
                    null,
                    trgInflections,
                    null);

                Entry entNew = new Entry(srcLang, trgLang);

                // The search for an existing entry uses the newly built entry as its key.
                Entry entOld = m_formMDB.FindEntry(entNew, true);
                if (entOld != null)
                {
                    // The prompt appears when adding a new entry that already exists, or when
                    // editing and the match is some other entry than the one opened; a match with
                    // the entry being edited needs no question.
                    if (m_entry == null || !Cmp.CompareEntry(m_entry, entOld, false))
                    {
                        // 同一原語指定の場合は上書き
                        DialogResult dlrRes = MessageBox.Show(
                            this,
                            (langPair == "Japanese to ChineseS" || langPair == "Japanese to ChineseT") ?
                                Resources.StrRes_UpdateExistJCMessage :
                                Resources.StrRes_UpdateExistCJMessage,
                            Resources.StrRes_AppName,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question);
                        if (dlrRes == DialogResult.Yes)
                        {
                            // Replacing the old reference makes the following update overwrite the
                            // existing entry instead of the one the dialog was opened with.
                            m_entry = entOld;
                        }
                        else
                        {
                            // Cancelling the close keeps the dialog open with its edits intact, so
                            // the user can change the source word and press OK again.
                            e.Cancel = true;
                            m_OK = false;
                            return;
                        }
                    }
                }

                // ユーザ辞書追加、または更新
                string msg;
                EHUpdateResult ehRes = m_formMDB.UpdateUDEntry(m_entry, entNew, out msg);
                // Any result other than EH_NoError keeps the dialog open with the
                // returned message, and the user can correct and retry.
                if (ehRes != EHUpdateResult.EH_NoError)
                {
                    // エラー表示
                    MessageBox.Show(this, msg, Resources.StrRes_AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Cancel = true;
                    m_OK = false;
                }
            }
        }
        #endregion

        #region コントロールイベント
        /// <summary>
        /// 新規ボタンクリック
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void btNew_Click(object sender, EventArgs e)
        {
            // Both null arguments open the word dialog empty, for a new target word.
            CxJEntryWordForm form = new CxJEntryWordForm(m_formMDB, this, null, null);
            // A word is added only when the dialog returns OK with both a part of speech and a
            // target; otherwise the list is unchanged, but the buttons are still refreshed.
            if (form.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(form.Pos) && !string.IsNullOrEmpty(form.Target))
            {
                CxJEntryWord ent = new CxJEntryWord(form.Pos, PosToUiPos(form.Pos), form.Target);
                m_CxJEntryWords.Add(ent);
                // Re-sorting after each add puts the new item at the position the list's sort
                // order gives it, not at the end.
                m_CxJEntryWords.Sort(ListSortDirection.Ascending);
            }
            UpdateControl();
        }
        /// <summary>
        /// 編集ボタンクリック
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void btEdit_Click(object sender, EventArgs e)
        {
            int idx = ltTrgWords.SelectedIndex;
            if (idx >= 0)
            {
                // The selected item's current part of speech and target prefill the dialog.
                CxJEntryWordForm form = new CxJEntryWordForm(m_formMDB, this, m_CxJEntryWords[idx].Pos, m_CxJEntryWords[idx].Target);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The item is changed in place, then the list is re-sorted because its part of
                    // speech may have changed.
                    m_CxJEntryWords[idx].Pos = form.Pos;
                    m_CxJEntryWords[idx].UiPos = PosToUiPos(form.Pos);
                    m_CxJEntryWords[idx].Target = form.Target;
                    m_CxJEntryWords.Sort(ListSortDirection.Ascending);
                }
                UpdateControl();
            }
        }
        /// <summary>
        /// 削除ボタンクリック
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void btDelete_Click(object sender, EventArgs e)
        {
            int idx = ltTrgWords.SelectedIndex;
            if (idx >= 0)
            {
                // The bound list box reacts to the removal, and UpdateControl then recomputes the
                // buttons for the new selection.
                m_CxJEntryWords.RemoveAt(idx);
                UpdateControl();
            }
        }
        /// <summary>
        /// ↑ボタンクリック
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void btUp_Click(object sender, EventArgs e)
        {
            int idx = ltTrgWords.SelectedIndex;
            if (idx >= 0)
            {
                // UpdateControl enables this button only when idx is above 0 and the item above
                // has the same part of speech, so idx-1 exists and the swap stays within one
                // group.
                CxJEntryWord ent0 = m_CxJEntryWords[idx];
                CxJEntryWord ent1 = m_CxJEntryWords[idx - 1];
                m_CxJEntryWords[idx] = ent1;
                m_CxJEntryWords[idx - 1] = ent0;
                // Selecting the moved item again keeps the highlight on it; for A, B, C with B
                // selected, the list becomes B, A, C and B stays selected at index 0.
                ltTrgWords.SelectedItem = ent0;
                UpdateControl();
            }
        }
        /// <summary>
        /// ↓ボタンクリック
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void btDown_Click(object sender, EventArgs e)
        {
            int idx = ltTrgWords.SelectedIndex;
            if (idx >= 0)
            {
                // UpdateControl enables this button only when an item follows idx and it shares
                // the part of speech, so idx+1 is in range.
                CxJEntryWord ent0 = m_CxJEntryWords[idx];
                CxJEntryWord ent1 = m_CxJEntryWords[idx + 1];
                m_CxJEntryWords[idx] = ent1;
                m_CxJEntryWords[idx + 1] = ent0;
                ltTrgWords.SelectedItem = ent0;
                UpdateControl();
            }
        }
        /// <summary>
        /// ＯＫボタンクリック
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void btOK_Click(object sender, EventArgs e)
        {
            // These handlers only record a flag; the saving work is driven by DialogResult in
            // FormClosing.
            m_OK = true;
        }
        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void btCancel_Click(object sender, EventArgs e)
        {
            m_OK = false;
        }
        /// <summary>
        /// 品詞→表示用品詞
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        public string PosToUiPos(string pos)
        {
            // CxJPosList and UiCxJPosList are parallel arrays: if CxJPosList[2] equals pos,
            // UiCxJPosList[2] is returned.
            for(int i=0; i<m_formMDB.CxJPosList.Length; i++)
            {
                if (m_formMDB.CxJPosList[i] == pos)
                {
                    return m_formMDB.UiCxJPosList[i];
                }
            }
            // An unknown part of speech yields an empty display string, not null.
            return string.Empty;
        }
        /// <summary>
        /// コントロール状態更新
        /// </summary>
        private void UpdateControl()
        {
            // This returns during Load, before the list exists and before m_langPair is set,
            // because designer events fire early.
            if (m_loading) return;

            // This guard makes a nested call return at once while an update is already running.
            if (m_updating) return;
            m_updating = true;
            
            // The field that must hold text depends on the pair: the reading box for
            // Japanese-to-Chinese, the main source box otherwise.
            bool srcInput = (m_langPair == "Japanese to ChineseS" || m_langPair == "Japanese to ChineseT") ?
                tbSrcPlural.TextLength > 0 :
                tbSrcSingular.TextLength > 0;
            bool trgInput = m_CxJEntryWords != null && m_CxJEntryWords.Count > 0;
            int index = ltTrgWords.SelectedIndex;
            btNew.Enabled = true;
            btEdit.Enabled = (index >= 0);
            btDelete.Enabled = (index >= 0);
            // Up needs a previous item with the same part of speech. With A, A, B and index 1 it
            // is enabled; with index 2 it is disabled because B differs from A.
            btUp.Enabled = (0 < index) && (m_CxJEntryWords[index].Pos == m_CxJEntryWords[index - 1].Pos);
            // Down needs a next item with the same part of speech; the Count check keeps index+1
            // in range before the list is read.
            btDown.Enabled = (0 <= index) && (index < ltTrgWords.Items.Count - 1 &&
                                              m_CxJEntryWords.Count > index + 1 &&
                                              m_CxJEntryWords[index].Pos == m_CxJEntryWords[index + 1].Pos);
            // OK requires both a source word and at least one target word, so FormClosing never
            // builds an entry from an empty list through the OK button.
            btOK.Enabled = srcInput && trgInput;

            m_updating = false;
        }
        /// <summary>
        /// 複数形テキスト文字列変更イベントハンドラ
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">イベント引数</param>
        private void tbSrcPlural_TextChanged(object sender, EventArgs e)
        {
            // Typing in the reading box can change whether OK is enabled for Japanese-to-Chinese
            // pairs.
            UpdateControl();
        }
        /// <summary>
        /// 訳語選択変更イベントハンドラ
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">イベント引数</param>
        private void ltTrgWords_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A change of selection changes which edit, delete and move buttons apply.
            UpdateControl();
        }
        #endregion
    }
}

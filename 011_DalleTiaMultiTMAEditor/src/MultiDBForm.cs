/*
 * Shows and edits the entries of one per-language-pair store at a time, in a grid bound to an
 * in-memory EntryData list. On load the form builds the allowed pair menu, restores its window and
 * preferences from the registry, and calls SetLanguagePair. SetLanguagePair locates the pair's
 * store file, opens it through accessTMA, and has LoadUD copy every source/translation pair into
 * the bound list. New, edit and delete actions go through EntryForm dialogs or DeleteEntry.
 * UpdateUDEntry writes each change to the store first and mirrors it in the list only when the
 * store call returns 0. The m_loading and m_busy flags gate the controls, closing and host
 * commands; host commands arriving through SetCommandParam are run on the UI thread with Invoke.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Security.Permissions;
using System.Reflection;

using DalleTia.Interfaces;
using DalleTia.MultiTMAEditor.Properties;
using DalleTia.TSLanguagePairMenu;
using DalleTia.StringUtils;
using SolviDex;
using TMAClass;

namespace DalleTia.MultiTMAEditor
{
	public partial class MultiDBForm : Form, IKoryaAppletInterface
	{
		/// <summary>
		/// Parameterless signature that SetCommandParam passes to Invoke, so that grid and list
		/// updates run on the form's UI thread.
		/// </summary>
		public delegate void InvokeDelegate();

		/// <summary>
		/// Start-up pair, split into its source and target names below. LoadPref replaces it with
		/// the saved or first allowed pair.
		/// </summary>
		private string m_langPair = "Japanese to ChineseS";
		private string m_langSource = "Japanese";
		private string m_langTarget = "ChineseS";

		/// <summary>
		/// Upper bound on entries. UpdateControl disables adding and importing at this count, and
		/// LoadUD uses it as the starting list capacity.
		/// </summary>
		private const int c_MaxEntryCount = 10000;
		/// <summary>
		/// True while a pair switch, deletion or entry dialog is running. While it is set,
		/// UpdateControl disables the controls, FormClosing cancels, and SetCommandParam ignores
		/// host commands.
		/// </summary>
		private bool m_busy;
		/// <summary>
		/// Denominator for SetProgressValue, set by ShowProgress.
		/// </summary>
		private int m_progressTotal;
		private bool m_importing;
		private int m_importCount;

		private void ResetImportCount() { m_importCount = 0; }
		private int GetImportCount() { return m_importCount; }

        //------------------------------------//
        // Preference transaction code        //
        //------------------------------------//
        private bool m_loading = true;
        /// <summary>
        /// Product-info key. GetTMAPath reads the same value name from both the machine hive and
        /// the user hive.
        /// </summary>
        private const string c_regProductInfoKey = @"Software\DalleTia_Corp\KoryaV20\ProductInfo";
        private const string c_regPrefUserPathRoot = "UserPathRoot";
        /// <summary>
        /// Per-user key for this editor. The Pos and Pref sub key suffixes below are appended to
        /// it.
        /// </summary>
        private const string c_regAppSubKey = @"Software\DalleTia_Corp\KoryaV20\MultiTMAEditor";
        private const string c_regPosSubKey = @"\Pos";
        private const string c_regPosTopEntry = "MainTop";
        private const string c_regPosLeftEntry = "MainLeft";
        private const string c_regPosWidthEntry = "MainWidth";
        private const string c_regPosHeightEntry = "MainHeight";
        private const string c_regPrefSubKey = @"\Pref";
        private const string c_regPrefPairEntry = "CurrentLanguagePair";
        private const string c_regPrefOverWriteEntry = "OverWrite";
        /// <summary>
        /// Restores the window bounds, overwrite option and language pair saved by SavePref. Each
        /// value defaults to its current setting, and the overwrite option defaults to 1 (checked)
        /// when missing. The int casts expect DWORD values, which SavePref writes from int
        /// arguments.
        /// </summary>
        private void LoadPref()
        {
            RegistryKey regkey;
            regkey = Registry.CurrentUser.OpenSubKey(c_regAppSubKey + c_regPosSubKey);
            if (regkey != null)
            {
                Top = (int)regkey.GetValue(c_regPosTopEntry, Top);
                Left = (int)regkey.GetValue(c_regPosLeftEntry, Left);
                Width = (int)regkey.GetValue(c_regPosWidthEntry, Width);
                Height = (int)regkey.GetValue(c_regPosHeightEntry, Height);
                regkey.Close();
            }
            string curPair = m_langPair;
            regkey = Registry.CurrentUser.OpenSubKey(c_regAppSubKey + c_regPrefSubKey);
            if (regkey != null)
            {
                curPair = (string)regkey.GetValue(c_regPrefPairEntry, curPair);
                miImportUD_OverWrite.Checked = (int)regkey.GetValue(c_regPrefOverWriteEntry, 1) != 0;
                regkey.Close();
            }
            // A saved pair that is no longer in the filtered menu list falls back to the first
            // allowed pair. forceUpdate is true, so the store is opened even when the pair equals
            // the start-up default. With no allowed pairs, no store is opened, m_accessTMA stays
            // null, and adding stays disabled.
            if (m_langPairMenuClass.Pairs != null && m_langPairMenuClass.Pairs.Length > 0)
            {
                if (Array.IndexOf(m_langPairMenuClass.Pairs, curPair) < 0)
                {
                    curPair = (string)m_langPairMenuClass.Pairs.GetValue(0);
                }
                SetLanguagePair(curPair, true);
            }
        }
        /// <summary>
        /// Called from FormClosing. CreateSubKey opens the key, or creates it on first run.
        /// </summary>
        private void SavePref()
        {
            RegistryKey regkey;
            regkey = Registry.CurrentUser.CreateSubKey(c_regAppSubKey + c_regPosSubKey);
            if (regkey != null)
            {
                // When the form is minimized or maximized, RestoreBounds gives its normal-state
                // geometry. A maximized form is then not restored at full-screen size as its
                // normal bounds.
                if (WindowState == FormWindowState.Normal)
                {
                    regkey.SetValue(c_regPosTopEntry, Top);
                    regkey.SetValue(c_regPosLeftEntry, Left);
                    regkey.SetValue(c_regPosWidthEntry, Width);
                    regkey.SetValue(c_regPosHeightEntry, Height);
                }
                else
                {
                    regkey.SetValue(c_regPosTopEntry, RestoreBounds.Top);
                    regkey.SetValue(c_regPosLeftEntry, RestoreBounds.Left);
                    regkey.SetValue(c_regPosWidthEntry, RestoreBounds.Width);
                    regkey.SetValue(c_regPosHeightEntry, RestoreBounds.Height);
                }
                regkey.Close();
            }
            regkey = Registry.CurrentUser.CreateSubKey(c_regAppSubKey + c_regPrefSubKey);
            if (regkey != null)
            {
                regkey.SetValue(c_regPrefPairEntry, m_langPair);
                // Stored as 1 or 0, matching the int read in LoadPref.
                regkey.SetValue(c_regPrefOverWriteEntry, miImportUD_OverWrite.Checked ? 1 : 0);
                regkey.Close();
            }
        }
        //------------------------------------//

        private SolviDex.XlateHelperClass m_xlateHelper;
        /// <summary>
        /// Null until SetLanguagePair finds a store file. After that it is reused across pair
        /// switches.
        /// </summary>
        private TMAClass.accessTMA m_accessTMA;       
        private TSLanguagePairMenuClass m_langPairMenuClass;
        private DalleTia.Interfaces.ModuleInfo m_moduleInfo;


        /// <summary>
        /// Only builds the controls. Helper creation, preference loading and store opening happen
        /// in MultiDBForm_Load.
        /// </summary>
        public MultiDBForm()
        {
            InitializeComponent();
        }

        //------------------------------------//
        // IKoryaAppletInterface              //
        //------------------------------------//
        public void SetCommandParam(int lCommand, string strCommand, string strLanguagePair, string strStyleName)
        {
            // A minimized window is restored first, so the host's request brings the editor into
            // view even when the command itself is then ignored.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }

            // Setting TopMost to true and then back to the saved value raises the form above other
            // windows without leaving it pinned on top.
            bool topMost = TopMost;
            if (TopMost == false)
            {
                TopMost = true;
            }
            TopMost = topMost;

            // Commands arriving while a dialog or a reload is in progress are dropped, not queued.
            if (m_busy)
            {
                return;
            }

            // A pair update switches the store and also moves the menu's check mark, which
            // LanguagePair_Click does not need to do because the user clicked the menu.
            if (lCommand == (int)DalleTia.TMAEditorInterface.DBMEditorCommandKind.KIND_LANGPAIR_UPDATE)
            {
                SetLanguagePair(strLanguagePair, false);
                m_langPairMenuClass.CurrentLanguagePair = strLanguagePair;
            }
            else if (lCommand == (int)DalleTia.TMAEditorInterface.DBMEditorCommandKind.KIND_INIT_REGISTERED)
            {
                // Invoke blocks the caller until InitRegisterEntries has run on the UI thread.
                Invoke(new InvokeDelegate(InitRegisterEntries));
            }
            else if (lCommand == (int)DalleTia.TMAEditorInterface.DBMEditorCommandKind.KIND_TERM_REGISTERED)
            {
                Invoke(new InvokeDelegate(TermRegisterEntries));
            }
            else
            {
                // 単語帳との連携
                if (!String.IsNullOrEmpty(strCommand) && !String.IsNullOrEmpty(strLanguagePair))
                {
                    // In this branch strLanguagePair carries the target sentence, not a pair name.
                    // Both strings must be non-empty, or nothing happens.
                    m_srcSentence = strCommand;
                    m_trgSentence = strLanguagePair;
                    Invoke(new InvokeDelegate(EditOrNewEntry));
                }
            }
        }
        //------------------------------------//

        private void MultiDBForm_Load(object sender, System.EventArgs e)
        {
            // IXtgHelperの生成
            m_xlateHelper = new SolviDex.XlateHelperClass();
            // The helper must exist before CreatePairMenuClass and LoadPref, which both use it;
            // SetLanguagePair sets its engine pair.
            m_moduleInfo = new DalleTia.Interfaces.ModuleInfo(m_xlateHelper);

            CreatePairMenuClass();

            // Order matters here. LoadPref sets the saved bounds before AdjustFormPosition clamps
            // them to the screen. SetupPairMenu runs after LoadPref so that the menu marks the
            // loaded pair. Clearing m_loading last keeps every control disabled until then.
            LoadPref();
            AdjustFormPosition(this);
            SetupPairMenu();
            m_loading = false;
            UpdateControl();
        }

        /// <summary>
        /// Moves the form, without resizing it, so that it lies inside the working area of the
        /// screen it overlaps most. Example: with a working-area bottom of 1040 and a form bottom
        /// of 1100, Y drops by 60. The top and left checks run last, so a form larger than the
        /// working area keeps its top-left corner visible.
        /// </summary>
        public void AdjustFormPosition(Form f)
        {
            Rectangle rect = f.Bounds;
            Screen screen = Screen.FromRectangle(rect);
            if (screen != null)
            {
                if (rect.Bottom > screen.WorkingArea.Bottom)
                {
                    rect.Y -= (rect.Bottom - screen.WorkingArea.Bottom);
                }
                if (rect.Right > screen.WorkingArea.Right)
                {
                    rect.X -= (rect.Right - screen.WorkingArea.Right);
                }
                if (rect.Top < screen.WorkingArea.Top)
                {
                    rect.Y += (screen.WorkingArea.Top - rect.Top);
                }
                if (rect.Left < screen.WorkingArea.Left)
                {
                    rect.X += (screen.WorkingArea.Left - rect.Left);
                }
            }
            f.Bounds = rect;
        }

        /// <summary>
        /// Closing is refused while loading or busy. Preferences are saved only on a close that
        /// goes ahead, including one started by miExit.
        /// </summary>
        private void MultiDBForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_loading || m_busy)
            {
                e.Cancel = true;
            }
            else
            {
                SavePref();
            }
        }

        /// <summary>
        /// Recomputes every enable state from the loading/busy flags, the entry count and the grid
        /// selection. It is called after each state change. miHelp and btHelp_ShowHelp are never
        /// touched, so help stays available while busy.
        /// </summary>
        private void UpdateControl()
        {
            if (m_loading || m_busy)
            {
                btLanguagePair.Enabled = false;
                miImportUD.Enabled = false;
                miImportUD_OverWrite.Enabled = miImportUD.Enabled;
                miExportUD.Enabled = false;
                miExit.Enabled = false;
                miNewEntry.Enabled = false;
                btNewEntry.Enabled = false;
                miEditEntry.Enabled = false;
                btEditEntry.Enabled = false;
                miDeleteEntry.Enabled = false;
                btDeleteEntry.Enabled = false;
                miSelectAll.Enabled = false;
                miAbout.Enabled = false;
                btHelp_About.Enabled = false;
            }
            else
            {
                // empty means there are no entries; full means the 10000-entry limit is reached,
                // which disables adding and importing.
                bool empty = ((m_udEntries == null) || (m_udEntries.Entries == null) || (m_udEntries.Entries.Count <= 0));
                bool full = ((m_udEntries != null) && (m_udEntries.Entries != null) && (m_udEntries.Entries.Count >= c_MaxEntryCount));
                // Editing needs exactly one selected row, while deleting accepts any number of
                // rows.
                bool one = ((dataGridViewMDB != null) && (dataGridViewMDB.SelectedRows.Count == 1));
                bool some = ((dataGridViewMDB != null) && (dataGridViewMDB.SelectedRows.Count > 0));

                btLanguagePair.Enabled = true;
                miImportUD.Enabled = (full == false);
                miImportUD_OverWrite.Enabled = miImportUD.Enabled;
                miExportUD.Enabled = true;
                miExit.Enabled = true;
                // A new entry needs a store open for the pair.
                miNewEntry.Enabled = (full == false) && (m_accessTMA != null);
                btNewEntry.Enabled = (full == false) && (m_accessTMA != null);
                miEditEntry.Enabled = (empty == false) ? one : false;
                btEditEntry.Enabled = (empty == false) ? one : false;
                miDeleteEntry.Enabled = (empty == false) ? some : false;
                btDeleteEntry.Enabled = (empty == false) ? some : false;
                miSelectAll.Enabled = (empty == false);
                miAbout.Enabled = true;
                btHelp_About.Enabled = true;
            }
        }

        //----------------------------------------------//
        // TSLanguagePairMenuClass.                     //
        //----------------------------------------------//

        private void CreatePairMenuClass()
        {
            // Only these six pairs may appear in the menu. Pairs the engine offers outside this
            // list are dropped, and the engine's order is kept.
            string[] allowPairs =
            {
                "Japanese to Korean",
                "Korean to Japanese",
                "Japanese to ChineseS",
                "ChineseS to Japanese",
                "Japanese to ChineseT",
                "ChineseT to Japanese",
            };

            // Both display flags are true, so neither skip branch below is taken, and only the
            // allow list filters.
            m_langPairMenuClass = new TSLanguagePairMenuClass(m_xlateHelper, ALLOWCROSSENGINE.LP_CURRENTENGINE, true);
            bool displayBridge = true;
            bool displayKorean = true;
            // 対訳方向の制限
            if (m_langPairMenuClass != null && m_langPairMenuClass.Pairs != null && m_langPairMenuClass.Pairs.Length > 0)
            {
                ArrayList langPairsRet = new ArrayList();
                foreach (String langPair in m_langPairMenuClass.Pairs)
                {
                    if (!displayBridge)
                    {
                        if (langPair == "Japanese to ChineseS" || langPair == "Japanese to ChineseT")
                            continue;
                        if (langPair == "ChineseS to Japanese" || langPair == "ChineseT to Japanese")
                            continue;
                    }
                    if (!displayKorean)
                    {
                        if (langPair == "Japanese to Korean" || langPair == "Korean to Japanese")
                            continue;
                    }

                    foreach (String allowPair in allowPairs)
                    {
                        if (langPair == allowPair)
                        {
                            langPairsRet.Add(langPair);
                            break;
                        }
                    }
                }
                m_langPairMenuClass.Pairs = langPairsRet.ToArray();
            }
        }

        private void SetupPairMenu()
        {
            // Builds the drop-down items on btLanguagePair and routes each click to
            // LanguagePair_Click.
            m_langPairMenuClass.SetupPairMenu(btLanguagePair,      // ボタン
                        LanguagePair_Click,     // クリック・ハンドラ
                        false,                  // バージョン情報ではない
                        m_langPair,             // 現在の言語ペア
                        -1);                    // 最大メニュー数

        }
        /// <summary>
        /// forceUpdate is false, so picking the pair that is already active does nothing beyond
        /// toggling m_busy.
        /// </summary>
        private void LanguagePair_Click(object sender, System.EventArgs e)
        {
            string curLanguagePair = m_langPairMenuClass.ClickedLanguagePair(sender);
            SetLanguagePair(curLanguagePair, false);
        }

        /// <summary>
        /// Switches the active pair. It sets the source and target names and the helper's engine
        /// pair, then reopens the store and reloads the grid. When no store file is found, the pair
        /// fields still change, but the open store, the entry list and the status label stay as
        /// they were. It returns true on every path.
        /// </summary>
        private bool SetLanguagePair(string pair, bool forceUpdate)
        {
            m_busy = true;
            UpdateControl();

            if ((m_langPair != pair) || forceUpdate)
            {
                m_langPair = pair;
                // langs[0] is taken as the source language name and langs[1] as the target, and
                // both are attached to every entry LoadUD builds.
                string[] langs = StringUtils.StrUtil.SplitLanguagePair(pair);
                m_langSource = langs[0];
                m_langTarget = langs[1];

                m_xlateHelper.SetEnginePairAndPrefs(m_langPair, "");

                string tmaPath = GetTMAPath();

                if (tmaPath != null)
                {
                    if (m_accessTMA == null)
                    {
                        m_accessTMA = new TMAClass.accessTMA();
                    }
                    else
                    {
                        // 以前のTMAをTerminateしないとうまく動作しない、そのための暫定処理
                        m_accessTMA.TerminateTMA();
                    }
                    m_accessTMA.InitializeTMA(tmaPath);

                    LoadUD();
                    SetStatusLabel();
                }
            }

            m_busy = false;
            UpdateControl();

            return true;
        }

        /// <summary>
        /// Builds the store path as &lt;user root&gt;\&lt;product sub path&gt;\&lt;pair
        /// folder&gt;\TMA\&lt;pair file&gt;, or returns null. The sub path must be set under the
        /// machine hive. The user root comes from the same value in the user hive, or from the
        /// Personal folder when that key is absent. A pair without a case below gets no file name,
        /// and File.Exists is false for the bare folder, so null results.
        /// </summary>
        private string GetTMAPath()
        {
            RegistryKey regkey;

            // 代替パス取得
            string alternativePath = null;
            regkey = Registry.LocalMachine.OpenSubKey(c_regProductInfoKey);
            if (regkey != null)
            {
                alternativePath = (string)regkey.GetValue(c_regPrefUserPathRoot);
                regkey.Close();
            }
            if (String.IsNullOrEmpty(alternativePath))
            {
                return null;
            }

            // パス取得
            string path = null;
            regkey = Registry.CurrentUser.OpenSubKey(c_regProductInfoKey);
            if (regkey != null)
            {
                path = (string)regkey.GetValue(c_regPrefUserPathRoot);
                regkey.Close();
            }
            else
            {
                path = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            path += "\\";
            path += alternativePath;

            if (m_langPair == "Japanese to Korean")
            {
                path += "\\JKTranslation\\TMA\\_KoryaUser.lpmjk";
            }
            else if (m_langPair == "Korean to Japanese")
            {
                path += "\\KJTranslation\\TMA\\_KoryaUser.lpmkj";
            }
            else if (m_langPair == "Japanese to ChineseS")
            {
                path += "\\JCsTranslation\\TMA\\_KoryaUser.lpmjcs";
            }
            else if (m_langPair == "ChineseS to Japanese")
            {
                path += "\\CsJTranslation\\TMA\\_KoryaUser.lpmcsj";
            }
            else if (m_langPair == "Japanese to ChineseT")
            {
                path += "\\JCtTranslation\\TMA\\_KoryaUser.lpmjct";
            }
            else if (m_langPair == "ChineseT to Japanese")
            {
                path += "\\CtJTranslation\\TMA\\_KoryaUser.lpmctj";
            }
            if (!System.IO.File.Exists(path))
            {
                return null;
            }
            return path;
        }

        // データ保持用クラス
        EntryData m_udEntries;

        /// <summary>
        /// Replaces the grid contents with the whole store for the current pair. The list is filled
        /// with every source sentence, and then each translation is fetched one by one. The method
        /// returns true on every path.
        /// </summary>
        private bool LoadUD()
        {
            if (m_udEntries == null)
            {
                m_udEntries = new EntryData();
            }
            // The capacity is only a starting size. It does not cap how many sentences SearchTMA
            // may add.
            List<string> srcList = new List<string>(c_MaxEntryCount);
            m_accessTMA.SearchTMA(m_langPair, "", ref srcList);
            // Unbinding before Clear and the per-entry Adds keeps the grid from reacting to each
            // change while the list is rebuilt. Rebinding at the end shows the new list in one
            // step.
            bindingSourceDBM.DataSource = null;
            m_udEntries.Entries.EntryList.Clear();
            string target;
            foreach (string src in srcList)
            {
                // Reset for each entry, so a translation from the previous sentence is never
                // carried into the next one.
                target = null;
                m_accessTMA.GetTranslationText(m_langPair, src, ref target);
                m_udEntries.Entries.EntryList.Add(new Entry(new EntryLanguage(m_langSource, src), new EntryLanguage(m_langTarget, target)));
            }
            bindingSourceDBM.DataSource = m_udEntries.Entries.EntryList;

            return true;
        }

        #region File event handlers

        private void miImportUD_Click(object sender, System.EventArgs e)
        {
        }

        private void miExportUD_Click(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region File->Exit

        private void miExit_Click(object sender, System.EventArgs e)
        {
            // Goes through MultiDBForm_FormClosing, which saves preferences or cancels the close
            // while busy.
            this.Close();
        }
        #endregion

        #region Edit event handlers

        /// <summary>
        /// Applies one change to the store and then to the in-memory list. A null oldEntry means
        /// add, a null newEntry means delete, and two entries mean replace old with new. Both null
        /// is rejected. The list is updated only when the store call returns 0, so the grid never
        /// shows a change the store refused. It is public, and the form passes itself to EntryForm.
        /// </summary>
        public bool UpdateUDEntry(Entry oldEntry, Entry newEntry, out string error)
        {
            error = string.Empty;
            if (oldEntry == null && newEntry == null)
            {
                error = Resources.StrRes_UpdateErrorMessage;
                return false;
            }

            int ret = 0;
            if (oldEntry == null)
            {
                ret = m_accessTMA.AddTMA(m_langPair, newEntry.Source.Sentence, newEntry.Target.Sentence);
            }
            else if (newEntry == null)
            {
                ret = m_accessTMA.DeleteTMA(m_langPair, oldEntry.Source.Sentence, oldEntry.Target.Sentence);
            }
            else
            {
                ret = m_accessTMA.EditTMA(
                    m_langPair,
                    oldEntry.Source.Sentence,
                    oldEntry.Target.Sentence,
                    newEntry.Source.Sentence,
                    newEntry.Target.Sentence);
            }

            if (ret != 0)
            {
                error = Resources.StrRes_UpdateErrorMessage;
            }
            else
            {
                m_udEntries.Entries.UpdateEntry(oldEntry, newEntry);
            }
            return (ret == 0);
        }

        /// <summary>
        /// Returns the entry at the position IndexOf reports for ent, passing the about flag
        /// through unchanged, or null when that position is negative.
        /// </summary>
        public Entry FindEntry(Entry ent, bool about)
        {
            Entry found = null;
            int index = m_udEntries.Entries.IndexOf(ent, about);
            if (index >= 0)
            {
                found = m_udEntries.Entries.GetValue(index);
                return found;
            }
            return found;
        }

        #region Edit->Delete Entry

        private void miDeleteEntry_Click(object sender, System.EventArgs e)
        {
            DeleteEntry();
        }

        private void btDeleteEntry_Click(object sender, System.EventArgs e)
        {
            DeleteEntry();
        }

        /// <summary>
        /// Asks for confirmation with the selected row count, then deletes the rows one by one
        /// through UpdateUDEntry. The grid row index is used directly as the position in the entry
        /// collection. On the first failure the error is shown and the loop stops, so rows already
        /// deleted stay deleted.
        /// </summary>
        private void DeleteEntry()
        {
            m_busy = true;
            UpdateControl();

            DataGridViewSelectedRowCollection rows = dataGridViewMDB.SelectedRows;
            if (rows != null && rows.Count > 0)
            {
                DialogResult ret = MessageBox.Show(this, string.Format(Resources.StrRes_QueryDeleteMessage, rows.Count),
                     Resources.StrRes_AppName, MessageBoxButtons.YesNo);
                if (ret != DialogResult.Yes)
                {
                    m_busy = false;
                    UpdateControl();
                    return;
                }

                // Sort rows in ascending order
                int[] rowIdx = new int[rows.Count];
                for (int i = 0; i < rows.Count; i++)
                {
                    rowIdx[i] = rows[i].Index;
                }
                Array.Sort(rowIdx);
                // Deleting from the highest index down keeps the remaining indices valid. Example:
                // for rows 2 and 5, row 5 goes first; deleting row 2 first would move the old row
                // 5 to index 4.
                for (int i = rowIdx.Length - 1; i >= 0; i--)
                {
                    Entry ent = m_udEntries.Entries.GetValue(rowIdx[i]);
                    string error;
                    bool ok = UpdateUDEntry(ent, null, out error);
                    if (!ok)
                    {
                        MessageBox.Show(this, error, Resources.StrRes_AppName);
                        break;
                    }
                }
            }
            SetStatusLabel();

            m_busy = false;
            UpdateControl();
        }

        /// <summary>
        /// Run on the UI thread through Invoke when the host starts a batch of entry registrations.
        /// </summary>
        private void InitRegisterEntries()
        {
            // エントリ編集開始
            UpdateControl();
        }

        /// <summary>
        /// Run on the UI thread at the end of a host batch. It refreshes the count label, which
        /// EditOrNewEntry does not update.
        /// </summary>
        private void TermRegisterEntries()
        {
            // エントリ編集終了
            SetStatusLabel();
            UpdateControl();
        }

        /// <summary>
        /// Sentences handed from SetCommandParam to EditOrNewEntry. They are set just before the
        /// Invoke call that reads them.
        /// </summary>
        string m_srcSentence;
        string m_trgSentence;

        private void EditOrNewEntry()
        {
            // エントリを追加 (with no store open for the pair, it fails)
            int TMAResult = m_accessTMA == null ? -1 : m_accessTMA.AddTMA(m_langPair, m_srcSentence, m_trgSentence);
            // The entry joins the in-memory list only after the store accepts it, the same rule
            // UpdateUDEntry keeps.
            if (TMAResult == 0) // 0 -- success
            {
                // 「原文」と「訳文」
                EntryLanguage source = new EntryLanguage(m_langSource, m_srcSentence);
                EntryLanguage target = new EntryLanguage(m_langTarget, m_trgSentence);

                m_udEntries.Entries.Add(new Entry(source, target));
            }
        }

        /// <summary>
        /// Returns the index of the first entry whose source sentence equals sentence exactly
        /// (ordinal, case-sensitive), or -1 when none does. It scans linearly.
        /// </summary>
        private int FindEntryWord(string sentence)
        {
            int foundIndex = -1;
            for (int i = 0; i < m_udEntries.Entries.Count; ++i)
            {
                Entry ent = m_udEntries.Entries.GetValue(i);
                if (ent.Source.Sentence == sentence)
                {
                    foundIndex = i;
                    break;
                }
            }
            return foundIndex;
        }
        #endregion

        #region Edit->New Entry

        private void miNewEntry_Click(object sender, System.EventArgs e)
        {
            NewEntry();
        }

        private void btNewEntry_Click(object sender, System.EventArgs e)
        {
            NewEntry();
        }

        private void NewEntry()
        {
            NewEntryWord(null);
        }

        /// <summary>
        /// Opens EntryForm modally with no existing entry and an optional starting sentence. The
        /// dialog receives this form along with the helper and the store. After it closes, the
        /// label and controls are refreshed.
        /// </summary>
        private void NewEntryWord(string sentence)
        {
            m_busy = true;
            UpdateControl();

            EntryForm dlg = new EntryForm(m_xlateHelper, m_accessTMA, this, null, sentence);
            dlg.ShowDialog(this);

            SetStatusLabel();

            m_busy = false;
            UpdateControl();
        }
        #endregion

        #region Edit->Edit Entry

        private void miEditEntry_Click(object sender, System.EventArgs e)
        {
            EditEntry();
        }

        private void btEditEntry_Click(object sender, System.EventArgs e)
        {
            EditEntry();
        }

        private void EditEntry()
        {
            DataGridViewSelectedRowCollection rows = dataGridViewMDB.SelectedRows;
            if (rows != null && rows.Count == 1)
            {
                EditEntryIndex(rows[0].Index);
            }
        }

        /// <summary>
        /// Out-of-range indices return before m_busy is set, so the controls are left as they were.
        /// </summary>
        private void EditEntryIndex(int index)
        {
            if (index < 0 || m_udEntries.Entries.Count <= index)
            {
                return;
            }
            m_busy = true;
            UpdateControl();

            Entry ent = m_udEntries.Entries.GetValue(index);
            EntryForm dlg = new EntryForm(m_xlateHelper, m_accessTMA, this, ent, null);

            dlg.ShowDialog(this);

            SetStatusLabel();

            m_busy = false;
            UpdateControl();
        }
        #endregion

        #region Edit->Select All

        private void miSelectAll_Click(object sender, System.EventArgs e)
        {
            this.dataGridViewMDB.SelectAll();
        }

        /// <summary>
        /// Keeps the "n / count" label and the edit/delete enable states in step with the
        /// selection.
        /// </summary>
        private void dataGridViewMDB_SelectionChanged(object sender, System.EventArgs e)
        {
            SetStatusLabel();
            UpdateControl();
        }
        #endregion
        #endregion

        #region Help event handlers
        #region Help->About
        private void miAbout_Click(object sender, System.EventArgs e)
        {
            ShowAbout();
        }

        private void btHelp_About_Click(object sender, System.EventArgs e)
        {
            ShowAbout();
        }

        private void ShowAbout()
        {
            // Modal about box built from the executing assembly.
            DalleTia.AboutDialog.AboutDlgForm aboutForm = new DalleTia.AboutDialog.AboutDlgForm("KoryaV20", null, System.Reflection.Assembly.GetExecutingAssembly());

            aboutForm.ShowDialog(this);
        }
        #endregion

        #region Help->Help Topic
        private void miHelp_Click(object sender, System.EventArgs e)
        {
            ShowHelp();
        }

        private void btHelp_ShowHelp_Click(object sender, System.EventArgs e)
        {
            ShowHelp();
        }

        private void ShowHelp()
        {
            // Looks for a help file next to the executable with .chm in place of .exe. For
            // example, Editor.exe gives Editor.chm. The extension check ignores case, and another
            // extension is kept, with .chm appended after it.
            string exePath = Assembly.GetExecutingAssembly().Location;
            if (exePath.EndsWith(".exe", StringComparison.CurrentCultureIgnoreCase))
            {
                exePath = exePath.Substring(0, exePath.Length - ".exe".Length);
            }
            string chmPath = exePath + ".chm";

            Help.ShowHelp(this, chmPath);
        }
        #endregion
        #endregion

        private void MultiDBForm_Resize(object sender, System.EventArgs e)
        {
            ResizeStatusLayout();
        }

        /// <summary>
        /// While the progress bar is shown, it takes the width left after the scroll bar, the strip
        /// offset and margins, two frame borders, the count label and 10 spare pixels. Example: 457
        /// − 17 − 0 − 0 − 6 − 79 − 10 = 345, for a 17-pixel scroll bar and a 3-pixel frame border.
        /// </summary>
        private void ResizeStatusLayout()
        {
            if (toolStripProgressBar.Visible)
            {
                int right = Width;
                right -= SystemInformation.VerticalScrollBarWidth;
                right -= statusStripMDB.Location.X;
                right -= statusStripMDB.Margin.Horizontal;
                right -= SystemInformation.FixedFrameBorderSize.Width * 2;
                right -= toolStripStatusLabel.Width;
                right -= 10;

                toolStripProgressBar.Width = right;
            }
        }
        /// <summary>
        /// Shows "n / count", where n is one more than the index of the first row in SelectedRows.
        /// Example: 3 entries with row index 1 selected give "2 / 3". An empty list shows "0 / 0".
        /// </summary>
        private void SetStatusLabel()
        {
            int index = 0;
            DataGridViewSelectedRowCollection rows = dataGridViewMDB.SelectedRows;
            if (rows != null && rows.Count > 0)
            {
                index = rows[0].Index;
            }
            int count = (m_udEntries != null && m_udEntries.Entries != null) ? m_udEntries.Entries.Count : 0;
            toolStripStatusLabel.Text = string.Format("{0} / {1}", (count > 0) ? index + 1 : 0, count);
            ResizeStatusLayout();
        }

        /// <summary>
        /// A positive total shows the bar and hides the spring blank label, which it replaces. A
        /// total of 0 hides the bar again.
        /// </summary>
        private void ShowProgress(int total)
        {
            m_progressTotal = total;
            toolStripProgressBar.Visible = (total > 0);
            toolStripStatusBlank.Visible = !toolStripProgressBar.Visible;
            toolStripProgressBar.Value = 0;
        }
        private void SetProgressValue(int value)
        {
            if (toolStripProgressBar.Visible)
            {
                // Converts the value to a percentage of m_progressTotal for the bar's 0–100 range.
                // Example: 250 of 1000 gives 25. The division runs only while the bar is visible,
                // which requires a positive total.
                toolStripProgressBar.Value = (int)(((float)value / (float)m_progressTotal) * 100d);
            }
        }
    }
}

/*
 * Main window of a user-dictionary editor for the Japanese–Chinese language pairs. It shows the
 * entries of the engine's first user dictionary in a read-only grid and lets the user add, edit,
 * delete, import and export them. On load it creates the helper objects, restores position and
 * preferences from the current user's registry, and calls SetLanguagePairAndStyle. That call
 * switches the engine, restarts the change watcher, reloads the entries and chooses the visible
 * columns. Each user action sets m_busy and calls UpdateControl before and after its work, so
 * controls stay disabled until it ends. Change events from the watcher patch the bound list in
 * place, except during an import, when they are only counted.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

using DalleTia.Interfaces;
using DalleTia.StringUtils;
using DalleTia.TSLanguagePairMenu;


namespace DalleTia.JxCDictionaryBrowser
{
    public partial class JxCDBForm : Form, IKoryaAppletInterface
    {
        #region fields

        /// <summary>
        /// Registry key under HKEY_CURRENT_USER that LoadPref and SavePref use. Each sub-key
        /// constant below starts with a backslash because it is appended straight to this path.
        /// </summary>
        const string c_regAppSubKey = @"Software\DalleTia_Corp\KoryaV20\JxCDictionaryBrowser";
        const string c_regPosSubKey = @"\Pos";
        const string c_regPosTopEntry = @"MainTop";
        const string c_regPosLeftEntry = @"MainLeft";
        const string c_regPosWidthEntry = @"MainWidth";
        const string c_regPosHeightEntry = @"MainHeight";
        const string c_regPrefSubKey = @"\Pref";
        const string c_regPrefPairEntry = @"CurrentLanguagePair";
        const string c_regPrefStyleEntry = @"CurrentTranslationStyle";
        const string c_regPrefOverWriteEntry = @"OverWrite";

        /// <summary>
        /// Defaults used when nothing is stored, or when the stored pair is not offered in the
        /// menu. The source and target defaults are the two halves of the default pair, so the
        /// three stay consistent before SetLanguagePair runs.
        /// </summary>
        const string c_defaultLangPair = @"ChineseS to Japanese";
        const string c_defaultLangSource = @"ChineseS";
        const string c_defaultLangTarget = @"Japanese";
        /// <summary>
        /// An empty style name is the normal style. SetTransStyle also falls back to it whenever
        /// the requested style is not listed for the current pair.
        /// </summary>
        const string c_defaultTransStyle = @"";       // normal

        /// <summary>
        /// Entry ceiling checked by UpdateControl. Once the count is no longer below it, import and
        /// new entry are disabled. For example, with exactly 10000 entries, !(10000 &lt; 10000) is
        /// true, so bMaxEntries is set.
        /// </summary>
        const int c_MaxEntryCount = 10000;

        /// <summary>
        /// Only these two Version values pass ImportUD's check. A file with any other version, or
        /// one that cannot be deserialized, is refused with a message.
        /// </summary>
        const string c_xmlOldVersion = @"3.0";
        const string c_xmlVersion = @"3.5";

        /// <summary>
        /// Internal part-of-speech names. The constructor puts them in an array in the same order
        /// as the display names below, so index i in CxJPosList and in UiCxJPosList names the same
        /// part of speech.
        /// </summary>
        const string c_Noun = @"Noun";
        const string c_Verb = @"Verb";
        const string c_Adjective = @"Adjective";
        const string c_Adverb = @"Adverb";
        const string c_NominalAdjective = @"Nominal Adjective";

        /// <summary>
        /// Display names, in the same order as the internal names above. Changing the order of one
        /// list without the other would pair the wrong names.
        /// </summary>
        const string c_UiNoun = @"名詞";
        const string c_UiVerb = @"動詞";
        const string c_UiAdjective = @"形容詞";
        const string c_UiAdverb = @"副詞";
        const string c_UiNominalAdjective = @"形容動詞";

        /// <summary>
        /// Engine helper, used to switch pairs, list user dictionaries and pass the current engine
        /// to every entry-helper call.
        /// </summary>
        SolviDex.XlateHelperClass m_xlateHelper = null;
        EntryHelperLib.DictionaryEntryHelperClass m_entryHelper = null;
        /// <summary>
        /// Watches the current user dictionary and raises the change and import-progress events
        /// that this form subscribes to in JxCDBForm_Load.
        /// </summary>
        EntryChangeWatcher m_udWatcher = null;
        TSLanguagePairMenuClass m_langPairMenuClass = null;
        UiNames m_uiNames = null;
        String m_langPair = c_defaultLangPair;
        String m_langSource = c_defaultLangSource;
        String m_langTarget = c_defaultLangTarget;
        String m_transStyle = c_defaultTransStyle;
        /// <summary>
        /// True until JxCDBForm_Load finishes. Until then FormClosing refuses to close and
        /// UpdateControl disables every command.
        /// </summary>
        Boolean m_loading = true;
        String[] m_CxJPosList;
        String[] m_UiCxJPosList;
        /// <summary>
        /// Deserialized dictionary contents; the grid is bound to its EntryList. It stays null
        /// until the first LoadUD. UpdateControl treats null as no entries.
        /// </summary>
        EntryData m_udEntries = null;
        /// <summary>
        /// Set for the length of each user action. It disables the commands, makes FormClosing
        /// refuse, and makes SetCommandParam ignore pair and word requests.
        /// </summary>
        Boolean m_busy = false;
        /// <summary>
        /// Divisor that SetProgressValue uses to turn an imported count into a percentage.
        /// ShowProgress sets it when the bar is shown.
        /// </summary>
        int m_progressTotal = 0;
        /// <summary>
        /// True only while ImportXml runs. The change handler then counts events instead of
        /// updating the list, and only the stop commands are enabled.
        /// </summary>
        Boolean m_importing = false;
        int m_importCount = 0;
        int m_importTotal = 0;
        /// <summary>
        /// Set by StopImportUD. The next change event during the import turns it into e.Cancel,
        /// which stops the import.
        /// </summary>
        Boolean m_stopImport = false;
        /// <summary>
        /// Word passed in by SetCommandParam. It is kept in a field because the queued
        /// EditOrNewEntry delegate takes no arguments.
        /// </summary>
        string m_word = string.Empty;

        /// <summary>
        /// Read-only views of the current pair, its source and target languages, and the style.
        /// They are exposed for other objects that hold this form.
        /// </summary>
        public String LangPair { get { return m_langPair; } }
        public String LangSource { get { return m_langSource; } }
        public String LangTarget { get { return m_langTarget; } }
        public String TransStyle { get { return m_transStyle; } }

        /// <summary>
        /// These return the arrays themselves, not copies, so a caller that writes into them
        /// changes the form's lists.
        /// </summary>
        public String[] CxJPosList { get { return m_CxJPosList; } }
        public String[] UiCxJPosList { get { return m_UiCxJPosList; } }

        /// <summary>
        /// Interface entry point. It first brings the window forward. When not busy and a pair is
        /// given, it switches to that pair and style and, if strCommand is not empty, queues a
        /// lookup or a new entry for that word.
        /// </summary>
        public void SetCommandParam(Int32 lCommand, String strCommand,
            String strLanguagePair, String strStyleName)
        {
            // A minimized window is restored first, so raising it below has a visible effect.
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;

            // Setting TopMost to true moves the window above the others. Putting the saved value
            // back leaves it in front without keeping it topmost.
            Boolean tempTopMost = TopMost;
            if (!TopMost)
                TopMost = true;
            TopMost = tempTopMost;

            // While busy, the request is dropped apart from raising the window, because the pair
            // cannot change during a dialog, import or reload.
            if (!m_busy)
            {
                if (!String.IsNullOrEmpty(strLanguagePair))
                {
                    // With forceUpdate false, a reload happens only if the pair or style actually
                    // differs. The menu object is then told the new pair so its state follows.
                    SetLanguagePairAndStyle(strLanguagePair, strStyleName, false);
                    m_langPairMenuClass.CurrentLanguagePair = strLanguagePair;

                    // BeginInvoke posts EditOrNewEntry to this form's message loop, so the dialog
                    // opens after this call has returned to its caller.
                    m_word = strCommand;
                    if (!String.IsNullOrEmpty(m_word))
                        BeginInvoke(new InvokeDelegate(EditOrNewEntry));
                }
            }
        }

        /// <summary>
        /// Parameterless delegate matching EditOrNewEntry, for use with BeginInvoke.
        /// </summary>
        public delegate void InvokeDelegate();

        #endregion

        /// <summary>
        /// Only the layout and the part-of-speech lists are set up here. Engine objects,
        /// preferences and data are created later, in JxCDBForm_Load.
        /// </summary>
        public JxCDBForm()
        {
            InitializeComponent();
            // Mono sizes an auto-sized top panel to one row, which hides the toolbar under the
            // content panel; not auto-sized, the panel takes the height of its two rows.
            toolStripContainer.TopToolStripPanel.AutoSize = false;

            // Both arrays must keep the same order; see the constant declarations.
            m_CxJPosList = new string[] {c_Noun, c_Verb, c_Adjective, c_Adverb, c_NominalAdjective};
            m_UiCxJPosList = new string[] {c_UiNoun, c_UiVerb, c_UiAdjective, c_UiAdverb, c_UiNominalAdjective};
        }

        #region Load previous status

        /// <summary>
        /// Restores the window bounds, pair, style and overwrite flag from the registry. A missing
        /// key or value keeps the current value. It must run after CreatePairMenuClass, because it
        /// checks the stored pair against the already filtered Pairs list.
        /// </summary>
        void LoadPref()
        {
            Microsoft.Win32.RegistryKey rkPos =
                Microsoft.Win32.Registry.CurrentUser.OpenSubKey(c_regAppSubKey + c_regPosSubKey);
            if (rkPos != null)
            {
                // The casts expect the DWORD values that SavePref writes. A value of another type
                // under the same name would make the cast throw.
                Top = (Int32)rkPos.GetValue(c_regPosTopEntry, Top);
                Left = (Int32)rkPos.GetValue(c_regPosLeftEntry, Left);
                Width = (Int32)rkPos.GetValue(c_regPosWidthEntry, Width);
                Height = (Int32)rkPos.GetValue(c_regPosHeightEntry, Height);
                rkPos.Close();
            }

            Microsoft.Win32.RegistryKey rkPref =
                Microsoft.Win32.Registry.CurrentUser.OpenSubKey(c_regAppSubKey + c_regPrefSubKey);
            if (rkPref != null)
            {
                m_langPair = (String)rkPref.GetValue(c_regPrefPairEntry, m_langPair);
                m_transStyle = (String)rkPref.GetValue(c_regPrefStyleEntry, m_transStyle);
                // With no stored value, the default of 1 leaves overwrite-on-import checked.
                miImportUD_OverWrite.Checked = (Int32)rkPref.GetValue(c_regPrefOverWriteEntry, 1) != 0;
                rkPref.Close();
            }

            // The stored pair is checked only when a pair list exists. If the pair is no longer
            // offered, both pair and style go back to the defaults, because a style belongs to its
            // pair.
            if (m_langPairMenuClass.Pairs != null && m_langPairMenuClass.Pairs.Length > 0)
            {
                if (Array.IndexOf(m_langPairMenuClass.Pairs, m_langPair) < 0)
                {
                    m_langPair = c_defaultLangPair;
                    m_transStyle = c_defaultTransStyle;
                }
            }
        }

        #endregion

        #region Save current status

        /// <summary>
        /// Writes the window bounds and the preferences. CreateSubKey opens a key or creates it, so
        /// the first save also builds the key tree.
        /// </summary>
        void SavePref()
        {
            Microsoft.Win32.RegistryKey rkPos =
                Microsoft.Win32.Registry.CurrentUser.CreateSubKey(c_regAppSubKey + c_regPosSubKey);
            if (rkPos != null)
            {
                // When the window is minimized or maximized, RestoreBounds holds its normal
                // bounds. Saving those means the next LoadPref restores a normal-sized window
                // rather than a maximized or hidden one.
                if (WindowState == FormWindowState.Normal)
                {
                    rkPos.SetValue(c_regPosTopEntry, Top);
                    rkPos.SetValue(c_regPosLeftEntry, Left);
                    rkPos.SetValue(c_regPosWidthEntry, Width);
                    rkPos.SetValue(c_regPosHeightEntry, Height);
                }
                else
                {
                    rkPos.SetValue(c_regPosTopEntry, RestoreBounds.Top);
                    rkPos.SetValue(c_regPosLeftEntry, RestoreBounds.Left);
                    rkPos.SetValue(c_regPosWidthEntry, RestoreBounds.Width);
                    rkPos.SetValue(c_regPosHeightEntry, RestoreBounds.Height);
                }
                rkPos.Close();
            }

            Microsoft.Win32.RegistryKey rkPref =
                Microsoft.Win32.Registry.CurrentUser.CreateSubKey(c_regAppSubKey + c_regPrefSubKey);
            if (rkPref != null)
            {
                rkPref.SetValue(c_regPrefPairEntry, m_langPair);
                rkPref.SetValue(c_regPrefStyleEntry, m_transStyle);
                // The flag is stored as 1 or 0 to match LoadPref's != 0 test.
                rkPref.SetValue(c_regPrefOverWriteEntry, miImportUD_OverWrite.Checked ? 1 : 0);
                rkPref.Close();
            }
        }

        #endregion

        #region 起動時の処理

        /// <summary>
        /// フォームのロード
        /// </summary>
        private void JxCDBForm_Load(object sender, EventArgs e)
        {
            // DataGridに自動生成カラムを設定しない
            dataGridViewMDB.AutoGenerateColumns = false;

            // The helpers are created here, not in the constructor, so the form's layout exists
            // before any engine work starts.
            m_xlateHelper = new SolviDex.XlateHelperClass();
            m_entryHelper = new EntryHelperLib.DictionaryEntryHelperClass();
            m_udWatcher = new EntryChangeWatcher(m_entryHelper);
            // Each handler is removed before it is added, so only one subscription stays even if
            // this code runs again. Removing a handler that is not attached has no effect.
            m_udWatcher.EntryChangeEvent -= new EventHandler<EntryChangeEventArgs>(UDWatcher_EntryChangeEvent);
            m_udWatcher.EntryChangeEvent += new EventHandler<EntryChangeEventArgs>(UDWatcher_EntryChangeEvent);
            m_udWatcher.StartImportEvent -= new EventHandler<StartImportEventArgs>(UDWatcher_StartImportEvent);
            m_udWatcher.StartImportEvent += new EventHandler<StartImportEventArgs>(UDWatcher_StartImportEvent);
            m_udWatcher.ProgressImportEvent -= new EventHandler<ProgressImportEventArgs>(UDWatcher_ProgressImportEvent);
            m_udWatcher.ProgressImportEvent += new EventHandler<ProgressImportEventArgs>(UDWatcher_ProgressImportEvent);
            m_udWatcher.DoneImportEvent -= new EventHandler<EventArgs>(UDWatcher_DoneImportEvent);
            m_udWatcher.DoneImportEvent += new EventHandler<EventArgs>(UDWatcher_DoneImportEvent);

            // 翻訳方向メニューを作成する
            CreatePairMenuClass();

            // Order matters here. The pair menu is filtered first so LoadPref can check against
            // it. AdjustFormPosition then pulls the restored bounds onto the current screen.
            LoadPref();
            AdjustFormPosition(this);

            // m_uiNames must exist before SetupStyleMenu and SetTransStyle, which both ask it for
            // style lists.
            m_uiNames = new UiNames(m_xlateHelper);

            // 翻訳方向メニューを作成する
            SetupPairMenu();

            // 翻訳スタイルメニューを作成する
            SetupStyleMenu(m_langPair);

            // 翻訳方向の翻訳スタイルを設定する
            SetLanguagePairAndStyle(m_langPair, m_transStyle, true);

            // The forced SetLanguagePairAndStyle call above is needed because m_langPair already
            // equals the restored pair. Without force, nothing would load. Clearing m_loading
            // afterwards enables closing and the commands.
            m_loading = false;

            UpdateControl();
        }

        /// <summary>
        /// Receives each user-dictionary change reported by the watcher. During an import it only
        /// counts the change and, once a stop has been requested, cancels through the event args.
        /// The list is not touched then, because ImportUD reloads it at the end.
        /// </summary>
        private void UDWatcher_EntryChangeEvent(object sender, EntryChangeEventArgs e)
        {
            Entry oldEntry;
            Entry newEntry;

            if (m_importing)
            {
                m_importCount++;
                if (m_stopImport)
                {
                    e.Cancel = true;
                }
                return;
            }

            // GetChangedEntry returns null for a side whose part of speech is empty. An addition
            // or removal therefore reaches UpdateEntry with one of its two entries null.
            GetChangedEntry(e, out oldEntry, out newEntry);

            // バインドしているエントリ一覧も更新する
            m_udEntries.Entries.UpdateEntry(oldEntry, newEntry);
        }

        /// <summary>
        /// Rebuilds the old and new entries from the flat event fields, in one of three shapes
        /// chosen by the pair. For English to Spanish, both parts of speech are required, and
        /// singular and plural are used on both sides. The four Japanese–Chinese pairs require only
        /// the source part of speech. The source gets singular and plural, while the target text
        /// goes into the first inflection slot. Any other pair uses the first slot on both sides
        /// and adds the source pattern and gender.
        /// </summary>
        void GetChangedEntry(EntryChangeEventArgs e, out Entry oldEntry, out Entry newEntry)
        {
            if (m_langPair == "English to Spanish")
            {
                // イベント引数から変更前のエントリを作成する
                oldEntry = null;
                if (!String.IsNullOrEmpty(e.OldSourcePOS) && !String.IsNullOrEmpty(e.OldTargetPOS))
                {
                    EntryInflections oldSourceInflections = new EntryInflections(null, e.OldSource,
                        e.OldSourcePlural);
                    EntryInflections oldTargetInflections = new EntryInflections(null, e.OldTarget,
                        e.OldTargetPlural);
                    EntryLanguage oldSource = new EntryLanguage(m_langSource, e.OldSourcePOS, null,
                        oldSourceInflections, null);
                    EntryLanguage oldTarget = new EntryLanguage(m_langTarget, e.OldTargetPOS, null,
                        oldTargetInflections, e.OldTargetGender);
                    oldEntry = new Entry(oldSource, oldTarget);
                }

                // イベント引数から変更後のエントリを作成する
                newEntry = null;
                if (!String.IsNullOrEmpty(e.NewSourcePOS) && !String.IsNullOrEmpty(e.NewTargetPOS))
                {
                    EntryInflections newSourceInflections = new EntryInflections(null, e.NewSource,
                        e.NewSourcePlural);
                    EntryInflections newTargetInflections = new EntryInflections(null, e.NewTarget,
                        e.NewTargetPlural);
                    EntryLanguage newSource = new EntryLanguage(m_langSource, e.NewSourcePOS, null,
                        newSourceInflections, null);
                    EntryLanguage newTarget = new EntryLanguage(m_langTarget, e.NewTargetPOS, null,
                        newTargetInflections, e.NewTargetGender);
                    newEntry = new Entry(newSource, newTarget);
                }
            }
            else if (m_langPair == "Japanese to ChineseS" || m_langPair == "Japanese to ChineseT" ||
                m_langPair == "ChineseS to Japanese" || m_langPair == "ChineseT to Japanese")
            {
                // イベント引数から変更前のエントリを作成する
                oldEntry = null;
                // Only the source part of speech is tested here. A Japanese–Chinese entry whose
                // target part of speech is empty still produces an entry.
                if (!String.IsNullOrEmpty(e.OldSourcePOS))
                {
                    EntryInflections oldSourceInflections = new EntryInflections(null, e.OldSource,
                        e.OldSourcePlural);
                    EntryInflections oldTargetInflections = new EntryInflections(e.OldTarget, null,
                        null);
                    EntryLanguage oldSource = new EntryLanguage(m_langSource, e.OldSourcePOS, null,
                        oldSourceInflections, null);
                    EntryLanguage oldTarget = new EntryLanguage(m_langTarget, e.OldTargetPOS, null,
                        oldTargetInflections, e.OldTargetGender);
                    oldEntry = new Entry(oldSource, oldTarget);
                }

                // イベント引数から変更後のエントリを作成する
                newEntry = null;
                if (!String.IsNullOrEmpty(e.NewSourcePOS))
                {
                    EntryInflections newSourceInflections = new EntryInflections(null, e.NewSource,
                        e.NewSourcePlural);
                    EntryInflections newTargetInflections = new EntryInflections(e.NewTarget, null,
                        null);
                    EntryLanguage newSource = new EntryLanguage(m_langSource, e.NewSourcePOS, null,
                        newSourceInflections, null);
                    EntryLanguage newTarget = new EntryLanguage(m_langTarget, e.NewTargetPOS, null,
                        newTargetInflections, e.NewTargetGender);
                    newEntry = new Entry(newSource, newTarget);
                }
            }
            else
            {
                // イベント引数から変更前のエントリを作成する
                oldEntry = null;
                if (!String.IsNullOrEmpty(e.OldSourcePOS) && !String.IsNullOrEmpty(e.OldTargetPOS))
                {
                    EntryInflections oldSourceInflections = new EntryInflections(e.OldSource, null,
                        null);
                    EntryInflections oldTargetInflections = new EntryInflections(e.OldTarget, null,
                        null);
                    EntryLanguage oldSource = new EntryLanguage(m_langSource, e.OldSourcePOS,
                        e.OldSourcePattern, oldSourceInflections, e.OldSourceGender);
                    EntryLanguage oldTarget = new EntryLanguage(m_langTarget, null,
                        null, oldTargetInflections, null);
                    oldEntry = new Entry(oldSource, oldTarget);
                }

                // イベント引数から変更後のエントリを作成する
                newEntry = null;
                if (!String.IsNullOrEmpty(e.NewSourcePOS) && !String.IsNullOrEmpty(e.NewTargetPOS))
                {
                    EntryInflections newSourceInflections = new EntryInflections(e.NewSource, null,
                        null);
                    EntryInflections newTargetInflections = new EntryInflections(e.NewTarget, null,
                        null);
                    EntryLanguage newSource = new EntryLanguage(m_langSource, e.NewSourcePOS,
                        e.NewSourcePattern, newSourceInflections, e.NewSourceGender);
                    EntryLanguage newTarget = new EntryLanguage(m_langTarget, null,
                        null, newTargetInflections, null);
                    newEntry = new Entry(newSource, newTarget);
                }
            }
        }

        /// <summary>
        /// The counter is raised by UDWatcher_EntryChangeEvent during an import. ImportUD resets it
        /// before ImportXml and reads it afterwards for the done message.
        /// </summary>
        void ResetImportCount()
        {
            m_importCount = 0;
        }

        int GetImportCount()
        {
            return m_importCount;
        }

        /// <summary>
        /// The total from the watcher shows the bar and becomes the divisor for percentages.
        /// </summary>
        void UDWatcher_StartImportEvent(object sender, StartImportEventArgs e)
        {
            ShowProgress(e.Total);
        }

        void UDWatcher_ProgressImportEvent(object sender, ProgressImportEventArgs e)
        {
            SetProgressValue(e.Import);
            // ImportXml has not returned while this runs. Pumping messages lets the bar repaint
            // and lets a click on the stop button or stop menu run. That click sets m_stopImport,
            // and the next change event turns it into a cancel.
            Application.DoEvents();
        }

        /// <summary>
        /// A total of 0 hides the progress bar.
        /// </summary>
        void UDWatcher_DoneImportEvent(object sender, EventArgs e)
        {
            ShowProgress(0);
        }
        #endregion

        #region Form position

        /// <summary>
        /// フォームの位置を現在のスクリーンにかかるように移動
        /// </summary>
        /// <param name="f">フォーム</param>
        public void AdjustFormPosition(Form f)
        {
            // Moves the form so it lies inside the working area of the screen it mostly covers;
            // its size is not changed. Bottom and right are fixed first, then top and left, so a
            // form taller or wider than the area ends up with its top-left corner inside. For
            // example, with a working area 1080 high, a form at Y=0 with height 1200 first moves
            // to Y=-120, then back to Y=0.
            Rectangle frmRect = f.Bounds;
            Screen currentScreen = Screen.FromRectangle(frmRect);
            if (currentScreen != null)
            {
                if (frmRect.Bottom > currentScreen.WorkingArea.Bottom)
                {
                    frmRect.Y -= frmRect.Bottom - currentScreen.WorkingArea.Bottom;
                }
                if (frmRect.Right > currentScreen.WorkingArea.Right)
                {
                    frmRect.X -= frmRect.Right - currentScreen.WorkingArea.Right;
                }
                if (frmRect.Top < currentScreen.WorkingArea.Top)
                {
                    frmRect.Y += currentScreen.WorkingArea.Top - frmRect.Top;
                }
                if (frmRect.Left < currentScreen.WorkingArea.Left)
                {
                    frmRect.X += currentScreen.WorkingArea.Left - frmRect.Left;
                }
            }
            f.Bounds = frmRect;
        }
        #endregion

        #region 終了時の処理
        /// <summary>
        /// フォームのクローズ
        /// </summary>
        private void JxCDBForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while the first load or any user action runs. This includes
            // imports, since miImportUD_Click keeps m_busy set throughout.
            if (m_loading)
            {
                e.Cancel = true;
                return;
            }

            if (m_busy)
            {
                e.Cancel = true;
                return;
            }

            // entry changed callback 解除
            m_udWatcher.EntryChangeEvent -= new EventHandler<EntryChangeEventArgs>(UDWatcher_EntryChangeEvent);
            // The change handler is removed before watching stops, so no late event touches the
            // list during shutdown.
            m_udWatcher.StopWatching();

            m_udWatcher.StartImportEvent -= new EventHandler<StartImportEventArgs>(UDWatcher_StartImportEvent);
            m_udWatcher.ProgressImportEvent -= new EventHandler<ProgressImportEventArgs>(UDWatcher_ProgressImportEvent);
            m_udWatcher.DoneImportEvent -= new EventHandler<EventArgs>(UDWatcher_DoneImportEvent);
            m_udWatcher.StopImporting();

            // Preferences are saved last, after the watcher is shut down, and only on a close that
            // was not refused.
            SavePref();
        }
        #endregion

        #region UI表示の更新
        /// <summary>
        /// Sets the enabled state of every command from the current flags, the entry count and the
        /// grid selection. For example, with 5 entries and one row selected, edit and delete are
        /// both enabled. With three rows selected, only delete is. During an import, only the stop
        /// commands are enabled.
        /// </summary>
        private void UpdateControl()
        {
            bool bInOperation = m_loading || m_busy || m_importing;
            bool bNoEntries = m_udEntries == null || m_udEntries.Entries == null || !(m_udEntries.Entries.Count > 0);
            // Reaching c_MaxEntryCount blocks adding and importing, but edit and delete stay
            // available.
            bool bMaxEntries = m_udEntries != null && m_udEntries.Entries != null && !(m_udEntries.Entries.Count < c_MaxEntryCount);
            bool bOneSelected = dataGridViewMDB != null && dataGridViewMDB.SelectedRows.Count == 1;
            bool bMoreSelected = dataGridViewMDB != null && dataGridViewMDB.SelectedRows.Count > 0;

            btLanguagePair.Enabled = !bInOperation;
            btTranslateStyle.Enabled = !bInOperation;

            miImportUD.Enabled = !bInOperation && !bMaxEntries;
            // Stop is the only command tied to m_importing alone, so it stays enabled while
            // everything else is disabled.
            miStopImportUD.Enabled = m_importing;
            toolStripStopButton.Enabled = miStopImportUD.Enabled;
            miImportUD_OverWrite.Enabled = miImportUD.Enabled;
            miExportUD.Enabled = !bInOperation;
            miExit.Enabled = !bInOperation;

            miNewEntry.Enabled = !bInOperation && !bMaxEntries;
            btNewEntry.Enabled = miNewEntry.Enabled;
            miEditEntry.Enabled = bInOperation || bNoEntries ? false : bOneSelected;
            btEditEntry.Enabled = miEditEntry.Enabled;
            miDeleteEntry.Enabled = bInOperation || bNoEntries ? false : bMoreSelected;
            btDeleteEntry.Enabled = miDeleteEntry.Enabled;
            miSelectAll.Enabled = !bInOperation && !bNoEntries;

            miAbout.Enabled = !bInOperation;
            btHelp_About.Enabled = !bInOperation;
        }
        #endregion

        #region Language Pair Menu

        /// <summary>
        /// Builds the pair menu object for the engine and keeps only the pairs that IsSupportUD
        /// accepts. If none remain, Pairs becomes empty, and LoadPref then skips its check of the
        /// stored pair.
        /// </summary>
        void CreatePairMenuClass()
        {
            m_langPairMenuClass = new TSLanguagePairMenuClass(m_xlateHelper, SolviDex.ALLOWCROSSENGINE.cross_dictionary);
            if (m_langPairMenuClass != null && m_langPairMenuClass.Pairs != null && m_langPairMenuClass.Pairs.Length > 0)
            {
                ArrayList udSupportPair = new ArrayList();
                foreach (string pair in m_langPairMenuClass.Pairs)
                {
                    if (IsSupportUD(pair))
                    {
                        udSupportPair.Add(pair);
                    }
                }
                m_langPairMenuClass.Pairs = udSupportPair.ToArray();
            }
        }

        /// <summary>
        /// 翻訳方向メニューを作成する
        /// </summary>
        private void SetupPairMenu()
        {
            // Builds the pair drop-down on btLanguagePair from the filtered Pairs, with
            // LanguagePair_Click as the click handler and the current pair passed in.
            m_langPairMenuClass.SetupPairMenu(btLanguagePair,
                new EventHandler(LanguagePair_Click), false,
                m_langPair, -1);
        }

        /// <summary>
        /// 翻訳方向を変更する
        /// </summary>
        private void LanguagePair_Click(object sender, EventArgs e)
        {
            // The current style is passed along. If the new pair does not list it, SetTransStyle
            // falls back to the normal style.
            string strPair = m_langPairMenuClass.ClickedLanguagePair(sender);
            SetLanguagePairAndStyle(strPair, m_transStyle, false);
        }
        #endregion

        #region Translate Style Menu

        /// <summary>
        /// 翻訳スタイルメニューを作成する
        /// </summary>
        private void SetupStyleMenu(string pair)
        {
            // Rebuilds the style entries at the top of the style drop-down. Items up to the first
            // separator are style items. The separator and the style-manager item after it stay in
            // place. An empty pair leaves the menu unchanged.
            if (!String.IsNullOrEmpty(pair))
            {
                // 先頭の原語/訳語メニューと翻訳スタイルメニューのセパレータまでの
                // メニュー項目をすべて削除する
                int separatorIndex = 0;
                for (; separatorIndex < btTranslateStyle.DropDownItems.Count; separatorIndex++)
                {
                    ToolStripItem item = btTranslateStyle.DropDownItems[separatorIndex];
                    if (item is ToolStripSeparator)
                    {
                        break;
                    }
                }
                // Removing at index 0 as many times as there are old style items deletes exactly
                // those items. For example, three styles with the separator at index 3 means three
                // removals, leaving the separator first.
                for (int index = 0; index < separatorIndex; index++)
                {
                    btTranslateStyle.DropDownItems.RemoveAt(0);
                }

                // The two arrays are read in parallel by index. GetUiStyles must return at least
                // as many names as GetStyles, in the same order.
                Array styles = m_uiNames.GetStyles(pair);
                Array uiStyles = m_uiNames.GetUiStyles(pair);

                for (int i = 0; i < styles.Length; i++)
                {
                    ToolStripMenuItem styleMenu = new ToolStripMenuItem();

                    // Text holds the display name. Tag holds the internal style name that
                    // SetTransStyle compares with and TranslateStyle_Click reads back.
                    styleMenu.Text = (string)uiStyles.GetValue(i);
                    styleMenu.Tag = styles.GetValue(i);
                    styleMenu.Click += new EventHandler(TranslateStyle_Click);

                    // Inserting at i keeps the styles in list order above the separator.
                    btTranslateStyle.DropDownItems.Insert(i, styleMenu);
                }
            }
        }

        private void TranslateStyle_Click(object sender, EventArgs e)
        {
            // Only the style items built in SetupStyleMenu use this handler, and their Tag is
            // always a string.
            ToolStripItem item = (ToolStripItem)sender;
            string style = (string)item.Tag;
            SetLanguagePairAndStyle(m_langPair, style, false);
        }

        private void miStyle_StyleManager_Click(object sender, EventArgs e)
        {
            ShowStyleManager();
        }

        private void ShowStyleManager()
        {
            if (m_xlateHelper != null)
            {
                // The window handle and the current pair and style are passed to the engine's
                // style manager. Nothing is reloaded afterwards.
                m_xlateHelper.ShowTranslationStyleManager(Handle.ToInt32(), 0, m_langPair, m_transStyle);
            }
        }
        #endregion

        #region Setup Pair And Style

        /// <summary>
        /// 翻訳方向と翻訳スタイルを設定する
        /// </summary>
        private void SetLanguagePairAndStyle(string pair, string style, bool forceUpdate)
        {
            bool bPairChanged = SetLanguagePair(pair, forceUpdate);
            // A new pair has its own styles: its style menu is built, and the style checked in it.
            if (bPairChanged)
            {
                SetupStyleMenu(m_langPair);
            }
            // When the pair changed, the style update is forced so the new menu's checks and the
            // button text are refreshed even if the style name is the same.
            bool bStyleChanged = SetTransStyle(style, forceUpdate || bPairChanged);

            if (bPairChanged || bStyleChanged)
            {
                // The order matters. The engine is switched first, the watcher is restarted on the
                // new engine and dictionary, and only then does LoadUD export from the current
                // engine. m_busy keeps the commands disabled meanwhile.
                m_busy = true;
                UpdateControl();

                m_xlateHelper.SetEnginePairAndPrefs(m_langPair, m_transStyle);
                m_udWatcher.StartWatching(m_xlateHelper.GetCurrentEngine(), GetUDName());
                LoadUD();
                SetStatusLabel();

                m_busy = false;
                UpdateControl();

                // The Japanese-to-Chinese pairs show five part-of-speech target columns.
                // Chinese-to-Japanese shows four, without the nominal-adjective column. Any other
                // pair shows the single target column instead.
                if (m_langPair == "Japanese to ChineseS" || m_langPair == "Japanese to ChineseT")
                {
                    SetColumnVisible(@"uiSourceColumn", true);
                    SetColumnVisible(@"uiTargetNounColumn", true);
                    SetColumnVisible(@"uiTargetVerbColumn", true);
                    SetColumnVisible(@"uiTargetAdjectiveColumn", true);
                    SetColumnVisible(@"uiTargetAdverbColumn", true);
                    SetColumnVisible(@"uiTargetNominalAdjectiveColumn", true);

                    SetColumnVisible(@"uiTargetColumn", false);
                }
                else if (m_langPair == "ChineseS to Japanese" || m_langPair == "ChineseT to Japanese")
                {
                    SetColumnVisible(@"uiSourceColumn", true);
                    SetColumnVisible(@"uiTargetNounColumn", true);
                    SetColumnVisible(@"uiTargetVerbColumn", true);
                    SetColumnVisible(@"uiTargetAdjectiveColumn", true);
                    SetColumnVisible(@"uiTargetAdverbColumn", true);
                    SetColumnVisible(@"uiTargetNominalAdjectiveColumn", false);

                    SetColumnVisible(@"uiTargetColumn", false);
                }
                else
                {
                    SetColumnVisible(@"uiSourceColumn", true);
                    SetColumnVisible(@"uiTargetNounColumn", false);
                    SetColumnVisible(@"uiTargetVerbColumn", false);
                    SetColumnVisible(@"uiTargetAdjectiveColumn", false);
                    SetColumnVisible(@"uiTargetAdverbColumn", false);
                    SetColumnVisible(@"uiTargetNominalAdjectiveColumn", false);

                    SetColumnVisible(@"uiTargetColumn", true);
                }
            }
        }

        bool SetColumnVisible(String name, bool visible)
        {
            // Every column is searched, hidden ones included (Mono's GetColumnCount with
            // DataGridViewElementStates.None counts none of them). Returns false when no column
            // has the name.
            int cColumns = dataGridViewMDB.Columns.Count;
            for (int iColumn = 0; iColumn < cColumns; iColumn++)
            {
                DataGridViewColumn column = dataGridViewMDB.Columns[iColumn];
                if ((column != null) && (column.Name == name))
                {
                    column.Visible = visible;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 翻訳方向を設定する
        /// </summary>
        /// <param name="pair">翻訳方向</param>
        /// <returns>成功すれば true</returns>
        private bool SetLanguagePair(string pair, bool forceUpdate)
        {
            // A pair that IsSupportUD rejects changes nothing and returns false. Otherwise the
            // pair is stored and split into source and target, and true is returned only when the
            // pair changed or forceUpdate is set.
            bool bResult = false;
            if (IsSupportUD(pair))
            {
                if (m_langPair != pair || forceUpdate)
                {
                    m_langPair = pair;
                    bResult = true;

                    string[] split = StrUtil.SplitLanguagePair(pair);
                    m_langSource = split[0];
                    m_langTarget = split[1];
                }
            }
            return bResult;
        }

        /// <summary>
        /// 翻訳スタイルを設定する
        /// </summary>
        /// <param name="style">翻訳スタイル</param>
        /// <returns>成功すれば true</returns>
        private bool SetTransStyle(string style, bool forceUpdate)
        {
            // Sets the style and refreshes the button text and menu checks. It returns true when
            // the style changed or forceUpdate is set. A style not listed for the current pair
            // becomes the empty normal style. For example, keeping style X after switching to a
            // pair without X stores "" and returns true.
            bool bResult = false;

            Array styles = null;
            if (m_langPair != null)
            {
                styles = m_uiNames.GetStyles(m_langPair);
            }

            bool bSupportStyle = false;
            if (styles != null)
            {
                foreach (string check in styles)
                {
                    if (check == style)
                    {
                        bSupportStyle = true;
                        break;
                    }
                }
            }

            if (!bSupportStyle)
            {
                style = "";
            }

            if (m_transStyle != style || forceUpdate)
            {
                m_transStyle = style;
                bResult = true;

                string strUiStyle = m_uiNames.GetUiStyle(m_langPair, m_transStyle);
                // When the style has no display name, the internal name is shown instead.
                if (strUiStyle == string.Empty)
                {
                    strUiStyle = m_transStyle;
                }

                btTranslateStyle.Text = StrUtil.MakeUIString(this, strUiStyle, Font, 100);
                // Only items before the separator are style items, so the loop stops there before
                // the cast could hit another item type.
                foreach (ToolStripItem item in btTranslateStyle.DropDownItems)
                {
                    if (item is ToolStripSeparator)
                    {
                        break;
                    }
                    ToolStripMenuItem styleMenu = (ToolStripMenuItem)item;

                    if ((string)styleMenu.Tag == m_transStyle)
                        styleMenu.Checked = true;
                    else
                        styleMenu.Checked = false;
                }
            }
            return bResult;
        }
        #endregion

        #region utility function

        /// <summary>
        /// Returns the first user dictionary of the engine, or an empty string when there is none.
        /// Every entry-helper call and the watcher use this same name.
        /// </summary>
        private string GetUDName()
        {
            string udName = string.Empty;
            Array udNames = (Array)m_xlateHelper.GetUserDictionaries();
            if (udNames.Length > 0)
            {
                udName = (string)udNames.GetValue(0);
            }
            return udName;
        }

        /// <summary>
        /// Exact, case-sensitive match against the four Japanese–Chinese pairs that this editor
        /// handles.
        /// </summary>
        bool IsSupportUD(string pair)
        {
            string[] supportPair = new string[] { "Japanese to ChineseS", "ChineseS to Japanese", "Japanese to ChineseT", "ChineseT to Japanese" };
            foreach (string check in supportPair)
            {
                if (pair == check)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region UD Handler

        /// <summary>
        /// Reloads the whole list. It exports the dictionary as XML, deserializes it, sorts
        /// ascending and rebinds. The binding is cleared first so the grid does not keep showing
        /// the old list while it is replaced. An empty dictionary leaves EntryList null, which
        /// binds to nothing.
        /// </summary>
        private bool LoadUD()
        {
            String xml = m_entryHelper.ExportXml(m_xlateHelper.GetCurrentEngine(), GetUDName());
            TextReader reader = new StringReader(xml);
            XmlSerializer serializer = new XmlSerializer(typeof(EntryData));

            bindingSourceDBM.DataSource = null;
            m_udEntries = (EntryData)serializer.Deserialize(reader);
            if (m_udEntries.Entries.EntryList != null)
            {
                m_udEntries.Entries.EntryList.Sort(ListSortDirection.Ascending);
            }
            bindingSourceDBM.DataSource = m_udEntries.Entries.EntryList;

            return true;
        }
        #endregion

        #region import process

        /// <summary>
        /// Asks for a file and imports it. The overwrite menu check chooses overwrite or merge
        /// mode. The status label is refreshed even when the dialog is cancelled.
        /// </summary>
        void miImportUD_Click(object sender, EventArgs e)
        {
            m_busy = true;
            UpdateControl();

            openFileDialog.DefaultExt = @"xml";
            openFileDialog.Filter =
                @"XML files (*.xml)|*.xml|Text files (*.txt)|*.txt|All files (*.*)|*.*";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Stream myStream = null;
                if ((myStream = openFileDialog.OpenFile()) != null)
                {
                    ImportUD(myStream,
                        miImportUD_OverWrite.Checked ?
                            EntryHelperLib.EHUpdateMode.EH_OverWrite :
                            EntryHelperLib.EHUpdateMode.EH_Merge);
                    myStream.Close();
                }
            }

            SetStatusLabel();

            m_busy = false;
            UpdateControl();
        }

        /// <summary>
        /// Reads the whole stream as text. It deserializes the text once only to check the version
        /// and count the entries, then hands the same text to ImportXml. It returns false only when
        /// the file is refused; otherwise it reports the result and returns true.
        /// </summary>
        private bool ImportUD(Stream st, EntryHelperLib.EHUpdateMode updateMode)
        {
            String errMessage = string.Empty;

            StreamReader sr = new StreamReader(st);
            string strXml = sr.ReadToEnd();
            TextReader reader = new StringReader(strXml);
            XmlSerializer serializer = new XmlSerializer(typeof(EntryData));

            EntryData entries = null;
            try
            {
                // XmlSerializer throws InvalidOperationException for text that is not XML or has a
                // different root, which leaves entries null.
                entries = (EntryData)serializer.Deserialize(reader);
            }
            catch (InvalidOperationException)
            {
                // Not an export file (not XML, or another root): refused like another version.
            }

            // && binds tighter than ||, so the file is refused when entries is null, or when the
            // version is neither accepted value.
            if (entries == null || entries.Version != c_xmlOldVersion && entries.Version != c_xmlVersion)
            {
                MessageBox.Show(this, "読み込み可能なバージョンのファイルではありません。", Properties.Resources.StrRes_AppName);
                return false;
            }

            // The entry count from the file is the denominator shown in the status label during
            // progress.
            m_importTotal = entries.Entries.Count;
            ResetImportCount();
            // The watcher is switched to import mode and the stop flag is reset before ImportXml
            // starts, so a stop left over from an earlier import cannot cancel this one.
            m_udWatcher.StartImporting();
            m_importing = true;
            m_stopImport = false;
            UpdateControl();
            EntryHelperLib.EHUpdateResult ret = m_entryHelper.ImportXml(m_xlateHelper.GetCurrentEngine(), GetUDName(), strXml, updateMode);
            m_importing = false;
            m_udWatcher.StopImporting();
            UpdateControl();

            // The count is the number of change events seen, not the number of entries in the
            // file. It can be lower after a cancel.
            int imported = GetImportCount();
            if (ret == EntryHelperLib.EHUpdateResult.EH_NoError)
            {
                // Only a clean import reloads the list. After a cancel or an error, the grid keeps
                // its earlier contents.
                LoadUD();
            }
            else if (ret == EntryHelperLib.EHUpdateResult.EH_Cancel)
            {
                errMessage = "";
            }
            else
            {
                errMessage = m_entryHelper.GetErrorString();
            }

            MessageBox.Show(this,
                String.Format(Properties.Resources.StrRes_ImportDoneMessage, errMessage, imported),
                Properties.Resources.StrRes_AppName);
            return true;
        }

        void miStopImportUD_Click(object sender, EventArgs e)
        {
            StopImportUD();
        }

        void toolStripStopButton_Click(object sender, EventArgs e)
        {
            StopImportUD();
        }

        /// <summary>
        /// Only sets the flag. The cancel itself happens in the next change event during the
        /// import.
        /// </summary>
        private void StopImportUD()
        {
            if (m_importing)
            {
                m_stopImport = true;
            }
        }
        #endregion

        #region export process

        /// <summary>
        /// 辞書データをファイルにエクスポートする
        /// </summary>
        void miExportUD_Click(object sender, EventArgs e)
        {
            // The suggested file name is the current pair. The saved file contains the in-memory
            // list, including changes patched in by the watcher.
            m_busy = true;
            UpdateControl();

            saveFileDialog.FileName = m_langPair;
            saveFileDialog.DefaultExt = @"xml";
            saveFileDialog.Filter = @"XML files (*.xml)|*.xml";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                Stream myStream = null;

                if ((myStream = saveFileDialog.OpenFile()) != null)
                {
                    ExportUD(myStream);
                    myStream.Close();
                }
            }

            m_busy = false;
            UpdateControl();
        }

        private bool ExportUD(Stream st)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(EntryData));
            serializer.Serialize(st, m_udEntries);

            return true;
        }

        /// <summary>
        /// Overload used by the bulk delete to serialize a chosen subset of entries.
        /// </summary>
        private bool ExportUD(Stream st, EntryData entries)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(EntryData));
            serializer.Serialize(st, entries);

            return true;
        }
        #endregion

        #region entry update process
        /// <summary>
        /// Sends one change to the entry helper. Each side is flattened into text, plural, part of
        /// speech, pattern and gender for both source and target. The text is BaseForm when it is
        /// not empty, otherwise Singular. A null side passes empty strings. DeleteEntry uses a null
        /// new entry to remove one. Two nulls are rejected with a cancel and a message.
        /// </summary>
        public EntryHelperLib.EHUpdateResult UpdateUDEntry(Entry oldEntry, Entry newEntry, out String error)
        {
            error = string.Empty;

            if (oldEntry == null && newEntry == null)
            {
                error = Properties.Resources.StrRes_UpdateErrorMessage;
                return EntryHelperLib.EHUpdateResult.EH_Cancel;
            }

            EntryHelperLib.EHUpdateResult ret = m_entryHelper.UpdateEntry(m_xlateHelper.GetCurrentEngine(),
                m_langPair, m_transStyle, GetUDName(),
                oldEntry == null ? "" :
                    !String.IsNullOrEmpty(oldEntry.Source.Inflections.BaseForm) ? oldEntry.Source.Inflections.BaseForm :
                    oldEntry.Source.Inflections.Singular,
                oldEntry == null ? "" : oldEntry.Source.Inflections.Plural,
                oldEntry == null ? "" : oldEntry.Source.Pos,
                oldEntry == null ? "" : oldEntry.Source.InflectionPattern,
                oldEntry == null ? "" : oldEntry.Source.Gender,
                oldEntry == null ? "" :
                    !String.IsNullOrEmpty(oldEntry.Target.Inflections.BaseForm) ? oldEntry.Target.Inflections.BaseForm :
                    oldEntry.Target.Inflections.Singular,
                oldEntry == null ? "" : oldEntry.Target.Inflections.Plural,
                oldEntry == null ? "" : oldEntry.Target.Pos,
                oldEntry == null ? "" : oldEntry.Target.InflectionPattern,
                oldEntry == null ? "" : oldEntry.Target.Gender,
                newEntry == null ? "" :
                    !String.IsNullOrEmpty(newEntry.Source.Inflections.BaseForm) ? newEntry.Source.Inflections.BaseForm :
                    newEntry.Source.Inflections.Singular,
                newEntry == null ? "" : newEntry.Source.Inflections.Plural,
                newEntry == null ? "" : newEntry.Source.Pos,
                newEntry == null ? "" : newEntry.Source.InflectionPattern,
                newEntry == null ? "" : newEntry.Source.Gender,
                newEntry == null ? "" :
                    !String.IsNullOrEmpty(newEntry.Target.Inflections.BaseForm) ? newEntry.Target.Inflections.BaseForm :
                    newEntry.Target.Inflections.Singular,
                newEntry == null ? "" : newEntry.Target.Inflections.Plural,
                newEntry == null ? "" : newEntry.Target.Pos,
                newEntry == null ? "" : newEntry.Target.InflectionPattern,
                newEntry == null ? "" : newEntry.Target.Gender);

            // The error string is read only after a failure, so error stays empty on success.
            if (ret != EntryHelperLib.EHUpdateResult.EH_NoError)
            {
                error = m_entryHelper.GetErrorString();
            }
            return ret;
        }

        /// <summary>
        /// Returns the stored entry at the position IndexOf finds, or null when there is none.
        /// </summary>
        public Entry FindEntry(Entry ent, bool about)
        {
            Entry entry = null;
            int pos = m_udEntries.Entries.IndexOf(ent, about);
            if (pos >= 0)
            {
                entry = m_udEntries.Entries.GetValue(pos);
            }
            return entry;
        }
        #endregion

        #region function remove xml

        /// <summary>
        /// Removes the entries described by the XML; DeleteEntry passes null to remove all.
        /// Watching is suspended and import mode is set around RemoveXml, then watching restarts.
        /// The caller therefore updates the list itself, by ClearEntry or LoadUD.
        /// </summary>
        public EntryHelperLib.EHUpdateResult DeleteUDEntry(String xml, out String error)
        {
            error = "";
            m_udWatcher.StopWatching();
            m_udWatcher.StartImporting();
            EntryHelperLib.EHUpdateResult ret = m_entryHelper.RemoveXml(m_xlateHelper.GetCurrentEngine(), GetUDName(), xml);
            if (ret != EntryHelperLib.EHUpdateResult.EH_NoError)
            {
                error = m_entryHelper.GetErrorString();
            }
            m_udWatcher.StopImporting();
            m_udWatcher.StartWatching(m_xlateHelper.GetCurrentEngine(), GetUDName());
            return ret;
        }
        #endregion

        #region delete entry

        private void miDeleteEntry_Click(object sender, EventArgs e)
        {
            DeleteEntry();
        }

        private void btDeleteEntry_Click(object sender, EventArgs e)
        {
            DeleteEntry();
        }

        /// <summary>
        /// Deletes the selected rows, after confirmation, in one of three ways. Ten or fewer rows
        /// are removed one at a time. Selecting every row, for any pair but English to Spanish,
        /// removes everything in one call. Any other selection is removed in bulk through XML. Grid
        /// row indexes are used as positions in the entry list; this holds because the columns are
        /// not sortable.
        /// </summary>
        private void DeleteEntry()
        {
            m_busy = true;
            UpdateControl();

            DataGridViewSelectedRowCollection rows = dataGridViewMDB.SelectedRows;
            if (rows != null && rows.Count > 0)
            {
                if (MessageBox.Show(this, String.Format(Properties.Resources.StrRes_QueryDeleteMessage, rows.Count),
                    Properties.Resources.StrRes_AppName, MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    m_busy = false;
                    UpdateControl();
                    return;
                }

                // Rows are removed from the highest index down, so lower indexes still point at
                // the same entries as the list shrinks. For example, rows 2, 7 and 5 sort to 2, 5,
                // 7 and are removed as 7, 5, 2. No reload follows on this path; the list changes
                // only through UDWatcher_EntryChangeEvent. The loop stops at the first error.
                if (rows.Count <= 10)
                {
                    // 10件以下は一件ずつ消す
                    int[] arrIndex = new int[rows.Count];
                    for (int i = 0; i < rows.Count; i++)
                    {
                        arrIndex[i] = rows[i].Index;
                    }
                    Array.Sort(arrIndex);

                    for (int index = arrIndex.Length - 1; index >= 0; index--)
                    {
                        Entry old = m_udEntries.Entries.GetValue(arrIndex[index]);
                        String error;
                        EntryHelperLib.EHUpdateResult ret = UpdateUDEntry(old, null, out error);
                        if (ret != EntryHelperLib.EHUpdateResult.EH_NoError)
                        {
                            MessageBox.Show(this, error, Properties.Resources.StrRes_AppName);
                            break;
                        }
                    }
                }
                else if (
                    (rows.Count == dataGridViewMDB.Rows.Count) &&
                    (m_langPair != "English to Spanish")
                    )
                {
                    // エントリ削除
                    String error;
                    EntryHelperLib.EHUpdateResult ret = DeleteUDEntry(null, out error);
                    if (ret == EntryHelperLib.EHUpdateResult.EH_NoError)
                    {
                        // The list is cleared directly because the watcher was suspended during
                        // the removal.
                        m_udEntries.Entries.ClearEntry();
                    }
                    else
                    {
                        MessageBox.Show(this, error, Properties.Resources.StrRes_AppName);
                    }
                }
                else
                {
                    // 一括削除
                    EntryData delData = new EntryData();

                    // The subset keeps the dictionary's version, so the XML has the same form as
                    // an export.
                    delData.Version = m_udEntries.Version;
                    for (int i = 0; i < rows.Count; i++)
                    {
                        Entry ent = m_udEntries.Entries.GetValue(rows[i].Index);
                        delData.Entries.Add(ent);
                    }

                    string strXml = string.Empty;
                    // The serializer writes UTF-8 into the memory stream, which is decoded back to
                    // a string for RemoveXml. The 10 KB size is only the initial capacity.
                    using (MemoryStream mem = new MemoryStream(1024 * 10))
                    {
                        ExportUD(mem, delData);
                        if (mem.CanRead)
                        {
                            byte[] utf8Array = mem.ToArray();
                            strXml = Encoding.UTF8.GetString(utf8Array);
                        }
                    }

                    String error;
                    EntryHelperLib.EHUpdateResult ret = DeleteUDEntry(strXml, out error);
                    if (ret != EntryHelperLib.EHUpdateResult.EH_NoError)
                    {
                        MessageBox.Show(this, error, Properties.Resources.StrRes_AppName);
                    }

                    // A reload follows even after an error, so the grid matches whatever the
                    // removal managed to do.
                    LoadUD();
                }
            }

            SetStatusLabel();

            m_busy = false;
            UpdateControl();
        }
        #endregion

        #region new/edit entry

        /// <summary>
        /// Runs after SetCommandParam. If the word is already a source entry, its row becomes
        /// current, which selects the whole row in full-row mode. Otherwise the new-entry dialog
        /// opens with the word filled in.
        /// </summary>
        void EditOrNewEntry()
        {
            int index = -1;

            if (!string.IsNullOrEmpty(m_word))
            {
                index = FindEntryWord(m_word);
            }

            if (index >= 0)
            {
                dataGridViewMDB.CurrentCell = dataGridViewMDB.Rows[index].Cells[0];
            }
            else
            {
                NewEntryWord(m_word);
            }
        }

        /// <summary>
        /// Returns the index of the first entry whose source matches the word exactly, or -1. It
        /// compares Singular when that is not empty, otherwise Plural.
        /// </summary>
        int FindEntryWord(string word)
        {
            int index = -1;
            for (int i = 0; i < m_udEntries.Entries.Count; i++)
            {
                Entry ent = m_udEntries.Entries.GetValue(i);
                if (
                    !string.IsNullOrEmpty(ent.Source.Inflections.Singular) ?
                    ent.Source.Inflections.Singular == word :
                    ent.Source.Inflections.Plural == word
                    )
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        private void miNewEntry_Click(object sender, EventArgs e)
        {
            NewEntry();
        }

        private void btNewEntry_Click(object sender, EventArgs e)
        {
            NewEntry();
        }

        private void NewEntry()
        {
            NewEntryWord(null);
        }

        /// <summary>
        /// Opens the matching dialog modally. The Japanese–Chinese pairs use CxJEntryForm, any
        /// other pair uses EntryForm. The null old entry marks a new entry, and this form is passed
        /// to the dialog. The status label is refreshed after the dialog closes.
        /// </summary>
        private void NewEntryWord(string word)
        {
            m_busy = true;
            UpdateControl();

            if (
                m_langPair == @"Japanese to ChineseS" ||
                m_langPair == @"Japanese to ChineseT" ||
                m_langPair == @"ChineseS to Japanese" ||
                m_langPair == @"ChineseT to Japanese"
                )
            {
                CxJEntryForm cxjform = new CxJEntryForm(m_xlateHelper, m_entryHelper, this, null, word);
                cxjform.ShowDialog(this);
            }
            else
            {
                EntryForm eForm = new EntryForm(m_xlateHelper, m_entryHelper, this, null, word);
                eForm.ShowDialog(this);
            }

            SetStatusLabel();

            m_busy = false;
            UpdateControl();
        }

        private void miEditEntry_Click(object sender, EventArgs e)
        {
            EditEntry();
        }

        private void btEditEntry_Click(object sender, EventArgs e)
        {
            EditEntry();
        }

        /// <summary>
        /// Goes through the menu item, so a double-click edits only when UpdateControl has enabled
        /// editing.
        /// </summary>
        private void dataGridViewMDB_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            miEditEntry.PerformClick();
        }

        /// <summary>
        /// Editing needs exactly one selected row; any other selection does nothing.
        /// </summary>
        private void EditEntry()
        {
            DataGridViewSelectedRowCollection rows = dataGridViewMDB.SelectedRows;
            if (rows != null && rows.Count == 1)
            {
                EditEntryIndex(rows[0].Index);
            }
        }

        private void EditEntryIndex(int index)
        {
            // An index outside the list returns before m_busy is set, so no state needs to be
            // restored.
            if (index < 0 || m_udEntries.Entries.Count <= index)
            {
                return;
            }

            m_busy = true;
            UpdateControl();

            // The dialog receives the existing entry and no word, which marks it as an edit.
            Entry old = m_udEntries.Entries.GetValue(index);

            if (
                m_langPair == @"Japanese to ChineseS" ||
                m_langPair == @"Japanese to ChineseT" ||
                m_langPair == @"ChineseS to Japanese" ||
                m_langPair == @"ChineseT to Japanese"
                )
            {
                CxJEntryForm cxjform = new CxJEntryForm(m_xlateHelper, m_entryHelper, this, old, null);
                cxjform.ShowDialog(this);
            }
            else
            {
                EntryForm eForm = new EntryForm(m_xlateHelper, m_entryHelper, this, old, null);
                eForm.ShowDialog(this);
            }

            SetStatusLabel();

            m_busy = false;
            UpdateControl();
        }
        #endregion

        #region select all
        private void miSelectAll_Click(object sender, EventArgs e)
        {
            // Selecting rows raises SelectionChanged, which refreshes the status label and the
            // command states.
            dataGridViewMDB.SelectAll();
        }

        private void dataGridViewMDB_SelectionChanged(object sender, EventArgs e)
        {
            SetStatusLabel();
            UpdateControl();
        }
        #endregion

        #region Show About

        private void miAbout_Click(object sender, EventArgs e)
        {
            ShowAbout();
        }

        private void btHelp_About_Click(object sender, EventArgs e)
        {
            ShowAbout();
        }

        void ShowAbout()
        {
            // The about dialog is shown modally with this assembly's information.
            AboutDialog.AboutDlgForm aboutDlg = new AboutDialog.AboutDlgForm(@"KoryaV20", null, Assembly.GetExecutingAssembly());
            aboutDlg.ShowDialog(this);
        }
        #endregion

        #region Show Help

        private void miHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        private void btHelp_ShowHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        void ShowHelp()
        {
            // The help file is the executable's path with .exe replaced by .chm, compared without
            // regard to case. For example, Tool.exe becomes Tool.chm, while a path ending in .dll
            // becomes Tool.dll.chm.
            string strHelpPath = Assembly.GetExecutingAssembly().Location;
            if (strHelpPath.EndsWith(".exe", StringComparison.CurrentCultureIgnoreCase))
            {
                strHelpPath = strHelpPath.Substring(0, strHelpPath.Length - 4);
            }
            strHelpPath = strHelpPath + ".chm";
            Help.ShowHelp(this, strHelpPath);
        }
        #endregion

        #region コマンド処理
        private void miExit_Click(object sender, EventArgs e)
        {
            // Close goes through JxCDBForm_FormClosing, which refuses while loading or busy.
            Close();
        }
        #endregion

        #region フォームリサイズ処理
        /// <summary>
        /// フォームのりサイズ
        /// </summary>
        private void JxCDBForm_Resize(object sender, EventArgs e)
        {
        }

        #endregion

        #region ステータスラベル制御

        /// <summary>
        /// Shows the one-based position of the first row in SelectedRows and the entry count. For
        /// example, with 5 entries and row index 2 selected it shows 3 / 5. With no entries it
        /// shows 0 / 0, and with entries but no selection it shows 1 / n. m_udEntries must already
        /// be loaded.
        /// </summary>
        private void SetStatusLabel()
        {
            if (toolStripStatusLabel.Visible)
            {
                int index = 0;
                DataGridViewSelectedRowCollection rows = dataGridViewMDB.SelectedRows;
                if (rows != null && rows.Count > 0)
                    index = rows[0].Index;
                int totalCount = m_udEntries.Entries.Count;

                toolStripStatusLabel.Text = String.Format("{0} / {1}",
                    totalCount > 0 ? index + 1 : 0, totalCount);
            }
            else
            {
                toolStripStatusLabel.Text = string.Empty;
            }
        }

        /// <summary>
        /// A total above zero shows the bar, reset to 0; zero hides it. The total is kept as the
        /// divisor for SetProgressValue.
        /// </summary>
        private void ShowProgress(int total)
        {
            m_progressTotal = total;
            bool bOn = total > 0;

            toolStripProgressBar.Visible = bOn;
            if (bOn)
            {
                toolStripProgressBar.Value = 0;
            }
        }

        private void SetProgressValue(int value)
        {
            if (toolStripProgressBar.Visible)
            {
                // The value becomes a percentage of the total; for example, 250 of 1000 gives 25.
                // The division runs only while the bar is visible, which ShowProgress allows only
                // for a total above zero.
                toolStripProgressBar.Value = (int)((float)value / (float)m_progressTotal * 100.0);
                // The label is rewritten on every tenth counted change, with thousands separators,
                // such as " 1,230 / 5,000 ".
                if (m_importCount % 10 == 0)
                {
                    toolStripStatusLabel.Text = @" " + m_importCount.ToString("#,0") + " / " +
                        m_importTotal.ToString("#,0") + @" ";
                }
            }
        }


        /// <summary>
        /// Shared hover handler for the menu items, buttons and status items. It copies the item's
        /// tooltip into the status message, or clears it for any other sender.
        /// </summary>
        private void OnMouseEnter(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
                toolStripStatusMessage.Text = ((ToolStripMenuItem)sender).ToolTipText;
            else if (sender is ToolStripButton)
                toolStripStatusMessage.Text = ((ToolStripButton)sender).ToolTipText;
            else if (sender is ToolStripDropDownButton)
                toolStripStatusMessage.Text = ((ToolStripDropDownButton)sender).ToolTipText;
            else if (sender is ToolStripSplitButton)
                toolStripStatusMessage.Text = ((ToolStripSplitButton)sender).ToolTipText;
            else if (sender is ToolStripStatusLabel)
                toolStripStatusMessage.Text = ((ToolStripStatusLabel)sender).ToolTipText;
            else if (sender is ToolStripProgressBar)
                toolStripStatusMessage.Text = ((ToolStripProgressBar)sender).ToolTipText;
            else
                toolStripStatusMessage.Text = string.Empty;
        }

        /// <summary>
        /// Clears the message so a hover text does not stay after the pointer leaves.
        /// </summary>
        private void OnMouseLeave(object sender, EventArgs e)
        {
            toolStripStatusMessage.Text = string.Empty;
        }
        #endregion
    }
}

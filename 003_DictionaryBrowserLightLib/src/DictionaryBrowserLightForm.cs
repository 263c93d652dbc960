/*
 * Runs a small dictionary-lookup window. The user picks one of three lookup modes (two
 * dictionaries and a translation mode), a language pair and a translation style, then looks up the
 * text in a combo box. LookupDictionary fetches the result HTML, GoLookup records each successful
 * result in a history list bound to a BindingSource, and that source's CurrentItemChanged event
 * wraps the result in a styled page and shows it in the WebBrowser, which also drives
 * back/forward. Helper objects are created in the Load handler, not in the constructor, so almost
 * every method needs Load to have run. Settings are restored on load and saved on close, watchers
 * re-render or rebuild menus when styles or fonts change, and results can be written as text files
 * to the drive reported by iPodWatcher.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using mshtml;

using DalleTia;
using DalleTia.Controls;
using DalleTia.Guidance;
using DalleTia.Interfaces;
using DalleTia.StringUtils;
using DalleTia.TSLanguagePairMenu;
using TAMAFELANGUAGELib;
using DBLHELPERLib;
using FILTERLANGUAGESLib;
using SolviDex;
using DalleTia.AboutDialog;
using DictionaryBrowserLightLib.Properties;

#endregion

namespace DictionaryBrowserLightLib
{
	/// <summary>
	/// Implements IKoryaAppletInterface so a host can drive the form through SetCommandParam.
	/// </summary>
	public class DictionaryBrowserLightForm : Form, IKoryaAppletInterface
	{
		#region Consts

		/// <summary>
		/// Passed to the About dialog as its version string.
		/// </summary>
		public const string Version = "KoryaV20";
		/// <summary>
		/// Width passed to StrUtil.MakeUIString when fitting the style name onto btTranslateStyle.
		/// </summary>
		const int kStyleNameWidth = 100;
		/// <summary>
		/// Used only as the starting capacity of the StringBuilder in SetWebView; the builder still
		/// grows past it.
		/// </summary>
		const int kMaxPodFileSize = 4096;

		/// <summary>
		/// Fragments that SetWebView joins into one page; each tag is followed by CRLF.
		/// </summary>
		private const string kStartHtml = @"<HTML>" + "\r\n";
		private const string kEndHtml = @"</HTML>" + "\r\n";
		private const string kStartHead = @"<HEAD>" + "\r\n";
		private const string kEndHead  = @"</HEAD>" + "\r\n";
		private const string kStartBody = @"<BODY>" + "\r\n";
		private const string kEndBody = @"</BODY>" + "\r\n";
		private const string kStartStyle = @"<STYLE>" + "\r\n";
		private const string kEndStyle = @"</STYLE>" + "\r\n";

		private const string kStyleBody = "body { margin: 1; }\r\n";

		/// <summary>
		/// Each span rule is written as part 1, the font family, part 2, the size, then part 3,
		/// giving for example "span.classUILang { font-family:'F';font-size:9pt; }".
		/// </summary>
		private const string kUILang1 = "span.classUILang\r\n{\r\nfont-family:'";
		private const string kUILang2 = "';font-size:";
		private const string kUILang3 = "pt;\r\n}\r\n";

		private const string kSourceLang1 = "span.classSource\r\n{\r\nfont-family:'";
		private const string kSourceLang2 = "';font-size:";
		private const string kSourceLang3 = "pt;\r\n}\r\n";

		private const string kTargetLang1 = "span.classTarget\r\n{\r\nfont-family:'";
		private const string kTargetLang2 = "';font-size:";
		private const string kTargetLang3 = "pt;\r\n}\r\n";


		#endregion

		#region Members

		/// <summary>
		/// The helpers below are null until DictionaryBrowserLightForm_Load creates them.
		/// </summary>
		private XlateHelperClass fXlateHelper;
		private DalleTia.TSLanguagePairMenu.TSLanguagePairMenuClass fLanguagePairMenu;
		private DictionaryLookupHelperClass fLookupHelper;
		private WebTranslatorHelper fWebTranslatorHelper;
		private ModuleInfo fModuleInfo;
		private FELanguageClass fFeLanguage;
		
		/// <summary>
		/// Current pair, style and lookup mode; restored by LoadSettings, changed by SetPair,
		/// SetStyle and SetLookupMode, and written back by SaveSettings.
		/// </summary>
		string fCurrentLanguagePair;
		string fCurrentStyleName;
		SolviDex.LOOKUPMODETYPE fCurrentLookupType;

		/// <summary>
		/// History of successful lookups, in order; bound to bindingSourceLookupData, whose Current
		/// item is the page on screen.
		/// </summary>
		LookupDatas fLookupDatas;

		/// <summary>
		/// Set by CheckComponent from fModuleInfo and used to show the first dictionary menu item.
		/// </summary>
		private bool m_installKenDic;
		/// <summary>
		/// Internal style names for the current pair; m_uiStyles holds their display names at the
		/// same indexes, and SetupStyleMenu and GetUIStyle depend on the two arrays staying
		/// aligned.
		/// </summary>
		Array m_styles;
		Array m_uiStyles;

		/// <summary>
		/// Hiragana grouped into rows; GetWordIndex finds the row that holds the first character of
		/// a reading and uses the row's first character as the folder name.
		/// </summary>
		string[] kIndexSearch = new string[]{
			"あいうえお",
			"かきくけこがぎぐげご",
			"さしすせそざじずぜぞ",
			"たちつてとだぢづでど",
			"なにぬねの",
			"はひふへほばびぶべぼぱぴぷぺぽ",
			"まみむめも",
			"やゆよ",
			"らりるれろ",
			"わをん"
		};

		#endregion

		#region Controls

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ToolStrip tsDictionaryBar;
		private System.Windows.Forms.ToolStripDropDownButton btLanguagePair;
		private System.Windows.Forms.ToolStripContainer toolStripContainer;
		private System.Windows.Forms.ToolStripDropDownButton btSelectDictionary;
		private System.Windows.Forms.ToolStripDropDownButton btTranslateStyle;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
		private System.Windows.Forms.ToolStripMenuItem miStyle_StyleManager;
		private System.Windows.Forms.WebBrowser webResultView;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem menuKenkyusha;
		private System.Windows.Forms.ToolStripMenuItem menuQuick;
		private System.Windows.Forms.ToolStripMenuItem menuTranslate;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStrip tsLookupBar;
		private System.Windows.Forms.ToolStripButton btLookup;
		private System.Windows.Forms.ToolStripButton btGoBack;
		private System.Windows.Forms.ToolStripButton btGoForward;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton btNavi;
		private System.Windows.Forms.ToolStripButton tsiPod;
		private System.Windows.Forms.ToolStripComboBox txSource;
		private System.Windows.Forms.BindingSource bindingSourceLookupData;
		private DalleTia.Controls.iPodWatcher iPodWatcher;
		private System.Windows.Forms.ContextMenuStrip webContextMenu;
		private System.Windows.Forms.ToolStripMenuItem wcmCopy;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem wcmEWDictionary;
		private System.Windows.Forms.ToolStripMenuItem wcmLVDictionary;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem wcmFontSettings;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel lblNotFound;
		private System.Windows.Forms.ToolStripDropDownButton btHelp;
		private System.Windows.Forms.ToolStripMenuItem miHelp;
		private System.Windows.Forms.ToolStripMenuItem miAbout;
		private DalleTia.Controls.StyleNameWatcher styleNameWatcher;
		private DalleTia.Controls.FontWatcher fontWatcher;
		private DalleTia.Guidance.GuidanceExecutor guidanceExecutor;
		private System.Windows.Forms.ToolStripDropDownButton btMenuCharacterSize;
		private System.Windows.Forms.ToolStripMenuItem btFontSettingLarge;
		private System.Windows.Forms.ToolStripMenuItem btFontSettingSmall;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem btFontSettingReset;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem btFontSettings;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;

		#endregion

		#region Public Methods & Properties

		/// <summary>
		/// The history list is created before InitializeComponent and bound only afterwards,
		/// because the BindingSource is created inside InitializeComponent.
		/// </summary>
		public DictionaryBrowserLightForm()
		{
			fLookupDatas = new LookupDatas();

			InitializeComponent();
			
			this.bindingSourceLookupData.DataSource = fLookupDatas;
		}

		/// <summary>
		/// Must run after fXlateHelper exists, because the fallback branch calls IsEngineAvailable
		/// and GetCurrentEnginePair on it. The stored dictionary number maps 0 to the TEXT mode, 1
		/// to MOUSE, and any other value to NONE, the reverse of SaveSettings.
		/// </summary>
		void LoadSettings()
		{
			Settings.Default.Reload();

			this.Location = Settings.Default.MainFormLocation;
			this.Size = Settings.Default.MainFormSize;

			fCurrentLanguagePair = Settings.Default.CurrentLanguagePair;
			fCurrentStyleName = Settings.Default.CurrentStyleName;
			this.fCurrentLookupType = Settings.Default.CurrentDictionary == 0 ? LOOKUPMODETYPE.LOOKUPMODETYPE_TEXT
						: Settings.Default.CurrentDictionary == 1 ? LOOKUPMODETYPE.LOOKUPMODETYPE_MOUSE : LOOKUPMODETYPE.LOOKUPMODETYPE_NONE;

			if ( string.IsNullOrEmpty( fCurrentLanguagePair ) || fXlateHelper.IsEngineAvailable( fCurrentLanguagePair ) == 0 )
			{
				// When the saved pair is unusable, the first filtering language other than
				// Japanese is paired into Japanese; ["Japanese","English"] gives "English to
				// Japanese". With Japanese alone, the engine's current pair is taken.
				FilterLanguagePairClass filter = new FilterLanguagePairClass();
				// If GetFilteringLanguages returns null, the saved pair is kept as it is, even
				// when empty.
				Array filterLang = (Array)filter.GetFilteringLanguages();
				if ( filterLang != null )
				{
					string fLang = (string)filterLang.GetValue( 0 );
					int ix = 1;
					while ( fLang == "Japanese" )
					{
						if ( filterLang.Length > ix )
						{
							fLang = (string)filterLang.GetValue( ix ); ix++;
						}
						else
						{
							break;
						}
					}
					fCurrentLanguagePair = fLang != "Japanese" ? fLang + " to Japanese" : fXlateHelper.GetCurrentEnginePair();
				}
			}
		}

		/// <summary>
		/// Writes 0, 1 or 2 for the TEXT, MOUSE and NONE modes, so LoadSettings reads back the same
		/// mode.
		/// </summary>
		void SaveSettings()
		{
			Settings.Default.CurrentLanguagePair = this.fCurrentLanguagePair;
			Settings.Default.CurrentStyleName = this.fCurrentStyleName;
			Settings.Default.CurrentDictionary = fCurrentLookupType == LOOKUPMODETYPE.LOOKUPMODETYPE_TEXT ? 0
				: fCurrentLookupType == LOOKUPMODETYPE.LOOKUPMODETYPE_MOUSE ? 1 : 2;

			// Outside the Normal state, RestoreBounds is stored, so the next start opens at the
			// restored size and position and not at the minimized one.
			if ( this.WindowState == FormWindowState.Normal )
			{
				Settings.Default.MainFormLocation = this.Location;
				Settings.Default.MainFormSize = this.Size;
			}
			else // minimized or maximized。 最大化は考えない
			{
				Settings.Default.MainFormLocation = this.RestoreBounds.Location;
				Settings.Default.MainFormSize = this.RestoreBounds.Size;
			}

			Settings.Default.Save();
		}

		/// <summary>
		/// Entry point for the host. It does nothing unless a language pair is given; otherwise it
		/// switches pair and style, puts the text in the box and looks it up. TopMost is turned on
		/// and then set back to its earlier value, so the final setting is unchanged.
		/// </summary>
		public void SetCommandParam( int lCommand, string strCommand, string strLanguagePair, string strStyleName )
		{
			bool bTopMost = this.TopMost;
			if ( !this.TopMost )
			{
				this.TopMost = true;
			}
			this.TopMost = bTopMost;


			if ( !string.IsNullOrEmpty( strLanguagePair ) )
			{
				if ( strLanguagePair != "English to Japanese" && strLanguagePair != "Japanese to English" )
				{
					// PerformClick runs btSelectDictionary_DropDownItemClicked, which switches to
					// the NONE mode before the pair is set, for every pair other than the two
					// English/Japanese pairs.
					this.menuTranslate.PerformClick(); // どちらからでないとstyleの中に入っていないと翻訳が返されることあり
				}
				SetPair( strLanguagePair, false );

				SetStyle(strStyleName, false);

				this.txSource.Text = strCommand;
				if ( txSource.Text.Length >= 0 )
				{
					GoLookup( txSource.Text );
				}
			}

		}
		#endregion

		#region Event Handlers

		/// <summary>
		/// The order matters: helpers first, because LoadSettings uses fXlateHelper; CheckComponent
		/// after LoadSettings, because it may override the loaded mode; the menus are built and
		/// their Tags set before the forced SetPair, SetStyle and SetLookupMode calls read them;
		/// the watchers start last, once the state is complete.
		/// </summary>
		private void DictionaryBrowserLightForm_Load( object sender, EventArgs e )
		{
			fXlateHelper = new XlateHelperClass();
			fLookupHelper = new DictionaryLookupHelperClass();
			fLanguagePairMenu = new DalleTia.TSLanguagePairMenu.TSLanguagePairMenuClass( fXlateHelper );
			fWebTranslatorHelper = new WebTranslatorHelper();
			fModuleInfo = new ModuleInfo( fXlateHelper );
			fFeLanguage = new TAMAFELANGUAGELib.FELanguageClass();

			LoadSettings();
			AdjustFormPosition( this );

			CheckComponent();

			ResizeForm();

			SetupPairMenu();
			SetupLookupMode();

			SetPair( fCurrentLanguagePair, true );
			SetStyle( fCurrentStyleName, true );
			SetLookupMode( fCurrentLookupType, true );

			StartPodWatcher();

			this.styleNameWatcher.RegistryChanged += new EventHandler( styleNameWatcher_RegistryChanged );
			this.styleNameWatcher.Start( this );
			this.fontWatcher.RegistryChanged += new EventHandler( fontWatcher_RegistryChanged );
			this.fontWatcher.Start( this );
		}		

		/// <summary>
		/// Hides the menu item of any dictionary not found by fModuleInfo. If the restored mode
		/// needs that dictionary, the mode falls back to NONE. The second dictionary counts only if
		/// its reported path exists as a file.
		/// </summary>
		void CheckComponent()
		{
			m_installKenDic = fModuleInfo.IsInstalledKenDic();
			this.menuKenkyusha.Visible = m_installKenDic;
			if ( !m_installKenDic && fCurrentLookupType == LOOKUPMODETYPE.LOOKUPMODETYPE_TEXT )
			{
				this.menuKenkyusha.Checked = false;
				this.menuTranslate.Checked = true;
				fCurrentLookupType = LOOKUPMODETYPE.LOOKUPMODETYPE_NONE;
			}

			bool bQuickDic = false;
			string strQuickDicPath = string.Empty;
			strQuickDicPath = fModuleInfo.IsInstalledQuickDic();
			if ( !string.IsNullOrEmpty( strQuickDicPath ) )
			{
				bQuickDic = File.Exists( strQuickDicPath );
			}
			this.menuQuick.Visible = bQuickDic;
			if ( !bQuickDic && fCurrentLookupType == LOOKUPMODETYPE.LOOKUPMODETYPE_MOUSE ) // クイック辞書をアンインストールした場合
			{
				this.menuQuick.Checked = false;
				this.menuTranslate.Checked = true;
				this.fCurrentLookupType = LOOKUPMODETYPE.LOOKUPMODETYPE_NONE;
			}
		}

		/// <summary>
		/// Moves the rectangle into the screen's working area without resizing it. Bottom and right
		/// are corrected first and top and left last, so a window larger than the working area ends
		/// up aligned to its top-left corner. Example: Bottom 1100 on a working area ending at 1040
		/// moves Y up by 60.
		/// </summary>
		public void AdjustFormPosition( Form f )
		{
			Rectangle r = f.Bounds;
			Screen s = Screen.FromRectangle( r );
			if ( s != null )
			{
				if ( r.Bottom > s.WorkingArea.Bottom )
				{
					r.Y -= ( r.Bottom - s.WorkingArea.Bottom );
				}
				if ( r.Right > s.WorkingArea.Right )
				{
					r.X -= ( r.Right - s.WorkingArea.Right );
				}
				if ( r.Top < s.WorkingArea.Top )
				{
					r.Y += ( s.WorkingArea.Top - r.Top );
				}
				if ( r.Left < s.WorkingArea.Left )
				{
					r.X += ( s.WorkingArea.Left - r.Left );
				}
			}
			f.Bounds = r;
		}

		/// <summary>
		/// Handlers are detached and the watchers stopped before saving, so no watcher event
		/// arrives while the form is closing.
		/// </summary>
		private void DictionaryBrowserLightForm_FormClosing( object sender, FormClosingEventArgs e )
		{
			this.fontWatcher.RegistryChanged -= new EventHandler( fontWatcher_RegistryChanged );
			this.fontWatcher.Stop();
			this.styleNameWatcher.RegistryChanged -= new EventHandler( styleNameWatcher_RegistryChanged );
			this.styleNameWatcher.Stop();
			this.StopPodWatcher();

			this.SaveSettings();
		}


		private void DictionaryBrowserLightForm_Resize( object sender, System.EventArgs e )
		{
			this.ResizeForm();
		}

		/// <summary>
		/// Gives the text box whatever width the other items of tsLookupBar leave. It adds the
		/// width and horizontal margin of every item except txSource, the bar's X position and
		/// margin, and two resize borders, then subtracts twice the box's own margin from the form
		/// width. Example: a 400-pixel form with 200 pixels of other parts and a margin of 2 leaves
		/// 196.
		/// </summary>
		void ResizeForm()
		{
			int nControlSize = 0;
			foreach ( ToolStripItem item in this.tsLookupBar.Items )//所定の位置に先にコントロールを寄せ置く
			{
				if ( item != txSource )
				{
					nControlSize += item.Width;
					nControlSize += item.Margin.Horizontal;
				}
			}
			nControlSize += tsLookupBar.Location.X;
			nControlSize += this.tsLookupBar.Margin.Horizontal;
			nControlSize += SystemInformation.HorizontalResizeBorderThickness * 2;

			this.txSource.Width = this.Width - nControlSize - txSource.Margin.Horizontal * 2;
		}
		#endregion

		#region Pair Proc
		/// <summary>
		/// The clicked pair reaches toolButtonLanguagePairMenu_Click, which reads it from
		/// fLanguagePairMenu.
		/// </summary>
		void SetupPairMenu()
		{
			// ペア取得して、メニューを作る
			fLanguagePairMenu.SetupPairMenu( btLanguagePair, new EventHandler( toolButtonLanguagePairMenu_Click ), false, fCurrentLanguagePair );
		}

		void toolButtonLanguagePairMenu_Click( object sender, EventArgs e )
		{
			string strLangPair = fLanguagePairMenu.ClickedLanguagePair( sender );
			SetPair( strLangPair, false );
		}

		/// <summary>
		/// Always returns true. When the pair changes, or on a forced call, it reloads the pair's
		/// style names and their display names, drops the current style if the new pair lacks it,
		/// rebuilds the style menu and then forces SetStyle so the engine gets the pair and style
		/// together.
		/// </summary>
		bool SetPair( string pair, bool forceUpdate )
		{
			if ( fCurrentLanguagePair != pair || forceUpdate )
			{
				fCurrentLanguagePair = pair;
				fLanguagePairMenu.CurrentLanguagePair = pair;

				Object names = fXlateHelper.GetPrefsNames( fCurrentLanguagePair ); // スタイルを取得
				m_styles = (Array)names;
				ArrayList stls = new ArrayList( m_styles.Length );
				stls.AddRange( m_styles );

				// An empty style name then stands for no matching style; SetStyle labels the
				// button with that empty name, because GetUIStyle finds no entry for it.
				if ( !stls.Contains( fCurrentStyleName ) )
				{
					fCurrentStyleName = "";
				}

				Object uiNames = fXlateHelper.GetUIPrefsNames2( fCurrentLanguagePair, names ); // UI表示用のスタイル名取得
				m_uiStyles = (Array)uiNames;

				SetupStyleMenu( fCurrentLanguagePair );
				SetStyle( fCurrentStyleName, true );
			}
			return true;
		}
		#endregion

		#region Style Proc
		/// <summary>
		/// A change to the watched registry value re-runs SetPair with the same pair, which
		/// re-reads the style names and rebuilds the menu.
		/// </summary>
		void styleNameWatcher_RegistryChanged( object sender, EventArgs e )
		{
			SetPair( this.fCurrentLanguagePair, true );
		}

		/// <summary>
		/// Removes every item above the first separator and inserts the current styles at the top
		/// in array order, so the separator and the style-manager item stay at the bottom. Each
		/// item's Tag holds the internal name and its Text the display name.
		/// </summary>
		void SetupStyleMenu( string pair )
		{

			// 今あるスタイルメニューを初期化（スタイル編集メニューも消えちゃうので作りなおす）
			int nSepPos = 0;
			for ( ; nSepPos < btTranslateStyle.DropDownItems.Count; nSepPos++ )
			{
				ToolStripItem item = this.btTranslateStyle.DropDownItems[ nSepPos ];
				if ( item is ToolStripSeparator )
				{
					break;
				}
			}
			// RemoveAt(0) repeated nSepPos times clears exactly the items before the separator;
			// with no separator, nSepPos equals Count and every item goes.
			for ( int i = 0; i < nSepPos; i++ )
			{
				this.btTranslateStyle.DropDownItems.RemoveAt( 0 );
			}

			// TranslateStyleメニューを作成
			// UIで表示されている名前（styleの名前）を埋込みながら
			for ( int i = 0; i < m_styles.Length; i++ )
			{
				ToolStripMenuItem item = new ToolStripMenuItem();
				item.Text = (string)m_uiStyles.GetValue( i );  // 名称
				item.Tag = m_styles.GetValue( i );             // スタイル

				item.Click += new EventHandler( TranslateStyle_Click );
				btTranslateStyle.DropDownItems.Insert( i, item );
			}
		}

		void TranslateStyle_Click( object sender, System.EventArgs e )
		{
			ToolStripItem item = (ToolStripItem)sender;
			string style = (string)item.Tag;
			SetStyle( style, false );
		}

		/// <summary>
		/// Always returns true. It sends the current pair and style to the engine, then checks only
		/// the menu item whose Tag matches, stopping at the separator so the style-manager item is
		/// never cast or checked.
		/// </summary>
		bool SetStyle( string style, bool forceUpdate )
		{
			if ( fCurrentStyleName != style || forceUpdate )
			{
				fCurrentStyleName = style;
				fXlateHelper.SetEnginePairAndPrefs( fCurrentLanguagePair, fCurrentStyleName );

				string uiName = GetUIStyle( fCurrentStyleName );
				if ( uiName == string.Empty )
				{
					uiName = fCurrentStyleName;
				}
				foreach ( ToolStripItem tsi in btTranslateStyle.DropDownItems )
				{
					if ( tsi is ToolStripSeparator )
					{
						break;
					}
					ToolStripMenuItem menu = (ToolStripMenuItem)tsi;
					if ( (string)menu.Tag == fCurrentStyleName )
					{
						menu.Checked = true;
					}
					else
					{
						menu.Checked = false;
					}
				}
				
				btTranslateStyle.Text = StrUtil.MakeUIString( this, uiName, btTranslateStyle.Font, kStyleNameWidth );
			}
			return true;
		}

		/// <summary>
		/// Linear search of the parallel arrays; returns an empty string when the name is not
		/// found, and SetStyle then shows the internal name.
		/// </summary>
		String GetUIStyle( string style )
		{
			for ( int i = 0; i < m_styles.Length; i++ )
			{
				string _style = (string)m_styles.GetValue( i );
				if ( _style == style )
				{
					return (string)m_uiStyles.GetValue( i );
				}
			}
			return string.Empty;
		}

		void Style_StyleManager_Click( object sender, System.EventArgs e )
		{
			StyleManagerCommand();
		}

		/// <summary>
		/// Opens the engine's style manager for the current pair and style, with this window's
		/// handle as owner; any renamed style arrives through styleNameWatcher.
		/// </summary>
		void StyleManagerCommand()
		{
			if ( fXlateHelper != null )
			{
				fXlateHelper.ShowTranslationStyleManager( this.Handle.ToInt32(), 0, fCurrentLanguagePair, fCurrentStyleName );
			}
		}
		#endregion

		#region LookupModeProc
		/// <summary>
		/// The Tags set here are cast back to LOOKUPMODETYPE in the click handler and in
		/// SetLookupMode, so this must run before any SetLookupMode call.
		/// </summary>
		void SetupLookupMode()
		{
			menuKenkyusha.Tag = LOOKUPMODETYPE.LOOKUPMODETYPE_TEXT;
			menuKenkyusha.Click += new EventHandler( btSelectDictionary_DropDownItemClicked );

			menuQuick.Tag = LOOKUPMODETYPE.LOOKUPMODETYPE_MOUSE;
			menuQuick.Click += new EventHandler( btSelectDictionary_DropDownItemClicked );

			menuTranslate.Tag = LOOKUPMODETYPE.LOOKUPMODETYPE_NONE;
			menuTranslate.Click += new EventHandler( btSelectDictionary_DropDownItemClicked );
		}

		void btSelectDictionary_DropDownItemClicked( object sender, EventArgs e )
		{
			ToolStripItem tsi = (ToolStripItem)sender;
			LOOKUPMODETYPE lookupType = (LOOKUPMODETYPE)tsi.Tag;

			SetLookupMode( lookupType, false );
		}

		/// <summary>
		/// Pair and style buttons are enabled only in the NONE mode. The mode is also copied to the
		/// static DictionaryBrowserLightHelper.LookupType. The checked menu item supplies the text
		/// and image of btSelectDictionary.
		/// </summary>
		void SetLookupMode( SolviDex.LOOKUPMODETYPE lookupType, bool forceUpdate )
		{
			if ( fCurrentLookupType != lookupType || forceUpdate )
			{
				fCurrentLookupType = lookupType;

				btLanguagePair.Enabled = fCurrentLookupType == LOOKUPMODETYPE.LOOKUPMODETYPE_NONE;
				btTranslateStyle.Enabled = fCurrentLookupType == LOOKUPMODETYPE.LOOKUPMODETYPE_NONE;

				DictionaryBrowserLightHelper.LookupType = fCurrentLookupType;

				foreach ( ToolStripItem tsi in btSelectDictionary.DropDownItems )
				{
					if ( tsi is ToolStripSeparator )
					{
						break;
					}
					ToolStripMenuItem menu = (ToolStripMenuItem)tsi;
					if ( (LOOKUPMODETYPE)menu.Tag == fCurrentLookupType )
					{
						btSelectDictionary.Text = menu.Text;
						btSelectDictionary.Image = menu.Image;
						menu.Checked = true;
					}
					else
					{
						menu.Checked = false;
					}
				}

				// クイック辞書では、iPodへの転送は不可
				if ( fCurrentLookupType == LOOKUPMODETYPE.LOOKUPMODETYPE_MOUSE )
				{
					tsiPod.Enabled = false;
				}
				else
				{
					// Outside MOUSE mode, transfer is enabled only in the iPodReady or
					// iPodTryAccess state, the same rule as iPodWatcher_iPodStatusChanged.
					tsiPod.Enabled = ( iPodWatcher.iPodState == iPodState.iPodReady || iPodWatcher.iPodState == iPodState.iPodTryAccess );
				}
			}
		}
		#endregion

		#region LookupProc
		private void btLookup_Click( object sender, EventArgs e )
		{
			GoLookup(this.txSource.Text);
		}

		/// <summary>
		/// Tabs, CR and LF in the typed or pasted text are replaced by spaces, and the lookup
		/// button is enabled only for non-empty text.
		/// </summary>
		private void txSource_TextChange( object sender, EventArgs e )
		{
			StrUtil.FormatToolStripComboBoxString( txSource, new char[] { '\t', '\r', '\n' }, " " );
			this.btLookup.Enabled = txSource.Text.Length > 0;
		}

		/// <summary>
		/// btLookup.Enabled is the non-empty check here, so an empty box never sets the flag.
		/// </summary>
		private void txSource_KeyDown( object sender, KeyEventArgs e )
		{
			if ( e.KeyCode == Keys.Return )
			{
				// 入力確定時に通るイベントなので行儀よく決定音も出させないようにしておく
				e.SuppressKeyPress = true;
				// 空文字は検索しない
				if ( this.btLookup.Enabled )
				{
					this.fEnterKey = true;
				}
			}
		}

		/// <summary>
		/// The lookup runs on key-up only after a matching Return key-down was seen in this box; a
		/// Return released without that key-down does nothing.
		/// </summary>
		private void txSource_KeyUp( object sender, KeyEventArgs e )
		{
			if ( this.fEnterKey && e.KeyCode == Keys.Return )
			{
				this.fEnterKey = false;
				e.Handled = true;
				GoLookup( this.txSource.Text );
			}
		}
		/// <summary>
		/// Set in txSource_KeyDown and cleared in txSource_KeyUp.
		/// </summary>
		bool fEnterKey = false;

		/// <summary>
		/// Disables the lookup bar during the lookup and re-enables it in finally, even when the
		/// lookup throws. Only a result of kLookupDictionaryOK adds to the combo history and the
		/// page history; any other result leaves the old page in view.
		/// </summary>
		void GoLookup( string queryText )
		{
			tsLookupBar.Enabled = false;
			try
			{
				this.lblNotFound.Visible = false;

				StringBuilder resultHTML = new StringBuilder( 2048 );

				DBLLookupResult result = DBLLookupResult.kLookupDictionaryNotFound;
				// LookupDetail may return a different pair, and that returned pair is stored with
				// the history entry and later used for the fonts.
				string resultLanguagePair = this.fCurrentLanguagePair;
				switch ( this.fCurrentLookupType )
				{
				case LOOKUPMODETYPE.LOOKUPMODETYPE_TEXT:
					result = LookupDictionary( DBLLookupDictionary.kDictionaryKenkyusha, queryText, out resultLanguagePair, resultHTML );
					break;
				case LOOKUPMODETYPE.LOOKUPMODETYPE_MOUSE:
					result = LookupDictionary( DBLLookupDictionary.kDictionaryQuickWord, queryText, out resultLanguagePair, resultHTML );
					break;
				case LOOKUPMODETYPE.LOOKUPMODETYPE_NONE:
					result = LookupDictionary( DBLLookupDictionary.kDictionaryNormal, queryText, out resultLanguagePair, resultHTML );
					break;
				}

				if ( result == DBLLookupResult.kLookupDictionaryOK )
				{
					// コンボボックスにきちんと検索できた書類を登録
					AddComboHistory( this.txSource );
					
					LookupData data = new LookupData( this.fCurrentLookupType, resultLanguagePair, this.fCurrentStyleName, queryText, resultHTML.ToString() );
					AddHistory( data );
				}
				else if ( queryText.Length > 0 )
				{
					// 辞書に登録されていません
					this.lblNotFound.Visible = true;
				}
			}
			finally
			{
				tsLookupBar.Enabled = true;
			}
		}

		/// <summary>
		/// Moves the text to the top of the drop-down with no duplicates, and drops the last
		/// visible slot when the list is full. Example: with MaxDropDownItems 8 and 8 entries,
		/// index 7 is removed before the insert. Text is set again at the end because removing
		/// items can change it.
		/// </summary>
		void AddComboHistory( ToolStripComboBox cbText )
		{
			string s = cbText.Text;
			int oldItem = cbText.Items.IndexOf( cbText.Text );
			if ( oldItem >= 0 )
			{
				cbText.Items.RemoveAt( oldItem );
			}
			if ( cbText.Items.Count >= cbText.MaxDropDownItems )
			{
				cbText.Items.RemoveAt( cbText.MaxDropDownItems - 1 );
			}
			cbText.Items.Insert( 0, s );
			cbText.Text = s;
		}

		/// <summary>
		/// The returned HTML is appended whatever the result, so on failure sbHTML holds whatever
		/// LookupDetail returned.
		/// </summary>
		DBLLookupResult LookupDictionary( DBLLookupDictionary dict, string queryText, out string resultLanguagePair, StringBuilder sbHTML )
		{
			DBLLookupResult result;
			string lookupResult;
			result = fLookupHelper.LookupDetail( dict, this.fCurrentLanguagePair, this.fCurrentStyleName, queryText, out resultLanguagePair, out lookupResult );
			sbHTML.Append( lookupResult );

			return result;
		}

		/// <summary>
		/// Works like browser history: entries after the current one are discarded. Example:
		/// [A,B,C] with B current and a new D that differs from B gives [A,B,D]; if D has B's mode,
		/// pair, style and query, B is replaced, giving [A,D]. With an empty list, Current is null,
		/// IndexOf gives -1 and the entry is simply added.
		/// </summary>
		void AddHistory( LookupData data )
		{
			LookupData currentData = (LookupData)this.bindingSourceLookupData.Current;
			
			int currentIndex = this.fLookupDatas.IndexOf( currentData );
			if ( currentIndex >= 0 )
			{
				// 現在選択しているLookupDataと今から追加するLookupDataが異なっていたら
				// currentIndexを変えて、currentIndexの後ろにある書類を消す。
				// 新規の書類を入れた（戻る）ものが、最新の書類となる。（元の書類は捨てる）
				if ( currentData.LookupType != data.LookupType ||
					currentData.LanguagePair != data.LanguagePair ||
					currentData.StyleName != data.StyleName ||
					currentData.QueryText != data.QueryText )
				{
					currentIndex++;
				}
				for ( int i = fLookupDatas.Count - 1; i >= currentIndex; i-- )
				{
					fLookupDatas.RemoveAt( i );
				}
			}

			fLookupDatas.Add( data );
			// MoveLast raises CurrentItemChanged, and that handler is what renders the entry;
			// GoLookup never calls SetWebView itself. Mono raises none for the first item of an
			// empty list, where MoveLast does not move either, so that one is rendered here.
			if ( fLookupDatas.Count == 1 )
				bindingSourceLookupData_CurrentItemChanged( this, EventArgs.Empty );
			this.bindingSourceLookupData.MoveLast();
		}

		#endregion

		#region Webview
		/// <summary>
		/// The current entry is rebuilt with the new font settings without a new lookup (Mono's
		/// ResetCurrentItem raises no CurrentItemChanged, so its handler is called directly).
		/// </summary>
		void fontWatcher_RegistryChanged( object sender, EventArgs e )
		{
			bindingSourceLookupData_CurrentItemChanged( sender, e );
		}

		/// <summary>
		/// The click handler is detached from the current document before it is replaced, so it is
		/// attached once per render (when the new document has loaded).
		/// </summary>
		void SetWebView( string lookupXML, string languagePair )
		{
			if ( this.webResultView.Document != null )
				this.webResultView.Document.Click -= Document_Click;

			string sourceFontBase;
			string targetFontBase;
			int sourceFontSize;
			int targetFontSize;

			fXlateHelper.GetAppFontInfo( languagePair, out sourceFontBase, out targetFontBase, out sourceFontSize, out targetFontSize );
			StringBuilder sbHTML = new StringBuilder( kMaxPodFileSize );

			sbHTML.Append( kStartHtml );

			sbHTML.Append( kStartHead );

			sbHTML.Append( "<BASE href='res://" );
			sbHTML.Append( Assembly.GetExecutingAssembly().Location );
			sbHTML.Append( "/' />" );

			sbHTML.Append( kStartStyle );
			sbHTML.Append( kStyleBody );

			sbHTML.Append( kUILang1 );
			sbHTML.Append( this.Font.FontFamily.Name );
			sbHTML.Append( kUILang2 );
			sbHTML.Append( this.Font.SizeInPoints.ToString() );
			sbHTML.Append( kUILang3 );

			sbHTML.Append( kSourceLang1 );
			sbHTML.Append( sourceFontBase );
			sbHTML.Append( kSourceLang2 );
			sbHTML.Append( sourceFontSize.ToString() );
			sbHTML.Append( kSourceLang3 );

			sbHTML.Append( kTargetLang1 );
			sbHTML.Append( targetFontBase );
			sbHTML.Append( kTargetLang2 );
			sbHTML.Append( targetFontSize.ToString() );
			sbHTML.Append( kTargetLang3 );

			sbHTML.Append( kEndStyle );

			sbHTML.Append( kEndHead );

			sbHTML.Append( kStartBody );
			sbHTML.Append( lookupXML );
			sbHTML.Append( kEndBody );

			sbHTML.Append( kEndHtml );

			// Setting DocumentText loads the page asynchronously; webResultView_DocumentCompleted
			// attaches the click handler once it is ready.
			this.webResultView.DocumentText = sbHTML.ToString();
		}

		/// <summary>
		/// The new document loads after DocumentText is set, so the click handler is attached to it
		/// only once it has loaded.
		/// </summary>
		void webResultView_DocumentCompleted( object sender, WebBrowserDocumentCompletedEventArgs e )
		{
			this.webResultView.Document.Click += Document_Click;
		}

		/// <summary>
		/// Hit-tests the click. An element named LookupRevTerm starts a new lookup of its own text;
		/// one named LookupOuterEWDict sends the current box text to the external dictionary. In
		/// both cases BubbleEvent is cleared so the click goes no further.
		/// </summary>
		void Document_Click( object sender, HtmlElementEventArgs e )
		{
			HtmlElement el = this.webResultView.Document.GetElementFromPoint( e.ClientMousePosition );
			if ( el != null )
			{
				if ( el.Name == "LookupRevTerm" )
				{
					e.BubbleEvent = false;

					txSource.Text = el.InnerText;
					if ( txSource.Text.Length >= 0 )
					{
						GoLookup(txSource.Text);
					}
				}
				else if ( el.Name == "LookupOuterEWDict" )
				{
					e.BubbleEvent = false;

					// 電子辞書を呼び出す
					this.fModuleInfo.LookupEWDictionary( txSource.Text );
				}
			}
		}
		#endregion

		#region Move History
		/// <summary>
		/// The single place that renders a history entry. Back is enabled unless the current entry
		/// is first, Forward unless it is last; example: 3 entries with index 2 current enables
		/// Back and disables Forward.
		/// </summary>
		private void bindingSourceLookupData_CurrentItemChanged( object sender, EventArgs e )
		{
			LookupData data = (LookupData)this.bindingSourceLookupData.Current;
			if ( data != null )
			{
				this.txSource.Text = data.QueryText;
				SetWebView( data.ResultHtml, data.LanguagePair );

				int count = fLookupDatas.Count;
				int currentIndex = fLookupDatas.IndexOf( data );
				this.btGoBack.Enabled = count > 1 && currentIndex != 0;
				this.btGoForward.Enabled = count > 1 && currentIndex + 1 < count;
			}
		}

		/// <summary>
		/// MovePrevious and MoveNext only move the position; rendering comes from the
		/// CurrentItemChanged event.
		/// </summary>
		private void btGoBack_Click( object sender, EventArgs e )
		{
			this.lblNotFound.Visible = false;
			this.bindingSourceLookupData.MovePrevious();
		}

		private void btGoForward_Click( object sender, EventArgs e )
		{
			this.lblNotFound.Visible = false;
			this.bindingSourceLookupData.MoveNext();
		}
		#endregion

		/// <summary>
		/// The browser's own shortcuts are off in the designer, so Ctrl+C is handled here and
		/// copies only when text is selected.
		/// </summary>
		private void webResultView_PreviewKeyDown( object sender, PreviewKeyDownEventArgs e )
		{
			if ( e.Control && e.KeyCode == Keys.C )
			{
				if ( GetSelectedTextOnWeb().Length > 0 )
				{
					wcmCopy_Click( null, new EventArgs() );
				}
			}
		}

		#region iPod
		void StartPodWatcher()
		{
			this.iPodWatcher.iPodStatusChanged += new EventHandler( iPodWatcher_iPodStatusChanged );
			this.iPodWatcher.StartWatcher( this );
		}

		void StopPodWatcher()
		{
			this.iPodWatcher.iPodStatusChanged -= new EventHandler( iPodWatcher_iPodStatusChanged );
			this.iPodWatcher.StopWatcher();
		}

		/// <summary>
		/// Transfer is allowed when the device is ready or being accessed and the mode is not
		/// MOUSE.
		/// </summary>
		void iPodWatcher_iPodStatusChanged( object sender, EventArgs e )
		{
			this.tsiPod.Enabled = ( ( iPodWatcher.iPodState == iPodState.iPodReady || iPodWatcher.iPodState == iPodState.iPodTryAccess ) && ! ( fCurrentLookupType == LOOKUPMODETYPE.LOOKUPMODETYPE_MOUSE ) );
		}

		/// <summary>
		/// Writes the rendered body text, not the stored HTML, to drive + iPodFolder +
		/// \MyDictionary\ + index path + file name. Example: "apple" with the parts English and
		/// Japanese gives ...\MyDictionary\English\A\(EJ)apple. An existing file is overwritten as
		/// UTF-8, and any exception shows one generic message.
		/// </summary>
		private void tsiPod_Click( object sender, EventArgs e )
		{
			if ( ( webResultView.Document != null ) && ( webResultView.Document.Body != null ) && ( ! string.IsNullOrEmpty( webResultView.Document.Body.InnerText ) ) )
			{
				string iPodPath = iPodWatcher.iPodDrive; // ドライブレター
				if ( string.IsNullOrEmpty( iPodPath ) )
				{
					MessageBox.Show( this, Resources.kStringiPodNotReady, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information );
					return;
				}

				try
				{
					LookupData data = (LookupData)this.bindingSourceLookupData.Current;
					string pathName = iPodPath + iPodWatcher.iPodFolder + @"\MyDictionary\" + GetIndexPath( data ); // ドライブレター + MyDictionaryフォルダ + Index名
					Directory.CreateDirectory( pathName );
					string fileName = pathName + @"\" + GetiPodFileName( data ); // 保存＆タイトルとなるファイル名

					using ( StreamWriter sw = new StreamWriter( fileName, false, Encoding.UTF8 ) )
					{
						sw.Write( NormalizeContents( data, webResultView.Document.Body.InnerText) );
						sw.Close();
						
						MessageBox.Show( this, Resources.kStringiPodTransferred, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information );
					}
				}
				catch
				{
					MessageBox.Show( this, "Write Error!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				}
			}
			else
			{
				MessageBox.Show( this, Resources.kStringTextNotFound, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information );
			}
		}

		/// <summary>
		/// The file name is a mode or pair prefix in parentheses followed by the cleaned query; the
		/// TEXT mode uses a fixed prefix, and other modes use the first letter of each language
		/// part, such as "(EJ)".
		/// </summary>
		string GetiPodFileName( LookupData data )
		{
			StringBuilder filename = new StringBuilder(256);
			filename.Append( "(" );
			if ( data.LookupType == LOOKUPMODETYPE.LOOKUPMODETYPE_TEXT )
			{
				filename.Append( "研" );
			}
			else
			{
				string[] languages = fLanguagePairMenu.SplitLanguagePair( data.LanguagePair ); // スペースと"tO"をカット
				filename.Append( languages[ 0 ].Substring( 0, 1 ) );
				filename.Append( languages[ 1 ].Substring( 0, 1 ) );
			}
			filename.Append( ")" );

			filename.Append( NormalizeFilename( data.QueryText ) );

			return filename.ToString();
		}

		/// <summary>
		/// When CleaningFName leaves nothing, the original name is passed through HanToZen and used
		/// instead.
		/// </summary>
		string NormalizeFilename( string name )
		{
			string result = StrUtil.CleaningFName(name, '\0');
			if (result.Length == 0)
			{
				result = StrUtil.HanToZen(name);
			}
			
			return result;
		}

		/// <summary>
		/// The source-language folder followed by a one-character index folder; if the pair splits
		/// into nothing, an empty path is returned and the file goes straight into MyDictionary.
		/// </summary>
		string GetIndexPath( LookupData data )
		{
			StringBuilder wordIndex = new StringBuilder(1024);

			string[] languages = fLanguagePairMenu.SplitLanguagePair( data.LanguagePair ); // スペースと"tO"を除去
			if ( languages.Length > 0 )
			{
				wordIndex.Append( languages[ 0 ] + @"\" ); // 原言語名をフォルダ名とする
				wordIndex.Append( GetWordIndex( languages[ 0 ], data.QueryText ) );
			}

			return wordIndex.ToString();
		}
		

		/// <summary>
		/// English words are grouped by their upper-cased first letter when it is a letter.
		/// Japanese words are grouped by the row that holds the first character of the reading from
		/// YomiText; example: a reading starting with "が" falls in the row starting "か". Every
		/// other case, including empty words, uses the fallback folder.
		/// </summary>
		string GetWordIndex( string language, string strWord )
		{
			string place = "他";

			if ( strWord.Length > 0 )
			{
				if ( language == "English" )
				{
					strWord = strWord.ToUpper();
					if ( char.IsLetter( strWord, 0 ) )
					{
						place = strWord[ 0 ].ToString();
					}
				}
				else if ( language == "Japanese" )
				{
					string strYomi = fFeLanguage.YomiText( 1, strWord );
					string strHead = strYomi[ 0 ].ToString();

					foreach ( string chr in this.kIndexSearch )
					{
						if ( chr.IndexOf( strHead ) >= 0 )
						{
							place = chr[ 0 ].ToString();
							break;
						}
					}
				}
			}
			return place;
		}

		/// <summary>
		/// Only NONE-mode text is reshaped, and the order matters: indented line starts are
		/// trimmed, four line breaks become three, then three become a "----" line. Example:
		/// "\r\n\r\n\r\n\r\n" becomes "\r\n\r\n\r\n" and then "\r\n----\r\n".
		/// </summary>
		string NormalizeContents( LookupData lookupData, string innerText )
		{
			string retVal = innerText;
			if ( lookupData.LookupType == LOOKUPMODETYPE.LOOKUPMODETYPE_NONE )
			{
				retVal = retVal.Replace( "\r\n   ", "\r\n" );
				retVal = retVal.Replace( "\r\n\r\n\r\n\r\n", "\r\n\r\n\r\n" );
				retVal = retVal.Replace( "\r\n\r\n\r\n", "\r\n----\r\n" );
				retVal = retVal.Replace( "\r\n \r\n", "\r\n" );
			}
			return retVal;
		}
		#endregion

		#region WebviewContextMenu
		/// <summary>
		/// Copy is offered only when the page has a selection.
		/// </summary>
		private void webContextMenu_Opening( object sender, CancelEventArgs e )
		{
			this.wcmCopy.Enabled = this.GetSelectedTextOnWeb().Length > 0;
		}

		/// <summary>
		/// Runs the document's Copy command on the current selection.
		/// </summary>
		private void wcmCopy_Click( object sender, EventArgs e )
		{
			if ( this.webResultView.Document != null )
			{
				Object par = new object();
				this.webResultView.Document.ExecCommand( "Copy", false, par);
			}
		}

		/// <summary>
		/// Both external dictionaries receive the page selection, which may be an empty string.
		/// </summary>
		private void wcmEWDictionary_Click( object sender, EventArgs e )
		{
			fModuleInfo.LookupEWDictionary( GetSelectedTextOnWeb() );
		}

		private void wcmLVDictionary_Click( object sender, EventArgs e )
		{
			fModuleInfo.LookupLVDictionary( GetSelectedTextOnWeb() );
		}

		private void wcmFontSettings_Click( object sender, EventArgs e )
		{
			fModuleInfo.LoadFontSettings();
		}

		private void btFontSettingLarge_Click( object sender, EventArgs e )
		{
			fModuleInfo.FontSettingsLarge();
		}

		private void btFontSettingSmall_Click( object sender, EventArgs e )
		{
			fModuleInfo.FontSettingsSmall();
		}

		private void btFontSettingReset_Click( object sender, EventArgs e )
		{
			fModuleInfo.FontSettingsReset();
		}
		#endregion

		#region Utility Methods
		/// <summary>
		/// Returns an empty string while no document is loaded; otherwise the DOM is cast to the
		/// mshtml HTMLDocument for the helper.
		/// </summary>
		string GetSelectedTextOnWeb()
		{
			string retVal = "";
			if ( this.webResultView.Document != null )
			{
				retVal = this.fWebTranslatorHelper.GetSelectedText( (HTMLDocument)this.webResultView.Document.DomDocument );
			}
			return retVal;
		}

		/// <summary>
		/// GetData with autoConvert true returns null when the data cannot be given as Text, and
		/// then nothing happens.
		/// </summary>
		private void DictionaryBrowserLightForm_DragDrop( object sender, DragEventArgs e )
		{
			IDataObject dataObject = e.Data;
			if ( dataObject != null )
			{
				string text = (string)dataObject.GetData( "Text", true );
				if ( text != null )
				{
					this.txSource.Text = text;
					this.GoLookup(this.txSource.Text);
				}
			}
		}

		/// <summary>
		/// The effect is set to Copy only when Text is offered; otherwise it stays at its default
		/// and no drop is accepted.
		/// </summary>
		private void DictionaryBrowserLightForm_DragEnter( object sender, DragEventArgs e )
		{
			IDataObject dataObject = e.Data;
			if ( dataObject != null )
			{
				string[] fmts = dataObject.GetFormats( true );
				foreach ( string fmt in fmts )
				{
					if ( fmt == "Text" )
					{
						e.Effect = DragDropEffects.Copy;
						break;
					}
				}
			}
		}
		#endregion

		#region Help
		private void miHelp_Click( object sender, System.EventArgs e )
		{
			// The help file path is the assembly path with ".chm" appended, such as X.dll.chm for
			// X.dll.
			Help.ShowHelp( this, Assembly.GetExecutingAssembly().Location + ".chm" );
			return;
		}

		private void miAbout_Click( object sender, System.EventArgs e )
		{
			// The modal dialog is disposed after it closes.
			AboutDlgForm dlg = new AboutDlgForm( Version, null, Assembly.GetExecutingAssembly() );
			dlg.ShowDialog( this );
			dlg.Dispose();
		}
		#endregion

		#region Guidance
		private void btNavi_Click( object sender, EventArgs e )
		{
			LoadGuidanceScenario();
			this.guidanceExecutor.StartGuidance( this );
		}

		bool bLoadedScenario = false;
		/// <summary>
		/// Builds two scenarios once and keeps them in guidanceExecutor; the control names in each
		/// Scene must match the Name values set in InitializeComponent.
		/// </summary>
		private void LoadGuidanceScenario()
		{
			// 一度ロードしたらおしまい
			if ( !bLoadedScenario )
			{
				Scene[] mainA = new Scene[]
				{
					new Scene( "1. 辞書の種類を変更", "ツールバー上の辞書の選択ボタンをクリックして表示されるメニューから辞書を選択します。", "btSelectDictionary", null, "Text", true, "TextChanged" ),
					new Scene( "2. 翻訳方向の選択（翻訳辞書の場合）", "ツールバー上の翻訳方向の選択ボタンをクリックして表示されるメニューから翻訳方向を選択します。", "btLanguagePair", null, "ToolTipText", true, "DropDownItemClicked" ),
					new Scene( "3. 翻訳スタイルの選択（翻訳辞書の場合）", "ツールバー上の翻訳スタイルの選択ボタンをクリックして表示されるメニューから翻訳スタイルを選択します。", "btTranslateStyle", null, "Text", true, "TextChanged" ),
					new Scene( "4. 辞書引きの実行", "ツールバー上の検索ボタンをクリックします。", "btLookup", null, null, true, "Click" ),
					new Scene( "5. 辞書引きされましたか？", "説明は以上です。\n閉じるボタンをクリックしてください。", null, null, null, false, null )
				};
				Scene[] sideB = new Scene[]
				{
					new Scene( "1. 検索する文字の入力", "ツールバー上の入力フィールドに辞書引きする文字を入力します。", "txSource", null, null, true, null ),
					new Scene( "2. 辞書引きの実行", "検索文字が入力されたらツールバー上の検索ボタンをクリックします。", "btLookup", null, null, true, "Click" ),
					new Scene( "3. 辞書引きされましたか？", "説明は以上です。\n閉じるボタンをクリックしてください。", null, null, null, false, null )
				};
				Scenario mainScenario = new Scenario( "辞書を変更するには", "", mainA );
				Scenario sideScenario = new Scenario( "別の語句を辞書引きするには", "", sideB );

				ScenarioCollection scs = new ScenarioCollection();
				scs.Add( mainScenario );
				scs.Add( sideScenario );

				this.guidanceExecutor.GuidanceData = scs;

				bLoadedScenario = true;
			}
		}

		#endregion

		#region Designer
		/// <summary>
		/// Disposes the designer's container, which owns the context menu, the binding source, the
		/// guidance executor and the three watchers.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout and event wiring; the registry keys of styleNameWatcher and fontWatcher
		/// set here decide what triggers a style-menu rebuild or a re-render.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( DictionaryBrowserLightForm ) );
			this.tsDictionaryBar = new System.Windows.Forms.ToolStrip();
			this.btSelectDictionary = new System.Windows.Forms.ToolStripDropDownButton();
			this.menuKenkyusha = new System.Windows.Forms.ToolStripMenuItem();
			this.menuQuick = new System.Windows.Forms.ToolStripMenuItem();
			this.menuTranslate = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.btLanguagePair = new System.Windows.Forms.ToolStripDropDownButton();
			this.btTranslateStyle = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.miStyle_StyleManager = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.btMenuCharacterSize = new System.Windows.Forms.ToolStripDropDownButton();
			this.btFontSettingLarge = new System.Windows.Forms.ToolStripMenuItem();
			this.btFontSettingSmall = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.btFontSettingReset = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.btFontSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.tsiPod = new System.Windows.Forms.ToolStripButton();
			this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.lblNotFound = new System.Windows.Forms.ToolStripStatusLabel();
			this.webResultView = new System.Windows.Forms.WebBrowser();
			this.webContextMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
			this.wcmCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.wcmEWDictionary = new System.Windows.Forms.ToolStripMenuItem();
			this.wcmLVDictionary = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.wcmFontSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.tsLookupBar = new System.Windows.Forms.ToolStrip();
			this.btGoBack = new System.Windows.Forms.ToolStripButton();
			this.btGoForward = new System.Windows.Forms.ToolStripButton();
			this.txSource = new System.Windows.Forms.ToolStripComboBox();
			this.btLookup = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.btHelp = new System.Windows.Forms.ToolStripDropDownButton();
			this.miHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.miAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.btNavi = new System.Windows.Forms.ToolStripButton();
			this.bindingSourceLookupData = new System.Windows.Forms.BindingSource( this.components );
			this.guidanceExecutor = new DalleTia.Guidance.GuidanceExecutor( this.components );
			this.iPodWatcher = new DalleTia.Controls.iPodWatcher( this.components );
			this.styleNameWatcher = new DalleTia.Controls.StyleNameWatcher( this.components );
			this.fontWatcher = new DalleTia.Controls.FontWatcher( this.components );
			this.tsDictionaryBar.SuspendLayout();
			this.toolStripContainer.BottomToolStripPanel.SuspendLayout();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.webContextMenu.SuspendLayout();
			this.tsLookupBar.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.bindingSourceLookupData ) ).BeginInit();
			this.SuspendLayout();

			this.tsDictionaryBar.Dock = System.Windows.Forms.DockStyle.None;
			this.tsDictionaryBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsDictionaryBar.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
				this.btSelectDictionary,
				this.toolStripSeparator2,
				this.btLanguagePair,
				this.btTranslateStyle,
				this.toolStripSeparator1,
				this.btMenuCharacterSize,
				this.toolStripSeparator8,
				this.tsiPod } );
			this.tsDictionaryBar.Location = new System.Drawing.Point( 0, 0 );
			this.tsDictionaryBar.Name = "tsDictionaryBar";
			this.tsDictionaryBar.Size = new System.Drawing.Size( 280, 25 );
			this.tsDictionaryBar.Stretch = true;
			this.tsDictionaryBar.TabIndex = 0;

			this.btSelectDictionary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btSelectDictionary.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
				this.menuKenkyusha,
				this.menuQuick,
				this.menuTranslate } );
			this.btSelectDictionary.Image = ( (System.Drawing.Image)( resources.GetObject( "btSelectDictionary.Image" ) ) );
			this.btSelectDictionary.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btSelectDictionary.Name = "btSelectDictionary";
			this.btSelectDictionary.Size = new System.Drawing.Size( 78, 22 );
			this.btSelectDictionary.Tag = 0u;
			this.btSelectDictionary.Text = "研究社辞書";
			this.btSelectDictionary.ToolTipText = "辞書の選択";

			this.menuKenkyusha.Name = "menuKenkyusha";
			this.menuKenkyusha.Size = new System.Drawing.Size( 130, 22 );
			this.menuKenkyusha.Text = "研究社辞書";

			this.menuQuick.Name = "menuQuick";
			this.menuQuick.Size = new System.Drawing.Size( 130, 22 );
			this.menuQuick.Text = "クイック辞書";

			this.menuTranslate.Name = "menuTranslate";
			this.menuTranslate.Size = new System.Drawing.Size( 130, 22 );
			this.menuTranslate.Text = "翻訳辞書";

			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size( 6, 25 );

			this.btLanguagePair.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btLanguagePair.Image = ( (System.Drawing.Image)( resources.GetObject( "btLanguagePair.Image" ) ) );
			this.btLanguagePair.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btLanguagePair.Name = "btLanguagePair";
			this.btLanguagePair.Size = new System.Drawing.Size( 29, 22 );
			this.btLanguagePair.Tag = "English to Japanese";

			this.btTranslateStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.btTranslateStyle.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
				this.toolStripSeparator13,
				this.miStyle_StyleManager } );
			this.btTranslateStyle.Image = ( (System.Drawing.Image)( resources.GetObject( "btTranslateStyle.Image" ) ) );
			this.btTranslateStyle.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btTranslateStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btTranslateStyle.Name = "btTranslateStyle";
			this.btTranslateStyle.Size = new System.Drawing.Size( 42, 22 );
			this.btTranslateStyle.Tag = "";
			this.btTranslateStyle.Text = "一般";
			this.btTranslateStyle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btTranslateStyle.ToolTipText = "翻訳スタイルの選択";

			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size( 182, 6 );

			this.miStyle_StyleManager.Name = "miStyle_StyleManager";
			this.miStyle_StyleManager.Size = new System.Drawing.Size( 185, 22 );
			this.miStyle_StyleManager.Text = "翻訳スタイルの編集(&S)...";
			this.miStyle_StyleManager.Click += new System.EventHandler( this.Style_StyleManager_Click );

			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size( 6, 25 );

			this.btMenuCharacterSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btMenuCharacterSize.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
				this.btFontSettingLarge,
				this.btFontSettingSmall,
				this.toolStripSeparator4,
				this.btFontSettingReset,
				this.toolStripSeparator7,
				this.btFontSettings } );
			this.btMenuCharacterSize.Image = ( (System.Drawing.Image)( resources.GetObject( "btMenuCharacterSize.Image" ) ) );
			this.btMenuCharacterSize.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btMenuCharacterSize.Name = "btMenuCharacterSize";
			this.btMenuCharacterSize.Size = new System.Drawing.Size( 29, 22 );
			this.btMenuCharacterSize.Text = "文字サイズの設定";

			this.btFontSettingLarge.Name = "btFontSettingLarge";
			this.btFontSettingLarge.Size = new System.Drawing.Size( 165, 22 );
			this.btFontSettingLarge.Text = "文字サイズを大きく";
			this.btFontSettingLarge.Click += new System.EventHandler( this.btFontSettingLarge_Click );

			this.btFontSettingSmall.Name = "btFontSettingSmall";
			this.btFontSettingSmall.Size = new System.Drawing.Size( 165, 22 );
			this.btFontSettingSmall.Text = "文字サイズを小さく";
			this.btFontSettingSmall.Click += new System.EventHandler( this.btFontSettingSmall_Click );

			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size( 162, 6 );

			this.btFontSettingReset.Name = "btFontSettingReset";
			this.btFontSettingReset.Size = new System.Drawing.Size( 165, 22 );
			this.btFontSettingReset.Text = "文字サイズのリセット";
			this.btFontSettingReset.Click += new System.EventHandler( this.btFontSettingReset_Click );

			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size( 162, 6 );

			this.btFontSettings.Name = "btFontSettings";
			this.btFontSettings.Size = new System.Drawing.Size( 165, 22 );
			this.btFontSettings.Text = "フォントの設定...";
			this.btFontSettings.Click += new System.EventHandler( this.wcmFontSettings_Click );

			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size( 6, 25 );

			this.tsiPod.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsiPod.Image = ( (System.Drawing.Image)( resources.GetObject( "tsiPod.Image" ) ) );
			this.tsiPod.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsiPod.Name = "tsiPod";
			this.tsiPod.Size = new System.Drawing.Size( 23, 22 );
			this.tsiPod.Text = "iPodへ転送";
			this.tsiPod.ToolTipText = "iPodへ転送";
			this.tsiPod.Visible = false;
			this.tsiPod.Click += new System.EventHandler( this.tsiPod_Click );

			this.toolStripContainer.BottomToolStripPanel.Controls.Add( this.statusStrip );
			this.toolStripContainer.ContentPanel.BackColor = System.Drawing.SystemColors.Window;
			this.toolStripContainer.ContentPanel.Controls.Add( this.webResultView );
			this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size( 280, 228 );
			this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer.LeftToolStripPanelVisible = false;
			this.toolStripContainer.Location = new System.Drawing.Point( 0, 0 );
			this.toolStripContainer.Name = "toolStripContainer";
			this.toolStripContainer.RightToolStripPanelVisible = false;
			this.toolStripContainer.Size = new System.Drawing.Size( 280, 300 );
			this.toolStripContainer.TabIndex = 1;
			this.toolStripContainer.Text = "toolStripContainer1";
			this.toolStripContainer.TopToolStripPanel.Controls.Add( this.tsDictionaryBar );
			this.toolStripContainer.TopToolStripPanel.Controls.Add( this.tsLookupBar );

			this.statusStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.statusStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
				this.lblNotFound } );
			this.statusStrip.Location = new System.Drawing.Point( 0, 0 );
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size( 280, 22 );
			this.statusStrip.TabIndex = 0;

			this.lblNotFound.Image = ( (System.Drawing.Image)( resources.GetObject( "lblNotFound.Image" ) ) );
			this.lblNotFound.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.lblNotFound.Name = "lblNotFound";
			this.lblNotFound.Size = new System.Drawing.Size( 145, 17 );
			this.lblNotFound.Text = "辞書に登録されていません。";
			this.lblNotFound.Visible = false;

			this.webResultView.AllowWebBrowserDrop = false;
			this.webResultView.ContextMenuStrip = this.webContextMenu;
			this.webResultView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webResultView.IsWebBrowserContextMenuEnabled = false;
			this.webResultView.Location = new System.Drawing.Point( 0, 0 );
			this.webResultView.MinimumSize = new System.Drawing.Size( 20, 20 );
			this.webResultView.Name = "webResultView";
			this.webResultView.Size = new System.Drawing.Size( 280, 228 );
			this.webResultView.TabIndex = 0;
			this.webResultView.WebBrowserShortcutsEnabled = false;
			this.webResultView.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler( this.webResultView_PreviewKeyDown );
			this.webResultView.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler( this.webResultView_DocumentCompleted );

			this.webContextMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
				this.wcmCopy,
				this.toolStripSeparator5,
				this.wcmEWDictionary,
				this.wcmLVDictionary,
				this.toolStripSeparator6,
				this.wcmFontSettings } );
			this.webContextMenu.Name = "webContextMenu";
			this.webContextMenu.Size = new System.Drawing.Size( 314, 104 );
			this.webContextMenu.Opening += new System.ComponentModel.CancelEventHandler( this.webContextMenu_Opening );

			this.wcmCopy.Name = "wcmCopy";
			this.wcmCopy.Size = new System.Drawing.Size( 313, 22 );
			this.wcmCopy.Text = "コピー(&C)";
			this.wcmCopy.Click += new System.EventHandler( this.wcmCopy_Click );

			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size( 310, 6 );

			this.wcmEWDictionary.Name = "wcmEWDictionary";
			this.wcmEWDictionary.Size = new System.Drawing.Size( 313, 22 );
			this.wcmEWDictionary.Text = "電子辞書（研究社 新英和・和英中辞典）(&E)";
			this.wcmEWDictionary.Click += new System.EventHandler( this.wcmEWDictionary_Click );

			this.wcmLVDictionary.Name = "wcmLVDictionary";
			this.wcmLVDictionary.Size = new System.Drawing.Size( 313, 22 );
			this.wcmLVDictionary.Text = "DalleTia電子辞典(&L)";
			this.wcmLVDictionary.Click += new System.EventHandler( this.wcmLVDictionary_Click );

			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size( 310, 6 );

			this.wcmFontSettings.Name = "wcmFontSettings";
			this.wcmFontSettings.Size = new System.Drawing.Size( 313, 22 );
			this.wcmFontSettings.Text = "フォントの設定(&F)";
			this.wcmFontSettings.Click += new System.EventHandler( this.wcmFontSettings_Click );

			this.tsLookupBar.CanOverflow = false;
			this.tsLookupBar.Dock = System.Windows.Forms.DockStyle.None;
			this.tsLookupBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsLookupBar.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
				this.btGoBack,
				this.btGoForward,
				this.txSource,
				this.btLookup,
				this.toolStripSeparator3,
				this.btHelp,
				this.btNavi } );
			this.tsLookupBar.Location = new System.Drawing.Point( 0, 25 );
			this.tsLookupBar.Name = "tsLookupBar";
			this.tsLookupBar.Size = new System.Drawing.Size( 280, 25 );
			this.tsLookupBar.Stretch = true;
			this.tsLookupBar.TabIndex = 4;

			this.btGoBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btGoBack.Enabled = false;
			this.btGoBack.Image = ( (System.Drawing.Image)( resources.GetObject( "btGoBack.Image" ) ) );
			this.btGoBack.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btGoBack.Name = "btGoBack";
			this.btGoBack.Size = new System.Drawing.Size( 23, 22 );
			this.btGoBack.Text = "戻る";
			this.btGoBack.Click += new System.EventHandler( this.btGoBack_Click );

			this.btGoForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btGoForward.Enabled = false;
			this.btGoForward.Image = ( (System.Drawing.Image)( resources.GetObject( "btGoForward.Image" ) ) );
			this.btGoForward.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btGoForward.Name = "btGoForward";
			this.btGoForward.Size = new System.Drawing.Size( 23, 22 );
			this.btGoForward.Text = "進む";
			this.btGoForward.Click += new System.EventHandler( this.btGoForward_Click );

			this.txSource.AutoSize = false;
			this.txSource.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.txSource.Name = "txSource";
			this.txSource.Size = new System.Drawing.Size( 120, 20 );
			this.txSource.KeyDown += new System.Windows.Forms.KeyEventHandler( this.txSource_KeyDown );
			this.txSource.KeyUp += new System.Windows.Forms.KeyEventHandler( this.txSource_KeyUp );
			this.txSource.TextChanged += new System.EventHandler( this.txSource_TextChange );

			this.btLookup.Enabled = false;
			this.btLookup.Image = ( (System.Drawing.Image)( resources.GetObject( "btLookup.Image" ) ) );
			this.btLookup.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btLookup.Name = "btLookup";
			this.btLookup.Size = new System.Drawing.Size( 49, 22 );
			this.btLookup.Text = "検索";
			this.btLookup.Click += new System.EventHandler( this.btLookup_Click );

			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size( 6, 25 );

			this.btHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btHelp.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
				this.miHelp,
				this.miAbout } );
			this.btHelp.Image = ( (System.Drawing.Image)( resources.GetObject( "btHelp.Image" ) ) );
			this.btHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btHelp.Name = "btHelp";
			this.btHelp.Size = new System.Drawing.Size( 29, 22 );
			this.btHelp.Text = "ヘルプ";

			this.miHelp.Image = ( (System.Drawing.Image)( resources.GetObject( "miHelp.Image" ) ) );
			this.miHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.miHelp.Name = "miHelp";
			this.miHelp.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.miHelp.Size = new System.Drawing.Size( 161, 22 );
			this.miHelp.Text = "ヘルプ(&H)...";
			this.miHelp.Click += new System.EventHandler( this.miHelp_Click );

			this.miAbout.Name = "miAbout";
			this.miAbout.Size = new System.Drawing.Size( 161, 22 );
			this.miAbout.Text = "バージョン情報(&A)...";
			this.miAbout.Click += new System.EventHandler( this.miAbout_Click );

			this.btNavi.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btNavi.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btNavi.Image = ( (System.Drawing.Image)( resources.GetObject( "btNavi.Image" ) ) );
			this.btNavi.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btNavi.Name = "btNavi";
			this.btNavi.Size = new System.Drawing.Size( 23, 22 );
			this.btNavi.Text = "ナビ";
			this.btNavi.ToolTipText = "コリャ英和！ナビ";
			this.btNavi.Click += new System.EventHandler( this.btNavi_Click );

			this.bindingSourceLookupData.AllowNew = true;
			this.bindingSourceLookupData.CurrentItemChanged += new System.EventHandler( this.bindingSourceLookupData_CurrentItemChanged );

			this.guidanceExecutor.GuidanceData = null;

			this.styleNameWatcher.RegChangeNotifyFilter = RegChangeNotifyFilter.Value;
			this.styleNameWatcher.WatchRegistryKey = "HKEY_CURRENT_USER\\Software\\DalleTia_Corp\\KoryaV20\\CommonPreferences\\Translation Engine\\Korya2019 E to J Translation Engine 17.0\\Name";

			this.fontWatcher.RegChangeNotifyFilter = RegChangeNotifyFilter.Value;
			this.fontWatcher.WatchRegistryKey = "HKEY_CURRENT_USER\\Software\\DalleTia_Corp\\KoryaV20\\CommonPreferences\\Fonts";

			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 280, 300 );
			this.Controls.Add( this.toolStripContainer );
			this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
			this.MinimumSize = new System.Drawing.Size( 280, 200 );
			this.Name = "DictionaryBrowserLightForm";
			this.Text = "辞書ビューワ";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.DictionaryBrowserLightForm_FormClosing );
			this.Load += new System.EventHandler( this.DictionaryBrowserLightForm_Load );
			this.DragDrop += new System.Windows.Forms.DragEventHandler( this.DictionaryBrowserLightForm_DragDrop );
			this.DragEnter += new System.Windows.Forms.DragEventHandler( this.DictionaryBrowserLightForm_DragEnter );
			this.Resize += new System.EventHandler( this.DictionaryBrowserLightForm_Resize );
			this.tsDictionaryBar.ResumeLayout( false );
			this.tsDictionaryBar.PerformLayout();
			this.toolStripContainer.BottomToolStripPanel.ResumeLayout( false );
			this.toolStripContainer.BottomToolStripPanel.PerformLayout();
			this.toolStripContainer.ContentPanel.ResumeLayout( false );
			this.toolStripContainer.TopToolStripPanel.ResumeLayout( false );
			this.toolStripContainer.TopToolStripPanel.PerformLayout();
			this.toolStripContainer.ResumeLayout( false );
			this.toolStripContainer.PerformLayout();
			this.statusStrip.ResumeLayout( false );
			this.statusStrip.PerformLayout();
			this.webContextMenu.ResumeLayout( false );
			this.tsLookupBar.ResumeLayout( false );
			this.tsLookupBar.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.bindingSourceLookupData ) ).EndInit();
			this.ResumeLayout( false );
		}
		#endregion
	}
}

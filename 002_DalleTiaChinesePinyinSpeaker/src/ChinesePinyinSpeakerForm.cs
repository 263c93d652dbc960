/*
 * Shows Chinese text passed in by a host, converts it from traditional to simplified characters,
 * then speaks it with SAPI, shows its pinyin, or both. SetCommandParam stores the text and command
 * number and queues DoCommand on the UI thread. DoCommand runs ConvertCtCs first, because
 * SpeechText and ShowPinyin both read its simplified result in m_textCs. Speech is asynchronous:
 * SpeechText sets m_speaking and starts a timer whose ticks poll the voice until it reports done.
 * Rate, volume and window bounds are read from the current user's registry on Load and written
 * back when the form closes.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using DalleTia.Interfaces;
using SpeechLib;
using Microsoft.Win32;
using LVCtCsTranslationEngineLib;
using LVCsETranslationEngineLib;
using System.Reflection;

namespace DalleTia.ChinesePinyinSpeaker
{
	using Properties;

	public partial class ChinesePinyinSpeakerForm : Form, IKoryaAppletInterface
	{
		/// <summary>
		/// Command number read by DoCommand: 0 exits, 1 speaks, 2 shows pinyin, 3 does both. Any
		/// other value only clears the text boxes.
		/// </summary>
		private int m_command = 1;

		// COM
		private SpVoiceClass m_SpVoice;
		private LVCtCsTranslationEngineLib.TranslationEngineClass m_engineCtCs;
		private LVCtCsTranslationEngineLib.TranslationPreferences m_transPrefs;
		private LVCsETranslationEngineLib.TranslationEngineClass m_engineCsE;

		/// <summary>
		/// Text as received by SetCommandParam; the input of ConvertCtCs.
		/// </summary>
		private string m_textChinese;

		/// <summary>
		/// Simplified text produced by ConvertCtCs. It keeps the last converted text until the next
		/// conversion, so the speech and pinyin buttons act on that text.
		/// </summary>
		private string m_textCs;

		/// <summary>
		/// Values placed into the SAPI XML. These defaults stay when the registry has no Pref key,
		/// and SettingForm can change them.
		/// </summary>
		private int m_rate = 0;
		private int m_volume = 50;
		/// <summary>
		/// Set when speech is queued and cleared only by tmSpeech_Tick once the voice reports done,
		/// so it can stay set for up to one timer interval after a stop.
		/// </summary>
		private bool m_speaking = false;
		private bool m_translating = false;

		private bool m_modal = false;
		/// <summary>
		/// True until Load has created the COM objects. While it is set, closing is cancelled and
		/// ExitCommand does nothing.
		/// </summary>
		private bool m_loading = true;

		public ChinesePinyinSpeakerForm()
		{
			InitializeComponent();
		}

		#region レジストリ処理

		// レジストリのディレクトリ
		private const string c_regAppSubKey = @"Software\DalleTia_Corp\KoryaV19\ChinesePinyinSpeaker";
		private const string c_regPosSubKey = @"\Pos";

		// ウィンドウ位置保持のレジストリ
		private const string c_regPosTopEntry = "MainTop";
		private const string c_regPosLeftEntry = "MainLeft";
		private const string c_regPosWidthEntry = "MainWidth";
		private const string c_regPosHeightEntry = "MainHeight";

		// 音声設定のレジストリ
		private const string c_regPrefSubKey = @"\Pref";
		private const string c_regPrefRateEntry = "Rate";
		private const string c_regPrefVolumeEntry = "Volume";

		// レジストリ読み込み
		private void LoadPref()
		{
			// If a key or value is missing, the designer position and size and the field defaults
			// stay as they are.
			RegistryKey regKey = Registry.CurrentUser.OpenSubKey(c_regAppSubKey + c_regPosSubKey);
			if (regKey != null)
			{
				this.Top = (int)regKey.GetValue(c_regPosTopEntry, this.Top);
				this.Left = (int)regKey.GetValue(c_regPosLeftEntry, this.Left);
				this.Width = (int)regKey.GetValue(c_regPosWidthEntry, this.Width);
				this.Height = (int)regKey.GetValue(c_regPosHeightEntry, this.Height);
				regKey.Close();
			}

			regKey = Registry.CurrentUser.OpenSubKey(c_regAppSubKey + c_regPrefSubKey);
			if (regKey != null)
			{
				m_rate = (int)regKey.GetValue(c_regPrefRateEntry, m_rate);
				m_volume = (int)regKey.GetValue(c_regPrefVolumeEntry, m_volume);

				regKey.Close();
			}
		}

		// レジストリ保存
		private void SavePref()
		{
			RegistryKey regKey = Registry.CurrentUser.CreateSubKey(c_regAppSubKey + c_regPosSubKey);
			if (regKey != null)
			{
				// When the form is minimized or maximized, RestoreBounds holds the normal-state
				// bounds, so those are saved instead of the current ones.
				if (this.WindowState == FormWindowState.Normal)
				{
					regKey.SetValue(c_regPosTopEntry, this.Top);
					regKey.SetValue(c_regPosLeftEntry, this.Left);
					regKey.SetValue(c_regPosWidthEntry, this.Width);
					regKey.SetValue(c_regPosHeightEntry, this.Height);
				}
				else
				{
					regKey.SetValue(c_regPosTopEntry, this.RestoreBounds.Top);
					regKey.SetValue(c_regPosLeftEntry, this.RestoreBounds.Left);
					regKey.SetValue(c_regPosWidthEntry, this.RestoreBounds.Width);
					regKey.SetValue(c_regPosHeightEntry, this.RestoreBounds.Height);
				}
				regKey.Close();
			}

			regKey = Registry.CurrentUser.CreateSubKey(c_regAppSubKey + c_regPrefSubKey);
			if (regKey != null)
			{
				regKey.SetValue(c_regPrefRateEntry, m_rate);
				regKey.SetValue(c_regPrefVolumeEntry, m_volume);

				regKey.Close();
			}
		}

		#endregion

		public void SetCommandParam(int lCommand, string strCommand, string pair, string style)
		{
			if (m_modal)
			{
				return;
			}

			try
			{
				m_command = lCommand;
				m_textChinese = strCommand;

				// BeginInvoke runs DoCommand later on the UI thread, so this method may be called
				// from another thread. The fields set above are read only when DoCommand runs, so
				// a second call made before then overwrites them.
				this.BeginInvoke(new InvokeDelegate(DoCommand));
			}
			catch
			{
			}

		}

		private void DoCommand()
		{
			try
			{
				// クリアする
				tbChinese.Text = string.Empty;
				tbPinyin.Text = string.Empty;

				// 読み上げ
				StopSpeechCommand();

				switch (m_command)
				{
					case 0:     // 終了する
						ExitCommand();
						break;
					case 1:     // 現在あるテキストを読む
						// Null or empty text leaves both boxes cleared and nothing is spoken.
						if (!string.IsNullOrEmpty(m_textChinese))
						{
							tbChinese.Text = m_textChinese;
							tbPinyin.Text = string.Empty;
							// Conversion must come first, since SpeechText reads m_textCs.
							ConvertCtCs();
							SpeechText();
						}
						break;
					case 2:     // 現在あるテキストのピンインを表示する
						if (!string.IsNullOrEmpty(m_textChinese))
						{
							tbChinese.Text = m_textChinese;
							tbPinyin.Text = string.Empty;
							ConvertCtCs();
							ShowPinyin();
						}
						break;
					case 3:     // 読み上げとピンイン
						if (!string.IsNullOrEmpty(m_textChinese))
						{
							tbChinese.Text = m_textChinese;
							tbPinyin.Text = string.Empty;
							ConvertCtCs();
							SpeechText();
							ShowPinyin();
						}
						break;
				}

			}
			catch
			{
			}
		}

		public delegate void InvokeDelegate();

		#region フォームのロード・クリア・閉じる 処理

		private void ChineseSpeakerForm_Load(object sender, EventArgs e)
		{
			// for Speech
			m_SpVoice = new SpVoiceClass();
			// The preferences object is kept here and reused by ConvertCtCs for every conversion.
			m_engineCtCs = new LVCtCsTranslationEngineLib.TranslationEngineClass();
			m_transPrefs = (LVCtCsTranslationEngineLib.TranslationPreferences)m_engineCtCs.GetDefaultPreferences();
			m_engineCsE = new LVCsETranslationEngineLib.TranslationEngineClass();

			// for Speech
			LoadPref();

			// Cleared only after the COM objects are ready; this unlocks the buttons and allows
			// closing.
			m_loading = false;

			// 状態表示
			UpdateControl();
		}

		private void ChineseSpeakerForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Refuses to close before Load finishes, so SavePref never runs during startup.
			if (m_loading)
			{
				e.Cancel = true;
				return;
			}

			// 読み上げ中の停止
			if (m_speaking)
			{
				StopSpeechCommand();
			}
			if (m_translating)
			{
				StopTranslateCommand();
			}

			//フォームを閉じる直前に位置を自動保存
			SavePref();
		}

		private void UpdateControl()
		{
			if (m_loading)
			{
				btSpeech.Enabled = false;
				btStopSpeech.Enabled = false;
				btSettingSpeech.Enabled = false;
				btHelp.Enabled = false;
				btExit.Enabled = false;
				return;
			}

			// モードレス(?)なので読み上げは常に動かす。
			btSpeech.Enabled = true;
			// The stop button is enabled only while m_speaking is set. btPinyin is not changed
			// here.
			btStopSpeech.Enabled = m_speaking;
			btSettingSpeech.Enabled = true;
			btHelp.Enabled = true;
			btExit.Enabled = true;
		}

		#endregion

		private void ChineseSpeakerForm_Resize(object sender, EventArgs e)
		{
		}

		#region 読み上げ処理

		private void btSpeech_Click(object sender, EventArgs e)
		{
			SpeechText();
		}

		// 読み上げをする
		private void SpeechText()
		{
			try
			{
				// Nothing is spoken when no simplified text exists yet, for example if the speech
				// button is clicked before any command has arrived.
				if (!string.IsNullOrEmpty(m_textCs))
				{
					if (IsSpeaking())
					{
						StopSpeechCommand();
					}

					string strTextXml;
					// SAPI XML for rate 0 and volume 50: <RATE ABSSPEED="0"><VOLUME
					// LEVEL="50"><LANG LANGID="804">text</LANG></VOLUME></RATE>. LANGID is hex,
					// and 804 requests a Chinese (PRC) voice. The text is escaped, so & and < in it
					// are read as text, not markup.
					strTextXml = "<RATE ABSSPEED=\"" + m_rate.ToString() + "\">"
								 + "<VOLUME LEVEL=\"" + m_volume.ToString() + "\">"
								 + "<LANG LANGID=\"804\">" + System.Security.SecurityElement.Escape(m_textCs) + "</LANG>"
								 + "</VOLUME>"
								 + "</RATE>";

					// 読み上げ開始
					m_SpVoice.Speak(strTextXml, SpeechVoiceSpeakFlags.SVSFlagsAsync);
					// Speak returns at once because of the async flag, so completion is detected
					// by the timer instead.
					m_speaking = true;

					// 表示更新
					UpdateControl();

					// 終了を監視
					tmSpeech.Start();
				}
			}
			catch
			{
			}
		}

		// 読み上げ状態の監視
		private void tmSpeech_Tick(object sender, EventArgs e)
		{
			try
			{
				SPVOICESTATUS status;
				string bookmark;

				m_SpVoice.GetStatus(out status, out bookmark);
				Trace.WriteLine("dwRunningState:" + status.dwRunningState.ToString());

				// Ticks every 300 ms (the designer interval) until SAPI reports SRSEDone. The
				// timer then stops, and UpdateControl disables the stop button.
				if (status.dwRunningState == (uint)SpeechRunState.SRSEDone)
				{
					// 監視停止
					tmSpeech.Stop();

					m_speaking = false;

					// 表示を戻す
					UpdateControl();
				}
			}
			catch
			{
			}

		}

		// 読み上げ状態を取得
		private bool IsSpeaking()
		{
			return (m_speaking);
		}

		#endregion

		#region 読み上げ中止処理

		private void btStopSpeech_Click(object sender, EventArgs e)
		{
			StopSpeechCommand();
		}

		private void StopSpeechCommand()
		{
			try
			{
				// 読み上げ中なら停止
				if (IsSpeaking())
				{
					// Speaking null with the purge flag discards both the current and the queued
					// speech. m_speaking stays set until the next timer tick sees the voice as
					// done.
					m_SpVoice.Speak(null, SpeechVoiceSpeakFlags.SVSFPurgeBeforeSpeak);
				}
			}
			catch
			{
			}
		}

		#endregion

		#region ピンイン表示処理

		private void btPinyin_Click(object sender, EventArgs e)
		{
			ShowPinyin();
		}

		// ピンイン表示をする
		// Returns: false=ピンイン表示に失敗
		private bool ShowPinyin()
		{
			try
			{
				// Pinyin comes from the second engine applied to the simplified text, not to the
				// original text. If it throws, the box keeps its old content and the method
				// returns false.
				tbPinyin.Text = m_engineCsE.Translate(m_textCs);
			}
			catch
			{
				// エラー
				return false;
			}

			return true;
		}

		#endregion

		#region 設定ダイアログ処理

		private void btSettingSpeech_Click(object sender, EventArgs e)
		{
			// Values are copied back only on OK, and they reach the registry when the main form
			// closes. Dispose is needed because a form shown with ShowDialog is not disposed when
			// it closes.
			SettingForm dlg = new SettingForm();

			dlg.Volume = m_volume;
			dlg.Rate = m_rate;

			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				m_volume = dlg.Volume;
				m_rate = dlg.Rate;
			}
			dlg.Dispose();
		}

		#endregion

		#region ヘルプ表示処理

		private void btHelp_Click(object sender, EventArgs e)
		{
			ShowHelp();
		}

		private void ShowHelp()
		{
			try
			{
				// Example: Speaker.exe gives Speaker.chm in the same folder. A path that does not
				// end in .exe, such as Speaker.dll, gives Speaker.dll.chm.
				string strPath = Assembly.GetExecutingAssembly().Location;

				if (strPath.EndsWith(".exe", StringComparison.CurrentCultureIgnoreCase))
				{
					strPath = strPath.Substring(0, strPath.Length - 4);
				}
				strPath += ".chm";

				// ヘルプ 起動
				Help.ShowHelp(this, strPath);		// .chmファイルを複製が必要
			}
			catch
			{
			}
		}

		#endregion

		#region 閉じる 処理

		private void btExit_Click(object sender, EventArgs e)
		{
			ExitCommand();
		}

		private void ExitCommand()
		{
			// During loading an exit request is ignored, matching the cancelled FormClosing.
			if (m_loading)
			{
				return;
			}

			// 読み上げ中の停止
			if (m_speaking)
			{
				StopSpeechCommand();
			}
			if (m_translating)
			{
				StopTranslateCommand();
			}

			// Close raises FormClosing, which stops speech again if needed and saves the settings.
			Close();
		}

		#endregion

		#region 中国繁体字→中国簡体字 変換処理

		// 中国繁体字→中国簡体字 への変換処理 設定値に基づく行う
		// 以下の変数を使用する
		// m_textChinese   変換元の中国繁体字
		// m_textCs        変換結果の中国簡体字
		// Returns: false=変換失敗
		private bool ConvertCtCs()
		{
			try
			{
				// Preferences --- NotReplace
				m_transPrefs.set_Preference("NotReplacePhrase", "1");
				// The changed preferences are assigned back before each Translate so that the
				// engine uses them.
				m_engineCtCs.Preferences = m_transPrefs;

				m_textCs = m_engineCtCs.Translate(m_textChinese);
			}
			catch
			{
				// エラー: no text from an earlier command is read in its place
				m_textCs = string.Empty;
				return false;
			}

			return true;
		}

		#endregion

		#region 中国繁体字→中国簡体字 変換処理停止

		// 中国繁体字→中国簡体字 変換処理の停止
		private void StopTranslateCommand()
		{
		}

		#endregion
	}
}

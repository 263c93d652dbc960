/*
 * Drives the Chinese pinyin speaker form through its numbered commands and checks its text boxes,
 * speaking flag and spoken output. The constructor clears the form's saved settings, sets
 * SPEECH_WAV_FILE to a temp path and deletes that file before starting the form, so each test
 * measures only its own speech; Dispose closes the form and clears the variable. Speak deletes the
 * file, sends command 1 and waits for m_speaking to turn on and then off before returning the
 * file's length.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DalleTia.ChinesePinyinSpeaker;
using Microsoft.Win32;
using SpeechLib;
using Xunit;

namespace DalleTia.Tests
{
	public class PinyinSpeakerTests : IDisposable
	{
		readonly string fWav = Path.Combine(Path.GetTempPath(), "pinyin-speaker-test.wav");
		ChinesePinyinSpeakerForm fForm;

		public PinyinSpeakerTests()
		{
			Registry.CurrentUser.DeleteSubKeyTree(@"Software\DalleTia_Corp\KoryaV19\ChinesePinyinSpeaker", false);
			Environment.SetEnvironmentVariable("SPEECH_WAV_FILE", fWav);
			File.Delete(fWav);
			fForm = Ui.Start<ChinesePinyinSpeakerForm>();
		}

		public void Dispose()
		{
			if (!fForm.IsDisposed)
				fForm.Close();
			Environment.SetEnvironmentVariable("SPEECH_WAV_FILE", null);
		}

		TextBox Box(string name)
		{
			return Ui.Get<TextBox>(fForm, name);
		}

		bool SpeechDone()
		{
			return !Ui.Get<bool>(fForm, "m_speaking");
		}

		long Speak(string text)
		{
			File.Delete(fWav);
			fForm.SetCommandParam(1, text, "", "");
			// Waiting for the flag to rise first keeps the done check from passing before speech
			// has started.
			Assert.True(Ui.Until(() => Ui.Get<bool>(fForm, "m_speaking")));
			Assert.True(Ui.Until(SpeechDone));
			return new FileInfo(fWav).Length;
		}

		[Fact]
		public void ReadAndShowPinyinConvertsTraditionalTextFirst()
		{
			// Command 3 with traditional text is expected to show the text as given, pinyin with
			// tone marks, and the simplified form in m_textCs.
			fForm.SetCommandParam(3, "漢語", "", "");
			Assert.True(Ui.Until(() => Box("tbPinyin").Text.Length > 0));
			Assert.Equal("漢語", Box("tbChinese").Text);
			Assert.Equal("hàn yǔ", Box("tbPinyin").Text);
			Assert.Equal("汉语", Ui.Get<string>(fForm, "m_textCs"));
			Assert.True(Ui.Until(SpeechDone));
			// Over 1000 bytes means audio was written, not only a file header.
			Assert.True(new FileInfo(fWav).Length > 1000);
		}

		[Fact]
		public void EmptyTextLeavesTheBoxesEmptyAndSpeaksNothing()
		{
			fForm.SetCommandParam(3, "", "", "");
			Ui.Pump();
			Assert.Equal("", Box("tbChinese").Text);
			Assert.Equal("", Box("tbPinyin").Text);
			Assert.False(Ui.Get<bool>(fForm, "m_speaking"));
			// No file at all shows speech never started, since the constructor deleted it.
			Assert.False(File.Exists(fWav));
		}

		[Fact]
		public void SettingsAreUsedByTheNextReadingAndKeptAfterARestart()
		{
			long normal = Speak("中文");
			Ui.Script(() => Ui.Get<Button>(fForm, "btSettingSpeech").PerformClick(), Ui.On<SettingForm>(dialog =>
			{
				Ui.Get<TrackBar>(dialog, "tkRate").Value = 10;
				Ui.Get<TrackBar>(dialog, "tkVolume").Value = 80;
				Ui.Click(dialog, "btOk");
			}));
			// Rate 10 should shorten the same text below two thirds of the first length: 30000
			// bytes before means under 20000 after.
			Assert.True(Speak("中文") < normal * 2 / 3);

			// Command 0 closes the form, which is expected to save the rate and volume that the
			// restarted form reads back.
			fForm.SetCommandParam(0, "", "", "");
			Assert.True(Ui.Until(() => fForm.IsDisposed));
			fForm = Ui.Start<ChinesePinyinSpeakerForm>();
			Assert.Equal(10, Ui.Get<int>(fForm, "m_rate"));
			Assert.Equal(80, Ui.Get<int>(fForm, "m_volume"));
		}
	}
}

// Stand-in for the speech API's COM voice (SpeechLib.SpVoiceClass), which cannot be had on this
// platform. It speaks through Debian's espeak-ng with the Mandarin voice cmn-latn-pinyin, which
// reads Chinese characters as Mandarin, asynchronously, taking the rate and volume from the SAPI
// XML it is given. With the environment variable
// SPEECH_WAV_FILE set, espeak-ng writes the speech to that WAV file instead of the sound card.
using System;
using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;

namespace SpeechLib
{
	[Flags]
	public enum SpeechVoiceSpeakFlags
	{
		SVSFlagsAsync = 1,
		SVSFPurgeBeforeSpeak = 2,
	}

	public enum SpeechRunState
	{
		SRSEDone = 1,
		SRSEIsSpeaking = 2,
	}

	public struct SPVOICESTATUS
	{
		public uint dwRunningState;
	}

	public class SpVoiceClass
	{
		private Process fProcess;

		/// <summary>
		/// Speaks the text of the XML (RATE ABSSPEED -10 to 10, VOLUME LEVEL 0 to 100); a purge
		/// first stops what is being spoken, and a purge with null text only stops.
		/// </summary>
		public int Speak(string text, SpeechVoiceSpeakFlags flags)
		{
			if ((flags & SpeechVoiceSpeakFlags.SVSFPurgeBeforeSpeak) != 0)
				Purge();
			if (string.IsNullOrEmpty(text))
				return 0;

			int rate = Attribute(text, "RATE", "ABSSPEED", 0);
			int volume = Attribute(text, "VOLUME", "LEVEL", 100);
			string plain = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", string.Empty));

			ProcessStartInfo info = new ProcessStartInfo("espeak-ng");
			// espeak-ng's normal speed is 175 words a minute; SAPI's rates run from a third of
			// normal (-10) to three times normal (10).
			info.Arguments = string.Format("-v cmn-latn-pinyin -s {0} -a {1}",
				(int)(175 * Math.Pow(3, Math.Max(-10, Math.Min(10, rate)) / 10.0)), Math.Max(0, Math.Min(100, volume)));
			string wav = Environment.GetEnvironmentVariable("SPEECH_WAV_FILE");
			if (!string.IsNullOrEmpty(wav))
				info.Arguments += " -w \"" + wav + "\"";
			info.Arguments += " \"" + plain.Replace("\"", "\\\"") + "\"";
			info.UseShellExecute = false;
			fProcess = Process.Start(info);

			if ((flags & SpeechVoiceSpeakFlags.SVSFlagsAsync) == 0)
				fProcess.WaitForExit();
			return 0;
		}

		public void GetStatus(out SPVOICESTATUS status, out string bookmark)
		{
			status = new SPVOICESTATUS();
			status.dwRunningState = (uint)(fProcess != null && !fProcess.HasExited ? SpeechRunState.SRSEIsSpeaking : SpeechRunState.SRSEDone);
			bookmark = string.Empty;
		}

		void Purge()
		{
			if (fProcess != null && !fProcess.HasExited)
			{
				fProcess.Kill();
				fProcess.WaitForExit();
			}
		}

		static int Attribute(string xml, string element, string attribute, int defaultValue)
		{
			Match m = Regex.Match(xml, "<" + element + @"\s[^>]*" + attribute + "\\s*=\\s*\"(-?\\d+)\"", RegexOptions.IgnoreCase);
			return m.Success ? int.Parse(m.Groups[1].Value) : defaultValue;
		}
	}
}

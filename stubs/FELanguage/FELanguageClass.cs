// Stand-in for the suite's Japanese language service (TAMAFELANGUAGELib.FELanguageClass):
// YomiText gives the reading of Japanese text, from Debian's mecab with mecab-ipadic-utf8
// (mecab -Oyomi), in hiragana for kind 1 and in katakana otherwise.
using System.Diagnostics;
using System.Text;

namespace TAMAFELANGUAGELib
{
	public class FELanguageClass
	{
		public string YomiText(int kind, string text)
		{
			ProcessStartInfo info = new ProcessStartInfo("mecab", "-Oyomi");
			info.UseShellExecute = false;
			info.RedirectStandardInput = true;
			info.RedirectStandardOutput = true;
			info.StandardOutputEncoding = Encoding.UTF8;
			string reading;
			using (Process process = Process.Start(info))
			{
				using (System.IO.StreamWriter input = new System.IO.StreamWriter(process.StandardInput.BaseStream, new UTF8Encoding(false)))
				{
					input.Write(text);
				}
				reading = process.StandardOutput.ReadToEnd().TrimEnd('\n');
				process.WaitForExit();
			}
			if (kind != 1)
				return reading;
			StringBuilder sb = new StringBuilder(reading.Length);
			foreach (char c in reading)
				sb.Append(c >= 'ァ' && c <= 'ヶ' ? (char)(c - 0x60) : c);
			return sb.ToString();
		}
	}
}

// Part of the stand-ins for the Chinese translation engines: reads one field of Debian's
// Unihan data (package unicode-data, /usr/share/unicode/*.txt.bz2, through bzcat) into a table
// from a character to the field's first value.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace LVTranslationEngines
{
	static class Unihan
	{
		public static Dictionary<int, string> Read(string file, string field)
		{
			Dictionary<int, string> table = new Dictionary<int, string>();
			ProcessStartInfo info = new ProcessStartInfo("bzcat", "/usr/share/unicode/" + file);
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.StandardOutputEncoding = Encoding.UTF8;
			using (Process process = Process.Start(info))
			{
				string line;
				while ((line = process.StandardOutput.ReadLine()) != null)
				{
					// U+6F22	kMandarin	hàn
					string[] parts = line.Split('\t');
					if (parts.Length == 3 && parts[1] == field)
						table[Convert.ToInt32(parts[0].Substring(2), 16)] = parts[2].Split(' ')[0];
				}
				process.WaitForExit();
			}
			return table;
		}

		/// <summary>
		/// Maps each character of the text through the function; null keeps the character.
		/// </summary>
		public static string Map(string text, Func<int, string> map, string separator)
		{
			StringBuilder sb = new StringBuilder();
			bool lastMapped = false;
			for (int i = 0; i < text.Length; i += char.IsSurrogatePair(text, i) ? 2 : 1)
			{
				int code = char.ConvertToUtf32(text, i);
				string mapped = map(code);
				if (mapped != null && lastMapped)
					sb.Append(separator);
				sb.Append(mapped ?? char.ConvertFromUtf32(code));
				lastMapped = mapped != null;
			}
			return sb.ToString();
		}
	}
}

// Stand-in for the suite's dictionary lookup server (DBLHELPERLib.DictionaryLookupHelperClass),
// which cannot be had on this platform. It looks a word up in Debian's FreeDict dictionaries
// (packages dict-freedict-eng-jpn and dict-freedict-jpn-eng, in dictd's format under
// /usr/share/dictd): English to Japanese from freedict-eng-jpn, Japanese to English from
// freedict-jpn-eng; the printed dictionary uses eng-jpn, and the quick dictionary picks one of the
// two by the query. A pair with no such dictionary finds nothing. A found entry comes back as HTML.
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace DBLHELPERLib
{
	public enum DBLLookupDictionary
	{
		kDictionaryKenkyusha = 0,
		kDictionaryQuickWord = 1,
		kDictionaryNormal = 2,
	}

	public enum DBLLookupResult
	{
		kLookupDictionaryOK = 0,
		kLookupDictionaryNotFound = 1,
	}

	public class DictionaryLookupHelperClass
	{
		const string kDictionaryFolder = "/usr/share/dictd";
		const string kBase64 = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";

		/// <summary>
		/// Looks the query up; the pair of the dictionary that answered comes back in resultPair.
		/// </summary>
		public DBLLookupResult LookupDetail(DBLLookupDictionary dictionary, string pair, string style, string query, out string resultPair, out string html)
		{
			resultPair = pair;
			html = string.Empty;
			string word = (query ?? string.Empty).Trim();
			if (word.Length == 0)
				return DBLLookupResult.kLookupDictionaryNotFound;

			if (dictionary == DBLLookupDictionary.kDictionaryKenkyusha)
				resultPair = "English to Japanese";
			else if (dictionary == DBLLookupDictionary.kDictionaryQuickWord)
				resultPair = word[0] < 0x80 ? "English to Japanese" : "Japanese to English";

			string name = resultPair == "English to Japanese" ? "freedict-eng-jpn"
				: resultPair == "Japanese to English" ? "freedict-jpn-eng" : null;
			if (name == null || !File.Exists(Path.Combine(kDictionaryFolder, name + ".index")))
				return DBLLookupResult.kLookupDictionaryNotFound;

			StringBuilder sb = new StringBuilder();
			foreach (string line in File.ReadLines(Path.Combine(kDictionaryFolder, name + ".index")))
			{
				string[] fields = line.Split('\t');
				if (fields.Length == 3 && string.Equals(fields[0], word, StringComparison.OrdinalIgnoreCase))
				{
					sb.Append(sb.Length == 0 ? Source(word) : "<hr>");
					sb.Append("<br>\r\n<span class=\"classTarget\">");
					sb.Append(Escape(ReadEntry(Path.Combine(kDictionaryFolder, name + ".dict.dz"), FromBase64(fields[1]), (int)FromBase64(fields[2]))).Replace("\n", "<br>\r\n"));
					sb.Append("</span>");
				}
			}
			if (sb.Length == 0)
				return DBLLookupResult.kLookupDictionaryNotFound;
			html = sb.ToString();
			return DBLLookupResult.kLookupDictionaryOK;
		}

		/// <summary>
		/// An index number: base64 digits, most significant first.
		/// </summary>
		static long FromBase64(string digits)
		{
			long value = 0;
			foreach (char c in digits)
				value = value * 64 + kBase64.IndexOf(c);
			return value;
		}

		/// <summary>
		/// The entry is length bytes of the dictionary's text from offset; the .dict.dz is gzip.
		/// </summary>
		static string ReadEntry(string path, long offset, int length)
		{
			using (GZipStream gz = new GZipStream(File.OpenRead(path), CompressionMode.Decompress))
			{
				byte[] buffer = new byte[Math.Max(length, 65536)];
				while (offset > 0)
				{
					int read = gz.Read(buffer, 0, (int)Math.Min(offset, buffer.Length));
					if (read <= 0)
						return string.Empty;
					offset -= read;
				}
				int got = 0;
				int n;
				while (got < length && (n = gz.Read(buffer, got, length - got)) > 0)
					got += n;
				return Encoding.UTF8.GetString(buffer, 0, got);
			}
		}

		static string Escape(string text)
		{
			return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
		}

		static string Source(string word)
		{
			return "<span class=\"classSource\">" + Escape(word) + "</span>";
		}
	}
}

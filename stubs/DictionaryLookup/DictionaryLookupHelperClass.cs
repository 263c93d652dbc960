// Stand-in for the suite's dictionary lookup server (DBLHELPERLib.DictionaryLookupHelperClass),
// which cannot be had on this platform. It looks a word up in a small word list of its own: the
// printed English-Japanese dictionary, the quick dictionary (English and Japanese both ways), and
// the translation dictionary of each language pair; a found entry comes back as HTML.
using System;
using System.Collections.Generic;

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
		// pair: { word, part of speech, translations }
		static readonly Dictionary<string, string[][]> kWords = new Dictionary<string, string[][]>
		{
			{ "English to Japanese", new[] {
				new[] { "apple", "名詞", "りんご" }, new[] { "book", "名詞", "本" }, new[] { "dog", "名詞", "犬" },
				new[] { "cat", "名詞", "猫" }, new[] { "water", "名詞", "水" }, new[] { "read", "動詞", "読む" } } },
			{ "Japanese to English", new[] {
				new[] { "りんご", "名詞", "apple" }, new[] { "本", "名詞", "book" }, new[] { "犬", "名詞", "dog" },
				new[] { "猫", "名詞", "cat" }, new[] { "水", "名詞", "water" }, new[] { "読む", "動詞", "read" } } },
			{ "Japanese to Korean", new[] { new[] { "本", "名詞", "책" }, new[] { "水", "名詞", "물" } } },
			{ "Korean to Japanese", new[] { new[] { "책", "名詞", "本" }, new[] { "물", "名詞", "水" } } },
			{ "Japanese to ChineseS", new[] { new[] { "本", "名詞", "书" }, new[] { "水", "名詞", "水" } } },
			{ "ChineseS to Japanese", new[] { new[] { "书", "名詞", "本" }, new[] { "水", "名詞", "水" } } },
			{ "Japanese to ChineseT", new[] { new[] { "本", "名詞", "書" }, new[] { "水", "名詞", "水" } } },
			{ "ChineseT to Japanese", new[] { new[] { "書", "名詞", "本" }, new[] { "水", "名詞", "水" } } },
		};

		// The printed English-Japanese dictionary: { word, entry }
		static readonly string[][] kKenkyusha = new[]
		{
			new[] { "apple", "【名】 りんご; りんごの木" },
			new[] { "book", "【名】 本, 書物 【動】 予約する" },
			new[] { "dog", "【名】 犬" },
		};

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
			{
				resultPair = "English to Japanese";
				foreach (string[] entry in kKenkyusha)
				{
					if (string.Equals(entry[0], word, StringComparison.OrdinalIgnoreCase))
					{
						html = Source(entry[0]) + "<br>\r\n<span class=\"classTarget\">" + Escape(entry[1]) + "</span>";
						return DBLLookupResult.kLookupDictionaryOK;
					}
				}
				return DBLLookupResult.kLookupDictionaryNotFound;
			}

			if (dictionary == DBLLookupDictionary.kDictionaryQuickWord)
				resultPair = word[0] < 0x80 ? "English to Japanese" : "Japanese to English";

			string[][] words;
			if (resultPair == null || !kWords.TryGetValue(resultPair, out words))
				return DBLLookupResult.kLookupDictionaryNotFound;
			foreach (string[] entry in words)
			{
				if (string.Equals(entry[0], word, StringComparison.OrdinalIgnoreCase))
				{
					html = Source(entry[0]) + " <span class=\"classUILang\">" + entry[1] + "</span><br>\r\n"
						+ "<span class=\"classTarget\"><a name=\"LookupRevTerm\">" + Escape(entry[2]) + "</a></span>";
					return DBLLookupResult.kLookupDictionaryOK;
				}
			}
			return DBLLookupResult.kLookupDictionaryNotFound;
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

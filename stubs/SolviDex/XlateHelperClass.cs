// Stand-in for the translation engine's COM server (SolviDex.XlateHelperClass), which cannot be
// had on this platform. A plain table of language pairs, styles, user dictionaries and fonts;
// the current pair and style are shared by every instance, as with the one engine server.
// Launch requests are handed on to Trace (see LaunchKoryaApplet).
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace SolviDex
{
	public class XlateHelperClass
	{
		class PairInfo
		{
			public string Pair;
			public bool Cross;
			public string UserDictionary;
			public PairInfo(string pair, bool cross, string userDictionary)
			{
				Pair = pair; Cross = cross; UserDictionary = userDictionary;
			}
		}

		static readonly PairInfo[] kPairs = new PairInfo[]
		{
			new PairInfo("English to Japanese", false, "EJUserDictionary"),
			new PairInfo("Japanese to English", false, "JEUserDictionary"),
			new PairInfo("Japanese to ChineseS", false, "JCsUserDictionary"),
			new PairInfo("ChineseS to Japanese", false, "CsJUserDictionary"),
			new PairInfo("Japanese to ChineseT", false, "JCtUserDictionary"),
			new PairInfo("ChineseT to Japanese", false, "CtJUserDictionary"),
			new PairInfo("Japanese to Korean", false, "JKUserDictionary"),
			new PairInfo("Korean to Japanese", false, "KJUserDictionary"),
			new PairInfo("Korean to ChineseS", true, "KCsUserDictionary"),
		};

		// "" is the standard style, the one the programs fall back to.
		static readonly string[] kStyles = new string[] { "", "Business", "Technical" };
		static readonly string[] kUIStyles = new string[] { "一般", "ビジネス", "技術" };

		static readonly Dictionary<string, string[]> kLanguages = new Dictionary<string, string[]>
		{
			// language: UI name, shortcut, font
			{ "English", new string[] { "英語", "英", "Arial" } },
			{ "Japanese", new string[] { "日本語", "日", "MS UI Gothic" } },
			{ "ChineseS", new string[] { "中国語(簡体字)", "中", "SimSun" } },
			{ "ChineseT", new string[] { "中国語(繁体字)", "繁", "MingLiU" } },
			{ "Korean", new string[] { "韓国語", "韓", "Gulim" } },
		};

		static string sCurrentPair = "English to Japanese";
		static string sCurrentStyle = "";

		static PairInfo Find(string pair)
		{
			foreach (PairInfo info in kPairs)
			{
				if (info.Pair == pair)
					return info;
			}
			return null;
		}

		static string[] Split(string pair)
		{
			return (pair ?? "").Split(new string[] { " to " }, StringSplitOptions.None);
		}

		public string GetCurrentEnginePair()
		{
			return sCurrentPair;
		}

		/// <summary>The engine handle: here the current pair, which callers only pass on.</summary>
		public object GetCurrentEngine()
		{
			return sCurrentPair;
		}

		public void SetEnginePairAndPrefs(string pair, string style)
		{
			if (Find(pair) == null)
				throw new ArgumentException("Unknown language pair: " + pair);
			sCurrentPair = pair;
			sCurrentStyle = style ?? "";
		}

		public object GetAllLanguagePairs(ALLOWCROSSENGINE allow)
		{
			List<string> pairs = new List<string>();
			foreach (PairInfo info in kPairs)
			{
				if (!info.Cross || allow == ALLOWCROSSENGINE.cross_dictionary)
					pairs.Add(info.Pair);
			}
			return pairs.ToArray();
		}

		public string GetUILanguageName(string language, UILANGUAGETYPE type, UILANGUAGESHORTCUT shortcut)
		{
			string[] names;
			if (language == null || !kLanguages.TryGetValue(language, out names))
				return language;
			return shortcut == UILANGUAGESHORTCUT.UILANGUAGE_SHORTCUT_TRUE ? names[1] : names[0];
		}

		public string GetUILanguagePair(string pair, UILANGUAGESHORTCUT shortcut)
		{
			string[] langs = Split(pair);
			if (langs.Length != 2)
				return pair;
			string separator = shortcut == UILANGUAGESHORTCUT.UILANGUAGE_SHORTCUT_TRUE ? "→" : " → ";
			return GetUILanguageName(langs[0], UILANGUAGETYPE.UILANGUAGE_LANGUAGE_ONLY, shortcut) + separator
				+ GetUILanguageName(langs[1], UILANGUAGETYPE.UILANGUAGE_LANGUAGE_ONLY, shortcut);
		}

		public object GetPrefsNames(string pair)
		{
			return Find(pair) == null ? new string[0] : (string[])kStyles.Clone();
		}

		/// <summary>The display names of the given styles, in the same order.</summary>
		public object GetUIPrefsNames2(string pair, object names)
		{
			Array styles = (Array)names;
			string[] uiNames = new string[styles.Length];
			for (int i = 0; i < styles.Length; i++)
			{
				string style = (string)styles.GetValue(i);
				int ix = Array.IndexOf(kStyles, style);
				uiNames[i] = ix >= 0 ? kUIStyles[ix] : style;
			}
			return uiNames;
		}

		/// <summary>The user dictionaries of the current pair.</summary>
		public object GetUserDictionaries()
		{
			PairInfo info = Find(sCurrentPair);
			return info == null ? new string[0] : new string[] { info.UserDictionary };
		}

		public int IsEngineAvailable(string pair)
		{
			return Find(pair) == null ? 0 : 1;
		}

		public void GetAppFontInfo(string pair, out string sourceFont, out string targetFont, out int sourceSize, out int targetSize)
		{
			string[] langs = Split(pair);
			string[] names;
			sourceFont = langs.Length == 2 && kLanguages.TryGetValue(langs[0], out names) ? names[2] : "Arial";
			targetFont = langs.Length == 2 && kLanguages.TryGetValue(langs[1], out names) ? names[2] : "Arial";
			sourceSize = 9;
			targetSize = 9;
		}

		public void ShowTranslationStyleManager(int hwnd, int command, string pair, string style)
		{
			Trace.WriteLine(string.Format("ShowTranslationStyleManager\t{0}\t{1}\t{2}", command, pair, style));
		}

		/// <summary>
		/// Hands a launch request on: the ProgID, command, text and pair are written to Trace, one
		/// tab-separated line, where a listener can read them.
		/// </summary>
		public void LaunchKoryaApplet(string progId, int command, string text, string pair)
		{
			Trace.WriteLine(string.Format("LaunchKoryaApplet\t{0}\t{1}\t{2}\t{3}", progId, command, text, pair));
		}

		public void LaunchKoryaAppletEx(string progId, int command, string text, string pair, string style)
		{
			Trace.WriteLine(string.Format("LaunchKoryaAppletEx\t{0}\t{1}\t{2}\t{3}\t{4}", progId, command, text, pair, style));
		}
	}
}

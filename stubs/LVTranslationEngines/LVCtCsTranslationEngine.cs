// Stand-in for the traditional-to-simplified Chinese translation engine's COM server
// (LVCtCsTranslationEngineLib): each character becomes its Unihan kSimplifiedVariant, other
// characters pass through.
using System.Collections.Generic;
using LVTranslationEngines;

namespace LVCtCsTranslationEngineLib
{
	public class TranslationPreferences
	{
		private readonly Dictionary<string, string> fValues = new Dictionary<string, string>();

		public void set_Preference(string name, string value)
		{
			fValues[name] = value;
		}
	}

	public class TranslationEngineClass
	{
		private static Dictionary<int, string> sSimplified;

		public object GetDefaultPreferences()
		{
			return new TranslationPreferences();
		}

		public TranslationPreferences Preferences { get; set; }

		public string Translate(string text)
		{
			if (sSimplified == null)
				sSimplified = Unihan.Read("Unihan_Variants.txt.bz2", "kSimplifiedVariant");
			return Unihan.Map(text, code =>
			{
				string value;
				return sSimplified.TryGetValue(code, out value) ? char.ConvertFromUtf32(System.Convert.ToInt32(value.Substring(2), 16)) : null;
			}, string.Empty);
		}
	}
}

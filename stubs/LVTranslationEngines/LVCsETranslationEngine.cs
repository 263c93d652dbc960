// Stand-in for the Chinese-to-pinyin translation engine's COM server
// (LVCsETranslationEngineLib): each character becomes its Unihan kMandarin reading (pinyin with
// tone marks), readings separated by spaces; other characters pass through.
using System.Collections.Generic;
using LVTranslationEngines;

namespace LVCsETranslationEngineLib
{
	public class TranslationEngineClass
	{
		private static Dictionary<int, string> sMandarin;

		public string Translate(string text)
		{
			if (sMandarin == null)
				sMandarin = Unihan.Read("Unihan_Readings.txt.bz2", "kMandarin");
			return Unihan.Map(text, code =>
			{
				string value;
				return sMandarin.TryGetValue(code, out value) ? value : null;
			}, " ");
		}
	}
}

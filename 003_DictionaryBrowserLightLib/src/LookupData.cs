using System.ComponentModel;
using SolviDex;

namespace DictionaryBrowserLightLib
{
	/// <summary>
	/// One lookup of the history: the dictionary, pair and style it used, the query and the
	/// entry's HTML.
	/// </summary>
	public class LookupData
	{
		public LookupData(LOOKUPMODETYPE lookupType, string languagePair, string styleName, string queryText, string resultHtml)
		{
			LookupType = lookupType;
			LanguagePair = languagePair;
			StyleName = styleName;
			QueryText = queryText;
			ResultHtml = resultHtml;
		}

		public LOOKUPMODETYPE LookupType { get; private set; }
		public string LanguagePair { get; private set; }
		public string StyleName { get; private set; }
		public string QueryText { get; private set; }
		public string ResultHtml { get; private set; }
	}

	/// <summary>
	/// The lookup history, oldest first, that the form's binding source walks.
	/// </summary>
	public class LookupDatas : BindingList<LookupData>
	{
	}
}

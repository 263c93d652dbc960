using System.Collections.Generic;

namespace DalleTia.JxCDictionaryBrowser
{
	/// <summary>
	/// List container for UI language pair/style information.
	/// </summary>
	public class UiNames
	{
		/// <summary>
		/// Stays null until SetUiNames runs, so the lookup methods need a populated instance; the
		/// parameterless constructor or a null helper leaves it unset.
		/// </summary>
		private List<UiName> m_uiNameList;

		/// <summary>
		/// Null constructor
		/// </summary>
		public UiNames()
		{
		}

		/// <summary>
		/// Construct, and populate from a given helper
		/// </summary>
		/// <param name="helper">An xlate single helper</param>
		public UiNames(SolviDex.XlateHelperClass helper) : this()
		{
			if (helper != null)
			{
				SetUiNames(helper);
			}
		}

		/// <summary>
		/// Set the list from a given helper.
		/// </summary>
		/// <param name="helper">An xlate single helper</param>
		public void SetUiNames(SolviDex.XlateHelperClass helper)
		{
			if (m_uiNameList == null)
			{
				m_uiNameList = new List<UiName>();
			}
			else
			{
				// Clearing rather than appending lets SetUiNames be called again to rebuild the
				// list from a fresh helper without duplicate pairs.
				m_uiNameList.Clear();
			}

			System.Array aLangPairs = (System.Array)helper.GetAllLanguagePairs(SolviDex.ALLOWCROSSENGINE.REMOVE_CROSS_ENGINES);
			// Each element is cast to string, so the helper must return an array of strings.
			foreach (string pair in aLangPairs)
			{
				m_uiNameList.Add(new UiName(helper, pair));
			}
		}

		/// <summary>
		/// Get the front end display name for an internal language dictionary pair.
		/// </summary>
		/// <param name="pair"></param>
		/// <returns></returns>
		public string GetUiPair(string pair)
		{
			string uiPair = "";

			// The first entry whose pair matches wins; an unknown pair yields an empty string
			// rather than null.
			foreach (UiName uiName in m_uiNameList)
			{
				if (uiName.Pair == pair)
				{
					uiPair = uiName.UiPair;
					break;
				}
			}

			return uiPair;
		}

		/// <summary>
		/// Get the ui style for a language pair/internal style pair.
		/// </summary>
		/// <param name="pair">The language pair.</param>
		/// <param name="style">The internal style name.</param>
		/// <returns></returns>
		public string GetUiStyle(string pair, string style)
		{
			string uiStyle = "";

			foreach (UiName uiName in m_uiNameList)
			{
				if (uiName.Pair == pair)
				{
					uiStyle = uiName.GetUiStyle(style);
					break;
				}
			}

			return uiStyle;
		}

		/// <summary>
		/// Get the styles for the language pair.
		/// </summary>
		/// <param name="pair"></param>
		/// <returns></returns>
		public System.Array GetStyles(string pair)
		{
			// Unlike the string lookups, an unknown pair returns null here, so callers must check
			// before using the array.
			System.Array styles = null;

			foreach (UiName uiName in m_uiNameList)
			{
				if (uiName.Pair == pair)
				{
					styles = uiName.Styles;
					break;
				}
			}

			return styles;
		}

		/// <summary>
		/// Get the UI styles for the language pair.
		/// </summary>
		/// <param name="pair"></param>
		/// <returns></returns>
		public System.Array GetUiStyles(string pair)
		{
			System.Array styles = null;

			foreach (UiName uiName in m_uiNameList)
			{
				if (uiName.Pair == pair)
				{
					styles = uiName.UiStyles;
					break;
				}
			}

			return styles;
		}
	}

	/// <summary>
	/// List container for UI style information for a single language pair.
	/// </summary>
	public class UiName
	{
		private string m_pair = "";
		private string m_uiPair = "";
		private System.Array m_styles;
		private System.Array m_uiStyles;

		/// <summary>
		/// Get the language pair.
		/// </summary>
		public string Pair
		{
			get {return m_pair;}
		}
		/// <summary>
		/// Get the UI language pair.
		/// </summary>
		public string UiPair
		{
			get {return m_uiPair;}
		}
		/// <summary>
		/// Get the styles.
		/// </summary>
		public System.Array Styles
		{
			get {return m_styles;}
		}
		/// <summary>
		/// Get the UI styles.
		/// </summary>
		public System.Array UiStyles
		{
			get {return m_uiStyles;}
		}

		/// <summary>
		/// Null constructor.
		/// </summary>
		public UiName()
		{
		}

		/// <summary>
		/// Construct and populate from the data sources.
		/// </summary>
		/// <param name="helper"></param>
		/// <param name="pair"></param>
		public UiName(SolviDex.XlateHelperClass helper, string pair) : this()
		{
			if (helper != null)
			{
				SetUiName(helper, pair);
			}
		}

		/// <summary>
		/// Set the UI names.
		/// </summary>
		/// <param name="helper"></param>
		/// <param name="pair"></param>
		public void SetUiName(SolviDex.XlateHelperClass helper, string pair)
		{
			m_pair    = pair;
			// All fields are reset first so that a null or empty pair leaves no styles from an
			// earlier call.
			m_uiPair  = "";
			m_styles  = null;
			m_uiStyles= null;

			if (!string.IsNullOrEmpty(pair))
			{
				m_uiPair  = helper.GetUILanguagePair(pair, SolviDex.UILANGUAGESHORTCUT.UILANGUAGE_SHORTCUT_FALSE);
				m_styles = (System.Array)helper.GetPrefsNames(pair);
				// The internal style array is passed in so the display names come back for those
				// same styles.
				m_uiStyles = (System.Array)helper.GetUIPrefsNames2(pair, m_styles);
			}
		}

		/// <summary>
		/// Get the UI style that corresponds to the given internal style.
		/// </summary>
		/// <param name="style"></param>
		/// <returns></returns>
		public string GetUiStyle(string style)
		{
			string uiStyle = "";

			if (m_styles != null)
			{
				// An unknown style, or a pair with no styles, falls through to an empty string.
				for(int i = 0; i < m_styles.Length; ++i)
				{
					string uiStyleName = (string)m_styles.GetValue(i);
					if (uiStyleName == style)
					{
						// The index found in m_styles is used for m_uiStyles, so the two arrays
						// are taken to be parallel, with the display name at the same position as
						// its internal style.
						uiStyle = (string)m_uiStyles.GetValue(i);
						break;
					}
				}
			}
			return uiStyle;
		}
	}
}

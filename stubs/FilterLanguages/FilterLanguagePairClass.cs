// Stand-in for the suite's language filter (FILTERLANGUAGESLib.FilterLanguagePairClass): the
// languages the suite offers, from the environment variable FILTER_LANGUAGES (comma-separated),
// by default English and Japanese.
using System;

namespace FILTERLANGUAGESLib
{
	public class FilterLanguagePairClass
	{
		public object GetFilteringLanguages()
		{
			string languages = Environment.GetEnvironmentVariable("FILTER_LANGUAGES");
			return (string.IsNullOrEmpty(languages) ? "English,Japanese" : languages).Split(',');
		}
	}
}

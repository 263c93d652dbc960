// Stand-in for the suite's browser information store (TAMAINFOSTORELib.IEInfoServerClass): the
// language pair and style that each browser window translates with.
using System.Collections.Generic;

namespace TAMAINFOSTORELib
{
	public class IEInfoServerClass
	{
		private static readonly Dictionary<int, string> sPairs = new Dictionary<int, string>();
		private static readonly Dictionary<string, string> sStyles = new Dictionary<string, string>();

		public void set_CurrentEnginePair(int browserId, string languagePair)
		{
			sPairs[browserId] = languagePair;
		}

		public void set_CurrentStyleName(int browserId, string languagePair, string styleName)
		{
			sStyles[browserId + "\t" + languagePair] = styleName;
		}
	}
}

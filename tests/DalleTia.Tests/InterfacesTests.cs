/*
 * Checks that ModuleInfo launches lookups with the right program id and text, and that the lookup
 * mode stored in the registry reads back as written, with an unknown stored value reading as none.
 */
using DalleTia.Interfaces;
using Microsoft.Win32;
using SolviDex;
using Xunit;

namespace DalleTia.Tests
{
	public class InterfacesTests
	{
		[Fact]
		public void ModuleInfoLaunchReachesTheEngineWithProgIdAndText()
		{
			// Each log line holds the launch call, the program id, a number and then the text
			// arguments, separated by tabs.
			string text = Ui.Traced(() =>
			{
				new ModuleInfo(new XlateHelperClass()).LookupDBLight("apple", "English to Japanese", "General");
				new ModuleInfo(new XlateHelperClass()).LookupEWDictionary("pear");
			});
			Assert.Contains("LaunchKoryaAppletEx\tK20DictionaryBrowserLight.Application\t0\tapple\tEnglish to Japanese\tGeneral", text);
			// The plain launch passes only the word, which leaves a trailing tab.
			Assert.Contains("LaunchKoryaApplet\tK20EWDictionaryBrowserExe.Application\t0\tpear\t", text);
		}

		[Fact]
		public void LookupTypeRoundTripsThroughTheRegistryAndUnknownReadsAsNone()
		{
			DictionaryBrowserLightHelper.LookupType = LOOKUPMODETYPE.LOOKUPMODETYPE_MOUSE;
			Assert.Equal(LOOKUPMODETYPE.LOOKUPMODETYPE_MOUSE, DictionaryBrowserLightHelper.LookupType);
			DictionaryBrowserLightHelper.LookupType = LOOKUPMODETYPE.LOOKUPMODETYPE_TEXT;
			Assert.Equal(LOOKUPMODETYPE.LOOKUPMODETYPE_TEXT, DictionaryBrowserLightHelper.LookupType);

			// A stored number that matches no known mode reads back as LOOKUPMODETYPE_NONE.
			Registry.SetValue(@"HKEY_CURRENT_USER\Software\DalleTia_Corp\KoryaV20\DictionaryBrowserLight", "LookupType", 7);
			Assert.Equal(LOOKUPMODETYPE.LOOKUPMODETYPE_NONE, DictionaryBrowserLightHelper.LookupType);
		}
	}
}

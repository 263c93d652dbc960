/*
 * Launches and detects companion applications. Most ModuleInfo methods pass a fixed ProgID, a
 * command number, text and a language pair (sometimes also a style name) to the XlateHelperClass
 * given to the constructor, which is the only instance state. Installation checks either resolve a
 * ProgID to a registered COM type or read install folders from HKEY_LOCAL_MACHINE. A few paths
 * bypass the helper: Readiris is started as a process, the LV dictionary viewer is driven by
 * late-bound COM calls, and the desk bar is loaded or unloaded through the shell depending on
 * whether a named mutex exists. DictionaryBrowserLightHelper is a static wrapper that keeps a
 * lookup mode as an integer in the current user's registry.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Diagnostics;
using System.Threading;

namespace DalleTia.Interfaces
{
	public class ModuleInfo
	{
		/// <summary>
		/// ProgIDs passed to the helper's launch calls or resolved by GetTypeFromProgID for the
		/// installation checks.
		/// </summary>
		private const string kProgID_TranslationStyleManagerApplication = "K20TranslationStyleManager.Application";
		private const string kProgID_LVToolsCallCOM = "K20ToolsCallCOM.LPToolsCOM";
		private const string kProgID_RSSTranslator = "K20RSSTranslator.Application";
		private const string kProgID_TamaOEEmlTransApplication = "K20TamaOEEmlTrans.Application";
		private const string kProgID_TranslationAssistantApplication = "K20TranslationAssistant.Application";
		private const string kProgID_GrinderApplication = "K20Grinder.Application";
		private const string kProgID_SearchTranslator = "K20SearchTranslator.Application";
		private const string kProgID_TranslationAssistantLight = "K20TranslationAssistantLight.Application";
		private const string kProgID_SmartBrowser = "K20SmartBrowser.Application";
		private const string kProgID_DictionaryBrowserLight = "K20DictionaryBrowserLight.Application";
		private const string kEWDictionaryProgID = "K20EWDictionaryBrowserExe.Application";
		private const string kFontSettingsProgID = "K20CommonPreferencesEditor.Application";
		private const string kProgID_EasyToEntry = "K20EasyToEntry.Application";
		private const string kProgID_DictionaryBrowser = "K20DictionaryBrowser.Application";
		private const string kProgID_DesktopBand_BandObject = "K20DesktopBand.BandObject";
		private const string kProgID_DesktopBand_BandObjectLoader = "K20DesktopBand.BandObjectLoader";
		private const string kProgID_DesktopBand_BandObjectUnloader = "K20DesktopBand.BandObjectUnloader";
		private const string kProgID_EnglishGrammerEnglishGrammer = "K20EnglishGrammer.EnglishGrammer";
		private const string kProgID_AddinManagerApplication = "K20AddinManagerExe.Application";
		private const string kProgID_LVAgent = "K20Agent.LVSpeech";
		private const string kProgID_DalleTiaUpdaterApplication = "K20DalleTiaUpdater.Application";
		private const string kProgID_MultiDictionaryBrowser = "K20MultiDictionaryBrowser.Application";
		private const string kProgID_CxJDictionaryBrowser = "K20JxCDictionaryBrowser.Application";
		private const string kProgID_LVDictionary = "TamaLVDictionaryViewerExe.Application";
		private const string kProgID_UniversalAssistant = "K20UniversalAssistant.Application";
		/// <summary>
		/// Same ProgID as kEWDictionaryProgID, so IsInstalledKenDic checks the same registration
		/// that LookupEWDictionary launches.
		/// </summary>
		private const string kProgID_KenDicBrowser	= "K20EWDictionaryBrowserExe.Application";
		private const string kProgID_HotTrans = "K20HotTrans.Application";
		/// <summary>
		/// Name of a system mutex whose presence decides whether ShowDeskBar loads or unloads the
		/// band; this class only opens it and never creates it.
		/// </summary>
		private const string MUTEX_DESKBAR							= "K20DeskBar";

		/// <summary>
		/// Shared launcher for every applet command; it is set only by the constructor, so a null
		/// helper makes each launch method throw a NullReferenceException.
		/// </summary>
		SolviDex.XlateHelperClass fXlateHelper;

		public ModuleInfo(SolviDex.XlateHelperClass xlator)
		{
			fXlateHelper = xlator;
		}

		/// <summary>
		/// The class registered for a ProgID, or null; a runtime without COM activation (Mono)
		/// has none registered.
		/// </summary>
		private static Type GetTypeFromProgID(string progID)
		{
			try
			{
				// This overload returns null rather than throwing for an unregistered ProgID, so
				// every IsInstalled check is a plain null test.
				return Type.GetTypeFromProgID(progID);
			}
			catch (NotImplementedException)
			{
				return null;
			}
		}

		[DllImport("user32", EntryPoint = "SetForegroundWindow")]
		private static extern int SetForegroundWindow(IntPtr hWnd);

		/// <summary>
		/// PreserveSig = false turns a failing HRESULT into an exception, which ShowDeskBar does
		/// not catch.
		/// </summary>
		[DllImport("shell32.dll", PreserveSig = false)]
		private static extern void SHLoadInProc([MarshalAs(UnmanagedType.LPStruct)] Guid rclsid);

		public void StyleManagerCommand(string languagePair, string styleName)
		{
			// The style name is passed as the third argument and the language pair as the fourth;
			// the Ex overload used elsewhere takes the style name as a separate fifth argument.
			fXlateHelper.LaunchKoryaApplet(kProgID_TranslationStyleManagerApplication, 0, styleName, languagePair);
		}

		public void ExecLVToolsCOM(int command, string languagePair, string styleName)
		{
			// Only the command number and language pair reach the helper; the text argument is
			// null.
			fXlateHelper.LaunchKoryaApplet(kProgID_LVToolsCallCOM, command, null, languagePair);
		}

		public void RSSCommand(string strUrl, string languagePair, string styleName)
		{
			fXlateHelper.LaunchKoryaAppletEx(kProgID_RSSTranslator, 0, strUrl, languagePair, styleName);
		}

		public void OETranslatorCommand(string languagePair, string styleName)
		{
			fXlateHelper.LaunchKoryaAppletEx(kProgID_TamaOEEmlTransApplication, 0, null, languagePair, styleName);
		}

		public void LoadTranslationAssistant(string strText, string languagePair, string styleName)
		{
			fXlateHelper.LaunchKoryaAppletEx(kProgID_TranslationAssistantApplication, 0, strText, languagePair, styleName);
		}

		public string GetTranslationAssistantProgID()
		{
			return kProgID_TranslationAssistantApplication;
		}

		public void TranslateFileCommand(string strPath, string languagePair, string styleName)
		{
			fXlateHelper.LaunchKoryaAppletEx(kProgID_GrinderApplication, 0, strPath, languagePair, styleName);
		}

		public void SearchTextCommand(string strText, string languagePair, string styleName)
		{
			fXlateHelper.LaunchKoryaAppletEx(kProgID_SearchTranslator, 0, strText, languagePair, styleName);
		}

		public void TranslateTextCommand(string strText, string languagePair, string styleName)
		{
			fXlateHelper.LaunchKoryaAppletEx(kProgID_TranslationAssistantLight, 0, strText, languagePair, styleName);
		}

		public void SmartBrowserTranslateTextCommand(string strText, string languagePair, string styleName)
		{
			// Routes to the TranslationAssistantLight ProgID, not to the SmartBrowser one used by
			// the other SmartBrowser methods.
			TranslateTextCommand(strText, languagePair, styleName);
		}

		public void SmartBrowserTranslateFileCommand(string strPath, string languagePair, string styleName)
		{
			// Three methods share the SmartBrowser ProgID and differ in command number: 0 with no
			// text, 1 with a path, 2 with mail identifiers.
			fXlateHelper.LaunchKoryaAppletEx(kProgID_SmartBrowser, 1, strPath, languagePair, styleName);
		}

		public void SmartBrowserTranslateMailCommand(uint folderId, uint messageId, string languagePair, string styleName)
		{
			// Both identifiers are packed into one tab-separated string; for example, folderId 3
			// and messageId 42 give "3\t42".
			fXlateHelper.LaunchKoryaAppletEx(kProgID_SmartBrowser, 2, string.Format("{0}\t{1}", folderId, messageId), languagePair, styleName);
		}

		public void SmartBrowserCommand(string languagePair, string styleName)
		{
			fXlateHelper.LaunchKoryaAppletEx(kProgID_SmartBrowser, 0, null, languagePair, styleName);
		}

		public void LookupDBLight(string strText, string languagePair, string styleName)
		{
			fXlateHelper.LaunchKoryaAppletEx(kProgID_DictionaryBrowserLight, 0, strText, languagePair, styleName);
		}

		public void LookupEWDictionary(string strText)
		{
			fXlateHelper.LaunchKoryaApplet(kEWDictionaryProgID, 0, strText, null);
		}

		public void EasyToEntry(string strText, string languagePair, string styleName)
		{
			fXlateHelper.LaunchKoryaAppletEx(kProgID_EasyToEntry, 0, strText, languagePair, styleName);
		}

		public void ExecEnglishGrammerCOM(int command)
		{
			fXlateHelper.LaunchKoryaApplet(kProgID_EnglishGrammerEnglishGrammer, command, null, null);
		}

		// Font Settings
		public void LoadFontSettings()
		{
			fXlateHelper.LaunchKoryaApplet(kFontSettingsProgID, 0, null, null);
		}

		public void FontSettingsSmall()
		{
			// The four font-settings methods share one ProgID and differ only in the command
			// number: 0, -1, 1 and -2.
			fXlateHelper.LaunchKoryaApplet(kFontSettingsProgID, -1, null, null);
		}

		public void FontSettingsLarge()
		{
			fXlateHelper.LaunchKoryaApplet(kFontSettingsProgID, 1, null, null);
		}

		public void FontSettingsReset()
		{
			fXlateHelper.LaunchKoryaApplet(kFontSettingsProgID, -2, null, null);
		}
		public void LoadAddinsSettings()
		{
			fXlateHelper.LaunchKoryaApplet(kProgID_AddinManagerApplication, 0, null, null);
		}

		public bool IsInstalledSpeech()
		{
			return GetTypeFromProgID(kProgID_LVAgent) != null;
		}

		public void SpeechTextCommand(string language, string text)
		{
			// Uses the same LVSpeech ProgID that IsInstalledSpeech probes, so callers can check
			// availability first.
			fXlateHelper.LaunchKoryaApplet(kProgID_LVAgent, 13592, text, language);
		}

		public void SpeechSettings(string language)
		{
			fXlateHelper.LaunchKoryaApplet(kProgID_LVAgent, 9, "", language);
		}

		#region "ReadIris"
		/// <summary>
		/// Probed newest first by GetReadirisPaht; the first key that opens wins, even if its path
		/// value turns out empty.
		/// </summary>
		private const string c_strKey15 = @"SOFTWARE\I.R.I.S.\Readiris\15.0";
		private const string c_strKey14 = @"SOFTWARE\I.R.I.S.\Readiris\14.0";
		private const string c_strKey13 = @"SOFTWARE\I.R.I.S.\Readiris\13.0";
		private const string c_strKey12 = @"SOFTWARE\I.R.I.S.\Readiris\12.0";
		private const string c_strKey11 = @"SOFTWARE\I.R.I.S.\Readiris\11.0";
		private const string c_strKey10 = @"SOFTWARE\I.R.I.S.\Readiris\10.0";
		private const string c_strKey9 = @"SOFTWARE\I.R.I.S.\Readiris\9.0";
		private const string c_strEntPath = "path";

		public bool IsInstalledReadiris()
		{
			// True only when a registry path was found; whether the executable file exists is not
			// checked.
			string path = GetReadirisPaht();

			return !string.IsNullOrEmpty(path);
		}

		public void Readiris(string strFilePath)
		{
			try
			{
				string path = GetReadirisPaht();
				if (!string.IsNullOrEmpty(path))
				{
					if (!string.IsNullOrEmpty(strFilePath))
					{
						// Process.Start throws when the executable is missing, and the empty catch
						// turns that into a silent no-op.
						Process.Start(path, strFilePath);
					}
					else
					{
						Process.Start(path);
					}
				}
			}
			catch { }
		}

		public string GetReadirisPaht()
		{
			string path = string.Empty;

			RegistryKey RegKey = null;
			// Each assignment runs only if the previous key failed to open, so RegKey ends up
			// holding the newest version's key that is present.
			if ((RegKey = Registry.LocalMachine.OpenSubKey(c_strKey15)) != null ||
				 (RegKey = Registry.LocalMachine.OpenSubKey(c_strKey14)) != null ||
				 (RegKey = Registry.LocalMachine.OpenSubKey(c_strKey13)) != null ||
				 (RegKey = Registry.LocalMachine.OpenSubKey(c_strKey12)) != null ||
				 (RegKey = Registry.LocalMachine.OpenSubKey(c_strKey11)) != null ||
				 (RegKey = Registry.LocalMachine.OpenSubKey(c_strKey10)) != null ||
				 (RegKey = Registry.LocalMachine.OpenSubKey(c_strKey9)) != null)
			{
				// A missing value yields the empty default; a non-string value makes the cast
				// throw to the caller.
				path = (string)RegKey.GetValue(c_strEntPath, string.Empty);
				RegKey.Close();

				if (!string.IsNullOrEmpty(path))
				{
					if (!path.EndsWith(@"\"))
					{
						path += @"\";
					}

					// For example, a path value of D:\Readiris becomes D:\Readiris\readiris.exe,
					// while D:\Readiris\ gets no second backslash.
					path += @"readiris.exe";
				}
			}

			return path;
		}

		#endregion

		#region Quick Dictionary
		private const string ProductInfoKey = @"SOFTWARE\DalleTia_Corp\KoryaV20\ProductInfo"; // reg key for ProductInfo
		private const string installFolderPath = "InstallFolder"; 

		/// <summary>
		/// Returns a path string, not a flag: the expected DLL location under the install folder,
		/// or an empty string when the key or value is absent; the file itself is not checked.
		/// </summary>
		public string IsInstalledQuickDic()
		{
			string path = string.Empty;

			RegistryKey RegKey = null;
			if ((RegKey = Registry.LocalMachine.OpenSubKey(ProductInfoKey)) != null)
			{
				path = (string)RegKey.GetValue(installFolderPath, string.Empty);
				RegKey.Close();

				if (!string.IsNullOrEmpty(path))
				{
					if (!path.EndsWith(@"\"))
					{
						path += @"\";
					}

					path += @"BinaryModules\EJSRCH32.DLL";
				}
			}

			return path;
		}
		#endregion

		#region CxJ Dictionary
		private const string installCxJFolder = @"SOFTWARE\DalleTia_Corp\KoryaV20\ProductInfo_JxC"; // reg key for CxJ Dictionary

		public bool IsInstalledCxJ()
		{
			return GetTypeFromProgID(kProgID_CxJDictionaryBrowser) != null;
		}
		#endregion

		public bool IsInstalledMultiDB()
		{
			return GetTypeFromProgID(kProgID_MultiDictionaryBrowser) != null;
		}

		public bool IsInstalledDB()
		{
			return GetTypeFromProgID(kProgID_DictionaryBrowser) != null;
		}

		public bool IsInstalledKenDic()
		{
			return GetTypeFromProgID(kProgID_KenDicBrowser) != null;
		}

		public bool IsInstalledLVDictionary()
		{
			return GetTypeFromProgID(kProgID_LVDictionary) != null;
		}

		public void LookupLVDictionary(string strText)
		{
			try
			{
				// An unregistered ProgID gives a null type, so CreateInstance throws and the empty
				// catch ends the lookup without effect.
				Type oType = GetTypeFromProgID(kProgID_LVDictionary);
				object viewer = Activator.CreateInstance(oType);

				// Late-bound arguments for the viewer's Command method: command 0 and the text to
				// look up.
				object[] parameters = new object[] { 0, strText };

				// Command
				viewer.GetType().InvokeMember("Command", System.Reflection.BindingFlags.InvokeMethod, null, viewer, parameters);

				// hWnd
				int hWnd = (int)viewer.GetType().InvokeMember("GetHwnd", System.Reflection.BindingFlags.InvokeMethod, null, viewer, null);

				// The handle comes back as an int and is widened to IntPtr to bring the viewer
				// window to the front.
				SetForegroundWindow(new IntPtr(hWnd));
			}
			catch
			{
			}
		}

		public bool ShowDeskBar()
		{
			// Records whether the desk bar mutex already exists; OpenExisting throws when it does
			// not, and any other failure is treated the same way.
			bool bCreated;
			try
			{
				// Only the mutex's existence matters, so the handle is released at once.
				Mutex mutex = Mutex.OpenExisting(MUTEX_DESKBAR);
				mutex.Close();
				bCreated = true;
			}
			catch
			{
				bCreated = false;
			}

			Type oType;
			if (bCreated)
			{
				// An existing mutex selects the unloader; otherwise the loader is used.
				oType = GetTypeFromProgID(kProgID_DesktopBand_BandObjectUnloader);
			}
			else
			{
				oType = GetTypeFromProgID(kProgID_DesktopBand_BandObjectLoader);
			}

			// Asks the shell to create the loader or unloader object in its own process by CLSID,
			// when that object is registered.
			if (oType != null)
			{
				SHLoadInProc(oType.GUID);
			}

			// True when the loader was chosen because the mutex was absent; the result does not
			// depend on whether a type was registered or anything was loaded.
			return !bCreated;
		}

		public void ExecDalleTiaUpdater()
		{
			fXlateHelper.LaunchKoryaApplet(kProgID_DalleTiaUpdaterApplication, 0, null, null);
		}

		public void LoadUniversalAssistant(string languagePair, string styleName)
		{
			fXlateHelper.LaunchKoryaAppletEx(kProgID_UniversalAssistant, 0, null, languagePair, styleName);
		}

		public bool IsInstalledHotTrans()
		{
			return GetTypeFromProgID(kProgID_HotTrans) != null;
		}

        public bool IsInstalledSearchTrans()
        {
            return GetTypeFromProgID(kProgID_SearchTranslator) != null;
        }
	}

	/// <summary>
	/// Keeps a lookup mode per user as a registry integer: 0 for text, 1 for mouse, 2 for none. No
	/// state is cached, so every property access reads or writes the registry.
	/// </summary>
	public class DictionaryBrowserLightHelper
	{
		/// <summary>
		/// A full path including the hive name, as Registry.GetValue and SetValue expect.
		/// </summary>
		private const string kRegKeyDBL = @"HKEY_CURRENT_USER\Software\DalleTia_Corp\KoryaV20\DictionaryBrowserLight";
		private const string kRegNameDBL = "LookupType";

		private static SolviDex.LOOKUPMODETYPE GetRegLookupType()
		{
			SolviDex.LOOKUPMODETYPE eType = SolviDex.LOOKUPMODETYPE.LOOKUPMODETYPE_NONE;

			try
			{
				// GetValue returns null when the key or the value is missing; a non-integer value
				// makes the cast throw, and the catch leaves the result as NONE.
				int? regValue = (int?)Registry.GetValue(kRegKeyDBL, kRegNameDBL, null);
				if (regValue != null)
				{
					switch (regValue)
					{
					case 0:
						eType = SolviDex.LOOKUPMODETYPE.LOOKUPMODETYPE_TEXT;
						break;
					case 1:
						eType = SolviDex.LOOKUPMODETYPE.LOOKUPMODETYPE_MOUSE;
						break;
					// Any other stored number, including the 2 that SetRegLookupType writes for
					// NONE, falls through to NONE.
					default:
						break;
					}
				}
			}
			catch
			{
			}

			return eType;
		}

		private static void SetRegLookupType(SolviDex.LOOKUPMODETYPE type)
		{
			int? iValue = null;

			// Enum members other than these three leave iValue null, so nothing is written.
			switch (type)
			{
			case SolviDex.LOOKUPMODETYPE.LOOKUPMODETYPE_TEXT:
				iValue = 0;
				break;
			case SolviDex.LOOKUPMODETYPE.LOOKUPMODETYPE_MOUSE:
				iValue = 1;
				break;
			case SolviDex.LOOKUPMODETYPE.LOOKUPMODETYPE_NONE:
				iValue = 2;
				break;
			}

			if (iValue != null)
			{
				// SetValue creates the key if needed and stores the boxed int as a DWORD; unlike
				// the getter, exceptions here reach the caller.
				Registry.SetValue(kRegKeyDBL, kRegNameDBL, iValue);
			}
		}

		public static SolviDex.LOOKUPMODETYPE LookupType
		{
			get
			{
				return GetRegLookupType();
			}
			set
			{
				SetRegLookupType(value);
			}
		}
	}
}

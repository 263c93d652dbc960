using System.Configuration;
using System.Drawing;

namespace DictionaryBrowserLightLib.Properties
{
	/// <summary>
	/// The window's place and size, and the pair, style and dictionary, kept between runs.
	/// CurrentDictionary is 0 (the printed dictionary), 1 (the quick dictionary) or 2 (the
	/// translation dictionary).
	/// </summary>
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("100, 100")]
		public Point MainFormLocation
		{
			get { return (Point)this["MainFormLocation"]; }
			set { this["MainFormLocation"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("320, 400")]
		public Size MainFormSize
		{
			get { return (Size)this["MainFormSize"]; }
			set { this["MainFormSize"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string CurrentLanguagePair
		{
			get { return (string)this["CurrentLanguagePair"]; }
			set { this["CurrentLanguagePair"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string CurrentStyleName
		{
			get { return (string)this["CurrentStyleName"]; }
			set { this["CurrentStyleName"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("2")]
		public int CurrentDictionary
		{
			get { return (int)this["CurrentDictionary"]; }
			set { this["CurrentDictionary"] = value; }
		}
	}
}

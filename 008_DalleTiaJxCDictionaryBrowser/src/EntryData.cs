using System.Xml.Serialization;

namespace DalleTia.JxCDictionaryBrowser
{
	/// <summary>
	/// エントリデータクラス
	/// </summary>
	[XmlRoot("DictEntryExportData")]
	public class EntryData
	{
		/// <summary>
		/// Null leaves out the version attribute.
		/// </summary>
		private string m_version;

		/// <summary>
		/// バージョン情報
		/// </summary>
		[XmlAttribute("version")]
		public string Version 
		{
			get { return m_version; }
			set { m_version = value; }
		}

		/// <summary>
		/// Starts empty so a fresh instance serializes an empty Entries element instead of omitting
		/// it.
		/// </summary>
		private EntryArray m_entries = new EntryArray();

		/// <summary>
		/// 単語エントリ群
		/// </summary>
		[XmlArrayItem(ElementName = "Entry", Type = typeof(Entry))]
		public EntryArray Entries 
		{
			get { return m_entries; }
			set { m_entries = value; }
		}

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public EntryData()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="version">バージョン</param>
		/// <param name="entries">エントリ(Entryクラスの配列)</param>
		public EntryData(string version, EntryArray entries)
		{
			m_version = version;
			// Stored as given; passing null leaves Entries null, and the serializer then writes no
			// Entries element.
			m_entries = entries;
		}
	}

	/// <summary>
	/// エントリバージョンクラス
	/// </summary>
	[XmlRoot("DictEntryExportData")]
	public class EntryDataVersion
	{
		/// <summary>
		/// This shares the root name with EntryData, so the same export file can be deserialized
		/// here to read only the version attribute; the entry elements are ignored.
		/// </summary>
		private string m_version;

		/// <summary>
		/// バージョン情報
		/// </summary>
		[XmlAttribute("version")]
		public string Version 
		{
			get { return m_version; }
			set { m_version = value; }
		}

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public EntryDataVersion()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="version">バージョン</param>
		public EntryDataVersion(string version)
		{
			m_version = version;
		}
	}
}

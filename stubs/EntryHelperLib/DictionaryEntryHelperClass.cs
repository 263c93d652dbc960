// Stand-in for the user-dictionary server's COM class (EntryHelperLib.DictionaryEntryHelperClass),
// which cannot be had on this platform. It keeps each user dictionary, by name, in a file
// <name>.xml in the folder that the environment variable USER_DICTIONARY_DIR names (by default
// DalleTia/UserDictionaries under the user's application data), in the DictEntryExportData XML
// of the export files. Entries are keyed by their source word. Its events reach the handlers
// through 007's event provider and sinks: the server is the connection-point container the
// provider asks for.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Xml.Linq;

namespace EntryHelperLib
{
	public class DictionaryEntryHelperClass : IConnectionPointContainer, IConnectionPoint
	{
		const string kVersion = "3.5";
		static readonly Guid kEventsGuid = typeof(_IDictionaryChangeEvents).GUID;

		readonly Dictionary<int, _IDictionaryChangeEvents> fSinks = new Dictionary<int, _IDictionaryChangeEvents>();
		int fNextCookie = 1;
		_IDictionaryChangeEvents_EventProvider fProvider;
		string fError = string.Empty;

		#region events

		_IDictionaryChangeEvents_EventProvider Provider
		{
			get { return fProvider ?? (fProvider = new _IDictionaryChangeEvents_EventProvider(this)); }
		}

		/// <summary>
		/// Removes a handler through the provider. When it removes the last one, the provider
		/// releases the connection point with Marshal.ReleaseComObject, which refuses this managed
		/// server; the sink has been unadvised by then.
		/// </summary>
		static void Remove(Action remove)
		{
			try
			{
				remove();
			}
			catch (ArgumentException)
			{
			}
		}

		public event _IDictionaryChangeEvents_DictionaryEntryChangedEventHandler DictionaryEntryChanged
		{
			add { Provider.add_DictionaryEntryChanged(value); }
			remove { Remove(() => Provider.remove_DictionaryEntryChanged(value)); }
		}

		public event _IDictionaryChangeEvents_StartImportEventHandler StartImport
		{
			add { Provider.add_StartImport(value); }
			remove { Remove(() => Provider.remove_StartImport(value)); }
		}

		public event _IDictionaryChangeEvents_ProgressImportEventHandler ProgressImport
		{
			add { Provider.add_ProgressImport(value); }
			remove { Remove(() => Provider.remove_ProgressImport(value)); }
		}

		public event _IDictionaryChangeEvents_DoneImportEventHandler DoneImport
		{
			add { Provider.add_DoneImport(value); }
			remove { Remove(() => Provider.remove_DoneImport(value)); }
		}

		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			if (riid != kEventsGuid)
				throw new ArgumentException("No connection point for " + riid);
			ppCP = this;
		}

		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
		{
			throw new NotImplementedException();
		}

		public void GetConnectionInterface(out Guid pIID)
		{
			pIID = kEventsGuid;
		}

		public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
		{
			ppCPC = this;
		}

		public void Advise(object pUnkSink, out int pdwCookie)
		{
			pdwCookie = fNextCookie++;
			fSinks.Add(pdwCookie, (_IDictionaryChangeEvents)pUnkSink);
		}

		public void Unadvise(int dwCookie)
		{
			fSinks.Remove(dwCookie);
		}

		public void EnumConnections(out IEnumConnections ppEnum)
		{
			throw new NotImplementedException();
		}

		void RaiseChanged(string dictName, XElement oldEntry, XElement newEntry)
		{
			string[] args = new[] { dictName }.Concat(Fields(oldEntry)).Concat(Fields(newEntry)).ToArray();
			foreach (_IDictionaryChangeEvents sink in fSinks.Values.ToArray())
			{
				sink.DictionaryEntryChanged(args[0], args[1], args[2], args[3], args[4], args[5], args[6], args[7], args[8], args[9], args[10],
					args[11], args[12], args[13], args[14], args[15], args[16], args[17], args[18], args[19], args[20]);
			}
		}

		void Raise(Action<_IDictionaryChangeEvents> raise)
		{
			foreach (_IDictionaryChangeEvents sink in fSinks.Values.ToArray())
				raise(sink);
		}

		#endregion

		#region entries

		static string Folder
		{
			get
			{
				string folder = Environment.GetEnvironmentVariable("USER_DICTIONARY_DIR");
				if (string.IsNullOrEmpty(folder))
					folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DalleTia", "UserDictionaries");
				return folder;
			}
		}

		static string PathOf(string udName)
		{
			return Path.Combine(Folder, udName + ".xml");
		}

		static List<XElement> Load(string udName)
		{
			string path = PathOf(udName);
			if (!File.Exists(path))
				return new List<XElement>();
			return Entries(XDocument.Load(path)).ToList();
		}

		static void Save(string udName, IEnumerable<XElement> entries)
		{
			Directory.CreateDirectory(Folder);
			Document(entries).Save(PathOf(udName));
		}

		static XDocument Document(IEnumerable<XElement> entries)
		{
			return new XDocument(new XElement("DictEntryExportData", new XAttribute("version", kVersion),
				new XElement("Entries", entries)));
		}

		static IEnumerable<XElement> Entries(XDocument document)
		{
			XElement entries = document.Root.Element("Entries");
			return entries == null ? Enumerable.Empty<XElement>() : entries.Elements("Entry");
		}

		static string Value(XElement element, string name)
		{
			XElement child = element == null ? null : element.Element(name);
			return child == null ? string.Empty : child.Value;
		}

		/// <summary>
		/// One side's word (its base form, else its singular), plural, part of speech, pattern
		/// and gender; empty strings for no entry.
		/// </summary>
		static IEnumerable<string> Side(XElement language)
		{
			XElement inflections = language == null ? null : language.Element("Inflections");
			string word = Value(inflections, "BaseForm");
			yield return word.Length > 0 ? word : Value(inflections, "Singular");
			yield return Value(inflections, "Plural");
			yield return Value(language, "Pos");
			yield return Value(language, "InflectionPattern");
			yield return Value(language, "Gender");
		}

		static IEnumerable<string> Fields(XElement entry)
		{
			return Side(entry == null ? null : entry.Element("Source")).Concat(Side(entry == null ? null : entry.Element("Target")));
		}

		static string Key(XElement entry)
		{
			return Fields(entry).First();
		}

		static XElement Optional(string name, string value)
		{
			return string.IsNullOrEmpty(value) ? null : new XElement(name, value);
		}

		/// <summary>
		/// An entry from the strings of UpdateEntry: the source word is kept as the singular and
		/// the target word as the base form, as the browser builds entries from change events.
		/// </summary>
		static XElement MakeEntry(string language1, string language2, string[] f)
		{
			return new XElement("Entry",
				new XElement("Source", new XAttribute("language", language1),
					Optional("Pos", f[2]), Optional("InflectionPattern", f[3]), Optional("Gender", f[4]),
					new XElement("Inflections", Optional("Singular", f[0]), Optional("Plural", f[1]))),
				new XElement("Target", new XAttribute("language", language2),
					Optional("Pos", f[7]), Optional("InflectionPattern", f[8]), Optional("Gender", f[9]),
					new XElement("Inflections", Optional("BaseForm", f[5]), Optional("Plural", f[6]))));
		}

		/// <summary>
		/// Raises the change event; false when a handler refused it by throwing.
		/// </summary>
		bool TryRaiseChanged(string udName, XElement oldEntry, XElement newEntry)
		{
			try
			{
				RaiseChanged(udName, oldEntry, newEntry);
				return true;
			}
			catch (Exception)
			{
				fError = "キャンセルされました。";
				return false;
			}
		}

		#endregion

		public string ExportXml(object engine, string udName)
		{
			return Document(Load(udName)).ToString();
		}

		/// <summary>
		/// Adds the entries of an export file; an entry whose source word is already held replaces
		/// it with EH_OverWrite and is skipped with EH_Merge.
		/// </summary>
		public EHUpdateResult ImportXml(object engine, string udName, string xml, EHUpdateMode mode)
		{
			List<XElement> held = Load(udName);
			List<XElement> incoming;
			try
			{
				incoming = Entries(XDocument.Parse(xml)).ToList();
			}
			catch (Exception e)
			{
				fError = e.Message;
				return EHUpdateResult.EH_Error;
			}

			EHUpdateResult result = EHUpdateResult.EH_NoError;
			Raise(sink => sink.StartImport(incoming.Count));
			for (int i = 0; i < incoming.Count; i++)
			{
				XElement entry = new XElement(incoming[i]);
				int index = held.FindIndex(e => Key(e) == Key(entry));
				if (index < 0 || mode == EHUpdateMode.EH_OverWrite)
				{
					if (!TryRaiseChanged(udName, index < 0 ? null : held[index], entry))
					{
						result = EHUpdateResult.EH_Cancel;
						break;
					}
					if (index < 0)
						held.Add(entry);
					else
						held[index] = entry;
				}
				Raise(sink => sink.ProgressImport(i + 1));
			}
			Save(udName, held);
			Raise(sink => sink.DoneImport());
			return result;
		}

		/// <summary>
		/// Removes the entries of an export file, by source word, or every entry with null.
		/// </summary>
		public EHUpdateResult RemoveXml(object engine, string udName, string xml)
		{
			List<XElement> held = Load(udName);
			List<XElement> removed;
			try
			{
				HashSet<string> keys = xml == null ? null : new HashSet<string>(Entries(XDocument.Parse(xml)).Select(Key));
				removed = held.Where(e => keys == null || keys.Contains(Key(e))).ToList();
			}
			catch (Exception e)
			{
				fError = e.Message;
				return EHUpdateResult.EH_Error;
			}

			Raise(sink => sink.StartImport(removed.Count));
			for (int i = 0; i < removed.Count; i++)
			{
				held.Remove(removed[i]);
				RaiseChanged(udName, removed[i], null);
				Raise(sink => sink.ProgressImport(i + 1));
			}
			Save(udName, held);
			Raise(sink => sink.DoneImport());
			return EHUpdateResult.EH_NoError;
		}

		/// <summary>
		/// Adds (no old source word), replaces, or deletes (no new source word) one entry. Each of
		/// the two sides is given as the source's and the target's word, plural, part of speech,
		/// pattern and gender.
		/// </summary>
		public EHUpdateResult UpdateEntry(object engine, string pair, string style, string udName,
			string strOldSource, string strOldSourcePlural, string strOldSourcePOS, string strOldSourcePattern, string strOldSourceGender,
			string strOldTarget, string strOldTargetPlural, string strOldTargetPOS, string strOldTargetPattern, string strOldTargetGender,
			string strNewSource, string strNewSourcePlural, string strNewSourcePOS, string strNewSourcePattern, string strNewSourceGender,
			string strNewTarget, string strNewTargetPlural, string strNewTargetPOS, string strNewTargetPattern, string strNewTargetGender)
		{
			string[] languages = (pair ?? string.Empty).Split(new string[] { " to " }, StringSplitOptions.None);
			List<XElement> held = Load(udName);
			int oldIndex = string.IsNullOrEmpty(strOldSource) ? -1 : held.FindIndex(e => Key(e) == strOldSource);
			int sameIndex = string.IsNullOrEmpty(strNewSource) ? -1 : held.FindIndex(e => Key(e) == strNewSource);

			if (string.IsNullOrEmpty(strOldSource) && string.IsNullOrEmpty(strNewSource))
			{
				fError = "見出し語がありません。";
				return EHUpdateResult.EH_Error;
			}
			if (!string.IsNullOrEmpty(strOldSource) && oldIndex < 0)
			{
				fError = "「" + strOldSource + "」はユーザー辞書にありません。";
				return EHUpdateResult.EH_Error;
			}
			if (sameIndex >= 0 && sameIndex != oldIndex)
			{
				fError = "「" + strNewSource + "」は既にユーザー辞書にあります。";
				return EHUpdateResult.EH_Error;
			}

			XElement oldEntry = oldIndex < 0 ? null : held[oldIndex];
			XElement newEntry = string.IsNullOrEmpty(strNewSource) ? null : MakeEntry(languages[0], languages.Length > 1 ? languages[1] : string.Empty, new[]
			{
				strNewSource, strNewSourcePlural, strNewSourcePOS, strNewSourcePattern, strNewSourceGender,
				strNewTarget, strNewTargetPlural, strNewTargetPOS, strNewTargetPattern, strNewTargetGender,
			});
			if (!TryRaiseChanged(udName, oldEntry, newEntry))
				return EHUpdateResult.EH_Cancel;

			if (oldEntry != null && newEntry != null)
				held[oldIndex] = newEntry;
			else if (oldEntry != null)
				held.RemoveAt(oldIndex);
			else
				held.Add(newEntry);
			Save(udName, held);
			return EHUpdateResult.EH_NoError;
		}

		public string GetErrorString()
		{
			return fError;
		}

		public object GetSourcePattern(object engine, string pair, string source, string pos, string gender)
		{
			return new string[0];
		}

		public object GetSourceInflectWord(object engine, string pair, string source, string pos, string gender, string pattern)
		{
			return new string[0];
		}

		public object GetSourceGender(object engine, string pair, string source, string pos)
		{
			return new string[0];
		}

		public object GetTargetGender(object engine, string pair, string target, string pos)
		{
			return new string[0];
		}
	}
}

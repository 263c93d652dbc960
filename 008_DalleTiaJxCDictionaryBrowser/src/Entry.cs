using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace DalleTia.JxCDictionaryBrowser
{
	/// <summary>
	/// One user-dictionary entry: a source and a target side. As it is held in the export XML:
	/// &lt;Entry&gt;&lt;Source language="ChineseS"&gt;&lt;Pos&gt;Noun,Verb&lt;/Pos&gt;
	/// &lt;Inflections&gt;&lt;Singular&gt;...&lt;/Singular&gt;&lt;/Inflections&gt;&lt;/Source&gt;
	/// &lt;Target language="Japanese"&gt;&lt;Inflections&gt;&lt;BaseForm&gt;...&lt;/BaseForm&gt;...
	/// </summary>
	public class Entry
	{
		public Entry()
		{
		}

		public Entry(EntryLanguage source, EntryLanguage target)
		{
			Source = source;
			Target = target;
		}

		[XmlElement("Source")]
		public EntryLanguage Source { get; set; }

		[XmlElement("Target")]
		public EntryLanguage Target { get; set; }

		/// <summary>The source word as the list shows it.</summary>
		[XmlIgnore]
		public string UISource
		{
			get { return Source == null || Source.Inflections == null ? string.Empty : Source.Inflections.Word; }
		}

		/// <summary>Every translation, each part of speech's in turn.</summary>
		[XmlIgnore]
		public string UITarget
		{
			get
			{
				if (Target == null || Target.Inflections == null)
					return string.Empty;
				List<string> targets = new List<string>();
				foreach (string[] group in Target.Inflections.TargetGroups)
					targets.AddRange(group);
				return string.Join(EntryInflections.UiSeparator, targets.ToArray());
			}
		}

		[XmlIgnore]
		public string UITargetNoun { get { return UITargetOf("Noun"); } }
		[XmlIgnore]
		public string UITargetVerb { get { return UITargetOf("Verb"); } }
		[XmlIgnore]
		public string UITargetAdjective { get { return UITargetOf("Adjective"); } }
		[XmlIgnore]
		public string UITargetAdverb { get { return UITargetOf("Adverb"); } }
		[XmlIgnore]
		public string UITargetNominalAdjective { get { return UITargetOf("Nominal Adjective"); } }

		/// <summary>The translations given for one of the source's parts of speech.</summary>
		string UITargetOf(string pos)
		{
			if (Source == null || Source.Poses == null || Target == null || Target.Inflections == null)
				return string.Empty;
			int index = Array.IndexOf(Source.Poses, pos);
			List<string[]> groups = Target.Inflections.TargetGroups;
			return index < 0 || index >= groups.Count ? string.Empty : string.Join(EntryInflections.UiSeparator, groups[index]);
		}
	}

	/// <summary>
	/// One side of an entry. Several parts of speech are held in Pos joined with commas
	/// ("Noun,Verb"); Poses gives them one by one.
	/// </summary>
	public class EntryLanguage
	{
		private const char kPosSeparator = ',';

		public EntryLanguage()
		{
		}

		/// <param name="pos">a part of speech (a string), or several joined with commas</param>
		public EntryLanguage(string language, object pos, string pattern, EntryInflections inflections, string gender)
		{
			Language = language;
			Pos = (string)pos;
			InflectionPattern = pattern;
			Inflections = inflections;
			Gender = gender;
		}

		public EntryLanguage(string language, string[] poses, string pattern, EntryInflections inflections, string gender)
			: this(language, poses == null ? null : string.Join(kPosSeparator.ToString(), poses), pattern, inflections, gender)
		{
		}

		[XmlAttribute("language")]
		public string Language { get; set; }

		public string Pos { get; set; }

		public string InflectionPattern { get; set; }

		public string Gender { get; set; }

		public EntryInflections Inflections { get; set; }

		[XmlIgnore]
		public string[] Poses
		{
			get { return string.IsNullOrEmpty(Pos) ? null : Pos.Split(kPosSeparator); }
		}
	}

	/// <summary>
	/// A side's word forms. A Chinese/Japanese target holds its translations in BaseForm: the
	/// translations of one part of speech joined with ';', the parts' groups joined with '|'
	/// ("水;お水|飲む"); Targets1 to Targets3 give the first three groups.
	/// </summary>
	public class EntryInflections
	{
		private const char kTargetSeparator = ';';
		private const char kGroupSeparator = '|';
		internal const string UiSeparator = "; ";

		public EntryInflections()
		{
		}

		public EntryInflections(string baseForm, string singular, string plural)
		{
			BaseForm = baseForm;
			Singular = singular;
			Plural = plural;
		}

		public EntryInflections(string[] targets1, string[] targets2, string[] targets3)
		{
			List<string> groups = new List<string>();
			foreach (string[] targets in new string[][] { targets1, targets2, targets3 })
			{
				if (targets != null && targets.Length > 0)
					groups.Add(string.Join(kTargetSeparator.ToString(), targets));
			}
			BaseForm = string.Join(kGroupSeparator.ToString(), groups.ToArray());
		}

		public string BaseForm { get; set; }

		public string Singular { get; set; }

		public string Plural { get; set; }

		/// <summary>The base form, or the singular when there is none.</summary>
		[XmlIgnore]
		internal string Word
		{
			get { return !string.IsNullOrEmpty(BaseForm) ? BaseForm : Singular ?? string.Empty; }
		}

		[XmlIgnore]
		internal List<string[]> TargetGroups
		{
			get
			{
				List<string[]> groups = new List<string[]>();
				foreach (string group in Word.Split(kGroupSeparator))
					groups.Add(group.Split(new char[] { kTargetSeparator }, StringSplitOptions.RemoveEmptyEntries));
				return groups;
			}
		}

		[XmlIgnore]
		public string[] Targets1 { get { return TargetGroup(0); } }
		[XmlIgnore]
		public string[] Targets2 { get { return TargetGroup(1); } }
		[XmlIgnore]
		public string[] Targets3 { get { return TargetGroup(2); } }

		string[] TargetGroup(int index)
		{
			List<string[]> groups = TargetGroups;
			return index < groups.Count ? groups[index] : null;
		}
	}

	/// <summary>
	/// Compares entries.
	/// </summary>
	public static class Cmp
	{
		/// <summary>
		/// With about, true when the two source words are the same; otherwise true when both
		/// sides are the same in every field.
		/// </summary>
		public static bool CompareEntry(Entry a, Entry b, bool about)
		{
			if (a == null || b == null)
				return a == b;
			if (about)
				return a.UISource == b.UISource;
			return Same(a.Source, b.Source) && Same(a.Target, b.Target);
		}

		static bool Same(EntryLanguage a, EntryLanguage b)
		{
			if (a == null || b == null)
				return a == b;
			return a.Inflections != null && b.Inflections != null
				&& a.Inflections.Word == b.Inflections.Word
				&& (a.Inflections.Plural ?? "") == (b.Inflections.Plural ?? "")
				&& (a.Pos ?? "") == (b.Pos ?? "")
				&& (a.InflectionPattern ?? "") == (b.InflectionPattern ?? "")
				&& (a.Gender ?? "") == (b.Gender ?? "");
		}
	}

	/// <summary>
	/// The entries of a dictionary, in the order of the bindable EntryList that the grid shows.
	/// </summary>
	public class EntryArray : ICollection
	{
		private readonly EntryList fList = new EntryList();

		public EntryList EntryList
		{
			get { return fList; }
		}

		public int Count
		{
			get { return fList.Count; }
		}

		public Entry this[int index]
		{
			get { return fList[index]; }
		}

		public void Add(Entry entry)
		{
			fList.Add(entry);
		}

		public Entry GetValue(int index)
		{
			return fList[index];
		}

		/// <summary>The index of the first entry that Cmp.CompareEntry finds equal, or -1.</summary>
		public int IndexOf(Entry entry, bool about)
		{
			for (int i = 0; i < fList.Count; i++)
			{
				if (Cmp.CompareEntry(fList[i], entry, about))
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Adds the new entry (no old one), removes the old one (no new one), or replaces the old
		/// with the new, then keeps the list sorted.
		/// </summary>
		public void UpdateEntry(Entry oldEntry, Entry newEntry)
		{
			int index = oldEntry == null ? -1 : IndexOf(oldEntry, true);
			if (index >= 0 && newEntry != null)
				fList[index] = newEntry;
			else if (index >= 0)
				fList.RemoveAt(index);
			else if (newEntry != null)
				fList.Add(newEntry);
			fList.Sort(ListSortDirection.Ascending);
		}

		public void ClearEntry()
		{
			fList.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			return fList.GetEnumerator();
		}

		public void CopyTo(Array array, int index)
		{
			((ICollection)fList).CopyTo(array, index);
		}

		public bool IsSynchronized
		{
			get { return false; }
		}

		public object SyncRoot
		{
			get { return this; }
		}
	}

	/// <summary>
	/// The bindable list of entries, sorted by source word.
	/// </summary>
	public class EntryList : BindingList<Entry>
	{
		public void Sort(ListSortDirection direction)
		{
			List<Entry> items = (List<Entry>)Items;
			int sign = direction == ListSortDirection.Ascending ? 1 : -1;
			items.Sort((x, y) => sign * string.CompareOrdinal(x.UISource, y.UISource));
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}
	}

	/// <summary>
	/// A combo box item: the text shown and the value it stands for.
	/// </summary>
	public class EntryAttrItem
	{
		public EntryAttrItem(string display, string value)
		{
			Display = display;
			Value = value;
		}

		public string Display { get; private set; }

		public string Value { get; private set; }

		public override string ToString()
		{
			return Display;
		}
	}
}

using System.ComponentModel;

namespace DalleTia.MultiTMAEditor
{
    /// <summary>
    /// One sentence of a pair; its callers pass its language too, which nothing reads.
    /// </summary>
    public class EntryLanguage
    {
        public EntryLanguage(string language, string sentence)
        {
            Sentence = sentence;
        }

        public string Sentence { get; private set; }
    }

    /// <summary>
    /// A source sentence and its translation.
    /// </summary>
    public class Entry
    {
        public Entry(EntryLanguage source, EntryLanguage target)
        {
            Source = source;
            Target = target;
        }

        public EntryLanguage Source { get; private set; }

        public EntryLanguage Target { get; private set; }

        public string UISource
        {
            get { return Source.Sentence; }
        }

        public string UITarget
        {
            get { return Target.Sentence; }
        }
    }

    /// <summary>
    /// The sentence pairs of the store, in the order of the bindable list the grid shows.
    /// </summary>
    public class EntryData
    {
        private readonly EntryArray m_entries = new EntryArray();

        public EntryArray Entries
        {
            get { return m_entries; }
        }
    }

    public class EntryArray
    {
        private readonly BindingList<Entry> m_list = new BindingList<Entry>();

        public BindingList<Entry> EntryList
        {
            get { return m_list; }
        }

        public int Count
        {
            get { return m_list.Count; }
        }

        public Entry GetValue(int index)
        {
            return m_list[index];
        }

        public void Add(Entry entry)
        {
            m_list.Add(entry);
        }

        /// <summary>
        /// The index of the first entry with the same source sentence (about) or the same two
        /// sentences, or -1.
        /// </summary>
        public int IndexOf(Entry entry, bool about)
        {
            for (int i = 0; i < m_list.Count; i++)
            {
                if (m_list[i].Source.Sentence == entry.Source.Sentence
                    && (about || m_list[i].Target.Sentence == entry.Target.Sentence))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Adds the new entry (no old one), removes the old one (no new one), or puts the new one
        /// in the old one's place.
        /// </summary>
        public void UpdateEntry(Entry oldEntry, Entry newEntry)
        {
            int index = oldEntry == null ? -1 : IndexOf(oldEntry, false);
            if (index >= 0 && newEntry != null)
                m_list[index] = newEntry;
            else if (index >= 0)
                m_list.RemoveAt(index);
            else if (newEntry != null)
                m_list.Add(newEntry);
        }
    }
}

using System.Collections.Generic;
using System.ComponentModel;

namespace DalleTia.JxCDictionaryBrowser
{
    /// <summary>
    /// 可並べ替え Binding List
    /// </summary>
    public class SortableBindingList_CxJEntryWord : BindingList<CxJEntryWord>
    {
        JxCDBForm m_formMDB;
        /// <summary>
        /// Sortable class
        /// </summary>
        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        /// <summary>
        /// BindingList を入れて初期化する
        /// </summary>
        /// <param name="list">初期化に使う BindingList</param>
        public SortableBindingList_CxJEntryWord(JxCDBForm formMDB, SortableBindingList_CxJEntryWord list) : base(list) 
        {
            m_formMDB = formMDB;
        }

        /// <summary>
        /// 初期化する
        /// </summary>
        public SortableBindingList_CxJEntryWord(JxCDBForm formMDB) 
        {
            m_formMDB = formMDB;
        }

        /// <summary>
        /// Sortable apply function
        /// </summary>
        /// <param name="PropertyDescriptor"></param>
        /// <param name="direction"></param>
        protected override void ApplySortCore(PropertyDescriptor PropertyDescriptor, ListSortDirection direction)
        {
            // Items is only re-ordered in place when it is a List; otherwise the order is left
            // unchanged, but the Reset event is still raised.
            var items = this.Items as List<CxJEntryWord>;

            if (items != null)
            {
                // The comparer holds a copy of the list, so IndexOf sees the order from before the
                // sort while Sort runs, and that gives the tie-break.
                CxJEntryWordComparer comparer = new CxJEntryWordComparer(m_formMDB, direction, new List<CxJEntryWord>(items));

                items.Sort(comparer);
            }
            // Reset with index -1 tells bound controls to reread the whole list, because every
            // position may have moved.
            this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// Sort with direction.
        /// </summary>
        /// <param name="direction">ascending order or descending order</param>
        public void Sort(ListSortDirection direction)
        {
            // The property descriptor is ignored, so the order is the same whichever column asked
            // for the sort.
            this.ApplySortCore(null, direction);
        }

        /// <summary>
        /// Sortable comparer class
        /// </summary>
        public class CxJEntryWordComparer : IComparer<CxJEntryWord>
        {
            JxCDBForm m_formMDB;
            int m_dir;
            List<CxJEntryWord> m_list;
            /// <summary>
            /// Construcotr
            /// Set direction and compare horizontal item.
            /// </summary>
            /// <param name="direction">ascending order or descending order</param>
            public CxJEntryWordComparer(JxCDBForm formMDB, ListSortDirection direction, List<CxJEntryWord> list)
            {
                m_formMDB = formMDB;
                // The sign is multiplied into the final result, so descending also reverses the
                // tie-break order.
                m_dir = (direction == ListSortDirection.Ascending) ? 1 : -1;
                m_list = list;              
            }

            /// <summary>
            /// Two PosOfSentence compare 
            /// </summary>
            /// <param name="x">first compared PosOfSentence</param>
            /// <param name="y">second compared PosOfSentence</param>
            /// <returns>comaper result</returns>
            public int Compare(CxJEntryWord x, CxJEntryWord y)
            {
                int result = 0;
                int posIdxX = -1;
                int posIdxY = -1;

                // 品詞による並び順（x が先の場合は、負数）
                if (m_formMDB != null)
                {
                    // Position in CxJPosList sets the rank, so a part of speech earlier in the
                    // list sorts first; -1 means it was not found.
                    posIdxX = GetPosIndex(x.Pos);
                    posIdxY = GetPosIndex(y.Pos);

                    if (posIdxX < posIdxY)
                    {
                        result = -1;
                    }
                    else if (posIdxX > posIdxY)
                    {
                        result = 1;
                    }
                    else
                    {
                        result = 0;
                    }
                }

                // 「品詞リストレスポンス」を解釈できなかった場合は文字列の大小でソート
                if (posIdxX < 0 && posIdxY < 0)
                {
                    // If both words have an unknown part of speech, an ordinal-free culture string
                    // compare replaces the rank; an unknown one (-1) sorts before every known one.
                    // A null Pos sorts before any string.
                    result = string.Compare(x.Pos, y.Pos);
                }

                // 品詞が同じになったものは、元のリストの順番から比較
                if (result == 0)
                {
                    // Equal keys fall back to the original positions, which makes the sort stable
                    // even though List.Sort is not. IndexOf is linear, so each tie costs O(n).
                    if (m_list.IndexOf(x) > m_list.IndexOf(y))
                    {
                        result = 1;
                    }
                    else if (m_list.IndexOf(x) < m_list.IndexOf(y))
                    {
                        result = -1;
                    }
                    else
                    {
                        result = 0;
                    }
                }

                return result * m_dir;
            }

            /// <summary>
            /// 「品詞リストレスポンス」にあわせた品詞順に基づいて、指定した品詞がどの順番であるか（0始まり）
            /// </summary>
            /// <param name="pos"></param>
            /// <returns></returns>
            int GetPosIndex(string pos)
            {
                // A linear scan whose first match wins, so a duplicate entry in CxJPosList takes
                // the lower index.
                for (int i = 0; i < m_formMDB.CxJPosList.Length; i ++)
                {
                    if (m_formMDB.CxJPosList[i] == pos)
                    {
                        return i;
                    }
                }

                return -1;
            }
        }
    }
}

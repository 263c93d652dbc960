namespace DalleTia.JxCDictionaryBrowser
{
    /// <summary>
    /// 見出し語
    /// </summary>
    public class CxJEntryWord
    {
        /// <summary>
        /// 品詞
        /// </summary>
        protected string m_pos;
        /// <summary>
        /// 表示用品詞
        /// </summary>
        protected string m_uiPos;
        /// <summary>
        /// 左ペインで表示する訳語
        /// 「｛...＋1｝」「【S＋1】」や［　］は取り除いた文字列
        /// </summary>
        protected string m_target;

        /// <summary>
        /// 加工前の品詞
        /// </summary>
        public string Pos
        {
            // Pos is the raw key that the sort matches against the form's part-of-speech list,
            // while UiPos is only for display.
            get { return m_pos; }
            set { m_pos = value; }
        }


        /// <summary>
        /// 表示用品詞
        /// </summary>
        public string UiPos
        {
            get { return m_uiPos; }
            set { m_uiPos = value; }
        }


        /// <summary>
        /// 左ペインで表示する訳語
        /// 「｛...＋1｝」「【S＋1】」や［　］は取り除いた文字列
        /// </summary>
        public string Target
        {
            get { return m_target; }
            set { m_target = value; }
        }

        /// <summary>
        /// 表示用見出し語
        /// </summary>
        public string UiEntryWord
        {
            get 
            {
                // A null UiPos or Target gives an empty string here, because string concatenation
                // treats null as empty; for example, UiPos "名" and Target "x" give "名：x".
                return UiPos + "：" + Target;
            }
        }


        /// <summary>
        /// 見出し語の格納
        /// </summary>
        /// <param name="pos">品詞 (EOWDBMX のフィールド）</param>
        /// <param name="uiPos">表示用品詞 (EOWDBMX のフィールド）</param>
        /// <param name="target">訳語 (EOWDBMX のフィールド）</param>
        public CxJEntryWord(string pos, string uiPos, string target)
        {
            // The values are stored exactly as given, with no check for null or empty.
            Pos = pos;
            UiPos = uiPos;
            Target = target;
        }
    }
}

/*
 * Stores translation-memory phrase pairs in the SQLite table t_phrase and looks them up for
 * translation. Each row holds Japanese text, a Korean or Chinese counterpart, and a part-of-speech
 * signature of the Japanese side. Japanese sentences are tokenized through the native MeCab
 * library (makePos). AddTMA and EditTMA reduce the tokens to a digit code plus a semicolon-joined
 * word list, and GetMatchTMA rebuilds the same pair for a query to score near matches when no
 * exact match exists. InitializeTMA must run first, because every database method builds its own
 * connection from the stored databasePath and closes it before returning. COM clients see only the
 * IMultiTMASearch2 members.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using System.Runtime.InteropServices;

namespace TMAClass
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM reaches this class only
    /// through IMultiTMASearch2 under this CLSID and ProgId.
    /// </summary>
    [GuidAttribute("B86F7D1D-FF20-4221-B0FA-0C6D85D8D871")]
    [ProgId("K20MultiTMASearch.Application")]
    [ClassInterface(ClassInterfaceType.None)]
    public class accessTMA : IMultiTMASearch2
    {
        /// <summary>
        /// SQLite file path recorded by InitializeTMA; it is null until then, and each query method
        /// appends it to its connection string.
        /// </summary>
        string databasePath;

        /// <summary>
        /// Creates a MeCab tagger from an argument string; makePos passes an empty one.
        /// </summary>
        [DllImport("libmecab.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr mecab_new2(string arg);

        /// <summary>
        /// Parses a sentence and returns a pointer to the tagger's text output: one token per line
        /// as surface form, tab, then comma-separated features, closed by an EOS line.
        /// </summary>
        [DllImport("libmecab.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr mecab_sparse_tostr(IntPtr m, string str);

        /// <summary>
        /// Frees the tagger; any output pointer taken from it must already have been copied.
        /// </summary>
        [DllImport("libmecab.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern void mecab_destroy(IntPtr m);

        /// <summary>
        /// The explicit members forward to the public methods, so COM and .NET callers share one
        /// implementation; TerminateTMA's int result is dropped because the interface declares
        /// void.
        /// </summary>
        int IMultiTMASearch2.InitializeTMA(string bsrcTMAPath)
        {
            return this.InitializeTMA(bsrcTMAPath);
        }

        void IMultiTMASearch2.TerminateTMA()
        {
            this.TerminateTMA();
        }

        int IMultiTMASearch2.GetMatchTMA(string bstrLanguagePair, string bstrSourceText, string bstrTargetText, ref string bstrResultOne)
        {
            return (this.GetMatchTMA(bstrLanguagePair, bstrSourceText, bstrTargetText, ref bstrResultOne));
        }

        /// <summary>
        /// Only records the path and always returns 1; no file is opened or checked here.
        /// </summary>
        public int InitializeTMA(string strSQLDatabase)
        {
            databasePath = strSQLDatabase;
            return 1;
        }

        /// <summary>
        /// Holds nothing to release, since connections are opened and closed within each call;
        /// always returns 1.
        /// </summary>
        public int TerminateTMA()
        {
            return 1;
        }

        //사전에 문장 추가
        public int AddTMA(string strLangPair, string strOrigin, string strTrans)
        {
            // Returns 0 when the pair is inserted and -1 when the source text already exists in
            // its language column, in which case nothing is written. The Japanese side is always
            // the one analyzed and stored in Phrase_Ja, whichever direction the pair names.
            int result = 0;
            string text = "";   //일본어 문장을 대상으로 품사를 추출한 결과를 저장할 변수
            string Lang = "";
            string JaText = "";
            string ForText = "";
            // Lang picks the source column for the duplicate check: Ja for Japanese-source pairs,
            // Ko or Ch for the reverse ones.
            if (strLangPair == "Japanese to Korean" || strLangPair == "Japanese to ChineseS" || strLangPair == "Japanese to ChineseT")
            {
                text = makePos(strOrigin);
                Lang = "Ja";
                JaText = strOrigin;
                ForText = strTrans;
            }
            else if (strLangPair == "Korean to Japanese" || strLangPair == "ChineseS to Japanese" || strLangPair == "ChineseT to Japanese")
            {
                text = makePos(strTrans);
                JaText = strTrans;
                ForText = strOrigin;
                if (strLangPair == "Korean to Japanese")
                {
                    Lang = "Ko";
                }
                else
                {
                    Lang = "Ch";
                }
            }

            //언어팩 DB에서 정보 가져오기.
            string connectionString = "Version=3;New=False;Compress=True;Data Source=" + databasePath;
            using SQLiteConnection connection = new SQLiteConnection(connectionString);
            using SQLiteCommand command = connection.CreateCommand();
            connection.Open();

            //테이블 채워진 상태인지 확인
            int cc = 0;
            // The inner LIMIT 1 caps the count at 0 or 1, so this tells whether t_phrase has any
            // row without counting the whole table.
            command.CommandText = "SELECT COUNT(*) FROM (SELECT * FROM t_phrase LIMIT 1) AS t_phrase_zero";
            using (SQLiteDataReader reader = command.ExecuteReader()) {
                while (reader.Read()) {
                    if (reader[0].ToString() != "0") {
                        cc = 1;
                    }
                }
            }
            command.ExecuteNonQuery();

            int Max = 0;

            // An empty table skips both the duplicate check and the highest-code lookup, and
            // numbering starts at 10000001.
            if (cc > 0)
            {
                //중복확인
                command.CommandText = "SELECT COUNT(*) FROM t_phrase WHERE Phrase_" + Lang + " = @txt";
                // strOrigin is compared with the source-language column, e.g. Phrase_Ja for
                // "Japanese to Korean" and Phrase_Ko for "Korean to Japanese".
                command.Parameters.Add("@txt", DbType.String).Value = strOrigin;
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (reader[0].ToString() != "0")
                        {
                            result = -1;
                        }
                    }
                }

                //마지막 코드 찾기
                command.CommandText = "SELECT Phrase_Code FROM t_phrase ORDER BY Phrase_Code DESC LIMIT 1";
                // The new code is one above the highest stored code, e.g. 10000042 leads to
                // 10000043.
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Max = Int32.Parse(reader[0].ToString()) + 1;
                    }
                }
                command.ExecuteNonQuery();
            }
            else
            {
                Max = 10000001;
            }

            

            if (result != -1)
            {
                string Code = "";
                string Word = "";
                // Removing "\nEOS\n" drops MeCab's end marker, leaving one "surface\tfeatures"
                // line per token.
                string[] Pos = text.Replace("\nEOS\n", "").Split('\n');
                string[] s1;
                string[] s2;
                String s3;
                foreach (string s in Pos)
                {
                    s1 = s.Split('\t');
                    if (s1.Length < 2)
                    {
                        continue;   // the end marker alone, as for an empty sentence
                    }
                    s2 = s1[1].Split(',');
                    // Only nouns (名詞), verbs (動詞), adjectives (形容詞) and interjections (感動詞)
                    // contribute; every other token is skipped, so the signature holds content
                    // words only.
                    if (s2.Contains("名詞") || s2.Contains("動詞") || s2.Contains("形容詞") || s2.Contains("感動詞"))
                    {
                        // A noun of subcategory 数 (number) gets code 4, and its word is tagged
                        // with #, which GetMatchTMA treats as equal to any other number.
                        if (s2[0] == "名詞" && s2[1] == "数") {
                            Code += "4";
                            Word += s2[6] + "#;";
                        } else {
                            // 感動詞 is replaced before 動詞 because it contains 動詞; the reverse order
                            // would leave "感2" in the code. The word is the seventh feature field,
                            // s2[6]. Example: noun, number, verb gives code "142" and Word
                            // "a;5#;b;".
                            Code += s2[0].Replace("感動詞", "5").Replace("名詞", "1").Replace("動詞", "2").Replace("形容詞", "3");
                            Word += s2[6] + ";";
                        }
                    }
                }
                // A sentence with no content word is stored as code "0" and word "0", so neither
                // column is left empty.
                if (Code.Length == 0)
                {
                    Code = "0";
                    Word = "0;";
                }

                s3 = "";
                // s3 names the foreign-language column regardless of direction: Ko for Korean
                // pairs, Ch for both Chinese variants.
                if (strLangPair == "Japanese to Korean" || strLangPair == "Korean to Japanese")
                {
                    s3 = "Ko";
                }
                else if (strLangPair == "Japanese to ChineseS" || strLangPair == "Japanese to ChineseT" || strLangPair == "ChineseS to Japanese" || strLangPair == "ChineseT to Japanese")
                {
                    s3 = "Ch";
                }

                command.CommandText = "INSERT INTO t_phrase (Phrase_Code, Phrase_Ja, Phrase_Pos, Phrase_ToWords, Phrase_" + s3 + ") VALUES (@code, @ja, @pos, @word, @fo)";
                command.Parameters.Add("@code", DbType.String).Value = Max;
                command.Parameters.Add("@ja", DbType.String).Value = JaText;
                command.Parameters.Add("@pos", DbType.String).Value = Code;
                // Drops the trailing semicolon, e.g. "a;5#;b;" is stored as "a;5#;b". Word is
                // never empty here because of the fallback above.
                command.Parameters.Add("@word", DbType.String).Value = Word.Substring(0, Word.Length - 1);
                command.Parameters.Add("@fo", DbType.String).Value = ForText;
                command.ExecuteNonQuery();
            }
            connection.Close();
            return result;
        }

        //사전에 문장 삭제
        public int DeleteTMA(string strLangPair, string strOrigin, string strTrans)
        {
            // Removes every row whose Japanese and foreign columns both equal the given texts; it
            // returns 0 whether or not any row was deleted.
            int result = 0;
            string text = "";
            string text2 = "";
            string Lang = "";

            //언어팩 확인
            if (strLangPair.Contains("Korean"))
            {
                // The foreign column is chosen by substring, so both ChineseS and ChineseT map to
                // Ch.
                Lang = "Ko";
            }
            else if (strLangPair.Contains("Chinese"))
            {
                Lang = "Ch";
            }

            // The Japanese text always goes to @ja and the other language to @fo, whichever side
            // of the pair it came from.
            if (strLangPair == "Japanese to Korean" || strLangPair == "Japanese to ChineseS" || strLangPair == "Japanese to ChineseT")
            {
                text = strOrigin;
                text2 = strTrans;
            }
            else if (strLangPair == "Korean to Japanese" || strLangPair == "ChineseS to Japanese" || strLangPair == "ChineseT to Japanese")
            {
                text = strTrans;
                text2 = strOrigin;
            }

            string connectionString = "Version=3;New=False;Compress=True;Data Source=" + databasePath;
            using SQLiteConnection connection = new SQLiteConnection(connectionString);
            using SQLiteCommand command = connection.CreateCommand();
            connection.Open();

            command.CommandText = "DELETE FROM t_Phrase WHERE Phrase_Ja = @ja AND Phrase_" + Lang + " = @fo";
            command.Parameters.Add("@ja", DbType.String).Value = text;
            command.Parameters.Add("@fo", DbType.String).Value = text2;
            command.ExecuteNonQuery();
            connection.Close();
            return result;

        }

        //사전에 문장 수정
        public int EditTMA(string strLangPair, string strOrigin, string strTrans, string UpstrOrigin, string UpstrTrans)
        {
            // Finds rows by the old Japanese and foreign texts and rewrites them with the updated
            // ones. Phrase_Pos and Phrase_ToWords are recomputed from the new Japanese side, so
            // later near-match searches see the edited words. Phrase_Code is left as it was, and 0
            // is returned even when no row matched.
            int result = 0;
            string text = "";
            string text2 = "";
            string text3 = "";
            string Up1 = "";
            string Up2 = "";
            if (strLangPair == "Japanese to Korean" || strLangPair == "Japanese to ChineseS" || strLangPair == "Japanese to ChineseT")
            {
                // Only the updated Japanese text is analyzed; text2 and text3 keep the old values
                // for the WHERE clause.
                text = makePos(UpstrOrigin);
                text2 = strOrigin;
                Up1 = UpstrOrigin;
                text3 = strTrans;
                Up2 = UpstrTrans;
            }
            else if (strLangPair == "Korean to Japanese" || strLangPair == "ChineseS to Japanese" || strLangPair == "ChineseT to Japanese")
            {
                text = makePos(UpstrTrans);
                text2 = strTrans;
                Up1 = UpstrTrans;
                text3 = strOrigin;
                Up2 = UpstrOrigin;
            }

            //언어팩 DB에서 정보 가져오기.
            string connectionString = "Version=3;New=False;Compress=True;Data Source=" + databasePath;
            using SQLiteConnection connection = new SQLiteConnection(connectionString);
            using SQLiteCommand command = connection.CreateCommand();
            connection.Open();

            //사전에 저장할 POS
            string code = "";
            string word = "";
            // Same tokenization as AddTMA, so an edited row gets the same code and word format as
            // an inserted one.
            string[] Pos = text.Replace("\nEOS\n", "").Split('\n');
            string[] s1;
            string[] s2;
            foreach (string s in Pos)
            {
                s1 = s.Split('\t');
                if (s1.Length < 2)
                {
                    continue;   // the end marker alone, as for an empty sentence
                }
                s2 = s1[1].Split(',');
                if (s2.Contains("名詞") || s2.Contains("動詞") || s2.Contains("形容詞") || s2.Contains("感動詞"))
                {
                    if (s2[0] == "名詞" && s2[1] == "数") {
                        code += "4";
                        word += s2[6] + "#;";
                    } else {
                        code += s2[0].Replace("感動詞", "5").Replace("名詞", "1").Replace("動詞", "2").Replace("形容詞", "3");
                        word += s2[6] + ";";
                    }
                }
            }
            // Same fallback as AddTMA for a sentence without content words.
            if (code.Length == 0)
            {
                code = "0";
                word = "0;";
            }

            string Lang;
            Lang = "";
            if (strLangPair == "Japanese to Korean" || strLangPair == "Korean to Japanese")
            {
                Lang = "Ko";
            }
            else if (strLangPair == "Japanese to ChineseS" || strLangPair == "Japanese to ChineseT" || strLangPair == "ChineseS to Japanese" || strLangPair == "ChineseT to Japanese")
            {
                Lang = "Ch";
            }
            // SET and WHERE use the same foreign column, so an edit cannot move a pair between
            // Korean and Chinese.
            command.CommandText = "UPDATE t_Phrase SET Phrase_Ja = @Upja, Phrase_Pos = @pos, Phrase_ToWords = @word, Phrase_" + Lang + " = @Upfo WHERE Phrase_Ja = @ja AND Phrase_" + Lang + " = @fo";
            command.Parameters.Add("@Upja", DbType.String).Value = Up1;
            command.Parameters.Add("@pos", DbType.String).Value = code;
            command.Parameters.Add("@word", DbType.String).Value = word.Substring(0, word.Length - 1);
            command.Parameters.Add("@Upfo", DbType.String).Value = Up2;
            command.Parameters.Add("@ja", DbType.String).Value = text2;
            command.Parameters.Add("@fo", DbType.String).Value = text3;
            command.ExecuteNonQuery();
            connection.Close();
            return result;

        }

        //입력한 문장이 사전에 존재하는지 확인
        public int GetMatchTMA(string strLangPair, string strOrigin, string strTrans, ref string strResultText)
        {
            // Returns 100 for an exact match, 90, 80, 70 or 60 for near matches on the Japanese
            // content words, and -1 when nothing qualifies. strResultText is written only on a
            // match. Para is the source-language column and Lang the target one.
            int result = -1;
            string ja = "";
            string Para = "";
            string Lang = "";
            if (strLangPair == "Japanese to Korean" || strLangPair == "Japanese to ChineseS" || strLangPair == "Japanese to ChineseT")
            {
                ja = strOrigin;
                Para = "Ja";
                if (strLangPair == "Japanese to Korean")
                {
                    Lang = "Ko";
                }
                else
                {
                    Lang = "Ch";
                }
            }
            else if (strLangPair == "Korean to Japanese" || strLangPair == "ChineseS to Japanese" || strLangPair == "ChineseT to Japanese")
            {
                ja = strTrans;
                Lang = "Ja";
                if (strLangPair == "Korean to Japanese")
                {
                    Para = "Ko";
                }
                else
                {
                    Para = "Ch";
                }
            }

            //언어팩 확인
            string ForP = "";
            // ForP is the foreign column read in the near-match query; it is needed because Lang
            // becomes Ja for pairs translated into Japanese.
            if (strLangPair == "Japanese to Korean" || strLangPair == "Korean to Japanese")
            {
                ForP = "Ko";
            }
            else if (strLangPair == "Japanese to ChineseS" || strLangPair == "Japanese to ChineseT" || strLangPair == "ChineseS to Japanese" || strLangPair == "ChineseT to Japanese")
            {
                ForP = "Ch";
            }

            string connectionString = "Version=3;New=False;Compress=True;Data Source=" + databasePath;
            using SQLiteConnection connection = new SQLiteConnection(connectionString);
            using SQLiteCommand command = connection.CreateCommand();
            connection.Open();

            command.CommandText = "SELECT Phrase_" + Lang + " FROM t_Phrase WHERE Phrase_" + Para + " = @org1 OR Phrase_" + Para + " = @org2";
            // The source is tried both with the marks 、。？！ removed and as given, so either form
            // matches a stored phrase exactly.
            command.Parameters.Add("@org1", DbType.String).Value = strOrigin.Replace("、", "").Replace("。", "").Replace("？", "").Replace("！", "");
            command.Parameters.Add("@org2", DbType.String).Value = strOrigin;
            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Empty target cells are not counted as a hit; if several rows match, the last
                    // non-empty one read is kept.
                    if (reader[0].ToString().Length > 0)
                    {
                        result = 100;
                        strResultText = reader[0].ToString();
                    }
                }
            }

            if (result != 100)
            {
                // Near matching always analyzes the Japanese side, ja, which is strTrans for pairs
                // translated into Japanese.
                string text = makePos(ja);  // mecab으로 품사분석 한 결과.

                //전달받은 input +  DB 조회해서 받은 output 에 대한 형태소 조립값
                string code = "";
                string word = "";
                string[] Pos = text.Replace("\nEOS\n", "").Split('\n');
                string[] s1;
                string[] s2;
                foreach (string s in Pos)
                {
                    s1 = s.Split('\t');
                    if (s1.Length < 2)
                    {
                        continue;   // the end marker alone, as for an empty sentence
                    }
                    s2 = s1[1].Split(',');
                    if (s2.Contains("名詞") || s2.Contains("動詞") || s2.Contains("形容詞") || s2.Contains("感動詞"))
                    {
                        if (s2[0] == "名詞" && s2[1] == "数") {
                            code += "4";
                            word += s2[6] + "#;";
                        } else {
                            code += s2[0].Replace("感動詞", "5").Replace("名詞", "1").Replace("動詞", "2").Replace("形容詞", "3");
                            word += s2[6] + ";";
                        }
                    }
                }
                // With no content word, code stays empty and no near match is tried, so -1 is
                // returned; stored rows use "0" for that case instead.
                if (code.Length > 0)
                {
                    // main holds one word per digit of code.
                    string[] main = word.Substring(0, word.Length - 1).Split(';');

                    //DB에서 정보를 가져온다.
                    //sql 요청 : code 와 같은 형태소 배열을 가진 목록을 가져와서 단어별로 비교
                    command.CommandText = "SELECT Phrase_Ja, Phrase_ToWords, Phrase_" + ForP + " FROM t_Phrase WHERE Phrase_Pos = @pos";
                    // Only rows with the identical signature are candidates, e.g. "142" is never
                    // compared with "1412". AddTMA and EditTMA store one word per code digit, so
                    // main2 has as many entries as main, which keeps main2[i] in range.
                    command.Parameters.Add("@pos", DbType.String).Value = code;
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            int numdata = 0;

                            string[] main2 = reader[1].ToString().Split(';');
                            // Words are compared position by position; two number tokens, both
                            // tagged #, count as equal whatever their values.
                            for (int i = 0; i < main.Length; i++)
                            {
                                if (main[i] == main2[i])
                                {
                                    numdata++;
                                }
                                else if (main[i].Contains("#") && main2[i].Contains("#"))
                                {
                                    numdata++;
                                }
                            }
                            // Every position equal gives 90 even though the full texts differ,
                            // e.g. in words left out of the signature.
                            if (main.Length - numdata == 0)
                            {
                                result = 90;
                                // Japanese-source pairs return the foreign column reader[2],
                                // reverse pairs return Phrase_Ja from reader[0]. Each break leaves
                                // the reader loop at the first qualifying row, so row order
                                // decides among candidates.
                                if (strLangPair == "Japanese to Korean" || strLangPair == "Japanese to ChineseS" || strLangPair == "Japanese to ChineseT")
                                {
                                    strResultText = reader[2].ToString();
                                    break;
                                }
                                else
                                {
                                    strResultText = reader[0].ToString();
                                    break;
                                }
                            }
                            else if (numdata > (main.Length - numdata))
                            {
                                // numdata must equal a rounded threshold exactly. For 10 words, 9
                                // gives 80, 8 gives 70 and 7 gives 60. For 5 words, 4.5 rounds to
                                // 5, so 4 matches hit the 4.0 mark and give 70; 3 matches fit no
                                // threshold and the row is passed over.
                                double point = main.Length * 0.9;
                                double point2 = main.Length * 0.8;
                                double point3 = main.Length * 0.7;
                                if (numdata == Math.Round(point, MidpointRounding.AwayFromZero))
                                {
                                    result = 80;
                                    if (strLangPair == "Japanese to Korean" || strLangPair == "Japanese to ChineseS" || strLangPair == "Japanese to ChineseT")
                                    {
                                        strResultText = reader[2].ToString();
                                        break;
                                    }
                                    else
                                    {
                                        strResultText = reader[0].ToString();
                                        break;
                                    }
                                }
                                else if (numdata == Math.Round(point2, MidpointRounding.AwayFromZero))
                                {
                                    result = 70;
                                    if (strLangPair == "Japanese to Korean" || strLangPair == "Japanese to ChineseS" || strLangPair == "Japanese to ChineseT")
                                    {
                                        strResultText = reader[2].ToString();
                                        break;
                                    }
                                    else
                                    {
                                        strResultText = reader[0].ToString();
                                        break;
                                    }
                                }
                                else if (numdata == Math.Round(point3, MidpointRounding.AwayFromZero))
                                {
                                    result = 60;
                                    if (strLangPair == "Japanese to Korean" || strLangPair == "Japanese to ChineseS" || strLangPair == "Japanese to ChineseT")
                                    {
                                        strResultText = reader[2].ToString();
                                        break;
                                    }
                                    else
                                    {
                                        strResultText = reader[0].ToString();
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    command.ExecuteNonQuery();
                }
            }
            connection.Close();
            return result;
        }

        //사전에 존재하는 문장 표시
        public int SearchTMA(string strLangPair, string strOrigin, ref System.Collections.Generic.List<string> listResultText)
        {
            
            // Appends to the caller's list every source-column value containing strOrigin. The
            // list is not cleared first, and 0 is always returned.
            int result = 0;
            string Para = "";
            if (strLangPair == "Japanese to Korean" || strLangPair == "Japanese to ChineseS" || strLangPair == "Japanese to ChineseT")
            {
                Para = "Ja";
            }
            else if (strLangPair == "Korean to Japanese" || strLangPair == "ChineseS to Japanese" || strLangPair == "ChineseT to Japanese")
            {
                if (strLangPair == "Korean to Japanese")
                {
                    Para = "Ko";
                }
                else
                {
                    Para = "Ch";
                }
            }

            string connectionString = "Version=3;New=False;Compress=True;Data Source=" + databasePath;
            using SQLiteConnection connection = new SQLiteConnection(connectionString);
            using SQLiteCommand command = connection.CreateCommand();
            connection.Open();

            command.CommandText = "SELECT Phrase_" + Para + " FROM t_Phrase WHERE Phrase_" + Para + " LIKE @origin1";
            // Wrapping in % makes LIKE a substring search; any % or _ inside strOrigin also acts
            // as a wildcard.
            command.Parameters.Add("@origin1", DbType.String).Value = "%" + strOrigin + "%";
            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    listResultText.Add(reader[0].ToString());
                }
            }
            command.ExecuteNonQuery();
            connection.Close();
            return result;
        }

        //번역 요청한 문장에 대한 정보
        public int GetTranslationText(string strLangPair, string strSource, ref string strTranslationText)
        {
            // Looks up the exact translation of strSource. If several rows match, the last one
            // read is kept; if none does, strTranslationText is left unchanged. Returns 0
            // regardless.
            int result = 0;
            string Para = "";
            string Lang = "";
            if (strLangPair == "Japanese to Korean" || strLangPair == "Japanese to ChineseS" || strLangPair == "Japanese to ChineseT")
            {
                Para = "Ja";
                if (strLangPair == "Japanese to Korean")
                {
                    Lang = "Ko";
                }
                else
                {
                    Lang = "Ch";
                }
            }
            else if (strLangPair == "Korean to Japanese" || strLangPair == "ChineseS to Japanese" || strLangPair == "ChineseT to Japanese")
            {
                Lang = "Ja";
                if (strLangPair == "Korean to Japanese")
                {
                    Para = "Ko";
                }
                else
                {
                    Para = "Ch";
                }
            }

            string connectionString = "Version=3;New=False;Compress=True;Data Source=" + databasePath;
            using SQLiteConnection connection = new SQLiteConnection(connectionString);
            using SQLiteCommand command = connection.CreateCommand();
            connection.Open();

            command.CommandText = "SELECT Phrase_" + Lang + " FROM t_Phrase WHERE Phrase_" + Para + " = @value";
            command.Parameters.Add("@value", DbType.String).Value = strSource;
            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    strTranslationText = reader[0].ToString();
                }
            }
            command.ExecuteNonQuery();
            connection.Close();
            return result;
        }

        //형세소 분석 결과 출력
        public string makePos(string text)
        {
            // Returns MeCab's raw text for the sentence; a new tagger is created and destroyed on
            // every call.
            string result = null;

            IntPtr m = mecab_new2("");
            IntPtr res = mecab_sparse_tostr(m, text);
            // The output buffer belongs to the tagger, so it is copied into a managed string,
            // decoded with the ANSI code page, before mecab_destroy frees it.
            result = Marshal.PtrToStringAnsi(res);
            mecab_destroy(m);

            return result;
        }

    }

    /// <summary>
    /// The members reachable from COM; AddTMA, EditTMA, DeleteTMA, SearchTMA and GetTranslationText
    /// are callable only from .NET.
    /// </summary>
    [Guid("6A300AE8-B30B-4C8A-98C6-80376CB5A144")]
    public interface IMultiTMASearch2
    {
        int InitializeTMA(string bsrcTMAPath);
        void TerminateTMA();

        int GetMatchTMA(string bstrLanguagePair, string bstrSourceText, string bstrTargetText, ref string bstrResultOne);

    }


}

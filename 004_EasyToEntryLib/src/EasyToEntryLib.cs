/*
 * Parses a translation engine pair string such as "English to French" into source and target
 * language names, and pairs each with a display name from the project's string resources. The
 * constructor does all the work: it stores the five flags, splits the pair on the separator and
 * maps each side through ConvertLangToUILang. After construction, every value is read-only through
 * getters. The COM-visible EasyToEntryLib class has no members.
 */
using System;
using System.Runtime.InteropServices;

namespace EasyToEntryLib
{
	/// <summary>
	/// Summary description for EasyToEntry Functionalities.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	[ComVisible(true)]
	[Guid("A92F4DBA-3D86-42b9-B3A1-75A5614B0563")]
	public class EasyToEntryLib
	{
	}


    /// <summary>
    /// Pair information suitable for serialization using XMLSerializer
    /// </summary>
    public class PairDetailInfo
    {
        /// <summary>
        /// sPair must contain the separator with non-empty text on both sides. "English to French"
        /// splits into ["English", "French"], but "English to " leaves a single entry, so reading
        /// index 1 throws IndexOutOfRangeException. Pieces after the second are ignored, so "A to B
        /// to C" yields A and B.
        /// </summary>
        public PairDetailInfo(string sPair, bool bPluralText, bool bSourceGender, bool bSourcePattern, bool bTargetGender, bool bTargetPattern)
        {
            fEnginePair = sPair;
               
            fIsPluralText = bPluralText;
            fIsSourceGender = bSourceGender;
            fIsSourcePattern = bSourcePattern;
            fIsTargetGender = bTargetGender;
            fIsTargetPattern = bTargetPattern;
               
            string[] saStringArr;
            string[] sDivider = new string[] { fLangSeparator };
            saStringArr = fEnginePair.Split(sDivider, StringSplitOptions.RemoveEmptyEntries);

            // Display names go to the UI fields, while the raw split names are kept separately
            // below so that callers still have the original engine spelling.
            fSourceUI = ConvertLangToUILang(saStringArr[0]);
            fTargetUI = ConvertLangToUILang(saStringArr[1]);

            fSourceLanguage = saStringArr[0];
            fTargetLanguage = saStringArr[1];
        }

        /// <summary>
        /// The match is exact and case-sensitive. Any name not listed, including "english", is
        /// returned unchanged, so "Dutch" displays as "Dutch".
        /// </summary>
        private string ConvertLangToUILang(string sLang)
        {
            if (sLang == "English")
                return Properties.Resources.IDS_LANG_ENGLISH;
            else if (sLang == "Japanese")
                return Properties.Resources.IDS_LANG_JAPANESE;
            else if (sLang == "Chinese")
                return Properties.Resources.IDS_LANG_CHINESE;
            else if (sLang == "ChineseS")
                return Properties.Resources.IDS_LANG_CHINESES;
            else if (sLang == "ChineseT")
                return Properties.Resources.IDS_LANG_CHINESET;
            else if (sLang == "French")
                return Properties.Resources.IDS_LANG_FRENCH;
            else if (sLang == "German")
                return Properties.Resources.IDS_LANG_GERMAN;
            else if (sLang == "Italian")
                return Properties.Resources.IDS_LANG_ITALIAN;
            else if (sLang == "Korean")
                return Properties.Resources.IDS_LANG_KOREAN;
            else if (sLang == "Portuguese")
                return Properties.Resources.IDS_LANG_PORTUGUESE;
            else if (sLang == "Russian")
                return Properties.Resources.IDS_LANG_RUSSIAN;
            else if (sLang == "Spanish")
                return Properties.Resources.IDS_LANG_SPANISH;

            return sLang;
        }

        /// <summary>
        /// Returns the full pair string exactly as it was passed in, before splitting.
        /// </summary>
        public string EnginePair
        {
            get { return fEnginePair; }
        }

        public string SourceLanguage
        {
            get { return fSourceLanguage; }
        }

        public string TargetLanguage
        {
            get { return fTargetLanguage; }
        }

        public string SourceUI
        {
            get { return fSourceUI; }
        }

        public string TargetUI
        {
            get { return fTargetUI; }
        }

        public bool PluralText
        {
            get { return fIsPluralText; }
        }

        public bool SourceGender
        {
            get { return fIsSourceGender; }
        }

        public bool SourcePattern
        {
            get { return fIsSourcePattern; }
        }

        public bool TargetGender
        {
            get { return fIsTargetGender; }
        }

        public bool TargetPattern
        {
            get { return fIsTargetPattern; }
        }

        /// <summary>
        /// The spaces are part of the separator, so "English-to-French" or "Englishto French" is
        /// not split.
        /// </summary>
        const string fLangSeparator = " to ";
        string fEnginePair;
        string fSourceLanguage;
        string fTargetLanguage;
        string fSourceUI;
        string fTargetUI;
        bool fIsPluralText;
        bool fIsSourceGender;
        bool fIsSourcePattern;
        bool fIsTargetGender;
        bool fIsTargetPattern;
    }

}

/*
 * Splits a language-pair string such as "English to French" on " to " into source and target, and
 * keeps an optional middle language and a user-dictionary flag. The constructor does all the
 * parsing. The properties then rebuild the source-to-middle and middle-to-target legs, and a short
 * name, from those stored parts.
 */
using System;
using System.Collections.Generic;

namespace EasyToEntryLib
{
    public class EnginePairInfo
    {
        private const string fLangSeparator = " to ";
        #region member variable definitions
        // source language to target language
        private string sEnginePair;
        private string sSource;
        private string sMiddle;
        private string sTarget;
        private bool isCross;
        private bool isUDSupport;
        #endregion
        public EnginePairInfo(string sPair, string sMid, bool udSupport)
        {
            sEnginePair = sPair;
            sMiddle = sMid;
            // A non-empty middle language marks the pair as cross.
            isCross = (sMid.Length > 0);
            isUDSupport = udSupport;

            try
            {
                string[] sPairSeparator = new string[] { fLangSeparator };
                // Empty entries are dropped, so "A to B" gives ["A","B"]. A string without " to "
                // yields one entry, index 1 throws, and the catch sets every part to "Unknown" and
                // clears both flags.
                string[] sLanguages = sEnginePair.Split(sPairSeparator, StringSplitOptions.RemoveEmptyEntries);
                sSource = sLanguages[0];
                sTarget = sLanguages[1];
            }
            catch (System.Exception)
            { sSource = "Unknown"; sMiddle = "Unknown"; sTarget = "Unknown"; isCross = false; isUDSupport = false; }
        }

        public string EnginePair
        {
            get { return sEnginePair; }
        }

        public string ShortName
        {
            get 
            {
                // Takes each language's first character, so "English to French" gives "EtF".
                string sName = sSource.Substring(0, 1);
                sName += "to";
                sName += sTarget.Substring(0, 1);
                return sName; 
            }
        }

        public string FirstPair
        {   // source to middle
            get
            {
                string sPair = sSource;
                sPair += fLangSeparator;
                sPair += sMiddle;
                return sPair;
            }
        }

        public string SecondPair
        { // middle to target
            get
            {
                string sPair = sMiddle;
                sPair += fLangSeparator;
                sPair += sTarget;
                return sPair;
            }
        }
        public string Middle
        {   // middle language
            get { return sMiddle; }
        }
        public bool Cross
        {
            get { return isCross; }
            set { isCross = value; }
        }
        public bool UDSupport
        {   // User Dictionary Support
            get { return isUDSupport; }
            set { isUDSupport = value; }
        }
    }



}

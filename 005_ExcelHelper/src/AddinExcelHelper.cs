/*
 * Reads on-screen text at a screen point through UI Automation, finding the element under (x, y)
 * and asking its text pattern for the range at that point. The command picks whether that range
 * grows to a paragraph or a word, and an empty string comes back when nothing readable is found.
 */
using System;
using System.Windows.Automation;
using System.Windows.Automation.Text;

namespace ExcelHelper
{
    public class AddinExcelHelper
    {
        int count;
        public enum WATCHCOMMAND
        {
            TRANSLATE,
            LOOKUP
        }
        public AddinExcelHelper()
        {
        }
        /// <summary>
        /// Command is compared with WATCHCOMMAND cast to int, so 0 selects a paragraph and 1 a
        /// word; any other value keeps the range RangeFromPoint returned.
        /// </summary>
        public String GetTouchWord(int command, int x, int y)
        {
            count += 1;
            String touchWord = "";
            AutomationElement ae = AutomationElement.FromPoint(new System.Windows.Point(x, y));
            object pattern;
            // Elements with no text pattern skip straight to returning the empty string.
            if (ae != null && ae.TryGetCurrentPattern(TextPattern.Pattern, out pattern))
            {
                TextPattern textPattern = (TextPattern)pattern;
                TextPatternRange docTempRange = textPattern.RangeFromPoint(new System.Windows.Point(x, y));
                if (docTempRange != null)
                {
                    switch (command)
                    {
                        case (int)WATCHCOMMAND.TRANSLATE:
                            docTempRange.ExpandToEnclosingUnit(TextUnit.Paragraph);
                            break;
                        case (int)WATCHCOMMAND.LOOKUP:
                            docTempRange.ExpandToEnclosingUnit(TextUnit.Word);
                            break;
                    }
                    // Passing -1 to GetText sets no length limit.
                    touchWord = docTempRange.GetText(-1);
                }
            }
            return touchWord;
        }
    }
}

/*
 * Returns the text selected in an HTML document, looking into frames when the top document has no
 * text selection. GetSelectedText returns an empty string on null input or when any exception is
 * thrown. GetSelected first asks GetSelectedTextInDocument about the document itself, then
 * searches each frame's document depth-first and stops at the first one with a text selection.
 */
namespace Panel.DictionaryBrowserLight
{
	/// <summary>
	/// Summary description for DictionaryBrowserLightLib.
	/// </summary>
	public class DictionaryBrowserLightLib {
        public string GetSelectedText(mshtml.HTMLDocument pHTMLDoc) {
            string strText = "";
            if (pHTMLDoc != null) {
                try {
                    GetSelected(pHTMLDoc, out strText);
                }
                catch {
                }
            }
            return strText;
        }

        bool GetSelected(mshtml.HTMLDocument spDoc2, out string strText) {
			bool bResult = false;
			string s = "";

			if (spDoc2 != null) {
                bResult = GetSelectedTextInDocument(spDoc2, out s);
				if(!bResult) {
                    mshtml.FramesCollection spFrames = ((mshtml.DispHTMLDocument)spDoc2).frames;
					if (spFrames != null) { 
						// Each index is boxed into an object because item takes its argument by
						// reference.
						for (long i = 0; i < spFrames.length; i++) {
							object vIdx = i;
							mshtml.IHTMLWindow2 spFrameWindow2 = (mshtml.IHTMLWindow2)spFrames.item(ref vIdx);
							if (spFrameWindow2 != null)
							{
								mshtml.HTMLDocument spDocChild2 = null;
								try {
									spDocChild2 = (mshtml.HTMLDocument)spFrameWindow2.document;
								}
								catch {
									// A frame whose document cannot be read is skipped.
								}
								// A frame whose document could not be read passes null here, so
								// the call returns false and the loop continues.
								bResult = GetSelected(spDocChild2, out s);
								if (bResult) {
									break;
								}
							}
						}
					}
				}
			}
			strText = s;
			return (bResult);

		}

        bool GetSelectedTextInDocument(mshtml.HTMLDocument spDoc2, out string strText) {
			bool bResult = false;
			string s = "";

			if (spDoc2 != null) {
                mshtml.IHTMLSelectionObject spSelect = ((mshtml.DispHTMLDocument)spDoc2).selection;
				if (spSelect != null) {
					// Any other selection type leaves the result false, so the caller goes on to
					// search frames.
					if (spSelect.type == "Text") {
                        mshtml.IHTMLTxtRange spRange = (mshtml.IHTMLTxtRange)spSelect.createRange();
                        if (spRange != null) {
							s = spRange.text;
							// A text range counts as found even when its text is empty, which ends
							// the frame search.
							bResult = true;
						}
					}
				}
			}
			strText = s;
			return (bResult);
		}


	}
}

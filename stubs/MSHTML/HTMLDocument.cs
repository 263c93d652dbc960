// Stand-in for Internet Explorer's document model (mshtml), which cannot be had on this
// platform: a document holds its address, character set and HTML, the documents of its frames
// (FRAME or IFRAME elements, each with a name and an address) and the selected text, if any.
// Only the members that the suite's code calls are here.
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace mshtml
{
	public interface DispHTMLDocument
	{
		FramesCollection frames { get; }
		IHTMLSelectionObject selection { get; }
	}

	public class HTMLDocument : DispHTMLDocument
	{
		private readonly List<IHTMLFrameBase> fFrames = new List<IHTMLFrameBase>();

		public HTMLDocument(string url, string html)
		{
			URLUnencoded = url;
			Html = html;
			charset = "utf-8";
		}

		/// <summary>The whole markup of the page.</summary>
		public string Html { get; set; }

		/// <summary>The selected text; null when nothing is selected.</summary>
		public string SelectedText { get; set; }

		public string URLUnencoded { get; private set; }

		public string charset { get; set; }

		/// <summary>Adds a frame (or, with iframe, an inline frame) showing the document.</summary>
		public void AddFrame(string name, HTMLDocument document, bool iframe)
		{
			HTMLWindow window = new HTMLWindow(document);
			fFrames.Add(iframe ? (IHTMLFrameBase)new HTMLIFrameClass(name, window) : new HTMLFrameElementClass(name, window));
		}

		public FramesCollection frames
		{
			get
			{
				List<IHTMLWindow2> windows = new List<IHTMLWindow2>();
				foreach (IHTMLFrameBase frame in fFrames)
					windows.Add(frame.contentWindow);
				return new FramesCollection(windows);
			}
		}

		public IHTMLSelectionObject selection
		{
			get { return new HTMLSelection(SelectedText); }
		}

		public HTMLBody body
		{
			get { return new HTMLBody(this); }
		}

		public IHTMLElementCollection all
		{
			get { return new HTMLElementCollection(new List<object> { new HTMLRoot(this) }, fFrames); }
		}
	}

	public class FramesCollection
	{
		private readonly List<IHTMLWindow2> fWindows;

		internal FramesCollection(List<IHTMLWindow2> windows)
		{
			fWindows = windows;
		}

		public int length
		{
			get { return fWindows.Count; }
		}

		public object item(ref object index)
		{
			return fWindows[System.Convert.ToInt32(index)];
		}
	}

	public interface IHTMLWindow2
	{
		object document { get; }
		IHTMLLocation location { get; }
	}

	public interface IHTMLLocation
	{
		string href { get; }
	}

	class HTMLWindow : IHTMLWindow2, IHTMLLocation
	{
		private readonly HTMLDocument fDocument;

		public HTMLWindow(HTMLDocument document)
		{
			fDocument = document;
		}

		public object document { get { return fDocument; } }
		public IHTMLLocation location { get { return this; } }
		public string href { get { return fDocument.URLUnencoded; } }
	}

	public interface IHTMLSelectionObject
	{
		string type { get; }
		object createRange();
	}

	public interface IHTMLTxtRange
	{
		string text { get; }
	}

	class HTMLSelection : IHTMLSelectionObject, IHTMLTxtRange
	{
		private readonly string fText;

		public HTMLSelection(string text)
		{
			fText = text;
		}

		public string type { get { return fText == null ? "None" : "Text"; } }
		public object createRange() { return this; }
		public string text { get { return fText; } }
	}

	public interface IHTMLElement
	{
		string outerHTML { get; }
	}

	/// <summary>The HTML element: the whole page.</summary>
	class HTMLRoot : IHTMLElement
	{
		private readonly HTMLDocument fDocument;

		public HTMLRoot(HTMLDocument document)
		{
			fDocument = document;
		}

		public string outerHTML { get { return fDocument.Html; } }
	}

	/// <summary>The BODY element: setting its content rewrites the page's body.</summary>
	public class HTMLBody
	{
		private static readonly Regex kBody = new Regex(@"(<body[^>]*>)(.*)(</body>)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		private readonly HTMLDocument fDocument;

		internal HTMLBody(HTMLDocument document)
		{
			fDocument = document;
		}

		public string innerHTML
		{
			set
			{
				string html = fDocument.Html ?? "";
				fDocument.Html = kBody.IsMatch(html)
					? kBody.Replace(html, m => m.Groups[1].Value + value + m.Groups[3].Value, 1)
					: "<html><body>" + value + "</body></html>";
			}
		}
	}

	public interface IHTMLElementCollection : IEnumerable
	{
		int length { get; }
		object item(object name, object index);
		object tags(object tagName);
	}

	class HTMLElementCollection : IHTMLElementCollection
	{
		private readonly List<object> fElements;
		private readonly List<IHTMLFrameBase> fFrames;

		public HTMLElementCollection(List<object> elements, List<IHTMLFrameBase> frames)
		{
			fElements = elements;
			fFrames = frames;
		}

		public int length { get { return fElements.Count; } }

		public object item(object name, object index)
		{
			return fElements[System.Convert.ToInt32(name)];
		}

		/// <summary>The HTML element, or the FRAME or IFRAME elements.</summary>
		public object tags(object tagName)
		{
			string tag = ((string)tagName).ToUpperInvariant();
			List<object> found = new List<object>();
			if (tag == "HTML")
				found.Add(fElements[0]);
			foreach (IHTMLFrameBase frame in fFrames)
			{
				if ((tag == "FRAME" && frame is HTMLFrameElementClass) || (tag == "IFRAME" && frame is HTMLIFrameClass))
					found.Add(frame);
			}
			return new HTMLElementCollection(found, new List<IHTMLFrameBase>());
		}

		public IEnumerator GetEnumerator()
		{
			return fElements.GetEnumerator();
		}
	}

	public interface IHTMLFrameBase
	{
		string name { get; }
		IHTMLWindow2 contentWindow { get; }
	}

	/// <summary>A frame element: its name and the window it shows.</summary>
	public abstract class HTMLFrameBase : IHTMLFrameBase
	{
		internal HTMLFrameBase(string name, IHTMLWindow2 window)
		{
			this.name = name;
			contentWindow = window;
		}

		public string name { get; private set; }
		public IHTMLWindow2 contentWindow { get; private set; }
	}

	public class HTMLFrameElementClass : HTMLFrameBase
	{
		internal HTMLFrameElementClass(string name, IHTMLWindow2 window) : base(name, window)
		{
		}
	}

	public class HTMLIFrameClass : HTMLFrameBase
	{
		internal HTMLIFrameClass(string name, IHTMLWindow2 window) : base(name, window)
		{
		}
	}
}

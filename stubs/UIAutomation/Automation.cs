// Stand-in for UI Automation's client (System.Windows.Automation), which has no runtime under
// Mono. It answers from the Windows Forms text boxes of this process: the element under a screen
// point is the control there, a text box offers the text pattern, and a range is a span of the
// box's text that can grow to the enclosing word or paragraph.
using System.Drawing;
using System.Windows.Automation.Text;
using System.Windows.Forms;

namespace System.Windows.Automation
{
	public class AutomationPattern
	{
	}

	public class AutomationElement
	{
		private readonly Control fControl;

		AutomationElement(Control control)
		{
			fControl = control;
		}

		/// <summary>The deepest visible control of this process's open forms under the screen point, or null.</summary>
		public static AutomationElement FromPoint(Point point)
		{
			Drawing.Point screen = new Drawing.Point((int)point.X, (int)point.Y);
			foreach (Form form in Forms.Application.OpenForms)
			{
				if (!form.Visible || !form.Bounds.Contains(screen))
					continue;
				Control control = form;
				Control child;
				while ((child = control.GetChildAtPoint(control.PointToClient(screen), GetChildAtPointSkip.Invisible)) != null)
					control = child;
				return new AutomationElement(control);
			}
			return null;
		}

		public bool TryGetCurrentPattern(AutomationPattern pattern, out object patternObject)
		{
			TextBoxBase textBox = fControl as TextBoxBase;
			patternObject = pattern == TextPattern.Pattern && textBox != null ? new TextPattern(textBox) : null;
			return patternObject != null;
		}
	}

	public class TextPattern
	{
		public static readonly AutomationPattern Pattern = new AutomationPattern();

		private readonly TextBoxBase fTextBox;

		internal TextPattern(TextBoxBase textBox)
		{
			fTextBox = textBox;
		}

		/// <summary>An empty range at the character under the screen point.</summary>
		public TextPatternRange RangeFromPoint(Point point)
		{
			Drawing.Point client = fTextBox.PointToClient(new Drawing.Point((int)point.X, (int)point.Y));
			int index = fTextBox.GetCharIndexFromPosition(client);
			return new TextPatternRange(fTextBox.Text, index);
		}
	}
}

namespace System.Windows.Automation.Text
{
	public enum TextUnit
	{
		Word,
		Paragraph,
	}

	public class TextPatternRange
	{
		private readonly string fText;
		private int fStart;
		private int fEnd;

		internal TextPatternRange(string text, int index)
		{
			fText = text;
			fStart = fEnd = Math.Max(0, Math.Min(index, text.Length));
		}

		/// <summary>
		/// Grows the range to the word (a run of letters or digits) or the paragraph (the text
		/// between line breaks) around its start.
		/// </summary>
		public void ExpandToEnclosingUnit(TextUnit unit)
		{
			Func<char, bool> inside = c => c != '\r' && c != '\n';
			if (unit == TextUnit.Word)
				inside = char.IsLetterOrDigit;
			fStart = fEnd;
			while (fStart > 0 && inside(fText[fStart - 1]))
				fStart--;
			while (fEnd < fText.Length && inside(fText[fEnd]))
				fEnd++;
		}

		/// <summary>The range's text, at most maxLength characters (-1: all).</summary>
		public string GetText(int maxLength)
		{
			int length = fEnd - fStart;
			return fText.Substring(fStart, maxLength < 0 ? length : Math.Min(length, maxLength));
		}
	}
}

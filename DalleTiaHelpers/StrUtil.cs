using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace DalleTia.StringUtils
{
	/// <summary>
	/// String helpers shared by the suite's forms.
	/// </summary>
	public static class StrUtil
	{
		private const string kLangSeparator = " to ";
		private const string kEllipsis = "...";
		private const string kBadFileNameChars = "\\/:*?\"<>|";

		/// <summary>
		/// Splits a pair at " to ": "English to Japanese" gives {"English", "Japanese"}.
		/// </summary>
		public static string[] SplitLanguagePair(string pair)
		{
			return (pair ?? string.Empty).Split(new string[] { kLangSeparator }, StringSplitOptions.None);
		}

		/// <summary>
		/// Fits a text into a width in pixels when drawn in the font: a text that is too wide is
		/// cut and ends with "...".
		/// </summary>
		public static string MakeUIString(Control control, string text, Font font, int width)
		{
			if (string.IsNullOrEmpty(text))
				return text;
			using (Graphics g = control.CreateGraphics())
			{
				if (TextRenderer.MeasureText(g, text, font).Width <= width)
					return text;
				for (int length = text.Length - 1; length > 0; length--)
				{
					string cut = text.Substring(0, length) + kEllipsis;
					if (TextRenderer.MeasureText(g, cut, font).Width <= width)
						return cut;
				}
			}
			return kEllipsis;
		}

		/// <summary>
		/// Replaces each of the given characters in the box's text with the given string, keeping
		/// the caret where it was; a text with none of them is left alone.
		/// </summary>
		public static void FormatTextBoxString(TextBox textBox, char[] chars, string replacement)
		{
			string text = textBox.Text;
			if (text.IndexOfAny(chars) < 0)
				return;
			int start = textBox.SelectionStart;
			textBox.Text = Replace(text, chars, replacement);
			textBox.SelectionStart = Math.Max(0, Math.Min(start + (textBox.Text.Length - text.Length), textBox.Text.Length));
		}

		/// <summary>
		/// FormatTextBoxString for the text box of a tool strip combo box.
		/// </summary>
		public static void FormatToolStripComboBoxString(ToolStripComboBox comboBox, char[] chars, string replacement)
		{
			string text = comboBox.Text;
			if (text.IndexOfAny(chars) < 0)
				return;
			int start = comboBox.SelectionStart;
			comboBox.Text = Replace(text, chars, replacement);
			comboBox.SelectionStart = Math.Max(0, Math.Min(start + (comboBox.Text.Length - text.Length), comboBox.Text.Length));
		}

		static string Replace(string text, char[] chars, string replacement)
		{
			StringBuilder sb = new StringBuilder(text.Length);
			foreach (char c in text)
			{
				if (Array.IndexOf(chars, c) >= 0)
					sb.Append(replacement);
				else
					sb.Append(c);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Makes a valid file name: each character a file name can't hold (\ / : * ? " &lt; &gt; |
		/// and control characters) becomes the given one, or is dropped when it is '\0'.
		/// </summary>
		public static string CleaningFName(string name, char replacement)
		{
			StringBuilder sb = new StringBuilder(name.Length);
			foreach (char c in name)
			{
				if (c < ' ' || kBadFileNameChars.IndexOf(c) >= 0)
				{
					if (replacement != '\0')
						sb.Append(replacement);
				}
				else
				{
					sb.Append(c);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Turns half-width ASCII letters, digits and signs into full-width ones; other characters
		/// stay. Its caller hands it only names made of characters a file name can't hold.
		/// </summary>
		public static string HanToZen(string text)
		{
			StringBuilder sb = new StringBuilder(text.Length);
			foreach (char c in text)
			{
				if (c > ' ' && c < '\u007f')
					sb.Append((char)(c - 0x21 + 0xFF01));
				else
					sb.Append(c);
			}
			return sb.ToString();
		}
	}
}

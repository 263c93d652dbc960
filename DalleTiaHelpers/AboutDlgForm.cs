using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DalleTia.AboutDialog
{
	/// <summary>
	/// A plain about box: the product, the assembly's title, version and copyright. Every caller
	/// passes no image.
	/// </summary>
	public class AboutDlgForm : Form
	{
		public AboutDlgForm(string product, object image, Assembly assembly)
		{
			AssemblyName name = assembly.GetName();
			AssemblyTitleAttribute title = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute));
			AssemblyCopyrightAttribute copyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute));
			// Falls back to the assembly's simple name when the title attribute is missing or
			// empty.
			string titleText = title != null && title.Title.Length > 0 ? title.Title : name.Name;

			Text = "バージョン情報 - " + titleText;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 150);

			Label label = new Label();
			label.Name = "lbInfo";
			label.Location = new Point(12, 12);
			label.Size = new Size(ClientSize.Width - label.Left - 12, 90);
			label.Text = string.Join(Environment.NewLine, new string[]
			{
				product, titleText, "Version " + name.Version, copyright != null ? copyright.Copyright : string.Empty
			});
			Controls.Add(label);

			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Location = new Point(ClientSize.Width - 87, ClientSize.Height - 35);
			Controls.Add(ok);
			// OK is both accept and cancel button, so Enter and Escape both close the dialog with
			// DialogResult.OK.
			AcceptButton = ok;
			CancelButton = ok;
		}
	}
}

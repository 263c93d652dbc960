/*
 * A fixed dialog for one translation of an entry: a part of speech and the translated word. The
 * combo box shows the main form's UiCxJPosList, while the value it stands for is read from
 * CxJPosList at the same index, so the two lists must stay in the same order and length. OK and
 * Cancel close it through their DialogResult, and Pos and Target read the controls each time they
 * are asked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalleTia.JxCDictionaryBrowser
{
	/// <summary>
	/// 訳語入力ダイアログ: a part of speech from the main form's list and one translation.
	/// </summary>
	public class CxJEntryWordForm : Form
	{
		private readonly JxCDBForm m_formMDB;
		private readonly ComboBox cbPos = new ComboBox();
		private readonly TextBox tbTarget = new TextBox();
		private readonly Button btOK = new Button();
		private readonly Button btCancel = new Button();

		public CxJEntryWordForm(JxCDBForm formMDB, CxJEntryForm owner, string pos, string target)
		{
			m_formMDB = formMDB;

			Text = "訳語";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(300, 110);

			Label lbPos = new Label();
			lbPos.Text = "品詞";
			lbPos.SetBounds(12, 15, 60, 20);
			cbPos.Name = "cbPos";
			cbPos.DropDownStyle = ComboBoxStyle.DropDownList;
			cbPos.SetBounds(80, 12, 208, 20);
			cbPos.Items.AddRange(formMDB.UiCxJPosList);
			// A pos that is not in CxJPosList, null included, gives IndexOf -1, which Math.Max
			// turns into 0; for example "X" selects the first item.
			cbPos.SelectedIndex = Math.Max(0, Array.IndexOf(formMDB.CxJPosList, pos));

			Label lbTarget = new Label();
			lbTarget.Text = "訳語";
			lbTarget.SetBounds(12, 45, 60, 20);
			tbTarget.Name = "tbTarget";
			tbTarget.SetBounds(80, 42, 208, 20);
			tbTarget.Text = target;

			btOK.Name = "btOK";
			btOK.Text = "OK";
			btOK.DialogResult = DialogResult.OK;
			btOK.SetBounds(132, 76, 75, 25);
			btCancel.Name = "btCancel";
			btCancel.Text = "キャンセル";
			btCancel.DialogResult = DialogResult.Cancel;
			btCancel.SetBounds(213, 76, 75, 25);
			// Enter presses OK and Escape presses Cancel.
			AcceptButton = btOK;
			CancelButton = btCancel;

			Controls.AddRange(new Control[] { lbPos, cbPos, lbTarget, tbTarget, btOK, btCancel });
		}

		/// <summary>The chosen part of speech, as the main form's CxJPosList names it.</summary>
		public string Pos
		{
			// Maps the combo box index back through CxJPosList, so the stored name is returned
			// instead of the shown one; with nothing selected (-1) it is null.
			get { return cbPos.SelectedIndex < 0 ? null : m_formMDB.CxJPosList[cbPos.SelectedIndex]; }
		}

		public string Target
		{
			get { return tbTarget.Text; }
		}
	}
}

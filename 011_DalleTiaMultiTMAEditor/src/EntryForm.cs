/*
 * A fixed dialog that adds or edits one sentence pair. Given an entry it starts from that entry's
 * two sentences; without one it starts from the passed sentence and an empty translation. Its
 * labels name the two languages of the engine pair read when the dialog opens. OK is enabled only
 * while both boxes hold text. Closing with OK builds a new entry from the boxes and hands it to
 * the main form with the entry being edited, and a refused save keeps the dialog open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DalleTia.MultiTMAEditor.Properties;
using DalleTia.StringUtils;
using SolviDex;

namespace DalleTia.MultiTMAEditor
{
    /// <summary>
    /// 例文の追加編集ダイアログ: one source and one target sentence, saved through the main
    /// form's UpdateUDEntry when OK closes it.
    /// </summary>
    public class EntryForm : Form
    {
        private readonly MultiDBForm m_formMDB;
        private readonly Entry m_entry;
        private readonly string m_langPair;
        private readonly TextBox tbSource = new TextBox();
        private readonly TextBox tbTarget = new TextBox();
        private readonly Button btOK = new Button();
        private readonly Button btCancel = new Button();

        public EntryForm(XlateHelperClass xlateHelper, TMAClass.accessTMA accessTMA, MultiDBForm form, Entry ent, string sentence)
        {
            m_formMDB = form;
            m_entry = ent;
            // Kept in a field so the closing handler builds the entry with the same pair the
            // labels were made from.
            m_langPair = xlateHelper.GetCurrentEnginePair();
            // langs[0] is the source language and langs[1] the target, as the two labels use them.
            string[] langs = StrUtil.SplitLanguagePair(m_langPair);

            Text = Resources.StrRes_AppName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 220);

            Label lbSource = new Label();
            lbSource.Text = xlateHelper.GetUILanguageName(langs[0], UILANGUAGETYPE.UILANGUAGE_LANGUAGE_ONLY, UILANGUAGESHORTCUT.UILANGUAGE_SHORTCUT_FALSE);
            lbSource.SetBounds(12, 10, 396, 18);
            tbSource.Name = "tbSource";
            tbSource.Multiline = true;
            tbSource.SetBounds(12, 30, 396, 60);
            Label lbTarget = new Label();
            lbTarget.Text = xlateHelper.GetUILanguageName(langs[1], UILANGUAGETYPE.UILANGUAGE_LANGUAGE_ONLY, UILANGUAGESHORTCUT.UILANGUAGE_SHORTCUT_FALSE);
            lbTarget.SetBounds(12, 96, 396, 18);
            tbTarget.Name = "tbTarget";
            tbTarget.Multiline = true;
            tbTarget.SetBounds(12, 116, 396, 60);

            btOK.Name = "btOK";
            btOK.Text = "OK";
            btOK.DialogResult = DialogResult.OK;
            btOK.SetBounds(252, 186, 75, 25);
            btCancel.Name = "btCancel";
            btCancel.Text = "キャンセル";
            btCancel.DialogResult = DialogResult.Cancel;
            btCancel.SetBounds(333, 186, 75, 25);
            CancelButton = btCancel;
            Controls.AddRange(new Control[] { lbSource, tbSource, lbTarget, tbTarget, btOK, btCancel });

            // A null ent means a new entry: the source box gets the passed sentence and the target
            // starts empty.
            tbSource.Text = ent != null ? ent.Source.Sentence : sentence;
            tbTarget.Text = ent != null ? ent.Target.Sentence : string.Empty;
            tbSource.TextChanged += delegate { UpdateControl(); };
            tbTarget.TextChanged += delegate { UpdateControl(); };
            FormClosing += EntryForm_FormClosing;
            // Sets OK for the prefilled text; a new entry has an empty target, so OK starts
            // disabled.
            UpdateControl();
        }

        private void UpdateControl()
        {
            // Only the length is checked, so a box of spaces still enables OK.
            btOK.Enabled = tbSource.TextLength > 0 && tbTarget.TextLength > 0;
        }

        /// <summary>
        /// On OK the pair is saved; a source sentence that another entry already has, or a store
        /// error, keeps the dialog open with the message.
        /// </summary>
        private void EntryForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel, Escape or the close box leave without saving anything.
            if (DialogResult != DialogResult.OK)
            {
                return;
            }

            string[] langs = StrUtil.SplitLanguagePair(m_langPair);
            Entry entNew = new Entry(new EntryLanguage(langs[0], tbSource.Text), new EntryLanguage(langs[1], tbTarget.Text));
            // Looks for an entry that matches the new one with about set to true.
            Entry same = m_formMDB.FindEntry(entNew, true);
            string error;
            // An entry found that is the one being edited is allowed, so saving an edit with an
            // unchanged source works; a different match, or any match when adding (m_entry null),
            // blocks the save before UpdateUDEntry is called.
            if ((same != null && same != m_entry) || !m_formMDB.UpdateUDEntry(m_entry, entNew, out error))
            {
                MessageBox.Show(this, Resources.StrRes_UpdateErrorMessage, Resources.StrRes_AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Cancelling the close keeps the user's text in the boxes so it can be changed and
                // saved again.
                e.Cancel = true;
            }
        }
    }
}

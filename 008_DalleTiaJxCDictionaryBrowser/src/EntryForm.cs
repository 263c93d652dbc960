/*
 * Shows a modal dialog for adding or editing one user-dictionary entry, laid out according to the
 * current engine language pair. On Load it reads the pair from the xlate helper and picks one of
 * four layouts: English to Spanish, Japanese to Chinese, Chinese to Japanese, or any other pair.
 * It shows only the controls that layout uses and fills them from the entry being edited, or from
 * the initial word when adding. Each text or selection edit runs UpdateControl, which asks the
 * entry helper again for the allowed genders, inflection patterns and inflected forms and keeps
 * the previous choice when it is still offered. Pressing OK only raises a flag; FormClosing then
 * builds a new Entry from the controls, checks the owner form for a duplicate, asks before
 * overwriting, and asks the owner to update, cancelling the close on refusal or error. The xlate
 * helper must be set before the form loads, because Load uses it without a null check.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalleTia.StringUtils;
using SolviDex;
using EntryHelperLib;

namespace DalleTia.JxCDictionaryBrowser
{
    public class EntryForm : Form
    {
        #region constants

        /// <summary>
        /// Part of speech written into every entry this form builds, except the target of the last
        /// layout, and passed as the part of speech whenever UpdateControl queries again.
        /// </summary>
        private const string c_Noun = "Noun";
        /// <summary>
        /// Maximum number of characters applied on Load to each of the four word text boxes.
        /// </summary>
        private const int c_MaxLength = 40;

        #endregion constants

        #region components

        /// <summary>
        /// Holds designer components so that Dispose can release them with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// InitializeComponent creates almost every label and input hidden; EntryForm_Load decides
        /// which ones become visible for the current language pair.
        /// </summary>
        private System.Windows.Forms.GroupBox gbSrcLang;
        private System.Windows.Forms.ComboBox cbSrcInflectionPattern;
        private System.Windows.Forms.Label lbSrcPlural;
        private System.Windows.Forms.Label lbSrcSingular;
        private System.Windows.Forms.GroupBox gbTrgLang;
        private System.Windows.Forms.Label lbTrgPlural;
        private System.Windows.Forms.Label lbTrgSingular;
        private System.Windows.Forms.TextBox tbSrcPlural;
        private System.Windows.Forms.TextBox tbSrcSingular;
        private System.Windows.Forms.ComboBox cbSrcGender;
        private System.Windows.Forms.Label lbSrcGender;
        private System.Windows.Forms.Label lbSrcInflectionPattern;
        private System.Windows.Forms.ComboBox cbTrgGender;
        private System.Windows.Forms.Label lbTrgGender;
        private System.Windows.Forms.TextBox tbTrgPlural;
        private System.Windows.Forms.TextBox tbTrgSingular;
        /// <summary>
        /// Read-only multiline box that UpdateSrcInflection fills with the source's inflected
        /// forms, one per line.
        /// </summary>
        private System.Windows.Forms.TextBox tbSrcInflection;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;

        /// <summary>
        /// Releases the component container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout with both group boxes, their hidden inputs and the two buttons.
        /// OK and Cancel are the AcceptButton and CancelButton and carry DialogResult values, so
        /// Enter or Esc clicks them and then the dialog closes through FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbSrcLang = new System.Windows.Forms.GroupBox();
            this.tbSrcInflection = new System.Windows.Forms.TextBox();
            this.tbSrcPlural = new System.Windows.Forms.TextBox();
            this.tbSrcSingular = new System.Windows.Forms.TextBox();
            this.cbSrcGender = new System.Windows.Forms.ComboBox();
            this.lbSrcGender = new System.Windows.Forms.Label();
            this.lbSrcInflectionPattern = new System.Windows.Forms.Label();
            this.cbSrcInflectionPattern = new System.Windows.Forms.ComboBox();
            this.lbSrcPlural = new System.Windows.Forms.Label();
            this.lbSrcSingular = new System.Windows.Forms.Label();
            this.gbTrgLang = new System.Windows.Forms.GroupBox();
            this.cbTrgGender = new System.Windows.Forms.ComboBox();
            this.lbTrgGender = new System.Windows.Forms.Label();
            this.tbTrgPlural = new System.Windows.Forms.TextBox();
            this.tbTrgSingular = new System.Windows.Forms.TextBox();
            this.lbTrgPlural = new System.Windows.Forms.Label();
            this.lbTrgSingular = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.gbSrcLang.SuspendLayout();
            this.gbTrgLang.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSrcLang
            // 
            this.gbSrcLang.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSrcLang.Controls.Add(this.tbSrcInflection);
            this.gbSrcLang.Controls.Add(this.tbSrcPlural);
            this.gbSrcLang.Controls.Add(this.tbSrcSingular);
            this.gbSrcLang.Controls.Add(this.cbSrcGender);
            this.gbSrcLang.Controls.Add(this.lbSrcGender);
            this.gbSrcLang.Controls.Add(this.lbSrcInflectionPattern);
            this.gbSrcLang.Controls.Add(this.cbSrcInflectionPattern);
            this.gbSrcLang.Controls.Add(this.lbSrcPlural);
            this.gbSrcLang.Controls.Add(this.lbSrcSingular);
            this.gbSrcLang.Location = new System.Drawing.Point(12, 12);
            this.gbSrcLang.Name = "gbSrcLang";
            this.gbSrcLang.Size = new System.Drawing.Size(540, 130);
            this.gbSrcLang.TabIndex = 0;
            this.gbSrcLang.TabStop = false;
            this.gbSrcLang.Text = "原語";
            // 
            // tbSrcInflection
            // 
            this.tbSrcInflection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSrcInflection.BackColor = System.Drawing.SystemColors.Control;
            this.tbSrcInflection.Location = new System.Drawing.Point(288, 20);
            this.tbSrcInflection.Multiline = true;
            this.tbSrcInflection.Name = "tbSrcInflection";
            this.tbSrcInflection.ReadOnly = true;
            this.tbSrcInflection.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbSrcInflection.Size = new System.Drawing.Size(233, 95);
            this.tbSrcInflection.TabIndex = 6;
            this.tbSrcInflection.Visible = false;
            this.tbSrcInflection.WordWrap = false;
            // 
            // tbSrcPlural
            // 
            this.tbSrcPlural.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSrcPlural.Location = new System.Drawing.Point(106, 45);
            this.tbSrcPlural.Name = "tbSrcPlural";
            this.tbSrcPlural.Size = new System.Drawing.Size(167, 19);
            this.tbSrcPlural.TabIndex = 3;
            this.tbSrcPlural.Visible = false;
            this.tbSrcPlural.TextChanged += new System.EventHandler(this.tbSrcPlural_TextChanged);
            // 
            // tbSrcSingular
            // 
            this.tbSrcSingular.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSrcSingular.Location = new System.Drawing.Point(106, 20);
            this.tbSrcSingular.Name = "tbSrcSingular";
            this.tbSrcSingular.Size = new System.Drawing.Size(167, 19);
            this.tbSrcSingular.TabIndex = 1;
            this.tbSrcSingular.Visible = false;
            this.tbSrcSingular.TextChanged += new System.EventHandler(this.tbSrcSingular_TextChanged);
            // 
            // cbSrcGender
            // 
            this.cbSrcGender.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSrcGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSrcGender.FormattingEnabled = true;
            this.cbSrcGender.Location = new System.Drawing.Point(106, 70);
            this.cbSrcGender.Name = "cbSrcGender";
            this.cbSrcGender.Size = new System.Drawing.Size(167, 20);
            this.cbSrcGender.TabIndex = 5;
            this.cbSrcGender.Visible = false;
            this.cbSrcGender.SelectedIndexChanged += new System.EventHandler(this.cbSrcGender_SelectedIndexChanged);
            // 
            // lbSrcGender
            // 
            this.lbSrcGender.AutoSize = true;
            this.lbSrcGender.Location = new System.Drawing.Point(14, 73);
            this.lbSrcGender.Name = "lbSrcGender";
            this.lbSrcGender.Size = new System.Drawing.Size(29, 12);
            this.lbSrcGender.TabIndex = 4;
            this.lbSrcGender.Text = "性別";
            this.lbSrcGender.Visible = false;
            // 
            // lbSrcInflectionPattern
            // 
            this.lbSrcInflectionPattern.AutoSize = true;
            this.lbSrcInflectionPattern.Location = new System.Drawing.Point(14, 98);
            this.lbSrcInflectionPattern.Name = "lbSrcInflectionPattern";
            this.lbSrcInflectionPattern.Size = new System.Drawing.Size(66, 12);
            this.lbSrcInflectionPattern.TabIndex = 7;
            this.lbSrcInflectionPattern.Text = "活用パターン";
            this.lbSrcInflectionPattern.Visible = false;
            // 
            // cbSrcInflectionPattern
            // 
            this.cbSrcInflectionPattern.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSrcInflectionPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSrcInflectionPattern.FormattingEnabled = true;
            this.cbSrcInflectionPattern.Location = new System.Drawing.Point(106, 95);
            this.cbSrcInflectionPattern.Name = "cbSrcInflectionPattern";
            this.cbSrcInflectionPattern.Size = new System.Drawing.Size(167, 20);
            this.cbSrcInflectionPattern.TabIndex = 8;
            this.cbSrcInflectionPattern.Visible = false;
            this.cbSrcInflectionPattern.SelectedIndexChanged += new System.EventHandler(this.cbSrcInflectionPattern_SelectedIndexChanged);
            // 
            // lbSrcPlural
            // 
            this.lbSrcPlural.AutoSize = true;
            this.lbSrcPlural.Location = new System.Drawing.Point(14, 48);
            this.lbSrcPlural.Name = "lbSrcPlural";
            this.lbSrcPlural.Size = new System.Drawing.Size(41, 12);
            this.lbSrcPlural.TabIndex = 2;
            this.lbSrcPlural.Text = "複数形";
            this.lbSrcPlural.Visible = false;
            // 
            // lbSrcSingular
            // 
            this.lbSrcSingular.AutoSize = true;
            this.lbSrcSingular.Location = new System.Drawing.Point(14, 23);
            this.lbSrcSingular.Name = "lbSrcSingular";
            this.lbSrcSingular.Size = new System.Drawing.Size(29, 12);
            this.lbSrcSingular.TabIndex = 0;
            this.lbSrcSingular.Text = "原語";
            this.lbSrcSingular.Visible = false;
            // 
            // gbTrgLang
            // 
            this.gbTrgLang.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbTrgLang.Controls.Add(this.cbTrgGender);
            this.gbTrgLang.Controls.Add(this.lbTrgGender);
            this.gbTrgLang.Controls.Add(this.tbTrgPlural);
            this.gbTrgLang.Controls.Add(this.tbTrgSingular);
            this.gbTrgLang.Controls.Add(this.lbTrgPlural);
            this.gbTrgLang.Controls.Add(this.lbTrgSingular);
            this.gbTrgLang.Location = new System.Drawing.Point(12, 157);
            this.gbTrgLang.Name = "gbTrgLang";
            this.gbTrgLang.Size = new System.Drawing.Size(540, 106);
            this.gbTrgLang.TabIndex = 1;
            this.gbTrgLang.TabStop = false;
            this.gbTrgLang.Text = "訳語";
            // 
            // cbTrgGender
            // 
            this.cbTrgGender.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTrgGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTrgGender.FormattingEnabled = true;
            this.cbTrgGender.Location = new System.Drawing.Point(106, 70);
            this.cbTrgGender.Name = "cbTrgGender";
            this.cbTrgGender.Size = new System.Drawing.Size(167, 20);
            this.cbTrgGender.TabIndex = 5;
            this.cbTrgGender.Visible = false;
            this.cbTrgGender.SelectedIndexChanged += new System.EventHandler(this.cbTrgGender_SelectedIndexChanged);
            // 
            // lbTrgGender
            // 
            this.lbTrgGender.AutoSize = true;
            this.lbTrgGender.Location = new System.Drawing.Point(14, 73);
            this.lbTrgGender.Name = "lbTrgGender";
            this.lbTrgGender.Size = new System.Drawing.Size(29, 12);
            this.lbTrgGender.TabIndex = 4;
            this.lbTrgGender.Text = "性別";
            this.lbTrgGender.Visible = false;
            // 
            // tbTrgPlural
            // 
            this.tbTrgPlural.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTrgPlural.Location = new System.Drawing.Point(106, 45);
            this.tbTrgPlural.Name = "tbTrgPlural";
            this.tbTrgPlural.Size = new System.Drawing.Size(167, 19);
            this.tbTrgPlural.TabIndex = 3;
            this.tbTrgPlural.Visible = false;
            this.tbTrgPlural.TextChanged += new System.EventHandler(this.tbTrgPlural_TextChanged);
            // 
            // tbTrgSingular
            // 
            this.tbTrgSingular.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTrgSingular.Location = new System.Drawing.Point(106, 20);
            this.tbTrgSingular.Name = "tbTrgSingular";
            this.tbTrgSingular.Size = new System.Drawing.Size(167, 19);
            this.tbTrgSingular.TabIndex = 1;
            this.tbTrgSingular.Visible = false;
            this.tbTrgSingular.TextChanged += new System.EventHandler(this.tbTrgSingular_TextChanged);
            // 
            // lbTrgPlural
            // 
            this.lbTrgPlural.AutoSize = true;
            this.lbTrgPlural.Location = new System.Drawing.Point(14, 48);
            this.lbTrgPlural.Name = "lbTrgPlural";
            this.lbTrgPlural.Size = new System.Drawing.Size(41, 12);
            this.lbTrgPlural.TabIndex = 2;
            this.lbTrgPlural.Text = "複数形";
            this.lbTrgPlural.Visible = false;
            // 
            // lbTrgSingular
            // 
            this.lbTrgSingular.AutoSize = true;
            this.lbTrgSingular.Location = new System.Drawing.Point(14, 23);
            this.lbTrgSingular.Name = "lbTrgSingular";
            this.lbTrgSingular.Size = new System.Drawing.Size(29, 12);
            this.lbTrgSingular.TabIndex = 0;
            this.lbTrgSingular.Text = "訳語";
            this.lbTrgSingular.Visible = false;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(396, 278);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 2;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(477, 278);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "キャンセル";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // EntryForm
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(566, 312);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.gbTrgLang);
            this.Controls.Add(this.gbSrcLang);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(800, 346);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(574, 346);
            this.Name = "EntryForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ユーザ辞書編集";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EntryForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EntryForm_FormClosing);
            this.Load += new System.EventHandler(this.EntryForm_Load);
            this.gbSrcLang.ResumeLayout(false);
            this.gbSrcLang.PerformLayout();
            this.gbTrgLang.ResumeLayout(false);
            this.gbTrgLang.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region attributes

        /// <summary>
        /// Supplies the current engine, the current engine pair string and the localized language
        /// names shown as group titles.
        /// </summary>
        private XlateHelperClass m_xlateHelper;
        /// <summary>
        /// Queried for source inflection patterns, source inflected words, and source and target
        /// genders.
        /// </summary>
        private DictionaryEntryHelperClass m_entryHelper;
        /// <summary>
        /// Owner form used for the duplicate lookup and the update when closing; while it is null,
        /// closing with OK saves nothing.
        /// </summary>
        private JxCDBForm m_formMDB;
        /// <summary>
        /// Entry being edited, or null when adding a new one. Load writes the chosen gender or
        /// pattern back into it. A confirmed duplicate replaces it, so the update then targets the
        /// existing entry.
        /// </summary>
        private Entry m_entry;
        /// <summary>
        /// Initial source text, put into the source box only when no entry is being edited.
        /// </summary>
        private string m_word;

        #endregion attributes

        #region properties

        /// <summary>
        /// Write-only property setters that offer another way, besides the five-argument
        /// constructor, to supply the state before the form is shown; there is no setter for the
        /// initial word.
        /// </summary>
        public XlateHelperClass XlateHelper
        {
            set
            {
                m_xlateHelper = value;
            }
        }
        public DictionaryEntryHelperClass EntryHelper
        {
            set
            {
                m_entryHelper = value;
            }
        }
        public JxCDBForm FormMDB
        {
            set
            {
                m_formMDB = value;
            }
        }
        public Entry Entry
        {
            set
            {
                m_entry = value;
            }
        }

        #endregion properties

        #region override methods

        /// <summary>
        /// Stays true until Load has filled the fields, so the TextChanged and SelectedIndexChanged
        /// events raised while filling them do not reach the body of UpdateControl.
        /// </summary>
        private bool m_loading = true;
        /// <summary>
        /// Builds two lookup tables from the raw pattern and gender strings returned by the entry
        /// helper to localized display text. The keys must match the trimmed helper values exactly;
        /// for an unmapped value the Hashtable gives null, and the combo item is built with null
        /// display text.
        /// </summary>
        public EntryForm()
        {
            InitializeComponent();

            m_UIPattern = new Hashtable();
            m_UIPattern["(Add -es)"] = Properties.Resources.StrRes_InflPat_AddEs;
            m_UIPattern["(Add -s)"] = Properties.Resources.StrRes_InflPat_AddS;
            m_UIPattern["(comparative only)"] = Properties.Resources.StrRes_InflPat_ComparativeOnly;
            m_UIPattern["(ends in e)"] = Properties.Resources.StrRes_InflPat_EndsInE;
            m_UIPattern["(ends in er)"] = Properties.Resources.StrRes_InflPat_EndsInEr;
            m_UIPattern["(no comparative)"] = Properties.Resources.StrRes_InflPat_NoComparative;
            m_UIPattern["(no inflect)"] = Properties.Resources.StrRes_InflPat_NoInflect;
            m_UIPattern["(No Inflection)"] = Properties.Resources.StrRes_InflPat_NoInflection;
            m_UIPattern["(Normal)"] = Properties.Resources.StrRes_InflPat_Normal;
            m_UIPattern["(uninflected)"] = Properties.Resources.StrRes_InflPat_Uninflected;
            m_UIPattern["(Feminine Plural)"] = Properties.Resources.StrRes_InflPat_FemPlural;
            m_UIPattern["(Feminine Singular)"] = Properties.Resources.StrRes_InflPat_FemSingular;
            m_UIPattern["(Masculine Plural)"] = Properties.Resources.StrRes_InflPat_MasPlural;
            m_UIPattern["(Masculine Singular)"] = Properties.Resources.StrRes_InflPat_MasSingular;
            m_UIPattern["(M/F Plural)"] = Properties.Resources.StrRes_InflPat_MasFemPlural;
            m_UIPattern["(M/F Singular)"] = Properties.Resources.StrRes_InflPat_MasFemSingular;
            m_UIPattern["(-e strong)"] = Properties.Resources.StrRes_InflPat_EStrong;
            m_UIPattern["(Compare Only)"] = Properties.Resources.StrRes_InflPat_CompareOnly;
            m_UIPattern["(Modals)"] = Properties.Resources.StrRes_InflPat_Modals;
            m_UIPattern["(No Changes)"] = Properties.Resources.StrRes_InflPat_NoChanges;
            m_UIPattern["(None)"] = Properties.Resources.StrRes_InflPat_None;
            m_UIPattern["(Accent/Plural)"] = Properties.Resources.StrRes_InflPat_AccentPlural;
            m_UIPattern["(Feminine=Masculine, Singular Only)"] = Properties.Resources.StrRes_InflPat_FemEqMas_SingularOnly;
            m_UIPattern["(Invariable)"] = Properties.Resources.StrRes_InflPat_Invariable;
            m_UIPattern["(Singular=Plural)"] = Properties.Resources.StrRes_InflPat_SingularEqPlural;
            m_UIPattern["(Singular/Plural)"] = Properties.Resources.StrRes_InflPat_SingularOrPlural;
            m_UIPattern["(Plural)"] = Properties.Resources.StrRes_InflPat_Plural;
            m_UIPattern["(Plural Only)"] = Properties.Resources.StrRes_InflPat_PluralOnly;
            m_UIPattern["(Plural Only - Plural Possesive)"] = Properties.Resources.StrRes_InflPat_PluralOnlyPluralPossesive;
            m_UIPattern["(Singular)"] = Properties.Resources.StrRes_InflPat_Singular;
            m_UIPattern["(Singular and Plural)"] = Properties.Resources.StrRes_InflPat_SingularAndPlural;
            m_UIPattern["(Singular Only)"] = Properties.Resources.StrRes_InflPat_SingularOnly;
            m_UIPattern["(Superlative Only)"] = Properties.Resources.StrRes_InflPat_SuperlativeOnly;
            m_UIPattern["Unknown"] = Properties.Resources.StrRes_InflPat_Unknown;

            m_UIGender = new Hashtable();
            m_UIGender["Masculine"] = Properties.Resources.StrRes_Gender_Masculine;
            m_UIGender["Feminine"] = Properties.Resources.StrRes_Gender_Feminine;
            m_UIGender["Neuter"] = Properties.Resources.StrRes_Gender_Neuter;
            m_UIGender["Both"] = Properties.Resources.StrRes_Gender_Both;
        }
        /// <summary>
        /// Chains to the parameterless constructor first, so the controls and lookup tables exist
        /// before the state fields are set.
        /// </summary>
        public EntryForm(XlateHelperClass xlateHelper, DictionaryEntryHelperClass entryHelper, JxCDBForm form, Entry ent, string word)
            : this()
        {
            m_xlateHelper = xlateHelper;
            m_entryHelper = entryHelper;
            m_formMDB = form;
            m_entry = ent;
            m_word = word;
        }

        private void EntryForm_Load(object sender, EventArgs e)
        {
            // Pair string compared literally below, such as "English to Spanish"; the split is
            // used with the source language at index 0 and the target at index 1.
            string engPair = m_xlateHelper.GetCurrentEnginePair();
            string[] langs = StrUtil.SplitLanguagePair(engPair);

            tbSrcSingular.MaxLength = c_MaxLength;
            tbSrcPlural.MaxLength = c_MaxLength;
            tbTrgSingular.MaxLength = c_MaxLength;
            tbTrgPlural.MaxLength = c_MaxLength;

            // Titles each group box with the localized name of its language, without a shortcut
            // marker.
            gbSrcLang.Text = m_xlateHelper.GetUILanguageName(langs[0], UILANGUAGETYPE.UILANGUAGE_LANGUAGE_ONLY, UILANGUAGESHORTCUT.UILANGUAGE_SHORTCUT_FALSE);
            gbTrgLang.Text = m_xlateHelper.GetUILanguageName(langs[1], UILANGUAGETYPE.UILANGUAGE_LANGUAGE_ONLY, UILANGUAGESHORTCUT.UILANGUAGE_SHORTCUT_FALSE);

            // English to Spanish layout: singular and plural boxes on both sides plus a target
            // gender list, with no inflection pattern.
            if (engPair == "English to Spanish")
            {
                this.lbSrcSingular.Text = Properties.Resources.StrRes_Singular;
                this.lbSrcSingular.Visible = true;
                this.tbSrcSingular.Visible = true;
                this.lbSrcPlural.Text = Properties.Resources.StrRes_Plural;
                this.lbSrcPlural.Visible = true;
                this.tbSrcPlural.Visible = true;

                this.lbTrgSingular.Text = Properties.Resources.StrRes_Singular;
                this.lbTrgSingular.Visible = true;
                this.tbTrgSingular.Visible = true;
                this.lbTrgPlural.Text = Properties.Resources.StrRes_Plural;
                this.lbTrgPlural.Visible = true;
                this.tbTrgPlural.Visible = true;
                this.lbTrgGender.Visible = true;
                this.cbTrgGender.Visible = true;

                if (m_entry != null)
                {
                    if (m_entry.Source != null && m_entry.Source.Inflections != null)
                    {
                        this.tbSrcSingular.Text = m_entry.Source.Inflections.Singular;
                        this.tbSrcPlural.Text = m_entry.Source.Inflections.Plural;
                    }
                    if (m_entry.Target != null && m_entry.Target.Inflections != null)
                    {
                        this.tbTrgSingular.Text = m_entry.Target.Inflections.Singular;
                        this.tbTrgPlural.Text = m_entry.Target.Inflections.Plural;

                        // The gender list must be filled before selecting from it, because
                        // SelectTrgGender searches the current Items. The stored gender, or the
                        // first offered gender when it is missing or not listed, is written back
                        // into the entry.
                        UpdateTrgGender(m_entry.Target.Inflections.Singular, m_entry.Target.Pos);
                        m_entry.Target.Gender = SelectTrgGender(m_entry.Target.Gender);
                    }
                }
                else
                {
                    // When adding, only the source's first box is seeded from the initial word;
                    // everything else starts empty.
                    this.tbSrcSingular.Text = m_word;
                }
            }
            else if (engPair == "Japanese to ChineseS" || engPair == "Japanese to ChineseT")
            {
                this.lbSrcSingular.Text = Properties.Resources.StrRes_Kanji;
                this.lbSrcSingular.Visible = true;
                this.tbSrcSingular.Visible = true;
                this.lbSrcPlural.Text = Properties.Resources.StrRes_Kana;
                this.lbSrcPlural.Visible = true;
                this.tbSrcPlural.Visible = true;

                this.lbTrgSingular.Text = Properties.Resources.StrRes_Target;
                this.lbTrgSingular.Visible = true;
                this.tbTrgSingular.Visible = true;

                if (m_entry != null)
                {
                    if (m_entry.Source != null && m_entry.Source.Inflections != null)
                    {
                        this.tbSrcSingular.Text = m_entry.Source.Inflections.Singular;
                        this.tbSrcPlural.Text = m_entry.Source.Inflections.Plural;
                    }
                    if (m_entry.Target != null && m_entry.Target.Inflections != null)
                    {
                        this.tbTrgSingular.Text = m_entry.Target.Inflections.Singular;
                    }
                }
                else
                {
                    this.tbSrcSingular.Text = m_word;
                }
            }
            else if (engPair == "ChineseS to Japanese" || engPair == "ChineseT to Japanese")
            {
                this.lbSrcSingular.Text = Properties.Resources.StrRes_Source;
                this.lbSrcSingular.Visible = true;
                this.tbSrcSingular.Visible = true;

                this.lbTrgSingular.Text = Properties.Resources.StrRes_Target;
                this.lbTrgSingular.Visible = true;
                this.tbTrgSingular.Visible = true;

                if (m_entry != null)
                {
                    if (m_entry.Source != null && m_entry.Source.Inflections != null)
                    {
                        this.tbSrcSingular.Text = m_entry.Source.Inflections.Singular;
                    }
                    if (m_entry.Target != null && m_entry.Target.Inflections != null)
                    {
                        this.tbTrgSingular.Text = m_entry.Target.Inflections.Singular;
                    }
                }
                else
                {
                    this.tbSrcSingular.Text = m_word;
                }
            }
            else
            {
                this.lbSrcSingular.Text = Properties.Resources.StrRes_Source;
                this.lbSrcSingular.Visible = true;
                this.tbSrcSingular.Visible = true;
                this.lbSrcInflectionPattern.Visible = true;
                this.cbSrcInflectionPattern.Visible = true;
                this.tbSrcInflection.Visible = true;

                if (langs[0] == "English")
                {
                    this.lbSrcGender.Enabled = false;
                    this.cbSrcGender.Enabled = false;
                }
                else
                {
                    this.lbSrcGender.Enabled = true;
                    this.cbSrcGender.Enabled = true;
                }
                this.lbSrcGender.Visible = true;
                this.cbSrcGender.Visible = true;

                this.lbTrgSingular.Text = Properties.Resources.StrRes_Target;
                this.lbTrgSingular.Visible = true;
                this.tbTrgSingular.Visible = true;

                if (m_entry != null)
                {
                    if (m_entry.Source != null && m_entry.Source.Inflections != null)
                    {
                        // This layout stores the word as BaseForm rather than Singular, matching
                        // the first constructor argument used on save.
                        this.tbSrcSingular.Text = m_entry.Source.Inflections.BaseForm;
                        // The order matters: fill the pattern list, select the stored pattern and
                        // write it back, then list the inflected forms for that chosen pattern.
                        UpdateSrcInflectionPattern(m_entry.Source.Inflections.BaseForm, m_entry.Source.Pos, m_entry.Source.Gender);
                        m_entry.Source.InflectionPattern = SelectSrcInflectionPattern(m_entry.Source.InflectionPattern);
                        UpdateSrcInflection(m_entry.Source.Inflections.BaseForm, m_entry.Source.Pos, m_entry.Source.Gender, m_entry.Source.InflectionPattern);
                        // The gender list is only filled for a non-English source; for English it
                        // stays visible but disabled and empty, so saving passes no gender.
                        if (langs[0] != "English")
                        {
                            UpdateSrcGender(m_entry.Source.Inflections.BaseForm, m_entry.Source.Pos);
                            m_entry.Source.Gender = SelectSrcGender(m_entry.Source.Gender);
                        }
                    }
                    if (m_entry.Target != null && m_entry.Target.Inflections != null)
                    {
                        this.tbTrgSingular.Text = m_entry.Target.Inflections.BaseForm;
                    }
                }
                else
                {
                    this.tbSrcSingular.Text = m_word;
                }
            }
            // From here on every user edit goes through UpdateControl.
            m_loading = false;
        }
        /// <summary>
        /// Saves only when OK was pressed and an owner form is set; closing by Cancel, Esc or the
        /// close box leaves m_OK false, so nothing is written.
        /// </summary>
        private void EntryForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_OK && m_formMDB != null)
            {
                string engPair = m_xlateHelper.GetCurrentEnginePair();
                string[] langs = StrUtil.SplitLanguagePair(engPair);

                EntryInflections sourceInf;
                EntryInflections targetInf;

                EntryLanguage source;
                EntryLanguage target;

                // These pairs put the text in the second and third EntryInflections arguments,
                // which Load reads back as Singular and Plural; the last branch uses the first
                // argument, which Load reads as BaseForm.
                if (engPair == "English to Spanish")
                {
                    sourceInf = new EntryInflections(null, this.tbSrcSingular.Text, this.tbSrcPlural.Text);
                    targetInf = new EntryInflections(null, this.tbTrgSingular.Text, this.tbTrgPlural.Text);
                    source = new EntryLanguage(langs[0], c_Noun, null, sourceInf, null);
                    EntryAttrItem item = (EntryAttrItem)this.cbTrgGender.SelectedItem;
                    // The target gender is null when nothing is selected, for example when the
                    // helper offered no genders and the list was disabled.
                    target = new EntryLanguage(langs[1], c_Noun, null, targetInf, item != null ? item.Value : null);
                }
                else if (engPair == "Japanese to ChineseS" || engPair == "Japanese to ChineseT")
                {
                    sourceInf = new EntryInflections(null, this.tbSrcSingular.Text, this.tbSrcPlural.Text);
                    targetInf = new EntryInflections(null, this.tbTrgSingular.Text, null);
                    source = new EntryLanguage(langs[0], c_Noun, null, sourceInf, null);
                    target = new EntryLanguage(langs[1], c_Noun, null, targetInf, null);
                }
                else if (engPair == "ChineseS to Japanese" || engPair == "ChineseT to Japanese")
                {
                    sourceInf = new EntryInflections(null, this.tbSrcSingular.Text, null);
                    targetInf = new EntryInflections(null, this.tbTrgSingular.Text, null);
                    source = new EntryLanguage(langs[0], c_Noun, null, sourceInf, null);
                    target = new EntryLanguage(langs[1], c_Noun, null, targetInf, null);
                }
                else
                {
                    sourceInf = new EntryInflections(this.tbSrcSingular.Text, null, null);
                    targetInf = new EntryInflections(this.tbTrgSingular.Text, null, null);
                    // An English source sends only the inflection pattern; other sources also send
                    // the selected gender. Either value is null when its list has no selection.
                    if (langs[0] == "English")
                    {
                        EntryAttrItem item = (EntryAttrItem)this.cbSrcInflectionPattern.SelectedItem;
                        source = new EntryLanguage(langs[0], c_Noun, item != null ? item.Value : null, sourceInf, null);
                    }
                    else
                    {
                        EntryAttrItem item1 = (EntryAttrItem)this.cbSrcInflectionPattern.SelectedItem;
                        EntryAttrItem item2 = (EntryAttrItem)this.cbSrcGender.SelectedItem;
                        source = new EntryLanguage(langs[0], c_Noun, item1 != null ? item1.Value : null, sourceInf, item2 != null ? item2.Value : null);
                    }
                    // In this layout the target carries no part of speech, pattern or gender.
                    target = new EntryLanguage(langs[1], null, null, targetInf, null);
                }

                //重複チェック
                Entry checkEntry = new Entry(source, target);
                // Looks for an entry equal to the one about to be saved. A hit only triggers the
                // prompt when adding, or when the hit is not the entry being edited; re-saving an
                // unchanged entry finds itself and goes on without asking.
                Entry existEntry = m_formMDB.FindEntry(checkEntry, true);
                if (existEntry != null)
                {
                    if (m_entry == null || !Cmp.CompareEntry(m_entry, existEntry, false))
                    {
                        string msg;
                        // Picks the overwrite question that matches the layout used for this pair.
                        if (engPair == "English to Spanish")
                        {
                            msg = Properties.Resources.StrRes_UpdateExistESMessage;
                        }
                        else if (engPair == "Japanese to ChineseS" || engPair == "Japanese to ChineseT")
                        {
                            msg = Properties.Resources.StrRes_UpdateExistJCMessage;
                        }
                        else if (engPair == "ChineseS to Japanese" || engPair == "ChineseT to Japanese")
                        {
                            msg = Properties.Resources.StrRes_UpdateExistCJMessage;
                        }
                        else
                        {
                            msg = Properties.Resources.StrRes_UpdateExistLnHMessage;
                        }
                        if (DialogResult.Yes == MessageBox.Show(this, msg, Properties.Resources.StrRes_AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            // Yes makes the existing entry the one to be replaced by the new
                            // values.
                            m_entry = existEntry;
                        }
                        else
                        {
                            // No keeps the dialog open for further editing and clears the OK flag,
                            // so a later close without pressing OK again saves nothing.
                            e.Cancel = true;
                            m_OK = false;
                            return;
                        }
                    }
                }

                string em;
                // Passes the old entry (null when adding with no duplicate) and the new one; on
                // any result other than EH_NoError, em holds the message shown to the user.
                EHUpdateResult res = m_formMDB.UpdateUDEntry(m_entry, checkEntry, out em);
                if (res != EHUpdateResult.EH_NoError)
                {
                    MessageBox.Show(this, em, Properties.Resources.StrRes_AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    // A failed update keeps the dialog open and clears the flag, in the same way
                    // as a declined overwrite.
                    e.Cancel = true;
                    m_OK = false;
                }
            }
        }
        private void EntryForm_FormClosed(object sender, FormClosedEventArgs e)
        {

        }
        #endregion override methods

        #region private methods

        /// <summary>
        /// Display table for pattern strings, filled in the constructor.
        /// </summary>
        private Hashtable m_UIPattern;
        /// <summary>
        /// Does nothing while the pattern list is hidden, which is every layout except the last.
        /// Otherwise it clears the list, so any earlier selection is lost, and adds one item per
        /// helper pattern, showing the localized text and keeping the raw string as the value. An
        /// empty or null result leaves the list empty and disabled.
        /// </summary>
        private void UpdateSrcInflectionPattern(string src, string pos, string gender)
        {
            if (this.cbSrcInflectionPattern.Visible)
            {
                this.cbSrcInflectionPattern.Items.Clear();

                //原語の活用パターン取得
                Array patterns = (Array)m_entryHelper.GetSourcePattern(m_xlateHelper.GetCurrentEngine(), m_xlateHelper.GetCurrentEnginePair(), src, pos, gender);
                if (patterns == null || patterns.Length <= 0)
                {
                    this.cbSrcInflectionPattern.Enabled = false;
                    return;
                }
                this.cbSrcInflectionPattern.Enabled = true;

                //原語の活用パターンを編集
                foreach (string pattern in patterns)
                {
                    EntryAttrItem item = new EntryAttrItem((string)m_UIPattern[pattern.Trim()], pattern);
                    this.cbSrcInflectionPattern.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// Selects the item whose raw value equals the requested pattern, or the first item when
        /// the request is null, empty or not offered, and returns the selected raw value. It
        /// returns null only when the list has no items. Setting the selection raises
        /// SelectedIndexChanged, which the m_loading and m_updating guards stop from causing
        /// another round of updates.
        /// </summary>
        private string SelectSrcInflectionPattern(string pat)
        {
            string value = null;
            if (this.cbSrcInflectionPattern.Items.Count > 0)
            {
                if (!String.IsNullOrEmpty(pat))
                {
                    //原語の活用パターンを指定
                    foreach (EntryAttrItem item in this.cbSrcInflectionPattern.Items)
                    {
                        if (item.Value == pat)
                        {
                            this.cbSrcInflectionPattern.SelectedItem = item;
                            value = item.Value;
                            break;
                        }
                    }
                }

                if (value == null)
                {
                    //指定がない場合、先頭の項目を指定
                    this.cbSrcInflectionPattern.SelectedIndex = 0;
                    EntryAttrItem item = (EntryAttrItem)this.cbSrcInflectionPattern.SelectedItem;
                    value = item.Value;
                }
            }
            return value;
        }

        /// <summary>
        /// Fills the inflected-form box only while it is visible, joining the non-empty helper
        /// words with CRLF; for example {"book", "", "books"} becomes "book\r\nbooks". An empty or
        /// null result clears and disables the box.
        /// </summary>
        private void UpdateSrcInflection(string src, string pos, string gender, string pat)
        {
            if (tbSrcInflection.Visible)
            {
                Array words = (Array)m_entryHelper.GetSourceInflectWord(m_xlateHelper.GetCurrentEngine(), m_xlateHelper.GetCurrentEnginePair(), src, pos, gender, pat);
                if (words == null || words.Length <= 0)
                {
                    this.tbSrcInflection.Text = "";
                    this.tbSrcInflection.Enabled = false;
                    return;
                }
                this.tbSrcInflection.Enabled = true;

                string buff = "";
                foreach (string word in words)
                {
                    if (!String.IsNullOrEmpty(word))
                    {
                        if (buff.Length > 0)
                        {
                            buff += "\r\n";
                        }
                        buff += word;
                    }
                }
                tbSrcInflection.Text = buff;
            }
        }

        /// <summary>
        /// Display table for gender strings, shared by the source and target gender lists.
        /// </summary>
        private Hashtable m_UIGender;
        /// <summary>
        /// Does the same for the source gender list as UpdateSrcInflectionPattern does for
        /// patterns: clear, query by text and part of speech, and disable when nothing comes back.
        /// </summary>
        private void UpdateSrcGender(string src, string pos)
        {
            if (this.cbSrcGender.Visible)
            {
                this.cbSrcGender.Items.Clear();

                //原語の性別取得
                Array genders = (Array)m_entryHelper.GetSourceGender(m_xlateHelper.GetCurrentEngine(), m_xlateHelper.GetCurrentEnginePair(), src, pos);
                if (genders == null || genders.Length <= 0)
                {
                    this.cbSrcGender.Enabled = false;
                    return;
                }
                this.cbSrcGender.Enabled = true;

                foreach (string gender in genders)
                {
                    EntryAttrItem item = new EntryAttrItem((string)m_UIGender[gender.Trim()], gender);
                    this.cbSrcGender.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// Selects the matching source gender or falls back to the first item; returns null only
        /// for an empty list.
        /// </summary>
        private string SelectSrcGender(string gender)
        {
            string value = null;
            if (this.cbSrcGender.Items.Count > 0)
            {
                if (!String.IsNullOrEmpty(gender))
                {
                    //性別を指定
                    foreach (EntryAttrItem item in this.cbSrcGender.Items)
                    {
                        if (item.Value == gender)
                        {
                            this.cbSrcGender.SelectedItem = item;
                            value = item.Value;
                            break;
                        }
                    }
                }

                if (value == null)
                {
                    //指定がない場合、先頭の項目を指定
                    this.cbSrcGender.SelectedIndex = 0;
                    EntryAttrItem item = (EntryAttrItem)this.cbSrcGender.SelectedItem;
                    value = item.Value;
                }
            }
            return value;
        }

        /// <summary>
        /// Used only by the English to Spanish layout, the only one that shows the target gender
        /// list; it fills the list from the target singular.
        /// </summary>
        private void UpdateTrgGender(string trg, string pos)
        {
            if (this.cbTrgGender.Visible)
            {
                this.cbTrgGender.Items.Clear();

                //訳語の性別取得
                Array genders = (Array)m_entryHelper.GetTargetGender(m_xlateHelper.GetCurrentEngine(), m_xlateHelper.GetCurrentEnginePair(), trg, pos);
                if (genders == null || genders.Length <= 0)
                {
                    this.cbTrgGender.Enabled = false;
                    return;
                }
                this.cbTrgGender.Enabled = true;

                //訳語の性別を編集
                foreach (string gender in genders)
                {
                    EntryAttrItem item = new EntryAttrItem((string)m_UIGender[gender.Trim()], gender);
                    this.cbTrgGender.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// Selects the matching target gender or falls back to the first item; returns null only
        /// for an empty list.
        /// </summary>
        private string SelectTrgGender(string gender)
        {
            string value = null;
            if (this.cbTrgGender.Items.Count > 0)
            {
                if (!String.IsNullOrEmpty(gender))
                {
                    //性別を指定
                    foreach (EntryAttrItem item in this.cbTrgGender.Items)
                    {
                        if (item.Value == gender)
                        {
                            this.cbTrgGender.SelectedItem = item;
                            value = item.Value;
                            break;
                        }
                    }
                }

                if (value == null)
                {
                    //指定がない場合、先頭の項目を指定
                    this.cbTrgGender.SelectedIndex = 0;
                    EntryAttrItem item = (EntryAttrItem)this.cbTrgGender.SelectedItem;
                    value = item.Value;
                }
            }
            return value;
        }

        /// <summary>
        /// Central reaction to edits. Skipped entirely during Load; otherwise it marks the form
        /// dirty, and then returns early when it is already running. That guard is needed because
        /// refilling and reselecting the lists below raises SelectedIndexChanged, which calls back
        /// here.
        /// </summary>
        private void UpdateControl()
        {
            if (m_loading)
            {
                return;
            }

            m_dirty = true;

            if (m_updating)
            {
                return;
            }

            m_updating = true;

            string engPair = m_xlateHelper.GetCurrentEnginePair();
            string[] langs = StrUtil.SplitLanguagePair(engPair);

            // The target gender is queried again for the current target singular. If the user had
            // picked "Feminine" and the new list still offers it, it stays selected; otherwise the
            // first gender is selected.
            if (engPair == "English to Spanish")
            {
                if (!String.IsNullOrEmpty(this.tbTrgSingular.Text))
                {
                    // The current choice is read before UpdateTrgGender clears the items, because
                    // clearing drops the selection.
                    EntryAttrItem item = (EntryAttrItem)this.cbTrgGender.SelectedItem;
                    string trg = item != null ? item.Value : null;
                    UpdateTrgGender(this.tbTrgSingular.Text, c_Noun);
                    SelectTrgGender(trg);
                }
            }
            else if (engPair == "Japanese to ChineseS" || engPair == "Japanese to ChineseT" ||
                engPair == "ChineseS to Japanese" || engPair == "ChineseT to Japanese")
            {
                //何もしない
            }
            else
            {
                // English source: the patterns are queried with no gender, and then the inflected
                // forms are queried for the selected pattern.
                if (langs[0] == "English")
                {
                    if (!String.IsNullOrEmpty(this.tbSrcSingular.Text))
                    {
                        EntryAttrItem item = (EntryAttrItem)this.cbSrcInflectionPattern.SelectedItem;
                        string pat = item != null ? item.Value : null;
                        UpdateSrcInflectionPattern(this.tbSrcSingular.Text, c_Noun, null);
                        SelectSrcInflectionPattern(pat);
                    }
                    // The selection is checked again because refilling may have left the pattern
                    // list empty, in which case the inflected-form box keeps its previous content.
                    if (!String.IsNullOrEmpty(this.tbSrcSingular.Text) && this.cbSrcInflectionPattern.SelectedItem != null)
                    {
                        EntryAttrItem pat = (EntryAttrItem)this.cbSrcInflectionPattern.SelectedItem;
                        UpdateSrcInflection(this.tbSrcSingular.Text, c_Noun, null, pat.Value);
                    }
                }
                else
                {
                    // Other sources form a chain, where each step needs the previous step's
                    // selection: gender, then the patterns for that gender, then the inflected
                    // forms for that gender and pattern.
                    if (!String.IsNullOrEmpty(this.tbSrcSingular.Text))
                    {
                        EntryAttrItem item = (EntryAttrItem)this.cbSrcGender.SelectedItem;
                        string gender = item != null ? item.Value : null;
                        UpdateSrcGender(this.tbSrcSingular.Text, c_Noun);
                        SelectSrcGender(gender);
                    }
                    if (!String.IsNullOrEmpty(this.tbSrcSingular.Text) && this.cbSrcGender.SelectedItem != null)
                    {
                        EntryAttrItem item = (EntryAttrItem)this.cbSrcInflectionPattern.SelectedItem;
                        string pat = item != null ? item.Value : null;
                        EntryAttrItem itemGender = (EntryAttrItem)this.cbSrcGender.SelectedItem;
                        UpdateSrcInflectionPattern(this.tbSrcSingular.Text, c_Noun, itemGender.Value);
                        SelectSrcInflectionPattern(pat);
                    }
                    if (!String.IsNullOrEmpty(this.tbSrcSingular.Text) && this.cbSrcGender.SelectedItem != null && this.cbSrcInflectionPattern.SelectedItem != null)
                    {
                        EntryAttrItem itemGender = (EntryAttrItem)this.cbSrcGender.SelectedItem;
                        EntryAttrItem itemPattern = (EntryAttrItem)this.cbSrcInflectionPattern.SelectedItem;
                        UpdateSrcInflection(this.tbSrcSingular.Text, c_Noun, itemGender.Value, itemPattern.Value);
                    }
                }
            }

            // Reopens UpdateControl for the next user edit.
            m_updating = false;
        }

        /// <summary>
        /// All seven change handlers route to UpdateControl, so any edit on either side updates the
        /// dependent lists and marks the form dirty.
        /// </summary>
        private void tbSrcSingular_TextChanged(object sender, EventArgs e)
        {
            UpdateControl();
        }

        private void tbSrcPlural_TextChanged(object sender, EventArgs e)
        {
            UpdateControl();
        }

        private void cbSrcInflectionPattern_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControl();
        }

        private void cbSrcGender_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControl();
        }

        private void tbTrgSingular_TextChanged(object sender, EventArgs e)
        {
            UpdateControl();
        }

        private void tbTrgPlural_TextChanged(object sender, EventArgs e)
        {
            UpdateControl();
        }

        private void cbTrgGender_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControl();
        }
        #endregion private methods

        #region change

        /// <summary>
        /// m_dirty is set by every edit after Load; m_updating is the re-entrancy guard for
        /// UpdateControl; m_OK is read by FormClosing to decide whether to save.
        /// </summary>
        private bool m_dirty = false;
        private bool m_updating = false;
        private bool m_OK = false;
        #endregion change

        #region UI event methods

        /// <summary>
        /// The click handler runs before the dialog close is processed, so FormClosing sees the
        /// flag set and attempts the save.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            m_OK = true;
        }

        /// <summary>
        /// Clearing the flag makes a close through Cancel or Esc skip saving, even after an earlier
        /// OK attempt failed.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            m_OK = false;
        }
        #endregion UI event methods
    }
}

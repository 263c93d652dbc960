/*
 * Runs a three-section WinForms user control (source, middle, target), each section holding a text
 * box, gender and pattern combo boxes and lookup buttons, with an optional plural text box under
 * the middle text, and exposes these to a host through properties and subscribe methods. A host
 * configures a combo box or the plural row by setting its *Used flag first and its *Enabled
 * property afterwards, because only the Enabled setters turn the flags into visibility.
 * SourceEnabled and TargetEnabled end by calling MiddleEnabled, so after either runs the middle
 * section is on exactly when at least one side's text box is enabled. Text-change handlers
 * re-evaluate the lookup buttons from text length on every edit, and the Add* methods attach host
 * handlers without duplicating them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DalleTia.StringUtils;

namespace WindowsControlLibraryType2
{
    public partial class WindowsControlLibraryType2 : UserControl
    {
        /// <summary>
        /// Language names set through the *Language properties; each setter also looks its name up
        /// in m_strIMEON_Lang to choose the IME mode of the matching text box.
        /// </summary>
        private string fstrSourceLanguage;
        private string fstrMiddleLanguage;
        private string fstrTargetLanguage;

        /// <summary>
        /// Gates read by the *ComboBoxEnabled setters and the *ComboBoxIndex getters: while a flag
        /// is false its combo box and label stay hidden and its index reads as -1. Changing a flag
        /// shows nothing until the matching Enabled setter runs again.
        /// </summary>
        private bool fIsUsedSourceGender;
        private bool fIsUsedSourcePattern;
        private bool fIsUsedMiddleGender;
        private bool fIsUsedMiddlePattern;
        private bool fIsUsedTargetGender;
        private bool fIsUsedTargetPattern;
        /// <summary>
        /// Tie each middle combo box to the source or target side; MiddleEnabled enables a middle
        /// combo box only when a set flag names a side whose text box is enabled.
        /// </summary>
        private bool fIsMiddleGenderAsSource;
        private bool fIsMiddleGenderAsTarget;
        private bool fIsMiddlePatternAsSource;
        private bool fIsMiddlePatternAsTarget;
        /// <summary>
        /// Languages that switch the IME on. Array.IndexOf compares whole strings case-sensitively,
        /// so "Japanese" turns it on while "japanese" or null leaves it off.
        /// </summary>
        private string[] m_strIMEON_Lang = { "Japanese", "Chinese", "ChineseS", "ChineseT" };
        /// <summary>
        /// Gate for the plural row, read by PluralTextBoxEnabled; it starts false, so the plural
        /// box stays hidden until both this flag and PluralTextBoxEnabled are set true.
        /// </summary>
        private bool fIsUsedPluralText;



        public WindowsControlLibraryType2()
        {
            // Child controls must exist before the lines below touch them. The lookup buttons
            // start disabled because every text box starts empty, which is also what the
            // TextChanged handlers would set.
            InitializeComponent();

            SourceLookupButton.Enabled = false;
            MiddleLookupSourceButton.Enabled = false;
            TargetLookupButton.Enabled = false;

            // Default cap of 1024 characters, which the *TextBoxMaxLength setters can replace
            // later; the plural box keeps the TextBox default unless PluralTextBoxMaxLength is
            // set.
            SourceTextBox.MaxLength = 1024;
            MiddleTextBox.MaxLength = 1024;
            TargetTextBox.MaxLength = 1024;

            fIsUsedPluralText = false;

            // The plural box and both of its labels start hidden; only PluralTextBoxEnabled shows
            // them again.
            PluralTextBox.Visible = false;
            SourceTextLabel.Visible = false;
            PluralTextLabel.Visible = false;
        }
        /// <summary>
        /// Sums the heights and vertical margins of the three stacked panels; the fourth table row
        /// holds no control and is not counted. With the layout heights 110, 111 and 110 and the
        /// 3-pixel margins implied by the panel positions, this gives 6+110+6+111+6+110 = 349.
        /// </summary>
        public int ControlHeight
        {
            get
            {
                int nHeight;
                nHeight = LibraryPanel1.Margin.Top + LibraryPanel1.Margin.Bottom + LibraryPanel1.Size.Height
                        + LibraryPanel2.Margin.Top + LibraryPanel2.Margin.Bottom + LibraryPanel2.Size.Height
                        + LibraryPanel3.Margin.Top + LibraryPanel3.Margin.Bottom + LibraryPanel3.Size.Height;
                return nHeight;
            }
        }
        /// <summary>
        /// Write-only. Switches the whole source section, then recomputes the middle section
        /// through MiddleEnabled, whose values for the middle combo boxes and
        /// MiddleLookupSourceButton replace the ones set here.
        /// </summary>
        public bool SourceEnabled
        {
            set
            {
                SourceTextBox.Enabled = value;

                // A lookup needs text, so the button is enabled only when the section is on and
                // the box is non-empty.
                SourceLookupButton.Enabled = value && SourceTextBox.Text.Length > 0;

                SourceGenderComboBox.Enabled = value;
                SourcePatternComboBox.Enabled = value;

                MiddleGenderComboBox.Enabled = value || fIsMiddleGenderAsTarget;
                MiddlePatternComboBox.Enabled = value || fIsMiddlePatternAsTarget;

                MiddleLookupSourceButton.Enabled = value && SourceTextBox.Text.Length > 0;

                // Tests the text boxes' Enabled state rather than value, so the target side counts
                // as well: disabling source while target is enabled still leaves MiddleEnabled
                // true.
                if (!SourceTextBox.Enabled && !TargetTextBox.Enabled)
                {
                    MiddleEnabled = false;
                }
                else
                {
                    MiddleEnabled = true;
                }

                // Text is cleared only after MiddleEnabled has run, so that setter still saw the
                // old source text; clearing non-empty text fires SourceTextBox_TextChanged, which
                // disables SourceLookupButton.
                if (!value)
                {
                    SourceTextBox.Text = "";
                }
            }
        }
        /// <summary>
        /// Write-only; SourceEnabled and TargetEnabled call it after setting their text boxes'
        /// Enabled, which this setter reads. Each middle lookup button also needs the matching
        /// side's text to be non-empty.
        /// </summary>
        public bool MiddleEnabled
        {
            set
            {
                MiddleTextBox.Enabled = value;

                MiddleLookupSourceButton.Enabled = value && SourceTextBox.Text.Length > 0;
                MiddleLookupTargetButton.Enabled = value && TargetTextBox.Text.Length > 0;
                // Middle combo boxes can be enabled only when they are tied to an enabled side
                // through the AsSource or AsTarget flags. With neither flag set, they stay disabled
                // even while the middle field is active.
                MiddleGenderComboBox.Enabled = value ? (fIsMiddleGenderAsSource && SourceTextBox.Enabled) || (fIsMiddleGenderAsTarget && TargetTextBox.Enabled) : false;
                MiddlePatternComboBox.Enabled = value ? (fIsMiddlePatternAsSource && SourceTextBox.Enabled) || (fIsMiddlePatternAsTarget && TargetTextBox.Enabled) : false;

                // Disabling clears the middle text, which fires MiddleTextBox_TextChanged and
                // disables both middle lookup buttons when there was text.
                if (!value)
                {
                    MiddleTextBox.Text = "";
                }
            }
        }
        /// <summary>
        /// Mirror of SourceEnabled for the target section; its closing call to MiddleEnabled
        /// recomputes the middle combo boxes and MiddleLookupTargetButton after this setter sets
        /// them.
        /// </summary>
        public bool TargetEnabled
        {
            set
            {
                TargetTextBox.Enabled = value;

                TargetLookupButton.Enabled = value && TargetTextBox.Text.Length > 0;

                TargetGenderComboBox.Enabled = value;
                TargetPatternComboBox.Enabled = value;

                MiddleGenderComboBox.Enabled = value || fIsMiddleGenderAsSource;
                MiddlePatternComboBox.Enabled = value || fIsMiddlePatternAsSource;

                MiddleLookupTargetButton.Enabled = value && TargetTextBox.Text.Length > 0;

                if (!SourceTextBox.Enabled && !TargetTextBox.Enabled)
                {
                    MiddleEnabled = false;
                }
                else
                {
                    MiddleEnabled = true;
                }

                if (!value)
                {
                    TargetTextBox.Text = "";
                }
            }
        }
        /// <summary>
        /// Setting a language always clears the source text first, even when the same name is set
        /// again; the clear fires SourceTextBox_TextChanged if text was present.
        /// </summary>
        public string SourceLanguage
        {
            get
            {
                return fstrSourceLanguage;
            }
            set
            {
                SourceTextBox.Text = "";
                fstrSourceLanguage = value;
                if (Array.IndexOf(m_strIMEON_Lang, fstrSourceLanguage) >= 0)
                {
                    SourceTextBox.ImeMode = ImeMode.On;
                }
                else
                {
                    SourceTextBox.ImeMode = ImeMode.Off;
                }
            }
        }
        /// <summary>
        /// The plural box follows the middle language's IME mode too, though only the middle text
        /// box is cleared here.
        /// </summary>
        public string MiddleLanguage
        {
            get
            {
                return fstrMiddleLanguage;
            }
            set
            {
                MiddleTextBox.Text = "";
                fstrMiddleLanguage = value;
                if (Array.IndexOf(m_strIMEON_Lang, fstrMiddleLanguage) >= 0)
                {
                    MiddleTextBox.ImeMode = ImeMode.On;
                    PluralTextBox.ImeMode = ImeMode.On;
                }
                else
                {
                    MiddleTextBox.ImeMode = ImeMode.Off;
                    PluralTextBox.ImeMode = ImeMode.Off;
                }
            }
        }
        public string TargetLanguage
        {
            get
            {
                return fstrTargetLanguage;
            }
            set
            {
                TargetTextBox.Text = "";
                fstrTargetLanguage = value;
                if (Array.IndexOf(m_strIMEON_Lang, fstrTargetLanguage) >= 0)
                {
                    TargetTextBox.ImeMode = ImeMode.On;
                }
                else
                {
                    TargetTextBox.ImeMode = ImeMode.Off;
                }
            }
        }
        /// <summary>
        /// The getter reports only the text box's font family. The setter swaps the family on the
        /// text box and both source combo boxes, each keeping its own size, style and unit.
        /// </summary>
        public string SourceTextFont
        {
            get
            {
                return SourceTextBox.Font.Name;
            }
            set
            {
                SourceTextBox.Font = ChangeFontName(SourceTextBox.Font, value);
                SourceGenderComboBox.Font = ChangeFontName(SourceGenderComboBox.Font, value);
                SourcePatternComboBox.Font = ChangeFontName(SourcePatternComboBox.Font, value);
            }
        }
        /// <summary>
        /// Also applies to the plural box, which shares the middle section's font family.
        /// </summary>
        public string MiddleTextFont
        {
            get
            {
                return MiddleTextBox.Font.Name;
            }
            set
            {
                MiddleTextBox.Font = ChangeFontName(MiddleTextBox.Font, value);
                MiddleGenderComboBox.Font = ChangeFontName(MiddleGenderComboBox.Font, value);
                MiddlePatternComboBox.Font = ChangeFontName(MiddlePatternComboBox.Font, value);
                PluralTextBox.Font = ChangeFontName(PluralTextBox.Font, value);
            }
        }
        public string TargetTextFont
        {
            get
            {
                return TargetTextBox.Font.Name;
            }
            set
            {
                TargetTextBox.Font = ChangeFontName(TargetTextBox.Font, value);
                TargetGenderComboBox.Font = ChangeFontName(TargetGenderComboBox.Font, value);
                TargetPatternComboBox.Font = ChangeFontName(TargetPatternComboBox.Font, value);
            }
        }
        /// <summary>
        /// Reads as empty while the box is disabled, even if text remains in it; the setter writes
        /// regardless of Enabled and fires SourceTextBox_TextChanged when the text changes.
        /// </summary>
        public string SourceText
        {
            get
            {
                if (SourceTextBox.Enabled)
                {
                    return SourceTextBox.Text;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                SourceTextBox.Text = value;
            }
        }
        public string MiddleText
        {
            get
            {
                if (MiddleTextBox.Enabled)
                {
                    return MiddleTextBox.Text;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                MiddleTextBox.Text = value;
            }
        }
        /// <summary>
        /// Follows PluralTextBox.Enabled, not its visibility: the constructor hides the box without
        /// disabling it, so text set here reads back until PluralTextBoxEnabled disables the box.
        /// </summary>
        public string PluralText
        {
            get
            {
                if (PluralTextBox.Enabled)
                {
                    return PluralTextBox.Text;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                PluralTextBox.Text = value;
            }
        }
        public string TargetText
        {
            get
            {
                if (TargetTextBox.Enabled)
                {
                    return TargetTextBox.Text;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                TargetTextBox.Text = value;
            }
        }
        /// <summary>
        /// Write-only; replaces the 1024 default set in the constructor.
        /// </summary>
        public int SourceTextBoxMaxLength
        {
            set
            {
                SourceTextBox.MaxLength = value;
            }
        }
        public int MiddleTextBoxMaxLength
        {
            set
            {
                MiddleTextBox.MaxLength = value;
            }
        }
        public int PluralTextBoxMaxLength
        {
            set
            {
                PluralTextBox.MaxLength = value;
            }
        }
        public int TargetTextBoxMaxLength
        {
            set
            {
                TargetTextBox.MaxLength = value;
            }
        }
        /// <summary>
        /// Caption of the source group box, which the layout initialises to "groupBox1".
        /// </summary>
        public string SourceGroupBoxText
        {
            get
            {
                return SourceGroupBox.Text;
            }
            set
            {
                SourceGroupBox.Text = value;
            }
        }
        public string MiddleGroupBoxText
        {
            get
            {
                return MiddleGroupBox.Text;
            }
            set
            {
                MiddleGroupBox.Text = value;
            }
        }
        public string TargetGroupBoxText
        {
            get
            {
                return TargetGroupBox.Text;
            }
            set
            {
                TargetGroupBox.Text = value;
            }
        }
        /// <summary>
        /// Setting the flag alone changes nothing on screen; PluralTextBoxEnabled must be set
        /// afterwards to apply it.
        /// </summary>
        public bool PluralTextBoxUsed
        {
            get
            {
                return fIsUsedPluralText;
            }
            set
            {
                fIsUsedPluralText = value;
            }
        }
        /// <summary>
        /// Stores the flag only; SourceGenderComboBoxEnabled and SourceGenderComboBoxIndex read it.
        /// </summary>
        public bool SourceGenderComboBoxUsed
        {
            get
            {
                return fIsUsedSourceGender;
            }
            set
            {
                fIsUsedSourceGender = value;
            }
        }
        public bool SourcePatternComboBoxUsed
        {
            get
            {
                return fIsUsedSourcePattern;
            }
            set
            {
                fIsUsedSourcePattern = value;
            }
        }
        public bool MiddleGenderComboBoxUsed
        {
            get
            {
                return fIsUsedMiddleGender;
            }
            set
            {
                fIsUsedMiddleGender = value;
            }
        }
        public bool MiddlePatternComboBoxUsed
        {
            get
            {
                return fIsUsedMiddlePattern;
            }
            set
            {
                fIsUsedMiddlePattern = value;
            }
        }
        public bool TargetGenderComboBoxUsed
        {
            get
            {
                return fIsUsedTargetGender;
            }
            set
            {
                fIsUsedTargetGender = value;
            }
        }
        public bool TargetPatternComboBoxUsed
        {
            get
            {
                return fIsUsedTargetPattern;
            }
            set
            {
                fIsUsedTargetPattern = value;
            }
        }
        /// <summary>
        /// Read by MiddleEnabled and TargetEnabled, so a change takes effect only the next time one
        /// of those setters runs.
        /// </summary>
        public bool MiddleGenderAsSource
        {
            get
            {
                return fIsMiddleGenderAsSource;
            }
            set
            {
                fIsMiddleGenderAsSource = value;
            }
        }
        public bool MiddleGenderAsTarget
        {
            get
            {
                return fIsMiddleGenderAsTarget;
            }
            set
            {
                fIsMiddleGenderAsTarget = value;
            }
        }
        public bool MiddlePatternAsSource
        {
            get
            {
                return fIsMiddlePatternAsSource;
            }
            set
            {
                fIsMiddlePatternAsSource = value;
            }
        }
        public bool MiddlePatternAsTarget
        {
            get
            {
                return fIsMiddlePatternAsTarget;
            }
            set
            {
                fIsMiddlePatternAsTarget = value;
            }
        }
        /// <summary>
        /// The getter reports visibility, not Enabled. The setter shows and enables the plural row
        /// only when value and fIsUsedPluralText are both true; value=true with the flag false
        /// hides it, and value=false always hides and disables it.
        /// </summary>
        public bool PluralTextBoxEnabled
        {
            get
            {
                return PluralTextBox.Visible;
            }
            set
            {
                SourceTextLabel.Visible = value ? fIsUsedPluralText : value;
                PluralTextLabel.Visible = value ? fIsUsedPluralText : value;
                PluralTextBox.Visible = value ? fIsUsedPluralText : value;
                PluralTextBox.Enabled = value ? fIsUsedPluralText : value;

            }
        }

        /// <summary>
        /// Visibility is value AND fIsUsedSourceGender, but Enabled depends only on whether the box
        /// holds items, so an empty box is disabled and a filled one is enabled even while hidden.
        /// </summary>
        public bool SourceGenderComboBoxEnabled
        {
            get
            {
                return SourceGenderComboBox.Visible;
            }
            set
            {
                SourceGenderLabel.Visible = value ? fIsUsedSourceGender : value;
                SourceGenderComboBox.Visible = value ? fIsUsedSourceGender : value;
                SourceGenderComboBox.Enabled = (SourceGenderComboBox.Items.Count > 0);
            }
        }

        public bool SourcePatternComboBoxEnabled
        {
            get
            {
                return SourcePatternComboBox.Visible;
            }
            set
            {
                SourcePatternLabel.Visible = value ? fIsUsedSourcePattern : value;
                SourcePatternComboBox.Visible = value ? fIsUsedSourcePattern : value;
                SourcePatternComboBox.Enabled = (SourcePatternComboBox.Items.Count > 0);
            }
        }

        /// <summary>
        /// Same rule as SourceGenderComboBoxEnabled; the item-count result replaces whatever
        /// MiddleEnabled last set for this box.
        /// </summary>
        public bool MiddleGenderComboBoxEnabled
        {
            get
            {
                return MiddleGenderComboBox.Visible;
            }
            set
            {
                MiddleGenderLabel.Visible = value ? fIsUsedMiddleGender : value;
                MiddleGenderComboBox.Visible = value ? fIsUsedMiddleGender : value;
                MiddleGenderComboBox.Enabled = (MiddleGenderComboBox.Items.Count > 0);
            }
        }

        public bool MiddlePatternComboBoxEnabled
        {
            get
            {
                return MiddlePatternComboBox.Visible;
            }
            set
            {
                MiddlePatternLabel.Visible = value ? fIsUsedMiddlePattern : value;
                MiddlePatternComboBox.Visible = value ? fIsUsedMiddlePattern : value;
                MiddlePatternComboBox.Enabled = (MiddlePatternComboBox.Items.Count > 0);
            }
        }

        public bool TargetGenderComboBoxEnabled
        {
            get
            {
                return TargetGenderComboBox.Visible;
            }
            set
            {
                TargetGenderLabel.Visible = value ? fIsUsedTargetGender : value;
                TargetGenderComboBox.Visible = value ? fIsUsedTargetGender : value;
                TargetGenderComboBox.Enabled = (TargetGenderComboBox.Items.Count > 0);
            }
        }

        public bool TargetPatternComboBoxEnabled
        {
            get
            {
                return TargetPatternComboBox.Visible;
            }
            set
            {
                TargetPatternLabel.Visible = value ? fIsUsedTargetPattern : value;
                TargetPatternComboBox.Visible = value ? fIsUsedTargetPattern : value;
                TargetPatternComboBox.Enabled = (TargetPatternComboBox.Items.Count > 0);
            }
        }
        /// <summary>
        /// Current display text of the combo box, returned even while the box is hidden or its Used
        /// flag is false.
        /// </summary>
        public string SourceGenderComboBoxText
        {
            get
            {
                return SourceGenderComboBox.Text;
            }
        }

        public string SourcePatternComboBoxText
        {
            get
            {
                return SourcePatternComboBox.Text;
            }
        }

        public string MiddleGenderComboBoxText
        {
            get
            {
                return MiddleGenderComboBox.Text;
            }
        }

        public string MiddlePatternComboBoxText
        {
            get
            {
                return MiddlePatternComboBox.Text;
            }
        }

        public string TargetGenderComboBoxText
        {
            get
            {
                return TargetGenderComboBox.Text;
            }
        }

        public string TargetPatternComboBoxText
        {
            get
            {
                return TargetPatternComboBox.Text;
            }
        }

        /// <summary>
        /// Returns -1 when the Used flag is off; otherwise SelectedIndex, which is itself -1 when
        /// nothing is selected, so the value alone does not tell the two cases apart.
        /// </summary>
        public int SourceGenderComboBoxIndex
        {
            get
            {
                if (fIsUsedSourceGender)
                {
                    return SourceGenderComboBox.SelectedIndex;
                }
                return -1;
            }
        }

        public int SourcePatternComboBoxIndex
        {
            get
            {
                if (fIsUsedSourcePattern)
                {
                    return SourcePatternComboBox.SelectedIndex;
                }
                else
                {
                    return -1;
                }
            }
        }

        public int MiddleGenderComboBoxIndex
        {
            get
            {
                if (fIsUsedMiddleGender)
                {
                    return MiddleGenderComboBox.SelectedIndex;
                }
                return -1;
            }
        }

        public int MiddlePatternComboBoxIndex
        {
            get
            {
                if (fIsUsedMiddlePattern)
                {
                    return MiddlePatternComboBox.SelectedIndex;
                }
                return -1;
            }
        }

        public int TargetGenderComboBoxIndex
        {
            get
            {
                if (fIsUsedTargetGender)
                {
                    return TargetGenderComboBox.SelectedIndex;
                }
                return -1;
            }
        }

        public int TargetPatternComboBoxIndex
        {
            get
            {
                if (fIsUsedTargetPattern)
                {
                    return TargetPatternComboBox.SelectedIndex;
                }
                return -1;
            }
        }

        /// <summary>
        /// Write-only; each Items setter passes its array to SetComboBoxItems, which keeps the
        /// previous choice when a prefix match exists.
        /// </summary>
        public object[] SourceGenderComboBoxItems
        {
            set
            {
                SetComboBoxItems(SourceGenderComboBox, value);
            }
        }

        public object[] SourcePatternComboBoxItems
        {
            set
            {
                SetComboBoxItems(SourcePatternComboBox, value);
            }
        }

        public object[] MiddleGenderComboBoxItems
        {
            set
            {
                SetComboBoxItems(MiddleGenderComboBox, value);
            }
        }

        public object[] MiddlePatternComboBoxItems
        {
            set
            {
                SetComboBoxItems(MiddlePatternComboBox, value);
            }
        }

        public object[] TargetGenderComboBoxItems
        {
            set
            {
                SetComboBoxItems(TargetGenderComboBox, value);
            }
        }

        public object[] TargetPatternComboBoxItems
        {
            set
            {
                SetComboBoxItems(TargetPatternComboBox, value);
            }
        }

        /// <summary>
        /// Empties every text box and combo box but leaves Enabled, visibility, fonts and flags as
        /// they are; clearing non-empty text fires the TextChanged handlers, which disable the
        /// related lookup buttons.
        /// </summary>
        public void InitControls()
        {
            SourceTextBox.Text = "";
            MiddleTextBox.Text = "";
            PluralTextBox.Text = "";
            TargetTextBox.Text = "";
            SourceGenderComboBox.Items.Clear();
            SourcePatternComboBox.Items.Clear();
            MiddleGenderComboBox.Items.Clear();
            MiddlePatternComboBox.Items.Clear();
            TargetGenderComboBox.Items.Clear();
            TargetPatternComboBox.Items.Clear();
        }

        /// <summary>
        /// The old text is read before Clear, then FindString picks the first new item that starts
        /// with it, ignoring case. With old text "Be" and items {"alpha","beta"} index 1 is
        /// selected; with no match index 0 is. Setting SelectedIndex fires any registered
        /// SelectedIndexChanged handlers.
        /// </summary>
        public void SetComboBoxItems(ComboBox cBox, object[] items)
        {
            string strText = cBox.Text;

            cBox.Items.Clear();
            // A null array throws here, after Clear has already emptied the box.
            if (items.Length > 0)
            {
                // Enables the box whenever items arrive, whatever state the section's Enabled
                // setters left it in.
                cBox.Enabled = true;
                cBox.Items.AddRange(items);
                int nIndex = cBox.FindString(strText);
                if (nIndex >= 0)
                {
                    cBox.SelectedIndex = nIndex;
                }
                else
                {
                    cBox.SelectedIndex = 0;
                }
            }
            else
            {
                // With no items the box is blanked and disabled, so its Text getter then reads
                // empty.
                cBox.Text = "";
                cBox.Enabled = false;
            }
        }

        /// <summary>
        /// Removing before adding means repeated calls with the same delegate leave it attached
        /// once; removing a delegate that is not attached does nothing.
        /// </summary>
        public void AddSourceTextChanged(EventHandler eh)
        {
            SourceTextBox.TextChanged -= eh;
            SourceTextBox.TextChanged += eh;
        }


        public void AddMiddleTextChanged(EventHandler eh)
        {
            MiddleTextBox.TextChanged -= eh;
            MiddleTextBox.TextChanged += eh;
        }


        public void AddPluralTextChanged(EventHandler eh)
        {
            PluralTextBox.TextChanged -= eh;
            PluralTextBox.TextChanged += eh;
        }

        public void AddTargetTextChanged(EventHandler eh)
        {
            TargetTextBox.TextChanged -= eh;
            TargetTextBox.TextChanged += eh;
        }

        public void AddSourceLookupButtonClick(EventHandler eh)
        {
            SourceLookupButton.Click -= eh;
            SourceLookupButton.Click += eh;
        }

        public void AddMiddleLookupSourceButtonClick(EventHandler eh)
        {
            MiddleLookupSourceButton.Click -= eh;
            MiddleLookupSourceButton.Click += eh;
        }

        public void AddMiddleLookupTargetButtonClick(EventHandler eh)
        {
            MiddleLookupTargetButton.Click -= eh;
            MiddleLookupTargetButton.Click += eh;
        }

        public void AddTargetLookupButtonClick(EventHandler eh)
        {
            TargetLookupButton.Click -= eh;
            TargetLookupButton.Click += eh;
        }

        /// <summary>
        /// Same remove-then-add rule for selection changes; SetComboBoxItems fires these when it
        /// selects an item.
        /// </summary>
        public void SourceGenderComboBoxSelectedIndexChanged(EventHandler eh)
        {
            SourceGenderComboBox.SelectedIndexChanged -= eh;
            SourceGenderComboBox.SelectedIndexChanged += eh;
        }

        public void MiddleGenderComboBoxSelectedIndexChanged(EventHandler eh)
        {
            MiddleGenderComboBox.SelectedIndexChanged -= eh;
            MiddleGenderComboBox.SelectedIndexChanged += eh;
        }

        public void TargetGenderComboBoxSelectedIndexChanged(EventHandler eh)
        {
            TargetGenderComboBox.SelectedIndexChanged -= eh;
            TargetGenderComboBox.SelectedIndexChanged += eh;
        }

        public void SourcePatternComboBoxSelectedIndexChanged(EventHandler eh)
        {
            SourcePatternComboBox.SelectedIndexChanged -= eh;
            SourcePatternComboBox.SelectedIndexChanged += eh;
        }

        public void MiddlePatternComboBoxSelectedIndexChanged(EventHandler eh)
        {
            MiddlePatternComboBox.SelectedIndexChanged -= eh;
            MiddlePatternComboBox.SelectedIndexChanged += eh;
        }

        public void TargetPatternComboBoxSelectedIndexChanged(EventHandler eh)
        {
            TargetPatternComboBox.SelectedIndexChanged -= eh;
            TargetPatternComboBox.SelectedIndexChanged += eh;
        }
        /// <summary>
        /// Runs on every change, including those made by setters and InitControls.
        /// StrUtil.FormatTextBoxString is called before the length check, so the check sees
        /// whatever text it leaves.
        /// </summary>
        private void SourceTextBox_TextChanged(object sender, EventArgs e)
        {
            StrUtil.FormatTextBoxString(SourceTextBox, new Char[] { '\t' }, " ");

            if (SourceTextBox.Text.Length > 0)
            {
                SourceLookupButton.Enabled = true;
            }
            else
            {
                SourceLookupButton.Enabled = false;
            }
        }

        /// <summary>
        /// Unlike MiddleEnabled, which checks the source and target text, this handler enables each
        /// middle lookup button from whether the matching side's text box is enabled.
        /// </summary>
        private void MiddleTextBox_TextChanged(object sender, EventArgs e)
        {
            StrUtil.FormatTextBoxString(MiddleTextBox, new Char[] { '\t' }, " ");

            if (MiddleTextBox.Text.Length > 0)
            {
                MiddleLookupSourceButton.Enabled = SourceTextBox.Enabled;
                MiddleLookupTargetButton.Enabled = TargetTextBox.Enabled;
            }
            else
            {
                MiddleLookupSourceButton.Enabled = false;
                MiddleLookupTargetButton.Enabled = false;
            }
        }

        private void TargetTextBox_TextChanged(object sender, EventArgs e)
        {
            StrUtil.FormatTextBoxString(TargetTextBox, new Char[] { '\t' }, " ");

            if (TargetTextBox.Text.Length > 0)
            {
                TargetLookupButton.Enabled = true;
            }
            else
            {
                TargetLookupButton.Enabled = false;
            }
        }

        /// <summary>
        /// Builds a new Font with the given family and the old font's size, style, unit and GDI
        /// character set; the font passed in is not modified.
        /// </summary>
        private Font ChangeFontName(Font sourceFont, string strName)
        {
            Font font = new Font(strName, sourceFont.Size, sourceFont.Style,
                                 sourceFont.Unit, sourceFont.GdiCharSet);
            return font;
        }
    }
}

namespace WindowsControlLibraryType2
{
    partial class WindowsControlLibraryType2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WindowsControlLibraryType2));
            this.MiddleLookupSourceButton = new System.Windows.Forms.Button();
            this.MiddlePatternComboBox = new System.Windows.Forms.ComboBox();
            this.MiddleGenderComboBox = new System.Windows.Forms.ComboBox();
            this.MiddlePatternLabel = new System.Windows.Forms.Label();
            this.MiddleGenderLabel = new System.Windows.Forms.Label();
            this.MiddleTextBox = new System.Windows.Forms.TextBox();
            this.MiddleGroupBox = new System.Windows.Forms.GroupBox();
            this.PluralTextLabel = new System.Windows.Forms.Label();
            this.SourceTextLabel = new System.Windows.Forms.Label();
            this.PluralTextBox = new System.Windows.Forms.TextBox();
            this.MiddleLookupTargetButton = new System.Windows.Forms.Button();
            this.SourcePatternLabel = new System.Windows.Forms.Label();
            this.TargetLookupButton = new System.Windows.Forms.Button();
            this.SourceGenderComboBox = new System.Windows.Forms.ComboBox();
            this.SourceLookupButton = new System.Windows.Forms.Button();
            this.SourcePatternComboBox = new System.Windows.Forms.ComboBox();
            this.SourceGenderLabel = new System.Windows.Forms.Label();
            this.TargetGroupBox = new System.Windows.Forms.GroupBox();
            this.TargetTextBox = new System.Windows.Forms.TextBox();
            this.TargetGenderLabel = new System.Windows.Forms.Label();
            this.TargetGenderComboBox = new System.Windows.Forms.ComboBox();
            this.TargetPatternLabel = new System.Windows.Forms.Label();
            this.TargetPatternComboBox = new System.Windows.Forms.ComboBox();
            this.SourceTextBox = new System.Windows.Forms.TextBox();
            this.SourceGroupBox = new System.Windows.Forms.GroupBox();
            this.LibraryTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.LibraryPanel1 = new System.Windows.Forms.Panel();
            this.LibraryPanel2 = new System.Windows.Forms.Panel();
            this.LibraryPanel3 = new System.Windows.Forms.Panel();
            this.MiddleGroupBox.SuspendLayout();
            this.TargetGroupBox.SuspendLayout();
            this.SourceGroupBox.SuspendLayout();
            this.LibraryTableLayoutPanel.SuspendLayout();
            this.LibraryPanel1.SuspendLayout();
            this.LibraryPanel2.SuspendLayout();
            this.LibraryPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // MiddleLookupSourceButton
            // 
            this.MiddleLookupSourceButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MiddleLookupSourceButton.Image = ((System.Drawing.Image)(resources.GetObject("MiddleLookupSourceButton.Image")));
            this.MiddleLookupSourceButton.Location = new System.Drawing.Point(327, 44);
            this.MiddleLookupSourceButton.Name = "MiddleLookupSourceButton";
            this.MiddleLookupSourceButton.Size = new System.Drawing.Size(64, 24);
            this.MiddleLookupSourceButton.TabIndex = 5;
            this.MiddleLookupSourceButton.Text = " 訳語";
            this.MiddleLookupSourceButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.MiddleLookupSourceButton.UseVisualStyleBackColor = true;
            this.MiddleLookupSourceButton.Visible = false;
            // 
            // MiddlePatternComboBox
            // 
            this.MiddlePatternComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MiddlePatternComboBox.FormattingEnabled = true;
            this.MiddlePatternComboBox.Location = new System.Drawing.Point(187, 72);
            this.MiddlePatternComboBox.Name = "MiddlePatternComboBox";
            this.MiddlePatternComboBox.Size = new System.Drawing.Size(131, 20);
            this.MiddlePatternComboBox.TabIndex = 7;
            // 
            // MiddleGenderComboBox
            // 
            this.MiddleGenderComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MiddleGenderComboBox.FormattingEnabled = true;
            this.MiddleGenderComboBox.Location = new System.Drawing.Point(187, 42);
            this.MiddleGenderComboBox.Name = "MiddleGenderComboBox";
            this.MiddleGenderComboBox.Size = new System.Drawing.Size(131, 20);
            this.MiddleGenderComboBox.TabIndex = 6;
            // 
            // MiddlePatternLabel
            // 
            this.MiddlePatternLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MiddlePatternLabel.AutoSize = true;
            this.MiddlePatternLabel.Location = new System.Drawing.Point(110, 75);
            this.MiddlePatternLabel.Name = "MiddlePatternLabel";
            this.MiddlePatternLabel.Size = new System.Drawing.Size(72, 12);
            this.MiddlePatternLabel.TabIndex = 1;
            this.MiddlePatternLabel.Text = "活用パターン：";
            // 
            // MiddleGenderLabel
            // 
            this.MiddleGenderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MiddleGenderLabel.AutoSize = true;
            this.MiddleGenderLabel.Location = new System.Drawing.Point(110, 45);
            this.MiddleGenderLabel.Name = "MiddleGenderLabel";
            this.MiddleGenderLabel.Size = new System.Drawing.Size(35, 12);
            this.MiddleGenderLabel.TabIndex = 0;
            this.MiddleGenderLabel.Text = "性別：";
            this.MiddleGenderLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // MiddleTextBox
            // 
            this.MiddleTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.MiddleTextBox.Location = new System.Drawing.Point(8, 16);
            this.MiddleTextBox.Name = "MiddleTextBox";
            this.MiddleTextBox.Size = new System.Drawing.Size(310, 19);
            this.MiddleTextBox.TabIndex = 4;
            this.MiddleTextBox.TextChanged += new System.EventHandler(this.MiddleTextBox_TextChanged);
            // 
            // MiddleGroupBox
            // 
            this.MiddleGroupBox.AutoSize = true;
            this.MiddleGroupBox.Controls.Add(this.PluralTextLabel);
            this.MiddleGroupBox.Controls.Add(this.SourceTextLabel);
            this.MiddleGroupBox.Controls.Add(this.MiddleTextBox);
            this.MiddleGroupBox.Controls.Add(this.PluralTextBox);
            this.MiddleGroupBox.Controls.Add(this.MiddleLookupTargetButton);
            this.MiddleGroupBox.Controls.Add(this.MiddleLookupSourceButton);
            this.MiddleGroupBox.Controls.Add(this.MiddleGenderLabel);
            this.MiddleGroupBox.Controls.Add(this.MiddleGenderComboBox);
            this.MiddleGroupBox.Controls.Add(this.MiddlePatternLabel);
            this.MiddleGroupBox.Controls.Add(this.MiddlePatternComboBox);
            this.MiddleGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MiddleGroupBox.Location = new System.Drawing.Point(0, 0);
            this.MiddleGroupBox.Name = "MiddleGroupBox";
            this.MiddleGroupBox.Size = new System.Drawing.Size(402, 111);
            this.MiddleGroupBox.TabIndex = 11;
            this.MiddleGroupBox.TabStop = false;
            this.MiddleGroupBox.Text = "groupBox2";
            // 
            // PluralTextLabel
            // 
            this.PluralTextLabel.AutoSize = true;
            this.PluralTextLabel.Location = new System.Drawing.Point(16, 84);
            this.PluralTextLabel.Name = "PluralTextLabel";
            this.PluralTextLabel.Size = new System.Drawing.Size(50, 12);
            this.PluralTextLabel.TabIndex = 11;
            this.PluralTextLabel.Text = "かな・カナ";
            this.PluralTextLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // SourceTextLabel
            // 
            this.SourceTextLabel.AutoSize = true;
            this.SourceTextLabel.Location = new System.Drawing.Point(16, 40);
            this.SourceTextLabel.Name = "SourceTextLabel";
            this.SourceTextLabel.Size = new System.Drawing.Size(29, 12);
            this.SourceTextLabel.TabIndex = 10;
            this.SourceTextLabel.Text = "漢字";
            this.SourceTextLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // PluralTextBox
            // 
            this.PluralTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.PluralTextBox.Location = new System.Drawing.Point(8, 60);
            this.PluralTextBox.Name = "PluralTextBox";
            this.PluralTextBox.Size = new System.Drawing.Size(310, 19);
            this.PluralTextBox.TabIndex = 9;
            // 
            // MiddleLookupTargetButton
            // 
            this.MiddleLookupTargetButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MiddleLookupTargetButton.Image = ((System.Drawing.Image)(resources.GetObject("MiddleLookupTargetButton.Image")));
            this.MiddleLookupTargetButton.Location = new System.Drawing.Point(327, 13);
            this.MiddleLookupTargetButton.Name = "MiddleLookupTargetButton";
            this.MiddleLookupTargetButton.Size = new System.Drawing.Size(64, 24);
            this.MiddleLookupTargetButton.TabIndex = 8;
            this.MiddleLookupTargetButton.Text = " 辞書";
            this.MiddleLookupTargetButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.MiddleLookupTargetButton.UseVisualStyleBackColor = true;
            // 
            // SourcePatternLabel
            // 
            this.SourcePatternLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SourcePatternLabel.AutoSize = true;
            this.SourcePatternLabel.Location = new System.Drawing.Point(110, 75);
            this.SourcePatternLabel.Name = "SourcePatternLabel";
            this.SourcePatternLabel.Size = new System.Drawing.Size(72, 12);
            this.SourcePatternLabel.TabIndex = 1;
            this.SourcePatternLabel.Text = "活用パターン：";
            // 
            // TargetLookupButton
            // 
            this.TargetLookupButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TargetLookupButton.Image = ((System.Drawing.Image)(resources.GetObject("TargetLookupButton.Image")));
            this.TargetLookupButton.Location = new System.Drawing.Point(327, 13);
            this.TargetLookupButton.Name = "TargetLookupButton";
            this.TargetLookupButton.Size = new System.Drawing.Size(64, 24);
            this.TargetLookupButton.TabIndex = 1;
            this.TargetLookupButton.Text = " 辞書";
            this.TargetLookupButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.TargetLookupButton.UseVisualStyleBackColor = true;
            this.TargetLookupButton.Visible = false;
            // 
            // SourceGenderComboBox
            // 
            this.SourceGenderComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SourceGenderComboBox.FormattingEnabled = true;
            this.SourceGenderComboBox.Location = new System.Drawing.Point(187, 42);
            this.SourceGenderComboBox.Name = "SourceGenderComboBox";
            this.SourceGenderComboBox.Size = new System.Drawing.Size(131, 20);
            this.SourceGenderComboBox.TabIndex = 2;
            // 
            // SourceLookupButton
            // 
            this.SourceLookupButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SourceLookupButton.Image = ((System.Drawing.Image)(resources.GetObject("SourceLookupButton.Image")));
            this.SourceLookupButton.Location = new System.Drawing.Point(327, 13);
            this.SourceLookupButton.Name = "SourceLookupButton";
            this.SourceLookupButton.Size = new System.Drawing.Size(64, 24);
            this.SourceLookupButton.TabIndex = 1;
            this.SourceLookupButton.Text = " 辞書";
            this.SourceLookupButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.SourceLookupButton.UseVisualStyleBackColor = true;
            // 
            // SourcePatternComboBox
            // 
            this.SourcePatternComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SourcePatternComboBox.FormattingEnabled = true;
            this.SourcePatternComboBox.Location = new System.Drawing.Point(187, 72);
            this.SourcePatternComboBox.Name = "SourcePatternComboBox";
            this.SourcePatternComboBox.Size = new System.Drawing.Size(131, 20);
            this.SourcePatternComboBox.TabIndex = 3;
            // 
            // SourceGenderLabel
            // 
            this.SourceGenderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SourceGenderLabel.AutoSize = true;
            this.SourceGenderLabel.Location = new System.Drawing.Point(110, 45);
            this.SourceGenderLabel.Name = "SourceGenderLabel";
            this.SourceGenderLabel.Size = new System.Drawing.Size(35, 12);
            this.SourceGenderLabel.TabIndex = 0;
            this.SourceGenderLabel.Text = "性別：";
            this.SourceGenderLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // TargetGroupBox
            // 
            this.TargetGroupBox.AutoSize = true;
            this.TargetGroupBox.Controls.Add(this.TargetTextBox);
            this.TargetGroupBox.Controls.Add(this.TargetLookupButton);
            this.TargetGroupBox.Controls.Add(this.TargetGenderLabel);
            this.TargetGroupBox.Controls.Add(this.TargetGenderComboBox);
            this.TargetGroupBox.Controls.Add(this.TargetPatternLabel);
            this.TargetGroupBox.Controls.Add(this.TargetPatternComboBox);
            this.TargetGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TargetGroupBox.Location = new System.Drawing.Point(0, 0);
            this.TargetGroupBox.Name = "TargetGroupBox";
            this.TargetGroupBox.Size = new System.Drawing.Size(402, 110);
            this.TargetGroupBox.TabIndex = 12;
            this.TargetGroupBox.TabStop = false;
            this.TargetGroupBox.Text = "groupBox3";
            // 
            // TargetTextBox
            // 
            this.TargetTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TargetTextBox.Location = new System.Drawing.Point(8, 16);
            this.TargetTextBox.Name = "TargetTextBox";
            this.TargetTextBox.Size = new System.Drawing.Size(310, 19);
            this.TargetTextBox.TabIndex = 0;
            this.TargetTextBox.TextChanged += new System.EventHandler(this.TargetTextBox_TextChanged);
            // 
            // TargetGenderLabel
            // 
            this.TargetGenderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TargetGenderLabel.AutoSize = true;
            this.TargetGenderLabel.Location = new System.Drawing.Point(110, 45);
            this.TargetGenderLabel.Name = "TargetGenderLabel";
            this.TargetGenderLabel.Size = new System.Drawing.Size(35, 12);
            this.TargetGenderLabel.TabIndex = 5;
            this.TargetGenderLabel.Text = "性別：";
            this.TargetGenderLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // TargetGenderComboBox
            // 
            this.TargetGenderComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TargetGenderComboBox.FormattingEnabled = true;
            this.TargetGenderComboBox.Location = new System.Drawing.Point(187, 42);
            this.TargetGenderComboBox.Name = "TargetGenderComboBox";
            this.TargetGenderComboBox.Size = new System.Drawing.Size(131, 20);
            this.TargetGenderComboBox.TabIndex = 2;
            // 
            // TargetPatternLabel
            // 
            this.TargetPatternLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TargetPatternLabel.AutoSize = true;
            this.TargetPatternLabel.Location = new System.Drawing.Point(110, 75);
            this.TargetPatternLabel.Name = "TargetPatternLabel";
            this.TargetPatternLabel.Size = new System.Drawing.Size(72, 12);
            this.TargetPatternLabel.TabIndex = 6;
            this.TargetPatternLabel.Text = "活用パターン：";
            // 
            // TargetPatternComboBox
            // 
            this.TargetPatternComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TargetPatternComboBox.FormattingEnabled = true;
            this.TargetPatternComboBox.Location = new System.Drawing.Point(187, 72);
            this.TargetPatternComboBox.Name = "TargetPatternComboBox";
            this.TargetPatternComboBox.Size = new System.Drawing.Size(131, 20);
            this.TargetPatternComboBox.TabIndex = 3;
            // 
            // SourceTextBox
            // 
            this.SourceTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.SourceTextBox.Location = new System.Drawing.Point(8, 16);
            this.SourceTextBox.Name = "SourceTextBox";
            this.SourceTextBox.Size = new System.Drawing.Size(310, 19);
            this.SourceTextBox.TabIndex = 0;
            this.SourceTextBox.TextChanged += new System.EventHandler(this.SourceTextBox_TextChanged);
            // 
            // SourceGroupBox
            // 
            this.SourceGroupBox.AutoSize = true;
            this.SourceGroupBox.Controls.Add(this.SourceTextBox);
            this.SourceGroupBox.Controls.Add(this.SourceLookupButton);
            this.SourceGroupBox.Controls.Add(this.SourceGenderLabel);
            this.SourceGroupBox.Controls.Add(this.SourceGenderComboBox);
            this.SourceGroupBox.Controls.Add(this.SourcePatternLabel);
            this.SourceGroupBox.Controls.Add(this.SourcePatternComboBox);
            this.SourceGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SourceGroupBox.Location = new System.Drawing.Point(0, 0);
            this.SourceGroupBox.Name = "SourceGroupBox";
            this.SourceGroupBox.Size = new System.Drawing.Size(402, 110);
            this.SourceGroupBox.TabIndex = 10;
            this.SourceGroupBox.TabStop = false;
            this.SourceGroupBox.Text = "groupBox1";
            // 
            // LibraryTableLayoutPanel
            // 
            this.LibraryTableLayoutPanel.ColumnCount = 1;
            this.LibraryTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.LibraryTableLayoutPanel.Controls.Add(this.LibraryPanel1, 0, 0);
            this.LibraryTableLayoutPanel.Controls.Add(this.LibraryPanel2, 0, 1);
            this.LibraryTableLayoutPanel.Controls.Add(this.LibraryPanel3, 0, 2);
            this.LibraryTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LibraryTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.LibraryTableLayoutPanel.Name = "LibraryTableLayoutPanel";
            this.LibraryTableLayoutPanel.RowCount = 4;
            this.LibraryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.LibraryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.LibraryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.LibraryTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.LibraryTableLayoutPanel.Size = new System.Drawing.Size(408, 348);
            this.LibraryTableLayoutPanel.TabIndex = 7;
            // 
            // LibraryPanel1
            // 
            this.LibraryPanel1.AutoSize = true;
            this.LibraryPanel1.Controls.Add(this.SourceGroupBox);
            this.LibraryPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LibraryPanel1.Location = new System.Drawing.Point(3, 3);
            this.LibraryPanel1.Name = "LibraryPanel1";
            this.LibraryPanel1.Size = new System.Drawing.Size(402, 110);
            this.LibraryPanel1.TabIndex = 0;
            // 
            // LibraryPanel2
            // 
            this.LibraryPanel2.AutoSize = true;
            this.LibraryPanel2.Controls.Add(this.MiddleGroupBox);
            this.LibraryPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LibraryPanel2.Location = new System.Drawing.Point(3, 119);
            this.LibraryPanel2.Name = "LibraryPanel2";
            this.LibraryPanel2.Size = new System.Drawing.Size(402, 111);
            this.LibraryPanel2.TabIndex = 1;
            // 
            // LibraryPanel3
            // 
            this.LibraryPanel3.AutoSize = true;
            this.LibraryPanel3.Controls.Add(this.TargetGroupBox);
            this.LibraryPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LibraryPanel3.Location = new System.Drawing.Point(3, 236);
            this.LibraryPanel3.Name = "LibraryPanel3";
            this.LibraryPanel3.Size = new System.Drawing.Size(402, 110);
            this.LibraryPanel3.TabIndex = 2;
            // 
            // WindowsControlLibraryType2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.LibraryTableLayoutPanel);
            this.Name = "WindowsControlLibraryType2";
            this.Size = new System.Drawing.Size(408, 348);
            this.MiddleGroupBox.ResumeLayout(false);
            this.MiddleGroupBox.PerformLayout();
            this.TargetGroupBox.ResumeLayout(false);
            this.TargetGroupBox.PerformLayout();
            this.SourceGroupBox.ResumeLayout(false);
            this.SourceGroupBox.PerformLayout();
            this.LibraryTableLayoutPanel.ResumeLayout(false);
            this.LibraryTableLayoutPanel.PerformLayout();
            this.LibraryPanel1.ResumeLayout(false);
            this.LibraryPanel1.PerformLayout();
            this.LibraryPanel2.ResumeLayout(false);
            this.LibraryPanel2.PerformLayout();
            this.LibraryPanel3.ResumeLayout(false);
            this.LibraryPanel3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button MiddleLookupSourceButton;
        private System.Windows.Forms.ComboBox MiddlePatternComboBox;
        private System.Windows.Forms.ComboBox MiddleGenderComboBox;
        private System.Windows.Forms.Label MiddlePatternLabel;
        private System.Windows.Forms.Label MiddleGenderLabel;
        private System.Windows.Forms.TextBox MiddleTextBox;
        private System.Windows.Forms.GroupBox MiddleGroupBox;
        private System.Windows.Forms.Label SourcePatternLabel;
        private System.Windows.Forms.Button TargetLookupButton;
        private System.Windows.Forms.ComboBox SourceGenderComboBox;
        private System.Windows.Forms.Button SourceLookupButton;
        private System.Windows.Forms.ComboBox SourcePatternComboBox;
        private System.Windows.Forms.Label SourceGenderLabel;
        private System.Windows.Forms.GroupBox TargetGroupBox;
        private System.Windows.Forms.TextBox TargetTextBox;
        private System.Windows.Forms.TextBox SourceTextBox;
        private System.Windows.Forms.GroupBox SourceGroupBox;
        private System.Windows.Forms.Label TargetPatternLabel;
        private System.Windows.Forms.ComboBox TargetPatternComboBox;
        private System.Windows.Forms.ComboBox TargetGenderComboBox;
        private System.Windows.Forms.Label TargetGenderLabel;
        private System.Windows.Forms.Button MiddleLookupTargetButton;
        private System.Windows.Forms.TableLayoutPanel LibraryTableLayoutPanel;
        private System.Windows.Forms.Panel LibraryPanel1;
        private System.Windows.Forms.Panel LibraryPanel2;
        private System.Windows.Forms.Panel LibraryPanel3;
        private System.Windows.Forms.TextBox PluralTextBox;
        private System.Windows.Forms.Label SourceTextLabel;
        private System.Windows.Forms.Label PluralTextLabel;
    }
}

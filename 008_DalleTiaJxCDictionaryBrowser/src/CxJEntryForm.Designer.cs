namespace DalleTia.JxCDictionaryBrowser
{
    partial class CxJEntryForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.gbSrcLang = new System.Windows.Forms.GroupBox();
            this.tbSrcPlural = new System.Windows.Forms.TextBox();
            this.tbSrcSingular = new System.Windows.Forms.TextBox();
            this.lbSrcPlural = new System.Windows.Forms.Label();
            this.lbSrcSingular = new System.Windows.Forms.Label();
            this.gbTrgLang = new System.Windows.Forms.GroupBox();
            this.btEdit = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btNew = new System.Windows.Forms.Button();
            this.btDown = new System.Windows.Forms.Button();
            this.btUp = new System.Windows.Forms.Button();
            this.ltTrgWords = new System.Windows.Forms.ListBox();
            this.gbSrcLang.SuspendLayout();
            this.gbTrgLang.SuspendLayout();
            this.SuspendLayout();
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(144, 331);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 3;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(225, 331);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 4;
            this.btCancel.Text = "キャンセル";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // gbSrcLang
            // 
            this.gbSrcLang.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSrcLang.Controls.Add(this.tbSrcPlural);
            this.gbSrcLang.Controls.Add(this.tbSrcSingular);
            this.gbSrcLang.Controls.Add(this.lbSrcPlural);
            this.gbSrcLang.Controls.Add(this.lbSrcSingular);
            this.gbSrcLang.Location = new System.Drawing.Point(12, 12);
            this.gbSrcLang.Name = "gbSrcLang";
            this.gbSrcLang.Size = new System.Drawing.Size(288, 81);
            this.gbSrcLang.TabIndex = 0;
            this.gbSrcLang.TabStop = false;
            this.gbSrcLang.Text = "原語";
            // 
            // tbSrcPlural
            // 
            this.tbSrcPlural.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSrcPlural.Location = new System.Drawing.Point(80, 48);
            this.tbSrcPlural.MaxLength = 60;
            this.tbSrcPlural.Name = "tbSrcPlural";
            this.tbSrcPlural.Size = new System.Drawing.Size(193, 19);
            this.tbSrcPlural.TabIndex = 3;
            this.tbSrcPlural.TextChanged += new System.EventHandler(this.tbSrcPlural_TextChanged);
            // 
            // tbSrcSingular
            // 
            this.tbSrcSingular.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSrcSingular.Location = new System.Drawing.Point(80, 21);
            this.tbSrcSingular.MaxLength = 60;
            this.tbSrcSingular.Name = "tbSrcSingular";
            this.tbSrcSingular.Size = new System.Drawing.Size(193, 19);
            this.tbSrcSingular.TabIndex = 1;
            // 
            // lbSrcPlural
            // 
            this.lbSrcPlural.AutoSize = true;
            this.lbSrcPlural.Location = new System.Drawing.Point(19, 51);
            this.lbSrcPlural.Name = "lbSrcPlural";
            this.lbSrcPlural.Size = new System.Drawing.Size(50, 12);
            this.lbSrcPlural.TabIndex = 2;
            this.lbSrcPlural.Text = "かな・カナ";
            // 
            // lbSrcSingular
            // 
            this.lbSrcSingular.AutoSize = true;
            this.lbSrcSingular.Location = new System.Drawing.Point(19, 24);
            this.lbSrcSingular.Name = "lbSrcSingular";
            this.lbSrcSingular.Size = new System.Drawing.Size(29, 12);
            this.lbSrcSingular.TabIndex = 0;
            this.lbSrcSingular.Text = "漢字";
            // 
            // gbTrgLang
            // 
            this.gbTrgLang.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbTrgLang.Controls.Add(this.btEdit);
            this.gbTrgLang.Controls.Add(this.btDelete);
            this.gbTrgLang.Controls.Add(this.btNew);
            this.gbTrgLang.Controls.Add(this.btDown);
            this.gbTrgLang.Controls.Add(this.btUp);
            this.gbTrgLang.Controls.Add(this.ltTrgWords);
            this.gbTrgLang.Location = new System.Drawing.Point(12, 108);
            this.gbTrgLang.Name = "gbTrgLang";
            this.gbTrgLang.Size = new System.Drawing.Size(288, 212);
            this.gbTrgLang.TabIndex = 1;
            this.gbTrgLang.TabStop = false;
            this.gbTrgLang.Text = "訳語";
            // 
            // btEdit
            // 
            this.btEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEdit.Location = new System.Drawing.Point(86, 175);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(59, 23);
            this.btEdit.TabIndex = 4;
            this.btEdit.Text = "編集";
            this.btEdit.UseVisualStyleBackColor = true;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDelete.Location = new System.Drawing.Point(185, 175);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(59, 23);
            this.btDelete.TabIndex = 5;
            this.btDelete.Text = "削除";
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btNew
            // 
            this.btNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btNew.Location = new System.Drawing.Point(21, 175);
            this.btNew.Name = "btNew";
            this.btNew.Size = new System.Drawing.Size(59, 23);
            this.btNew.TabIndex = 3;
            this.btNew.Text = "新規";
            this.btNew.UseVisualStyleBackColor = true;
            this.btNew.Click += new System.EventHandler(this.btNew_Click);
            // 
            // btDown
            // 
            this.btDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDown.Location = new System.Drawing.Point(250, 53);
            this.btDown.Name = "btDown";
            this.btDown.Size = new System.Drawing.Size(23, 23);
            this.btDown.TabIndex = 2;
            this.btDown.Text = "↓";
            this.btDown.UseVisualStyleBackColor = true;
            this.btDown.Click += new System.EventHandler(this.btDown_Click);
            // 
            // btUp
            // 
            this.btUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btUp.Location = new System.Drawing.Point(250, 24);
            this.btUp.Name = "btUp";
            this.btUp.Size = new System.Drawing.Size(23, 23);
            this.btUp.TabIndex = 1;
            this.btUp.Text = "↑";
            this.btUp.UseVisualStyleBackColor = true;
            this.btUp.Click += new System.EventHandler(this.btUp_Click);
            // 
            // ltTrgWords
            // 
            this.ltTrgWords.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ltTrgWords.FormattingEnabled = true;
            this.ltTrgWords.ItemHeight = 12;
            this.ltTrgWords.Location = new System.Drawing.Point(21, 24);
            this.ltTrgWords.Name = "ltTrgWords";
            this.ltTrgWords.Size = new System.Drawing.Size(223, 136);
            this.ltTrgWords.TabIndex = 0;
            this.ltTrgWords.SelectedIndexChanged += new System.EventHandler(this.ltTrgWords_SelectedIndexChanged);
            // 
            // CxJEntryForm
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(312, 366);
            this.Controls.Add(this.gbTrgLang);
            this.Controls.Add(this.gbSrcLang);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(320, 400);
            this.Name = "CxJEntryForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ユーザ辞書編集";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CxJEntryForm_FormClosing);
            this.Load += new System.EventHandler(this.CxJEntryForm_Load);
            this.gbSrcLang.ResumeLayout(false);
            this.gbSrcLang.PerformLayout();
            this.gbTrgLang.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.GroupBox gbSrcLang;
        private System.Windows.Forms.GroupBox gbTrgLang;
        private System.Windows.Forms.Label lbSrcSingular;
        private System.Windows.Forms.Label lbSrcPlural;
        private System.Windows.Forms.TextBox tbSrcPlural;
        private System.Windows.Forms.TextBox tbSrcSingular;
        private System.Windows.Forms.ListBox ltTrgWords;
        private System.Windows.Forms.Button btDown;
        private System.Windows.Forms.Button btUp;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Button btNew;
        private System.Windows.Forms.Button btEdit;
    }
}

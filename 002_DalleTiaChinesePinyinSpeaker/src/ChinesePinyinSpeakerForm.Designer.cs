namespace DalleTia.ChinesePinyinSpeaker
{
	partial class ChinesePinyinSpeakerForm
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

		#region Windows フォーム デザイナで生成されたコード

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChinesePinyinSpeakerForm));
			this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
			this.btPinyin = new System.Windows.Forms.Button();
			this.btExit = new System.Windows.Forms.Button();
			this.btHelp = new System.Windows.Forms.Button();
			this.btSettingSpeech = new System.Windows.Forms.Button();
			this.btStopSpeech = new System.Windows.Forms.Button();
			this.btSpeech = new System.Windows.Forms.Button();
			this.tbPinyin = new System.Windows.Forms.TextBox();
			this.tbChinese = new System.Windows.Forms.TextBox();
			this.tmSpeech = new System.Windows.Forms.Timer(this.components);
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripContainer
			// 
			this.toolStripContainer.BottomToolStripPanelVisible = false;
			// 
			// toolStripContainer.ContentPanel
			// 
			this.toolStripContainer.ContentPanel.AutoScroll = true;
			this.toolStripContainer.ContentPanel.Controls.Add(this.btPinyin);
			this.toolStripContainer.ContentPanel.Controls.Add(this.btExit);
			this.toolStripContainer.ContentPanel.Controls.Add(this.btHelp);
			this.toolStripContainer.ContentPanel.Controls.Add(this.btSettingSpeech);
			this.toolStripContainer.ContentPanel.Controls.Add(this.btStopSpeech);
			this.toolStripContainer.ContentPanel.Controls.Add(this.btSpeech);
			this.toolStripContainer.ContentPanel.Controls.Add(this.tbPinyin);
			this.toolStripContainer.ContentPanel.Controls.Add(this.tbChinese);
			this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(426, 208);
			this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer.LeftToolStripPanelVisible = false;
			this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
			this.toolStripContainer.Name = "toolStripContainer";
			this.toolStripContainer.RightToolStripPanelVisible = false;
			this.toolStripContainer.Size = new System.Drawing.Size(426, 208);
			this.toolStripContainer.TabIndex = 0;
			this.toolStripContainer.Text = "toolStripContainer1";
			this.toolStripContainer.TopToolStripPanelVisible = false;
			// 
			// btPinyin
			// 
			this.btPinyin.Location = new System.Drawing.Point(164, 171);
			this.btPinyin.Name = "btPinyin";
			this.btPinyin.Size = new System.Drawing.Size(57, 23);
			this.btPinyin.TabIndex = 4;
			this.btPinyin.Text = "ピンイン";
			this.btPinyin.UseVisualStyleBackColor = true;
			this.btPinyin.Click += new System.EventHandler(this.btPinyin_Click);
			// 
			// btExit
			// 
			this.btExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btExit.Location = new System.Drawing.Point(361, 171);
			this.btExit.Name = "btExit";
			this.btExit.Size = new System.Drawing.Size(57, 23);
			this.btExit.TabIndex = 7;
			this.btExit.Text = "閉じる";
			this.btExit.UseVisualStyleBackColor = true;
			this.btExit.Click += new System.EventHandler(this.btExit_Click);
			// 
			// btHelp
			// 
			this.btHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btHelp.Location = new System.Drawing.Point(306, 171);
			this.btHelp.Name = "btHelp";
			this.btHelp.Size = new System.Drawing.Size(49, 23);
			this.btHelp.TabIndex = 6;
			this.btHelp.Text = "ヘルプ";
			this.btHelp.UseVisualStyleBackColor = true;
			this.btHelp.Click += new System.EventHandler(this.btHelp_Click);
			// 
			// btSettingSpeech
			// 
			this.btSettingSpeech.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btSettingSpeech.Location = new System.Drawing.Point(251, 171);
			this.btSettingSpeech.Name = "btSettingSpeech";
			this.btSettingSpeech.Size = new System.Drawing.Size(49, 23);
			this.btSettingSpeech.TabIndex = 5;
			this.btSettingSpeech.Text = "設定";
			this.btSettingSpeech.UseVisualStyleBackColor = true;
			this.btSettingSpeech.Click += new System.EventHandler(this.btSettingSpeech_Click);
			// 
			// btStopSpeech
			// 
			this.btStopSpeech.BackColor = System.Drawing.Color.Transparent;
			this.btStopSpeech.Image = ((System.Drawing.Image)(resources.GetObject("btStopSpeech.Image")));
			this.btStopSpeech.Location = new System.Drawing.Point(86, 171);
			this.btStopSpeech.Name = "btStopSpeech";
			this.btStopSpeech.Size = new System.Drawing.Size(72, 23);
			this.btStopSpeech.TabIndex = 3;
			this.btStopSpeech.Text = "中止";
			this.btStopSpeech.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btStopSpeech.UseVisualStyleBackColor = false;
			this.btStopSpeech.Click += new System.EventHandler(this.btStopSpeech_Click);
			// 
			// btSpeech
			// 
			this.btSpeech.BackColor = System.Drawing.Color.Transparent;
			this.btSpeech.Image = ((System.Drawing.Image)(resources.GetObject("btSpeech.Image")));
			this.btSpeech.Location = new System.Drawing.Point(8, 171);
			this.btSpeech.Name = "btSpeech";
			this.btSpeech.Size = new System.Drawing.Size(72, 23);
			this.btSpeech.TabIndex = 2;
			this.btSpeech.Text = "音声";
			this.btSpeech.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btSpeech.UseVisualStyleBackColor = false;
			this.btSpeech.Click += new System.EventHandler(this.btSpeech_Click);
			// 
			// tbPinyin
			// 
			this.tbPinyin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tbPinyin.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.tbPinyin.Location = new System.Drawing.Point(8, 88);
			this.tbPinyin.Multiline = true;
			this.tbPinyin.Name = "tbPinyin";
			this.tbPinyin.ReadOnly = true;
			this.tbPinyin.Size = new System.Drawing.Size(410, 74);
			this.tbPinyin.TabIndex = 1;
			// 
			// tbChinese
			// 
			this.tbChinese.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tbChinese.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.tbChinese.Location = new System.Drawing.Point(8, 7);
			this.tbChinese.Multiline = true;
			this.tbChinese.Name = "tbChinese";
			this.tbChinese.ReadOnly = true;
			this.tbChinese.Size = new System.Drawing.Size(410, 74);
			this.tbChinese.TabIndex = 0;
			// 
			// tmSpeech
			// 
			this.tmSpeech.Interval = 300;
			this.tmSpeech.Tick += new System.EventHandler(this.tmSpeech_Tick);
			// 
			// ChinesePinyinSpeakerForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(426, 208);
			this.Controls.Add(this.toolStripContainer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new System.Drawing.Size(1024, 234);
			this.MinimumSize = new System.Drawing.Size(434, 234);
			this.Name = "ChineseSpeakerForm";
			this.Text = "中国語読み上げ＆ピンイン表示";
			this.TopMost = true;
			this.Resize += new System.EventHandler(this.ChineseSpeakerForm_Resize);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChineseSpeakerForm_FormClosing);
			this.Load += new System.EventHandler(this.ChineseSpeakerForm_Load);
			this.toolStripContainer.ContentPanel.ResumeLayout(false);
			this.toolStripContainer.ContentPanel.PerformLayout();
			this.toolStripContainer.ResumeLayout(false);
			this.toolStripContainer.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ToolStripContainer toolStripContainer;
		private System.Windows.Forms.Button btStopSpeech;
		private System.Windows.Forms.Button btSpeech;
		private System.Windows.Forms.TextBox tbPinyin;
		private System.Windows.Forms.TextBox tbChinese;
		private System.Windows.Forms.Button btSettingSpeech;
		private System.Windows.Forms.Button btHelp;
		private System.Windows.Forms.Button btExit;
		private System.Windows.Forms.Timer tmSpeech;
		private System.Windows.Forms.Button btPinyin;
	}
}

namespace DalleTia.ChinesePinyinSpeaker
{
	partial class SettingForm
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
			this.lbVolume = new System.Windows.Forms.Label();
			this.tkVolume = new System.Windows.Forms.TrackBar();
			this.lbRate = new System.Windows.Forms.Label();
			this.tkRate = new System.Windows.Forms.TrackBar();
			this.btOk = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.tkVolume)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tkRate)).BeginInit();
			this.SuspendLayout();
			// 
			// lbVolume
			// 
			this.lbVolume.AutoSize = true;
			this.lbVolume.Location = new System.Drawing.Point(12, 9);
			this.lbVolume.Name = "lbVolume";
			this.lbVolume.Size = new System.Drawing.Size(29, 12);
			this.lbVolume.TabIndex = 0;
			this.lbVolume.Text = "音量";
			// 
			// tkVolume
			// 
			this.tkVolume.Location = new System.Drawing.Point(53, 9);
			this.tkVolume.Maximum = 100;
			this.tkVolume.Name = "tkVolume";
			this.tkVolume.Size = new System.Drawing.Size(319, 45);
			this.tkVolume.TabIndex = 1;
			this.tkVolume.TickFrequency = 10;
			this.tkVolume.Value = 50;
			// 
			// lbRate
			// 
			this.lbRate.AutoSize = true;
			this.lbRate.Location = new System.Drawing.Point(12, 71);
			this.lbRate.Name = "lbRate";
			this.lbRate.Size = new System.Drawing.Size(29, 12);
			this.lbRate.TabIndex = 3;
			this.lbRate.Text = "速度";
			// 
			// tkRate
			// 
			this.tkRate.Location = new System.Drawing.Point(53, 71);
			this.tkRate.Minimum = -10;
			this.tkRate.Name = "tkRate";
			this.tkRate.Size = new System.Drawing.Size(319, 45);
			this.tkRate.TabIndex = 4;
			// 
			// btOk
			// 
			this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btOk.Location = new System.Drawing.Point(216, 134);
			this.btOk.Name = "btOk";
			this.btOk.Size = new System.Drawing.Size(75, 23);
			this.btOk.TabIndex = 5;
			this.btOk.Text = "OK";
			this.btOk.UseVisualStyleBackColor = true;
			this.btOk.Click += new System.EventHandler(this.btOk_Click);
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(297, 134);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(75, 23);
			this.btCancel.TabIndex = 6;
			this.btCancel.Text = "キャンセル";
			this.btCancel.UseVisualStyleBackColor = true;
			// 
			// SettingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 169);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btOk);
			this.Controls.Add(this.tkRate);
			this.Controls.Add(this.lbRate);
			this.Controls.Add(this.tkVolume);
			this.Controls.Add(this.lbVolume);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SettingForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "読み上げ設定";
			this.Load += new System.EventHandler(this.SettingForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.tkVolume)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tkRate)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lbVolume;
		private System.Windows.Forms.TrackBar tkVolume;
		private System.Windows.Forms.Label lbRate;
		private System.Windows.Forms.TrackBar tkRate;
		private System.Windows.Forms.Button btOk;
		private System.Windows.Forms.Button btCancel;
	}
}

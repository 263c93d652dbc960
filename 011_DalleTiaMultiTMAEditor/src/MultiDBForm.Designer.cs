namespace DalleTia.MultiTMAEditor
{
	partial class MultiDBForm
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiDBForm));
			this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
			this.statusStripMDB = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusBlank = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
			this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.dataGridViewMDB = new System.Windows.Forms.DataGridView();
			this.uISourceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.uITargetDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.sourceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.targetDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bindingSourceDBM = new System.Windows.Forms.BindingSource(this.components);
			this.menuStripMDB = new System.Windows.Forms.MenuStrip();
			this.miFileMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.miImportUD = new System.Windows.Forms.ToolStripMenuItem();
			this.miImportUD_OverWrite = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.miExportUD = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.miExit = new System.Windows.Forms.ToolStripMenuItem();
			this.miEditMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.miNewEntry = new System.Windows.Forms.ToolStripMenuItem();
			this.miEditEntry = new System.Windows.Forms.ToolStripMenuItem();
			this.miDeleteEntry = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.miSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miHelpMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.miHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.miAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMDB = new System.Windows.Forms.ToolStrip();
			this.btLanguagePair = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.btNewEntry = new System.Windows.Forms.ToolStripButton();
			this.btEditEntry = new System.Windows.Forms.ToolStripButton();
			this.btDeleteEntry = new System.Windows.Forms.ToolStripButton();
			this.btHelp = new System.Windows.Forms.ToolStripDropDownButton();
			this.btHelp_ShowHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.btHelp_About = new System.Windows.Forms.ToolStripMenuItem();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.toolStripContainer.BottomToolStripPanel.SuspendLayout();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			this.statusStripMDB.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewMDB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceDBM)).BeginInit();
			this.menuStripMDB.SuspendLayout();
			this.toolStripMDB.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripContainer
			// 
			this.toolStripContainer.BottomToolStripPanel.Controls.Add(this.statusStripMDB);
			this.toolStripContainer.ContentPanel.AutoScroll = true;
			this.toolStripContainer.ContentPanel.Controls.Add(this.dataGridViewMDB);
			this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(457, 307);
			this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
			this.toolStripContainer.Name = "toolStripContainer";
			this.toolStripContainer.Size = new System.Drawing.Size(457, 378);
			this.toolStripContainer.TabIndex = 0;
			this.toolStripContainer.Text = "toolStripContainer1";
			this.toolStripContainer.TopToolStripPanel.Controls.Add(this.menuStripMDB);
			this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStripMDB);
			// 
			// statusStripMDB
			// 
			this.statusStripMDB.Dock = System.Windows.Forms.DockStyle.None;
			this.statusStripMDB.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripStatusBlank,
				this.toolStripProgressBar,
				this.toolStripStatusLabel});
			this.statusStripMDB.Location = new System.Drawing.Point(0, 0);
			this.statusStripMDB.Name = "statusStripMDB";
			this.statusStripMDB.Size = new System.Drawing.Size(457, 22);
			this.statusStripMDB.TabIndex = 0;
			// 
			// toolStripStatusBlank
			// 
			this.toolStripStatusBlank.Name = "toolStripStatusBlank";
			this.toolStripStatusBlank.Size = new System.Drawing.Size(363, 17);
			this.toolStripStatusBlank.Spring = true;
			// 
			// toolStripProgressBar
			// 
			this.toolStripProgressBar.AutoSize = false;
			this.toolStripProgressBar.Name = "toolStripProgressBar";
			this.toolStripProgressBar.Size = new System.Drawing.Size(300, 16);
			this.toolStripProgressBar.Visible = false;
			// 
			// toolStripStatusLabel
			// 
			this.toolStripStatusLabel.Name = "toolStripStatusLabel";
			this.toolStripStatusLabel.Size = new System.Drawing.Size(79, 17);
			this.toolStripStatusLabel.Text = "10000 / 10000";
			// 
			// dataGridViewMDB
			// 
			this.dataGridViewMDB.AllowUserToAddRows = false;
			this.dataGridViewMDB.AllowUserToDeleteRows = false;
			this.dataGridViewMDB.AllowUserToResizeRows = false;
			this.dataGridViewMDB.AutoGenerateColumns = false;
			this.dataGridViewMDB.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewMDB.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGridViewMDB.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.dataGridViewMDB.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewMDB.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.uISourceDataGridViewTextBoxColumn,
				this.uITargetDataGridViewTextBoxColumn,
				this.sourceDataGridViewTextBoxColumn,
				this.targetDataGridViewTextBoxColumn});
			this.dataGridViewMDB.DataSource = this.bindingSourceDBM;
			this.dataGridViewMDB.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewMDB.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewMDB.Name = "dataGridViewMDB";
			this.dataGridViewMDB.ReadOnly = true;
			this.dataGridViewMDB.RowHeadersVisible = false;
			this.dataGridViewMDB.RowTemplate.Height = 21;
			this.dataGridViewMDB.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewMDB.Size = new System.Drawing.Size(457, 307);
			this.dataGridViewMDB.TabIndex = 0;
			this.dataGridViewMDB.SelectionChanged += new System.EventHandler(this.dataGridViewMDB_SelectionChanged);
			// 
			// uISourceDataGridViewTextBoxColumn
			// 
			this.uISourceDataGridViewTextBoxColumn.DataPropertyName = "UISource";
			this.uISourceDataGridViewTextBoxColumn.HeaderText = "原文";
			this.uISourceDataGridViewTextBoxColumn.Name = "uISourceDataGridViewTextBoxColumn";
			this.uISourceDataGridViewTextBoxColumn.ReadOnly = true;
			this.uISourceDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// uITargetDataGridViewTextBoxColumn
			// 
			this.uITargetDataGridViewTextBoxColumn.DataPropertyName = "UITarget";
			this.uITargetDataGridViewTextBoxColumn.HeaderText = "訳文";
			this.uITargetDataGridViewTextBoxColumn.Name = "uITargetDataGridViewTextBoxColumn";
			this.uITargetDataGridViewTextBoxColumn.ReadOnly = true;
			this.uITargetDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// sourceDataGridViewTextBoxColumn
			// 
			this.sourceDataGridViewTextBoxColumn.DataPropertyName = "Source";
			this.sourceDataGridViewTextBoxColumn.HeaderText = "Source";
			this.sourceDataGridViewTextBoxColumn.Name = "sourceDataGridViewTextBoxColumn";
			this.sourceDataGridViewTextBoxColumn.ReadOnly = true;
			this.sourceDataGridViewTextBoxColumn.Visible = false;
			// 
			// targetDataGridViewTextBoxColumn
			// 
			this.targetDataGridViewTextBoxColumn.DataPropertyName = "Target";
			this.targetDataGridViewTextBoxColumn.HeaderText = "Target";
			this.targetDataGridViewTextBoxColumn.Name = "targetDataGridViewTextBoxColumn";
			this.targetDataGridViewTextBoxColumn.ReadOnly = true;
			this.targetDataGridViewTextBoxColumn.Visible = false;
			// 
			// bindingSourceDBM
			// 
			this.bindingSourceDBM.DataSource = typeof(Entry);
			this.bindingSourceDBM.Sort = "";
			// 
			// menuStripMDB
			// 
			this.menuStripMDB.Dock = System.Windows.Forms.DockStyle.None;
			this.menuStripMDB.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.miFileMenu,
				this.miEditMenu,
				this.miHelpMenu});
			this.menuStripMDB.Location = new System.Drawing.Point(0, 0);
			this.menuStripMDB.Name = "menuStripMDB";
			this.menuStripMDB.Size = new System.Drawing.Size(457, 24);
			this.menuStripMDB.TabIndex = 0;
			this.menuStripMDB.Text = "menuStrip1";
			// 
			// miFileMenu
			// 
			this.miFileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.miImportUD,
				this.miImportUD_OverWrite,
				this.toolStripSeparator2,
				this.miExportUD,
				this.toolStripSeparator6,
				this.miExit});
			this.miFileMenu.Name = "miFileMenu";
			this.miFileMenu.Size = new System.Drawing.Size(66, 20);
			this.miFileMenu.Text = "ファイル(&F)";
			// 
			// miImportUD
			// 
			this.miImportUD.Name = "miImportUD";
			this.miImportUD.Size = new System.Drawing.Size(202, 22);
			this.miImportUD.Text = "エントリの読み込み(&I)";
			this.miImportUD.Visible = false;
			this.miImportUD.Click += new System.EventHandler(this.miImportUD_Click);
			// 
			// miImportUD_OverWrite
			// 
			this.miImportUD_OverWrite.CheckOnClick = true;
			this.miImportUD_OverWrite.Name = "miImportUD_OverWrite";
			this.miImportUD_OverWrite.Size = new System.Drawing.Size(202, 22);
			this.miImportUD_OverWrite.Text = "同じエントリは上書きする(&O)";
			this.miImportUD_OverWrite.Visible = false;
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(199, 6);
			this.toolStripSeparator2.Visible = false;
			// 
			// miExportUD
			// 
			this.miExportUD.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.miExportUD.Name = "miExportUD";
			this.miExportUD.Size = new System.Drawing.Size(202, 22);
			this.miExportUD.Text = "エントリの書き出し(&E)";
			this.miExportUD.Visible = false;
			this.miExportUD.Click += new System.EventHandler(this.miExportUD_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(199, 6);
			this.toolStripSeparator6.Visible = false;
			// 
			// miExit
			// 
			this.miExit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.miExit.Name = "miExit";
			this.miExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
			this.miExit.Size = new System.Drawing.Size(202, 22);
			this.miExit.Text = "終了(&X)";
			this.miExit.Click += new System.EventHandler(this.miExit_Click);
			// 
			// miEditMenu
			// 
			this.miEditMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.miNewEntry,
				this.miEditEntry,
				this.miDeleteEntry,
				this.toolStripSeparator1,
				this.miSelectAll});
			this.miEditMenu.Name = "miEditMenu";
			this.miEditMenu.Size = new System.Drawing.Size(56, 20);
			this.miEditMenu.Text = "編集(&E)";
			// 
			// miNewEntry
			// 
			this.miNewEntry.Image = ((System.Drawing.Image)(resources.GetObject("miNewEntry.Image")));
			this.miNewEntry.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.miNewEntry.Name = "miNewEntry";
			this.miNewEntry.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.miNewEntry.Size = new System.Drawing.Size(191, 22);
			this.miNewEntry.Text = "新規エントリ(&N)";
			this.miNewEntry.Click += new System.EventHandler(this.miNewEntry_Click);
			// 
			// miEditEntry
			// 
			this.miEditEntry.Image = ((System.Drawing.Image)(resources.GetObject("miEditEntry.Image")));
			this.miEditEntry.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.miEditEntry.Name = "miEditEntry";
			this.miEditEntry.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
			this.miEditEntry.Size = new System.Drawing.Size(191, 22);
			this.miEditEntry.Text = "エントリの編集(&E)";
			this.miEditEntry.Click += new System.EventHandler(this.miEditEntry_Click);
			// 
			// miDeleteEntry
			// 
			this.miDeleteEntry.Image = ((System.Drawing.Image)(resources.GetObject("miDeleteEntry.Image")));
			this.miDeleteEntry.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.miDeleteEntry.Name = "miDeleteEntry";
			this.miDeleteEntry.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
			this.miDeleteEntry.Size = new System.Drawing.Size(191, 22);
			this.miDeleteEntry.Text = "エントリの削除(&D)";
			this.miDeleteEntry.Click += new System.EventHandler(this.miDeleteEntry_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(188, 6);
			// 
			// miSelectAll
			// 
			this.miSelectAll.Name = "miSelectAll";
			this.miSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
			this.miSelectAll.Size = new System.Drawing.Size(191, 22);
			this.miSelectAll.Text = "すべて選択(&A)";
			this.miSelectAll.Click += new System.EventHandler(this.miSelectAll_Click);
			// 
			// miHelpMenu
			// 
			this.miHelpMenu.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.miHelpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.miHelp,
				this.toolStripSeparator5,
				this.miAbout});
			this.miHelpMenu.Name = "miHelpMenu";
			this.miHelpMenu.Size = new System.Drawing.Size(62, 20);
			this.miHelpMenu.Text = "ヘルプ(&H)";
			// 
			// miHelp
			// 
			this.miHelp.Name = "miHelp";
			this.miHelp.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.miHelp.Size = new System.Drawing.Size(161, 22);
			this.miHelp.Text = "ヘルプ(&H)";
			this.miHelp.Click += new System.EventHandler(this.miHelp_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(158, 6);
			// 
			// miAbout
			// 
			this.miAbout.Name = "miAbout";
			this.miAbout.Size = new System.Drawing.Size(161, 22);
			this.miAbout.Text = "バージョン情報(&A)...";
			this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
			// 
			// toolStripMDB
			// 
			this.toolStripMDB.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripMDB.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripMDB.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.btLanguagePair,
				this.toolStripSeparator3,
				this.btNewEntry,
				this.btEditEntry,
				this.btDeleteEntry,
				this.btHelp});
			this.toolStripMDB.Location = new System.Drawing.Point(0, 24);
			this.toolStripMDB.Name = "toolStripMDB";
			this.toolStripMDB.Size = new System.Drawing.Size(457, 25);
			this.toolStripMDB.Stretch = true;
			this.toolStripMDB.TabIndex = 0;
			// 
			// btLanguagePair
			// 
			this.btLanguagePair.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btLanguagePair.Image = ((System.Drawing.Image)(resources.GetObject("btLanguagePair.Image")));
			this.btLanguagePair.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btLanguagePair.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btLanguagePair.Name = "btLanguagePair";
			this.btLanguagePair.Size = new System.Drawing.Size(38, 22);
			this.btLanguagePair.Text = "翻訳方向";
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// btNewEntry
			// 
			this.btNewEntry.Image = ((System.Drawing.Image)(resources.GetObject("btNewEntry.Image")));
			this.btNewEntry.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btNewEntry.Name = "btNewEntry";
			this.btNewEntry.Size = new System.Drawing.Size(82, 22);
			this.btNewEntry.Text = "新規エントリ";
			this.btNewEntry.Click += new System.EventHandler(this.btNewEntry_Click);
			// 
			// btEditEntry
			// 
			this.btEditEntry.Image = ((System.Drawing.Image)(resources.GetObject("btEditEntry.Image")));
			this.btEditEntry.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btEditEntry.Name = "btEditEntry";
			this.btEditEntry.Size = new System.Drawing.Size(92, 22);
			this.btEditEntry.Text = "エントリの編集";
			this.btEditEntry.Click += new System.EventHandler(this.btEditEntry_Click);
			// 
			// btDeleteEntry
			// 
			this.btDeleteEntry.Image = ((System.Drawing.Image)(resources.GetObject("btDeleteEntry.Image")));
			this.btDeleteEntry.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btDeleteEntry.Name = "btDeleteEntry";
			this.btDeleteEntry.Size = new System.Drawing.Size(92, 22);
			this.btDeleteEntry.Text = "エントリの削除";
			this.btDeleteEntry.Click += new System.EventHandler(this.btDeleteEntry_Click);
			// 
			// btHelp
			// 
			this.btHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.btHelp_ShowHelp,
				this.btHelp_About});
			this.btHelp.Image = ((System.Drawing.Image)(resources.GetObject("btHelp.Image")));
			this.btHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btHelp.Name = "btHelp";
			this.btHelp.Size = new System.Drawing.Size(29, 22);
			this.btHelp.Text = "ヘルプ";
			// 
			// btHelp_ShowHelp
			// 
			this.btHelp_ShowHelp.Image = ((System.Drawing.Image)(resources.GetObject("btHelp_ShowHelp.Image")));
			this.btHelp_ShowHelp.ImageTransparentColor = System.Drawing.Color.Fuchsia;
			this.btHelp_ShowHelp.Name = "btHelp_ShowHelp";
			this.btHelp_ShowHelp.Size = new System.Drawing.Size(161, 22);
			this.btHelp_ShowHelp.Text = "ヘルプ(&H)...";
			this.btHelp_ShowHelp.Click += new System.EventHandler(this.btHelp_ShowHelp_Click);
			// 
			// btHelp_About
			// 
			this.btHelp_About.Name = "btHelp_About";
			this.btHelp_About.Size = new System.Drawing.Size(161, 22);
			this.btHelp_About.Text = "バージョン情報(&A)...";
			this.btHelp_About.Click += new System.EventHandler(this.btHelp_About_Click);
			// 
			// openFileDialog
			// 
			this.openFileDialog.Title = "エントリの読み込み";
			// 
			// MultiDBForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(457, 378);
			this.Controls.Add(this.toolStripContainer);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStripMDB;
			this.Name = "MultiDBForm";
			this.Text = "事例文エディタ（マルチリンガル）";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MultiDBForm_FormClosing);
			this.Load += new System.EventHandler(this.MultiDBForm_Load);
			this.Resize += new System.EventHandler(this.MultiDBForm_Resize);
			this.toolStripContainer.BottomToolStripPanel.ResumeLayout(false);
			this.toolStripContainer.BottomToolStripPanel.PerformLayout();
			this.toolStripContainer.ContentPanel.ResumeLayout(false);
			this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer.TopToolStripPanel.PerformLayout();
			this.toolStripContainer.ResumeLayout(false);
			this.toolStripContainer.PerformLayout();
			this.statusStripMDB.ResumeLayout(false);
			this.statusStripMDB.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewMDB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceDBM)).EndInit();
			this.menuStripMDB.ResumeLayout(false);
			this.menuStripMDB.PerformLayout();
			this.toolStripMDB.ResumeLayout(false);
			this.toolStripMDB.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.ToolStripContainer toolStripContainer;
		private System.Windows.Forms.MenuStrip menuStripMDB;
		private System.Windows.Forms.ToolStripMenuItem miFileMenu;
		private System.Windows.Forms.ToolStripMenuItem miExit;
		private System.Windows.Forms.ToolStripMenuItem miEditMenu;
		private System.Windows.Forms.ToolStripMenuItem miSelectAll;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem miNewEntry;
		private System.Windows.Forms.ToolStripMenuItem miEditEntry;
		private System.Windows.Forms.ToolStripMenuItem miDeleteEntry;
		private System.Windows.Forms.ToolStripMenuItem miHelpMenu;
		private System.Windows.Forms.ToolStripMenuItem miHelp;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem miAbout;
		private System.Windows.Forms.ToolStrip toolStripMDB;
		private System.Windows.Forms.StatusStrip statusStripMDB;
		private System.Windows.Forms.DataGridView dataGridViewMDB;
		private System.Windows.Forms.BindingSource bindingSourceDBM;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripDropDownButton btLanguagePair;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem miImportUD;
		private System.Windows.Forms.ToolStripMenuItem miExportUD;
		private System.Windows.Forms.DataGridViewTextBoxColumn semanticsDataGridViewTextBoxColumn;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.ToolStripButton btNewEntry;
		private System.Windows.Forms.ToolStripButton btEditEntry;
		private System.Windows.Forms.ToolStripButton btDeleteEntry;
		private System.Windows.Forms.ToolStripDropDownButton btHelp;
		private System.Windows.Forms.ToolStripMenuItem btHelp_ShowHelp;
		private System.Windows.Forms.ToolStripMenuItem btHelp_About;
		private System.Windows.Forms.ToolStripMenuItem miImportUD_OverWrite;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.DataGridViewTextBoxColumn uISourceDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn uITargetDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn sourceDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn targetDataGridViewTextBoxColumn;
		private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusBlank;
	}
}

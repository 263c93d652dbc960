namespace DalleTia.JxCDictionaryBrowser
{
    partial class JxCDBForm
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

        /// <summary>
        /// Designer 用のメソッドです。コードのメソッド内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JxCDBForm));
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.statusStripMDB = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStopButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.dataGridViewMDB = new System.Windows.Forms.DataGridView();
            this.uiSourceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uiTargetNounColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uiTargetVerbColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uiTargetAdjectiveColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uiTargetAdverbColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uiTargetNominalAdjectiveColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uiTargetColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sourceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.targetDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceDBM = new System.Windows.Forms.BindingSource(this.components);
            this.menuStripMDB = new System.Windows.Forms.MenuStrip();
            this.miFileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.miImportUD = new System.Windows.Forms.ToolStripMenuItem();
            this.miStopImportUD = new System.Windows.Forms.ToolStripMenuItem();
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
            this.btTranslateStyle = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.miStyle_StyleManager = new System.Windows.Forms.ToolStripMenuItem();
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
            // 
            // toolStripContainer.BottomToolStripPanel
            // 
            this.toolStripContainer.BottomToolStripPanel.Controls.Add(this.statusStripMDB);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.AutoScroll = true;
            this.toolStripContainer.ContentPanel.Controls.Add(this.dataGridViewMDB);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(792, 382);
            this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.Size = new System.Drawing.Size(792, 453);
            this.toolStripContainer.TabIndex = 0;
            this.toolStripContainer.Text = "toolStripContainer1";
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.menuStripMDB);
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStripMDB);
            // 
            // statusStripMDB
            // 
            this.statusStripMDB.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStripMDB.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusMessage,
            this.toolStripStopButton,
            this.toolStripProgressBar,
            this.toolStripStatusLabel});
            this.statusStripMDB.Location = new System.Drawing.Point(0, 0);
            this.statusStripMDB.Name = "statusStripMDB";
            this.statusStripMDB.Size = new System.Drawing.Size(792, 22);
            this.statusStripMDB.TabIndex = 0;
            // 
            // toolStripStatusMessage
            // 
            this.toolStripStatusMessage.Name = "toolStripStatusMessage";
            this.toolStripStatusMessage.Size = new System.Drawing.Size(698, 17);
            this.toolStripStatusMessage.Spring = true;
            this.toolStripStatusMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStopButton
            // 
            this.toolStripStopButton.AutoToolTip = false;
            this.toolStripStopButton.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripStopButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStripStopButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.toolStripStopButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStopButton.Image")));
            this.toolStripStopButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripStopButton.Name = "toolStripStopButton";
            this.toolStripStopButton.ShowDropDownArrow = false;
            this.toolStripStopButton.Size = new System.Drawing.Size(57, 20);
            this.toolStripStopButton.Text = " 中止 ";
            this.toolStripStopButton.ToolTipText = "実行中のエントリの読み込みを中止します";
            this.toolStripStopButton.Visible = false;
            this.toolStripStopButton.Click += new System.EventHandler(this.toolStripStopButton_Click);
            this.toolStripStopButton.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.toolStripStopButton.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.AutoSize = false;
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar.ToolTipText = "実行中のエントリの読み込みの進捗を表示します";
            this.toolStripProgressBar.Visible = false;
            this.toolStripProgressBar.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.toolStripProgressBar.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(79, 17);
            this.toolStripStatusLabel.Text = "10000 / 10000";
            this.toolStripStatusLabel.ToolTipText = "エントリ数と一覧の選択位置を表示します";
            this.toolStripStatusLabel.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.toolStripStatusLabel.MouseLeave += new System.EventHandler(this.OnMouseLeave);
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
            this.uiSourceColumn,
            this.uiTargetNounColumn,
            this.uiTargetVerbColumn,
            this.uiTargetAdjectiveColumn,
            this.uiTargetAdverbColumn,
            this.uiTargetNominalAdjectiveColumn,
            this.uiTargetColumn,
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
            this.dataGridViewMDB.Size = new System.Drawing.Size(792, 382);
            this.dataGridViewMDB.TabIndex = 0;
            this.dataGridViewMDB.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMDB_CellDoubleClick);
            this.dataGridViewMDB.SelectionChanged += new System.EventHandler(this.dataGridViewMDB_SelectionChanged);
            // 
            // uiSourceColumn
            // 
            this.uiSourceColumn.DataPropertyName = "UISource";
            this.uiSourceColumn.HeaderText = "原語";
            this.uiSourceColumn.Name = "uiSourceColumn";
            this.uiSourceColumn.ReadOnly = true;
            this.uiSourceColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // uiTargetNounColumn
            // 
            this.uiTargetNounColumn.DataPropertyName = "UITargetNoun";
            this.uiTargetNounColumn.HeaderText = "訳語（名詞）";
            this.uiTargetNounColumn.Name = "uiTargetNounColumn";
            this.uiTargetNounColumn.ReadOnly = true;
            this.uiTargetNounColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // uiTargetVerbColumn
            // 
            this.uiTargetVerbColumn.DataPropertyName = "UITargetVerb";
            this.uiTargetVerbColumn.HeaderText = "訳語（動詞）";
            this.uiTargetVerbColumn.Name = "uiTargetVerbColumn";
            this.uiTargetVerbColumn.ReadOnly = true;
            this.uiTargetVerbColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // uiTargetAdjectiveColumn
            // 
            this.uiTargetAdjectiveColumn.DataPropertyName = "UITargetAdjective";
            this.uiTargetAdjectiveColumn.HeaderText = "訳語（形容詞）";
            this.uiTargetAdjectiveColumn.Name = "uiTargetAdjectiveColumn";
            this.uiTargetAdjectiveColumn.ReadOnly = true;
            this.uiTargetAdjectiveColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // uiTargetAdverbColumn
            // 
            this.uiTargetAdverbColumn.DataPropertyName = "UITargetAdverb";
            this.uiTargetAdverbColumn.HeaderText = "訳語（副詞）";
            this.uiTargetAdverbColumn.Name = "uiTargetAdverbColumn";
            this.uiTargetAdverbColumn.ReadOnly = true;
            this.uiTargetAdverbColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // uiTargetNominalAdjectiveColumn
            // 
            this.uiTargetNominalAdjectiveColumn.DataPropertyName = "UITargetNominalAdjective";
            this.uiTargetNominalAdjectiveColumn.HeaderText = "訳語（形容動詞）";
            this.uiTargetNominalAdjectiveColumn.Name = "uiTargetNominalAdjectiveColumn";
            this.uiTargetNominalAdjectiveColumn.ReadOnly = true;
            this.uiTargetNominalAdjectiveColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // uiTargetColumn
            // 
            this.uiTargetColumn.DataPropertyName = "UITarget";
            this.uiTargetColumn.HeaderText = "訳語";
            this.uiTargetColumn.Name = "uiTargetColumn";
            this.uiTargetColumn.ReadOnly = true;
            this.uiTargetColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            this.menuStripMDB.Size = new System.Drawing.Size(792, 24);
            this.menuStripMDB.TabIndex = 0;
            this.menuStripMDB.Text = "menuStrip1";
            // 
            // miFileMenu
            // 
            this.miFileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miImportUD,
            this.miStopImportUD,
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
            this.miImportUD.Size = new System.Drawing.Size(209, 22);
            this.miImportUD.Text = "エントリの読み込み(&I)";
            this.miImportUD.ToolTipText = "XMLファイルからエントリをユーザ辞書に読み込みます";
            this.miImportUD.Click += new System.EventHandler(this.miImportUD_Click);
            this.miImportUD.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.miImportUD.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // miStopImportUD
            // 
            this.miStopImportUD.Name = "miStopImportUD";
            this.miStopImportUD.Size = new System.Drawing.Size(209, 22);
            this.miStopImportUD.Text = "エントリの読み込みの中止(&C)";
            this.miStopImportUD.ToolTipText = "実行中のエントリの読み込みを中止します";
            this.miStopImportUD.Visible = false;
            this.miStopImportUD.Click += new System.EventHandler(this.miStopImportUD_Click);
            this.miStopImportUD.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.miStopImportUD.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // miImportUD_OverWrite
            // 
            this.miImportUD_OverWrite.CheckOnClick = true;
            this.miImportUD_OverWrite.Name = "miImportUD_OverWrite";
            this.miImportUD_OverWrite.Size = new System.Drawing.Size(209, 22);
            this.miImportUD_OverWrite.Text = "同じエントリは上書きする(&O)";
            this.miImportUD_OverWrite.Visible = false;
            this.miImportUD_OverWrite.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.miImportUD_OverWrite.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(206, 6);
            // 
            // miExportUD
            // 
            this.miExportUD.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.miExportUD.Name = "miExportUD";
            this.miExportUD.Size = new System.Drawing.Size(209, 22);
            this.miExportUD.Text = "エントリの書き出し(&E)";
            this.miExportUD.ToolTipText = "XMLファイルにユーザ辞書のエントリを書き出します";
            this.miExportUD.Click += new System.EventHandler(this.miExportUD_Click);
            this.miExportUD.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.miExportUD.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(206, 6);
            // 
            // miExit
            // 
            this.miExit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.miExit.Name = "miExit";
            this.miExit.ShortcutKeys = System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt;
            this.miExit.Size = new System.Drawing.Size(209, 22);
            this.miExit.Text = "終了(&X)";
            this.miExit.ToolTipText = "ユーザ辞書エディタを終了します";
            this.miExit.Click += new System.EventHandler(this.miExit_Click);
            this.miExit.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.miExit.MouseLeave += new System.EventHandler(this.OnMouseLeave);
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
            this.miNewEntry.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
            this.miNewEntry.Size = new System.Drawing.Size(189, 22);
            this.miNewEntry.Text = "新規エントリ(&N)";
            this.miNewEntry.ToolTipText = "ユーザ辞書編集ダイアログを開き、新規エントリを登録します";
            this.miNewEntry.Click += new System.EventHandler(this.miNewEntry_Click);
            this.miNewEntry.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.miNewEntry.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // miEditEntry
            // 
            this.miEditEntry.Image = ((System.Drawing.Image)(resources.GetObject("miEditEntry.Image")));
            this.miEditEntry.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miEditEntry.Name = "miEditEntry";
            this.miEditEntry.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control)));
            this.miEditEntry.Size = new System.Drawing.Size(189, 22);
            this.miEditEntry.Text = "エントリの編集(&E)";
            this.miEditEntry.ToolTipText = "ユーザ辞書編集ダイアログを開き、一覧で選択したエントリを編集します";
            this.miEditEntry.Click += new System.EventHandler(this.miEditEntry_Click);
            this.miEditEntry.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.miEditEntry.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // miDeleteEntry
            // 
            this.miDeleteEntry.Image = ((System.Drawing.Image)(resources.GetObject("miDeleteEntry.Image")));
            this.miDeleteEntry.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.miDeleteEntry.Name = "miDeleteEntry";
            this.miDeleteEntry.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.miDeleteEntry.Size = new System.Drawing.Size(189, 22);
            this.miDeleteEntry.Text = "エントリの削除(&D)";
            this.miDeleteEntry.ToolTipText = "一覧から選択したエントリを削除します";
            this.miDeleteEntry.Click += new System.EventHandler(this.miDeleteEntry_Click);
            this.miDeleteEntry.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.miDeleteEntry.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(186, 6);
            // 
            // miSelectAll
            // 
            this.miSelectAll.Name = "miSelectAll";
            this.miSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)));
            this.miSelectAll.Size = new System.Drawing.Size(189, 22);
            this.miSelectAll.Text = "すべて選択(&A)";
            this.miSelectAll.ToolTipText = "一覧のエントリをすべて選択します";
            this.miSelectAll.Click += new System.EventHandler(this.miSelectAll_Click);
            this.miSelectAll.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.miSelectAll.MouseLeave += new System.EventHandler(this.OnMouseLeave);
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
            this.miHelp.ToolTipText = "オンラインヘルプを表示します";
            this.miHelp.Click += new System.EventHandler(this.miHelp_Click);
            this.miHelp.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.miHelp.MouseLeave += new System.EventHandler(this.OnMouseLeave);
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
            this.miAbout.ToolTipText = "バージョン情報を表示します";
            this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
            this.miAbout.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.miAbout.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // toolStripMDB
            // 
            this.toolStripMDB.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripMDB.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMDB.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btLanguagePair,
            this.btTranslateStyle,
            this.toolStripSeparator3,
            this.btNewEntry,
            this.btEditEntry,
            this.btDeleteEntry,
            this.btHelp});
            this.toolStripMDB.Location = new System.Drawing.Point(0, 24);
            this.toolStripMDB.Name = "toolStripMDB";
            this.toolStripMDB.Size = new System.Drawing.Size(792, 25);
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
            this.btLanguagePair.ToolTipText = "翻訳方向を選択します";
            this.btLanguagePair.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.btLanguagePair.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // btTranslateStyle
            // 
            this.btTranslateStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btTranslateStyle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator4,
            this.miStyle_StyleManager});
            this.btTranslateStyle.Image = ((System.Drawing.Image)(resources.GetObject("btTranslateStyle.Image")));
            this.btTranslateStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btTranslateStyle.Name = "btTranslateStyle";
            this.btTranslateStyle.Size = new System.Drawing.Size(42, 22);
            this.btTranslateStyle.Text = "一般";
            this.btTranslateStyle.ToolTipText = "翻訳スタイルを選択します";
            this.btTranslateStyle.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.btTranslateStyle.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(161, 6);
            // 
            // miStyle_StyleManager
            // 
            this.miStyle_StyleManager.Name = "miStyle_StyleManager";
            this.miStyle_StyleManager.Size = new System.Drawing.Size(164, 22);
            this.miStyle_StyleManager.Text = "翻訳スタイルの編集";
            this.miStyle_StyleManager.Click += new System.EventHandler(this.miStyle_StyleManager_Click);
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
            this.btNewEntry.ToolTipText = "ユーザ辞書編集ダイアログを開き、新規エントリを登録します";
            this.btNewEntry.Click += new System.EventHandler(this.btNewEntry_Click);
            this.btNewEntry.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.btNewEntry.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // btEditEntry
            // 
            this.btEditEntry.Image = ((System.Drawing.Image)(resources.GetObject("btEditEntry.Image")));
            this.btEditEntry.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btEditEntry.Name = "btEditEntry";
            this.btEditEntry.Size = new System.Drawing.Size(92, 22);
            this.btEditEntry.Text = "エントリの編集";
            this.btEditEntry.ToolTipText = "ユーザ辞書編集ダイアログを開き、一覧で選択したエントリを編集します";
            this.btEditEntry.Click += new System.EventHandler(this.btEditEntry_Click);
            this.btEditEntry.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.btEditEntry.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // btDeleteEntry
            // 
            this.btDeleteEntry.Image = ((System.Drawing.Image)(resources.GetObject("btDeleteEntry.Image")));
            this.btDeleteEntry.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btDeleteEntry.Name = "btDeleteEntry";
            this.btDeleteEntry.Size = new System.Drawing.Size(92, 22);
            this.btDeleteEntry.Text = "エントリの削除";
            this.btDeleteEntry.ToolTipText = "一覧から選択したエントリを削除します";
            this.btDeleteEntry.Click += new System.EventHandler(this.btDeleteEntry_Click);
            this.btDeleteEntry.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.btDeleteEntry.MouseLeave += new System.EventHandler(this.OnMouseLeave);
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
            this.btHelp.ToolTipText = "ヘルプとバージョン情報を表示します";
            this.btHelp.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.btHelp.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // btHelp_ShowHelp
            // 
            this.btHelp_ShowHelp.Image = ((System.Drawing.Image)(resources.GetObject("btHelp_ShowHelp.Image")));
            this.btHelp_ShowHelp.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.btHelp_ShowHelp.Name = "btHelp_ShowHelp";
            this.btHelp_ShowHelp.Size = new System.Drawing.Size(161, 22);
            this.btHelp_ShowHelp.Text = "ヘルプ(&H)...";
            this.btHelp_ShowHelp.ToolTipText = "オンラインヘルプを表示します";
            this.btHelp_ShowHelp.Click += new System.EventHandler(this.btHelp_ShowHelp_Click);
            this.btHelp_ShowHelp.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.btHelp_ShowHelp.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // btHelp_About
            // 
            this.btHelp_About.Name = "btHelp_About";
            this.btHelp_About.Size = new System.Drawing.Size(161, 22);
            this.btHelp_About.Text = "バージョン情報(&A)...";
            this.btHelp_About.ToolTipText = "バージョン情報を表示します";
            this.btHelp_About.Click += new System.EventHandler(this.btHelp_About_Click);
            this.btHelp_About.MouseEnter += new System.EventHandler(this.OnMouseEnter);
            this.btHelp_About.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Title = "エントリの読み込み";
            // 
            // JxCDBForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 453);
            this.Controls.Add(this.toolStripContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStripMDB;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "JxCDBForm";
            this.Text = "ユーザ辞書エディタ（日中・中日）";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JxCDBForm_FormClosing);
            this.Load += new System.EventHandler(this.JxCDBForm_Load);
            this.Resize += new System.EventHandler(this.JxCDBForm_Resize);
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
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusMessage;
        private System.Windows.Forms.ToolStripDropDownButton btTranslateStyle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem miStyle_StyleManager;
        private System.Windows.Forms.ToolStripMenuItem miStopImportUD;
        private System.Windows.Forms.ToolStripDropDownButton toolStripStopButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn uiSourceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uiTargetNounColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uiTargetVerbColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uiTargetAdjectiveColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uiTargetAdverbColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uiTargetNominalAdjectiveColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uiTargetColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sourceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn targetDataGridViewTextBoxColumn;
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public partial class MainForm3 : System.Windows.Forms.Form
{
	private void InitializeComponent()
	{
		this.components = CreateContainer();
		System.ComponentModel.ComponentResourceManager resources = CreateResourceManager(ResolveType(typeof(MainForm3).TypeHandle));
		this.statusStrip = CreateStatusStrip();
		this.progressBar = CreateProgressBar();
		this.statusLabel = CreateStatusLabel();
		this.mainSplitContainer = CreateSplitContainer();
		this.FolderTree = CreateTreeView();
		this.iconImages = CreateImageList(this.components);
		this.treeSplitContainer = CreateSplitContainer();
		this.resultGrid = CreateDataGridView();
		this.numberColumn = CreateTextColumn();
		this.iconColumn = CreateTextColumn();
		this.senderColumn = CreateTextColumn();
		this.subjectColumn = CreateTextColumn();
		this.toColumn = CreateTextColumn();
		this.contentTabs = CreateTabControl();
		this.mailTabPage = CreateTabPage();
		this.previewBrowser = CreateWebBrowser();
		this.attachmentTabPage = CreateTabPage();
		this.attachmentListBox = CreateListBox();
		this.detailsPanel = CreatePanel();
		this.logoPictureBox = CreatePictureBox();
		this.openToolButton = CreateToolStripButton();
		this.statusLabel2 = CreateLabel();
		this.subtitleLabel = CreateLabel();
		this.authorLabel = CreateLabel();
		this.dateLabel = CreateLabel();
		this.subjectLabel = CreateLabel();
		this.pathLabel = CreateLabel();
		this.ccLabel = CreateLabel();
		this.toLabel = CreateLabel();
		this.senderLabel = CreateLabel();
		this.fileDialog = CreateOpenFileDialog();
		this.importWorker = CreateBackgroundWorker();
		this.folderBrowserDialog = CreateFolderBrowserDialog();
		this.menuStrip = CreateMenuStrip();
		this.fileMenu = CreateMenuItem();
		this.editMenu = CreateMenuItem();
		this.viewMenu = CreateMenuItem();
		this.toolsMenu = CreateMenuItem();
		this.helpMenu = CreateMenuItem();
		this.openMenuItem = CreateMenuItem();
		this.exportMenuItem = CreateMenuItem();
		this.exitMenuItem = CreateMenuItem();
		this.aboutMenuItem = CreateMenuItem();
		this.settingsMenuItem = CreateMenuItem();
		this.attachmentsMenuItem = CreateMenuItem();
		this.linkLabel = CreateLinkLabel();
		this.mainToolStrip = CreateToolStrip();
		this.firstSeparator = CreateToolStripSeparator();
		this.exportToolButton = CreateToolStripButton();
		this.stopToolButton = CreateToolStripButton();
		this.secondSeparator = CreateToolStripSeparator();
		this.thirdSeparator = CreateToolStripSeparator();
		this.refreshToolButton = CreateToolStripButton();
		this.fourthSeparator = CreateToolStripSeparator();
		this.exitToolButton = CreateToolStripButton();
		this.helpToolButton = CreateToolStripButton();
		this.fifthSeparator = CreateToolStripSeparator();
		this.footerPictureBox = CreatePictureBox();
		this.headerPictureBox = CreatePictureBox();
		SuspendControlLayout(this.statusStrip);
		BeginInitialize(this.mainSplitContainer);
		SuspendControlLayout(GetPanel1(this.mainSplitContainer));
		SuspendControlLayout(GetPanel2(this.mainSplitContainer));
		SuspendControlLayout(this.mainSplitContainer);
		BeginInitialize(this.treeSplitContainer);
		SuspendControlLayout(GetPanel1(this.treeSplitContainer));
		SuspendControlLayout(GetPanel2(this.treeSplitContainer));
		SuspendControlLayout(this.treeSplitContainer);
		BeginInitialize(this.resultGrid);
		SuspendControlLayout(this.contentTabs);
		SuspendControlLayout(this.mailTabPage);
		SuspendControlLayout(this.attachmentTabPage);
		SuspendControlLayout(this.detailsPanel);
		BeginInitialize(this.logoPictureBox);
		SuspendControlLayout(this.menuStrip);
		SuspendControlLayout(this.mainToolStrip);
		BeginInitialize(this.footerPictureBox);
		BeginInitialize(this.headerPictureBox);
		PauseControlLayout(this);
		//
		// statusStrip
		//
		AddToolStripItems(GetToolStripItems(this.statusStrip), new ToolStripItem[] {
			this.progressBar,
			this.statusLabel});
		this.statusStrip.Location = new Point(0, 629);
		this.statusStrip.Name = Module1.cu<string>(492985162u);
		this.statusStrip.Size = new Size(1059, 22);
		this.statusStrip.TabIndex = 1;
		this.statusStrip.Text = Module1.cy<string>(3670844568u);
		//
		// progressBar
		//
		this.progressBar.Name = Module1.cx<string>(238631620u);
		this.progressBar.Size = new Size(300, 16);
		this.progressBar.Style = ProgressBarStyle.Marquee;
		//
		// statusLabel
		//
		this.statusLabel.Name = Module1.cv<string>(1821434043u);
		this.statusLabel.Size = new Size(245, 17);
		this.statusLabel.Text = Module1.cw<string>(4280288565u);
		//
		// mainSplitContainer
		//
		this.mainSplitContainer.Dock = DockStyle.Fill;
		this.mainSplitContainer.Location = new Point(0, 106);
		this.mainSplitContainer.Name = Module1.cu<string>(3225318736u);
		this.mainSplitContainer.Panel1.BackColor = Color.Snow;
		this.mainSplitContainer.Panel1.Controls.Add(this.FolderTree);
		this.mainSplitContainer.Panel2.Controls.Add(this.treeSplitContainer);
		this.mainSplitContainer.Size = new Size(1059, 523);
		this.mainSplitContainer.SplitterDistance = 239;
		this.mainSplitContainer.TabIndex = 2;
		//
		// FolderTree
		//
		this.FolderTree.CheckBoxes = true;
		this.FolderTree.Cursor = Cursors.Hand;
		this.FolderTree.Dock = DockStyle.Fill;
		this.FolderTree.FullRowSelect = true;
		this.FolderTree.HideSelection = false;
		this.FolderTree.HotTracking = true;
		this.FolderTree.ImageIndex = 0;
		this.FolderTree.ImageList = this.iconImages;
		this.FolderTree.Location = new Point(0, 0);
		this.FolderTree.Name = Module1.cu<string>(777328603u);
		this.FolderTree.RightToLeftLayout = true;
		this.FolderTree.SelectedImageIndex = 0;
		this.FolderTree.Size = new Size(239, 523);
		this.FolderTree.TabIndex = 0;
		this.FolderTree.AfterCheck += new TreeViewEventHandler(this.HandleTreeNodeCheck);
		this.FolderTree.AfterSelect += new TreeViewEventHandler(this.HandleTreeSelect);
		//
		// iconImages
		//
		this.iconImages.ImageStream = (ImageListStreamer)resources.GetObject(Module1.cw<string>(2345240738u));
		this.iconImages.TransparentColor = Color.Transparent;
		this.iconImages.Images.SetKeyName(0, Module1.cy<string>(3404622330u));
		this.iconImages.Images.SetKeyName(1, Module1.cu<string>(1738949355u));
		this.iconImages.Images.SetKeyName(2, Module1.cw<string>(3783907999u));
		this.iconImages.Images.SetKeyName(3, Module1.cw<string>(3417916257u));
		this.iconImages.Images.SetKeyName(4, Module1.cy<string>(2266778188u));
		this.iconImages.Images.SetKeyName(5, Module1.cv<string>(2241234750u));
		this.iconImages.Images.SetKeyName(6, Module1.cv<string>(947466204u));
		this.iconImages.Images.SetKeyName(7, Module1.cw<string>(2652310921u));
		this.iconImages.Images.SetKeyName(8, Module1.cy<string>(2908655449u));
		this.iconImages.Images.SetKeyName(9, Module1.cv<string>(3721581388u));
		this.iconImages.Images.SetKeyName(10, Module1.cu<string>(502086920u));
		this.iconImages.Images.SetKeyName(11, Module1.cw<string>(1234678147u));
		this.iconImages.Images.SetKeyName(12, Module1.cu<string>(3671292617u));
		this.iconImages.Images.SetKeyName(13, Module1.cy<string>(2731173957u));
		this.iconImages.Images.SetKeyName(14, Module1.cv<string>(3908159480u));
		this.iconImages.Images.SetKeyName(15, Module1.cv<string>(2107440230u));
		this.iconImages.Images.SetKeyName(16, Module1.cy<string>(2835700259u));
		this.iconImages.Images.SetKeyName(17, Module1.cw<string>(2475629562u));
		this.iconImages.Images.SetKeyName(18, Module1.cy<string>(1071764412u));
		this.iconImages.Images.SetKeyName(19, Module1.cu<string>(1738949355u));
		this.iconImages.Images.SetKeyName(20, Module1.cv<string>(947466204u));
		//
		// treeSplitContainer
		//
		this.treeSplitContainer.Dock = DockStyle.Fill;
		this.treeSplitContainer.Location = new Point(0, 0);
		this.treeSplitContainer.Name = Module1.cx<string>(3131380661u);
		this.treeSplitContainer.Orientation = Orientation.Horizontal;
		this.treeSplitContainer.Panel1.Controls.Add(this.resultGrid);
		this.treeSplitContainer.Panel2.Controls.Add(this.contentTabs);
		this.treeSplitContainer.Panel2.Controls.Add(this.detailsPanel);
		this.treeSplitContainer.Size = new Size(816, 523);
		this.treeSplitContainer.SplitterDistance = 160;
		this.treeSplitContainer.TabIndex = 0;
		//
		// resultGrid
		//
		this.resultGrid.AllowUserToAddRows = false;
		this.resultGrid.AllowUserToDeleteRows = false;
		this.resultGrid.AllowUserToOrderColumns = true;
		this.resultGrid.AllowUserToResizeRows = false;
		this.resultGrid.BackgroundColor = Color.White;
		this.resultGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
		this.resultGrid.Columns.AddRange(new DataGridViewColumn[] {
			this.numberColumn,
			this.iconColumn,
			this.senderColumn,
			this.subjectColumn,
			this.toColumn});
		this.resultGrid.Cursor = Cursors.Hand;
		this.resultGrid.Dock = DockStyle.Fill;
		this.resultGrid.Location = new Point(0, 0);
		this.resultGrid.MultiSelect = false;
		this.resultGrid.Name = Module1.cy<string>(466364746u);
		this.resultGrid.ReadOnly = true;
		this.resultGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		this.resultGrid.Size = new Size(816, 160);
		this.resultGrid.TabIndex = 0;
		this.resultGrid.CellContentClick += new DataGridViewCellEventHandler(this.HandleResultGridCell);
		this.resultGrid.CellEnter += new DataGridViewCellEventHandler(this.HandleResultGridCell);
		//
		// numberColumn
		//
		this.numberColumn.HeaderText = Module1.cu<string>(2381390171u);
		this.numberColumn.Name = Module1.cv<string>(2940902595u);
		this.numberColumn.ReadOnly = true;
		//
		// iconColumn
		//
		this.iconColumn.HeaderText = Module1.cv<string>(4272708746u);
		this.iconColumn.Name = Module1.cx<string>(1971550830u);
		this.iconColumn.ReadOnly = true;
		this.iconColumn.Width = 300;
		//
		// senderColumn
		//
		this.senderColumn.HeaderText = Module1.cv<string>(877530043u);
		this.senderColumn.Name = Module1.cw<string>(3392616550u);
		this.senderColumn.ReadOnly = true;
		this.senderColumn.Width = 300;
		//
		// subjectColumn
		//
		this.subjectColumn.HeaderText = Module1.cw<string>(2130630648u);
		this.subjectColumn.Name = Module1.cx<string>(1419880133u);
		this.subjectColumn.ReadOnly = true;
		this.subjectColumn.Width = 300;
		//
		// toColumn
		//
		this.toColumn.HeaderText = Module1.cv<string>(2847613549u);
		this.toColumn.Name = Module1.cu<string>(2020782389u);
		this.toColumn.ReadOnly = true;
		this.toColumn.Width = 200;
		//
		// contentTabs
		//
		this.contentTabs.Controls.Add(this.mailTabPage);
		this.contentTabs.Controls.Add(this.attachmentTabPage);
		this.contentTabs.Dock = DockStyle.Fill;
		this.contentTabs.Location = new Point(0, 104);
		this.contentTabs.Multiline = true;
		this.contentTabs.Name = Module1.cu<string>(2140984983u);
		this.contentTabs.Padding = new Point(6, 12);
		this.contentTabs.SelectedIndex = 0;
		this.contentTabs.Size = new Size(816, 255);
		this.contentTabs.SizeMode = TabSizeMode.Fixed;
		this.contentTabs.TabIndex = 1;
		//
		// mailTabPage
		//
		this.mailTabPage.Controls.Add(this.previewBrowser);
		this.mailTabPage.Location = new Point(4, 40);
		this.mailTabPage.Name = Module1.cy<string>(1713641673u);
		this.mailTabPage.Padding = new Padding(3);
		this.mailTabPage.Size = new Size(808, 211);
		this.mailTabPage.TabIndex = 0;
		this.mailTabPage.Text = Module1.cu<string>(1496033760u);
		this.mailTabPage.UseVisualStyleBackColor = true;
		//
		// previewBrowser
		//
		this.previewBrowser.Dock = DockStyle.Fill;
		this.previewBrowser.Location = new Point(3, 3);
		this.previewBrowser.MinimumSize = new Size(20, 20);
		this.previewBrowser.Name = Module1.cu<string>(3222808329u);
		this.previewBrowser.Size = new Size(802, 205);
		this.previewBrowser.TabIndex = 2;
		//
		// attachmentTabPage
		//
		this.attachmentTabPage.Controls.Add(this.attachmentListBox);
		this.attachmentTabPage.Location = new Point(4, 40);
		this.attachmentTabPage.Name = Module1.cv<string>(3354564253u);
		this.attachmentTabPage.Padding = new Padding(3);
		this.attachmentTabPage.Size = new Size(808, 211);
		this.attachmentTabPage.TabIndex = 1;
		this.attachmentTabPage.Text = Module1.cx<string>(246022400u);
		this.attachmentTabPage.UseVisualStyleBackColor = true;
		//
		// attachmentListBox
		//
		this.attachmentListBox.Dock = DockStyle.Fill;
		this.attachmentListBox.FormattingEnabled = true;
		this.attachmentListBox.Location = new Point(3, 3);
		this.attachmentListBox.Name = Module1.cw<string>(1655367887u);
		this.attachmentListBox.Size = new Size(802, 205);
		this.attachmentListBox.TabIndex = 1;
		//
		// detailsPanel
		//
		this.detailsPanel.BackColor = Color.LightGray;
		this.detailsPanel.BackgroundImageLayout = ImageLayout.Stretch;
		this.detailsPanel.Controls.Add(this.logoPictureBox);
		this.detailsPanel.Controls.Add(this.statusLabel2);
		this.detailsPanel.Controls.Add(this.subtitleLabel);
		this.detailsPanel.Controls.Add(this.authorLabel);
		this.detailsPanel.Controls.Add(this.dateLabel);
		this.detailsPanel.Controls.Add(this.subjectLabel);
		this.detailsPanel.Controls.Add(this.pathLabel);
		this.detailsPanel.Controls.Add(this.ccLabel);
		this.detailsPanel.Controls.Add(this.toLabel);
		this.detailsPanel.Controls.Add(this.senderLabel);
		this.detailsPanel.Dock = DockStyle.Top;
		this.detailsPanel.Location = new Point(0, 0);
		this.detailsPanel.Name = Module1.cw<string>(1545971891u);
		this.detailsPanel.Size = new Size(816, 104);
		this.detailsPanel.TabIndex = 0;
		//
		// logoPictureBox
		//
		this.logoPictureBox.Image = ImageResources.BitmapResource10;
		this.logoPictureBox.Location = new Point(725, 6);
		this.logoPictureBox.Name = Module1.cx<string>(442558828u);
		this.logoPictureBox.Size = new Size(79, 53);
		this.logoPictureBox.TabIndex = 17;
		this.logoPictureBox.TabStop = false;
		this.logoPictureBox.Visible = false;
		//
		// statusLabel2
		//
		this.statusLabel2.AutoSize = true;
		this.statusLabel2.BackColor = Color.Transparent;
		this.statusLabel2.Font = new Font(Module1.cw<string>(4019469258u), 36f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
		this.statusLabel2.ForeColor = SystemColors.ControlDarkDark;
		this.statusLabel2.Location = new Point(204, 19);
		this.statusLabel2.Name = Module1.cv<string>(1833712141u);
		this.statusLabel2.Size = new Size(329, 59);
		this.statusLabel2.TabIndex = 16;
		this.statusLabel2.Text = Module1.cu<string>(874306867u);
		this.statusLabel2.Visible = false;
		//
		// subtitleLabel
		//
		this.subtitleLabel.AutoSize = true;
		this.subtitleLabel.BackColor = Color.Transparent;
		this.subtitleLabel.Font = new Font(Module1.cx<string>(442935657u), 8.25f);
		this.subtitleLabel.ForeColor = Color.Black;
		this.subtitleLabel.Location = new Point(32, 54);
		this.subtitleLabel.Name = Module1.cv<string>(1186827868u);
		this.subtitleLabel.Size = new Size(27, 13);
		this.subtitleLabel.TabIndex = 10;
		this.subtitleLabel.Text = Module1.cu<string>(4163715158u);
		//
		// authorLabel
		//
		this.authorLabel.AutoSize = true;
		this.authorLabel.BackColor = Color.Transparent;
		this.authorLabel.Font = new Font(Module1.cv<string>(2889383581u), 8.25f);
		this.authorLabel.ForeColor = Color.Black;
		this.authorLabel.Location = new Point(10, 78);
		this.authorLabel.Name = Module1.cv<string>(4188026618u);
		this.authorLabel.Size = new Size(49, 13);
		this.authorLabel.TabIndex = 11;
		this.authorLabel.Text = Module1.cy<string>(6875460u);
		//
		// dateLabel
		//
		this.dateLabel.AutoSize = true;
		this.dateLabel.BackColor = Color.Transparent;
		this.dateLabel.Font = new Font(Module1.cw<string>(23083364u), 8.25f);
		this.dateLabel.ForeColor = Color.Black;
		this.dateLabel.Location = new Point(33, 30);
		this.dateLabel.Name = Module1.cy<string>(2412688568u);
		this.dateLabel.Size = new Size(26, 13);
		this.dateLabel.TabIndex = 9;
		this.dateLabel.Text = Module1.cv<string>(3267414256u);
		//
		// subjectLabel
		//
		this.subjectLabel.AutoSize = true;
		this.subjectLabel.BackColor = Color.Transparent;
		this.subjectLabel.Font = new Font(Module1.cu<string>(154031173u), 8.25f);
		this.subjectLabel.ForeColor = Color.Black;
		this.subjectLabel.Location = new Point(78, 78);
		this.subjectLabel.Name = Module1.cw<string>(2353646201u);
		this.subjectLabel.Size = new Size(0, 13);
		this.subjectLabel.TabIndex = 15;
		//
		// pathLabel
		//
		this.pathLabel.AutoSize = true;
		this.pathLabel.BackColor = Color.Transparent;
		this.pathLabel.Font = new Font(Module1.cw<string>(23083364u), 8.25f);
		this.pathLabel.ForeColor = Color.Black;
		this.pathLabel.Location = new Point(26, 6);
		this.pathLabel.Name = Module1.cx<string>(1905410639u);
		this.pathLabel.Size = new Size(36, 13);
		this.pathLabel.TabIndex = 8;
		this.pathLabel.Text = Module1.cu<string>(2480878842u);
		//
		// ccLabel
		//
		this.ccLabel.AutoSize = true;
		this.ccLabel.BackColor = Color.Transparent;
		this.ccLabel.Font = new Font(Module1.cx<string>(442935657u), 8.25f);
		this.ccLabel.ForeColor = Color.Black;
		this.ccLabel.Location = new Point(78, 54);
		this.ccLabel.Name = Module1.cv<string>(1420050483u);
		this.ccLabel.Size = new Size(0, 13);
		this.ccLabel.TabIndex = 14;
		//
		// toLabel
		//
		this.toLabel.AutoSize = true;
		this.toLabel.BackColor = Color.Transparent;
		this.toLabel.Font = new Font(Module1.cv<string>(2889383581u), 8.25f);
		this.toLabel.ForeColor = Color.Black;
		this.toLabel.Location = new Point(78, 30);
		this.toLabel.Name = Module1.cx<string>(378302782u);
		this.toLabel.Size = new Size(0, 13);
		this.toLabel.TabIndex = 13;
		//
		// senderLabel
		//
		this.senderLabel.AutoSize = true;
		this.senderLabel.BackColor = Color.Transparent;
		this.senderLabel.Font = new Font(Module1.cy<string>(745598271u), 8.25f);
		this.senderLabel.ForeColor = Color.Black;
		this.senderLabel.Location = new Point(78, 6);
		this.senderLabel.Name = Module1.cx<string>(1112482005u);
		this.senderLabel.Size = new Size(0, 13);
		this.senderLabel.TabIndex = 12;
		//
		// fileDialog
		//
		this.fileDialog.FileName = Module1.cv<string>(1699917621u);
		//
		// importWorker
		//
		this.importWorker.DoWork += new DoWorkEventHandler(this.RunImportWork);
		//
		// menuStrip
		//
		this.menuStrip.BackColor = SystemColors.ActiveCaption;
		this.menuStrip.Items.AddRange(new ToolStripItem[] {
			this.fileMenu,
			this.openMenuItem});
		this.menuStrip.Location = new Point(0, 0);
		this.menuStrip.Name = Module1.cv<string>(2346801894u);
		this.menuStrip.Size = new Size(1059, 24);
		this.menuStrip.TabIndex = 3;
		this.menuStrip.Text = Module1.cy<string>(967238110u);
		//
		// fileMenu
		//
		this.fileMenu.DropDownItems.AddRange(new ToolStripItem[] {
			this.editMenu,
			this.viewMenu,
			this.toolsMenu,
			this.helpMenu});
		this.fileMenu.Name = Module1.cu<string>(2873812712u);
		this.fileMenu.Size = new Size(37, 20);
		this.fileMenu.Text = Module1.cy<string>(3498269559u);
		//
		// editMenu
		//
		this.editMenu.Name = Module1.cw<string>(1255712634u);
		this.editMenu.Size = new Size(148, 22);
		this.editMenu.Text = Module1.cw<string>(3863822386u);
		this.editMenu.Click += new EventHandler(this.OnEditMenuClick);
		//
		// viewMenu
		//
		this.viewMenu.Name = Module1.cw<string>(3998434771u);
		this.viewMenu.Size = new Size(148, 22);
		this.viewMenu.Text = Module1.cu<string>(811534431u);
		this.viewMenu.Click += new EventHandler(this.OnViewMenuClick);
		//
		// toolsMenu
		//
		this.toolsMenu.Enabled = false;
		this.toolsMenu.Name = Module1.cu<string>(3278358747u);
		this.toolsMenu.Size = new Size(148, 22);
		this.toolsMenu.Text = Module1.cw<string>(1003257131u);
		//
		// helpMenu
		//
		this.helpMenu.Name = Module1.cx<string>(2859805946u);
		this.helpMenu.Size = new Size(148, 22);
		this.helpMenu.Text = Module1.cv<string>(4287454713u);
		this.helpMenu.Click += new EventHandler(this.OnHelpMenuClick);
		//
		// openMenuItem
		//
		this.openMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.exportMenuItem,
			this.exitMenuItem,
			this.aboutMenuItem,
			this.settingsMenuItem,
			this.attachmentsMenuItem});
		this.openMenuItem.Name = Module1.cu<string>(4239979499u);
		this.openMenuItem.Size = new Size(44, 20);
		this.openMenuItem.Text = Module1.cw<string>(2580801997u);
		//
		// exportMenuItem
		//
		this.exportMenuItem.Name = Module1.cy<string>(1517600356u);
		this.exportMenuItem.Size = new Size(179, 22);
		this.exportMenuItem.Text = Module1.cu<string>(1977784006u);
		this.exportMenuItem.Click += new EventHandler(this.OnExportMenuItemClick);
		//
		// exitMenuItem
		//
		this.exitMenuItem.AccessibleDescription = "";
		this.exitMenuItem.Name = Module1.cu<string>(1857581412u);
		this.exitMenuItem.Size = new Size(179, 22);
		this.exitMenuItem.Text = Module1.cy<string>(1000941436u);
		this.exitMenuItem.Click += new EventHandler(this.OnExitMenuItemClick);
		//
		// aboutMenuItem
		//
		this.aboutMenuItem.Name = Module1.cw<string>(1449288237u);
		this.aboutMenuItem.Size = new Size(179, 22);
		this.aboutMenuItem.Text = Module1.cu<string>(2502532635u);
		this.aboutMenuItem.Click += new EventHandler(this.OnAboutMenuItemClick);
		//
		// settingsMenuItem
		//
		this.settingsMenuItem.Name = Module1.cv<string>(2306296420u);
		this.settingsMenuItem.Size = new Size(179, 22);
		this.settingsMenuItem.Text = Module1.cu<string>(1256568442u);
		this.settingsMenuItem.Click += new EventHandler(this.OnSettingsMenuItemClick);
		//
		// attachmentsMenuItem
		//
		this.attachmentsMenuItem.Name = Module1.cv<string>(4013726624u);
		this.attachmentsMenuItem.Size = new Size(179, 22);
		this.attachmentsMenuItem.Text = Module1.cv<string>(4060371147u);
		this.attachmentsMenuItem.Click += new EventHandler(this.OnAttachmentsMenuItemClick);
		//
		// linkLabel
		//
		this.linkLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.linkLabel.AutoSize = true;
		this.linkLabel.Location = new Point(774, 634);
		this.linkLabel.Name = Module1.cv<string>(2587428116u);
		this.linkLabel.Size = new Size(251, 13);
		this.linkLabel.TabIndex = 4;
		this.linkLabel.TabStop = true;
		this.linkLabel.Text = Module1.cu<string>(4055124729u);
		this.linkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnLinkLabelClicked);
		//
		// mainToolStrip
		//
		this.mainToolStrip.AutoSize = false;
		this.mainToolStrip.BackColor = Color.WhiteSmoke;
		this.mainToolStrip.BackgroundImageLayout = ImageLayout.Stretch;
		this.mainToolStrip.Items.AddRange(new ToolStripItem[] {
			this.openToolButton,
			this.firstSeparator,
			this.exportToolButton,
			this.secondSeparator,
			this.stopToolButton,
			this.thirdSeparator,
			this.refreshToolButton,
			this.fourthSeparator,
			this.exitToolButton,
			this.fifthSeparator,
			this.helpToolButton});
		this.mainToolStrip.Location = new Point(0, 24);
		this.mainToolStrip.Name = Module1.cx<string>(2550900502u);
		this.mainToolStrip.Size = new Size(1059, 82);
		this.mainToolStrip.TabIndex = 0;
		this.mainToolStrip.Text = Module1.cy<string>(2300481514u);
		//
		// openToolButton
		//
		this.openToolButton.AutoSize = false;
		this.openToolButton.ForeColor = SystemColors.ControlText;
		this.openToolButton.Image = ImageResources.BitmapResource16;
		this.openToolButton.ImageScaling = ToolStripItemImageScaling.None;
		this.openToolButton.ImageTransparentColor = Color.Magenta;
		this.openToolButton.Name = Module1.cw<string>(2328471471u);
		this.openToolButton.Size = new Size(75, 85);
		this.openToolButton.Text = Module1.cy<string>(1820300189u);
		this.openToolButton.TextImageRelation = TextImageRelation.ImageAboveText;
		this.openToolButton.Click += new EventHandler(this.ShowOpenDialog);
		this.openToolButton.MouseEnter += new EventHandler(this.OnOpenButtonMouseEnter);
		this.openToolButton.MouseLeave += new EventHandler(this.OnOpenButtonMouseLeave);
		//
		// firstSeparator
		//
		this.firstSeparator.Name = Module1.cw<string>(2824852037u);
		this.firstSeparator.Size = new Size(6, 82);
		//
		// exportToolButton
		//
		this.exportToolButton.AutoSize = false;
		this.exportToolButton.ForeColor = SystemColors.ControlText;
		this.exportToolButton.Image = ImageResources.BitmapResource25;
		this.exportToolButton.ImageScaling = ToolStripItemImageScaling.None;
		this.exportToolButton.ImageTransparentColor = Color.Magenta;
		this.exportToolButton.Name = Module1.cv<string>(3926576627u);
		this.exportToolButton.Size = new Size(75, 85);
		this.exportToolButton.Text = Module1.cv<string>(2127121935u);
		this.exportToolButton.TextImageRelation = TextImageRelation.ImageAboveText;
		this.exportToolButton.Click += new EventHandler(this.OnExportButtonClick);
		this.exportToolButton.MouseEnter += new EventHandler(this.OnExportButtonMouseEnter);
		this.exportToolButton.MouseLeave += new EventHandler(this.OnExportButtonMouseLeave);
		//
		// secondSeparator
		//
		this.secondSeparator.Name = Module1.cy<string>(4278376448u);
		this.secondSeparator.Size = new Size(6, 82);
		//
		// stopToolButton
		//
		this.stopToolButton.AutoSize = false;
		this.stopToolButton.ForeColor = SystemColors.ControlText;
		this.stopToolButton.Image = ImageResources.BitmapResource02;
		this.stopToolButton.ImageScaling = ToolStripItemImageScaling.None;
		this.stopToolButton.ImageTransparentColor = Color.Magenta;
		this.stopToolButton.Name = Module1.cx<string>(2771116586u);
		this.stopToolButton.Size = new Size(75, 85);
		this.stopToolButton.Text = Module1.cu<string>(1346015485u);
		this.stopToolButton.TextImageRelation = TextImageRelation.ImageAboveText;
		this.stopToolButton.Click += new EventHandler(this.OnStopButtonClick);
		this.stopToolButton.MouseEnter += new EventHandler(this.OnStopButtonMouseEnter);
		this.stopToolButton.MouseLeave += new EventHandler(this.OnStopButtonMouseLeave);
		//
		// thirdSeparator
		//
		this.thirdSeparator.Name = Module1.cv<string>(4293593762u);
		this.thirdSeparator.Size = new Size(6, 82);
		//
		// refreshToolButton
		//
		this.refreshToolButton.AutoSize = false;
		this.refreshToolButton.ForeColor = SystemColors.ControlText;
		this.refreshToolButton.Image = ImageResources.BitmapResource07;
		this.refreshToolButton.ImageScaling = ToolStripItemImageScaling.None;
		this.refreshToolButton.ImageTransparentColor = Color.Magenta;
		this.refreshToolButton.Name = Module1.cv<string>(3005964265u);
		this.refreshToolButton.Size = new Size(75, 85);
		this.refreshToolButton.Text = Module1.cy<string>(468496960u);
		this.refreshToolButton.TextImageRelation = TextImageRelation.ImageAboveText;
		this.refreshToolButton.Click += new EventHandler(this.OnRefreshButtonClick);
		this.refreshToolButton.MouseEnter += new EventHandler(this.OnRefreshButtonMouseEnter);
		this.refreshToolButton.MouseLeave += new EventHandler(this.OnRefreshButtonMouseLeave);
		//
		// fourthSeparator
		//
		this.fourthSeparator.Name = Module1.cw<string>(2711274139u);
		this.fourthSeparator.Size = new Size(6, 82);
		//
		// exitToolButton
		//
		this.exitToolButton.AutoSize = false;
		this.exitToolButton.ForeColor = SystemColors.ControlText;
		this.exitToolButton.Image = ImageResources.BitmapResource29;
		this.exitToolButton.ImageScaling = ToolStripItemImageScaling.None;
		this.exitToolButton.ImageTransparentColor = Color.Magenta;
		this.exitToolButton.Name = Module1.cv<string>(511716219u);
		this.exitToolButton.Size = new Size(75, 85);
		this.exitToolButton.Text = Module1.cu<string>(4196981116u);
		this.exitToolButton.TextImageRelation = TextImageRelation.ImageAboveText;
		this.exitToolButton.Click += new EventHandler(this.OnExitButtonClick);
		this.exitToolButton.MouseEnter += new EventHandler(this.OnExitButtonMouseEnter);
		this.exitToolButton.MouseLeave += new EventHandler(this.OnExitButtonMouseLeave);
		//
		// fifthSeparator
		//
		this.fifthSeparator.Name = Module1.cu<string>(2370717876u);
		this.fifthSeparator.Size = new Size(6, 82);
		//
		// helpToolButton
		//
		this.helpToolButton.AutoSize = false;
		this.helpToolButton.Image = ImageResources.BitmapResource11;
		this.helpToolButton.ImageScaling = ToolStripItemImageScaling.None;
		this.helpToolButton.ImageTransparentColor = Color.Magenta;
		this.helpToolButton.Name = Module1.cx<string>(363144393u);
		this.helpToolButton.Size = new Size(75, 85);
		this.helpToolButton.Text = Module1.cv<string>(4287454713u);
		this.helpToolButton.TextImageRelation = TextImageRelation.ImageAboveText;
		this.helpToolButton.Click += new EventHandler(this.OnHelpButtonClick);
		this.helpToolButton.MouseEnter += new EventHandler(this.OnHelpButtonMouseEnter);
		this.helpToolButton.MouseLeave += new EventHandler(this.OnHelpButtonMouseLeave);
		//
		// footerPictureBox
		//
		this.footerPictureBox.BackColor = Color.WhiteSmoke;
		this.footerPictureBox.Cursor = Cursors.Hand;
		this.footerPictureBox.Image = ImageResources.BitmapResource23;
		this.footerPictureBox.Location = new Point(546, 27);
		this.footerPictureBox.Name = Module1.cy<string>(1695081848u);
		this.footerPictureBox.Size = new Size(367, 75);
		this.footerPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
		this.footerPictureBox.TabIndex = 6;
		this.footerPictureBox.TabStop = false;
		this.footerPictureBox.Click += new EventHandler(this.OnFooterPictureClick);
		//
		// headerPictureBox
		//
		this.headerPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.headerPictureBox.BackColor = Color.WhiteSmoke;
		this.headerPictureBox.BackgroundImageLayout = ImageLayout.Stretch;
		this.headerPictureBox.Image = ImageResources.BitmapResource22;
		this.headerPictureBox.Location = new Point(734, 33);
		this.headerPictureBox.Name = Module1.cw<string>(3632526347u);
		this.headerPictureBox.Size = new Size(282, 63);
		this.headerPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
		this.headerPictureBox.TabIndex = 5;
		this.headerPictureBox.TabStop = false;
		//
		// MainForm3
		//
		this.AutoScaleDimensions = new SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new Size(1059, 651);
		this.Controls.Add(this.footerPictureBox);
		this.Controls.Add(this.headerPictureBox);
		this.Controls.Add(this.linkLabel);
		this.Controls.Add(this.mainSplitContainer);
		this.Controls.Add(this.statusStrip);
		this.Controls.Add(this.mainToolStrip);
		this.Controls.Add(this.menuStrip);
		this.Icon = (Icon)resources.GetObject(Module1.cv<string>(2960584300u));
		this.MainMenuStrip = this.menuStrip;
		this.Name = Module1.cy<string>(2999528409u);
		this.Text = Module1.cx<string>(4092789919u);
		this.WindowState = FormWindowState.Maximized;
		this.FormClosing += new FormClosingEventHandler(this.MainFormClosing);
		this.Load += new EventHandler(this.MainFormLoad);
		this.statusStrip.ResumeLayout(false);
		this.statusStrip.PerformLayout();
		this.mainSplitContainer.Panel1.ResumeLayout(false);
		this.mainSplitContainer.Panel2.ResumeLayout(false);
		((ISupportInitialize)this.mainSplitContainer).EndInit();
		this.mainSplitContainer.ResumeLayout(false);
		this.treeSplitContainer.Panel1.ResumeLayout(false);
		this.treeSplitContainer.Panel2.ResumeLayout(false);
		((ISupportInitialize)this.treeSplitContainer).EndInit();
		this.treeSplitContainer.ResumeLayout(false);
		((ISupportInitialize)this.resultGrid).EndInit();
		this.contentTabs.ResumeLayout(false);
		this.mailTabPage.ResumeLayout(false);
		this.attachmentTabPage.ResumeLayout(false);
		this.detailsPanel.ResumeLayout(false);
		this.detailsPanel.PerformLayout();
		this.menuStrip.ResumeLayout(false);
		this.menuStrip.PerformLayout();
		this.mainToolStrip.ResumeLayout(false);
		this.mainToolStrip.PerformLayout();
		((ISupportInitialize)this.footerPictureBox).EndInit();
		((ISupportInitialize)this.headerPictureBox).EndInit();
		((ISupportInitialize)this.logoPictureBox).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}

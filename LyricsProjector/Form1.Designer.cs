namespace LyricsProjector
{
    partial class Form1
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            btnExtendedScreen = new System.Windows.Forms.Button();
            cbxLanguage = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            txtSearch = new System.Windows.Forms.TextBox();
            btnClearDisplay = new System.Windows.Forms.Button();
            colorDialog1 = new System.Windows.Forms.ColorDialog();
            btnBackgroundColor = new System.Windows.Forms.Button();
            lblColor = new System.Windows.Forms.Label();
            lblFontColor = new System.Windows.Forms.Label();
            btnForeColor = new System.Windows.Forms.Button();
            btnBackgroundImage = new System.Windows.Forms.Button();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            btnClearBackgroundImage = new System.Windows.Forms.Button();
            btnAddNew = new System.Windows.Forms.Button();
            btnSave = new System.Windows.Forms.Button();
            btnEdit = new System.Windows.Forms.Button();
            lblActive = new System.Windows.Forms.Label();
            fontDialog1 = new System.Windows.Forms.FontDialog();
            btnChangeFont = new System.Windows.Forms.Button();
            lblFontName = new System.Windows.Forms.Label();
            lblFontSize = new System.Windows.Forms.Label();
            lblFontBold = new System.Windows.Forms.Label();
            txtSongName = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            chkSearchWithin = new System.Windows.Forms.CheckBox();
            label6 = new System.Windows.Forms.Label();
            txtSongNameinEnglish = new System.Windows.Forms.TextBox();
            progressBar1 = new System.Windows.Forms.ProgressBar();
            grpSelectedSong = new System.Windows.Forms.Panel();
            lblLink = new System.Windows.Forms.LinkLabel();
            backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            lnkQuillpad = new System.Windows.Forms.LinkLabel();
            sfGrid = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            btnAddtoSelectedSongs = new Syncfusion.WinForms.Controls.SfButton();
            btnRemoveFromSelectedList = new Syncfusion.WinForms.Controls.SfButton();
            btnUp = new Syncfusion.WinForms.Controls.SfButton();
            btnDown = new Syncfusion.WinForms.Controls.SfButton();
            label4 = new System.Windows.Forms.Label();
            cbxAlignment = new System.Windows.Forms.ComboBox();
            label7 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            cbxVAlignment = new System.Windows.Forms.ComboBox();
            groupBox1 = new System.Windows.Forms.GroupBox();
            groupBox3 = new System.Windows.Forms.GroupBox();
            FormTimer = new System.Windows.Forms.Timer(components);
            grpPreview = new System.Windows.Forms.Panel();
            lblDisplay = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            btnSaveList = new Syncfusion.WinForms.Controls.SfButton();
            btnOpenList = new Syncfusion.WinForms.Controls.SfButton();
            btnNewList = new Syncfusion.WinForms.Controls.SfButton();
            lnkFeedback = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)sfGrid).BeginInit();
            groupBox1.SuspendLayout();
            groupBox3.SuspendLayout();
            grpPreview.SuspendLayout();
            statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExtendedScreen
            // 
            btnExtendedScreen.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnExtendedScreen.Location = new System.Drawing.Point(1111, 582);
            btnExtendedScreen.Name = "btnExtendedScreen";
            btnExtendedScreen.Size = new System.Drawing.Size(147, 40);
            btnExtendedScreen.TabIndex = 0;
            btnExtendedScreen.Text = "Open Extended Monitor";
            btnExtendedScreen.UseVisualStyleBackColor = true;
            btnExtendedScreen.Click += btnExtendedScreen_Click;
            // 
            // cbxLanguage
            // 
            cbxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbxLanguage.FormattingEnabled = true;
            cbxLanguage.Location = new System.Drawing.Point(75, 63);
            cbxLanguage.Name = "cbxLanguage";
            cbxLanguage.Size = new System.Drawing.Size(192, 23);
            cbxLanguage.TabIndex = 1;
            cbxLanguage.SelectionChangeCommitted += cbxLanguage_SelectionChangeCommitted;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(7, 66);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(62, 15);
            label1.TabIndex = 2;
            label1.Text = "Language:";
            // 
            // txtSearch
            // 
            txtSearch.Location = new System.Drawing.Point(75, 90);
            txtSearch.Name = "txtSearch";
            txtSearch.Size = new System.Drawing.Size(236, 23);
            txtSearch.TabIndex = 4;
            txtSearch.TextChanged += txtSearch_TextChanged;
            // 
            // btnClearDisplay
            // 
            btnClearDisplay.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnClearDisplay.Location = new System.Drawing.Point(958, 584);
            btnClearDisplay.Name = "btnClearDisplay";
            btnClearDisplay.Size = new System.Drawing.Size(147, 40);
            btnClearDisplay.TabIndex = 6;
            btnClearDisplay.Text = "Clear Display";
            btnClearDisplay.UseVisualStyleBackColor = true;
            btnClearDisplay.Click += btnClearDisplay_Click;
            // 
            // colorDialog1
            // 
            colorDialog1.Color = System.Drawing.Color.White;
            // 
            // btnBackgroundColor
            // 
            btnBackgroundColor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnBackgroundColor.Location = new System.Drawing.Point(11, 22);
            btnBackgroundColor.Name = "btnBackgroundColor";
            btnBackgroundColor.Size = new System.Drawing.Size(125, 37);
            btnBackgroundColor.TabIndex = 7;
            btnBackgroundColor.Text = "Background Color";
            btnBackgroundColor.UseVisualStyleBackColor = true;
            btnBackgroundColor.Click += btnBackgroundColor_Click;
            // 
            // lblColor
            // 
            lblColor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblColor.BackColor = System.Drawing.Color.White;
            lblColor.Location = new System.Drawing.Point(142, 23);
            lblColor.Name = "lblColor";
            lblColor.Size = new System.Drawing.Size(46, 36);
            lblColor.TabIndex = 8;
            // 
            // lblFontColor
            // 
            lblFontColor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblFontColor.BackColor = System.Drawing.Color.Black;
            lblFontColor.Location = new System.Drawing.Point(142, 65);
            lblFontColor.Name = "lblFontColor";
            lblFontColor.Size = new System.Drawing.Size(46, 37);
            lblFontColor.TabIndex = 10;
            // 
            // btnForeColor
            // 
            btnForeColor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnForeColor.Location = new System.Drawing.Point(11, 65);
            btnForeColor.Name = "btnForeColor";
            btnForeColor.Size = new System.Drawing.Size(125, 37);
            btnForeColor.TabIndex = 9;
            btnForeColor.Text = "Font Color";
            btnForeColor.UseVisualStyleBackColor = true;
            btnForeColor.Click += btnForeColor_Click;
            // 
            // btnBackgroundImage
            // 
            btnBackgroundImage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnBackgroundImage.Location = new System.Drawing.Point(11, 108);
            btnBackgroundImage.Name = "btnBackgroundImage";
            btnBackgroundImage.Size = new System.Drawing.Size(125, 41);
            btnBackgroundImage.TabIndex = 11;
            btnBackgroundImage.Text = "Set Background Image";
            btnBackgroundImage.UseVisualStyleBackColor = true;
            btnBackgroundImage.Click += btnBackgroundImage_Click;
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "openFileDialog1";
            // 
            // btnClearBackgroundImage
            // 
            btnClearBackgroundImage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnClearBackgroundImage.Location = new System.Drawing.Point(142, 108);
            btnClearBackgroundImage.Name = "btnClearBackgroundImage";
            btnClearBackgroundImage.Size = new System.Drawing.Size(57, 37);
            btnClearBackgroundImage.TabIndex = 12;
            btnClearBackgroundImage.Text = "Clear";
            btnClearBackgroundImage.UseVisualStyleBackColor = true;
            btnClearBackgroundImage.Click += btnClearBackgroundImage_Click;
            // 
            // btnAddNew
            // 
            btnAddNew.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnAddNew.Location = new System.Drawing.Point(358, 593);
            btnAddNew.Name = "btnAddNew";
            btnAddNew.Size = new System.Drawing.Size(83, 28);
            btnAddNew.TabIndex = 13;
            btnAddNew.Text = "Add New";
            btnAddNew.UseVisualStyleBackColor = true;
            btnAddNew.Click += btnAddNew_Click;
            // 
            // btnSave
            // 
            btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnSave.Location = new System.Drawing.Point(533, 593);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(83, 28);
            btnSave.TabIndex = 14;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // 
            // btnEdit
            // 
            btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnEdit.Location = new System.Drawing.Point(445, 594);
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new System.Drawing.Size(83, 28);
            btnEdit.TabIndex = 15;
            btnEdit.Text = "Edit";
            btnEdit.UseVisualStyleBackColor = true;
            btnEdit.Click += btnEdit_Click;
            // 
            // lblActive
            // 
            lblActive.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            lblActive.BackColor = System.Drawing.Color.Tomato;
            lblActive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblActive.Location = new System.Drawing.Point(798, 584);
            lblActive.Name = "lblActive";
            lblActive.Size = new System.Drawing.Size(147, 37);
            lblActive.TabIndex = 16;
            lblActive.Text = "Inactive";
            lblActive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnChangeFont
            // 
            btnChangeFont.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnChangeFont.Location = new System.Drawing.Point(-2, 20);
            btnChangeFont.Name = "btnChangeFont";
            btnChangeFont.Size = new System.Drawing.Size(118, 26);
            btnChangeFont.TabIndex = 18;
            btnChangeFont.Text = "Change Font";
            btnChangeFont.UseVisualStyleBackColor = true;
            btnChangeFont.Click += btnChangeFont_Click;
            // 
            // lblFontName
            // 
            lblFontName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblFontName.AutoSize = true;
            lblFontName.Location = new System.Drawing.Point(-2, 49);
            lblFontName.Name = "lblFontName";
            lblFontName.Size = new System.Drawing.Size(66, 15);
            lblFontName.TabIndex = 19;
            lblFontName.Text = "Font Name";
            // 
            // lblFontSize
            // 
            lblFontSize.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblFontSize.AutoSize = true;
            lblFontSize.Location = new System.Drawing.Point(1, 69);
            lblFontSize.Name = "lblFontSize";
            lblFontSize.Size = new System.Drawing.Size(27, 15);
            lblFontSize.TabIndex = 20;
            lblFontSize.Text = "Size";
            // 
            // lblFontBold
            // 
            lblFontBold.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblFontBold.AutoSize = true;
            lblFontBold.Location = new System.Drawing.Point(5, 90);
            lblFontBold.Name = "lblFontBold";
            lblFontBold.Size = new System.Drawing.Size(31, 15);
            lblFontBold.TabIndex = 21;
            lblFontBold.Text = "Bold";
            lblFontBold.Click += lblFontBold_Click;
            // 
            // txtSongName
            // 
            txtSongName.Location = new System.Drawing.Point(442, 51);
            txtSongName.Name = "txtSongName";
            txtSongName.Size = new System.Drawing.Size(260, 23);
            txtSongName.TabIndex = 22;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(367, 58);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(69, 15);
            label2.TabIndex = 23;
            label2.Text = "Song Name";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(24, 96);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(45, 15);
            label5.TabIndex = 25;
            label5.Text = "Search:";
            // 
            // chkSearchWithin
            // 
            chkSearchWithin.AutoSize = true;
            chkSearchWithin.Location = new System.Drawing.Point(75, 119);
            chkSearchWithin.Name = "chkSearchWithin";
            chkSearchWithin.Size = new System.Drawing.Size(126, 19);
            chkSearchWithin.TabIndex = 27;
            chkSearchWithin.Text = "Search within song";
            chkSearchWithin.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            label6.Location = new System.Drawing.Point(320, 78);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(116, 41);
            label6.TabIndex = 29;
            label6.Text = "Name in English";
            label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSongNameinEnglish
            // 
            txtSongNameinEnglish.Location = new System.Drawing.Point(442, 85);
            txtSongNameinEnglish.Name = "txtSongNameinEnglish";
            txtSongNameinEnglish.Size = new System.Drawing.Size(260, 23);
            txtSongNameinEnglish.TabIndex = 28;
            // 
            // progressBar1
            // 
            progressBar1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            progressBar1.Location = new System.Drawing.Point(6, 593);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new System.Drawing.Size(303, 23);
            progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            progressBar1.TabIndex = 30;
            // 
            // grpSelectedSong
            // 
            grpSelectedSong.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            grpSelectedSong.AutoScroll = true;
            grpSelectedSong.Location = new System.Drawing.Point(354, 201);
            grpSelectedSong.Name = "grpSelectedSong";
            grpSelectedSong.Size = new System.Drawing.Size(437, 386);
            grpSelectedSong.TabIndex = 31;
            // 
            // lblLink
            // 
            lblLink.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lblLink.AutoSize = true;
            lblLink.Location = new System.Drawing.Point(625, 600);
            lblLink.Name = "lblLink";
            lblLink.Size = new System.Drawing.Size(96, 15);
            lblLink.TabIndex = 32;
            lblLink.TabStop = true;
            lblLink.Text = "View on the Web";
            lblLink.LinkClicked += lblLink_LinkClicked;
            // 
            // lnkQuillpad
            // 
            lnkQuillpad.AutoSize = true;
            lnkQuillpad.Location = new System.Drawing.Point(377, 131);
            lnkQuillpad.Name = "lnkQuillpad";
            lnkQuillpad.Size = new System.Drawing.Size(284, 15);
            lnkQuillpad.TabIndex = 33;
            lnkQuillpad.TabStop = true;
            lnkQuillpad.Text = "Use Quillpad for typing in Indian regional Languages";
            lnkQuillpad.LinkClicked += lnkQuillpad_LinkClicked;
            // 
            // sfGrid
            // 
            sfGrid.AccessibleName = "Table";
            sfGrid.AllowEditing = false;
            sfGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            sfGrid.EditMode = Syncfusion.WinForms.DataGrid.Enums.EditMode.SingleClick;
            sfGrid.Location = new System.Drawing.Point(8, 141);
            sfGrid.Name = "sfGrid";
            sfGrid.RowHeight = 50;
            sfGrid.ShowRowHeader = true;
            sfGrid.Size = new System.Drawing.Size(294, 446);
            sfGrid.Style.BorderColor = System.Drawing.Color.FromArgb(100, 100, 100);
            sfGrid.Style.CheckBoxStyle.CheckedBackColor = System.Drawing.Color.FromArgb(0, 120, 215);
            sfGrid.Style.CheckBoxStyle.CheckedBorderColor = System.Drawing.Color.FromArgb(0, 120, 215);
            sfGrid.Style.CheckBoxStyle.IndeterminateBorderColor = System.Drawing.Color.FromArgb(0, 120, 215);
            sfGrid.Style.HyperlinkStyle.DefaultLinkColor = System.Drawing.Color.FromArgb(0, 120, 215);
            sfGrid.TabIndex = 34;
            sfGrid.AutoGeneratingColumn += grid_AutoGeneratingColumn;
            sfGrid.SelectionChanged += sfGrid_SelectionChanged;
            sfGrid.CellDoubleClick += sfGrid_CellDoubleClick;
            sfGrid.DoubleClick += sfGrid_DoubleClick;
            sfGrid.MouseDoubleClick += sfGrid_MouseDoubleClick;
            // 
            // btnAddtoSelectedSongs
            // 
            btnAddtoSelectedSongs.BackColor = System.Drawing.Color.Bisque;
            btnAddtoSelectedSongs.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            btnAddtoSelectedSongs.Location = new System.Drawing.Point(354, 158);
            btnAddtoSelectedSongs.Name = "btnAddtoSelectedSongs";
            btnAddtoSelectedSongs.Size = new System.Drawing.Size(108, 37);
            btnAddtoSelectedSongs.Style.BackColor = System.Drawing.Color.Bisque;
            btnAddtoSelectedSongs.TabIndex = 35;
            btnAddtoSelectedSongs.Text = "Add to List";
            btnAddtoSelectedSongs.ThemeName = "Office2016White";
            btnAddtoSelectedSongs.UseVisualStyleBackColor = false;
            btnAddtoSelectedSongs.Visible = false;
            btnAddtoSelectedSongs.Click += btnAddtoSelectedSongs_Click;
            // 
            // btnRemoveFromSelectedList
            // 
            btnRemoveFromSelectedList.BackColor = System.Drawing.Color.Bisque;
            btnRemoveFromSelectedList.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            btnRemoveFromSelectedList.Location = new System.Drawing.Point(354, 158);
            btnRemoveFromSelectedList.Name = "btnRemoveFromSelectedList";
            btnRemoveFromSelectedList.Size = new System.Drawing.Size(108, 37);
            btnRemoveFromSelectedList.Style.BackColor = System.Drawing.Color.Bisque;
            btnRemoveFromSelectedList.TabIndex = 36;
            btnRemoveFromSelectedList.Text = "Remove from List";
            btnRemoveFromSelectedList.ThemeName = "Office2016White";
            btnRemoveFromSelectedList.UseVisualStyleBackColor = false;
            btnRemoveFromSelectedList.Visible = false;
            btnRemoveFromSelectedList.Click += btnRemoveFromSelectedList_Click;
            // 
            // btnUp
            // 
            btnUp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnUp.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            btnUp.Location = new System.Drawing.Point(308, 261);
            btnUp.Name = "btnUp";
            btnUp.Size = new System.Drawing.Size(43, 43);
            btnUp.TabIndex = 37;
            btnUp.Text = "Up";
            btnUp.Visible = false;
            btnUp.Click += btnUp_Click;
            // 
            // btnDown
            // 
            btnDown.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnDown.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            btnDown.Location = new System.Drawing.Point(308, 310);
            btnDown.Name = "btnDown";
            btnDown.Size = new System.Drawing.Size(43, 43);
            btnDown.TabIndex = 38;
            btnDown.Text = "Down";
            btnDown.Visible = false;
            btnDown.Click += btnDown_Click;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Segoe UI", 18F);
            label4.ForeColor = System.Drawing.Color.DarkBlue;
            label4.Location = new System.Drawing.Point(28, 17);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(166, 32);
            label4.TabIndex = 40;
            label4.Text = "Worship Wave";
            // 
            // cbxAlignment
            // 
            cbxAlignment.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cbxAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbxAlignment.FormattingEnabled = true;
            cbxAlignment.Items.AddRange(new object[] { "Left", "Center", "Right" });
            cbxAlignment.Location = new System.Drawing.Point(231, 51);
            cbxAlignment.Name = "cbxAlignment";
            cbxAlignment.Size = new System.Drawing.Size(156, 23);
            cbxAlignment.TabIndex = 41;
            cbxAlignment.SelectedIndexChanged += cbxAlignment_SelectedIndexChanged;
            cbxAlignment.SelectionChangeCommitted += cbxAlignment_SelectionChangeCommitted;
            // 
            // label7
            // 
            label7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(231, 33);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(121, 15);
            label7.TabIndex = 42;
            label7.Text = "Horizontal Alignment";
            // 
            // label8
            // 
            label8.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(231, 93);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(104, 15);
            label8.TabIndex = 44;
            label8.Text = "Vertical Alignment";
            // 
            // cbxVAlignment
            // 
            cbxVAlignment.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cbxVAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbxVAlignment.FormattingEnabled = true;
            cbxVAlignment.Items.AddRange(new object[] { "Top", "Middle", "Bottom" });
            cbxVAlignment.Location = new System.Drawing.Point(231, 116);
            cbxVAlignment.Name = "cbxVAlignment";
            cbxVAlignment.Size = new System.Drawing.Size(156, 23);
            cbxVAlignment.TabIndex = 43;
            cbxVAlignment.SelectionChangeCommitted += cbxVAlignment_SelectionChangeCommitted;
            // 
            // groupBox1
            // 
            groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            groupBox1.Controls.Add(btnChangeFont);
            groupBox1.Controls.Add(lblFontName);
            groupBox1.Controls.Add(lblFontSize);
            groupBox1.Controls.Add(lblFontBold);
            groupBox1.Location = new System.Drawing.Point(393, 28);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(160, 117);
            groupBox1.TabIndex = 45;
            groupBox1.TabStop = false;
            groupBox1.Text = "Fonts";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(btnBackgroundColor);
            groupBox3.Controls.Add(lblColor);
            groupBox3.Controls.Add(label8);
            groupBox3.Controls.Add(cbxVAlignment);
            groupBox3.Controls.Add(groupBox1);
            groupBox3.Controls.Add(btnForeColor);
            groupBox3.Controls.Add(label7);
            groupBox3.Controls.Add(cbxAlignment);
            groupBox3.Controls.Add(lblFontColor);
            groupBox3.Controls.Add(btnBackgroundImage);
            groupBox3.Controls.Add(btnClearBackgroundImage);
            groupBox3.Location = new System.Drawing.Point(720, 17);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(559, 161);
            groupBox3.TabIndex = 47;
            groupBox3.TabStop = false;
            groupBox3.Text = "Settings";
            // 
            // FormTimer
            // 
            FormTimer.Tick += timer1_Tick;
            // 
            // grpPreview
            // 
            grpPreview.Controls.Add(lblDisplay);
            grpPreview.Location = new System.Drawing.Point(797, 201);
            grpPreview.Name = "grpPreview";
            grpPreview.Size = new System.Drawing.Size(476, 371);
            grpPreview.TabIndex = 48;
            // 
            // lblDisplay
            // 
            lblDisplay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblDisplay.Location = new System.Drawing.Point(3, 0);
            lblDisplay.Name = "lblDisplay";
            lblDisplay.Size = new System.Drawing.Size(468, 364);
            lblDisplay.TabIndex = 0;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(800, 181);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(48, 15);
            label9.TabIndex = 49;
            label9.Text = "Preview";
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripStatusLabel1 });
            statusStrip1.Location = new System.Drawing.Point(2, 627);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new System.Drawing.Size(1280, 22);
            statusStrip1.TabIndex = 50;
            statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new System.Drawing.Size(118, 17);
            toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // btnSaveList
            // 
            btnSaveList.BackColor = System.Drawing.Color.Bisque;
            btnSaveList.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            btnSaveList.Location = new System.Drawing.Point(548, 159);
            btnSaveList.Name = "btnSaveList";
            btnSaveList.Size = new System.Drawing.Size(80, 37);
            btnSaveList.Style.BackColor = System.Drawing.Color.Bisque;
            btnSaveList.TabIndex = 51;
            btnSaveList.Text = "Save List";
            btnSaveList.ThemeName = "Office2016White";
            btnSaveList.UseVisualStyleBackColor = false;
            btnSaveList.Visible = false;
            btnSaveList.Click += btnSaveList_Click;
            // 
            // btnOpenList
            // 
            btnOpenList.BackColor = System.Drawing.Color.Bisque;
            btnOpenList.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            btnOpenList.Location = new System.Drawing.Point(631, 159);
            btnOpenList.Name = "btnOpenList";
            btnOpenList.Size = new System.Drawing.Size(80, 37);
            btnOpenList.Style.BackColor = System.Drawing.Color.Bisque;
            btnOpenList.TabIndex = 52;
            btnOpenList.Text = "Open List";
            btnOpenList.ThemeName = "Office2016White";
            btnOpenList.UseVisualStyleBackColor = false;
            btnOpenList.Visible = false;
            btnOpenList.Click += btnOpenList_Click;
            // 
            // btnNewList
            // 
            btnNewList.BackColor = System.Drawing.Color.Bisque;
            btnNewList.Font = new System.Drawing.Font("Segoe UI Semibold", 9F);
            btnNewList.Location = new System.Drawing.Point(465, 159);
            btnNewList.Name = "btnNewList";
            btnNewList.Size = new System.Drawing.Size(80, 37);
            btnNewList.Style.BackColor = System.Drawing.Color.Bisque;
            btnNewList.TabIndex = 53;
            btnNewList.Text = "New List";
            btnNewList.ThemeName = "Office2016White";
            btnNewList.UseVisualStyleBackColor = false;
            btnNewList.Visible = false;
            btnNewList.Click += btnNewList_Click;
            // 
            // lnkFeedback
            // 
            lnkFeedback.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lnkFeedback.AutoSize = true;
            lnkFeedback.Location = new System.Drawing.Point(1127, 181);
            lnkFeedback.Name = "lnkFeedback";
            lnkFeedback.Size = new System.Drawing.Size(140, 15);
            lnkFeedback.TabIndex = 54;
            lnkFeedback.TabStop = true;
            lnkFeedback.Text = "Feedback and comments";
            lnkFeedback.LinkClicked += lnkFeedback_LinkClicked;
            // 
            // Form1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.AliceBlue;
            ClientSize = new System.Drawing.Size(1284, 651);
            Controls.Add(lnkFeedback);
            Controls.Add(btnNewList);
            Controls.Add(btnOpenList);
            Controls.Add(btnSaveList);
            Controls.Add(statusStrip1);
            Controls.Add(label9);
            Controls.Add(grpPreview);
            Controls.Add(groupBox3);
            Controls.Add(label4);
            Controls.Add(btnDown);
            Controls.Add(btnUp);
            Controls.Add(btnRemoveFromSelectedList);
            Controls.Add(btnAddtoSelectedSongs);
            Controls.Add(sfGrid);
            Controls.Add(lnkQuillpad);
            Controls.Add(lblLink);
            Controls.Add(grpSelectedSong);
            Controls.Add(progressBar1);
            Controls.Add(label6);
            Controls.Add(txtSongNameinEnglish);
            Controls.Add(chkSearchWithin);
            Controls.Add(label5);
            Controls.Add(label2);
            Controls.Add(txtSongName);
            Controls.Add(lblActive);
            Controls.Add(btnEdit);
            Controls.Add(btnSave);
            Controls.Add(btnAddNew);
            Controls.Add(btnClearDisplay);
            Controls.Add(txtSearch);
            Controls.Add(label1);
            Controls.Add(cbxLanguage);
            Controls.Add(btnExtendedScreen);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "Form1";
            Style.BackColor = System.Drawing.Color.AliceBlue;
            Style.MdiChild.IconHorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            Style.MdiChild.IconVerticalAlignment = System.Windows.Forms.VisualStyles.VerticalAlignment.Center;
            Text = "Worship Wave";
            FormClosing += Form1_FormClosing;
            FormClosed += Form1_FormClosed;
            Load += Form1_Load;
            KeyUp += Form1_KeyUp;
            ((System.ComponentModel.ISupportInitialize)sfGrid).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            grpPreview.ResumeLayout(false);
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnExtendedScreen;
        private System.Windows.Forms.ComboBox cbxLanguage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Button btnClearDisplay;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Button btnBackgroundColor;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.Label lblFontColor;
        private System.Windows.Forms.Button btnForeColor;
        private System.Windows.Forms.Button btnBackgroundImage;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btnClearBackgroundImage;
        private System.Windows.Forms.Button btnAddNew;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Label lblActive;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.Button btnChangeFont;
        private System.Windows.Forms.Label lblFontName;
        private System.Windows.Forms.Label lblFontSize;
        private System.Windows.Forms.Label lblFontBold;
        private System.Windows.Forms.TextBox txtSongName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkSearchWithin;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtSongNameinEnglish;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Panel grpSelectedSong;
        private System.Windows.Forms.LinkLabel lblLink;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.LinkLabel lnkQuillpad;
        private Syncfusion.WinForms.DataGrid.SfDataGrid sfGrid;
        private Syncfusion.WinForms.Controls.SfButton btnAddtoSelectedSongs;
        private Syncfusion.WinForms.Controls.SfButton btnRemoveFromSelectedList;
        private Syncfusion.WinForms.Controls.SfButton btnUp;
        private Syncfusion.WinForms.Controls.SfButton btnDown;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbxAlignment;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbxVAlignment;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Timer FormTimer;
        private System.Windows.Forms.Panel grpPreview;
        private System.Windows.Forms.Label lblDisplay;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private Syncfusion.WinForms.Controls.SfButton btnSaveList;
        private Syncfusion.WinForms.Controls.SfButton btnOpenList;
        private Syncfusion.WinForms.Controls.SfButton btnNewList;
        private System.Windows.Forms.LinkLabel lnkFeedback;
    }
}

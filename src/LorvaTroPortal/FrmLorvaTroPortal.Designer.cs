namespace LorvaTroPortal
{
    partial class FrmLorvaTroPortal
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLorvaTroPortal));
            this.DgvMessage = new System.Windows.Forms.DataGridView();
            this.RelDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Kbn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Imp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Check = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KanriNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MajorVer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LblInfo = new System.Windows.Forms.Label();
            this.LblUnconfirmedMsg = new System.Windows.Forms.Label();
            this.BtnReload = new System.Windows.Forms.Button();
            this.LblPortalMenu = new System.Windows.Forms.Label();
            this.LblSuppotMenu = new System.Windows.Forms.Label();
            this.BtnPG1 = new System.Windows.Forms.Button();
            this.BtnPG2 = new System.Windows.Forms.Button();
            this.BtnDock = new System.Windows.Forms.Button();
            this.BtnUSBBackup = new System.Windows.Forms.Button();
            this.BtnRemote = new System.Windows.Forms.Button();
            this.BtnManualSearch = new System.Windows.Forms.Button();
            this.BtnSVBackup = new System.Windows.Forms.Button();
            this.BtnEnd = new System.Windows.Forms.Button();
            this.BtnReference = new System.Windows.Forms.Button();
            this.BtnPG7 = new System.Windows.Forms.Button();
            this.LblOption = new System.Windows.Forms.Label();
            this.BtnPG6 = new System.Windows.Forms.Button();
            this.BtnPG8 = new System.Windows.Forms.Button();
            this.BtnPG9 = new System.Windows.Forms.Button();
            this.BtnPG3 = new System.Windows.Forms.Button();
            this.BtnPG4 = new System.Windows.Forms.Button();
            this.BtnPG5 = new System.Windows.Forms.Button();
            this.BtnPG10 = new System.Windows.Forms.Button();
            this.BtnPG15 = new System.Windows.Forms.Button();
            this.BtnPG14 = new System.Windows.Forms.Button();
            this.BtnPG13 = new System.Windows.Forms.Button();
            this.BtnPG11 = new System.Windows.Forms.Button();
            this.BtnPG12 = new System.Windows.Forms.Button();
            this.LblUnconfirmedIcon = new System.Windows.Forms.Label();
            this.BtnTool = new System.Windows.Forms.Button();
            this.BtnInstaller = new System.Windows.Forms.Button();
            this.BtnMovie = new System.Windows.Forms.Button();
            this.LblDataKanri = new System.Windows.Forms.Label();
            this.btnFAQ = new System.Windows.Forms.Button();
            this.BtnTroubleShooting = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DgvMessage)).BeginInit();
            this.SuspendLayout();
            // 
            // DgvMessage
            // 
            this.DgvMessage.AllowUserToAddRows = false;
            this.DgvMessage.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Azure;
            this.DgvMessage.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DgvMessage.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgvMessage.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DgvMessage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvMessage.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RelDate,
            this.Kbn,
            this.Imp,
            this.Type,
            this.Check,
            this.Title,
            this.KanriNo,
            this.MajorVer});
            this.DgvMessage.EnableHeadersVisualStyles = false;
            this.DgvMessage.Location = new System.Drawing.Point(9, 45);
            this.DgvMessage.Margin = new System.Windows.Forms.Padding(2);
            this.DgvMessage.Name = "DgvMessage";
            this.DgvMessage.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgvMessage.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DgvMessage.RowHeadersVisible = false;
            this.DgvMessage.RowTemplate.Height = 24;
            this.DgvMessage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvMessage.Size = new System.Drawing.Size(844, 158);
            this.DgvMessage.TabIndex = 0;
            this.DgvMessage.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvMessage_CellDoubleClick);
            this.DgvMessage.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DgvMessage_CellFormatting);
            this.DgvMessage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DgvMessage_KeyDown);
            // 
            // RelDate
            // 
            this.RelDate.HeaderText = "";
            this.RelDate.Name = "RelDate";
            this.RelDate.ReadOnly = true;
            this.RelDate.Width = 80;
            // 
            // Kbn
            // 
            this.Kbn.HeaderText = "";
            this.Kbn.Name = "Kbn";
            this.Kbn.ReadOnly = true;
            this.Kbn.Width = 80;
            // 
            // Imp
            // 
            this.Imp.HeaderText = "";
            this.Imp.Name = "Imp";
            this.Imp.ReadOnly = true;
            this.Imp.Width = 40;
            // 
            // Type
            // 
            this.Type.HeaderText = "";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.Width = 20;
            // 
            // Check
            // 
            this.Check.HeaderText = "";
            this.Check.Name = "Check";
            this.Check.ReadOnly = true;
            this.Check.Width = 60;
            // 
            // Title
            // 
            this.Title.HeaderText = "";
            this.Title.Name = "Title";
            this.Title.ReadOnly = true;
            this.Title.Width = 500;
            // 
            // KanriNo
            // 
            this.KanriNo.HeaderText = "";
            this.KanriNo.Name = "KanriNo";
            this.KanriNo.ReadOnly = true;
            // 
            // MajorVer
            // 
            this.MajorVer.HeaderText = "";
            this.MajorVer.Name = "MajorVer";
            this.MajorVer.ReadOnly = true;
            // 
            // LblInfo
            // 
            this.LblInfo.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.LblInfo.CausesValidation = false;
            this.LblInfo.Font = new System.Drawing.Font("MS UI Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblInfo.ForeColor = System.Drawing.Color.White;
            this.LblInfo.Location = new System.Drawing.Point(0, 2);
            this.LblInfo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.LblInfo.Name = "LblInfo";
            this.LblInfo.Size = new System.Drawing.Size(862, 14);
            this.LblInfo.TabIndex = 1;
            this.LblInfo.Text = "新着情報";
            // 
            // LblUnconfirmedMsg
            // 
            this.LblUnconfirmedMsg.AutoSize = true;
            this.LblUnconfirmedMsg.ForeColor = System.Drawing.Color.Red;
            this.LblUnconfirmedMsg.Location = new System.Drawing.Point(35, 23);
            this.LblUnconfirmedMsg.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblUnconfirmedMsg.Name = "LblUnconfirmedMsg";
            this.LblUnconfirmedMsg.Size = new System.Drawing.Size(138, 12);
            this.LblUnconfirmedMsg.TabIndex = 2;
            this.LblUnconfirmedMsg.Text = "未確認のお知らせがあります";
            // 
            // BtnReload
            // 
            this.BtnReload.BackColor = System.Drawing.Color.DarkGray;
            this.BtnReload.ForeColor = System.Drawing.Color.White;
            this.BtnReload.Location = new System.Drawing.Point(764, 20);
            this.BtnReload.Margin = new System.Windows.Forms.Padding(2);
            this.BtnReload.Name = "BtnReload";
            this.BtnReload.Size = new System.Drawing.Size(88, 22);
            this.BtnReload.TabIndex = 3;
            this.BtnReload.Text = "再読込";
            this.BtnReload.UseVisualStyleBackColor = false;
            this.BtnReload.Click += new System.EventHandler(this.BtnReload_Click);
            // 
            // LblPortalMenu
            // 
            this.LblPortalMenu.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.LblPortalMenu.CausesValidation = false;
            this.LblPortalMenu.Font = new System.Drawing.Font("MS UI Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblPortalMenu.ForeColor = System.Drawing.Color.White;
            this.LblPortalMenu.Location = new System.Drawing.Point(0, 210);
            this.LblPortalMenu.Margin = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.LblPortalMenu.Name = "LblPortalMenu";
            this.LblPortalMenu.Size = new System.Drawing.Size(862, 14);
            this.LblPortalMenu.TabIndex = 5;
            this.LblPortalMenu.Text = "ポータルメニュー";
            // 
            // LblSuppotMenu
            // 
            this.LblSuppotMenu.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.LblSuppotMenu.CausesValidation = false;
            this.LblSuppotMenu.Font = new System.Drawing.Font("MS UI Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblSuppotMenu.ForeColor = System.Drawing.Color.White;
            this.LblSuppotMenu.Location = new System.Drawing.Point(0, 518);
            this.LblSuppotMenu.Margin = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.LblSuppotMenu.Name = "LblSuppotMenu";
            this.LblSuppotMenu.Size = new System.Drawing.Size(862, 14);
            this.LblSuppotMenu.TabIndex = 6;
            this.LblSuppotMenu.Text = "サポートメニュー";
            // 
            // BtnPG1
            // 
            this.BtnPG1.BackColor = System.Drawing.Color.White;
            this.BtnPG1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BtnPG1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BtnPG1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnPG1.Location = new System.Drawing.Point(9, 228);
            this.BtnPG1.Margin = new System.Windows.Forms.Padding(2);
            this.BtnPG1.Name = "BtnPG1";
            this.BtnPG1.Size = new System.Drawing.Size(165, 43);
            this.BtnPG1.TabIndex = 1;
            this.BtnPG1.Text = "プログラム１";
            this.BtnPG1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtnPG1.UseVisualStyleBackColor = false;
            this.BtnPG1.Click += new System.EventHandler(this.BtnPG1_Click);
            // 
            // BtnPG2
            // 
            this.BtnPG2.BackColor = System.Drawing.Color.White;
            this.BtnPG2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BtnPG2.Location = new System.Drawing.Point(178, 228);
            this.BtnPG2.Margin = new System.Windows.Forms.Padding(2);
            this.BtnPG2.Name = "BtnPG2";
            this.BtnPG2.Size = new System.Drawing.Size(165, 43);
            this.BtnPG2.TabIndex = 2;
            this.BtnPG2.Text = "プログラム２";
            this.BtnPG2.UseVisualStyleBackColor = false;
            this.BtnPG2.Click += new System.EventHandler(this.BtnPG2_Click);
            // 
            // BtnDock
            // 
            this.BtnDock.BackColor = System.Drawing.Color.White;
            this.BtnDock.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BtnDock.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnDock.Location = new System.Drawing.Point(348, 459);
            this.BtnDock.Margin = new System.Windows.Forms.Padding(2);
            this.BtnDock.Name = "BtnDock";
            this.BtnDock.Size = new System.Drawing.Size(165, 43);
            this.BtnDock.TabIndex = 3;
            this.BtnDock.Text = "入退院";
            this.BtnDock.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtnDock.UseVisualStyleBackColor = false;
            this.BtnDock.Click += new System.EventHandler(this.BtnDock_Click);
            // 
            // BtnUSBBackup
            // 
            this.BtnUSBBackup.BackColor = System.Drawing.Color.White;
            this.BtnUSBBackup.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BtnUSBBackup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BtnUSBBackup.Location = new System.Drawing.Point(9, 459);
            this.BtnUSBBackup.Margin = new System.Windows.Forms.Padding(2);
            this.BtnUSBBackup.Name = "BtnUSBBackup";
            this.BtnUSBBackup.Size = new System.Drawing.Size(165, 43);
            this.BtnUSBBackup.TabIndex = 4;
            this.BtnUSBBackup.Text = "バックアップ(USBなど)\r\n";
            this.BtnUSBBackup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtnUSBBackup.UseVisualStyleBackColor = false;
            this.BtnUSBBackup.Click += new System.EventHandler(this.BtnUSBBackup_Click);
            // 
            // BtnRemote
            // 
            this.BtnRemote.BackColor = System.Drawing.Color.White;
            this.BtnRemote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BtnRemote.Location = new System.Drawing.Point(687, 548);
            this.BtnRemote.Margin = new System.Windows.Forms.Padding(2);
            this.BtnRemote.Name = "BtnRemote";
            this.BtnRemote.Size = new System.Drawing.Size(165, 43);
            this.BtnRemote.TabIndex = 13;
            this.BtnRemote.Text = "遠隔操作機能";
            this.BtnRemote.UseVisualStyleBackColor = false;
            this.BtnRemote.Click += new System.EventHandler(this.BtnRemote_Click);
            // 
            // BtnManualSearch
            // 
            this.BtnManualSearch.BackColor = System.Drawing.Color.White;
            this.BtnManualSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BtnManualSearch.Location = new System.Drawing.Point(348, 548);
            this.BtnManualSearch.Margin = new System.Windows.Forms.Padding(2);
            this.BtnManualSearch.Name = "BtnManualSearch";
            this.BtnManualSearch.Size = new System.Drawing.Size(165, 43);
            this.BtnManualSearch.TabIndex = 14;
            this.BtnManualSearch.Text = "マニュアル";
            this.BtnManualSearch.UseVisualStyleBackColor = false;
            this.BtnManualSearch.Click += new System.EventHandler(this.BtnManualSearch_Click);
            // 
            // BtnSVBackup
            // 
            this.BtnSVBackup.BackColor = System.Drawing.Color.White;
            this.BtnSVBackup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BtnSVBackup.Location = new System.Drawing.Point(178, 460);
            this.BtnSVBackup.Margin = new System.Windows.Forms.Padding(2);
            this.BtnSVBackup.Name = "BtnSVBackup";
            this.BtnSVBackup.Size = new System.Drawing.Size(165, 43);
            this.BtnSVBackup.TabIndex = 19;
            this.BtnSVBackup.Text = "バックアップ機能(サーバー)\r\nYYYY/MM/DD HH:MM";
            this.BtnSVBackup.UseVisualStyleBackColor = false;
            this.BtnSVBackup.Click += new System.EventHandler(this.BtnSVBackup_Click);
            // 
            // BtnEnd
            // 
            this.BtnEnd.BackColor = System.Drawing.Color.DarkGray;
            this.BtnEnd.ForeColor = System.Drawing.Color.White;
            this.BtnEnd.Location = new System.Drawing.Point(764, 628);
            this.BtnEnd.Margin = new System.Windows.Forms.Padding(2);
            this.BtnEnd.Name = "BtnEnd";
            this.BtnEnd.Size = new System.Drawing.Size(88, 22);
            this.BtnEnd.TabIndex = 20;
            this.BtnEnd.Text = "終了";
            this.BtnEnd.UseVisualStyleBackColor = false;
            this.BtnEnd.Click += new System.EventHandler(this.BtnEnd_Click);
            // 
            // BtnReference
            // 
            this.BtnReference.BackColor = System.Drawing.Color.White;
            this.BtnReference.Location = new System.Drawing.Point(517, 548);
            this.BtnReference.Margin = new System.Windows.Forms.Padding(2);
            this.BtnReference.Name = "BtnReference";
            this.BtnReference.Size = new System.Drawing.Size(166, 43);
            this.BtnReference.TabIndex = 21;
            this.BtnReference.Text = "お問い合わせ";
            this.BtnReference.UseVisualStyleBackColor = false;
            this.BtnReference.Click += new System.EventHandler(this.BtnReference_Click);
            // 
            // BtnPG7
            // 
            this.BtnPG7.BackColor = System.Drawing.Color.White;
            this.BtnPG7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BtnPG7.Location = new System.Drawing.Point(178, 314);
            this.BtnPG7.Margin = new System.Windows.Forms.Padding(2);
            this.BtnPG7.Name = "BtnPG7";
            this.BtnPG7.Size = new System.Drawing.Size(165, 43);
            this.BtnPG7.TabIndex = 27;
            this.BtnPG7.Text = "プログラム７";
            this.BtnPG7.UseVisualStyleBackColor = false;
            this.BtnPG7.Click += new System.EventHandler(this.BtnPG7_Click);
            // 
            // LblOption
            // 
            this.LblOption.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.LblOption.CausesValidation = false;
            this.LblOption.Font = new System.Drawing.Font("MS UI Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblOption.ForeColor = System.Drawing.Color.White;
            this.LblOption.Location = new System.Drawing.Point(0, 285);
            this.LblOption.Margin = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.LblOption.Name = "LblOption";
            this.LblOption.Size = new System.Drawing.Size(862, 14);
            this.LblOption.TabIndex = 26;
            this.LblOption.Text = "オプションメニュー";
            // 
            // BtnPG6
            // 
            this.BtnPG6.BackColor = System.Drawing.Color.White;
            this.BtnPG6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BtnPG6.Location = new System.Drawing.Point(9, 314);
            this.BtnPG6.Margin = new System.Windows.Forms.Padding(2);
            this.BtnPG6.Name = "BtnPG6";
            this.BtnPG6.Size = new System.Drawing.Size(165, 43);
            this.BtnPG6.TabIndex = 28;
            this.BtnPG6.Text = "プログラム６";
            this.BtnPG6.UseVisualStyleBackColor = false;
            this.BtnPG6.Click += new System.EventHandler(this.BtnPG6_Click);
            // 
            // BtnPG8
            // 
            this.BtnPG8.BackColor = System.Drawing.Color.White;
            this.BtnPG8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BtnPG8.Location = new System.Drawing.Point(348, 314);
            this.BtnPG8.Margin = new System.Windows.Forms.Padding(2);
            this.BtnPG8.Name = "BtnPG8";
            this.BtnPG8.Size = new System.Drawing.Size(165, 43);
            this.BtnPG8.TabIndex = 29;
            this.BtnPG8.Text = "プログラム８";
            this.BtnPG8.UseVisualStyleBackColor = false;
            this.BtnPG8.Click += new System.EventHandler(this.BtnPG8_Click);
            // 
            // BtnPG9
            // 
            this.BtnPG9.BackColor = System.Drawing.Color.White;
            this.BtnPG9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BtnPG9.Location = new System.Drawing.Point(518, 314);
            this.BtnPG9.Margin = new System.Windows.Forms.Padding(2);
            this.BtnPG9.Name = "BtnPG9";
            this.BtnPG9.Size = new System.Drawing.Size(165, 43);
            this.BtnPG9.TabIndex = 30;
            this.BtnPG9.Text = "プログラム９";
            this.BtnPG9.UseVisualStyleBackColor = false;
            this.BtnPG9.Click += new System.EventHandler(this.BtnPG9_Click);
            // 
            // BtnPG3
            // 
            this.BtnPG3.BackColor = System.Drawing.Color.White;
            this.BtnPG3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BtnPG3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnPG3.Location = new System.Drawing.Point(348, 228);
            this.BtnPG3.Margin = new System.Windows.Forms.Padding(2);
            this.BtnPG3.Name = "BtnPG3";
            this.BtnPG3.Size = new System.Drawing.Size(165, 43);
            this.BtnPG3.TabIndex = 31;
            this.BtnPG3.Text = "プログラム３";
            this.BtnPG3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtnPG3.UseVisualStyleBackColor = false;
            this.BtnPG3.Click += new System.EventHandler(this.BtnPG3_Click);
            // 
            // BtnPG4
            // 
            this.BtnPG4.BackColor = System.Drawing.Color.White;
            this.BtnPG4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BtnPG4.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnPG4.Location = new System.Drawing.Point(518, 228);
            this.BtnPG4.Margin = new System.Windows.Forms.Padding(2);
            this.BtnPG4.Name = "BtnPG4";
            this.BtnPG4.Size = new System.Drawing.Size(165, 43);
            this.BtnPG4.TabIndex = 32;
            this.BtnPG4.Text = "プログラム４";
            this.BtnPG4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtnPG4.UseVisualStyleBackColor = false;
            this.BtnPG4.Click += new System.EventHandler(this.BtnPG4_Click);
            // 
            // BtnPG5
            // 
            this.BtnPG5.BackColor = System.Drawing.Color.White;
            this.BtnPG5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BtnPG5.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnPG5.Location = new System.Drawing.Point(687, 228);
            this.BtnPG5.Margin = new System.Windows.Forms.Padding(2);
            this.BtnPG5.Name = "BtnPG5";
            this.BtnPG5.Size = new System.Drawing.Size(165, 43);
            this.BtnPG5.TabIndex = 33;
            this.BtnPG5.Text = "プログラム５";
            this.BtnPG5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtnPG5.UseVisualStyleBackColor = false;
            this.BtnPG5.Click += new System.EventHandler(this.BtnPG5_Click);
            // 
            // BtnPG10
            // 
            this.BtnPG10.BackColor = System.Drawing.Color.White;
            this.BtnPG10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BtnPG10.Location = new System.Drawing.Point(687, 314);
            this.BtnPG10.Margin = new System.Windows.Forms.Padding(2);
            this.BtnPG10.Name = "BtnPG10";
            this.BtnPG10.Size = new System.Drawing.Size(165, 43);
            this.BtnPG10.TabIndex = 34;
            this.BtnPG10.Text = "プログラム１０";
            this.BtnPG10.UseVisualStyleBackColor = false;
            this.BtnPG10.Click += new System.EventHandler(this.BtnPG10_Click);
            // 
            // BtnPG15
            // 
            this.BtnPG15.BackColor = System.Drawing.Color.White;
            this.BtnPG15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BtnPG15.Location = new System.Drawing.Point(687, 375);
            this.BtnPG15.Margin = new System.Windows.Forms.Padding(2);
            this.BtnPG15.Name = "BtnPG15";
            this.BtnPG15.Size = new System.Drawing.Size(165, 43);
            this.BtnPG15.TabIndex = 39;
            this.BtnPG15.Text = "プログラム１５";
            this.BtnPG15.UseVisualStyleBackColor = false;
            this.BtnPG15.Click += new System.EventHandler(this.BtnPG15_Click);
            // 
            // BtnPG14
            // 
            this.BtnPG14.BackColor = System.Drawing.Color.White;
            this.BtnPG14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BtnPG14.Location = new System.Drawing.Point(518, 375);
            this.BtnPG14.Margin = new System.Windows.Forms.Padding(2);
            this.BtnPG14.Name = "BtnPG14";
            this.BtnPG14.Size = new System.Drawing.Size(165, 43);
            this.BtnPG14.TabIndex = 38;
            this.BtnPG14.Text = "プログラム１４";
            this.BtnPG14.UseVisualStyleBackColor = false;
            this.BtnPG14.Click += new System.EventHandler(this.BtnPG14_Click);
            // 
            // BtnPG13
            // 
            this.BtnPG13.BackColor = System.Drawing.Color.White;
            this.BtnPG13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BtnPG13.Location = new System.Drawing.Point(348, 375);
            this.BtnPG13.Margin = new System.Windows.Forms.Padding(2);
            this.BtnPG13.Name = "BtnPG13";
            this.BtnPG13.Size = new System.Drawing.Size(165, 43);
            this.BtnPG13.TabIndex = 37;
            this.BtnPG13.Text = "プログラム１３";
            this.BtnPG13.UseVisualStyleBackColor = false;
            this.BtnPG13.Click += new System.EventHandler(this.BtnPG13_Click);
            // 
            // BtnPG11
            // 
            this.BtnPG11.BackColor = System.Drawing.Color.White;
            this.BtnPG11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BtnPG11.Location = new System.Drawing.Point(9, 375);
            this.BtnPG11.Margin = new System.Windows.Forms.Padding(2);
            this.BtnPG11.Name = "BtnPG11";
            this.BtnPG11.Size = new System.Drawing.Size(165, 43);
            this.BtnPG11.TabIndex = 36;
            this.BtnPG11.Text = "プログラム１１";
            this.BtnPG11.UseVisualStyleBackColor = false;
            this.BtnPG11.Click += new System.EventHandler(this.BtnPG11_Click);
            // 
            // BtnPG12
            // 
            this.BtnPG12.BackColor = System.Drawing.Color.White;
            this.BtnPG12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BtnPG12.Location = new System.Drawing.Point(178, 375);
            this.BtnPG12.Margin = new System.Windows.Forms.Padding(2);
            this.BtnPG12.Name = "BtnPG12";
            this.BtnPG12.Size = new System.Drawing.Size(165, 43);
            this.BtnPG12.TabIndex = 35;
            this.BtnPG12.Text = "プログラム１２";
            this.BtnPG12.UseVisualStyleBackColor = false;
            this.BtnPG12.Click += new System.EventHandler(this.BtnPG12_Click);
            // 
            // LblUnconfirmedIcon
            // 
            this.LblUnconfirmedIcon.Location = new System.Drawing.Point(6, 18);
            this.LblUnconfirmedIcon.Name = "LblUnconfirmedIcon";
            this.LblUnconfirmedIcon.Size = new System.Drawing.Size(24, 25);
            this.LblUnconfirmedIcon.TabIndex = 40;
            // 
            // BtnTool
            // 
            this.BtnTool.BackColor = System.Drawing.Color.White;
            this.BtnTool.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BtnTool.Location = new System.Drawing.Point(178, 607);
            this.BtnTool.Margin = new System.Windows.Forms.Padding(2);
            this.BtnTool.Name = "BtnTool";
            this.BtnTool.Size = new System.Drawing.Size(165, 43);
            this.BtnTool.TabIndex = 41;
            this.BtnTool.Text = "ツール";
            this.BtnTool.UseVisualStyleBackColor = false;
            this.BtnTool.Click += new System.EventHandler(this.BtnTool_Click);
            // 
            // BtnInstaller
            // 
            this.BtnInstaller.BackColor = System.Drawing.Color.White;
            this.BtnInstaller.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BtnInstaller.Location = new System.Drawing.Point(9, 607);
            this.BtnInstaller.Margin = new System.Windows.Forms.Padding(2);
            this.BtnInstaller.Name = "BtnInstaller";
            this.BtnInstaller.Size = new System.Drawing.Size(165, 43);
            this.BtnInstaller.TabIndex = 42;
            this.BtnInstaller.Text = "インストーラー";
            this.BtnInstaller.UseVisualStyleBackColor = false;
            this.BtnInstaller.Click += new System.EventHandler(this.BtnInstaller_Click);
            // 
            // BtnMovie
            // 
            this.BtnMovie.BackColor = System.Drawing.Color.White;
            this.BtnMovie.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BtnMovie.Location = new System.Drawing.Point(178, 548);
            this.BtnMovie.Margin = new System.Windows.Forms.Padding(2);
            this.BtnMovie.Name = "BtnMovie";
            this.BtnMovie.Size = new System.Drawing.Size(165, 43);
            this.BtnMovie.TabIndex = 43;
            this.BtnMovie.Text = "動画マニュアル";
            this.BtnMovie.UseVisualStyleBackColor = false;
            this.BtnMovie.Click += new System.EventHandler(this.BtnMovie_Click);
            // 
            // LblDataKanri
            // 
            this.LblDataKanri.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.LblDataKanri.CausesValidation = false;
            this.LblDataKanri.Font = new System.Drawing.Font("MS UI Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblDataKanri.ForeColor = System.Drawing.Color.White;
            this.LblDataKanri.Location = new System.Drawing.Point(0, 433);
            this.LblDataKanri.Margin = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.LblDataKanri.Name = "LblDataKanri";
            this.LblDataKanri.Size = new System.Drawing.Size(862, 14);
            this.LblDataKanri.TabIndex = 44;
            this.LblDataKanri.Text = "データ管理メニュー";
            // 
            // btnFAQ
            // 
            this.btnFAQ.BackColor = System.Drawing.Color.White;
            this.btnFAQ.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnFAQ.Location = new System.Drawing.Point(9, 548);
            this.btnFAQ.Margin = new System.Windows.Forms.Padding(2);
            this.btnFAQ.Name = "btnFAQ";
            this.btnFAQ.Size = new System.Drawing.Size(165, 43);
            this.btnFAQ.TabIndex = 45;
            this.btnFAQ.Text = "よくある問合せ";
            this.btnFAQ.UseVisualStyleBackColor = false;
            this.btnFAQ.Click += new System.EventHandler(this.btnFAQ_Click);
            // 
            // BtnTroubleShooting
            // 
            this.BtnTroubleShooting.BackColor = System.Drawing.Color.White;
            this.BtnTroubleShooting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BtnTroubleShooting.Location = new System.Drawing.Point(348, 607);
            this.BtnTroubleShooting.Margin = new System.Windows.Forms.Padding(2);
            this.BtnTroubleShooting.Name = "BtnTroubleShooting";
            this.BtnTroubleShooting.Size = new System.Drawing.Size(165, 43);
            this.BtnTroubleShooting.TabIndex = 46;
            this.BtnTroubleShooting.Text = "トラブル対応";
            this.BtnTroubleShooting.UseVisualStyleBackColor = false;
            this.BtnTroubleShooting.Visible = false;
            this.BtnTroubleShooting.Click += new System.EventHandler(this.BtnTroubleShooting_Click);
            // 
            // FrmLorvaTroPortal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(862, 661);
            this.Controls.Add(this.BtnTroubleShooting);
            this.Controls.Add(this.btnFAQ);
            this.Controls.Add(this.LblDataKanri);
            this.Controls.Add(this.BtnMovie);
            this.Controls.Add(this.BtnInstaller);
            this.Controls.Add(this.BtnTool);
            this.Controls.Add(this.LblUnconfirmedIcon);
            this.Controls.Add(this.BtnPG15);
            this.Controls.Add(this.BtnPG14);
            this.Controls.Add(this.BtnPG13);
            this.Controls.Add(this.BtnPG11);
            this.Controls.Add(this.BtnPG12);
            this.Controls.Add(this.BtnPG10);
            this.Controls.Add(this.BtnPG5);
            this.Controls.Add(this.BtnPG4);
            this.Controls.Add(this.BtnPG3);
            this.Controls.Add(this.BtnPG9);
            this.Controls.Add(this.BtnPG8);
            this.Controls.Add(this.BtnPG6);
            this.Controls.Add(this.BtnPG7);
            this.Controls.Add(this.LblOption);
            this.Controls.Add(this.BtnReference);
            this.Controls.Add(this.BtnEnd);
            this.Controls.Add(this.BtnSVBackup);
            this.Controls.Add(this.BtnManualSearch);
            this.Controls.Add(this.BtnRemote);
            this.Controls.Add(this.BtnUSBBackup);
            this.Controls.Add(this.BtnDock);
            this.Controls.Add(this.BtnPG2);
            this.Controls.Add(this.BtnPG1);
            this.Controls.Add(this.LblSuppotMenu);
            this.Controls.Add(this.LblPortalMenu);
            this.Controls.Add(this.BtnReload);
            this.Controls.Add(this.LblUnconfirmedMsg);
            this.Controls.Add(this.LblInfo);
            this.Controls.Add(this.DgvMessage);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FrmLorvaTroPortal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "薬VANポータル";
            this.SizeChanged += new System.EventHandler(this.LorvaTroPortal_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.DgvMessage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView DgvMessage;
        private System.Windows.Forms.Label LblInfo;
        private System.Windows.Forms.Label LblUnconfirmedMsg;
        private System.Windows.Forms.Button BtnReload;
        private System.Windows.Forms.Label LblPortalMenu;
        private System.Windows.Forms.Label LblSuppotMenu;
        private System.Windows.Forms.Button BtnPG2;
        private System.Windows.Forms.Button BtnDock;
        private System.Windows.Forms.Button BtnUSBBackup;
        private System.Windows.Forms.Button BtnRemote;
        private System.Windows.Forms.Button BtnManualSearch;
        private System.Windows.Forms.Button BtnSVBackup;
        private System.Windows.Forms.Button BtnEnd;
        private System.Windows.Forms.Button BtnReference;
        private System.Windows.Forms.Button BtnPG7;
        private System.Windows.Forms.Label LblOption;
        private System.Windows.Forms.Button BtnPG6;
        private System.Windows.Forms.Button BtnPG8;
        private System.Windows.Forms.Button BtnPG9;
        private System.Windows.Forms.Button BtnPG3;
        private System.Windows.Forms.Button BtnPG4;
        private System.Windows.Forms.Button BtnPG5;
        private System.Windows.Forms.Button BtnPG10;
        private System.Windows.Forms.Button BtnPG15;
        private System.Windows.Forms.Button BtnPG14;
        private System.Windows.Forms.Button BtnPG13;
        private System.Windows.Forms.Button BtnPG11;
        private System.Windows.Forms.Button BtnPG12;
        private System.Windows.Forms.Label LblUnconfirmedIcon;
        private System.Windows.Forms.Button BtnTool;
        private System.Windows.Forms.Button BtnInstaller;
        private System.Windows.Forms.Button BtnMovie;
        private System.Windows.Forms.Label LblDataKanri;
        private System.Windows.Forms.DataGridViewTextBoxColumn RelDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Kbn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Imp;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Check;
        private System.Windows.Forms.DataGridViewTextBoxColumn Title;
        private System.Windows.Forms.DataGridViewTextBoxColumn KanriNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn MajorVer;
        private System.Windows.Forms.Button BtnPG1;
        private System.Windows.Forms.Button btnFAQ;
        private System.Windows.Forms.Button BtnTroubleShooting;
    }
}

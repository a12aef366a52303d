namespace LorvaTroPortal
{
    partial class FrmMsgDetail
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.LblRelDate = new System.Windows.Forms.Label();
            this.LblTitle = new System.Windows.Forms.Label();
            this.TxtBody = new System.Windows.Forms.TextBox();
            this.BtnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LblRelDate
            // 
            this.LblRelDate.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblRelDate.Location = new System.Drawing.Point(12, 9);
            this.LblRelDate.Name = "LblRelDate";
            this.LblRelDate.Size = new System.Drawing.Size(560, 20);
            this.LblRelDate.TabIndex = 0;
            this.LblRelDate.Text = "リリース日";
            // 
            // LblTitle
            // 
            this.LblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LblTitle.Location = new System.Drawing.Point(12, 32);
            this.LblTitle.Name = "LblTitle";
            this.LblTitle.Size = new System.Drawing.Size(560, 24);
            this.LblTitle.TabIndex = 1;
            this.LblTitle.Text = "タイトル";
            // 
            // TxtBody
            // 
            this.TxtBody.BackColor = System.Drawing.Color.White;
            this.TxtBody.Location = new System.Drawing.Point(12, 62);
            this.TxtBody.Multiline = true;
            this.TxtBody.Name = "TxtBody";
            this.TxtBody.ReadOnly = true;
            this.TxtBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TxtBody.Size = new System.Drawing.Size(560, 300);
            this.TxtBody.TabIndex = 2;
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(472, 372);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(100, 30);
            this.BtnClose.TabIndex = 3;
            this.BtnClose.Text = "閉じる";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // FrmMsgDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(584, 412);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.TxtBody);
            this.Controls.Add(this.LblTitle);
            this.Controls.Add(this.LblRelDate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMsgDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "お知らせ詳細";
            this.Load += new System.EventHandler(this.FrmMsgDetail_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LblRelDate;
        private System.Windows.Forms.Label LblTitle;
        private System.Windows.Forms.TextBox TxtBody;
        private System.Windows.Forms.Button BtnClose;
    }
}

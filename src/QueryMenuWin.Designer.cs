namespace QueryFlow
{
    partial class QueryMenuWin
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.Title = new System.Windows.Forms.Label();
            this.BackHome = new PosCommons.UI.SoundButton();
            this.soundButton1 = new PosCommons.UI.SoundButton();
            this.soundButton2 = new PosCommons.UI.SoundButton();
            this.SaleJournal = new PosCommons.UI.SoundButton();
            this.ProductSalesQuery = new PosCommons.UI.SoundButton();
            this.QueryByPaymentMethod = new PosCommons.UI.SoundButton();
            this.SaleRanking = new PosCommons.UI.SoundButton();
            this.SuspendLayout();
            // 
            // Title
            // 
            this.Title.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.Title.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.Title.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.Title.Location = new System.Drawing.Point(0, 0);
            this.Title.Margin = new System.Windows.Forms.Padding(0);
            this.Title.Name = "Title";
            this.Title.Size = new System.Drawing.Size(400, 50);
            this.Title.TabIndex = 107;
            this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BackHome
            // 
            this.BackHome.Appearance.BackColor = System.Drawing.Color.FromArgb(181, 181, 181);
            this.BackHome.Appearance.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.BackHome.Appearance.ForeColor = System.Drawing.Color.Black;
            this.BackHome.Appearance.Options.UseBackColor = true;
            this.BackHome.Appearance.Options.UseFont = true;
            this.BackHome.Appearance.Options.UseForeColor = true;
            this.BackHome.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.BackHome.ImageIndex = 0;
            this.BackHome.Location = new System.Drawing.Point(142, 213);
            this.BackHome.Margin = new System.Windows.Forms.Padding(0);
            this.BackHome.Name = "BackHome";
            this.BackHome.Size = new System.Drawing.Size(110, 50);
            this.BackHome.TabIndex = 128;
            this.BackHome.TabStop = false;
            this.BackHome.Text = "返  回";
            this.BackHome.Click += new System.EventHandler(this.BackHome_Click);
            // 
            // soundButton1
            // 
            this.soundButton1.Appearance.BackColor = System.Drawing.Color.FromArgb(96, 93, 234);
            this.soundButton1.Appearance.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.soundButton1.Appearance.ForeColor = System.Drawing.Color.White;
            this.soundButton1.Appearance.Options.UseBackColor = true;
            this.soundButton1.Appearance.Options.UseFont = true;
            this.soundButton1.Appearance.Options.UseForeColor = true;
            this.soundButton1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.soundButton1.ImageIndex = 0;
            this.soundButton1.Location = new System.Drawing.Point(0, 0);
            this.soundButton1.Margin = new System.Windows.Forms.Padding(0);
            this.soundButton1.Name = "soundButton1";
            this.soundButton1.Size = new System.Drawing.Size(205, 50);
            this.soundButton1.TabIndex = 129;
            this.soundButton1.TabStop = false;
            this.soundButton1.Text = "本地";
            this.soundButton1.Click += new System.EventHandler(this.soundButton1_Click);
            // 
            // soundButton2
            // 
            this.soundButton2.Appearance.BackColor = System.Drawing.Color.FromArgb(96, 93, 234);
            this.soundButton2.Appearance.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.soundButton2.Appearance.ForeColor = System.Drawing.Color.White;
            this.soundButton2.Appearance.Options.UseBackColor = true;
            this.soundButton2.Appearance.Options.UseFont = true;
            this.soundButton2.Appearance.Options.UseForeColor = true;
            this.soundButton2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.soundButton2.ImageIndex = 0;
            this.soundButton2.Location = new System.Drawing.Point(205, 0);
            this.soundButton2.Margin = new System.Windows.Forms.Padding(0);
            this.soundButton2.Name = "soundButton2";
            this.soundButton2.Size = new System.Drawing.Size(195, 50);
            this.soundButton2.TabIndex = 130;
            this.soundButton2.TabStop = false;
            this.soundButton2.Text = "在线";
            this.soundButton2.Click += new System.EventHandler(this.soundButton2_Click);
            // 
            // SaleJournal
            // 
            this.SaleJournal.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.SaleJournal.Appearance.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.SaleJournal.Appearance.ForeColor = System.Drawing.Color.White;
            this.SaleJournal.Appearance.Options.UseBackColor = true;
            this.SaleJournal.Appearance.Options.UseFont = true;
            this.SaleJournal.Appearance.Options.UseForeColor = true;
            this.SaleJournal.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.SaleJournal.ImageIndex = 0;
            this.SaleJournal.Location = new System.Drawing.Point(9, 72);
            this.SaleJournal.Margin = new System.Windows.Forms.Padding(0);
            this.SaleJournal.Name = "SaleJournal";
            this.SaleJournal.Size = new System.Drawing.Size(183, 50);
            this.SaleJournal.TabIndex = 122;
            this.SaleJournal.TabStop = false;
            this.SaleJournal.Text = "销售流水查询";
            this.SaleJournal.Click += new System.EventHandler(this.SaleJournal_Click);
            // 
            // ProductSalesQuery
            // 
            this.ProductSalesQuery.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.ProductSalesQuery.Appearance.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.ProductSalesQuery.Appearance.ForeColor = System.Drawing.Color.White;
            this.ProductSalesQuery.Appearance.Options.UseBackColor = true;
            this.ProductSalesQuery.Appearance.Options.UseFont = true;
            this.ProductSalesQuery.Appearance.Options.UseForeColor = true;
            this.ProductSalesQuery.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.ProductSalesQuery.ImageIndex = 0;
            this.ProductSalesQuery.Location = new System.Drawing.Point(9, 147);
            this.ProductSalesQuery.Margin = new System.Windows.Forms.Padding(0);
            this.ProductSalesQuery.Name = "ProductSalesQuery";
            this.ProductSalesQuery.Size = new System.Drawing.Size(183, 50);
            this.ProductSalesQuery.TabIndex = 123;
            this.ProductSalesQuery.TabStop = false;
            this.ProductSalesQuery.Text = "商品销量查询";
            this.ProductSalesQuery.Click += new System.EventHandler(this.ProductSalesQuery_Click);
            // 
            // QueryByPaymentMethod
            // 
            this.QueryByPaymentMethod.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.QueryByPaymentMethod.Appearance.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.QueryByPaymentMethod.Appearance.ForeColor = System.Drawing.Color.White;
            this.QueryByPaymentMethod.Appearance.Options.UseBackColor = true;
            this.QueryByPaymentMethod.Appearance.Options.UseFont = true;
            this.QueryByPaymentMethod.Appearance.Options.UseForeColor = true;
            this.QueryByPaymentMethod.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.QueryByPaymentMethod.ImageIndex = 0;
            this.QueryByPaymentMethod.Location = new System.Drawing.Point(208, 72);
            this.QueryByPaymentMethod.Margin = new System.Windows.Forms.Padding(0);
            this.QueryByPaymentMethod.Name = "QueryByPaymentMethod";
            this.QueryByPaymentMethod.Size = new System.Drawing.Size(183, 50);
            this.QueryByPaymentMethod.TabIndex = 124;
            this.QueryByPaymentMethod.TabStop = false;
            this.QueryByPaymentMethod.Text = "支付方式查询";
            this.QueryByPaymentMethod.Click += new System.EventHandler(this.QueryByPaymentMethod_Click);
            // 
            // SaleRanking
            // 
            this.SaleRanking.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.SaleRanking.Appearance.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.SaleRanking.Appearance.ForeColor = System.Drawing.Color.White;
            this.SaleRanking.Appearance.Options.UseBackColor = true;
            this.SaleRanking.Appearance.Options.UseFont = true;
            this.SaleRanking.Appearance.Options.UseForeColor = true;
            this.SaleRanking.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.SaleRanking.Enabled = false;
            this.SaleRanking.ImageIndex = 0;
            this.SaleRanking.Location = new System.Drawing.Point(208, 147);
            this.SaleRanking.Margin = new System.Windows.Forms.Padding(0);
            this.SaleRanking.Name = "SaleRanking";
            this.SaleRanking.Size = new System.Drawing.Size(183, 50);
            this.SaleRanking.TabIndex = 126;
            this.SaleRanking.TabStop = false;
            this.SaleRanking.Text = "销售排名查询";
            this.SaleRanking.Visible = false;
            this.SaleRanking.Click += new System.EventHandler(this.SaleRanking_Click);
            // 
            // QueryMenuWin
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(400, 280);
            this.Controls.Add(this.soundButton2);
            this.Controls.Add(this.soundButton1);
            this.Controls.Add(this.BackHome);
            this.Controls.Add(this.SaleRanking);
            this.Controls.Add(this.QueryByPaymentMethod);
            this.Controls.Add(this.ProductSalesQuery);
            this.Controls.Add(this.SaleJournal);
            this.Controls.Add(this.Title);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "QueryMenuWin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QueryMenuWin";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label Title;
        private PosCommons.UI.SoundButton BackHome;
        private PosCommons.UI.SoundButton soundButton1;
        private PosCommons.UI.SoundButton soundButton2;
        private PosCommons.UI.SoundButton SaleJournal;
        private PosCommons.UI.SoundButton ProductSalesQuery;
        private PosCommons.UI.SoundButton QueryByPaymentMethod;
        private PosCommons.UI.SoundButton SaleRanking;
    }
}

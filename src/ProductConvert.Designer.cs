namespace QueryFlow
{
    partial class ProductConvert
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_2 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_1 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_0 = new DevExpress.XtraEditors.SimpleButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.clblStable = new PosCommons.UI.CircleLabel();
            this.clblZero = new PosCommons.UI.CircleLabel();
            this.clblTara = new PosCommons.UI.CircleLabel();
            this.lblTare = new System.Windows.Forms.Label();
            this.lblZero = new System.Windows.Forms.Label();
            this.lblStable = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.lblProductWeight = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblProductName = new System.Windows.Forms.Label();
            this.lbl_amount = new System.Windows.Forms.Label();
            this.lbl_productweight = new System.Windows.Forms.Label();
            this.lbl_productprice = new System.Windows.Forms.Label();
            this.lbl_productname = new System.Windows.Forms.Label();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnTare = new DevExpress.XtraEditors.SimpleButton();
            this.btnClearTare = new DevExpress.XtraEditors.SimpleButton();
            this.btnZero = new DevExpress.XtraEditors.SimpleButton();
            this.lblTaraW = new System.Windows.Forms.Label();
            this.lblCurrentWeight = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.timer_weight = new System.Windows.Forms.Timer();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_2);
            this.panel1.Controls.Add(this.btn_1);
            this.panel1.Controls.Add(this.btn_0);
            this.panel1.Location = new System.Drawing.Point(139, 57);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(512, 104);
            this.panel1.TabIndex = 0;
            // 
            // btn_2
            // 
            this.btn_2.AllowFocus = false;
            this.btn_2.Appearance.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btn_2.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_2.Appearance.Options.UseFont = true;
            this.btn_2.Appearance.Options.UseForeColor = true;
            this.btn_2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.btn_2.Location = new System.Drawing.Point(341, 2);
            this.btn_2.Name = "btn_2";
            this.btn_2.Size = new System.Drawing.Size(170, 100);
            this.btn_2.TabIndex = 3;
            this.btn_2.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_1
            // 
            this.btn_1.AllowFocus = false;
            this.btn_1.Appearance.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btn_1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_1.Appearance.Options.UseFont = true;
            this.btn_1.Appearance.Options.UseForeColor = true;
            this.btn_1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.btn_1.Location = new System.Drawing.Point(171, 2);
            this.btn_1.Name = "btn_1";
            this.btn_1.Size = new System.Drawing.Size(170, 100);
            this.btn_1.TabIndex = 2;
            this.btn_1.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_0
            // 
            this.btn_0.AllowFocus = false;
            this.btn_0.Appearance.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btn_0.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_0.Appearance.Options.UseFont = true;
            this.btn_0.Appearance.Options.UseForeColor = true;
            this.btn_0.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.btn_0.Location = new System.Drawing.Point(1, 2);
            this.btn_0.Name = "btn_0";
            this.btn_0.Size = new System.Drawing.Size(170, 100);
            this.btn_0.TabIndex = 1;
            this.btn_0.Click += new System.EventHandler(this.btn_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.clblStable);
            this.panel2.Controls.Add(this.clblZero);
            this.panel2.Controls.Add(this.clblTara);
            this.panel2.Controls.Add(this.lblTare);
            this.panel2.Controls.Add(this.lblZero);
            this.panel2.Controls.Add(this.lblStable);
            this.panel2.Controls.Add(this.lblAmount);
            this.panel2.Controls.Add(this.lblProductWeight);
            this.panel2.Controls.Add(this.lblPrice);
            this.panel2.Controls.Add(this.lblProductName);
            this.panel2.Controls.Add(this.lbl_amount);
            this.panel2.Controls.Add(this.lbl_productweight);
            this.panel2.Controls.Add(this.lbl_productprice);
            this.panel2.Controls.Add(this.lbl_productname);
            this.panel2.Location = new System.Drawing.Point(140, 183);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(513, 302);
            this.panel2.TabIndex = 1;
            // 
            // clblStable
            // 
            this.clblStable.BackColor = System.Drawing.Color.White;
            this.clblStable.bColor = System.Drawing.Color.White;
            this.clblStable.CircleHeight = 20;
            this.clblStable.CircleWidth = 20;
            this.clblStable.Location = new System.Drawing.Point(116, 233);
            this.clblStable.Name = "clblStable";
            this.clblStable.Size = new System.Drawing.Size(21, 21);
            this.clblStable.TabIndex = 365;
            // 
            // clblZero
            // 
            this.clblZero.bColor = System.Drawing.Color.White;
            this.clblZero.CircleHeight = 20;
            this.clblZero.CircleWidth = 20;
            this.clblZero.Location = new System.Drawing.Point(219, 233);
            this.clblZero.Name = "clblZero";
            this.clblZero.Size = new System.Drawing.Size(21, 21);
            this.clblZero.TabIndex = 364;
            // 
            // clblTara
            // 
            this.clblTara.bColor = System.Drawing.Color.White;
            this.clblTara.CircleHeight = 20;
            this.clblTara.CircleWidth = 20;
            this.clblTara.Location = new System.Drawing.Point(318, 233);
            this.clblTara.Name = "clblTara";
            this.clblTara.Size = new System.Drawing.Size(21, 21);
            this.clblTara.TabIndex = 363;
            // 
            // lblTare
            // 
            this.lblTare.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTare.ForeColor = System.Drawing.Color.Black;
            this.lblTare.Location = new System.Drawing.Point(342, 233);
            this.lblTare.Margin = new System.Windows.Forms.Padding(0);
            this.lblTare.Name = "lblTare";
            this.lblTare.Size = new System.Drawing.Size(44, 23);
            this.lblTare.TabIndex = 361;
            this.lblTare.Text = "皮重";
            // 
            // lblZero
            // 
            this.lblZero.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblZero.ForeColor = System.Drawing.Color.Black;
            this.lblZero.Location = new System.Drawing.Point(243, 233);
            this.lblZero.Margin = new System.Windows.Forms.Padding(0);
            this.lblZero.Name = "lblZero";
            this.lblZero.Size = new System.Drawing.Size(43, 23);
            this.lblZero.TabIndex = 360;
            this.lblZero.Text = "零位";
            // 
            // lblStable
            // 
            this.lblStable.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStable.ForeColor = System.Drawing.Color.Black;
            this.lblStable.Location = new System.Drawing.Point(140, 233);
            this.lblStable.Margin = new System.Windows.Forms.Padding(0);
            this.lblStable.Name = "lblStable";
            this.lblStable.Size = new System.Drawing.Size(43, 23);
            this.lblStable.TabIndex = 359;
            this.lblStable.Text = "稳定";
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAmount.Location = new System.Drawing.Point(181, 172);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(0, 19);
            this.lblAmount.TabIndex = 7;
            // 
            // lblProductWeight
            // 
            this.lblProductWeight.AutoSize = true;
            this.lblProductWeight.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProductWeight.Location = new System.Drawing.Point(181, 124);
            this.lblProductWeight.Name = "lblProductWeight";
            this.lblProductWeight.Size = new System.Drawing.Size(0, 19);
            this.lblProductWeight.TabIndex = 6;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrice.Location = new System.Drawing.Point(181, 75);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(0, 19);
            this.lblPrice.TabIndex = 5;
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProductName.Location = new System.Drawing.Point(181, 25);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(0, 19);
            this.lblProductName.TabIndex = 4;
            // 
            // lbl_amount
            // 
            this.lbl_amount.AutoSize = true;
            this.lbl_amount.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_amount.Location = new System.Drawing.Point(69, 172);
            this.lbl_amount.Name = "lbl_amount";
            this.lbl_amount.Size = new System.Drawing.Size(97, 19);
            this.lbl_amount.TabIndex = 3;
            this.lbl_amount.Text = "金    额:";
            // 
            // lbl_productweight
            // 
            this.lbl_productweight.AutoSize = true;
            this.lbl_productweight.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_productweight.Location = new System.Drawing.Point(69, 124);
            this.lbl_productweight.Name = "lbl_productweight";
            this.lbl_productweight.Size = new System.Drawing.Size(97, 19);
            this.lbl_productweight.TabIndex = 2;
            this.lbl_productweight.Text = "重量(KG):";
            // 
            // lbl_productprice
            // 
            this.lbl_productprice.AutoSize = true;
            this.lbl_productprice.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_productprice.Location = new System.Drawing.Point(69, 75);
            this.lbl_productprice.Name = "lbl_productprice";
            this.lbl_productprice.Size = new System.Drawing.Size(95, 19);
            this.lbl_productprice.TabIndex = 1;
            this.lbl_productprice.Text = "商品单价:";
            // 
            // lbl_productname
            // 
            this.lbl_productname.AutoSize = true;
            this.lbl_productname.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_productname.Location = new System.Drawing.Point(69, 25);
            this.lbl_productname.Name = "lbl_productname";
            this.lbl_productname.Size = new System.Drawing.Size(95, 19);
            this.lbl_productname.TabIndex = 0;
            this.lbl_productname.Text = "商品名称:";
            // 
            // btnClose
            // 
            this.btnClose.AllowFocus = false;
            this.btnClose.Appearance.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold);
            this.btnClose.Appearance.ForeColor = System.Drawing.Color.Red;
            this.btnClose.Appearance.Options.UseFont = true;
            this.btnClose.Appearance.Options.UseForeColor = true;
            this.btnClose.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.btnClose.Location = new System.Drawing.Point(311, 492);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(170, 100);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // btnTare
            // 
            this.btnTare.AllowFocus = false;
            this.btnTare.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnTare.Appearance.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold);
            this.btnTare.Appearance.Options.UseFont = true;
            this.btnTare.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.btnTare.Location = new System.Drawing.Point(659, 243);
            this.btnTare.Name = "btnTare";
            this.btnTare.Size = new System.Drawing.Size(120, 50);
            this.btnTare.TabIndex = 436;
            this.btnTare.Text = "去皮";
            this.btnTare.Click += new System.EventHandler(this.btnTare_Click);
            // 
            // btnClearTare
            // 
            this.btnClearTare.AllowFocus = false;
            this.btnClearTare.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnClearTare.Appearance.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold);
            this.btnClearTare.Appearance.Options.UseFont = true;
            this.btnClearTare.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.btnClearTare.Location = new System.Drawing.Point(659, 307);
            this.btnClearTare.Name = "btnClearTare";
            this.btnClearTare.Size = new System.Drawing.Size(120, 50);
            this.btnClearTare.TabIndex = 437;
            this.btnClearTare.Text = "清皮";
            this.btnClearTare.Click += new System.EventHandler(this.btnClearTare_Click);
            // 
            // btnZero
            // 
            this.btnZero.AllowFocus = false;
            this.btnZero.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnZero.Appearance.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold);
            this.btnZero.Appearance.Options.UseFont = true;
            this.btnZero.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.btnZero.Location = new System.Drawing.Point(659, 371);
            this.btnZero.Name = "btnZero";
            this.btnZero.Size = new System.Drawing.Size(120, 50);
            this.btnZero.TabIndex = 442;
            this.btnZero.Text = "零位";
            this.btnZero.Click += new System.EventHandler(this.btnZero_Click);
            // 
            // lblTaraW
            // 
            this.lblTaraW.AutoSize = true;
            this.lblTaraW.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblTaraW.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.lblTaraW.ForeColor = System.Drawing.Color.Blue;
            this.lblTaraW.Location = new System.Drawing.Point(532, 22);
            this.lblTaraW.Name = "lblTaraW";
            this.lblTaraW.Size = new System.Drawing.Size(64, 19);
            this.lblTaraW.TabIndex = 446;
            this.lblTaraW.Text = "0.000";
            // 
            // lblCurrentWeight
            // 
            this.lblCurrentWeight.AutoSize = true;
            this.lblCurrentWeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblCurrentWeight.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.lblCurrentWeight.ForeColor = System.Drawing.Color.Blue;
            this.lblCurrentWeight.Location = new System.Drawing.Point(325, 22);
            this.lblCurrentWeight.Name = "lblCurrentWeight";
            this.lblCurrentWeight.Size = new System.Drawing.Size(64, 19);
            this.lblCurrentWeight.TabIndex = 445;
            this.lblCurrentWeight.Text = "0.000";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(174, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 19);
            this.label2.TabIndex = 443;
            this.label2.Text = "当前重量(KG):";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label3.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(424, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 19);
            this.label3.TabIndex = 444;
            this.label3.Text = "皮量(KG):";
            // 
            // timer_weight
            // 
            this.timer_weight.Tick += new System.EventHandler(this.timer_weight_Tick);
            // 
            // ProductConvert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.lblTaraW);
            this.Controls.Add(this.lblCurrentWeight);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnZero);
            this.Controls.Add(this.btnClearTare);
            this.Controls.Add(this.btnTare);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ProductConvert";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Convert";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProductConvert_FormClosed);
            this.Load += new System.EventHandler(this.ProductConvert_Load);
            this.Resize += new System.EventHandler(this.ProductConvert_Resize);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private System.Windows.Forms.Label lbl_amount;
        private System.Windows.Forms.Label lbl_productweight;
        private System.Windows.Forms.Label lbl_productprice;
        private System.Windows.Forms.Label lbl_productname;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Label lblProductWeight;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblProductName;
        private DevExpress.XtraEditors.SimpleButton btn_2;
        private DevExpress.XtraEditors.SimpleButton btn_1;
        private DevExpress.XtraEditors.SimpleButton btn_0;
        private PosCommons.UI.CircleLabel clblZero;
        private PosCommons.UI.CircleLabel clblTara;
        private System.Windows.Forms.Label lblTare;
        private System.Windows.Forms.Label lblZero;
        private System.Windows.Forms.Label lblStable;
        private PosCommons.UI.CircleLabel clblStable;
        private DevExpress.XtraEditors.SimpleButton btnTare;
        private DevExpress.XtraEditors.SimpleButton btnClearTare;
        private DevExpress.XtraEditors.SimpleButton btnZero;
        private System.Windows.Forms.Label lblTaraW;
        private System.Windows.Forms.Label lblCurrentWeight;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Timer timer_weight;
    }
}

/*
 * A borderless menu form that lets the user pick local or online mode with two tab-like buttons,
 * then opens a full-screen query window of the matching kind. On construction it reads the store's
 * IS_SETTLE_AMOUNT flag from the PRODUCT_STORE table, and that flag decides whether the
 * payment-method and product-sales buttons are shown. The mode buttons set IsSelect and
 * IsQueryByPaymentMethod together, recolour themselves and relabel the query buttons. The click
 * handlers then branch on those two fields. Opening a query window hides both this menu and the
 * owning BaseMainForm rather than closing them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using PosCommons.Moudule;
using PosCommons.Database;
using PosCommons.Model;
using PosCommons.UI;
using UserModel = PosCommons.Model.UserModel;

namespace QueryFlow
{
    public partial class QueryMenuWin : Form
    {
        /// <summary>
        /// Owning main form passed in by the caller; each opened query window receives it, and it
        /// is hidden while that window is shown.
        /// </summary>
        private BaseMainForm frm;
        /// <summary>
        /// Raw IS_SETTLE_AMOUNT value for the current store; it stays empty when no row is found,
        /// so a check for "Y" fails and the settlement buttons stay hidden.
        /// </summary>
        public string isSettleAmount = "";
        /// <summary>
        /// Mode for the sales-journal button: 0 opens the local window and 1 the online one; any
        /// other value makes the click do nothing.
        /// </summary>
        public int IsSelect = 0;
        /// <summary>
        /// Same mode for the other query buttons; both mode buttons set it together with IsSelect.
        /// </summary>
        public int IsQueryByPaymentMethod = 0;
        public QueryMenuWin(BaseMainForm frm)
        {
            InitializeComponent();
            this.frm = frm;
            // Must run before the check below; otherwise isSettleAmount is still empty and the two
            // buttons are always hidden.
            getJurisdiction();
            // Starts in local mode: the local tab is drawn white to mark it as selected, matching
            // IsSelect = 0.
            this.soundButton1.Appearance.BackColor = Color.White;
            this.soundButton1.Appearance.ForeColor = Color.Black;
            this.SaleJournal.Text = "本地销售流水查询";
            // Uses Contains rather than equality: "Y" keeps both buttons visible, while "N" or an
            // empty value hides them.
            if (!isSettleAmount.Contains("Y"))
            {
                this.QueryByPaymentMethod.Visible = false;
                this.ProductSalesQuery.Visible = false;
            }
        }
        /// <summary>
        /// 获取权限
        /// </summary>
        public void getJurisdiction()
        {
            DataBase database = new DataBase();
            // Single quotes in the store id are doubled, so a'b becomes a''b and stays inside the
            // SQL string literal; a null id becomes an empty string.
            string storeId = (Convert.ToString(UserModel.UserLoginModel.PRODUCT_STORE_ID) ?? "").Replace("'", "''");
            string getJurisdictionSql = "SELECT  IS_SETTLE_AMOUNT  from  PRODUCT_STORE  WHERE PRODUCT_STORE_ID= '" + storeId + "'";
            List<Dictionary<string, object>> result = database.getDictionaryList(getJurisdictionSql);
            // Only the first row is read; when no store matches, the flag keeps its empty default.
            if (result.Count > 0)
            {
                isSettleAmount = result[0]["IS_SETTLE_AMOUNT"].ToString();
            }
        }
        
        /// <summary>
        /// 销售流水查询
        /// </summary>
        private void SaleJournal_Click(object sender, EventArgs e)
        {
            // Both branches build the window the same way: a top-level window at the origin,
            // docked to fill and without a control box. It is shown before the main form and this
            // menu are hidden.
            if (this.IsSelect == 0)
            {
                QuerySalesFlowWin childForm = new QuerySalesFlowWin(this.frm);
                childForm.TopLevel = true;
                childForm.TopMost = false;
                childForm.ControlBox = false;
                childForm.Location = new Point(0, 0);
                childForm.Dock = DockStyle.Fill;
                childForm.Show();
                this.frm.Visible = false;
                // The menu is hidden, not closed, so the instance and its mode fields survive
                // while the query window is open.
                this.Visible = false;
                this.frm.BringToFront();
            }
            else if (this.IsSelect == 1)
            {
                OnLineQuerySalesFlowWin OnlinechildForm = new OnLineQuerySalesFlowWin(this.frm);
                OnlinechildForm.TopLevel = true;
                OnlinechildForm.TopMost = false;
                OnlinechildForm.ControlBox = false;
                OnlinechildForm.Location = new Point(0, 0);
                OnlinechildForm.Dock = DockStyle.Fill;
                OnlinechildForm.Show();
                this.frm.Visible = false;
                this.Visible = false;
                this.frm.BringToFront();
            }
        }

        /// <summary>
        /// 商品销量查询
        /// </summary>
        private void ProductSalesQuery_Click(object sender, EventArgs e)
        {
            showOtherQueriesWin("ProductSalesQuery");
        }

        /// <summary>
        /// 支付方式查询
        /// </summary>
        private void QueryByPaymentMethod_Click(object sender, EventArgs e)
        {
            showOtherQueriesWin("QueryByPaymentMethod");
        }
        /// <summary>
        /// 销售排名查询
        /// </summary>
        private void SaleRanking_Click(object sender, EventArgs e)
        {
            showOtherQueriesWin("SaleRanking");
        }
        /// <summary>
        /// 档口代打结算统计
        /// </summary>
        private void CallCollectReport_Click(object sender, EventArgs e)
        {
            showOtherQueriesWin("CallCollectReport");
        }
        /// <summary>
        /// 总部进销存统计
        /// </summary>
        private void InvoicingReport_Click(object sender, EventArgs e)
        {
            showOtherQueriesWin("InvoicingReport");
        }

        /// <summary>
        /// Shared opener for the non-journal queries, keyed by IsQueryByPaymentMethod. In local
        /// mode the type string tells OtherQueriesWin which query to show, while the online window
        /// is built from the main form alone.
        /// </summary>
        private void showOtherQueriesWin(string type)
        {
            if (this.IsQueryByPaymentMethod == 0)
            {
                OtherQueriesWin OtherChildForm = new OtherQueriesWin(this.frm, type);
                OtherChildForm.TopLevel = true;
                OtherChildForm.TopMost = false;
                OtherChildForm.ControlBox = false;
                OtherChildForm.Location = new Point(0, 0);
                OtherChildForm.Dock = DockStyle.Fill;
                OtherChildForm.Show();
                this.frm.Visible = false;
                this.Visible = false;
                this.frm.BringToFront();
            }
            else if (this.IsQueryByPaymentMethod == 1)
            {
                OnLineOtherQueriesWin OnLineOtherChildForm = new OnLineOtherQueriesWin(this.frm);
                OnLineOtherChildForm.TopLevel = true;
                OnLineOtherChildForm.TopMost = false;
                OnLineOtherChildForm.ControlBox = false;
                OnLineOtherChildForm.Location = new Point(0, 0);
                OnLineOtherChildForm.Dock = DockStyle.Fill;
                OnLineOtherChildForm.Show();
                this.frm.Visible = false;
                this.Visible = false;
                this.frm.BringToFront();
            }
        }

        /// <summary>
        /// 返回
        /// </summary>
        private void BackHome_Click(object sender, EventArgs e)
        {
            // Closes only this menu; the main form's visibility is left as it is.
            this.Close();
        }

        private void soundButton1_Click(object sender, EventArgs e)
        {
            // Switches to local mode: sets both mode fields to 0, swaps the tab colours and gives
            // the query buttons their local labels.
            this.IsSelect = 0;
            this.IsQueryByPaymentMethod = 0;
            this.soundButton1.Appearance.BackColor = Color.White;
            this.soundButton1.Appearance.ForeColor = Color.Black;
            this.soundButton2.Appearance.BackColor = Color.FromArgb(58, 121, 201);
            this.soundButton2.Appearance.ForeColor = Color.White;
            this.SaleJournal.Visible = true;
            this.SaleJournal.Text = "本地销售流水查询";
            this.QueryByPaymentMethod.Visible = true;
            this.QueryByPaymentMethod.Text = "本地支付方式查询";
            // Visibility is set to true just above and then decided again by the flag, so the
            // settlement check always has the final say.
            if (!isSettleAmount.Contains("Y"))
            {
                this.QueryByPaymentMethod.Visible = false;
                this.ProductSalesQuery.Visible = false;
            }
            else
            {
                this.QueryByPaymentMethod.Visible = true;
                this.ProductSalesQuery.Visible = true;
                this.ProductSalesQuery.Text = "本地商品销售查询";
            }
        }
        private void soundButton2_Click(object sender, EventArgs e)
        {
            // Switches to online mode. Product-sales is hidden whatever the flag says, and
            // payment-method is shown only when the flag contains "Y".
            this.IsSelect = 1;
            this.IsQueryByPaymentMethod = 1;
            this.soundButton1.Appearance.BackColor = Color.FromArgb(58, 121, 201);
            this.soundButton1.Appearance.ForeColor = Color.White;
            this.soundButton2.Appearance.BackColor = Color.White;
            this.soundButton2.Appearance.ForeColor = Color.Black;
            this.SaleJournal.Visible = true;
            this.SaleJournal.Text = "在线销售流水查询";
            this.QueryByPaymentMethod.Text = "在线支付方式查询";
            this.ProductSalesQuery.Visible = false;
            if (!isSettleAmount.Contains("Y"))
            {
                this.QueryByPaymentMethod.Visible = false;
            }
            else
            {
                this.QueryByPaymentMethod.Visible = true;
            }
        }
    }
}

/*
 * Shows online payment statistics for one store over a chosen date range. On load and on refresh,
 * getCheckoutMoney reads the store's enabled payment types from the local database and fills the
 * filter combo box. It then calls the summary endpoint, and queryPaymentSummaryData turns the
 * reply into checkoutItems for the upper grid. Clicking a summary row fetches per-order details
 * for that payment type into payItems and the lower grid. The combo box narrows the upper grid to
 * one payment method, and printing totals whatever rows that grid currently shows. setTag must
 * record every control's geometry before a resize, because setControls scales each control from
 * those stored values.
 */
namespace QueryFlow
{
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using NLog;
    using PosCommons.CommonMethod;
    using PosCommons.Database;
    using PosCommons.Database.BLL;
    using PosCommons.Model;
    using PosCommons.Model.CheckoutModel;
    using PosCommons.Model.Temp;
    using PosCommons.Model.UserModel;
    using PosCommons.Moudule;
    using PosCommons.Moudule.DLL;
    using PosCommons.NetWork;
    using PosCommons.Print;
    using PosCommons.UI;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class OnLineOtherQueriesWin : Form
    {
        /// <summary>
        /// Static, so it is read once when the class is first used and shared by every instance. It
        /// feeds the SQL filter, both service URLs and the store-name lookup for printing.
        /// </summary>
        private static string storeId = SystemCommon.getStringSystemParam("PRODUCT_STORE_ID");
        private IContainer components = null;
        /// <summary>
        /// Summary rows from the last summary query. getCheckoutMoney clears it before each reload,
        /// queryPaymentSummaryData appends to it, and the combo filter builds its subsets from it.
        /// </summary>
        public List<CheckoutItem> checkoutItems = new List<CheckoutItem>();
        /// <summary>
        /// Detail rows for the last clicked summary row. It is cleared before each detail fetch and
        /// on every filter change, because queryPaymentData appends rather than replaces.
        /// </summary>
        public List<payItem> payItems = new List<payItem>();
        public List<SalesItem> salesItems = new List<SalesItem>();
        /// <summary>
        /// Captured when the form is built, and Load sets both pickers to it, so a form kept open
        /// past midnight still starts from the earlier date.
        /// </summary>
        public DateTime today = DateTime.Today;
        private SoundButton sortByNum;
        private DateTimePicker dateTimePicker1;
        private SoundButton soundButton7;
        private DateTimePicker dateTimePicker2;
        private SoundButton DetailDown;
        private SoundButton DetailUp;
        private TimeLable time1;
        private Label Title;
        private Label label1;
        private SoundButton BackHome;
        private Label label2;
        private Panel panel1;
        private SoundButton Refresh;
        private SoundButton Print;
        private SoundButton soundButton3;
        private SoundButton sortByAmount;
        private Panel btn_panel;
        private Label label4;
        private Label label5;
        public GridControl paymentOrderDetails;
        public GridView gridView3;
        private GridColumn gridColumn22;
        private GridColumn gridColumn23;
        private GridColumn gridColumn24;
        private GridColumn gridColumn25;
        private GridColumn gridColumn26;
        private GridColumn gridColumn27;
        private GridColumn gridColumn28;
        private GridColumn gridColumn29;
        private GridColumn gridColumn30;
        private GridColumn gridColumn31;
        private GridColumn gridColumn32;
        public BaseMainForm FormBase;
        public GridControl CheckoutList;
        public GridView gridView4;
        private GridColumn gridColumn33;
        private GridColumn gridColumn34;
        private GridColumn gridColumn35;
        private GridColumn gridColumn36;
        private GridColumn gridColumn37;
        private GridColumn gridColumn38;
        private GridColumn gridColumn39;
        private GridColumn gridColumn40;
        private GridColumn gridColumn41;
        private GridColumn gridColumn42;
        private GridColumn gridColumn43;
        private GridColumn gridColumn44;
        private GridColumn gridColumn45;
        public GridColumn gridColumn46;
        public GridColumn gridColumn47;
        /// <summary>
        /// Used by paymentTerm to load the store's payment types.
        /// </summary>
        private DataBase dataBase = new DataBase();
        private ComboBox comboBox2;
        private Label label6;
        /// <summary>
        /// Replaced on each getCheckoutMoney call. The combo filter acts only while this list and
        /// checkoutItems both have entries.
        /// </summary>
        public List<PaymentTerm> paymentTermList = new List<PaymentTerm>();
        /// <summary>
        /// The logged-in party when this form is made, or "" when PARTY_ID is null.
        /// </summary>
        private string partyId = UserLoginModel.PARTY_ID == null ? "" : UserLoginModel.PARTY_ID;
        /// <summary>
        /// Form width and height at the moment the controls' Tags were recorded. Resize divides the
        /// current size by these to get the scale factors.
        /// </summary>
        private float x;
        private float y;
        private Logger logger = LogManager.GetCurrentClassLogger();
        private Label label7;
        private Label label8;
        private Label label9;

        /// <summary>
        /// setTag runs right after the controls are built, so the designer layout becomes the
        /// baseline for scaling. FormBase is kept so BackHome can show the main form again.
        /// </summary>
        public OnLineOtherQueriesWin(BaseMainForm frm)
        {
            this.InitializeComponent();
            this.FormBase = frm;
            this.x = this.Width;
            this.y = this.Height;
            this.setTag(this);
        }

        /// <summary>
        /// Makes the main form visible and brings it forward before this form closes. TopMost is
        /// set false so the main form does not stay above other windows afterwards.
        /// </summary>
        private void BackHome_Click(object sender, EventArgs e)
        {
            this.FormBase.Visible = true;
            this.FormBase.TopLevel = true;
            this.FormBase.TopMost = false;
            this.FormBase.BringToFront();
            this.Close();
        }

        /// <summary>
        /// Joins the payment method types with the store's payment settings, giving only the types
        /// enabled for storeId. Single quotes are doubled so the id stays inside one SQL literal,
        /// and a null storeId becomes an empty string. Any exception is logged and the empty list
        /// is returned, which getCheckoutMoney treats as a failure to load.
        /// </summary>
        private List<PaymentTerm> paymentTerm()
        {
            List<PaymentTerm> list = new List<PaymentTerm>();
            try
            {
                string sql = "SELECT PMT.PAYMENT_METHOD_TYPE_ID,PMT.DESCRIPTION FROM PAYMENT_METHOD_TYPE PMT,PRODUCT_STORE_PAYMENT_SETTING PSPS WHERE PSPS.PRODUCT_STORE_ID = '" + (storeId ?? "").Replace("'", "''") + "'  AND  PMT.PAYMENT_METHOD_TYPE_ID = PSPS.PAYMENT_METHOD_TYPE_ID";
                list = this.dataBase.getModelList<PaymentTerm>(sql);
                return list;
            }
            catch (Exception exception)
            {
                this.logger.Error("OnLineOtherQueriesWin paymentTerm:" + exception.Message + "获取导致当前异常的示例：" + exception.InnerException);
                return list;
            }
        }

        /// <summary>
        /// This event also fires when getCheckoutMoney assigns the combo's DataSource.
        /// checkoutItems was cleared just before that, so the count guard makes those early events
        /// do nothing.
        /// </summary>
        private void comboBox2_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if ((this.checkoutItems.Count > 0) && (this.paymentTermList.Count > 0))
                {
                    // Filtering compares the displayed "name" column, not the type id in "value",
                    // against each summary row's paymentMethod text.
                    var val = ((DataRowView)this.comboBox2.SelectedItem).Row["name"].ToString();
                    // This is the first row that getCheckoutMoney puts in the combo, whose value
                    // is "allOrder". Choosing it rebinds the unfiltered list.
                    if (val.Equals("全部订单"))
                    {
                        // RefreshData recomputes the footer sums before the labels copy them.
                        // label7 shows the totalMoney sum, label8 the payNote sum and label9 the
                        // numberOfCopies sum. The detail grid is emptied because its rows belonged
                        // to a summary row that may no longer be shown.
                        this.CheckoutList.DataSource = this.checkoutItems;
                        this.gridView4.RefreshData();
                        this.label7.Text = this.gridColumn38.SummaryText;
                        this.label8.Text = this.gridColumn47.SummaryText;
                        this.label9.Text = this.gridColumn39.SummaryText;
                        this.payItems.Clear();
                        this.gridView3.RefreshData();
                    }
                    else
                    {
                        // FindAll returns a new list, so the grid is bound to a subset while
                        // checkoutItems stays whole for later filter changes.
                        var tempItem = this.checkoutItems.FindAll(delegate (CheckoutItem info)
                            {
                                if (info.paymentMethod == val)
                                {
                                    return true;
                                }
                                return false;
                            });
                        if (tempItem != null && tempItem.Count() > 0)
                        {
                            this.CheckoutList.DataSource = tempItem;
                            this.gridView4.RefreshData();
                            this.label7.Text = this.gridColumn38.SummaryText;
                            this.label8.Text = this.gridColumn47.SummaryText;
                            this.label9.Text = this.gridColumn39.SummaryText;

                            this.payItems.Clear();
                            this.gridView3.RefreshData();
                        }
                        else
                        {
                            // No row matches the chosen method, so the grid is unbound and the
                            // labels take whatever footer text the empty view reports.
                            this.CheckoutList.DataSource = null;
                            this.gridView4.RefreshData();
                            this.label7.Text = this.gridColumn38.SummaryText;
                            this.label8.Text = this.gridColumn47.SummaryText;
                            this.label9.Text = this.gridColumn39.SummaryText;

                            this.payItems.Clear();
                            this.gridView3.RefreshData();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("OnLineOtherQueriesWin comboBox2_SelectedValueChanged Error: " + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
                TipsDialog.show("提示信息", "支付方式加载失败，请稍后再试！");
                TipsDialog.second = 3;
                TipsDialog.dialog.timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Reads whichever list the upper grid is bound to, full or filtered, so the clicked row is
        /// looked up in what the user sees. Exceptions here, including those raised inside
        /// getAllPaymentDetail, are only logged.
        /// </summary>
        private void CheckoutList_Click(object sender, EventArgs e)
        {
            try
            {
                var tempItems = (List<CheckoutItem>)this.CheckoutList.DataSource;
                if (tempItems != null && tempItems.Count() > 0)
                {
                    // Cleared first because queryPaymentData appends to payItems.
                    this.payItems.Clear();
                    //获取当前选中行索引
                    var row = this.gridView4.FocusedRowHandle;
                    // The focused row handle is used directly as a list index. gridView4 has
                    // sorting and the group panel turned off, so row order follows list order.
                    var tempTypeId = tempItems[row].paymentMethodTypeId;
                    //根据支付方式查询支付详细信息
                    getAllPaymentDetail(tempTypeId);
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("OnLineOtherQueriesWin CheckoutList_Click:" + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
            }
        }

        /// <summary>
        /// Uses the same day-bounded range as the summary query, so the details cover the same
        /// period as the clicked summary row. The dates are inserted with DateTime.ToString(), so
        /// their text follows the current culture's format.
        /// </summary>
        private void getAllPaymentDetail(string typeId)
        {
            DateTime dateTime = this.dateTimePicker1.Value;
            DateTime time2 = this.dateTimePicker2.Value;
            DateTime t1 = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 0, 0, 0);
            // The end date covers its whole day: picking 2024-03-05 sends an end of
            // 2024-03-05 23:59:59, while t1 is pinned to midnight of the start date.
            DateTime t2 = new DateTime(time2.Year, time2.Month, time2.Day, 23, 59, 59);
            string url = SystemCommon.getStringSystemParam("CREDIT_URL") + "/api/system/pos/statistics/payment/detail?storeId=" + storeId + "&startPostingDate=" + t1.ToString() + "&endPostingDate=" + t2.ToString() + "&typeId=" + typeId;
            string data = RestClient.getProduct(url);
            JObject jo = (JObject)JsonConvert.DeserializeObject(data);
            string msg = jo["msg"].ToString();
            // Only a msg that contains "success" reaches queryPaymentData. Any other msg leaves
            // the detail grid as it was.
            if (msg.Contains("success"))
            {
                this.queryPaymentData(jo);
            }
        }

        /// <summary>
        /// Steps run in this order: clear the summary rows, reload the payment types, rebuild the
        /// combo, record the geometry again, then fetch the summary. If no payment types load, a
        /// warning is shown and no summary is requested. Exceptions from the summary request or its
        /// parsing land in this catch and show a tip.
        /// </summary>
        public void getCheckoutMoney()
        {
            try
            {
                this.checkoutItems.Clear();
                this.paymentTermList = this.paymentTerm();
                if ((this.paymentTermList.Count <= 0) || (this.paymentTermList == null))
                {
                    NewMessageDialog.showDialog("提示信息", NewMessageDialog.MessageDialogStyle.Warning, "获取支付款项失败！");
                }
                else
                {
                    // The combo shows the "name" column and carries the type id in "value". The
                    // leading all-orders row keeps index 0 as the unfiltered choice.
                    DataTable table = new DataTable();
                    table.Columns.Add("name");
                    table.Columns.Add("value");
                    DataRow row = table.NewRow();
                    row[0] = "全部订单";
                    row[1] = "allOrder";
                    table.Rows.Add(row);
                    foreach (PaymentTerm term in this.paymentTermList)
                    {
                        DataRow row2 = table.NewRow();
                        row2[0] = term.description.ToString();
                        row2[1] = term.paymentMethodTypeId.ToString();
                        table.Rows.Add(row2);
                    }
                    this.comboBox2.DataSource = table;
                    this.comboBox2.DisplayMember = "name";
                    this.comboBox2.ValueMember = "value";
                    // Records the current size and geometry as the new baseline. After the form
                    // has grown from 800 to 1024 wide, the next resize therefore scales from 1024
                    // rather than from the designer's 800.
                    this.x = this.Width;
                    this.y = this.Height;
                    this.setTag(this);
                    this.getAllPaymentList();
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("OnLineOtherQueriesWin getCheckoutMoney: " + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
                TipsDialog.show("提示信息", "支付方式金额查询失败，请稍后再试！");
                TipsDialog.second = 3;
                TipsDialog.dialog.timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Requests the per-method summary for storeId with the same start and end bounds as the
        /// detail query. Only a msg containing "success" is parsed. If jo or its "msg" key is
        /// absent, the resulting exception is handled by getCheckoutMoney's catch.
        /// </summary>
        private void getAllPaymentList()
        {
            DateTime dateTime = this.dateTimePicker1.Value;
            DateTime time2 = this.dateTimePicker2.Value;
            DateTime t1 = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 0, 0, 0);
            DateTime t2 = new DateTime(time2.Year, time2.Month, time2.Day, 23, 59, 59);
            string url = SystemCommon.getStringSystemParam("CREDIT_URL") + "/api/system/pos/statistics/payment/summary?storeId=" + storeId + "&startPostingDate=" + t1.ToString() + "&endPostingDate=" + t2.ToString();
            string data = RestClient.getProduct(url);
            JObject jo = (JObject)JsonConvert.DeserializeObject(data);
            string msg = jo["msg"].ToString();
            if (msg.Contains("success"))
            {
                this.queryPaymentSummaryData(jo);
            }
        }

        /// <summary>
        /// Designer layout. It wires BackHome, Refresh, comboBox2, the upper grid's click, Load and
        /// Resize, while the Print click is attached in Load. gridView4 binds CheckoutItem fields
        /// and sums totalMoney, numberOfCopies and payNote in columns 38, 39 and 47. gridView3
        /// binds payItem fields, and its payNote column holds the actualPayment value.
        /// </summary>
        private void InitializeComponent()
        {
            this.sortByNum = new SoundButton();
            this.dateTimePicker1 = new DateTimePicker();
            this.soundButton7 = new SoundButton();
            this.dateTimePicker2 = new DateTimePicker();
            this.DetailDown = new SoundButton();
            this.DetailUp = new SoundButton();
            this.time1 = new TimeLable();
            this.Title = new Label();
            this.label1 = new Label();
            this.BackHome = new SoundButton();
            this.label2 = new Label();
            this.panel1 = new Panel();
            this.comboBox2 = new ComboBox();
            this.label6 = new Label();
            this.Refresh = new SoundButton();
            this.Print = new SoundButton();
            this.soundButton3 = new SoundButton();
            this.sortByAmount = new SoundButton();
            this.btn_panel = new Panel();
            this.label4 = new Label();
            this.label5 = new Label();
            this.paymentOrderDetails = new GridControl();
            this.gridView3 = new GridView();
            this.gridColumn22 = new GridColumn();
            this.gridColumn23 = new GridColumn();
            this.gridColumn24 = new GridColumn();
            this.gridColumn25 = new GridColumn();
            this.gridColumn26 = new GridColumn();
            this.gridColumn27 = new GridColumn();
            this.gridColumn28 = new GridColumn();
            this.gridColumn29 = new GridColumn();
            this.gridColumn30 = new GridColumn();
            this.gridColumn31 = new GridColumn();
            this.gridColumn32 = new GridColumn();
            this.CheckoutList = new GridControl();
            this.gridView4 = new GridView();
            this.gridColumn33 = new GridColumn();
            this.gridColumn34 = new GridColumn();
            this.gridColumn35 = new GridColumn();
            this.gridColumn36 = new GridColumn();
            this.gridColumn37 = new GridColumn();
            this.gridColumn38 = new GridColumn();
            this.gridColumn39 = new GridColumn();
            this.gridColumn40 = new GridColumn();
            this.gridColumn47 = new GridColumn();
            this.gridColumn41 = new GridColumn();
            this.gridColumn42 = new GridColumn();
            this.gridColumn43 = new GridColumn();
            this.gridColumn44 = new GridColumn();
            this.gridColumn45 = new GridColumn();
            this.gridColumn46 = new GridColumn();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.panel1.SuspendLayout();
            this.btn_panel.SuspendLayout();
            this.paymentOrderDetails.BeginInit();
            this.gridView3.BeginInit();
            this.CheckoutList.BeginInit();
            this.gridView4.BeginInit();
            base.SuspendLayout();
            this.sortByNum.Appearance.BackColor = Color.FromArgb(104, 131, 244);
            this.sortByNum.Appearance.Font = new Font("微软雅黑", 15f, FontStyle.Bold);
            this.sortByNum.Appearance.ForeColor = Color.White;
            this.sortByNum.Appearance.Options.UseBackColor = true;
            this.sortByNum.Appearance.Options.UseFont = true;
            this.sortByNum.Appearance.Options.UseForeColor = true;
            this.sortByNum.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.sortByNum.Location = new Point(1, 360);
            this.sortByNum.Margin = new Padding(0);
            this.sortByNum.Name = "sortByNum";
            this.sortByNum.Size = new Size(100, 60);
            this.sortByNum.TabIndex = 117;
            this.sortByNum.TabStop = false;
            this.sortByNum.ToolTipIconType = DevExpress.Utils.ToolTipIconType.None;
            this.dateTimePicker1.Font = new Font("微软雅黑", 11f);
            this.dateTimePicker1.Location = new Point(71, 12);
            this.dateTimePicker1.Margin = new Padding(0);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(142, 27);
            this.dateTimePicker1.TabIndex = 1;
            this.dateTimePicker1.Value = new DateTime(2017, 6, 5, 0, 0, 0, 0);
            this.soundButton7.Appearance.BackColor = Color.FromArgb(104, 131, 244);
            this.soundButton7.Appearance.Font = new Font("微软雅黑", 15f, FontStyle.Bold);
            this.soundButton7.Appearance.ForeColor = Color.White;
            this.soundButton7.Appearance.Options.UseBackColor = true;
            this.soundButton7.Appearance.Options.UseFont = true;
            this.soundButton7.Appearance.Options.UseForeColor = true;
            this.soundButton7.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.soundButton7.Location = new Point(1, 420);
            this.soundButton7.Margin = new Padding(0);
            this.soundButton7.Name = "soundButton7";
            this.soundButton7.Size = new Size(100, 95);
            this.soundButton7.TabIndex = 116;
            this.soundButton7.TabStop = false;
            this.soundButton7.ToolTipIconType = DevExpress.Utils.ToolTipIconType.None;
            this.dateTimePicker2.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePicker2.Font = new Font("微软雅黑", 11f);
            this.dateTimePicker2.Location = new Point(281, 12);
            this.dateTimePicker2.Margin = new Padding(0);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(135, 27);
            this.dateTimePicker2.TabIndex = 3;
            this.dateTimePicker2.Value = new DateTime(2017, 12, 16, 0, 0, 0, 0);
            this.DetailDown.Appearance.BackColor = Color.FromArgb(104, 131, 244);
            this.DetailDown.Appearance.Font = new Font("微软雅黑", 15f, FontStyle.Bold);
            this.DetailDown.Appearance.ForeColor = Color.White;
            this.DetailDown.Appearance.Options.UseBackColor = true;
            this.DetailDown.Appearance.Options.UseFont = true;
            this.DetailDown.Appearance.Options.UseForeColor = true;
            this.DetailDown.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.DetailDown.Location = new Point(1, 60);
            this.DetailDown.Margin = new Padding(0);
            this.DetailDown.Name = "DetailDown";
            this.DetailDown.Size = new Size(100, 60);
            this.DetailDown.TabIndex = 111;
            this.DetailDown.TabStop = false;
            this.DetailDown.Text = "明细下翻";
            this.DetailDown.ToolTipIconType = DevExpress.Utils.ToolTipIconType.None;
            this.DetailUp.Appearance.BackColor = Color.FromArgb(104, 131, 244);
            this.DetailUp.Appearance.Font = new Font("微软雅黑", 15f, FontStyle.Bold);
            this.DetailUp.Appearance.ForeColor = Color.White;
            this.DetailUp.Appearance.Options.UseBackColor = true;
            this.DetailUp.Appearance.Options.UseFont = true;
            this.DetailUp.Appearance.Options.UseForeColor = true;
            this.DetailUp.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.DetailUp.Location = new Point(1, 0);
            this.DetailUp.Margin = new Padding(0);
            this.DetailUp.Name = "DetailUp";
            this.DetailUp.Size = new Size(100, 60);
            this.DetailUp.TabIndex = 110;
            this.DetailUp.TabStop = false;
            this.DetailUp.Text = "明细上翻";
            this.DetailUp.ToolTipIconType = DevExpress.Utils.ToolTipIconType.None;
            this.time1.BorderStyle = BorderStyle.FixedSingle;
            this.time1.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.time1.Location = new Point(601, 60);
            this.time1.Margin = new Padding(0);
            this.time1.Name = "time1";
            this.time1.Size = new Size(200, 25);
            this.time1.TabIndex = 107;
            this.Title.BackColor = Color.FromArgb(96, 93, 234);
            this.Title.Font = new Font("微软雅黑", 16f, FontStyle.Bold);
            this.Title.ForeColor = SystemColors.ButtonFace;
            this.Title.Location = new Point(1, 0);
            this.Title.Margin = new Padding(0);
            this.Title.Name = "Title";
            this.Title.Size = new Size(600, 35);
            this.Title.TabIndex = 106;
            this.Title.Text = "支 付 方 式 查 询【在线】";
            this.Title.TextAlign = ContentAlignment.MiddleLeft;
            this.label1.Font = new Font("微软雅黑", 10f);
            this.label1.Location = new Point(4, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(70, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "开始日期";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.BackHome.AllowFocus = false;
            this.BackHome.Appearance.BackColor = Color.FromArgb(96, 93, 234);
            this.BackHome.Appearance.Font = new Font("微软雅黑", 18f, FontStyle.Bold);
            this.BackHome.Appearance.ForeColor = Color.White;
            this.BackHome.Appearance.Options.UseBackColor = true;
            this.BackHome.Appearance.Options.UseFont = true;
            this.BackHome.Appearance.Options.UseForeColor = true;
            this.BackHome.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.BackHome.Location = new Point(601, 0);
            this.BackHome.Margin = new Padding(0);
            this.BackHome.Name = "BackHome";
            this.BackHome.Size = new Size(200, 60);
            this.BackHome.TabIndex = 118;
            this.BackHome.TabStop = false;
            this.BackHome.Text = "返回控制台";
            this.BackHome.ToolTipIconType = DevExpress.Utils.ToolTipIconType.None;
            this.BackHome.Click += new EventHandler(this.BackHome_Click);
            this.label2.Font = new Font("微软雅黑", 10f);
            this.label2.Location = new Point(210, 13);
            this.label2.Name = "label2";
            this.label2.Size = new Size(74, 25);
            this.label2.TabIndex = 2;
            this.label2.Text = "结束日期";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            this.panel1.Controls.Add(this.comboBox2);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.dateTimePicker2);
            this.panel1.Controls.Add(this.dateTimePicker1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new Point(1, 35);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(600, 50);
            this.panel1.TabIndex = 108;
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.Location = new Point(503, 13);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(88, 25);
            this.comboBox2.TabIndex = 133;
            this.comboBox2.SelectedValueChanged += new EventHandler(this.comboBox2_SelectedValueChanged);
            this.label6.Font = new Font("微软雅黑", 10f);
            this.label6.Location = new Point(429, 10);
            this.label6.Margin = new Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(84, 28);
            this.label6.TabIndex = 132;
            this.label6.Text = "支付方式：";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            this.label6.Visible = false;
            this.Refresh.Appearance.BackColor = Color.FromArgb(104, 131, 244);
            this.Refresh.Appearance.Font = new Font("微软雅黑", 15f, FontStyle.Bold);
            this.Refresh.Appearance.ForeColor = Color.White;
            this.Refresh.Appearance.Options.UseBackColor = true;
            this.Refresh.Appearance.Options.UseFont = true;
            this.Refresh.Appearance.Options.UseForeColor = true;
            this.Refresh.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.Refresh.Location = new Point(1, 120);
            this.Refresh.Margin = new Padding(0);
            this.Refresh.Name = "Refresh";
            this.Refresh.Size = new Size(100, 60);
            this.Refresh.TabIndex = 120;
            this.Refresh.TabStop = false;
            this.Refresh.Text = "刷  新";
            this.Refresh.ToolTipIconType = DevExpress.Utils.ToolTipIconType.None;
            this.Refresh.Click += new EventHandler(this.Refresh_Click);
            this.Print.Appearance.BackColor = Color.FromArgb(104, 131, 244);
            this.Print.Appearance.Font = new Font("微软雅黑", 15f, FontStyle.Bold);
            this.Print.Appearance.ForeColor = Color.White;
            this.Print.Appearance.Options.UseBackColor = true;
            this.Print.Appearance.Options.UseFont = true;
            this.Print.Appearance.Options.UseForeColor = true;
            this.Print.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.Print.Location = new Point(1, 180);
            this.Print.Margin = new Padding(0);
            this.Print.Name = "Print";
            this.Print.Size = new Size(100, 60);
            this.Print.TabIndex = 121;
            this.Print.TabStop = false;
            this.Print.Text = "打 印";
            this.Print.ToolTipIconType = DevExpress.Utils.ToolTipIconType.None;
            this.soundButton3.Appearance.BackColor = Color.FromArgb(104, 131, 244);
            this.soundButton3.Appearance.Font = new Font("微软雅黑", 15f, FontStyle.Bold);
            this.soundButton3.Appearance.ForeColor = Color.White;
            this.soundButton3.Appearance.Options.UseBackColor = true;
            this.soundButton3.Appearance.Options.UseFont = true;
            this.soundButton3.Appearance.Options.UseForeColor = true;
            this.soundButton3.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.soundButton3.Location = new Point(1, 240);
            this.soundButton3.Margin = new Padding(0);
            this.soundButton3.Name = "soundButton3";
            this.soundButton3.Size = new Size(100, 60);
            this.soundButton3.TabIndex = 122;
            this.soundButton3.TabStop = false;
            this.soundButton3.ToolTipIconType = DevExpress.Utils.ToolTipIconType.None;
            this.sortByAmount.Appearance.BackColor = Color.FromArgb(104, 131, 244);
            this.sortByAmount.Appearance.Font = new Font("微软雅黑", 15f, FontStyle.Bold);
            this.sortByAmount.Appearance.ForeColor = Color.White;
            this.sortByAmount.Appearance.Options.UseBackColor = true;
            this.sortByAmount.Appearance.Options.UseFont = true;
            this.sortByAmount.Appearance.Options.UseForeColor = true;
            this.sortByAmount.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.sortByAmount.Location = new Point(1, 300);
            this.sortByAmount.Margin = new Padding(0);
            this.sortByAmount.Name = "sortByAmount";
            this.sortByAmount.Size = new Size(100, 60);
            this.sortByAmount.TabIndex = 123;
            this.sortByAmount.TabStop = false;
            this.sortByAmount.ToolTipIconType = DevExpress.Utils.ToolTipIconType.None;
            this.btn_panel.BackColor = SystemColors.ButtonHighlight;
            this.btn_panel.Controls.Add(this.DetailUp);
            this.btn_panel.Controls.Add(this.sortByAmount);
            this.btn_panel.Controls.Add(this.DetailDown);
            this.btn_panel.Controls.Add(this.soundButton3);
            this.btn_panel.Controls.Add(this.soundButton7);
            this.btn_panel.Controls.Add(this.Print);
            this.btn_panel.Controls.Add(this.sortByNum);
            this.btn_panel.Controls.Add(this.Refresh);
            this.btn_panel.Location = new Point(701, 85);
            this.btn_panel.Name = "btn_panel";
            this.btn_panel.Size = new Size(100, 515);
            this.btn_panel.TabIndex = 124;
            this.label4.BackColor = SystemColors.ButtonHighlight;
            this.label4.Font = new Font("微软雅黑", 12f);
            this.label4.Location = new Point(72, 316);
            this.label4.Name = "label4";
            this.label4.Size = new Size(629, 25);
            this.label4.TabIndex = 128;
            this.label4.Text = "0.00";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            this.label5.BackColor = SystemColors.ButtonHighlight;
            this.label5.Font = new Font("微软雅黑", 12f);
            this.label5.Location = new Point(-5, 316);
            this.label5.Margin = new Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(90, 25);
            this.label5.TabIndex = 127;
            this.label5.Text = "实收合计：";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            this.paymentOrderDetails.Cursor = Cursors.Default;
            this.paymentOrderDetails.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.paymentOrderDetails.Location = new Point(-2, 347);
            this.paymentOrderDetails.MainView = this.gridView3;
            this.paymentOrderDetails.Margin = new Padding(0);
            this.paymentOrderDetails.Name = "paymentOrderDetails";
            this.paymentOrderDetails.Size = new Size(703, 252);
            this.paymentOrderDetails.TabIndex = 130;
            this.paymentOrderDetails.ViewCollection.AddRange(new BaseView[] { this.gridView3 });
            this.gridView3.Appearance.HeaderPanel.Font = new Font("微软雅黑", 12f);
            this.gridView3.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView3.Columns.AddRange(new GridColumn[] { this.gridColumn22, this.gridColumn23, this.gridColumn24, this.gridColumn25, this.gridColumn26, this.gridColumn27, this.gridColumn28, this.gridColumn29, this.gridColumn30, this.gridColumn31 });
            this.gridView3.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;
            this.gridView3.GridControl = this.paymentOrderDetails;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsBehavior.Editable = false;
            this.gridView3.OptionsBehavior.EditorShowMode = EditorShowMode.Click;
            this.gridView3.OptionsCustomization.AllowColumnMoving = false;
            this.gridView3.OptionsCustomization.AllowColumnResizing = false;
            this.gridView3.OptionsCustomization.AllowSort = false;
            this.gridView3.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            this.gridView3.OptionsView.ShowIndicator = false;
            this.gridView3.RowHeight = 35;
            this.gridView3.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridColumn22.AppearanceCell.Font = new Font("微软雅黑", 10f);
            this.gridColumn22.AppearanceCell.Options.UseFont = true;
            this.gridColumn22.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn22.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn22.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn22.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn22.Caption = "序号";
            this.gridColumn22.FieldName = "serialNumber";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 0;
            this.gridColumn22.Width = 61;
            this.gridColumn23.AppearanceCell.Font = new Font("微软雅黑", 11f);
            this.gridColumn23.AppearanceCell.Options.UseFont = true;
            this.gridColumn23.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn23.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn23.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn23.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn23.Caption = "销售单号";
            this.gridColumn23.FieldName = "orderId";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 1;
            this.gridColumn23.Width = 250;
            this.gridColumn24.AppearanceCell.Font = new Font("微软雅黑", 11f);
            this.gridColumn24.AppearanceCell.Options.UseFont = true;
            this.gridColumn24.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn24.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn24.Caption = "支付方式";
            this.gridColumn24.FieldName = "description";
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.Visible = true;
            this.gridColumn24.VisibleIndex = 2;
            this.gridColumn24.Width = 128;
            this.gridColumn25.AppearanceCell.Font = new Font("微软雅黑", 11f);
            this.gridColumn25.AppearanceCell.Options.UseFont = true;
            this.gridColumn25.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn25.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn25.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn25.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn25.Caption = "支付类型";
            this.gridColumn25.FieldName = "paymentTypeName";
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.Visible = true;
            this.gridColumn25.VisibleIndex = 3;
            this.gridColumn25.Width = 128;
            this.gridColumn26.AppearanceCell.Font = new Font("微软雅黑", 11f);
            this.gridColumn26.AppearanceCell.Options.UseFont = true;
            this.gridColumn26.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn26.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn26.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn26.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn26.Caption = "支付金额";
            this.gridColumn26.FieldName = "totalNum";
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.Visible = true;
            this.gridColumn26.VisibleIndex = 4;
            this.gridColumn26.Width = 134;
            this.gridColumn27.AppearanceCell.Font = new Font("微软雅黑", 11f);
            this.gridColumn27.AppearanceCell.Options.UseFont = true;
            this.gridColumn27.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn27.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn27.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn27.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn27.Caption = "应收金额";
            this.gridColumn27.FieldName = "amount";
            this.gridColumn27.Name = "gridColumn27";
            this.gridColumn27.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum) });
            this.gridColumn27.Width = 130;
            this.gridColumn28.Caption = "份数";
            this.gridColumn28.Name = "gridColumn28";
            this.gridColumn29.Caption = "促销优惠金额";
            this.gridColumn29.Name = "gridColumn29";
            this.gridColumn30.Caption = "实收金额";
            this.gridColumn30.Name = "gridColumn30";
            this.gridColumn31.AppearanceCell.Font = new Font("微软雅黑", 11f);
            this.gridColumn31.AppearanceCell.Options.UseFont = true;
            this.gridColumn31.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn31.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn31.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn31.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn31.Caption = "营业收入";
            this.gridColumn31.FieldName = "payNote";
            this.gridColumn31.Name = "gridColumn31";
            this.gridColumn31.Visible = true;
            this.gridColumn31.VisibleIndex = 5;
            this.gridColumn31.Width = 134;
            this.gridColumn32.Caption = "份数";
            this.gridColumn32.FieldName = "numberOfCopies";
            this.gridColumn32.Name = "gridColumn32";
            this.gridColumn32.Visible = true;
            this.gridColumn32.VisibleIndex = 4;
            this.CheckoutList.Cursor = Cursors.Default;
            this.CheckoutList.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CheckoutList.Location = new Point(1, 86);
            this.CheckoutList.MainView = this.gridView4;
            this.CheckoutList.Margin = new Padding(0);
            this.CheckoutList.Name = "CheckoutList";
            this.CheckoutList.Size = new Size(700, 228);
            this.CheckoutList.TabIndex = 131;
            this.CheckoutList.ViewCollection.AddRange(new BaseView[] { this.gridView4 });
            this.CheckoutList.Click += new EventHandler(this.CheckoutList_Click);
            this.gridView4.Appearance.HeaderPanel.Font = new Font("微软雅黑", 12f);
            this.gridView4.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView4.Columns.AddRange(new GridColumn[] { this.gridColumn33, this.gridColumn34, this.gridColumn35, this.gridColumn36, this.gridColumn37, this.gridColumn38, this.gridColumn39, this.gridColumn40, this.gridColumn47 });
            this.gridView4.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;
            this.gridView4.GridControl = this.CheckoutList;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsBehavior.Editable = false;
            this.gridView4.OptionsBehavior.EditorShowMode = EditorShowMode.Click;
            this.gridView4.OptionsCustomization.AllowColumnMoving = false;
            this.gridView4.OptionsCustomization.AllowColumnResizing = false;
            this.gridView4.OptionsCustomization.AllowSort = false;
            this.gridView4.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            this.gridView4.OptionsView.ShowIndicator = false;
            this.gridView4.RowHeight = 35;
            this.gridView4.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridColumn33.AppearanceCell.Font = new Font("微软雅黑", 10f);
            this.gridColumn33.AppearanceCell.Options.UseFont = true;
            this.gridColumn33.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn33.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn33.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn33.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn33.Caption = "序号";
            this.gridColumn33.FieldName = "serialNumber";
            this.gridColumn33.Name = "gridColumn33";
            this.gridColumn33.Visible = true;
            this.gridColumn33.VisibleIndex = 0;
            this.gridColumn33.Width = 50;
            this.gridColumn34.AppearanceCell.Font = new Font("微软雅黑", 11f);
            this.gridColumn34.AppearanceCell.Options.UseFont = true;
            this.gridColumn34.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn34.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn34.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn34.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn34.Caption = "支付方式";
            this.gridColumn34.FieldName = "paymentMethod";
            this.gridColumn34.Name = "gridColumn34";
            this.gridColumn34.Visible = true;
            this.gridColumn34.VisibleIndex = 1;
            this.gridColumn34.Width = 130;
            this.gridColumn35.AppearanceCell.Font = new Font("微软雅黑", 11f);
            this.gridColumn35.AppearanceCell.Options.UseFont = true;
            this.gridColumn35.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn35.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn35.Caption = "商品名称";
            this.gridColumn35.FieldName = "productName";
            this.gridColumn35.Name = "gridColumn35";
            this.gridColumn35.Width = 130;
            this.gridColumn36.AppearanceCell.Font = new Font("微软雅黑", 11f);
            this.gridColumn36.AppearanceCell.Options.UseFont = true;
            this.gridColumn36.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn36.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn36.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn36.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn36.Caption = "单位";
            this.gridColumn36.FieldName = "unit";
            this.gridColumn36.Name = "gridColumn36";
            this.gridColumn36.Width = 130;
            this.gridColumn37.AppearanceCell.Font = new Font("微软雅黑", 11f);
            this.gridColumn37.AppearanceCell.Options.UseFont = true;
            this.gridColumn37.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn37.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn37.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn37.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn37.Caption = "数量";
            this.gridColumn37.FieldName = "quality";
            this.gridColumn37.Name = "gridColumn37";
            this.gridColumn37.Width = 130;
            this.gridColumn38.AppearanceCell.Font = new Font("微软雅黑", 11f);
            this.gridColumn38.AppearanceCell.Options.UseFont = true;
            this.gridColumn38.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn38.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn38.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn38.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn38.Caption = "付款金额";
            this.gridColumn38.FieldName = "totalMoney";
            this.gridColumn38.Name = "gridColumn38";
            this.gridColumn38.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum) });
            this.gridColumn38.Visible = true;
            this.gridColumn38.VisibleIndex = 3;
            this.gridColumn38.Width = 130;
            this.gridColumn39.Caption = "笔数";
            this.gridColumn39.FieldName = "numberOfCopies";
            this.gridColumn39.Name = "gridColumn39";
            this.gridColumn39.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum) });
            this.gridColumn39.Visible = true;
            this.gridColumn39.VisibleIndex = 2;
            this.gridColumn40.Caption = "促销优惠金额";
            this.gridColumn40.Name = "gridColumn40";
            this.gridColumn47.AppearanceCell.Font = new Font("微软雅黑", 11f);
            this.gridColumn47.AppearanceCell.Options.UseFont = true;
            this.gridColumn47.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn47.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn47.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn47.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn47.Caption = "营业收入";
            this.gridColumn47.FieldName = "payNote";
            this.gridColumn47.Name = "gridColumn47";
            this.gridColumn47.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum) });
            this.gridColumn47.Visible = true;
            this.gridColumn47.VisibleIndex = 4;
            this.gridColumn47.Width = 130;
            this.gridColumn41.AppearanceCell.Font = new Font("微软雅黑", 10f);
            this.gridColumn41.AppearanceCell.Options.UseFont = true;
            this.gridColumn41.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn41.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn41.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gridColumn41.AppearanceHeader.Font = new Font("微软雅黑", 12f);
            this.gridColumn41.AppearanceHeader.Options.UseFont = true;
            this.gridColumn41.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn41.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn41.Caption = "序号";
            this.gridColumn41.FieldName = "serialNumber";
            this.gridColumn41.Name = "gridColumn41";
            this.gridColumn41.Visible = true;
            this.gridColumn41.VisibleIndex = 0;
            this.gridColumn42.AppearanceCell.Font = new Font("微软雅黑", 10f);
            this.gridColumn42.AppearanceCell.Options.UseFont = true;
            this.gridColumn42.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn42.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn42.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gridColumn42.AppearanceHeader.Font = new Font("微软雅黑", 12f);
            this.gridColumn42.AppearanceHeader.Options.UseFont = true;
            this.gridColumn42.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn42.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn42.Caption = "付款方式";
            this.gridColumn42.FieldName = "paymentMethod";
            this.gridColumn42.Name = "gridColumn42";
            this.gridColumn42.OptionsColumn.ReadOnly = true;
            this.gridColumn42.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Count) });
            this.gridColumn42.Visible = true;
            this.gridColumn42.VisibleIndex = 1;
            this.gridColumn42.Width = 175;
            this.gridColumn43.AppearanceCell.Font = new Font("微软雅黑", 10f);
            this.gridColumn43.AppearanceCell.Options.UseFont = true;
            this.gridColumn43.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn43.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn43.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gridColumn43.AppearanceHeader.Font = new Font("微软雅黑", 12f);
            this.gridColumn43.AppearanceHeader.Options.UseFont = true;
            this.gridColumn43.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn43.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn43.Caption = "付款方式";
            this.gridColumn43.FieldName = "paymentMethod";
            this.gridColumn43.Name = "gridColumn43";
            this.gridColumn43.OptionsColumn.ReadOnly = true;
            this.gridColumn43.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Count) });
            this.gridColumn43.Visible = true;
            this.gridColumn43.VisibleIndex = 1;
            this.gridColumn43.Width = 175;
            this.gridColumn44.AppearanceCell.Font = new Font("微软雅黑", 10f);
            this.gridColumn44.AppearanceCell.Options.UseFont = true;
            this.gridColumn44.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn44.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn44.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gridColumn44.AppearanceHeader.Font = new Font("微软雅黑", 12f);
            this.gridColumn44.AppearanceHeader.Options.UseFont = true;
            this.gridColumn44.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn44.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn44.Caption = "付款方式";
            this.gridColumn44.FieldName = "paymentMethod";
            this.gridColumn44.Name = "gridColumn44";
            this.gridColumn44.OptionsColumn.ReadOnly = true;
            this.gridColumn44.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Count) });
            this.gridColumn44.Visible = true;
            this.gridColumn44.VisibleIndex = 1;
            this.gridColumn44.Width = 175;
            this.gridColumn45.AppearanceCell.Font = new Font("微软雅黑", 10f);
            this.gridColumn45.AppearanceCell.Options.UseFont = true;
            this.gridColumn45.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn45.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn45.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gridColumn45.AppearanceHeader.Font = new Font("微软雅黑", 12f);
            this.gridColumn45.AppearanceHeader.Options.UseFont = true;
            this.gridColumn45.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn45.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn45.Caption = "付款方式";
            this.gridColumn45.FieldName = "paymentMethod";
            this.gridColumn45.Name = "gridColumn45";
            this.gridColumn45.OptionsColumn.ReadOnly = true;
            this.gridColumn45.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Count) });
            this.gridColumn45.Visible = true;
            this.gridColumn45.VisibleIndex = 1;
            this.gridColumn45.Width = 175;
            this.gridColumn46.AppearanceCell.Font = new Font("微软雅黑", 10f);
            this.gridColumn46.AppearanceCell.Options.UseFont = true;
            this.gridColumn46.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn46.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn46.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.gridColumn46.AppearanceHeader.Font = new Font("微软雅黑", 12f);
            this.gridColumn46.AppearanceHeader.Options.UseFont = true;
            this.gridColumn46.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn46.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn46.Caption = "付款金额";
            this.gridColumn46.FieldName = "totalMoney";
            this.gridColumn46.Name = "gridColumn46";
            this.gridColumn46.OptionsColumn.ReadOnly = true;
            this.gridColumn46.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem(SummaryItemType.Sum) });
            this.gridColumn46.Visible = true;
            this.gridColumn46.VisibleIndex = 3;
            this.gridColumn46.Width = 173;
            this.label7.BackColor = SystemColors.ButtonHighlight;
            this.label7.Font = new Font("微软雅黑", 12f);
            this.label7.Location = new Point(327, 316);
            this.label7.Name = "label7";
            this.label7.Size = new Size(199, 25);
            this.label7.TabIndex = 132;
            this.label7.Text = "0.00";
            this.label7.TextAlign = ContentAlignment.MiddleRight;
            this.label8.BackColor = SystemColors.ButtonHighlight;
            this.label8.Font = new Font("微软雅黑", 12f);
            this.label8.Location = new Point(526, 316);
            this.label8.Name = "label8";
            this.label8.Size = new Size(173, 25);
            this.label8.TabIndex = 133;
            this.label8.Text = "0.00";
            this.label8.TextAlign = ContentAlignment.MiddleRight;
            this.label9.BackColor = SystemColors.ButtonHighlight;
            this.label9.Font = new Font("微软雅黑", 12f);
            this.label9.Location = new Point(72, 316);
            this.label9.Name = "label9";
            this.label9.Size = new Size(256, 25);
            this.label9.TabIndex = 134;
            this.label9.Text = "0.00";
            this.label9.TextAlign = ContentAlignment.MiddleRight;
            base.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(800, 600);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.time1);
            base.Controls.Add(this.BackHome);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.btn_panel);
            base.Controls.Add(this.Title);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.CheckoutList);
            base.Controls.Add(this.paymentOrderDetails);
            this.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "OnLineOtherQueriesWin";
            base.StartPosition = FormStartPosition.Manual;
            this.Text = "OnLineOtherQueriesWincs";
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.OnLineOtherQueriesWin_Load);
            base.Resize += new EventHandler(this.OnLineOtherQueriesWin_Resize);
            this.panel1.ResumeLayout(false);
            this.btn_panel.ResumeLayout(false);
            this.paymentOrderDetails.EndInit();
            this.gridView3.EndInit();
            this.CheckoutList.EndInit();
            this.gridView4.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Runs once when the form first shows. It sets the date limits, attaches the print handler
        /// and loads the first summary for today.
        /// </summary>
        private void OnLineOtherQueriesWin_Load(object sender, EventArgs e)
        {
            try
            {
                // The earliest selectable date is two months before the moment of loading; a form
                // opened on 15 May allows dates back to 15 March.
                this.dateTimePicker1.MinDate = DateTime.Now.AddMonths(-2);
                this.dateTimePicker2.MinDate = DateTime.Now.AddMonths(-2);
                this.dateTimePicker1.Value = this.today;
                this.dateTimePicker2.Value = this.today;
                this.paymentOrderDetails.Visible = true;
                this.Print.Text = "打 印";
                this.Print.Click += new EventHandler(this.paymentPrint_Click);
                this.CheckoutList.Visible = true;
                this.label4.Visible = false;
                this.label7.Visible = true;
                this.label8.Visible = true;
                this.label5.Visible = true;
                this.label9.Visible = true;
                this.label6.Visible = true;
                this.comboBox2.Visible = true;
                // Binding the empty list first gives the grid its columns' data type before
                // getCheckoutMoney fills the list.
                this.CheckoutList.DataSource = this.checkoutItems;
                this.getCheckoutMoney();
                label7.Text = this.gridColumn38.SummaryText;
                label8.Text = this.gridColumn47.SummaryText;
                label9.Text = this.gridColumn39.SummaryText;
            }
            catch (Exception ex)
            {
                this.logger.Error("OnLineOtherQueriesWin OnLineOtherQueriesWin_Load:" + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
            }
        }

        /// <summary>
        /// Each control is scaled from its recorded geometry. Going from 800x600 to 1024x768 gives
        /// factors 1.28 and 1.28, so a 100x60 button becomes 128x77, because 76.8 rounds to 77.
        /// </summary>
        private void OnLineOtherQueriesWin_Resize(object sender, EventArgs e)
        {
            float newx = this.Width / this.x;
            float newy = this.Height / this.y;
            this.setControls(newx, newy, this);
        }

        /// <summary>
        /// Prints the rows the upper grid currently shows, so with a filter only the matching rows
        /// are printed and totalled. It needs the store name from the local database, and it picks
        /// the print route from isPrintParameter.
        /// </summary>
        private void paymentPrint_Click(object sender, EventArgs e)
        {
            try
            {
                var tempData = (List<CheckoutItem>)this.CheckoutList.DataSource;
                if (tempData != null && tempData.Count > 0)
                {
                    List<ProductStore> cs = new List<ProductStore>();
                    // A result flag of "F" or an empty store list stops printing with a warning.
                    ReturnBaseModel result = DbBLL.getProductStore(storeId, ref cs);
                    if (result.flag == "F" || cs.Count == 0)
                    {
                        NewMessageDialog.showDialog("提示信息", NewMessageDialog.MessageDialogStyle.Warning, "门店名称获取失败！");
                        return;
                    }
                    string storeName = cs[0].storeName;
                    // The printed range shows dates only, while the queries used full day bounds.
                    String start = dateTimePicker1.Value.ToString("yyyy-MM-dd");
                    String end = dateTimePicker2.Value.ToString("yyyy-MM-dd");
                    decimal totalAmount = 0;
                    decimal totalIncome = 0;
                    foreach (CheckoutItem item in tempData)
                    {
                        // Both totals are summed from the bound rows. For example, rows with
                        // totalMoney 30.00 and 20.50 give totalAmount 50.50, and payNote is summed
                        // the same way after conversion to decimal, an empty one as 0.
                        totalAmount += Convert.ToDecimal(item.totalMoney);
                        totalIncome += String.IsNullOrEmpty(item.payNote) ? 0 : Convert.ToDecimal(item.payNote);
                    }
                    // An empty paper type counts as "1". Only types "1", "2" and "3" print
                    // anything; any other value falls through without output.
                    var printType = String.IsNullOrEmpty(isPrintParameter.printPaperType) ? "1" : isPrintParameter.printPaperType;
                    var tempPrintName = String.IsNullOrEmpty(isPrintParameter.scPrintName) ? "不打印" : isPrintParameter.scPrintName;
                    var tempPrintId = String.IsNullOrEmpty(isPrintParameter.scPrintId) ? "不打印" : isPrintParameter.scPrintId;
                    if (printType.Equals("2"))
                    {
                        // Type "2" prints directly when the printer name contains "58mm Series
                        // Printer". Any other printer name instead gets a template string that is
                        // passed to PosPrintTemplate.dll.
                        if (tempPrintName.Contains("58mm Series Printer"))
                        {
                            PrintTicket.OnLinePaymentPrint(storeName, partyId, tempData, totalAmount.ToString(), totalIncome.ToString(), start, end);
                        }
                        else
                        {
                            var str = PrintTicket.OnLinePaymentPrintTemp(storeName, partyId, tempData, totalAmount.ToString(), totalIncome.ToString(), start, end);
                            // An empty template string means nothing is sent to the template
                            // library.
                            if (!string.IsNullOrEmpty(str))
                            {
                                object val;
                                DllInvoke.Invoke("PosPrintTemplate.dll", "PosPrintTemplate.Run", "PaymentPrint", new object[] { str }, out val);
                            }
                        }
                    }
                    else if (printType.Equals("1"))
                    {
                        PrintTicket.OnLinePaymentPrint(storeName, partyId, tempData, totalAmount.ToString(), totalIncome.ToString(), start, end);
                    }
                    else if (printType.Equals("3"))
                    {
                        PrintTicket.OnLinePaymentPrint(storeName, partyId, tempData, totalAmount.ToString(), totalIncome.ToString(), start, end);
                    }
                }
                else
                {
                    NewMessageDialog.showDialog("提示消息", "请确保打印内容不为空！");
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("OnLineOtherQueriesWin paymentPrint_Click:" + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
            }
        }

        private void Refresh_Click(object sender, EventArgs e)
        {
            try
            {
                // A start date later than the end date shows a warning and skips the query.
                if (this.dateTimePicker1.Value > this.dateTimePicker2.Value)
                {
                    NewMessageDialog.showDialog("提示信息", NewMessageDialog.MessageDialogStyle.Warning, "日期选择错误！");
                }
                else
                {
                    // The summary reloads only while the upper grid is visible; Load makes it
                    // visible.
                    if (CheckoutList.Visible)
                        this.getCheckoutMoney();
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("OnLineOtherQueriesWin Refresh_Click:" + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container when one exists, then the base form's resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        //获取支付方式总金额
        public void queryPaymentSummaryData(JObject jo)
        {
            // Each element of "data" becomes a CheckoutItem. A missing key gives "" or 0, and a
            // key present with empty text leaves the property at its default. Rows are appended to
            // checkoutItems, which the caller has cleared. A missing "data" key raises an
            // exception that is logged and shown as a tip.
            try
            {
                List<JObject> orderCheckout = JsonConvert.DeserializeObject<List<JObject>>(jo["data"].ToString());
                if (orderCheckout != null && orderCheckout.Count > 0)
                {
                    foreach (JObject obj in orderCheckout)
                    {
                        CheckoutItem item = new CheckoutItem();
                        if (obj["serialNumber"] == null)
                        {
                            item.serialNumber = "";
                        }
                        else if (!String.IsNullOrEmpty(obj["serialNumber"].ToString()))
                        {
                            item.serialNumber = obj["serialNumber"].ToString();
                        }
                        if (obj["payNote"] == null)
                        {
                            item.payNote = "";
                        }
                        else if (!String.IsNullOrEmpty(obj["payNote"].ToString()))
                        {
                            item.payNote = obj["payNote"].ToString();
                        }
                        if (obj["totalMoney"] == null)
                        {
                            item.totalMoney = 0;
                        }
                        else if (!String.IsNullOrEmpty(obj["totalMoney"].ToString()))
                        {
                            // The token text is parsed with Convert.ToDecimal under the current
                            // culture; "12.50" becomes 12.50.
                            item.totalMoney = Convert.ToDecimal(obj["totalMoney"].ToString());
                        }
                        if (obj["paymentMethod"] == null)
                        {
                            item.paymentMethod = "";
                        }
                        else if (!String.IsNullOrEmpty(obj["paymentMethod"].ToString()))
                        {
                            item.paymentMethod = obj["paymentMethod"].ToString();
                        }
                        if (obj["numberOfCopies"] == null)
                        {
                            item.numberOfCopies = "";
                        }
                        else if (!String.IsNullOrEmpty(obj["numberOfCopies"].ToString()))
                        {
                            item.numberOfCopies = obj["numberOfCopies"].ToString();
                        }
                        if (obj["paymentMethodTypeId"] == null)
                        {
                            item.paymentMethodTypeId = "";
                        }
                        else if (!String.IsNullOrEmpty(obj["paymentMethodTypeId"].ToString()))
                        {
                            item.paymentMethodTypeId = obj["paymentMethodTypeId"].ToString();
                        }
                        this.checkoutItems.Add(item);
                    }
                    // Rebinding and refreshing recompute the footer sums before they are copied to
                    // the labels.
                    this.CheckoutList.DataSource = this.checkoutItems;
                    this.gridView4.RefreshData();
                    label7.Text = this.gridColumn38.SummaryText;
                    label8.Text = this.gridColumn47.SummaryText;
                    label9.Text = this.gridColumn39.SummaryText;
                }
                else
                {
                    // An empty or null array unbinds the grid, so an earlier result is not left on
                    // screen.
                    this.CheckoutList.DataSource = null;
                    this.gridView4.RefreshData();
                    label7.Text = this.gridColumn38.SummaryText;
                    label8.Text = this.gridColumn47.SummaryText;
                    label9.Text = this.gridColumn39.SummaryText;
                    return;
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("在线queryOrderData:" + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
                TipsDialog.show("提示信息", "失败原因：初始化要货清单失败，请稍后再试！");
                TipsDialog.second = 3;
                TipsDialog.dialog.timer1.Enabled = true;
            }
        }

        //解析多种支付方式的详情数据
        public void queryPaymentData(JObject jo)
        {
            try
            {
                // Each element becomes a payItem appended to payItems, which the caller has
                // cleared. Only the detail grid is refreshed; the summary labels are left
                // unchanged.
                List<JObject> orderCheckout = JsonConvert.DeserializeObject<List<JObject>>(jo["data"].ToString());
                if (orderCheckout != null && orderCheckout.Count > 0)
                {
                    foreach (JObject obj in orderCheckout)
                    {
                        payItem item = new payItem();
                        if (obj["serialNumber"] == null)
                        {
                            item.serialNumber = "";
                        }
                        else if (!String.IsNullOrEmpty(obj["serialNumber"].ToString()))
                        {
                            item.serialNumber = obj["serialNumber"].ToString();
                        }
                        if (obj["description"] == null)
                        {
                            item.description = "";
                        }
                        else if (!String.IsNullOrEmpty(obj["description"].ToString()))
                        {
                            item.description = obj["description"].ToString();
                        }
                        if (obj["orderId"] == null)
                        {
                            item.orderId = "";
                        }
                        else if (!String.IsNullOrEmpty(obj["orderId"].ToString()))
                        {
                            item.orderId = obj["orderId"].ToString();
                        }
                        if (obj["totalNum"] == null)
                        {
                            item.totalNum = "";
                        }
                        else if (!String.IsNullOrEmpty(obj["totalNum"].ToString()))
                        {
                            item.totalNum = obj["totalNum"].ToString();
                        }
                        // actualPayment is stored in payNote, which is the field the detail grid's
                        // income column binds to.
                        if (obj["actualPayment"] == null)
                        {
                            item.payNote = "";
                        }
                        else if (!String.IsNullOrEmpty(obj["actualPayment"].ToString()))
                        {
                            item.payNote = obj["actualPayment"].ToString();
                        }
                        if (obj["paymentTypeName"] == null)
                        {
                            item.paymentTypeName = "";
                        }
                        else if (!String.IsNullOrEmpty(obj["paymentTypeName"].ToString()))
                        {
                            item.paymentTypeName = obj["paymentTypeName"].ToString();
                        }
                        this.payItems.Add(item);
                    }
                    this.paymentOrderDetails.DataSource = this.payItems;
                    this.gridView3.RefreshData();
                }
                else
                {
                    this.paymentOrderDetails.DataSource = null;
                    this.gridView3.RefreshData();
                    return;
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("在线queryOrderData:" + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
                TipsDialog.show("提示信息", "失败原因：初始化要货清单失败，请稍后再试！");
                TipsDialog.second = 3;
                TipsDialog.dialog.timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Writes "width;height;left;top;fontSize" into the Tag of every nested control,
        /// overwriting any earlier Tag. The Title label, 600x35 at (1,0) with a 16pt font, gets
        /// "600;35;1;0;16".
        /// </summary>
        private void setTag(Control cons)

        {
            foreach (Control con in cons.Controls)

            {

                con.Tag = con.Width + ";" + con.Height + ";" + con.Left + ";" + con.Top + ";" + con.Font.Size;

                if (con.Controls.Count > 0)

                    setTag(con);

            }

        }



        /// <summary>
        /// Every size is computed from the stored originals, so repeated resizes do not pile up
        /// rounding errors. Because the foreach sits inside the try, one failing control ends the
        /// walk for all controls after it.
        /// </summary>
        private void setControls(float newx, float newy, Control cons)

        {

            try

            {

                //遍历窗体中的控件，重新设置控件的值

                foreach (Control con in cons.Controls)

                {

                    //获取控件的Tag属性值，并分割后存储字符串数组

                    if (con.Tag != null)

                    {

                        // The fields are read in the order setTag wrote them. Controls without a
                        // Tag are skipped, along with their children.
                        string[] mytag = con.Tag.ToString().Split(new char[] { ';' });

                        //根据窗体缩放的比例确定控件的值，宽度，高度，左边距和顶边距

                        con.Width = Convert.ToInt32(Convert.ToSingle(mytag[0]) * newx);

                        con.Height = Convert.ToInt32(Convert.ToSingle(mytag[1]) * newy);

                        con.Left = Convert.ToInt32(Convert.ToSingle(mytag[2]) * newx);

                        con.Top = Convert.ToInt32(Convert.ToSingle(mytag[3]) * newy);

                        // The font scales by the vertical factor alone. A 16pt font at newy 1.28
                        // becomes 20.48pt, while a width-only stretch leaves it unchanged.
                        Single currentSize = Convert.ToSingle(mytag[4]) * newy;

                        con.Font = new Font(con.Font.Name, currentSize, con.Font.Style, con.Font.Unit);

                        if (con.Controls.Count > 0)

                        {

                            setControls(newx, newy, con);

                        }

                    }

                }

            }

            catch (Exception ex)

            {
                // The failure is only logged, and controls not yet visited keep their previous
                // geometry.
                this.logger.Error("setControls:" + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
            }

        }
    }
}

/*
 * One window serves two screens, chosen by the type string. "ProductSalesQuery" builds a single
 * product grid; any other value builds the payment screen, with a summary grid, a method filter, a
 * sums label and a details grid. In payment mode, LoadData fills the filter with the store's
 * methods and fills checkoutItems with every per-method summary row. Filter then shows the chosen
 * subset and its sums. Clicking a summary row runs LoadPayments for that method. The column fields
 * and the filter controls are only wired up in payment mode.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using PosCommons.Model.CheckoutModel;
using PosCommons.Moudule;

namespace QueryFlow
{
    /// <summary>
    /// The local queries of the query menu. "QueryByPaymentMethod" (支付方式查询【本地】): per
    /// payment method the count of payments, the paid sum and the income sum for the range, a
    /// method filter, and the payments of the clicked method. "ProductSalesQuery"
    /// (商品销售查询【本地】): per product the unit, quantity and amount sold in the range.
    /// </summary>
    public class OtherQueriesWin : QueryWin
    {
        /// <summary>
        /// Shared by the summary and detail queries so that both count the same payments: the
        /// store's orders dated in the range. It ends inside the WHERE clause so that callers can
        /// append AND conditions or GROUP BY.
        /// </summary>
        private const string PaymentFilter = " FROM ORDER_PAYMENT OP JOIN SALES_ORDER SO ON SO.ORDER_ID = OP.ORDER_ID"
            + " JOIN PAYMENT_METHOD_TYPE PMT ON PMT.PAYMENT_METHOD_TYPE_ID = OP.PAYMENT_METHOD_TYPE_ID"
            + " WHERE SO.PRODUCT_STORE_ID = @STORE_ID AND SO.ORDER_DATE BETWEEN @START AND @END";
        public string type;
        /// <summary>
        /// Holds every summary row from the last LoadData, so Filter can narrow the grid without
        /// querying again.
        /// </summary>
        public List<CheckoutItem> checkoutItems = new List<CheckoutItem>();
        public GridControl CheckoutList;
        public GridControl paymentOrderDetails;
        public ComboBox comboBox2 = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Bounds = new Rectangle(85, 350, 200, 30) };
        public Label lblSummary = new Label { Bounds = new Rectangle(300, 350, 490, 30), TextAlign = ContentAlignment.MiddleRight };
        /// <summary>
        /// Set only in payment mode; Filter reads their SummaryText to build the sums label.
        /// </summary>
        private GridColumn numberOfCopies, totalMoney, payNote;

        public OtherQueriesWin(BaseMainForm frm, string type)
            : base(frm, type == "ProductSalesQuery" ? "商 品 销 售 查 询【本地】" : "支 付 方 式 查 询【本地】")
        {
            this.type = type;
            if (type == "ProductSalesQuery")
            {
                CheckoutList = Grid(new Rectangle(10, 100, 780, 490),
                    Column("serialNumber", "序号", 60), Column("productName", "商品名称", 300), Column("unit", "单位", 120),
                    Column("quality", "数量", 130, SummaryItemType.Sum), Column("totalMoney", "金额", 140, SummaryItemType.Sum));
            }
            else
            {
                CheckoutList = Grid(new Rectangle(10, 100, 780, 240), Column("serialNumber", "序号", 60), Column("paymentMethod", "支付方式", 250),
                    numberOfCopies = Column("numberOfCopies", "笔数", 130, SummaryItemType.Sum),
                    totalMoney = Column("totalMoney", "付款金额", 160, SummaryItemType.Sum),
                    payNote = Column("payNote", "营业收入", 160, SummaryItemType.Sum));
                CheckoutList.Click += delegate { Query(LoadPayments); };
                paymentOrderDetails = Grid(new Rectangle(10, 390, 780, 200),
                    Column("serialNumber", "序号", 60), Column("orderId", "销售单号", 220), Column("description", "支付方式", 130),
                    Column("paymentTypeName", "支付类型", 120), Column("totalNum", "支付金额", 120), Column("payNote", "营业收入", 120));
                Label label6 = new Label { Text = "支付方式：", Bounds = new Rectangle(10, 350, 75, 30), TextAlign = ContentAlignment.MiddleCenter };
                Controls.AddRange(new Control[] { label6, comboBox2, lblSummary });
                // Also fires while LoadData rebinds the list. A null or "allOrder" value at that
                // point simply shows every summary row.
                comboBox2.SelectedValueChanged += delegate { Query(Filter); };
            }
            setTag(this);
        }

        protected override void LoadData()
        {
            if (type == "ProductSalesQuery")
            {
                // Rows are grouped per product, so 2 sold in one order and 3 in another give one
                // row with quantity 5. The name and unit are grouped too because they are selected
                // without aggregation. ROW_NUMBER numbers the grouped rows by product ID.
                string sql = "SELECT ROW_NUMBER() OVER (ORDER BY I.PRODUCT_ID) AS SERIAL_NUMBER, P.PRODUCT_NAME, P.PRODUCT_UNIT AS UNIT,"
                    + " SUM(I.QUANTITY) AS QUALITY, SUM(I.AMOUNT) AS TOTAL_MONEY FROM SALES_ORDER_ITEM I JOIN SALES_ORDER SO ON SO.ORDER_ID = I.ORDER_ID"
                    + " LEFT JOIN PRODUCT P ON P.PRODUCT_ID = I.PRODUCT_ID WHERE SO.PRODUCT_STORE_ID = @STORE_ID AND SO.ORDER_DATE BETWEEN @START AND @END"
                    + " GROUP BY I.PRODUCT_ID, P.PRODUCT_NAME, P.PRODUCT_UNIT ORDER BY I.PRODUCT_ID";
                CheckoutList.DataSource = dataBase.GetDataSql<SalesItem>(sql, Range());
                return;
            }
            // The filter lists 全部订单 first, then the store's payment methods.
            List<PaymentTerm> terms = dataBase.GetDataSql<PaymentTerm>("SELECT PMT.PAYMENT_METHOD_TYPE_ID, PMT.DESCRIPTION FROM PAYMENT_METHOD_TYPE PMT"
                + " JOIN PRODUCT_STORE_PAYMENT_SETTING PSPS ON PSPS.PAYMENT_METHOD_TYPE_ID = PMT.PAYMENT_METHOD_TYPE_ID"
                + " WHERE PSPS.PRODUCT_STORE_ID = @STORE_ID ORDER BY PMT.PAYMENT_METHOD_TYPE_ID", Range());
            // "allOrder" is a marker that Filter treats as no filter. Inserting it at index 0
            // makes it the first entry of the list.
            terms.Insert(0, new PaymentTerm { paymentMethodTypeId = "allOrder", description = "全部订单" });
            // COUNT(*) counts payment rows, so one order paid twice by cash adds 2 to the cash
            // count. A method with no payments in the range has no row, so picking it in the
            // filter shows an empty grid.
            checkoutItems = dataBase.GetDataSql<CheckoutItem>("SELECT ROW_NUMBER() OVER (ORDER BY PMT.PAYMENT_METHOD_TYPE_ID) AS SERIAL_NUMBER,"
                + " PMT.DESCRIPTION AS PAYMENT_METHOD, PMT.PAYMENT_METHOD_TYPE_ID, COUNT(*) AS NUMBER_OF_COPIES, SUM(OP.AMOUNT) AS TOTAL_MONEY,"
                + " SUM(OP.ACTUAL_PAYMENT) AS PAY_NOTE" + PaymentFilter + " GROUP BY PMT.PAYMENT_METHOD_TYPE_ID, PMT.DESCRIPTION", Range());
            // The old binding is dropped, and the members are set before the new list is bound, so
            // SelectedValue yields paymentMethodTypeId strings from the first selection.
            comboBox2.DataSource = null;
            comboBox2.DisplayMember = "description";
            comboBox2.ValueMember = "paymentMethodTypeId";
            comboBox2.DataSource = terms;
            // Called directly so the grid and label refresh even when rebinding leaves the
            // selected value unchanged.
            Filter();
        }

        /// <summary>Shows the summary rows of the chosen method, or all of them, and their sums.</summary>
        private void Filter()
        {
            string typeId = comboBox2.SelectedValue as string;
            CheckoutList.DataSource = typeId == null || typeId == "allOrder" ? checkoutItems : checkoutItems.FindAll(item => item.paymentMethodTypeId == typeId);
            // Must follow the DataSource assignment, because SummaryText sums the rows currently
            // bound.
            lblSummary.Text = "笔数：" + numberOfCopies.SummaryText + "  付款合计：" + totalMoney.SummaryText + "  营业收入：" + payNote.SummaryText;
            // Cleared because the previously clicked summary row may no longer be shown.
            paymentOrderDetails.DataSource = new List<payItem>();
        }

        /// <summary>The payments of the clicked method.</summary>
        private void LoadPayments()
        {
            // Both checkoutItems and a FindAll result are List<CheckoutItem>, so the lookup works
            // filtered or not.
            CheckoutItem item = FocusedRow<CheckoutItem>(CheckoutList);
            if (item == null) return;
            // The @TYPE_ID condition is appended after PaymentFilter's WHERE, and Range adds its
            // parameter after @STORE_ID, @START and @END.
            paymentOrderDetails.DataSource = dataBase.GetDataSql<payItem>("SELECT ROW_NUMBER() OVER (ORDER BY SO.ORDER_DATE, OP.ORDER_ID) AS SERIAL_NUMBER,"
                + " OP.ORDER_ID, PMT.DESCRIPTION, OP.PAYMENT_TYPE_NAME, OP.AMOUNT AS TOTAL_NUM, OP.ACTUAL_PAYMENT AS PAY_NOTE" + PaymentFilter
                + " AND OP.PAYMENT_METHOD_TYPE_ID = @TYPE_ID ORDER BY SO.ORDER_DATE, OP.ORDER_ID", Range(new SqlParameter("@TYPE_ID", item.paymentMethodTypeId)));
        }
    }
}

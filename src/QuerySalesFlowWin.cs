/*
 * Provides the sales journal layout with two grids: orders, and the items of the clicked order.
 * LoadData fills the order grid from the virtual getOrders and empties the item grid. A click on
 * an order passes its ORDER_ID to the virtual getItems. The public constructor gives the local
 * title. The protected one lets a derived screen set its own title and replace both reads while
 * keeping the layout and the click handling.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using DevExpress.Data;
using DevExpress.XtraGrid;
using PosCommons.Model.CheckoutModel;
using PosCommons.Moudule;
using QueryFlow.Model;

namespace QueryFlow
{
    /// <summary>
    /// 销售流水查询【本地】: the store's sales orders in the range from the local database, and the
    /// items of the clicked order.
    /// </summary>
    public class QuerySalesFlowWin : QueryWin
    {
        public GridControl OrderList;
        public GridControl ItemList;

        public QuerySalesFlowWin(BaseMainForm frm) : this(frm, "销 售 流 水 查 询【本地】") { }

        protected QuerySalesFlowWin(BaseMainForm frm, string title) : base(frm, title)
        {
            OrderList = Grid(new Rectangle(10, 100, 780, 240),
                Column("ORDER_ID", "销售单号", 250), Column("ORDER_DATE", "销售时间", 180),
                Column("GRAND_TOTAL", "订单金额", 150, SummaryItemType.Sum), Column("STATUS", "状态", 150));
            // Run through Query, so a failed item read shows a tip instead of throwing out of the
            // click.
            OrderList.Click += delegate { Query(LoadItems); };
            ItemList = Grid(new Rectangle(10, 350, 780, 240),
                Column("serialNumber", "序号", 60), Column("productName", "商品名称", 300), Column("unit", "单位", 120),
                Column("quality", "数量", 130), Column("totalMoney", "金额", 140));
            // Must stay last, because OnResize rescales only controls tagged here, including any a
            // derived class adds before this call returns.
            setTag(this);
        }

        protected override void LoadData()
        {
            OrderList.DataSource = getOrders();
            // Emptied so that items of an order from the previous range are not left on screen.
            ItemList.DataSource = new List<SalesItem>();
        }

        private void LoadItems()
        {
            SalesOrderModel order = FocusedRow<SalesOrderModel>(OrderList);
            if (order != null)
                ItemList.DataSource = getItems(order.ORDER_ID);
        }

        /// <summary>The store's sales orders in the picked range.</summary>
        protected virtual List<SalesOrderModel> getOrders()
        {
            // EndDate is 23:59:59 of the end day, so picking the 1st to the 1st covers 00:00:00 to
            // 23:59:59 of that day.
            string sql = "SELECT ORDER_ID, ORDER_DATE, GRAND_TOTAL, STATUS FROM SALES_ORDER"
                + " WHERE PRODUCT_STORE_ID = @STORE_ID AND ORDER_DATE BETWEEN @START AND @END ORDER BY ORDER_DATE, ORDER_ID";
            return dataBase.GetDataSql<SalesOrderModel>(sql, Range());
        }

        /// <summary>The items of one order.</summary>
        protected virtual List<SalesItem> getItems(string orderId)
        {
            // Items are numbered by product ID within the order. The LEFT JOIN keeps items whose
            // product row is missing, with a null name and unit.
            string sql = "SELECT ROW_NUMBER() OVER (ORDER BY I.PRODUCT_ID) AS SERIAL_NUMBER, P.PRODUCT_NAME, P.PRODUCT_UNIT AS UNIT,"
                + " I.QUANTITY AS QUALITY, I.AMOUNT AS TOTAL_MONEY FROM SALES_ORDER_ITEM I LEFT JOIN PRODUCT P ON P.PRODUCT_ID = I.PRODUCT_ID"
                + " WHERE I.ORDER_ID = @ORDER_ID ORDER BY I.PRODUCT_ID";
            return dataBase.GetDataSql<SalesItem>(sql, new SqlParameter[] { new SqlParameter("@ORDER_ID", orderId) });
        }
    }
}

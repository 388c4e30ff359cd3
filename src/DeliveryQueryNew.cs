/*
 * Lists the store's incoming PS delivery documents for the picked dates in the upper grid, and the
 * lines of the clicked document in the lower grid. QueryWin runs LoadData through Query on load
 * and on 刷新. LoadData fills HeaderList and empties ItemList. A click on HeaderList runs LoadItems,
 * which takes the focused header and loads its lines by DOC_ID.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using DevExpress.XtraGrid;
using QueryFlow.Model;

namespace QueryFlow
{
    /// <summary>
    /// 配送单查询: the delivery documents (movement type PS) sent to this store in the range, and
    /// the lines of the clicked one. Program.Main runs it, so closing it ends the program.
    /// </summary>
    public class DeliveryQueryNew : QueryWin
    {
        public GridControl HeaderList;
        public GridControl ItemList;

        /// <summary>
        /// With no main form, 返回 only closes this window, because BackHome_Click skips a null
        /// FormBase.
        /// </summary>
        public DeliveryQueryNew() : base(null, "配 送 单 查 询")
        {
            HeaderList = Grid(new Rectangle(10, 100, 780, 240),
                Column("DOC_ID", "单号", 140), Column("S_FROM", "发货门店", 130), Column("S_TO", "收货门店", 130),
                Column("DOC_DATE", "单据日期", 100), Column("POSTING_DATE", "过账日期", 100), Column("DOC_STATUS", "状态", 50),
                Column("PRODUCT_COUNT", "品项数", 60), Column("AMOUNT", "金额", 70));
            HeaderList.Click += delegate { Query(LoadItems); };
            ItemList = Grid(new Rectangle(10, 350, 780, 240),
                Column("LINE_NO", "行号", 50), Column("PRODUCT_ID", "商品编号", 110), Column("PRODUCT_NAME", "商品名称", 190),
                Column("PRODUCT_UNIT", "单位", 60), Column("QUANTITY", "数量", 80), Column("PRICE", "单价", 80), Column("MEMO", "备注", 200));
            // Must come after every control is added, because OnResize rescales only controls
            // whose Tag was set here.
            setTag(this);
        }

        protected override void LoadData()
        {
            // A document with no lines gets PRODUCT_COUNT 0 and a null AMOUNT. Lines of 2 × 3.50
            // and 1 × 4.00 give AMOUNT 11.00. The LEFT JOINs keep documents whose store row is
            // missing.
            string sql = "SELECT D.DOC_ID, D.DOC_DATE, D.POSTING_DATE, D.DOC_STATUS, D.MEMO, D.MOVEMENT_TYPE_ID,"
                + " D.PRODUCT_STORE_ID_FROM, D.PRODUCT_STORE_ID_TO, F.STORE_NAME AS STORE_NAME_FROM, T.STORE_NAME AS STORE_NAME_TO,"
                + " (SELECT COUNT(*) FROM STOCK_DOC_ITEM I WHERE I.DOC_ID = D.DOC_ID) AS PRODUCT_COUNT,"
                + " (SELECT SUM(I.QUANTITY * I.PRICE) FROM STOCK_DOC_ITEM I WHERE I.DOC_ID = D.DOC_ID) AS AMOUNT"
                + " FROM STOCK_DOC D LEFT JOIN PRODUCT_STORE F ON F.PRODUCT_STORE_ID = D.PRODUCT_STORE_ID_FROM"
                + " LEFT JOIN PRODUCT_STORE T ON T.PRODUCT_STORE_ID = D.PRODUCT_STORE_ID_TO"
                + " WHERE D.MOVEMENT_TYPE_ID = 'PS' AND D.PRODUCT_STORE_ID_TO = @STORE_ID AND D.DOC_DATE BETWEEN @START AND @END ORDER BY D.DOC_DATE, D.DOC_ID";
            HeaderList.DataSource = dataBase.GetDataSql<HeaderModel>(sql, Range());
            // Emptied so that lines of a document from the previous range do not stay on screen.
            ItemList.DataSource = new List<ItemModel>();
        }

        /// <summary>The lines of the clicked document.</summary>
        private void LoadItems()
        {
            HeaderModel header = FocusedRow<HeaderModel>(HeaderList);
            // With no bound header list or no focused row, the lower grid keeps whatever it showed
            // before.
            if (header == null) return;
            string sql = "SELECT I.DOC_ID, I.LINE_NO, I.BASE_LINE_NO, I.BASE_ENTRY, I.PRODUCT_ID, P.PRODUCT_NAME, P.PRODUCT_UNIT, I.QUANTITY, I.PRICE, I.MEMO"
                + " FROM STOCK_DOC_ITEM I LEFT JOIN PRODUCT P ON P.PRODUCT_ID = I.PRODUCT_ID WHERE I.DOC_ID = @DOC_ID ORDER BY I.LINE_NO";
            ItemList.DataSource = dataBase.GetDataSql<ItemModel>(sql, new SqlParameter[] { new SqlParameter("@DOC_ID", header.DOC_ID) });
        }
    }
}

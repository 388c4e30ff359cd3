/*
 * Builds one grid row per product, with one quantity column per movement type. Both the grid
 * columns and the summed SQL columns are generated from movementTypes, so the two stay in step.
 * QueryWin runs LoadData on load and on 刷新.
 */
using System.Drawing;
using System.Linq;
using DevExpress.XtraGrid;
using PosCommons.Moudule;
using QueryFlow.Model;

namespace QueryFlow
{
    /// <summary>
    /// 商品出入库报表: one row per product of the store's stock documents in the range, each
    /// *_QUANTITY column the summed quantity of the movement type named by its prefix.
    /// </summary>
    public class ProductOutInRpt : QueryWin
    {
        /// <summary>
        /// Each entry becomes a grid column and a SUM(CASE) column named &lt;type&gt;_QUANTITY. The
        /// entries are spliced into the SQL text as literals.
        /// </summary>
        private static readonly string[] movementTypes = { "XS", "XSTH", "BPD", "PS", "PSCPS", "HTPSTH", "PSCBS", "MDCZBS", "SALE", "RECEIVE", "RETURN", "DR", "INVENTORY", "TCXS" };
        public GridControl ReportList;
        private BaseForm formParent;

        public ProductOutInRpt(BaseMainForm bmf, BaseForm bf) : base(bmf, "商 品 出 入 库 报 表")
        {
            formParent = bf;
            ReportList = Grid(new Rectangle(10, 100, 780, 490), new[] { Column("PRODUCT_ID", "商品编号", 90), Column("PRODUCT_NAME", "商品名称", 150), Column("UOM", "单位", 50) }
                .Concat(movementTypes.Select(t => Column(t + "_QUANTITY", t, 70))).ToArray());
            setTag(this);
        }

        protected override void LoadData()
        {
            // A CASE without ELSE gives NULL, so a product with no line of a type shows an empty
            // cell rather than 0. XS lines of 2 and 3 give XS_QUANTITY 5. Documents are picked by
            // POSTING_DATE, whether the store is the sender or the receiver.
            string sql = "SELECT @STORE_ID AS STORE_ID, I.PRODUCT_ID, P.PRODUCT_NAME, P.PRODUCT_UNIT AS UOM"
                + string.Concat(movementTypes.Select(t => ", SUM(CASE WHEN D.MOVEMENT_TYPE_ID = '" + t + "' THEN I.QUANTITY END) AS " + t + "_QUANTITY"))
                + " FROM STOCK_DOC D JOIN STOCK_DOC_ITEM I ON I.DOC_ID = D.DOC_ID LEFT JOIN PRODUCT P ON P.PRODUCT_ID = I.PRODUCT_ID"
                + " WHERE (D.PRODUCT_STORE_ID_FROM = @STORE_ID OR D.PRODUCT_STORE_ID_TO = @STORE_ID) AND D.POSTING_DATE BETWEEN @START AND @END"
                + " GROUP BY I.PRODUCT_ID, P.PRODUCT_NAME, P.PRODUCT_UNIT ORDER BY I.PRODUCT_ID";
            ReportList.DataSource = dataBase.GetDataSql<ProductOutInModel>(sql, Range());
        }
    }
}

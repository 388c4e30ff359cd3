/*
 * Checks the local query screens against Reset's rows: the delivery query at program start, the
 * sales journal, the payment-method and product-sales queries, and the stock report. Results are
 * read back from grid DataSource lists as joined strings. These screens read the database
 * directly, so renaming SALES_ORDER makes their query fail. Two tests start screens through the
 * program's own entry points, the assembly EntryPoint and DllInvoke. ClickRow is shared with
 * OnlineTests.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using PosCommons.Model.CheckoutModel;
using PosCommons.Moudule;
using PosCommons.Moudule.DLL;
using PosCommons.UI;
using QueryFlow.Model;
using Xunit;
using static QueryFlow.Tests.TestEnv;

namespace QueryFlow.Tests
{
    /// <summary>The local query screens on the rows TestEnv.Reset inserts.</summary>
    public class ScreenTests
    {
        public ScreenTests() { Reset(); }

        /// <summary>
        /// The screens load their detail grid from the focused row when the grid is clicked, so the
        /// row is focused first and the Click raised afterwards.
        /// </summary>
        internal static void ClickRow(GridControl grid, int row)
        {
            ((GridView)grid.MainView).FocusedRowHandle = row;
            Click(grid);
        }

        [Fact]
        public void ProgramStartsOnTheDeliveryQueryAndEndsWhenItCloses()
        {
            List<string> headers = null, items = null;
            // EntryPoint.Invoke runs the program's message loop and blocks. This timer ticks
            // inside that loop until the delivery screen appears. BackHome then ends the program,
            // which lets Invoke return.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += delegate
            {
                DeliveryQueryNew form = Application.OpenForms.OfType<DeliveryQueryNew>().FirstOrDefault();
                if (form == null) return;
                // Stopped first so that later ticks, while the inspection pumps messages, do not
                // run it again.
                timer.Stop();
                headers = ((List<HeaderModel>)form.HeaderList.DataSource).ConvertAll(h => h.DOC_ID + " " + h.S_FROM + " " + h.S_TO + " " + h.PRODUCT_COUNT + " " + h.AMOUNT);
                ClickRow(form.HeaderList, 0);
                items = ((List<ItemModel>)form.ItemList.DataSource).ConvertAll(i => i.PRODUCT_NAME + " " + i.PRODUCT_UNIT + " " + i.QUANTITY + " " + i.PRICE);
                Click(form.BackHome);
            };
            timer.Start();
            typeof(Run).Assembly.EntryPoint.Invoke(null, null);
            timer.Dispose();
            // Only PS001 appears: PS002 is five days old, PS003 goes to S02, and XS001 and XSTH001
            // are not PS documents. Its amount is 10×2.5 + 4×3 = 37.
            Assert.Equal(new[] { "PS001 W01-总仓 S01-一号店 2 37.00000" }, headers);
            Assert.Equal(new[] { "苹果 KG 10.000 2.50", "香蕉 个 4.000 3.00" }, items);
        }

        [Fact]
        public void SalesJournalListsTheStoreOrdersAndTheClickedOrderItems()
        {
            BaseMainForm main = new BaseMainForm { Visible = false };
            QuerySalesFlowWin form = new QuerySalesFlowWin(main);
            form.Show();
            Assert.Equal(new[] { "O1 30.00", "O2 20.50", "O3 5.00" }, ((List<SalesOrderModel>)form.OrderList.DataSource).ConvertAll(o => o.ORDER_ID + " " + o.GRAND_TOTAL));
            ClickRow(form.OrderList, 0);
            // O1's two items, numbered from 1, with local two- and three-decimal formatting.
            Assert.Equal(new[] { "1 苹果 KG 2.000 20.00", "2 香蕉 个 1.000 10.00" }, ((List<SalesItem>)form.ItemList.DataSource).ConvertAll(i => i.serialNumber + " " + i.productName + " " + i.unit + " " + i.quality + " " + i.totalMoney));
            Click(form.BackHome);
            Assert.True(main.Visible);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void RefreshWithTheStartAfterTheEndWarnsAndQueriesNothing()
        {
            QuerySalesFlowWin form = new QuerySalesFlowWin(new BaseMainForm());
            form.Show();
            // O6 is added after the load. The first count of 3 shows the refused refresh queried
            // nothing, and the second count of 4 shows the valid refresh picked it up.
            Exec("INSERT INTO SALES_ORDER VALUES ('O6','S01',CURRENT_DATE + TIME '13:00',1,'C')");
            form.dateTimePicker2.Value = form.dateTimePicker1.Value.AddDays(-1);
            string message = null;
            WhileModal<NewMessageDialog>(() => Click(form.Refresh), dialog => message = dialog.message.Text);
            Assert.Equal("日期选择错误！", message);
            Assert.Equal(3, ((List<SalesOrderModel>)form.OrderList.DataSource).Count);
            form.dateTimePicker2.Value = form.dateTimePicker1.Value;
            Click(form.Refresh);
            Assert.Equal(4, ((List<SalesOrderModel>)form.OrderList.DataSource).Count);
            form.Close();
        }

        [Fact]
        public void AFailingQueryShowsATipThatClosesItself()
        {
            Exec("ALTER TABLE SALES_ORDER RENAME TO SALES_ORDER_GONE");
            try
            {
                QuerySalesFlowWin form = new QuerySalesFlowWin(new BaseMainForm());
                form.Show();
                // TipsDialog.dialog is static and is shown without blocking, so it can be read
                // right after Show. It closes itself within the 5 s that Until allows.
                Assert.Equal("查询失败，请稍后再试！", TipsDialog.dialog.message.Text);
                Assert.Null(form.OrderList.DataSource);
                Assert.True(Until(() => TipsDialog.dialog.IsDisposed, 5000));
                form.Close();
            }
            finally
            {
                // Renamed back even if an assertion fails, so later tests find the table.
                Exec("ALTER TABLE SALES_ORDER_GONE RENAME TO SALES_ORDER");
            }
        }

        [Fact]
        public void PaymentMethodQuerySumsEachMethodFiltersAndListsTheClickedMethodPayments()
        {
            OtherQueriesWin form = new OtherQueriesWin(new BaseMainForm(), "QueryByPaymentMethod");
            form.Show();
            // CASH counts O1 and O3, 30+5 = 35.00; WX counts O2, with 20.50 paid and 20.00 income.
            // O4 and O5 are left out.
            Assert.Equal(new[] { "1 现金 2 35.00 35.00", "2 微信 1 20.50 20.00" }, ((List<CheckoutItem>)form.CheckoutList.DataSource).ConvertAll(c => c.serialNumber + " " + c.paymentMethod + " " + c.numberOfCopies + " " + c.totalMoney + " " + c.payNote));
            Assert.Equal("笔数：3.00  付款合计：55.50  营业收入：55.00", form.lblSummary.Text);
            // An all-orders entry comes first, then the store's two methods.
            Assert.Equal(new[] { "全部订单", "现金", "微信" }, ((List<PaymentTerm>)form.comboBox2.DataSource).ConvertAll(t => t.description));

            // SelectedValue takes the method id; "allOrder" further down brings back every method.
            form.comboBox2.SelectedValue = "WX";
            Assert.Equal(new[] { "微信" }, ((List<CheckoutItem>)form.CheckoutList.DataSource).ConvertAll(c => c.paymentMethod));
            Assert.Equal("笔数：1.00  付款合计：20.50  营业收入：20.00", form.lblSummary.Text);

            form.comboBox2.SelectedValue = "allOrder";
            ClickRow(form.CheckoutList, 0);
            // Row 0 is CASH, whose payments today are O1 and O3, numbered from 1.
            Assert.Equal(new[] { "1 O1 现金 现金支付 30.00 30.00", "2 O3 现金 现金支付 5.00 5.00" }, ((List<payItem>)form.paymentOrderDetails.DataSource).ConvertAll(p => p.serialNumber + " " + p.orderId + " " + p.description + " " + p.paymentTypeName + " " + p.totalNum + " " + p.payNote));
            form.Close();
        }

        [Fact]
        public void ProductSalesQuerySumsEachProduct()
        {
            OtherQueriesWin form = new OtherQueriesWin(new BaseMainForm(), "ProductSalesQuery");
            form.Show();
            // P1 sums O1 and O2, 2+1 = 3.000 for 20+20.5 = 40.50; P2 sums O1 and O3, 1+0.5 = 1.500
            // for 10+5 = 15.00.
            Assert.Equal(new[] { "1 苹果 KG 3.000 40.50", "2 香蕉 个 1.500 15.00" }, ((List<SalesItem>)form.CheckoutList.DataSource).ConvertAll(i => i.serialNumber + " " + i.productName + " " + i.unit + " " + i.quality + " " + i.totalMoney));
            form.Close();
        }

        [Fact]
        public void StockReportSumsEachMovementTypePerProduct()
        {
            BaseMainForm main = new BaseMainForm();
            object shown;
            // DllInvoke loads the method by file, type and method name. It returns true when the
            // call ran, with the method's own return value in shown. The main form stays hidden
            // while the report is open.
            Assert.True(DllInvoke.Invoke("QueryFlow.exe", "QueryFlow.Run", "ProductOutInRptShow", new object[] { main }, out shown));
            Assert.Equal(true, shown);
            Assert.False(main.Visible);
            ProductOutInRpt form = Application.OpenForms.OfType<ProductOutInRpt>().Single();
            // P1 has XS 3, XSTH 1 and PS 10, from PS001 only, since PS002 is old and PS003 goes to
            // S02. P2 has only PS 4, so its empty XS and XSTH columns leave extra spaces.
            Assert.Equal(new[] { "S01 P1 苹果 KG 3.000 1.000 10.000", "S01 P2 香蕉 个   4.000" },
                ((List<ProductOutInModel>)form.ReportList.DataSource).ConvertAll(r => r.STORE_ID + " " + r.PRODUCT_ID + " " + r.PRODUCT_NAME + " " + r.UOM + " " + r.XS_QUANTITY + " " + r.XSTH_QUANTITY + " " + r.PS_QUANTITY));
            Click(form.BackHome);
            Assert.True(main.Visible);
        }
    }
}

/*
 * Opens the online sales journal and payment-method query screens against the PosServer that
 * TestEnv starts. The server answers from the same tables Reset fills, so deleting ORDER_PAYMENT
 * rows here changes what the screens get. The tests check the lists, filtering, summary labels,
 * date-range warnings and both print paths. Printing writes to TestEnv.Printer, the PrinterFile in
 * pos.ini. isPrintParameter is static, so a test that changes paper type or printer name restores
 * the pos.ini values in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using PosCommons.Model.CheckoutModel;
using PosCommons.Model.Temp;
using PosCommons.Moudule;
using PosCommons.UI;
using QueryFlow.Model;
using Xunit;
using static QueryFlow.Tests.TestEnv;

namespace QueryFlow.Tests
{
    /// <summary>The online screens, reading the PosServer that TestEnv starts, and printing.</summary>
    public class OnlineTests
    {
        public OnlineTests()
        {
            Reset();
            // Deletes the file each time so a print test reads only its own output and the
            // empty-grid test can check that no file was created. File.Delete does not throw when
            // the file is absent.
            File.Delete(Printer);
        }

        private static OnLineOtherQueriesWin OpenPaymentQuery()
        {
            // Shown modelessly, so the load runs during construction and Show; a warning raised
            // while loading has to be caught with WhileModal, as in the no-payment-methods test.
            OnLineOtherQueriesWin form = new OnLineOtherQueriesWin(new BaseMainForm());
            form.Show();
            return form;
        }

        private static string Sums(OnLineOtherQueriesWin form)
        {
            // From the expected values, the three labels are the payment total, the income total
            // and the count. With Reset's rows that gives 30+20.5+5 = 55.50, 30+20+5 = 55.00 and
            // 3.00. When all three are blank, the result is two spaces.
            return Field<Label>(form, "label7").Text + " " + Field<Label>(form, "label8").Text + " " + Field<Label>(form, "label9").Text;
        }

        [Fact]
        public void OnlineSalesJournalListsTheServerOrdersAndTheClickedOrderItems()
        {
            OnLineQuerySalesFlowWin form = new OnLineQuerySalesFlowWin(new BaseMainForm());
            form.Show();
            Assert.Equal("销 售 流 水 查 询【在线】", form.Title.Text);
            // The online list gives amounts unformatted (30, not the local 30.00). It leaves out
            // O4, dated five days back, and O5, which belongs to S02.
            Assert.Equal(new[] { "O1 30", "O2 20.5", "O3 5" }, ((List<SalesOrderModel>)form.OrderList.DataSource).ConvertAll(o => o.ORDER_ID + " " + o.GRAND_TOTAL));
            // Row 1 is O2, whose single item is P1, quantity 1, for 20.5.
            ScreenTests.ClickRow(form.OrderList, 1);
            Assert.Equal(new[] { "1 苹果 KG 1 20.5" }, ((List<SalesItem>)form.ItemList.DataSource).ConvertAll(i => i.serialNumber + " " + i.productName + " " + i.unit + " " + i.quality + " " + i.totalMoney));
            form.Close();
        }

        [Fact]
        public void OnlinePaymentQueryLoadsFiltersAndShowsTheClickedMethodPayments()
        {
            OnLineOtherQueriesWin form = OpenPaymentQuery();
            // CASH adds O1 and O3, two orders for 30+5 = 35; WX has only O2, for 20.5.
            Assert.Equal(new[] { "1 现金 2 35", "2 微信 1 20.5" }, form.checkoutItems.ConvertAll(c => c.serialNumber + " " + c.paymentMethod + " " + c.numberOfCopies + " " + c.totalMoney));
            Assert.Equal("55.50 55.00 3.00", Sums(form));

            // Index 2 leaves only the WX method, and the sums shrink to its single payment: 20.50
            // paid, 20.00 income.
            Field<ComboBox>(form, "comboBox2").SelectedIndex = 2;
            Assert.Equal(new[] { "微信" }, ((List<CheckoutItem>)form.CheckoutList.DataSource).ConvertAll(c => c.paymentMethod));
            Assert.Equal("20.50 20.00 1.00", Sums(form));

            ScreenTests.ClickRow(form.CheckoutList, 0);
            // The last value is the income of 20 against the 20.5 paid.
            Assert.Equal(new[] { "1 O2 微信 扫码支付 20.5 20" }, form.payItems.ConvertAll(p => p.serialNumber + " " + p.orderId + " " + p.description + " " + p.paymentTypeName + " " + p.totalNum + " " + p.payNote));

            // A method whose payments are gone since the load empties the details, not the summary.
            Exec("DELETE FROM ORDER_PAYMENT WHERE PAYMENT_METHOD_TYPE_ID = 'WX'");
            ScreenTests.ClickRow(form.CheckoutList, 0);
            // The details grid is left with a null DataSource, not an empty list.
            Assert.Null(form.paymentOrderDetails.DataSource);
            Assert.Single((List<CheckoutItem>)form.CheckoutList.DataSource);
            form.Close();
        }

        [Fact]
        public void OnlinePaymentRefreshWarnsOfTheStartAfterTheEndAndClearsTheSumsOfAnEmptyRange()
        {
            OnLineOtherQueriesWin form = OpenPaymentQuery();
            // If the refused refresh had queried, this extra payment would change the sums. The
            // unchanged 55.50 shows that nothing was queried.
            Exec("INSERT INTO ORDER_PAYMENT VALUES ('O1','CASH','现金支付',100,100)");
            Field<DateTimePicker>(form, "dateTimePicker2").Value = DateTime.Today.AddDays(-1);
            string message = null;
            // The warning dialog is modal, so the click runs inside WhileModal.
            WhileModal<NewMessageDialog>(() => Click(Field<SoundButton>(form, "Refresh")), dialog => message = dialog.message.Text);
            Assert.Equal("日期选择错误！", message);
            Assert.Equal("55.50 55.00 3.00", Sums(form));

            Exec("DELETE FROM ORDER_PAYMENT");
            Field<DateTimePicker>(form, "dateTimePicker2").Value = DateTime.Today;
            Click(Field<SoundButton>(form, "Refresh"));
            // With no payments, the refresh clears the grid and blanks all three sum labels.
            Assert.Null(form.CheckoutList.DataSource);
            Assert.Equal("  ", Sums(form));
            form.Close();
        }

        [Fact]
        public void OnlinePaymentQueryWarnsWhenTheStoreHasNoPaymentMethods()
        {
            Exec("DELETE FROM PRODUCT_STORE_PAYMENT_SETTING");
            string message = null;
            OnLineOtherQueriesWin form = null;
            // The form is assigned inside the open action, so it is available once the warning has
            // been closed.
            WhileModal<NewMessageDialog>(() => form = OpenPaymentQuery(), dialog => message = dialog.message.Text);
            Assert.Equal("获取支付款项失败！", message);
            // The list is empty, not null, after the failed load.
            Assert.Empty(form.checkoutItems);
            form.Close();
        }

        [Fact]
        public void PrintingPaperTypeOneWritesTheSummaryReceipt()
        {
            // Paper type 1 is also the pos.ini default, so nothing needs restoring.
            isPrintParameter.printPaperType = "1";
            OnLineOtherQueriesWin form = OpenPaymentQuery();
            Click(Field<SoundButton>(form, "Print"));
            string receipt = File.ReadAllText(Printer);
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            // The store name comes from S01's PRODUCT_STORE row and the cashier from PARTY_ID P01,
            // set in TestEnv. There is one line per method with count, total and income, and the
            // totals print without trailing zeros.
            foreach (string line in new[] { "一号店", "收银员：P01", "日期：" + today + " 至 " + today, "现金  2  35.00  35", "微信  1  20.50  20", "付款合计：55.5", "营业收入合计：55" })
                Assert.Contains(line, receipt);
            form.Close();
        }

        [Fact]
        public void PrintingPaperTypeTwoOnAnotherPrinterGoesThroughTheTemplatePlugIn()
        {
            isPrintParameter.printPaperType = "2";
            // Type 2 with a printer other than the pos.ini one takes the template path. The test
            // detects it by the PosPrintTemplate assembly having been loaded into the domain.
            isPrintParameter.scPrintName = "POS-80 Printer";
            try
            {
                OnLineOtherQueriesWin form = OpenPaymentQuery();
                Click(Field<SoundButton>(form, "Print"));
                Assert.Contains("付款合计：55.5", File.ReadAllText(Printer));
                Assert.Contains(AppDomain.CurrentDomain.GetAssemblies(), a => a.GetName().Name == "PosPrintTemplate");
                form.Close();
            }
            finally
            {
                isPrintParameter.printPaperType = "1";
                isPrintParameter.scPrintName = "58mm Series Printer";
            }
        }

        [Fact]
        public void PrintingAnEmptyGridWarnsAndPrintsNothing()
        {
            Exec("DELETE FROM ORDER_PAYMENT");
            OnLineOtherQueriesWin form = OpenPaymentQuery();
            string message = null;
            WhileModal<NewMessageDialog>(() => Click(Field<SoundButton>(form, "Print")), dialog => message = dialog.message.Text);
            Assert.Equal("请确保打印内容不为空！", message);
            // The constructor deleted the file, so its absence shows that nothing was printed.
            Assert.False(File.Exists(Printer));
            form.Close();
        }
    }
}

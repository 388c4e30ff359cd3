/*
 * Drives the query menu as a modal dialog and records button visibility and captions after each
 * click as strings, so one Equal checks the whole sequence. It covers a settling store (S01) and a
 * non-settling one (S02), and checks DbDAL.ConvertProductData's store rows, its default fallback
 * and its failure report. UserLoginModel.PRODUCT_STORE_ID is static and shared with every other
 * test, so a test that changes it sets it back to S01.
 */
using System.Collections.Generic;
using PosCommons.Model;
using PosCommons.Model.UserModel;
using PosCommons.Moudule;
using PosCommons.UI;
using QueryFlow.DAL;
using Xunit;
using static QueryFlow.Tests.TestEnv;

namespace QueryFlow.Tests
{
    public class MenuTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from the same Reset
        /// rows.
        /// </summary>
        public MenuTests() { Reset(); }

        /// <summary>
        /// Reads the button through Field, which reaches private designer fields by reflection.
        /// </summary>
        private static bool Shown(QueryMenuWin menu, string button) { return Field<SoundButton>(menu, button).Visible; }

        [Fact]
        public void QueryMenuShowsSettlementButtonsWhereTheStoreSettles()
        {
            // Reset inserts S01 with 'Y' and S02 with 'N'. The two menu tests expect the
            // settlement buttons only for the first.
            UserLoginModel.PRODUCT_STORE_ID = "S01";
            List<string> seen = new List<string>();
            // showQueryMenu blocks while the menu is modal. The inspect callback runs from
            // WhileModal's timer inside that loop, so seen is complete only after this call
            // returns.
            WhileModal<QueryMenuWin>(() => new Run().showQueryMenu(new BaseMainForm()), menu =>
            {
                seen.Add(Shown(menu, "QueryByPaymentMethod") + " " + Shown(menu, "ProductSalesQuery") + " " + Field<SoundButton>(menu, "SaleJournal").Text);
                // soundButton2 switches the menu to online: IsSelect becomes 1, ProductSalesQuery
                // hides and the captions change to the online ones.
                Click(Field<SoundButton>(menu, "soundButton2"));
                seen.Add(menu.IsSelect + " " + Shown(menu, "QueryByPaymentMethod") + " " + Shown(menu, "ProductSalesQuery") + " "
                    + Field<SoundButton>(menu, "SaleJournal").Text + " " + Field<SoundButton>(menu, "QueryByPaymentMethod").Text);
                // soundButton1 switches back: IsSelect returns to 0 and ProductSalesQuery shows
                // its local caption again.
                Click(Field<SoundButton>(menu, "soundButton1"));
                seen.Add(menu.IsSelect + " " + Shown(menu, "ProductSalesQuery") + " " + Field<SoundButton>(menu, "ProductSalesQuery").Text);
                Click(Field<SoundButton>(menu, "BackHome"));
                // WhileModal closes the form after inspect in any case, so a menu that ignores
                // BackHome shows up as "open" in the comparison rather than as a hang.
                seen.Add(Until(() => !menu.Visible, 2000) ? "closed" : "open");
            });
            Assert.Equal(new[] { "True True 本地销售流水查询", "1 True False 在线销售流水查询 在线支付方式查询", "0 True 本地商品销售查询", "closed" }, seen);
        }

        [Fact]
        public void QueryMenuHidesSettlementButtonsWhereTheStoreDoesNotSettle()
        {
            UserLoginModel.PRODUCT_STORE_ID = "S02";
            List<string> seen = new List<string>();
            WhileModal<QueryMenuWin>(() => new Run().showQueryMenu(new BaseMainForm()), menu =>
            {
                // For S02 both settlement buttons stay hidden before and after switching online,
                // while SaleJournal stays visible.
                seen.Add(Shown(menu, "QueryByPaymentMethod") + " " + Shown(menu, "ProductSalesQuery") + " " + Shown(menu, "SaleJournal"));
                Click(Field<SoundButton>(menu, "soundButton2"));
                seen.Add(Shown(menu, "QueryByPaymentMethod") + " " + Shown(menu, "ProductSalesQuery") + " " + Shown(menu, "SaleJournal"));
            });
            // Set back only after WhileModal returns, because the menu reads the store id while it
            // is up.
            UserLoginModel.PRODUCT_STORE_ID = "S01";
            Assert.Equal(new[] { "False False True", "False False True" }, seen);
        }

        [Fact]
        public void ConvertProductDataReadsTheStoreRowsElseDefaultsAndReportsFailure()
        {
            // S01 gets rows of types B, A and C, and only DEFAULT has FIFTY_CENT_COIN. The first
            // assertion expects A before B, with the C row left out.
            Exec(@"INSERT INTO DLL_CONSTANT VALUES ('S01','B','KG_CONVERT','公斤','12.50'), ('S01','A','ONE_YUAN_COIN','一元','6.10'),
                ('S01','C','OTHER','其他','1'), ('DEFAULT','A','FIFTY_CENT_COIN','五角','3.80')");
            // Passed in as null and filled by the call through ref.
            List<DllConstantModel> list = null;
            ReturnBaseModel result = new DbDAL().ConvertProductData("S01", ref list);
            Assert.Equal("S", result.flag);
            Assert.Equal(new[] { "ONE_YUAN_COIN 一元 6.10", "KG_CONVERT 公斤 12.50" }, list.ConvertAll(m => m.CONSTANT_NAME + " " + m.CONSTANT_TEXT + " " + m.CONSTANT_VALUE));

            // S02 has no rows, so the DEFAULT row comes back instead, still with flag "S".
            result = new DbDAL().ConvertProductData("S02", ref list);
            Assert.Equal("S", result.flag);
            Assert.Equal(new[] { "FIFTY_CENT_COIN" }, list.ConvertAll(m => m.CONSTANT_NAME));

            // Renaming the table makes the query fail. finally renames it back even if the call
            // throws, so Reset's TRUNCATE in later tests still finds it.
            Exec("ALTER TABLE DLL_CONSTANT RENAME TO DLL_CONSTANT_GONE");
            try
            {
                result = new DbDAL().ConvertProductData("S01", ref list);
            }
            finally
            {
                Exec("ALTER TABLE DLL_CONSTANT_GONE RENAME TO DLL_CONSTANT");
            }
            Assert.Equal("F", result.flag);
            // PostgreSQL folds unquoted identifiers to lower case, so the error message names the
            // table in lower case.
            Assert.Contains("dll_constant", result.msg);
        }
    }
}

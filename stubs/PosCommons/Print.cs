// Stand-in for PosCommons' receipt printing: formats the payment summary receipt and hands it to
// the printer stand-in, which appends it to the text file named by pos.ini ([Print] PrinterFile).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using PosCommons.Model.CheckoutModel;

namespace PosCommons.Print
{
    public class PrintTicket
    {
        /// <summary>Prints the payment summary receipt.</summary>
        public static void OnLinePaymentPrint(string storeName, string partyId, List<CheckoutItem> items, string totalAmount, string totalIncome, string start, string end)
        {
            Print(OnLinePaymentPrintTemp(storeName, partyId, items, totalAmount, totalIncome, start, end));
        }

        /// <summary>The payment summary receipt as text, for the template print plug-in.</summary>
        public static string OnLinePaymentPrintTemp(string storeName, string partyId, List<CheckoutItem> items, string totalAmount, string totalIncome, string start, string end)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(storeName);
            sb.AppendLine("支付方式汇总");
            sb.AppendLine("收银员：" + partyId);
            sb.AppendLine("日期：" + start + " 至 " + end);
            sb.AppendLine("--------------------------------");
            sb.AppendLine("支付方式  笔数  付款金额  营业收入");
            foreach (CheckoutItem item in items)
                sb.AppendLine(item.paymentMethod + "  " + item.numberOfCopies + "  " + item.totalMoney.ToString("0.00") + "  " + item.payNote);
            sb.AppendLine("--------------------------------");
            sb.AppendLine("付款合计：" + totalAmount);
            sb.AppendLine("营业收入合计：" + totalIncome);
            sb.AppendLine("打印时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            return sb.ToString();
        }

        /// <summary>The printer stand-in: appends text to the printer file.</summary>
        public static void Print(string text)
        {
            string file = OperateIniFile.OperateIniFile.ReadIniData("Print", "PrinterFile", "printer.txt", ".\\pos.ini");
            File.AppendAllText(file, text + Environment.NewLine);
        }
    }
}

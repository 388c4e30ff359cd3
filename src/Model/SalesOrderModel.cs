using System;

namespace QueryFlow.Model
{
    /// <summary>
    /// One sales order row of the sales journal, filled by column name from SALES_ORDER.
    /// </summary>
    public class SalesOrderModel
    {
        public string ORDER_ID { get; set; }
        public DateTime? ORDER_DATE { get; set; }
        public decimal? GRAND_TOTAL { get; set; }
        public string STATUS { get; set; }
    }
}

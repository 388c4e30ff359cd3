/*
 * Holds one product's row for a store in the out/in report, made of quantity columns named by the
 * prefixes used as stored, plus the unit of measure. Every quantity is nullable, so a missing
 * value stays null rather than zero and must be handled before any summing.
 */
namespace QueryFlow.Model
{
    public class ProductOutInModel
    {
        public string STORE_ID { get; set; }
        public string PRODUCT_ID { get; set; }
        public string PRODUCT_NAME { get; set; }
        public decimal? XS_QUANTITY { get; set; }
        public decimal? XSTH_QUANTITY { get; set; }
        public decimal? BPD_QUANTITY { get; set; }
        public decimal? PS_QUANTITY { get; set; }
        public decimal? PSCPS_QUANTITY { get; set; }
        public decimal? HTPSTH_QUANTITY { get; set; }
        public decimal? PSCBS_QUANTITY { get; set; }
        public decimal? MDCZBS_QUANTITY { get; set; }
        public decimal? SALE_QUANTITY { get; set; }
        public decimal? RECEIVE_QUANTITY { get; set; }
        public decimal? RETURN_QUANTITY { get; set; }
        public decimal? DR_QUANTITY { get; set; }
        public decimal? INVENTORY_QUANTITY { get; set; }
        public string UOM { get; set; }
        public decimal? TCXS_QUANTITY { get; set; }
    }
}

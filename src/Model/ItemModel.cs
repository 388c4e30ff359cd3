/*
 * Holds one document line with product, unit, quantity and price, carrying DOC_ID and BASE_ENTRY
 * as HeaderModel does, and keeping line numbers as nullable decimals.
 */
namespace QueryFlow.Model
{
    public class ItemModel
    {
        public decimal? QUANTITY { get; set; }
        public decimal? BASE_LINE_NO { get; set; }
        public decimal? LINE_NO { get; set; }
        public decimal? PRICE { get; set; }
        public string DOC_ID { get; set; }
        public string BASE_ENTRY { get; set; }
        public string MEMO { get; set; }
        public string PRODUCT_ID { get; set; }
        public string PRODUCT_NAME { get; set; }
        public string PRODUCT_UNIT { get; set; }
        public string UNIT_MEMO { get; set; }

    }
}

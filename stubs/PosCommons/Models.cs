// Stand-in for PosCommons' models: only the members QueryFlow reads and writes.
namespace PosCommons.Model
{
    public class ReturnBaseModel
    {
        public string flag { get; set; }
        public string msg { get; set; }
    }

    /// <summary>One DLL_CONSTANT row.</summary>
    public class DllConstantModel
    {
        public string CONSTANT_NAME { get; set; }
        public string CONSTANT_TEXT { get; set; }
        public string CONSTANT_VALUE { get; set; }
    }

    /// <summary>One PRODUCT_STORE row.</summary>
    public class ProductStore
    {
        public string productStoreId { get; set; }
        public string storeName { get; set; }
    }
}

namespace PosCommons.Model.CheckoutModel
{
    /// <summary>One payment method's summary row.</summary>
    public class CheckoutItem
    {
        public string serialNumber { get; set; }
        public string paymentMethod { get; set; }
        public string paymentMethodTypeId { get; set; }
        public decimal totalMoney { get; set; }
        public string payNote { get; set; }
        public string numberOfCopies { get; set; }
    }

    /// <summary>One payment of a method.</summary>
    public class payItem
    {
        public string serialNumber { get; set; }
        public string orderId { get; set; }
        public string description { get; set; }
        public string paymentTypeName { get; set; }
        public string totalNum { get; set; }
        public string payNote { get; set; }
    }

    /// <summary>One product's sales: unit, quantity and amount.</summary>
    public class SalesItem
    {
        public string serialNumber { get; set; }
        public string productName { get; set; }
        public string unit { get; set; }
        public decimal quality { get; set; }
        public decimal totalMoney { get; set; }
    }

    public class PaymentTerm
    {
        public string paymentMethodTypeId { get; set; }
        public string description { get; set; }
    }
}

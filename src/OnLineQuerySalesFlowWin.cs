using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PosCommons.CommonMethod;
using PosCommons.Model.CheckoutModel;
using PosCommons.Moudule;
using PosCommons.NetWork;
using QueryFlow.Model;

namespace QueryFlow
{
    /// <summary>
    /// 销售流水查询【在线】: the sales journal screen with its rows read from the head-office
    /// server at CREDIT_URL. A reply whose msg lacks "success" gives no rows.
    /// </summary>
    public class OnLineQuerySalesFlowWin : QuerySalesFlowWin
    {
        public OnLineQuerySalesFlowWin(BaseMainForm frm) : base(frm, "销 售 流 水 查 询【在线】") { }

        protected override List<SalesOrderModel> getOrders()
        {
            return get<SalesOrderModel>("order?storeId=" + storeId + "&startPostingDate=" + StartDate.ToString() + "&endPostingDate=" + EndDate.ToString());
        }

        protected override List<SalesItem> getItems(string orderId)
        {
            return get<SalesItem>("item?storeId=" + storeId + "&orderId=" + orderId);
        }

        private static List<T> get<T>(string query)
        {
            string data = RestClient.getProduct(SystemCommon.getStringSystemParam("CREDIT_URL") + "/api/system/pos/statistics/sales/" + query);
            JObject jo = (JObject)JsonConvert.DeserializeObject(data);
            return jo["msg"].ToString().Contains("success") ? jo["data"].ToObject<List<T>>() : new List<T>();
        }
    }
}

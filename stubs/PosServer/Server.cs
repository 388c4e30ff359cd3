// Replacement of the head-office server that CREDIT_URL names: the statistics API the query
// screens read, computed from the same PostgreSQL tables, on 127.0.0.1.
// Usage: mono PosServer.exe PORT "CONNECTION STRING"
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Npgsql;

namespace PosServer
{
    public class Server
    {
        private const string Payments = " FROM ORDER_PAYMENT OP JOIN SALES_ORDER SO ON SO.ORDER_ID = OP.ORDER_ID"
            + " JOIN PAYMENT_METHOD_TYPE PMT ON PMT.PAYMENT_METHOD_TYPE_ID = OP.PAYMENT_METHOD_TYPE_ID"
            + " WHERE SO.PRODUCT_STORE_ID = @storeId AND SO.ORDER_DATE BETWEEN @startPostingDate AND @endPostingDate";

        /// <summary>Each path's SQL; its parameters are the query string's values of the same names.</summary>
        private static readonly Dictionary<string, string> queries = new Dictionary<string, string>
        {
            ["/api/system/pos/statistics/payment/summary"] = "SELECT CAST(ROW_NUMBER() OVER (ORDER BY PMT.PAYMENT_METHOD_TYPE_ID) AS TEXT) AS \"serialNumber\","
                + " PMT.DESCRIPTION AS \"paymentMethod\", PMT.PAYMENT_METHOD_TYPE_ID AS \"paymentMethodTypeId\", SUM(OP.AMOUNT) AS \"totalMoney\","
                + " SUM(OP.ACTUAL_PAYMENT) AS \"payNote\", COUNT(*) AS \"numberOfCopies\"" + Payments + " GROUP BY PMT.PAYMENT_METHOD_TYPE_ID, PMT.DESCRIPTION",
            ["/api/system/pos/statistics/payment/detail"] = "SELECT CAST(ROW_NUMBER() OVER (ORDER BY SO.ORDER_DATE, OP.ORDER_ID) AS TEXT) AS \"serialNumber\","
                + " PMT.DESCRIPTION AS \"description\", OP.ORDER_ID AS \"orderId\", OP.AMOUNT AS \"totalNum\", OP.ACTUAL_PAYMENT AS \"actualPayment\","
                + " OP.PAYMENT_TYPE_NAME AS \"paymentTypeName\"" + Payments + " AND OP.PAYMENT_METHOD_TYPE_ID = @typeId ORDER BY SO.ORDER_DATE, OP.ORDER_ID",
            ["/api/system/pos/statistics/sales/order"] = "SELECT ORDER_ID, ORDER_DATE, GRAND_TOTAL, STATUS FROM SALES_ORDER"
                + " WHERE PRODUCT_STORE_ID = @storeId AND ORDER_DATE BETWEEN @startPostingDate AND @endPostingDate ORDER BY ORDER_DATE, ORDER_ID",
            ["/api/system/pos/statistics/sales/item"] = "SELECT ROW_NUMBER() OVER (ORDER BY I.PRODUCT_ID) AS \"serialNumber\", P.PRODUCT_NAME AS \"productName\","
                + " P.PRODUCT_UNIT AS \"unit\", I.QUANTITY AS \"quality\", I.AMOUNT AS \"totalMoney\" FROM SALES_ORDER_ITEM I"
                + " JOIN SALES_ORDER SO ON SO.ORDER_ID = I.ORDER_ID LEFT JOIN PRODUCT P ON P.PRODUCT_ID = I.PRODUCT_ID"
                + " WHERE SO.PRODUCT_STORE_ID = @storeId AND I.ORDER_ID = @orderId ORDER BY I.PRODUCT_ID",
        };

        public static void Main(string[] args)
        {
            Start(int.Parse(args[0]), args[1]);
            Console.WriteLine("PosServer listening on http://127.0.0.1:" + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Starts answering on 127.0.0.1:port in the background.</summary>
        public static HttpListener Start(int port, string connectionString)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch (Exception) { return; }
                    ThreadPool.QueueUserWorkItem(_ => Answer(context, connectionString));
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static void Answer(HttpListenerContext context, string connectionString)
        {
            object reply;
            string sql;
            try
            {
                if (!queries.TryGetValue(context.Request.Url.AbsolutePath, out sql))
                    throw new ArgumentException("unknown path " + context.Request.Url.AbsolutePath);
                reply = new { msg = "success", data = Query(connectionString, sql, context.Request.QueryString) };
            }
            catch (Exception ex)
            {
                context.Response.StatusCode = 400;
                reply = new { msg = "error: " + ex.Message, data = new object[0] };
            }
            byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply));
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private static List<Dictionary<string, object>> Query(string connectionString, string sql, NameValueCollection query)
        {
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
            using (NpgsqlCommand command = new NpgsqlCommand(sql, connection))
            {
                foreach (string name in new[] { "storeId", "typeId", "orderId", "startPostingDate", "endPostingDate" })
                {
                    if (!sql.Contains("@" + name)) continue;
                    string value = query[name];
                    if (string.IsNullOrEmpty(value)) throw new ArgumentException("missing " + name);
                    // The client writes its dates with DateTime.ToString(), in the current culture.
                    command.Parameters.AddWithValue(name, name.EndsWith("Date") ? (object)DateTime.Parse(value, CultureInfo.CurrentCulture) : value);
                }
                connection.Open();
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Dictionary<string, object> row = new Dictionary<string, object>();
                        for (int i = 0; i < reader.FieldCount; i++)
                            row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }
    }
}

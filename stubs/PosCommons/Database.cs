// Stand-in for PosCommons' database layer: runs SQL on PostgreSQL through Npgsql (connection
// string from pos.ini, [Database] ConnectionString) and maps columns to properties ignoring case
// and underscores. Dictionaries ignore key case, as PostgreSQL folds unquoted names.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Npgsql;
using PosCommons.Model;

namespace PosCommons.Database
{
    public class DataBase
    {
        private static string Key(string name) { return name.Replace("_", "").ToLowerInvariant(); }

        public List<T> GetDataSql<T>(string sql, SqlParameter[] param) where T : new()
        {
            Dictionary<string, PropertyInfo> props = typeof(T).GetProperties().Where(p => p.CanWrite).ToDictionary(p => Key(p.Name));
            List<T> list = new List<T>();
            foreach (Dictionary<string, object> row in Query(sql, param))
            {
                T model = new T();
                foreach (KeyValuePair<string, object> col in row)
                {
                    PropertyInfo p;
                    if (col.Value == null || !props.TryGetValue(Key(col.Key), out p)) continue;
                    Type type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                    p.SetValue(model, type == typeof(string) ? col.Value.ToString() : Convert.ChangeType(col.Value, type));
                }
                list.Add(model);
            }
            return list;
        }

        public List<T> getModelList<T>(string sql) where T : new()
        {
            return GetDataSql<T>(sql, null);
        }

        public List<Dictionary<string, object>> getDictionaryList(string sql)
        {
            return Query(sql, null);
        }

        private static List<Dictionary<string, object>> Query(string sql, SqlParameter[] param)
        {
            string conn = OperateIniFile.OperateIniFile.ReadIniData("Database", "ConnectionString", "", ".\\pos.ini");
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            using (NpgsqlConnection connection = new NpgsqlConnection(conn))
            using (NpgsqlCommand command = new NpgsqlCommand(sql, connection))
            {
                foreach (SqlParameter p in param ?? new SqlParameter[0])
                    command.Parameters.AddWithValue(p.ParameterName.TrimStart('@'), p.Value ?? DBNull.Value);
                connection.Open();
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Dictionary<string, object> row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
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

namespace PosCommons.Database.BLL
{
    public class DbBLL
    {
        /// <summary>The store's PRODUCT_STORE row in cs; flag F with the message when the query fails.</summary>
        public static ReturnBaseModel getProductStore(string storeId, ref List<ProductStore> cs)
        {
            try
            {
                cs = new DataBase().GetDataSql<ProductStore>("SELECT PRODUCT_STORE_ID, STORE_NAME FROM PRODUCT_STORE WHERE PRODUCT_STORE_ID=@STORE_ID",
                    new SqlParameter[] { new SqlParameter("@STORE_ID", storeId) });
                return new ReturnBaseModel { flag = "S", msg = "操作成功." };
            }
            catch (Exception ex)
            {
                return new ReturnBaseModel { flag = "F", msg = ex.Message };
            }
        }
    }
}

/*
 * Loads the rows for three named constants from DLL_CONSTANT for one store, ordered by DLL_NAME,
 * and falls back to the rows stored under the store id DEFAULT when the store has none. Rows come
 * back through the ref list, while the returned model carries only a status flag and message. Any
 * exception is caught and reported as flag "F" with the exception message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using PosCommons.Model;
using PosCommons.Database;
using QueryFlow.Model;

namespace QueryFlow.DAL
{
    public class DbDAL
    {
        /// <summary>
        /// 查货品数据转换数据
        /// </summary>
        /// <returns></returns>
        public ReturnBaseModel ConvertProductData(string productStoreId, ref List<DllConstantModel> list)
        {
            ReturnBaseModel result = new ReturnBaseModel();
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT * ");
                sql.Append(" FROM DLL_CONSTANT ");
                sql.Append(" WHERE STORE_ID=@STORE_ID ");
                sql.Append(" AND CONSTANT_NAME IN ('ONE_YUAN_COIN','FIFTY_CENT_COIN','KG_CONVERT') ");
                sql.Append(" ORDER BY DLL_NAME ");

                SqlParameter[] param = new SqlParameter[] { 
                    new SqlParameter("@STORE_ID", productStoreId) ,
                };

                DataBase data = new DataBase();
                list = data.GetDataSql<DllConstantModel>(sql.ToString(), param);

                // A null or empty result triggers a second run of the same SQL under store id
                // DEFAULT; for example, store S01 with no rows of its own gets the DEFAULT rows
                // instead.
                if (list == null || list.Count <= 0)
                {
                    param =new SqlParameter[]{
                        new SqlParameter("@STORE_ID", "DEFAULT") 
                    };
                    list = data.GetDataSql<DllConstantModel>(sql.ToString(), param);
                    if (list == null || list.Count < 0) list = null;
                }
                // Success is reported even when both queries return nothing, so callers must check
                // the list itself for null or empty.
                result.flag = "S";
                result.msg = "操作成功.";

                return result;
            }
            catch (Exception ex)
            {
                result.flag = "F";
                result.msg = ex.Message;
                return result;
            }
        }
    }
}

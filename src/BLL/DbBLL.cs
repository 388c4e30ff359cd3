/*
 * Forwards the store constant lookup to a new DbDAL, returning its status and the rows through the
 * ref list.
 */
using System.Collections.Generic;
using QueryFlow.DAL;
using PosCommons.Model;

namespace QueryFlow.BLL
{
    public class DbBLL
    {
        public static ReturnBaseModel ConvertProductData(string productStoreId, ref List<DllConstantModel> list)
        {
            DbDAL dal = new DbDAL();
            return dal.ConvertProductData(productStoreId, ref list);
        }
    }
}

/*
 * Reads one value from CenterConfig by name through a parameterised query. A missing result, empty
 * table or any exception all give an empty string, and exceptions are also written to the error
 * log.
 */
using System;
using System.Data;

namespace DORTATEC
{
    /// <summary>
    /// 客户端配置数据访问
    /// </summary>
    public static class ClientDataAccess
    {
        #region 中心配置
        /// <summary>
        /// 取中心配置值（无此项或出错为空串）
        /// </summary>
        /// <param name="strName">配置名</param>
        /// <returns>配置值</returns>
        public static string GetCenterConfig(string strName)
        {
            try
            {
                DataSet ds = ThreeDDataAccess.ExecuteDataSet("SELECT ConfigValue FROM CenterConfig WHERE ConfigName = @ConfigName", "@ConfigName", strName);
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    return "";
                }
                // If several rows share the name, only the first returned is used.
                return ds.Tables[0].Rows[0]["ConfigValue"].ToString();
            }
            catch (System.Exception ex)
            {
                ErrorsAccess.Write(ex);
                return "";
            }
        }
        #endregion
    }
}

using System.Data;

namespace DORTATEC.Integration
{
    /// <summary>
    /// 信息点类型的应用
    /// </summary>
    public class AppInfo
    {
        #region 变量
        /// <summary>
        /// 应用类型（"app"发送消息，其它启动进程）
        /// </summary>
        public string m_strType = "";

        /// <summary>
        /// 应用名称
        /// </summary>
        public string m_strAppName = "";

        /// <summary>
        /// 命令
        /// </summary>
        public string m_strCommond = "";

        /// <summary>
        /// 参数
        /// </summary>
        public string m_strPara = "";
        #endregion

        #region 构造函数
        /// <summary>
        /// 由类型应用行创建
        /// </summary>
        /// <param name="rowApp">类型应用行</param>
        public AppInfo(DataRow rowApp)
        {
            m_strType = rowApp["AppType"].ToString();
            m_strAppName = rowApp["AppName"].ToString();
            m_strCommond = rowApp["Commond"].ToString();
            m_strPara = rowApp["Para"].ToString();
        }
        #endregion
    }
}

/*
 * Passes string messages to the client main program through the static event EventClientMain:
 * handlers subscribe to it, and CallClientMain invokes them. g_stPublicControl holds a shared
 * control reference.
 */
using System;
using System.Windows.Forms;

namespace DORTATEC
{
    /// <summary>
    /// 与客户端主程序的消息
    /// </summary>
    public static class PublicMessage
    {
        #region 变量
        /// <summary>
        /// 主程序窗体（界面线程上的调用都经由它）
        /// </summary>
        public static Control g_stPublicControl = null;

        /// <summary>
        /// 主程序接收消息
        /// </summary>
        public static event Action<string> EventClientMain;
        #endregion

        #region 发送消息
        /// <summary>
        /// 把XML消息交给客户端主程序
        /// </summary>
        /// <param name="strMessage">消息</param>
        public static void CallClientMain(string strMessage)
        {
            try
            {
                // Copying the event into a local means the null check and the call use the same
                // delegate, even if a handler is removed in between. An exception from any handler
                // is logged and swallowed.
                Action<string> handler = EventClientMain;
                if (handler != null)
                {
                    handler(strMessage);
                }
            }
            catch (System.Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }
        #endregion
    }
}

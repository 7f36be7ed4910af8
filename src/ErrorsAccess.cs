/*
 * Appends timestamped text lines to Errors.log in the program directory. A lock serialises writers
 * within this process, and any failure while writing is swallowed, so logging never throws to its
 * caller.
 */
using System;
using System.IO;

namespace DORTATEC
{
    /// <summary>
    /// 错误日志
    /// </summary>
    public static class ErrorsAccess
    {
        #region 变量
        /// <summary>
        /// 日志文件（程序目录下）
        /// </summary>
        public static string g_stStrLogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Errors.log");

        /// <summary>
        /// Serialises appends from threads in this process so entries do not interleave.
        /// </summary>
        private static readonly object g_stObjLock = new object();
        #endregion

        #region 写日志
        /// <summary>
        /// 写入异常
        /// </summary>
        /// <param name="ex">异常</param>
        public static void Write(Exception ex)
        {
            // A null exception still writes a line holding only the timestamp.
            WriteStr(ex == null ? "" : ex.ToString());
        }

        /// <summary>
        /// 写入文字
        /// </summary>
        /// <param name="strMessage">文字</param>
        public static void WriteStr(string strMessage)
        {
            try
            {
                lock (g_stObjLock)
                {
                    // Each entry is local time to the second, a space, the message and a newline;
                    // multi-line exception text sits under its single timestamp.
                    File.AppendAllText(g_stStrLogFile, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}", DateTime.Now, strMessage, Environment.NewLine));
                }
            }
            catch (System.Exception)
            {
                // 日志写不进去时不再抛出
            }
        }
        #endregion
    }
}

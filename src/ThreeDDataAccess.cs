/*
 * Stores info points, info point types, their app lists, model icons and groups in a SQLite file
 * through Mono.Data.Sqlite. Each public call builds a SQL string with named parameters and passes
 * it to ExecuteDataSet for reads or ExecuteNonQuery for writes. Each call opens its own connection
 * through GetConnection, which runs the InfoPoint.sql schema script when the database file does
 * not yet exist. Parameters travel as a flat string array of name/value pairs, and every value is
 * bound as a string. Failures are logged and become null for reads and "-1" for writes, so callers
 * test return values instead of catching exceptions.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace DORTATEC
{
    /// <summary>
    /// 三维信息点数据访问
    /// </summary>
    public static class ThreeDDataAccess
    {
        #region 变量
        /// <summary>
        /// 数据库文件（App.config 的 InfoPointDataBase，缺省为程序目录下的 InfoPoint.db3）
        /// </summary>
        public static string g_stStrDataBasePath = GetDefaultDataBasePath();

        /// <summary>
        /// 建库锁
        /// </summary>
        private static readonly object g_stObjLock = new object();
        #endregion

        #region 数据库
        /// <summary>
        /// 缺省数据库路径
        /// </summary>
        private static string GetDefaultDataBasePath()
        {
            // Starts empty so that a failed config read still falls through to the default file
            // name below.
            string strPath = "";
            try
            {
                // A missing InfoPointDataBase key yields null, which the check below replaces with
                // the default.
                strPath = System.Configuration.ConfigurationManager.AppSettings["InfoPointDataBase"];
            }
            catch (System.Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
            // Whitespace-only values count as missing, just like null or empty ones.
            if (string.IsNullOrEmpty(strPath) || strPath.Trim() == "")
            {
                strPath = "InfoPoint.db3";
            }
            // 相对路径按程序目录解析，绝对路径保持不变
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strPath.Trim());
        }

        /// <summary>
        /// 打开连接（库文件不存在时先建库并执行 InfoPoint.sql）
        /// </summary>
        private static SqliteConnection GetConnection()
        {
            // The lock makes the exists check and the schema script one step. Two threads cannot
            // both see the file as missing and both run the script. The lock covers only opening;
            // the queries themselves run outside it.
            lock (g_stObjLock)
            {
                // Must be tested before Open, because opening a SQLite connection to a file that
                // does not exist creates an empty one, and after that this check would be false.
                bool bNew = !File.Exists(g_stStrDataBasePath);
                SqliteConnection conn = new SqliteConnection("Data Source=" + g_stStrDataBasePath);
                conn.Open();
                if (bNew)
                {
                    // The script is read from the program directory, not from the database's
                    // directory. Once the database file exists, later calls never run the script
                    // again.
                    string strScriptFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InfoPoint.sql");
                    using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(strScriptFile, Encoding.UTF8), conn))
                    {
                        // The whole script runs as a single command, so it can hold several
                        // statements separated by semicolons.
                        cmd.ExecuteNonQuery();
                    }
                }
                // The caller owns the open connection and must dispose it; both executors do this
                // with using.
                return conn;
            }
        }

        /// <summary>
        /// 生成命令（参数按 名称,值 成对给出）
        /// </summary>
        private static SqliteCommand CreateCommand(SqliteConnection conn, string strSql, string[] arrNameValue)
        {
            // Parameter values are bound, not spliced into the SQL text, so quotes in a value do
            // not change the statement.
            SqliteCommand cmd = new SqliteCommand(strSql, conn);
            // A null array means no parameters, as with the parameterless SELECTs below.
            if (arrNameValue != null)
            {
                // Reads the array in pairs: index i holds a name and i+1 its value. For example,
                // {"@GroupGuid","g1","@ShowIndex","2"} binds two parameters. The array length must
                // be even.
                for (int i = 0; i < arrNameValue.Length; i += 2)
                {
                    // Every value is bound as DbType.String, including coordinates, sizes and
                    // ShowIndex. The stored type then follows SQLite's column affinity.
                    SqliteParameter para = new SqliteParameter(arrNameValue[i], DbType.String);
                    para.Value = arrNameValue[i + 1];
                    cmd.Parameters.Add(para);
                }
            }
            return cmd;
        }

        /// <summary>
        /// 查询，返回数据集（异常时为 null）
        /// </summary>
        internal static DataSet ExecuteDataSet(string strSql, params string[] arrNameValue)
        {
            try
            {
                // The stacked usings dispose the adapter, then the command, then the connection,
                // even when Fill throws.
                using (SqliteConnection conn = GetConnection())
                using (SqliteCommand cmd = CreateCommand(conn, strSql, arrNameValue))
                using (SqliteDataAdapter adapter = new SqliteDataAdapter(cmd))
                {
                    DataSet ds = new DataSet();
                    // Usually fills one DataTable, which callers read as Tables[0]. A query that
                    // matches nothing gives a table with zero rows, not null.
                    adapter.Fill(ds);
                    return ds;
                }
            }
            catch (System.Exception ex)
            {
                ErrorsAccess.Write(ex);
                // Returns null, not an empty DataSet, on any failure, including a failed open or a
                // missing schema script.
                return null;
            }
        }

        /// <summary>
        /// 执行写语句，写入了行返回 "1"，否则 "-1"
        /// </summary>
        private static string ExecuteNonQuery(string strSql, params string[] arrNameValue)
        {
            try
            {
                using (SqliteConnection conn = GetConnection())
                using (SqliteCommand cmd = CreateCommand(conn, strSql, arrNameValue))
                {
                    // Maps the affected-row count to a string. An UPDATE or DELETE whose Guid
                    // matches no row affects 0 rows and returns "-1", the same value as an
                    // exception.
                    return cmd.ExecuteNonQuery() > 0 ? "1" : "-1";
                }
            }
            catch (System.Exception ex)
            {
                ErrorsAccess.Write(ex);
                // Every failure path returns "-1", so a caller cannot tell an error from a write
                // that touched no rows.
                return "-1";
            }
        }
        #endregion

        #region 信息点
        /// <summary>
        /// 所有信息点
        /// </summary>
        public static DataSet Get3DInfoPoint()
        {
            // Ordering by rowid gives a stable order that normally follows insertion.
            return ExecuteDataSet("SELECT * FROM TD_InfoPoint ORDER BY rowid");
        }

        /// <summary>
        /// 按Guid取信息点
        /// </summary>
        public static DataSet Get3DInfoPointByGuid(string strGuid)
        {
            // Model3DGuid is the key that every update and delete in this class matches on.
            return ExecuteDataSet("SELECT * FROM TD_InfoPoint WHERE Model3DGuid = @Model3DGuid", "@Model3DGuid", strGuid);
        }

        /// <summary>
        /// 添加信息点
        /// </summary>
        public static string Insert3DInfoPoint(string strGuid, string strName, string strX, string strY, string strZ,
            string strMaxViewRange, string strMinViewRange, string strScaleX, string strScaleY, string strScaleZ,
            string strImageName, string strModelType, string strObsPoint, string strSetting, string strKW,
            string strGroupGuid, string strLabelTextColor, string strLabelTextSize, string strTextFontName,
            string strDefaultShow, string strLabelShow, string strImageLabelShow, string strAlarmLinkMotion,
            string strAccessAlarmLinkMotion, string strLabelOffSet)
        {
            // The column list and the VALUES list must stay in matching order, and each @name must
            // match a pair from InfoPointParameters. The column MixViewRange receives
            // strMinViewRange.
            string strSql = "INSERT INTO TD_InfoPoint (Model3DGuid, Device3DModelMark, Device3DX, Device3DY, Device3DZ, "
                + "MaxViewRange, MixViewRange, ScaleX, ScaleY, ScaleZ, ImageName, Model3DType, ObsPoint, Setting, KW, "
                + "GroupGuid, LabelTextColor, LabelTextSize, TextFontName, DefaultShow, LabelShow, ImageLabelShow, "
                + "AlarmLinkMotion, AccessAlarmLinkMotion, LabelOffSet) VALUES (@Model3DGuid, @Device3DModelMark, "
                + "@Device3DX, @Device3DY, @Device3DZ, @MaxViewRange, @MixViewRange, @ScaleX, @ScaleY, @ScaleZ, "
                + "@ImageName, @Model3DType, @ObsPoint, @Setting, @KW, @GroupGuid, @LabelTextColor, @LabelTextSize, "
                + "@TextFontName, @DefaultShow, @LabelShow, @ImageLabelShow, @AlarmLinkMotion, @AccessAlarmLinkMotion, "
                + "@LabelOffSet)";
            // Binds all 25 pairs, the same set the full update uses.
            return ExecuteNonQuery(strSql, InfoPointParameters(strGuid, strName, strX, strY, strZ, strMaxViewRange,
                strMinViewRange, strScaleX, strScaleY, strScaleZ, strImageName, strModelType, strObsPoint, strSetting,
                strKW, strGroupGuid, strLabelTextColor, strLabelTextSize, strTextFontName, strDefaultShow, strLabelShow,
                strImageLabelShow, strAlarmLinkMotion, strAccessAlarmLinkMotion, strLabelOffSet));
        }

        /// <summary>
        /// 修改信息点（按Guid改其余所有列）
        /// </summary>
        public static string Update3DInfoPoint(string strGuid, string strName, string strX, string strY, string strZ,
            string strMaxViewRange, string strMinViewRange, string strScaleX, string strScaleY, string strScaleZ,
            string strImageName, string strModelType, string strObsPoint, string strSetting, string strKW,
            string strGroupGuid, string strLabelTextColor, string strLabelTextSize, string strTextFontName,
            string strDefaultShow, string strLabelShow, string strImageLabelShow, string strAlarmLinkMotion,
            string strAccessAlarmLinkMotion, string strLabelOffSet)
        {
            // Overwrites every column except Model3DGuid, so each argument, including an empty
            // string, replaces the stored value rather than leaving it as it was.
            string strSql = "UPDATE TD_InfoPoint SET Device3DModelMark = @Device3DModelMark, Device3DX = @Device3DX, "
                + "Device3DY = @Device3DY, Device3DZ = @Device3DZ, MaxViewRange = @MaxViewRange, "
                + "MixViewRange = @MixViewRange, ScaleX = @ScaleX, ScaleY = @ScaleY, ScaleZ = @ScaleZ, "
                + "ImageName = @ImageName, Model3DType = @Model3DType, ObsPoint = @ObsPoint, Setting = @Setting, "
                + "KW = @KW, GroupGuid = @GroupGuid, LabelTextColor = @LabelTextColor, LabelTextSize = @LabelTextSize, "
                + "TextFontName = @TextFontName, DefaultShow = @DefaultShow, LabelShow = @LabelShow, "
                + "ImageLabelShow = @ImageLabelShow, AlarmLinkMotion = @AlarmLinkMotion, "
                + "AccessAlarmLinkMotion = @AccessAlarmLinkMotion, LabelOffSet = @LabelOffSet "
                + "WHERE Model3DGuid = @Model3DGuid";
            // Reuses the insert's parameter set. Here @Model3DGuid appears only in the WHERE
            // clause.
            return ExecuteNonQuery(strSql, InfoPointParameters(strGuid, strName, strX, strY, strZ, strMaxViewRange,
                strMinViewRange, strScaleX, strScaleY, strScaleZ, strImageName, strModelType, strObsPoint, strSetting,
                strKW, strGroupGuid, strLabelTextColor, strLabelTextSize, strTextFontName, strDefaultShow, strLabelShow,
                strImageLabelShow, strAlarmLinkMotion, strAccessAlarmLinkMotion, strLabelOffSet));
        }

        /// <summary>
        /// 信息点全部列的参数对
        /// </summary>
        private static string[] InfoPointParameters(string strGuid, string strName, string strX, string strY, string strZ,
            string strMaxViewRange, string strMinViewRange, string strScaleX, string strScaleY, string strScaleZ,
            string strImageName, string strModelType, string strObsPoint, string strSetting, string strKW,
            string strGroupGuid, string strLabelTextColor, string strLabelTextSize, string strTextFontName,
            string strDefaultShow, string strLabelShow, string strImageLabelShow, string strAlarmLinkMotion,
            string strAccessAlarmLinkMotion, string strLabelOffSet)
        {
            // Returns 50 strings: 25 names, each followed by its value, in the layout
            // CreateCommand reads. Names must match the spelling in both statements, including
            // @MixViewRange.
            return new string[]
            {
                "@Model3DGuid", strGuid,
                "@Device3DModelMark", strName,
                "@Device3DX", strX,
                "@Device3DY", strY,
                "@Device3DZ", strZ,
                "@MaxViewRange", strMaxViewRange,
                "@MixViewRange", strMinViewRange,
                "@ScaleX", strScaleX,
                "@ScaleY", strScaleY,
                "@ScaleZ", strScaleZ,
                "@ImageName", strImageName,
                "@Model3DType", strModelType,
                "@ObsPoint", strObsPoint,
                "@Setting", strSetting,
                "@KW", strKW,
                "@GroupGuid", strGroupGuid,
                "@LabelTextColor", strLabelTextColor,
                "@LabelTextSize", strLabelTextSize,
                "@TextFontName", strTextFontName,
                "@DefaultShow", strDefaultShow,
                "@LabelShow", strLabelShow,
                "@ImageLabelShow", strImageLabelShow,
                "@AlarmLinkMotion", strAlarmLinkMotion,
                "@AccessAlarmLinkMotion", strAccessAlarmLinkMotion,
                "@LabelOffSet", strLabelOffSet
            };
        }

        /// <summary>
        /// 修改信息点位置和缩放矩阵
        /// </summary>
        public static string UpdateTDInfoPoint(string strGuid, string strX, string strY, string strZ,
            string strScaleX, string strScaleY, string strScaleZ)
        {
            // Changes only position and scale; all other columns keep their values.
            return ExecuteNonQuery("UPDATE TD_InfoPoint SET Device3DX = @Device3DX, Device3DY = @Device3DY, "
                + "Device3DZ = @Device3DZ, ScaleX = @ScaleX, ScaleY = @ScaleY, ScaleZ = @ScaleZ "
                + "WHERE Model3DGuid = @Model3DGuid",
                "@Model3DGuid", strGuid, "@Device3DX", strX, "@Device3DY", strY, "@Device3DZ", strZ,
                "@ScaleX", strScaleX, "@ScaleY", strScaleY, "@ScaleZ", strScaleZ);
        }

        /// <summary>
        /// 修改信息点位置和观察点
        /// </summary>
        public static string UpdateTDInfoPointPosition(string strGuid, string strX, string strY, string strZ, string strObsPoint)
        {
            // Changes only position and ObsPoint; scale and the rest stay as they are.
            return ExecuteNonQuery("UPDATE TD_InfoPoint SET Device3DX = @Device3DX, Device3DY = @Device3DY, "
                + "Device3DZ = @Device3DZ, ObsPoint = @ObsPoint WHERE Model3DGuid = @Model3DGuid",
                "@Model3DGuid", strGuid, "@Device3DX", strX, "@Device3DY", strY, "@Device3DZ", strZ,
                "@ObsPoint", strObsPoint);
        }

        /// <summary>
        /// 修改信息点所属分组
        /// </summary>
        public static string Update3DInfoPointGroup(string strGuid, string strGroupGuid)
        {
            // Moves a point to another group. Nothing here checks that the target group exists.
            return ExecuteNonQuery("UPDATE TD_InfoPoint SET GroupGuid = @GroupGuid WHERE Model3DGuid = @Model3DGuid",
                "@Model3DGuid", strGuid, "@GroupGuid", strGroupGuid);
        }

        /// <summary>
        /// 删除信息点
        /// </summary>
        public static string DeleteTDInfoPointByGuid(string strGuid)
        {
            // Returns "-1" both when no row had this Guid and when the delete failed.
            return ExecuteNonQuery("DELETE FROM TD_InfoPoint WHERE Model3DGuid = @Model3DGuid", "@Model3DGuid", strGuid);
        }
        #endregion

        #region 类型和模型列表
        /// <summary>
        /// 所有信息点类型
        /// </summary>
        public static DataSet GetAllInfoPointType()
        {
            // Types that share a ShowIndex fall back to rowid order.
            return ExecuteDataSet("SELECT InfoPointTypeName, ShowIndex FROM TD_InfoPointType ORDER BY ShowIndex, rowid");
        }

        /// <summary>
        /// 所有类型对应的应用
        /// </summary>
        public static DataSet GetAllInfoPointTypeDetail()
        {
            // A type can have several rows here, one per app, all sharing the same
            // InfoPointTypeName.
            return ExecuteDataSet("SELECT InfoPointTypeName, AppType, AppName, Commond, Para FROM TD_InfoPointTypeApp ORDER BY rowid");
        }

        /// <summary>
        /// 所有模型图标
        /// </summary>
        public static DataSet GetAllImageList()
        {
            // Returns icon rows for all types together; GetImageListByType filters the same
            // columns by type.
            return ExecuteDataSet("SELECT InfoPointType, ModelIcon, ModelImage FROM TD_ModelList ORDER BY rowid");
        }

        /// <summary>
        /// 按类型取模型图标
        /// </summary>
        public static DataSet GetImageListByType(string strType)
        {
            // An unknown type gives zero rows rather than null.
            return ExecuteDataSet("SELECT InfoPointType, ModelIcon, ModelImage FROM TD_ModelList "
                + "WHERE InfoPointType = @InfoPointType ORDER BY rowid", "@InfoPointType", strType);
        }
        #endregion

        #region 分组
        /// <summary>
        /// 分组查询列
        /// </summary>
        private const string GroupSelect = "SELECT GroupGuid, GroupName, ParentGuid, GroupType, ShowIndex FROM TD_InfoPointGroup ";

        /// <summary>
        /// 按类型取分组（按 ShowIndex 排序）
        /// </summary>
        public static DataSet Load3DGroupByType(string strType)
        {
            // GroupSelect ends with a space so the WHERE clause can be appended directly. Groups
            // with the same ShowIndex fall back to rowid order.
            return ExecuteDataSet(GroupSelect + "WHERE GroupType = @GroupType ORDER BY ShowIndex, rowid",
                "@GroupType", strType);
        }

        /// <summary>
        /// 按Guid取分组
        /// </summary>
        public static DataSet Get3DGroupByGuid(string strGuid)
        {
            // Normally one row per Guid, but no uniqueness is enforced here.
            return ExecuteDataSet(GroupSelect + "WHERE GroupGuid = @GroupGuid", "@GroupGuid", strGuid);
        }

        /// <summary>
        /// 添加分组
        /// </summary>
        public static string Add3DGroup(string strGuid, string strName, string strParentGuid, string strType, string strIndex)
        {
            // ShowIndex is bound as a string like every other value.
            return ExecuteNonQuery("INSERT INTO TD_InfoPointGroup (GroupGuid, GroupName, ParentGuid, GroupType, ShowIndex) "
                + "VALUES (@GroupGuid, @GroupName, @ParentGuid, @GroupType, @ShowIndex)",
                "@GroupGuid", strGuid, "@GroupName", strName, "@ParentGuid", strParentGuid,
                "@GroupType", strType, "@ShowIndex", strIndex);
        }

        /// <summary>
        /// 修改分组名称和排序
        /// </summary>
        public static string Edit3DGroup(string strGuid, string strName, string strIndex)
        {
            // Only the name and ShowIndex change; ParentGuid and GroupType stay as stored.
            return ExecuteNonQuery("UPDATE TD_InfoPointGroup SET GroupName = @GroupName, ShowIndex = @ShowIndex "
                + "WHERE GroupGuid = @GroupGuid",
                "@GroupGuid", strGuid, "@GroupName", strName, "@ShowIndex", strIndex);
        }

        /// <summary>
        /// 删除分组（连同组内信息点）
        /// </summary>
        public static string Delete3DGroup(string strGuid)
        {
            // Two statements in one command share the single @GroupGuid parameter: the points are
            // deleted first, then the group row. Only rows with this exact Guid are affected;
            // groups that name it as ParentGuid are left as they are.
            return ExecuteNonQuery("DELETE FROM TD_InfoPoint WHERE GroupGuid = @GroupGuid; "
                + "DELETE FROM TD_InfoPointGroup WHERE GroupGuid = @GroupGuid", "@GroupGuid", strGuid);
        }

        /// <summary>
        /// 子分组个数（出错为 0）
        /// </summary>
        public static int GetChildGroupCount(string strParentGuid)
        {
            try
            {
                // COUNT(*) always returns exactly one row, so the empty-result checks below only
                // catch a failed query.
                DataSet ds = ExecuteDataSet("SELECT COUNT(*) AS ChildCount FROM TD_InfoPointGroup WHERE ParentGuid = @ParentGuid",
                    "@ParentGuid", strParentGuid);
                // ExecuteDataSet returns null on error, which becomes 0 here, the same value as a
                // group with no children.
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    return 0;
                }
                // Convert.ToInt32 accepts the 64-bit integer that SQLite's COUNT returns.
                return Convert.ToInt32(ds.Tables[0].Rows[0]["ChildCount"]);
            }
            catch (System.Exception ex)
            {
                ErrorsAccess.Write(ex);
                return 0;
            }
        }

        #endregion
    }
}

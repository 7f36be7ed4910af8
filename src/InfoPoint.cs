/*
 * Keeps one 3D device marker per database row, plus static registries shared by every instance: a
 * Hashtable of points keyed by lowercase model guid, a cache of model envelopes keyed by image
 * file name, and arrow lists keyed by line name. Init must run first, because it stores the render
 * control, root guid, editor and resource folder and creates those tables. LoadAllInfoPoint then
 * reads the point and type tables, InitData copies each row into fields, and CreateModel builds
 * the geometry, render object, optional skinned mesh and labels on the UI thread. Later calls
 * move, hide, flash, fly to or edit these objects. Failures are logged through ErrorsAccess.Write,
 * and most methods then return null, false, an empty string or nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Gvitech.CityMaker.RenderControl;
using System.Data;
using System.Collections;
using System.IO;
using Gvitech.CityMaker.Resource;
using Gvitech.CityMaker.Math;
using System.Drawing;
using DORTATEC.ThreeD;

namespace DORTATEC.Integration
{
    /// <summary>
    /// 模型信息点
    /// </summary>
    public class InfoPoint
    {
        #region 变量
        /// <summary>
        /// 唯一标识
        /// </summary>
        public System.Guid m_guidModel = System.Guid.Empty;
        /// <summary>
        /// 模型Guid
        /// </summary>
        public string m_strModelGuid = "";
        /// <summary>
        /// 模型名称
        /// </summary>
        public string m_strModelName = "";

        /// <summary>
        /// 模型类型
        /// 指防区检测等类型
        /// </summary>
        public string m_strModelType = "";
        /// <summary>
        /// 模型的关键字
        /// </summary>
        public string m_strKw = "";
        /// <summary>
        /// 模型的文字标签是否显示
        /// </summary>
        public bool m_bLabelShow = false;
        /// <summary>
        /// 模型是否可见
        /// </summary>
        public bool m_bDefaultShow = true;
        /// <summary>
        /// 模型的关键字对应的图片标签是否显示
        /// </summary>
        public bool m_bImageLabelShow = true;

        /// <summary>
        /// 模型最大可见距离
        /// </summary>
        public double m_dViewDistance = 150;

        /// <summary>
        /// 最小可视距离
        /// </summary>
        public double m_dMinViewDistance = 0;

        /// <summary>
        /// X坐标
        /// </summary>
        public double m_dX = 0f;

        /// <summary>
        /// Y坐标
        /// </summary>
        public double m_dY = 0f;

        /// <summary>
        /// Z坐标
        /// </summary>
        public double m_dZ = 0f;

        /// <summary>
        /// 实物图片名称
        /// </summary>
        public string m_strPicName = "";

        /// <summary>
        /// 视点位置
        /// </summary>
        public string m_strViewPoint = "";

        /// <summary>
        /// 点击响应类型
        /// </summary>
        public string m_strType = "";

        /// <summary>
        /// 当前视点位置
        /// </summary>
        public string m_strCurrViewPoint = "";

        /// <summary>
        /// 分组ID
        /// </summary>
        public string m_strGroupGuid = "";

        /// <summary>
        /// 添加的子应用
        /// </summary>
        public List<AppInfo> m_listAppInfo = null;

        /// <summary>
        /// 缩放矩阵
        /// </summary>
        public float[] m_fMatrix33 = null;

        /// <summary>
        /// 报警效果
        /// </summary>
        public string m_strAlarmLinkMotion = "";

        /// <summary>
        /// 消除报警效果
        /// </summary>
        public string m_strAccessAlarmLinkMotion = "";

        /// <summary>
        /// 文字标签颜色
        /// </summary>
        public Color m_colorText = Color.Yellow;

        /// <summary>
        /// 文字标签大小
        /// </summary>
        public int m_iTextSize = 15;

        /// <summary>
        /// 文字表桥字体样式
        /// </summary>
        public string m_strFontName = "微软雅黑";

        /// <summary>
        /// 当前图片标签偏移量
        /// </summary>
        public string m_strLabelOffset = "0,0,0";

        /// <summary>
        /// 模型渲染对象
        /// </summary>
        public IRenderModelPoint m_rModelPoint = null;

        /// <summary>
        /// 骨骼动画平面
        /// </summary>
        public ISkinnedMesh m_skinMeshPlane = null;

        /// <summary>
        /// 模型点
        /// </summary>
        public Gvitech.CityMaker.FdeGeometry.IModelPoint m_modelPoint = null;

        /// <summary>
        /// 文字标签
        /// </summary>
        public ILabel m_textLabel = null;

        /// <summary>
        /// 图标标签
        /// </summary>
        public ITerrainImageLabel m_imageLabel = null;

        /// <summary>
        /// Alarm icon over the model. ThreadAlarm creates it only while it is null, and AccessAlarm
        /// deletes it and sets it back to null, so at most one exists per point.
        /// </summary>
        public ITerrainImageLabel m_imageLabelAlarm = null;

        /// <summary>
        /// 复制出的信息点
        /// </summary>
        private InfoPoint m_objInfoPointCopy = null;
        #endregion

        #region 静态数据
        /// <summary>
        /// 是否初始化
        /// </summary>
        public static bool g_stbInited = false;

        /// <summary>
        /// 所有信息点组件信息的哈希表（Key为组件编号，Value要InfoPoint对象）
        /// </summary>
        public static Hashtable g_stHash3DInfo = null;

        /// <summary>
        /// 所有标识线的哈希表
        /// </summary>
        public static Hashtable g_stHash3DArrow = null;

        /// <summary>
        /// 所有信息点组件信息表
        /// </summary>
        public static DataSet g_stdsInfoPoint = null;

        /// <summary>
        /// 所有信息点应用信息表
        /// </summary>
        public static DataSet g_stdsTypeApp = null;

        /// <summary>
        /// 编辑器
        /// </summary>
        public static IObjectEditor g_stObjEditor = null;

        /// <summary>
        /// 模型资源
        /// </summary>
        public static string g_stStr3DResource = "";

        /// <summary>
        /// Render control set once by Init. Static and instance methods reach the scene, camera,
        /// object manager and editor events through it, so calling them before Init ends in a
        /// NullReferenceException that their catch blocks log.
        /// </summary>
        public static Gvitech.CityMaker.Controls.AxRenderControl g_stAxRenderControl3DMap = null;

        /// <summary>
        /// 根节点
        /// </summary>
        private static System.Guid g_stGuidRootId = new System.Guid();

        /// <summary>
        /// 几何图形工厂
        /// </summary>
        private static Gvitech.CityMaker.FdeGeometry.IGeometryFactory g_stGeometryFactory = null;

        /// <summary>
        /// 带应用窗口
        /// </summary>
        public static Form g_stfrmCurr = null;

        /// <summary>
        /// 总体视点
        /// </summary>
        public static string g_ststrWholeViewPoint = "";

        /// <summary>
        /// 模型的预览框
        /// </summary>
        public static ModuleToolTip g_stfrmModuleToolTip = null;

        /// <summary>
        /// 模型型的缓存
        /// </summary>
        public static Hashtable g_stHashEnvelope = null;

        /// <summary>
        /// 模型的提示框
        /// </summary>
        private static ModuleToolTip g_stModuleToolTip = null;

        /// <summary>
        /// 当前配置的信息点
        /// </summary>
        private static InfoPoint g_stObjInfoPoint = null;
        #endregion

        #region 初始化
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="axRenderControl3DMap">3d地图</param>
        /// <param name="guidRootId">根节点</param>
        /// <param name="objEditor">编辑器</param>
        /// <param name="str3DResource">3D资源</param>
        public static void Init(Gvitech.CityMaker.Controls.AxRenderControl axRenderControl3DMap, System.Guid guidRootId, Gvitech.CityMaker.RenderControl.IObjectEditor objEditor, string str3DResource)
        {
            try
            {
                // Only the first call does any work; later calls, even with another control or
                // resource folder, change nothing and add no second event subscription.
                if (g_stbInited == false)
                {
                    g_stAxRenderControl3DMap = axRenderControl3DMap;
                    g_stGuidRootId = guidRootId;
                    g_stObjEditor = objEditor;
                    g_stStr3DResource = str3DResource;
                    // Overview camera position read from the central configuration. Alarm passes
                    // it to ThreadAlarm, where an empty value skips the overview step and anything
                    // else is parsed as six comma-separated values x,y,z,heading,tilt,roll.
                    g_ststrWholeViewPoint = ClientDataAccess.GetCenterConfig("3DWholeViewPoint");
                    // The three tables are created here and never recreated; anything that adds to
                    // or looks up points, envelopes or arrows needs them.
                    g_stHash3DInfo = new Hashtable();
                    g_stHashEnvelope = new Hashtable();
                    g_stHash3DArrow = new Hashtable();
                    // Any click-select in the scene closes the open model tooltip.
                    g_stAxRenderControl3DMap.RcMouseClickSelect += new Gvitech.CityMaker.Controls._IRenderControlEvents_RcMouseClickSelectEventHandler(g_stAxRenderControl3DMap_RcMouseClickSelect);
                    // A model chosen in the model list starts the interactive placement in
                    // ConfigInfoPoint; the point it returns is dropped here and stays reachable
                    // through g_stObjInfoPoint.
                    Form3DModelList.EventCreateModel += (strModelImage, strInfoPointType, strGroupGuid) => ConfigInfoPoint(strModelImage, strInfoPointType, strGroupGuid);
                    g_stbInited = true;
                }
            }
            catch (System.Exception exp)
            {
                // If a step throws, g_stbInited stays false, so the next call repeats every step,
                // including the event subscriptions already made.
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }

        #endregion

        #region 鼠标点击选择
        /// <summary>
        /// 鼠标点击选择时关闭提示框
        /// </summary>
        private static void g_stAxRenderControl3DMap_RcMouseClickSelect(Gvitech.CityMaker.RenderControl.IPickResult PickResult, Gvitech.CityMaker.FdeGeometry.IPoint IntersectPoint, Gvitech.CityMaker.RenderControl.gviModKeyMask Mask, Gvitech.CityMaker.RenderControl.gviMouseSelectMode EventSender)
        {
            try
            {
                // Only the tooltip last opened by LeftMouseClickEdit is tracked; the reference is
                // kept after Close.
                if (g_stfrmModuleToolTip != null)
                {
                    g_stfrmModuleToolTip.Close();
                }
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }
        #endregion

        #region 加载信息点

        /// <summary>
        /// 加载所有信息点
        /// </summary>
        /// <returns>成功，失败</returns>
        public static bool LoadAllInfoPoint()
        {
            // The load runs on the calling thread despite the helper's name, and the result is
            // true even when loading failed or found no rows, because ThreadLoadInfoPoint only
            // logs.
            ThreadLoadInfoPoint();
            return true;
        }

        public static void ThreadLoadInfoPoint()
        {
            try
            {
                // Both tables are fetched before any row is read, because InitData calls
                // GetAppNameByType, which selects from g_stdsTypeApp.
                g_stdsInfoPoint = ThreeDDataAccess.Get3DInfoPoint();
                g_stdsTypeApp = ThreeDDataAccess.GetAllInfoPointTypeDetail();
                // A missing or empty point table ends the load quietly; points already in
                // g_stHash3DInfo stay where they are.
                if (g_stdsInfoPoint == null || g_stdsInfoPoint.Tables.Count == 0 || g_stdsInfoPoint.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                foreach (DataRow row3DInfo in g_stdsInfoPoint.Tables[0].Rows)
                {
                    // Holds the lambda handed to Invoke; its value is not used elsewhere.
                    DORTATEC.PublicDelegate.ShowWindowDelegate myShowDelegate=null;                    
                    {
                        InfoPoint infoPoint = new InfoPoint();
                        // The bool from InitData is ignored: a row that throws partway still
                        // yields a point with the fields set before the failure and field defaults
                        // after it.
                        infoPoint.InitData(row3DInfo);
                        //加载属性到链表
                        if (!g_stHash3DInfo.ContainsKey(infoPoint.m_strModelGuid))
                        {
                            // The first row with a given guid is stored; a later duplicate is not
                            // stored, yet is still built below when shown by default, and its own
                            // CreateModel also skips the add.
                            g_stHash3DInfo.Add(infoPoint.m_strModelGuid, infoPoint);
                        }

                        if (infoPoint.m_bDefaultShow)
                        {
                            // Invoke runs CreateModel on the thread that owns the shared control
                            // and waits for it. Points with DefaultShow off get no geometry now;
                            // SetVisiable(true) builds it later.
                            PublicMessage.g_stPublicControl.Invoke(myShowDelegate = () =>
                            {
                                infoPoint.CreateModel();
                            });                            
                        }
                    }
                }
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }
        #endregion

        #region 自建模型

        /// <summary>
        /// 自建模型
        /// </summary>
        /// <param name="strImageName">图片名称</param>
        /// <param name="strType">类型</param>
        /// <param name="strGroupGuid">分组</param>
        /// <returns>信息点</returns>
        public static InfoPoint CreateModel(string strImageName, string strType, string strGroupGuid)
        {
            try
            {
                // A point placed from scratch gets a fresh lowercase guid, the same case InitData
                // gives loaded guids, and a placeholder name; position, KW and display flags keep
                // their field defaults.
                InfoPoint infoPoint = new InfoPoint();
                infoPoint.m_strModelGuid = System.Guid.NewGuid().ToString().ToLower();
                infoPoint.m_strModelName = "模型名称";
                infoPoint.m_strModelType = strType;
                infoPoint.m_strGroupGuid = strGroupGuid;
                infoPoint.m_strPicName = strImageName;
                // Any edit still in progress is closed before a new object is made.
                g_stObjEditor.FinishEdit();

                // One geometry factory is created lazily and shared by every build method.
                if (g_stGeometryFactory == null)
                {
                    g_stGeometryFactory = new Gvitech.CityMaker.FdeGeometry.GeometryFactory();
                }

                string strModelPath = "";

                // The model sits in a folder named after the file without its extension. For
                // "pump.osg" the last four characters are cut, giving
                // {resource}\Model\Device\pump\pump.osg; for "fan.x" two are cut, giving
                // {resource}\Model\Device\fan\fan.x. The tests use Contains and check ".osg"
                // first; a name with neither leaves the path empty.
                if (strImageName.ToLower().Contains(".osg"))
                {
                    strModelPath = string.Format("{0}\\Model\\Device\\{1}\\{2}", g_stStr3DResource, strImageName.Substring(0, (strImageName.Length - 4)), strImageName);
                }
                else if (strImageName.ToLower().Contains(".x"))
                {
                    strModelPath = string.Format("{0}\\Model\\Device\\{1}\\{2}", g_stStr3DResource, strImageName.Substring(0, (strImageName.Length - 2)), strImageName);
                }
                // An empty or absent path is logged and null comes back, so callers must handle
                // null.
                if (!File.Exists(strModelPath))
                {
                    DORTATEC.ErrorsAccess.WriteStr(strModelPath + "不存在！");
                    return null;
                }
                Gvitech.CityMaker.FdeGeometry.CRSFactory myCrsFactory = new Gvitech.CityMaker.FdeGeometry.CRSFactory();
                // The model point takes the scene's current coordinate system, built from its WKT
                // text.
                string strWkt = g_stAxRenderControl3DMap.GetCurrentCrsWKT();

                //创建可视化对象
                infoPoint.m_modelPoint = g_stGeometryFactory.CreateGeometry(Gvitech.CityMaker.FdeGeometry.gviGeometryType.gviGeometryModelPoint,
                        Gvitech.CityMaker.FdeGeometry.gviVertexAttribute.gviVertexAttributeZ) as Gvitech.CityMaker.FdeGeometry.IModelPoint;
                // The point starts at the origin; ConfigInfoPoint then lets the user move it with
                // the editor.
                infoPoint.m_modelPoint.SetCoords(0, 0, 0, 0, 0);
                infoPoint.m_modelPoint.ModelName = strModelPath;
                infoPoint.m_modelPoint.SpatialCRS = myCrsFactory.CreateFromWKT(strWkt) as Gvitech.CityMaker.FdeGeometry.ISpatialCRS;
                Gvitech.CityMaker.Math.IEnvelope envelope = null;

                //从缓存中获取模型大小信息
                if (!g_stHashEnvelope.ContainsKey(strImageName))
                {
                    // On a cache miss the model file is loaded only to read its bounding envelope,
                    // which is cached by image name so later points using the same file skip the
                    // load.
                    Gvitech.CityMaker.Resource.IResourceFactory resource = new Gvitech.CityMaker.Resource.ResourceFactory();
                    Gvitech.CityMaker.Common.IPropertySet outProperty = new Gvitech.CityMaker.Common.PropertySet();
                    Gvitech.CityMaker.Resource.IModel outModel = null;
                    Gvitech.CityMaker.Math.IMatrix outMatrix = null;

                    resource.CreateModelAndImageFromFile(strModelPath, ref outProperty, ref outModel, ref outMatrix);
                    // Unlike the instance CreateModel, outModel is not checked for null: a file
                    // that yields no model throws here, and the catch returns null.
                    envelope = outModel.Envelope;
                    g_stHashEnvelope.Add(strImageName, envelope);
                }
                else
                {
                    envelope = g_stHashEnvelope[strImageName] as Gvitech.CityMaker.Math.IEnvelope;
                }
                infoPoint.m_modelPoint.ModelEnvelope = envelope;
                //创建渲染对象
                infoPoint.m_rModelPoint = g_stAxRenderControl3DMap.ObjectManager.CreateRenderModelPoint(infoPoint.m_modelPoint, null, g_stGuidRootId);
                infoPoint.m_rModelPoint.VisibleMask = Gvitech.CityMaker.RenderControl.gviViewportMask.gviView0;
                // m_guidModel holds the render object's guid, not m_strModelGuid, which is the
                // database key.
                infoPoint.m_guidModel = infoPoint.m_rModelPoint.Guid;

                //骨骼动画
                if (strImageName.ToLower().Contains(".x"))
                {
                    // A .x file also gets a skinned mesh built on the same model point; it loops
                    // its animation but is created hidden, so the static render object is what
                    // shows.
                    infoPoint.m_skinMeshPlane = g_stAxRenderControl3DMap.ObjectManager.CreateSkinnedMesh(infoPoint.m_modelPoint, g_stGuidRootId);
                    infoPoint.m_skinMeshPlane.Loop = true;
                    infoPoint.m_skinMeshPlane.Play();
                    infoPoint.m_skinMeshPlane.VisibleMask = Gvitech.CityMaker.RenderControl.gviViewportMask.gviViewNone;
                }

                //加载属性到链表
                if (!g_stHash3DInfo.ContainsKey(infoPoint.m_strModelGuid))
                {
                    // Registered at once, so GetInfoPointByRmodelGuid finds the point before it is
                    // saved anywhere.
                    g_stHash3DInfo.Add(infoPoint.m_strModelGuid, infoPoint);
                }

                return infoPoint;

            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
                return null;
            }
        }
        #endregion

        #region 自建模型(含矩阵)
        /// <summary>
        /// 自建模型(含矩阵)
        /// </summary>
        /// <param name="strImageName">图片名称</param>
        /// <param name="strType">类型</param>
        /// <param name="strGroupGuid">分组</param>
        /// <param name="dMaxVisibleDistance">视距</param>
        /// <param name="fMatrix33">运动信息</param>
        /// <returns>信息点</returns>
        public static InfoPoint CreateModel(string strImageName, string strType, string strGroupGuid, double dMaxVisibleDistance, double dMinVisibleDistance, float[] fMatrix33)
        {
            try
            {
                // Same path, file and envelope handling as the overload above, but this one
                // applies a matrix and visible distances, sets no coordinate system, makes no
                // skinned mesh and starts move editing itself.
                g_stObjEditor.FinishEdit();

                if (g_stGeometryFactory == null)
                {
                    g_stGeometryFactory = new Gvitech.CityMaker.FdeGeometry.GeometryFactory();
                }

                string strModelPath = "";

                if (strImageName.ToLower().Contains(".osg"))
                {
                    strModelPath = string.Format("{0}\\Model\\Device\\{1}\\{2}", g_stStr3DResource, strImageName.Substring(0, (strImageName.Length - 4)), strImageName);
                }
                else if (strImageName.ToLower().Contains(".x"))
                {
                    strModelPath = string.Format("{0}\\Model\\Device\\{1}\\{2}", g_stStr3DResource, strImageName.Substring(0, (strImageName.Length - 2)), strImageName);
                }
                if (!File.Exists(strModelPath))
                {
                    DORTATEC.ErrorsAccess.WriteStr(strModelPath + "不存在！");
                    return null;
                }


                //创建可视化对象
                Gvitech.CityMaker.FdeGeometry.IModelPoint modelPoint =
                    g_stGeometryFactory.CreateGeometry(Gvitech.CityMaker.FdeGeometry.gviGeometryType.gviGeometryModelPoint,
                        Gvitech.CityMaker.FdeGeometry.gviVertexAttribute.gviVertexAttributeZ) as Gvitech.CityMaker.FdeGeometry.IModelPoint;
                modelPoint.ModelName = strModelPath;
                modelPoint.SetCoords(0, 0, 0, 0, 0);

                Gvitech.CityMaker.Math.IEnvelope envelope = null;

                //从缓存中获取模型大小信息
                if (!g_stHashEnvelope.ContainsKey(strImageName))
                {
                    Gvitech.CityMaker.Resource.IResourceFactory resource = new Gvitech.CityMaker.Resource.ResourceFactory();
                    Gvitech.CityMaker.Common.IPropertySet outProperty = new Gvitech.CityMaker.Common.PropertySet();
                    Gvitech.CityMaker.Resource.IModel outModel = null;
                    Gvitech.CityMaker.Math.IMatrix outMatrix = null;

                    resource.CreateModelAndImageFromFile(strModelPath, ref outProperty, ref outModel, ref outMatrix);
                    envelope = outModel.Envelope;
                    g_stHashEnvelope.Add(strImageName, envelope);
                }
                else
                {
                    envelope = g_stHashEnvelope[strImageName] as Gvitech.CityMaker.Math.IEnvelope;
                }
                modelPoint.ModelEnvelope = envelope;

                // The caller's matrix is applied; LeftMouseClickEdit passes the source point's
                // m_fMatrix33, so the copy starts with the same scale and rotation.
                modelPoint.Matrix33 = fMatrix33;

                //创建渲染对象
                Gvitech.CityMaker.RenderControl.IRenderModelPoint newRenderModelPoint = g_stAxRenderControl3DMap.ObjectManager.CreateRenderModelPoint(modelPoint, null, g_stGuidRootId);
                // Both limits are set on the render object and also kept in the point's fields
                // below, so a later CreateModel() on the copy reapplies them.
                newRenderModelPoint.MaxVisibleDistance = dMaxVisibleDistance;
                newRenderModelPoint.MinVisibleDistance = dMinVisibleDistance;
                // Editing starts before the InfoPoint exists; LeftMouseClickEdit, the caller shown
                // here, calls StartEditRenderGeometry again on the returned render object and logs
                // if that fails.
                g_stObjEditor.StartEditRenderGeometry(newRenderModelPoint, Gvitech.CityMaker.RenderControl.gviGeoEditType.gviGeoEditMove);

                InfoPoint infoPoint = new InfoPoint();
                // The copy gets its own new lowercase guid, so it is a separate entry and record,
                // not an alias of the source point.
                infoPoint.m_strModelGuid = System.Guid.NewGuid().ToString().ToLower();
                infoPoint.m_rModelPoint = newRenderModelPoint;
                infoPoint.m_strModelName = "模型名称";
                infoPoint.m_modelPoint = modelPoint;
                infoPoint.m_strModelType = strType;
                infoPoint.m_strGroupGuid = strGroupGuid;
                infoPoint.m_strPicName = strImageName;
                infoPoint.m_dViewDistance = dMaxVisibleDistance;
                infoPoint.m_dMinViewDistance = dMinVisibleDistance;

                //加载属性到链表
                if (!g_stHash3DInfo.ContainsKey(infoPoint.m_strModelGuid))
                {
                    g_stHash3DInfo.Add(infoPoint.m_strModelGuid, infoPoint);
                }

                return infoPoint;

            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
                return null;
            }
        }
        #endregion

        #region 根据渲染模型获取信息点
        /// <summary>
        /// 根据渲染模型获取信息点
        /// </summary>
        /// <param name="modelGuid">渲染模型GUID</param>
        /// <returns>infopoint</returns>
        public static InfoPoint GetInfoPointByRmodelGuid(System.Guid modelGuid)
        {
            try
            {
                InfoPoint infoPoint = null;
                // Linear search over every registered point; points without a render object are
                // skipped. Null means no match, or a failure such as a call before Init.
                foreach (InfoPoint info in g_stHash3DInfo.Values)
                {
                    if (info.m_rModelPoint != null && info.m_rModelPoint.Guid == modelGuid)
                    {
                        infoPoint = info;
                        break;
                    }
                }
                return infoPoint;
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
                return null;
            }
        }
        #endregion

        #region 根据骨骼动画模型获取信息点
        /// <summary>
        /// 根据骨骼动画模型获取信息点
        /// </summary>
        /// <param name="skinMeshPlaneGuid">骨骼动画模型GUID</param>
        /// <returns></returns>
        public static InfoPoint GetInfoPointBySkinMeshPlaneGuid(System.Guid skinMeshPlaneGuid)
        {
            try
            {
                InfoPoint infoPoint = null;
                // Same linear search, matched on the skinned mesh guid, so only .x models with a
                // built mesh can match.
                foreach (InfoPoint info in g_stHash3DInfo.Values)
                {
                    if (info.m_skinMeshPlane != null && info.m_skinMeshPlane.Guid == skinMeshPlaneGuid)
                    {
                        infoPoint = info;
                        break;
                    }
                }
                return infoPoint;
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
                return null;
            }
        }

        #endregion

        #region 根据KW关键字获取信息点
        /// <summary>
        /// 根据设备ID获取信息点
        /// </summary>
        /// <param name="strKw"></param>
        /// <returns></returns>
        public static InfoPoint GetInfoPointByKW(string strKw)
        {
            try
            {
                InfoPoint infoPoint = null;
                // Exact, case-sensitive comparison. Nothing here keeps KW values unique and
                // Hashtable order is unspecified, so with duplicates any one of them may come
                // back; a point from the static CreateModel has an empty KW and matches an empty
                // search.
                foreach (InfoPoint info in g_stHash3DInfo.Values)
                {
                    if (info.m_strKw == strKw)
                    {
                        infoPoint = info;
                        break;
                    }
                }
                return infoPoint;
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
                return null;
            }
        }
        #endregion

        #region 自建模型进行设置
        /// <summary>
        /// 自建模型进行设置
        /// </summary>
        /// <param name="strModelImage">图片名称</param>
        /// <param name="strInfoPointType">类型</param>
        /// <param name="strGroupGuid">分组</param>
        /// <returns>信息点</returns>
        public static InfoPoint ConfigInfoPoint(string strModelImage, string strInfoPointType,string strGroupGuid)
        {
            try
            {
                // Edit mode is set first so the editor can take the new object.
                g_stAxRenderControl3DMap.InteractMode = Gvitech.CityMaker.RenderControl.gviInteractMode.gviInteractEdit;
                //创建模型
                g_stObjInfoPoint = CreateModel(strModelImage, strInfoPointType, strGroupGuid);
                // The single static slot is overwritten, so a second placement started before the
                // first finishes replaces the point the static edit-finish handler will read. If
                // CreateModel returned null, this throws, the catch returns null and edit mode
                // stays on.
                g_stObjInfoPoint.m_strViewPoint = GetCurrent3DViewPoint();
                //创建编辑完成事件
                g_stAxRenderControl3DMap.RcObjectEditFinish -= new Gvitech.CityMaker.Controls._IRenderControlEvents_RcObjectEditFinishEventHandler(g_axRenderControl3DMap_RcObjectEditFinish);
                g_stAxRenderControl3DMap.RcObjectEditFinish += new Gvitech.CityMaker.Controls._IRenderControlEvents_RcObjectEditFinishEventHandler(g_axRenderControl3DMap_RcObjectEditFinish);

                // A refused edit is only logged with the control's last error; the point is still
                // returned and stays registered.
                if (g_stObjEditor.StartEditRenderGeometry(g_stObjInfoPoint.m_rModelPoint, Gvitech.CityMaker.RenderControl.gviGeoEditType.gviGeoEditMove) == false)
                {
                    DORTATEC.ErrorsAccess.WriteStr(g_stAxRenderControl3DMap.GetLastError().ToString());
                }
                return g_stObjInfoPoint;
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
                return null;
            }
        }
        #endregion

        #region 获取当前视点
        /// <summary>
        /// 获取当前视点
        /// </summary>
        /// <returns>x,y,z,heading,tilt,roll</returns>
        public static string GetCurrent3DViewPoint()
        {
            try
            {
                Gvitech.CityMaker.Math.IVector3 vecPosition;
                Gvitech.CityMaker.Math.IEulerAngle angle;
                g_stAxRenderControl3DMap.Camera.GetCamera(out vecPosition, out angle);
                // Each value is written with two decimals in the order x,y,z,heading,tilt,roll; a
                // camera at (100.456, 20, 3) with heading 90 gives "100.46,20.00,3.00,90.00,...".
                // FlyToInfoPoint splits this on commas, so the round trip needs a culture whose
                // decimal separator is not a comma.
                string strPosition = string.Format("{0},{1},{2}", vecPosition.X.ToString("0.00"), vecPosition.Y.ToString("0.00"), vecPosition.Z.ToString("0.00"));
                string strAngle = string.Format("{0},{1},{2}", angle.Heading.ToString("0.00"), angle.Tilt.ToString("0.00"), angle.Roll.ToString("0.00"));
                return strPosition + "," + strAngle;
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
                // An empty string on failure; FlyToInfoPoint treats it as not having six parts.
                return "";
            }
        }
        #endregion

        #region 设置选择模式
        /// <summary>
        /// 设置选择模式
        /// </summary>
        public static void SetSelectModel()
        {
            try
            {
                // Restores the state the edit-finish handlers leave behind: everything selectable,
                // normal interaction, no highlights.
                g_stAxRenderControl3DMap.MouseSelectObjectMask = Gvitech.CityMaker.RenderControl.gviMouseSelectObjectMask.gviSelectAll;
                g_stAxRenderControl3DMap.InteractMode = Gvitech.CityMaker.RenderControl.gviInteractMode.gviInteractNormal;
                g_stAxRenderControl3DMap.FeatureManager.UnhighlightAll();
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }
        #endregion

        #region 根据类型获取应用
        /// <summary>
        /// 根据类型获取应用
        /// </summary>
        /// <param name="strType">信息点类型</param>
        /// <returns>应用列表</returns>
        public static List<AppInfo> GetAppNameByType(string strType)
        {
            try
            {
                List<AppInfo> listAppInfo = new List<AppInfo>();
                // Null, not an empty list, when the type table is missing or empty or no row
                // matches; LeftMouseClick treats null and empty alike.
                if (g_stdsTypeApp == null || g_stdsTypeApp.Tables.Count == 0 || g_stdsTypeApp.Tables[0].Rows.Count == 0)
                {
                    return null;
                }
                // The type is embedded in a DataTable filter; single quotes are doubled so a name
                // such as a'b becomes 'a''b' and cannot end the literal early, and null is treated
                // as an empty name.
                DataRow[] drsApp = g_stdsTypeApp.Tables[0].Select(string.Format("InfoPointTypeName = '{0}'", (strType ?? "").Replace("'", "''")));
                if (drsApp == null || drsApp.Length == 0)
                {
                    return null;
                }
                foreach (DataRow rowApp in drsApp)
                {
                    // One AppInfo per matching row, in table order; RespondsLeftClieck later
                    // chooses the menu form by this count.
                    AppInfo objApp = new AppInfo(rowApp);
                    listAppInfo.Add(objApp);
                }
                return listAppInfo;
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
                return null;
            }
        }
        #endregion

        #region 管道
        /// <summary>
        /// 管道线
        /// </summary>
        /// <param name="iType"></param>
        /// <returns></returns>
        private static List<ITerrain3DArrow> DrawLine(IPosition position1, IPosition position2, int iType, Color colorFill, Color colorLine, double dInterval, double dLenth)
        {
            try
            {
                // Places arrows of length dLenth every dLenth + dInterval units along the straight
                // line from position1 to position2, each turned to point along it.
                List<ITerrain3DArrow> listArrow = new List<ITerrain3DArrow>();
                // Working from absolute differences keeps every angle between 0 and 90 degrees;
                // the quadrant tests below restore direction and sign.
                double dxx = Math.Abs(position2.X - position1.X);
                double dyy = Math.Abs(position2.Y - position1.Y);
                //水平距离
                double dl = Math.Sqrt(Math.Pow(dxx, 2) + Math.Pow(dyy, 2));
                // dCosa is the cosine of the horizontal direction against the X axis, and da2 the
                // same angle in degrees, since 180 / (π / da) equals da × 180 / π. When both
                // points share X and Y, dl is zero and these become NaN, but then no quadrant test
                // below applies.
                double dCosa = dxx / dl;
                //水平角度
                double da = Math.Acos(dCosa);
                double da2 = 180 / (Math.PI / da);

                // dq is the full 3D distance and dCosa2 the cosine of the angle from the vertical;
                // da4 is that angle in degrees, 90 for a level line and 0 for a vertical one.
                double dzz = Math.Abs(position2.Altitude - position1.Altitude);
                //实际距离
                double dq = Math.Sqrt(Math.Pow(dzz, 2) + Math.Pow(dl, 2));
                double dCosa2 = dzz / dq;
                //垂直角度
                double da3 = Math.Acos(dCosa2);
                double da4 = 180 / (Math.PI / da3);

                //循环个数
                double dxh = dq / (dLenth + dInterval);

                //高度差
                double dCosaGD = (dLenth + dInterval) * dCosa2;
                // Each step of dLenth + dInterval splits into a rise dCosaGD and a horizontal run
                // dhypotenuseGD, and the run splits into an X part dJLC and a Y part dJLCC. For
                // (0,0,0) to (3,4,0) with length and interval 1: dq = 5, rise 0, run 2, X step
                // 1.2, Y step 1.6.
                double dhypotenuseGD2 = Math.Pow((dLenth + dInterval), 2) - Math.Pow(dCosaGD, 2);
                double dhypotenuseGD = Math.Sqrt(dhypotenuseGD2);

                //距离差
                double dJLC = dhypotenuseGD * dCosa;
                double dJLC2 = Math.Pow(dhypotenuseGD, 2) - Math.Pow(dJLC, 2);
                double dJLCC = Math.Sqrt(dJLC2);

                // The loop runs while i is below the real quotient dq / step, so a partial last
                // step still gets an arrow: dq = 5 and step 2 give 2.5 and arrows at i = 0, 1, 2,
                // placed at (0,0), (1.2,1.6) and (2.4,3.2). Identical points give zero arrows.
                for (int i = 0; i < dxh; i++)
                {
                    Gvitech.CityMaker.RenderControl.IPosition position = new Gvitech.CityMaker.RenderControl.Position();
                    // Two devices one above the other keep the arrows over the first one.
                    position.X = position1.X;
                    position.Y = position1.Y;

                    //计算水平角度
                    if (position2.X >= position1.X && position2.Y > position1.Y)
                    {
                        // The four quadrant tests are disjoint, so at most one sets the position
                        // and heading; cases with equal X or equal Y fall into exactly one of
                        // them. In the example the first applies and the heading is 90 − 53.13 =
                        // 36.87 degrees.
                        position.X = i * (dJLC) + position1.X;
                        position.Y = i * (dJLCC) + position1.Y;
                        position.Heading = 90 - da2;
                    }
                    if (position2.X <= position1.X && position2.Y < position1.Y)
                    {

                        position.X = position1.X - i * (dJLC);
                        position.Y = position1.Y - i * (dJLCC);
                        position.Heading = -90 - da2;
                    }
                    if (position2.X > position1.X && position2.Y <= position1.Y)
                    {
                        position.X = i * (dJLC) + position1.X;
                        position.Y = position1.Y - i * (dJLCC);
                        position.Heading = 90 + da2;
                    }

                    if (position2.X < position1.X && position2.Y >= position1.Y)
                    {
                        position.X = position1.X - i * (dJLC);
                        position.Y = i * (dJLCC) + position1.Y;
                        position.Heading = da2 - 90;
                    }

                    //计算垂直高度
                    if (position2.Altitude > position1.Altitude)
                    {
                        // Altitude climbs or drops by the rise per step, and the tilt is the
                        // elevation above level, positive when climbing. A level line has da4 = 90
                        // and so a tilt of 0 in either branch.
                        position.Altitude = position1.Altitude + dCosaGD * i;
                        position.Tilt = 90 - da4;
                    }
                    else
                    {
                        position.Altitude = position1.Altitude - dCosaGD * i;
                        position.Tilt = da4 - 90;
                    }

                    position.Roll = 0;

                    // Each arrow is made under the root node with the line and fill colours; its
                    // height and viewing distance are set right after creation.
                    Gvitech.CityMaker.RenderControl.ITerrain3DArrow objArrow = g_stAxRenderControl3DMap.ObjectManager.Create3DArrow(position, dLenth, iType, 1.0, colorLine, colorFill, g_stGuidRootId);
                    listArrow.Add(objArrow);
                    objArrow.Height = 0.01;
                    objArrow.ViewingDistance = 1000;
                }

                // The caller owns the returned arrows; null on failure, which the public DrawLine
                // skips.
                return listArrow;
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
                return null;
            }
        }

        /// <summary>
        /// 根据标识线
        /// </summary>
        /// <param name="strDeviceList">设备列表</param>
        public static void DrawLine(string strLineName, string[] strDeviceList)
        {
            try
            {
                // Nothing is drawn or stored for a null or empty list.
                if (strDeviceList == null || strDeviceList.Length == 0)
                {
                    return;
                }

                List<Gvitech.CityMaker.RenderControl.IPosition> listPosition = new List<Gvitech.CityMaker.RenderControl.IPosition>();

                // Devices are looked up by KW in list order and unknown KWs are dropped, so
                // segments join consecutive found devices: with A, B, C and B unknown, one segment
                // runs from A to C.
                foreach (string strKw in strDeviceList)
                {
                    InfoPoint objInfoPoint = GetInfoPointByKW(strKw);
                    if (objInfoPoint != null)
                    {
                        Gvitech.CityMaker.RenderControl.IPosition position = new Gvitech.CityMaker.RenderControl.Position();
                        // The stored database coordinates are used, not the current render
                        // position, so a point shifted with Move is drawn from its saved place.
                        position.X = objInfoPoint.m_dX;
                        position.Y = objInfoPoint.m_dY;
                        position.Altitude = objInfoPoint.m_dZ;
                        position.Heading = 0;
                        position.Tilt = 0;
                        position.Roll = 0;
                        listPosition.Add(position);
                    }
                }
                List<ITerrain3DArrow> listArrow = new List<ITerrain3DArrow>();

                // n found devices give n − 1 segments, each drawn with type 0, yellow, interval 1
                // and length 1, which is an arrow every 2 units. With fewer than two devices the
                // list stays empty, but the name is still stored.
                for (int i = 0; i < listPosition.Count - 1; i++)
                {
                    List<ITerrain3DArrow> listArrowTemp = DrawLine(listPosition[i], listPosition[i + 1],0,Color.Yellow,Color.Yellow,1,1);
                    if (listArrowTemp != null)
                    {
                        listArrow.AddRange(listArrowTemp);
                    }
                }

                // A name that is already stored gets the arrows drawn in this call added to its
                // list, so DeleteLine removes them all.
                if (!g_stHash3DArrow.ContainsKey(strLineName))
                {
                    g_stHash3DArrow.Add(strLineName, listArrow);
                }
                else
                {
                    (g_stHash3DArrow[strLineName] as List<ITerrain3DArrow>).AddRange(listArrow);
                }
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }
        #endregion

        #region 删除标识线
        /// <summary>
        /// 根据标识线名称删除标识线
        /// </summary>
        /// <param name="strLineName">标识线名称</param>
        public static void DeleteLine(string strLineName)
        {
            try
            {
                // Unknown names are ignored.
                if (!g_stHash3DArrow.ContainsKey(strLineName))
                {
                    return;
                }
                List<ITerrain3DArrow> listArrow = g_stHash3DArrow[strLineName] as List<ITerrain3DArrow>;
                // An empty list returns here, so its name stays in the table and a later DrawLine
                // with that name appends to it.
                if (listArrow == null || listArrow.Count == 0)
                {
                    return;
                }
                foreach (ITerrain3DArrow arrow in listArrow)
                {
                    // Each arrow is removed from the scene by guid before the list and the name
                    // are dropped.
                    g_stAxRenderControl3DMap.ObjectManager.DeleteObject(arrow.Guid);
                }
                listArrow.Clear();
                g_stHash3DArrow.Remove(strLineName);
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }
        #endregion

        #region 声明
        #region 初始化数据
        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="row3DInfo"></param>
        public bool InitData(DataRow row3DInfo)
        {
            try
            {
                //初始化缩放信息
                m_fMatrix33 = new float[9] { 1, 0, 0, 0, 1, 0, 0, 0, 1 };

                // The matrix starts as identity; ScaleX, ScaleY and ScaleZ each hold one row as
                // three comma-separated numbers. "2,0,0" in ScaleX makes the first row 2,0,0; any
                // other count leaves that row as identity, and a non-number throws and ends the
                // method with false.
                string[] strMatrix;
                strMatrix = row3DInfo["ScaleX"].ToString().Split(new string[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);
                if (strMatrix.Length == 3)
                {
                    m_fMatrix33[0] = float.Parse(strMatrix[0]);
                    m_fMatrix33[1] = float.Parse(strMatrix[1]);
                    m_fMatrix33[2] = float.Parse(strMatrix[2]);
                }

                strMatrix = row3DInfo["ScaleY"].ToString().Split(new string[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);
                if (strMatrix.Length == 3)
                {
                    m_fMatrix33[3] = float.Parse(strMatrix[0]);
                    m_fMatrix33[4] = float.Parse(strMatrix[1]);
                    m_fMatrix33[5] = float.Parse(strMatrix[2]);
                }

                strMatrix = row3DInfo["ScaleZ"].ToString().Split(new string[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);
                if (strMatrix.Length == 3)
                {
                    m_fMatrix33[6] = float.Parse(strMatrix[0]);
                    m_fMatrix33[7] = float.Parse(strMatrix[1]);
                    m_fMatrix33[8] = float.Parse(strMatrix[2]);
                }

                //初始化信息点属性
                m_strModelGuid = row3DInfo["Model3DGuid"].ToString().ToLower();
                // The guid above is lowercased so it matches the keys made by the static
                // CreateModel overloads; the name read here becomes the text label.
                m_strModelName = row3DInfo["Device3DModelMark"].ToString();
                m_strModelType = row3DInfo["Model3DType"].ToString();
                //加载属性时，可视距离小于10的，弹出窗口可能会有问题
                double.TryParse(row3DInfo["MaxViewRange"].ToString(), out m_dViewDistance);
                // TryParse writes 0 when a value does not parse, so an empty MaxViewRange gives a
                // maximum distance of 0, not the field default of 150; the minimum comes from the
                // MixViewRange column.
                double.TryParse(row3DInfo["MixViewRange"].ToString(), out m_dMinViewDistance);
                m_strPicName = row3DInfo["ImageName"].ToString();
                // Each flag is true only for "1" or "true" in any casing; empty or other text
                // gives false, even for ImageLabelShow, whose field default is true.
                m_bDefaultShow = row3DInfo["DefaultShow"].ToString() == "1" || row3DInfo["DefaultShow"].ToString().ToLower() == "true" ? true : false;
                m_bLabelShow = row3DInfo["LabelShow"].ToString() == "1" || row3DInfo["LabelShow"].ToString().ToLower() == "true" ? true : false;
                m_bImageLabelShow = row3DInfo["ImageLabelShow"].ToString() == "1" || row3DInfo["ImageLabelShow"].ToString().ToLower() == "true" ? true : false;

                //文字标签
                if (row3DInfo["LabelTextColor"].ToString() == "")
                {
                    m_colorText = Color.Yellow;
                }
                else
                {
                    // The colour is a Win32 COLORREF integer with red in the low byte, so 255 is
                    // red and 65280 green; a non-integer throws and the method returns false with
                    // later fields unset.
                    m_colorText = System.Drawing.ColorTranslator.FromWin32(int.Parse(row3DInfo["LabelTextColor"].ToString()));
                }
                if (row3DInfo["LabelTextSize"].ToString() == "")
                {
                    m_iTextSize = 15;
                }
                else
                {
                    // An empty size keeps 15; a non-integer throws as the colour does.
                    m_iTextSize = int.Parse(row3DInfo["LabelTextSize"].ToString());
                }

                // An empty font name falls back to the default font.
                m_strFontName = row3DInfo["TextFontName"].ToString() == "" ? "微软雅黑" : row3DInfo["TextFontName"].ToString();

                m_strGroupGuid = row3DInfo["GroupGuid"].ToString();
                m_strKw = row3DInfo["KW"].ToString();
                // The observation point fills both the saved and the current view; Move and
                // MoveLoaded later change only the current one, and RePosition writes the saved
                // one.
                m_strViewPoint = row3DInfo["ObsPoint"].ToString();
                m_strCurrViewPoint = row3DInfo["ObsPoint"].ToString();
                m_strType = row3DInfo["Setting"].ToString();
                // Needs g_stdsTypeApp loaded; the list is null when the type has no apps.
                m_listAppInfo = GetAppNameByType(m_strModelType);
                //设备坐标
                double.TryParse(row3DInfo["Device3DX"].ToString(), out m_dX);
                double.TryParse(row3DInfo["Device3DY"].ToString(), out m_dY);
                double.TryParse(row3DInfo["Device3DZ"].ToString(), out m_dZ);

                m_strAlarmLinkMotion = row3DInfo["AlarmLinkMotion"].ToString();
                m_strAccessAlarmLinkMotion = row3DInfo["AccessAlarmLinkMotion"].ToString();

                // Kept raw; each label builder parses it when it runs.
                m_strLabelOffset = row3DInfo["LabelOffSet"].ToString();

                return true;
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
                return false;
            }
        }
        #endregion

        #region 创建模型
        /// <summary>
        /// 创建模型
        /// </summary>
        public void CreateModel()
        {
            try
            {
                // Builds or refreshes this point's scene objects from its fields. Objects that
                // already exist are reused, so calling it again, as SetVisiable(true) and
                // SetLabelVisiable(true) do, moves and reshows them instead of adding copies.
                if (g_stGeometryFactory == null)
                {
                    g_stGeometryFactory = new Gvitech.CityMaker.FdeGeometry.GeometryFactory();
                }

                string strModelPath = "";

                // Same path rule as the static builders: folder named after the file without its
                // extension; a missing file is logged and nothing is built.
                if (m_strPicName.ToLower().Contains(".osg"))
                {
                    strModelPath = string.Format("{0}\\Model\\Device\\{1}\\{2}", g_stStr3DResource, m_strPicName.Substring(0, (m_strPicName.Length - 4)), m_strPicName);
                }
                else if (m_strPicName.ToLower().Contains(".x"))
                {
                    strModelPath = string.Format("{0}\\Model\\Device\\{1}\\{2}", g_stStr3DResource, m_strPicName.Substring(0, (m_strPicName.Length - 2)), m_strPicName);
                }
                if (!File.Exists(strModelPath))
                {
                    DORTATEC.ErrorsAccess.WriteStr(strModelPath + "不存在！");
                    return;
                }
                Gvitech.CityMaker.Math.IEnvelope envelope = null;
                //创建可视化对象
                if (m_modelPoint == null)
                {
                    // Geometry and envelope are set up only the first time.
                    m_modelPoint =
                        g_stGeometryFactory.CreateGeometry(Gvitech.CityMaker.FdeGeometry.gviGeometryType.gviGeometryModelPoint,
                            Gvitech.CityMaker.FdeGeometry.gviVertexAttribute.gviVertexAttributeZ) as Gvitech.CityMaker.FdeGeometry.IModelPoint;

                    m_modelPoint.ModelName = strModelPath;

                    //从缓存中获取模型大小信息
                    if (!g_stHashEnvelope.ContainsKey(m_strPicName))
                    {
                        Gvitech.CityMaker.Resource.IResourceFactory resource = new Gvitech.CityMaker.Resource.ResourceFactory();
                        Gvitech.CityMaker.Common.IPropertySet outProperty = new Gvitech.CityMaker.Common.PropertySet();
                        Gvitech.CityMaker.Resource.IModel outModel = null;
                        Gvitech.CityMaker.Math.IMatrix outMatrix = null;

                        resource.CreateModelAndImageFromFile(strModelPath, ref outProperty, ref outModel, ref outMatrix);
                        // A null model leaves the envelope null and caches nothing, so the next
                        // build tries the file again.
                        if (outModel != null)
                        {
                            envelope = outModel.Envelope;
                            g_stHashEnvelope.Add(m_strPicName, envelope);
                        }
                    }
                    else
                    {
                        envelope = g_stHashEnvelope[m_strPicName] as Gvitech.CityMaker.Math.IEnvelope;
                    }
                    m_modelPoint.ModelEnvelope = envelope;
                }
                // Name, coordinates and matrix are reapplied on every call, so changes to m_dX,
                // m_dY, m_dZ and m_fMatrix33 show on the next build.
                m_modelPoint.ModelName = strModelPath;
                m_modelPoint.SetCoords(m_dX, m_dY, m_dZ, 0, 0);
                m_modelPoint.Matrix33 = m_fMatrix33;
                //创建渲染对象
                if (m_rModelPoint == null)
                {
                    m_rModelPoint = g_stAxRenderControl3DMap.ObjectManager.CreateRenderModelPoint(m_modelPoint, null, g_stGuidRootId);
                }

                // If the control cannot make the render object, nothing further is set up,
                // including labels and registration.
                if (m_rModelPoint == null)
                {
                    DORTATEC.ErrorsAccess.WriteStr("模型创建失败！");
                    return;
                }
                // Distance limits are reapplied from the fields on every call.
                m_rModelPoint.MaxVisibleDistance = m_dViewDistance;
                m_rModelPoint.MinVisibleDistance = m_dMinViewDistance;

                Gvitech.CityMaker.Math.IVector3 iv3Position = new Vector3();
                iv3Position.Set(m_dX, m_dY, m_dZ);
                // The render object's position is set to the stored coordinates as well as the
                // geometry's.
                m_rModelPoint.Position = iv3Position;

                // For a .x model this guid is replaced below by the skinned mesh guid.
                m_guidModel = m_rModelPoint.Guid;
                // Showing in viewport 0 here is what undoes the hiding done by SetVisiable(false).
                m_rModelPoint.VisibleMask = Gvitech.CityMaker.RenderControl.gviViewportMask.gviView0;

                //骨骼动画
                if (m_strPicName.ToLower().Contains(".x"))
                {
                    // The skinned mesh is created once, rebound to the current model point, looped
                    // with the same distance limits, and kept hidden, as in the static builder.
                    if (m_skinMeshPlane == null)
                    {
                        m_skinMeshPlane = g_stAxRenderControl3DMap.ObjectManager.CreateSkinnedMesh(m_modelPoint, g_stGuidRootId);
                    }

                    if (m_skinMeshPlane == null)
                    {
                        DORTATEC.ErrorsAccess.WriteStr("骨骼动画创建失败！");
                        return;
                    }

                    m_skinMeshPlane.ModelPoint = m_modelPoint;
                    m_skinMeshPlane.Loop = true;
                    m_skinMeshPlane.Play();
                    m_skinMeshPlane.MaxVisibleDistance = m_dViewDistance;
                    m_skinMeshPlane.MinVisibleDistance = m_dMinViewDistance;
                    m_guidModel = m_skinMeshPlane.Guid;

                    m_skinMeshPlane.VisibleMask = Gvitech.CityMaker.RenderControl.gviViewportMask.gviViewNone;
                }

                //加载属性到链表
                if (!g_stHash3DInfo.ContainsKey(m_strModelGuid))
                {
                    g_stHash3DInfo.Add(m_strModelGuid, this);
                }

                //偏移
                string[] strOffsets = m_strLabelOffset.Split(new string[] { ",", "，" }, System.StringSplitOptions.RemoveEmptyEntries);
                double dX = 0;
                double dY = 0;
                double dZ = 0;
                if (strOffsets.Length == 3)
                {
                    double.TryParse(strOffsets[0].Trim(), out dX);
                    double.TryParse(strOffsets[1].Trim(), out dY);
                    double.TryParse(strOffsets[2].Trim(), out dZ);
                }
                //文字标签
                if (m_bLabelShow)
                {
                    // Labels are rebuilt with no extra shift; each builder adds m_strLabelOffset
                    // itself and deletes any label it made before.
                    CreateTextLabel(0, 0, 0);
                }

                //图片标签
                if (m_bImageLabelShow)
                {
                    CreateImageLabel(0, 0, 0);
                }
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }
        #endregion

        #region 文字标签
        /// <summary>
        /// 文字标签
        /// </summary>
        /// <param name="iX"></param>
        /// <param name="iY"></param>
        /// <param name="iZ"></param>
        private void CreateTextLabel(int iX, int iY, int iZ)
        {
            try
            {
                // Deleting the old label first keeps one text label per point however often the
                // model is rebuilt.
                if (m_textLabel != null)
                {
                    g_stAxRenderControl3DMap.ObjectManager.DeleteObject(m_textLabel.Guid);
                    m_textLabel = null;
                }

                //计算偏移
                string[] strOffsets = m_strLabelOffset.Split(new string[] { ",", "，" }, System.StringSplitOptions.RemoveEmptyEntries);
                double dX = 0;
                double dY = 0;
                double dZ = 0;
                if (strOffsets.Length == 3)
                {
                    double.TryParse(strOffsets[0].Trim(), out dX);
                    double.TryParse(strOffsets[1].Trim(), out dY);
                    double.TryParse(strOffsets[2].Trim(), out dZ);
                }
                // The label sits over the centre of the model point's envelope in X and Y and at
                // its top Z, plus the offset and the iX, iY, iZ shift, and shares the model's
                // distance limits. A point with no model point throws here and the failure is
                // logged.
                m_textLabel = TextLabel.CreateLabel(m_strModelName, m_colorText, m_strFontName, m_iTextSize, m_modelPoint.Envelope.Center.X + dX + iX, m_modelPoint.Envelope.Center.Y + dY + iY, m_modelPoint.Envelope.MaxZ + dZ + iZ);
                m_textLabel.MinVisibleDistance = m_dMinViewDistance;
                m_textLabel.MaxVisibleDistance = m_dViewDistance;
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }

        /// <summary>
        /// 图标标签
        /// </summary>
        /// <param name="iX"></param>
        /// <param name="iY"></param>
        /// <param name="iZ"></param>
        private void CreateImageLabel(int iX, int iY, int iZ)
        {
            try
            {
                // The previous icon is deleted first, as with the text label.
                if (m_imageLabel != null)
                {
                    g_stAxRenderControl3DMap.ObjectManager.DeleteObject(m_imageLabel.Guid);
                    m_imageLabel = null;
                }
                //计算偏移
                string[] strOffsets = m_strLabelOffset.Split(new string[] { ",", "，" }, System.StringSplitOptions.RemoveEmptyEntries);
                double dX = 0;
                double dY = 0;
                double dZ = 0;
                if (strOffsets.Length == 3)
                {
                    double.TryParse(strOffsets[0].Trim(), out dX);
                    double.TryParse(strOffsets[1].Trim(), out dY);
                    double.TryParse(strOffsets[2].Trim(), out dZ);
                }
                // The icon name is the model name lowercased with its extension swapped for .png:
                // "Pump.osg" gives "pump.png" and "Fan.X" gives "fan.png".
                string imageName = m_strPicName.ToLower().Replace(".osg", ".png");
                imageName = imageName.ToLower().Replace(".X", ".png");
                imageName = imageName.ToLower().Replace(".x", ".png");

                // Placed like the text label; the icon uses the model's maximum view distance.
                m_imageLabel = TextLabel.CreateImageLabel(m_modelPoint.Envelope.Center.X + dX + iX, m_modelPoint.Envelope.Center.Y + dY + iY, m_modelPoint.Envelope.MaxZ + dZ + iZ,
                    m_dViewDistance, 0, imageName);
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }
        #endregion

        #region 自建模型
        /// <summary>
        /// 在指定位置创建模型
        /// </summary>
        /// <param name="dX">X坐标</param>
        /// <param name="dY">Y坐标</param>
        /// <param name="dZ">Z坐标</param>
        public void CreateModel(double dX, double dY, double dZ)
        {
            try
            {
                // Builds at the given coordinates rather than the stored ones; m_dX, m_dY and m_dZ
                // are not changed, so a later CreateModel() puts the model back at the stored
                // place.
                if (g_stGeometryFactory == null)
                {
                    g_stGeometryFactory = new Gvitech.CityMaker.FdeGeometry.GeometryFactory();
                }

                string strModelPath = "";

                if (m_strPicName.ToLower().Contains(".osg"))
                {
                    strModelPath = string.Format("{0}\\Model\\Device\\{1}\\{2}", g_stStr3DResource, m_strPicName.Substring(0, (m_strPicName.Length - 4)), m_strPicName);
                }
                else if (m_strPicName.ToLower().Contains(".x"))
                {
                    strModelPath = string.Format("{0}\\Model\\Device\\{1}\\{2}", g_stStr3DResource, m_strPicName.Substring(0, (m_strPicName.Length - 2)), m_strPicName);
                }
                if (!File.Exists(strModelPath))
                {
                    DORTATEC.ErrorsAccess.WriteStr(strModelPath + "不存在！");
                    return;
                }
                Gvitech.CityMaker.Math.IEnvelope envelope = null;
                //创建可视化对象
                if (m_modelPoint == null)
                {
                    m_modelPoint =
                        g_stGeometryFactory.CreateGeometry(Gvitech.CityMaker.FdeGeometry.gviGeometryType.gviGeometryModelPoint,
                            Gvitech.CityMaker.FdeGeometry.gviVertexAttribute.gviVertexAttributeZ) as Gvitech.CityMaker.FdeGeometry.IModelPoint;

                    m_modelPoint.ModelName = strModelPath;

                    //从缓存中获取模型大小信息
                    if (!g_stHashEnvelope.ContainsKey(m_strPicName))
                    {
                        Gvitech.CityMaker.Resource.IResourceFactory resource = new Gvitech.CityMaker.Resource.ResourceFactory();
                        Gvitech.CityMaker.Common.IPropertySet outProperty = new Gvitech.CityMaker.Common.PropertySet();
                        Gvitech.CityMaker.Resource.IModel outModel = null;
                        Gvitech.CityMaker.Math.IMatrix outMatrix = null;

                        // A file that yields no model makes the next statement throw, and the
                        // failure is logged with nothing built.
                        resource.CreateModelAndImageFromFile(strModelPath, ref outProperty, ref outModel, ref outMatrix);
                        envelope = outModel.Envelope;
                        g_stHashEnvelope.Add(m_strPicName, envelope);
                    }
                    else
                    {
                        envelope = g_stHashEnvelope[m_strPicName] as Gvitech.CityMaker.Math.IEnvelope;
                    }
                    m_modelPoint.ModelEnvelope = envelope;
                }
                m_modelPoint.ModelName = strModelPath;
                // The given coordinates go to the geometry only; unlike CreateModel(), the render
                // object's Position is not set here.
                m_modelPoint.SetCoords(dX, dY, dZ, 0, 0);
                m_modelPoint.Matrix33 = m_fMatrix33;
                //创建渲染对象
                if (m_rModelPoint == null)
                {
                    m_rModelPoint = g_stAxRenderControl3DMap.ObjectManager.CreateRenderModelPoint(m_modelPoint, null, g_stGuidRootId);
                }
                // Only the maximum distance is applied to the render object here, and m_guidModel
                // keeps the render guid even for .x models.
                m_rModelPoint.MaxVisibleDistance = m_dViewDistance;
                m_guidModel = m_rModelPoint.Guid;
                m_rModelPoint.VisibleMask = Gvitech.CityMaker.RenderControl.gviViewportMask.gviView0;

                //骨骼动画
                if (m_strPicName.ToLower().Contains(".x"))
                {
                    if (m_skinMeshPlane == null)
                    {
                        m_skinMeshPlane = g_stAxRenderControl3DMap.ObjectManager.CreateSkinnedMesh(m_modelPoint, g_stGuidRootId);
                    }

                    if (m_skinMeshPlane == null)
                    {
                        DORTATEC.ErrorsAccess.WriteStr("骨骼动画创建失败！");
                        return;
                    }

                    m_skinMeshPlane.Loop = true;
                    m_skinMeshPlane.Play();
                    m_skinMeshPlane.MaxVisibleDistance = m_dViewDistance;
                    m_skinMeshPlane.MinVisibleDistance = m_dMinViewDistance;
                    // Unlike CreateModel(), the skinned mesh is shown here in viewport 0.
                    m_skinMeshPlane.VisibleMask = Gvitech.CityMaker.RenderControl.gviViewportMask.gviView0;
                }

                //加载属性到链表
                if (!g_stHash3DInfo.ContainsKey(m_strModelGuid))
                {
                    g_stHash3DInfo.Add(m_strModelGuid, this);
                }

                //文字标签
                if (m_bLabelShow)
                {
                    CreateTextLabel(0, 0, 0);
                }

                //图片标签
                if (m_bImageLabelShow)
                {
                    CreateImageLabel(0, 0, 0);
                }
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }
        #endregion

        #region 更新矩阵和位置
        /// <summary>
        /// 更新矩阵和位置
        /// </summary>
        /// <param name="fMatrix">矩阵</param>
        /// <param name="iPPosition">XYZ</param>
        public void UpdataMatrixAndLocation(float[] fMatrix, Gvitech.CityMaker.Math.IVector3 iPPosition)
        {
            try
            {
                // The array itself is stored, not a copy, so later changes to it by the caller
                // show here.
                m_fMatrix33 = fMatrix;

                // Rows are written as "a,b,c", the format InitData reads back from ScaleX, ScaleY
                // and ScaleZ.
                string strMatrixX = string.Format("{0},{1},{2}", fMatrix[0], fMatrix[1], fMatrix[2]);
                string strMatrixY = string.Format("{0},{1},{2}", fMatrix[3], fMatrix[4], fMatrix[5]);
                string strMatrixZ = string.Format("{0},{1},{2}", fMatrix[6], fMatrix[7], fMatrix[8]);
                // Only fields and the database change; the scene objects stay where they are until
                // a rebuild such as CreateModel().
                m_dX = iPPosition.X;
                m_dY = iPPosition.Y;
                m_dZ = iPPosition.Z;
                //写入数据库
                ThreeDDataAccess.UpdateTDInfoPoint(m_strModelGuid, m_dX.ToString(), m_dY.ToString(), m_dZ.ToString(), strMatrixX, strMatrixY, strMatrixZ);
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }
        #endregion

        #region 设置模型是否可见
        /// <summary>
        /// 设置模型是否可见
        /// </summary>
        /// <param name="bVisible">显隐</param>
        public void SetVisiable(bool bVisible)
        {
            try
            {
                if (bVisible)
                {
                    // Showing runs the full CreateModel(), so a point never built is built now
                    // from its fields, and labels come back according to their flags.
                    CreateModel();
                }
                else
                {
                    // Hiding masks the model, mesh and both labels but deletes nothing; the alarm
                    // icon is left as it is.
                    if (m_rModelPoint != null)
                    {
                        m_rModelPoint.VisibleMask = Gvitech.CityMaker.RenderControl.gviViewportMask.gviViewNone;
                    }
                    if (m_skinMeshPlane != null)
                    {
                        m_skinMeshPlane.VisibleMask = Gvitech.CityMaker.RenderControl.gviViewportMask.gviViewNone;
                    }
                    if(m_textLabel!=null)
                    {
                        m_textLabel.VisibleMask = Gvitech.CityMaker.RenderControl.gviViewportMask.gviViewNone;
                    }
                    if (m_imageLabel != null)
                    {
                        m_imageLabel.VisibleMask = Gvitech.CityMaker.RenderControl.gviViewportMask.gviViewNone;
                    }
                }
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }
        #endregion

        #region 定位模型
        /// <summary>
        /// 定位模型
        /// </summary>
        /// <param name="strLocation"></param>
        public void SetLocation(string strLocation)
        {
            try
            {
                // Expects "x,y,z" with ASCII or full-width commas; another part count returns
                // quietly, while a part that fails to parse is logged.
                string[] strLocations = strLocation.Split(new string[] { ",", "，" }, System.StringSplitOptions.RemoveEmptyEntries);
                if (strLocations.Length != 3)
                {
                    return;
                }
                double dX = 0;
                double dY = 0;
                double dZ = 0;
                if (!double.TryParse(strLocations[0], out dX) || !double.TryParse(strLocations[1], out dY) || !double.TryParse(strLocations[2], out dZ))
                {
                    DORTATEC.ErrorsAccess.WriteStr("设置模型位置坐标异常：" + strLocation);
                    return;
                }

                // With no model yet, CreateModel(dX, dY, dZ) builds it at this spot; otherwise
                // only the geometry moves. The stored m_dX, m_dY and m_dZ are not updated in
                // either case.
                if (m_modelPoint == null)
                {
                    CreateModel(dX, dY, dZ);
                }
                else
                {
                    m_modelPoint.SetCoords(dX, dY, dZ, 0, 0);
                }

                Gvitech.CityMaker.Math.IVector3 iv3Position = new Vector3();
                iv3Position.Set(dX, dY, dZ);
                // Both extension tests run independently; an .osg model gets its render object
                // positioned and shown.
                if (m_strPicName.ToLower().Contains(".osg"))
                {
                    if (m_rModelPoint == null)
                    {
                        m_rModelPoint = g_stAxRenderControl3DMap.ObjectManager.CreateRenderModelPoint(m_modelPoint, null, g_stGuidRootId);
                    }
                    m_rModelPoint.Position = iv3Position;
                    m_rModelPoint.VisibleMask = Gvitech.CityMaker.RenderControl.gviViewportMask.gviView0;
                }
                if (m_strPicName.ToLower().Contains(".x"))
                {
                    // A .x model's skinned mesh is deleted and rebuilt on the moved model point;
                    // the new mesh gets no distance limits or visibility mask here.
                    if (m_skinMeshPlane != null)
                    {
                        g_stAxRenderControl3DMap.ObjectManager.DeleteObject(m_skinMeshPlane.Guid);
                    }
                    m_skinMeshPlane = g_stAxRenderControl3DMap.ObjectManager.CreateSkinnedMesh(m_modelPoint, g_stGuidRootId);
                    m_skinMeshPlane.Loop = true;
                    m_skinMeshPlane.Play();
                }

                //文字标签
                if (m_bLabelShow)
                {
                    CreateTextLabel(0, 0, 0);
                }

                //图片标签
                if (m_bImageLabelShow)
                {
                    CreateImageLabel(0, 0, 0);
                }
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
                // Unlike the other methods, the exception is rethrown after logging, so callers
                // must handle it.
                throw;
            }
        }
        #endregion

        #region 设置是否可见
        /// <summary>
        /// 设置是否可见
        /// </summary>
        /// <param name="bVisible">是否可见</param>
        public void SetLabelVisiable(bool bVisible)
        {
            try
            {
                if (bVisible)
                {
                    // Showing first rebuilds through CreateModel(), which creates labels only when
                    // their flags are set, then unmasks whichever labels exist.
                    CreateModel();
                    if (m_textLabel != null)
                    {
                        m_textLabel.VisibleMask = Gvitech.CityMaker.RenderControl.gviViewportMask.gviView0;
                    }
                    if (m_imageLabel != null)
                    {
                        m_imageLabel.VisibleMask = Gvitech.CityMaker.RenderControl.gviViewportMask.gviView0;
                    }
                }
                else
                {
                    // Hiding touches only the labels; the model stays visible.
                    if (m_textLabel != null)
                    {
                        m_textLabel.VisibleMask = Gvitech.CityMaker.RenderControl.gviViewportMask.gviViewNone;
                    }
                    if (m_imageLabel != null)
                    {
                        m_imageLabel.VisibleMask = Gvitech.CityMaker.RenderControl.gviViewportMask.gviViewNone;
                    }
                }
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }
        #endregion

        #region 设置文字
        /// <summary>
        /// 设置文字
        /// </summary>
        /// <param name="strText">文字</param>
        public void SetLabelText(string strText)
        {
            try
            {
                // Changes only the live label; the text is not kept in m_strModelName, so any
                // later rebuild restores the model name. Without a label nothing happens.
                if (m_textLabel != null)
                {
                    m_textLabel.Text = strText;
                }
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }
        #endregion

        #region 设置模型闪烁
        /// <summary>
        /// 设置模型闪烁
        /// </summary>
        /// <param name="iTimes">闪烁次数</param>
        public void StartFlash(int iTimes)
        {
            try
            {
                // Only a point with a render object can flash.
                if (m_rModelPoint == null)
                {
                    return;
                }
                if (PlayShanInfoPoint.g_hashPlanShan == null)
                {
                    PlayShanInfoPoint.g_hashPlanShan = new Hashtable();
                }
                // One flasher per model guid: while an entry exists, further calls do nothing and
                // their count is ignored. StopFlash stops the flasher but does not remove the
                // entry itself.
                if (!PlayShanInfoPoint.g_hashPlanShan.ContainsKey(m_strModelGuid))
                {
                    PlayShanInfoPoint playshan = new PlayShanInfoPoint(this);
                    playshan.m_iFlashTimes = iTimes;
                    playshan.InitData();
                    playshan.Start();
                    PlayShanInfoPoint.g_hashPlanShan.Add(m_strModelGuid, playshan);
                }
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }
        #endregion

        #region 设置模型停止闪烁
        /// <summary>
        /// 关闭闪烁
        /// </summary>
        public void StopFlash()
        {
            try
            {
                // If no flash was ever started, the shared table is null, this lookup throws, and
                // the failure is logged.
                if (!PlayShanInfoPoint.g_hashPlanShan.ContainsKey(m_strModelGuid))
                {
                    return;
                }
                PlayShanInfoPoint playshan = PlayShanInfoPoint.g_hashPlanShan[m_strModelGuid] as PlayShanInfoPoint;
                if (playshan != null)
                {
                    playshan.Stop();
                }
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }
        #endregion

        #region 报警
        /// <summary>
        /// 报警
        /// 1、返回总体视点
        /// 2、到达设备视点
        /// 3、模型闪烁[外部组织]
        /// 4、弹出全屏动画[外部组织]
        /// </summary>
        public void Alarm()
        {
            try
            {
                //模型闪烁
                StartFlash(240);

                // Flashing starts on the calling thread with a count of 240; the camera sequence
                // runs on a pool thread, so this call returns at once. The overview point is
                // passed as it stands at this moment.
                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(ThreadAlarm), g_ststrWholeViewPoint);
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }

        /// <summary>
        /// 报警
        /// </summary>
        /// <param name="objViewPoint"></param>
        private void ThreadAlarm(object objViewPoint)
        {
            try
            {
                DORTATEC.PublicDelegate.ShowWindowDelegate myShowDelegate = null;

                // The alarm icon is created on the UI thread, and only once while it exists, over
                // a built model (a point hidden by default has none). AccessAlarm deletes it.
                PublicMessage.g_stPublicControl.Invoke(myShowDelegate = () =>
                {
                    //报警图标
                    if (m_imageLabelAlarm == null && m_modelPoint != null)
                    {
                        // The icon sits at the top centre of the model's envelope and stays
                        // visible up to 5000 units.
                        m_imageLabelAlarm = TextLabel.CreateImageLabel(m_modelPoint.Envelope.Center.X, m_modelPoint.Envelope.Center.Y, m_modelPoint.Envelope.MaxZ, 5000, 0, "报警.gif");
                    }
                });


                // Runs on a pool thread: only the icon creation above goes through Invoke, and the
                // camera calls below run on this thread.
                string strWholeViewPoint = objViewPoint.ToString();
                //进入总体视点
                if (strWholeViewPoint != "")
                {
                    // An empty overview point skips this step and its pause; otherwise the camera
                    // goes to the overview, then waits 5 seconds before the motion and the device
                    // view.
                    FlyToInfoPoint(strWholeViewPoint);
                    System.Threading.Thread.Sleep(5000);
                }
                //联动Motion
                if (m_strAlarmLinkMotion != "")
                {
                    // The motion is started by an XML message to the main client with command
                    // runmotion and the configured id.
                    string strMessage = string.Format("<message from=\"VRMap\" to=\"VRMap\" command=\"runmotion\" id=\"{0}\" para=\"\"></message>", m_strAlarmLinkMotion);
                    PublicMessage.CallClientMain(strMessage);
                }
                //进入设备视点
                FlyToInfoPoint();
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }
        #endregion

        #region 解除警报
        /// <summary>
        /// 解除警报
        /// </summary>
        public void AccessAlarm()
        {
            try
            {
                //停止闪烁
                StopFlash();
                
                //报警图片删除
                if(m_imageLabelAlarm!=null)
                {
                    // Deleting the icon and clearing the field lets the next Alarm create it
                    // again.
                    g_stAxRenderControl3DMap.ObjectManager.DeleteObject(m_imageLabelAlarm.Guid);
                    m_imageLabelAlarm = null;
                }

                //停止报警动作
                if (m_strAccessAlarmLinkMotion != "")
                {
                    // Runs the clearing motion with the same message format the alarm uses.
                    string strMessage = string.Format("<message from=\"VRMap\" to=\"VRMap\" command=\"runmotion\" id=\"{0}\" para=\"\"></message>", m_strAccessAlarmLinkMotion);
                    PublicMessage.CallClientMain(strMessage);
                }
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }
        #endregion

        #region 进入设备视点
        /// <summary>
        /// 进入设备视点
        /// </summary>
        public void FlyToInfoPoint()
        {
            try
            {
                // Uses the current view point, which Move and MoveLoaded may have shifted from the
                // saved one.
                string[] strViewPosition = m_strCurrViewPoint.Split(new string[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);
                // Without six values the camera flies to the render object, or to the skinned mesh
                // when there is no render object, and returns.
                if (strViewPosition.Length != 6)
                {
                    //飞到模型
                    if (m_rModelPoint != null)
                    {
                        g_stAxRenderControl3DMap.Camera.FlyToObject(m_rModelPoint.Guid, Gvitech.CityMaker.RenderControl.gviActionCode.gviActionFlyTo);
                    }
                    else if (m_skinMeshPlane != null)
                    {
                        g_stAxRenderControl3DMap.Camera.FlyToObject(m_skinMeshPlane.Guid, Gvitech.CityMaker.RenderControl.gviActionCode.gviActionFlyTo);
                    }
                    return;
                }
                // A value that is not a number throws and is logged, leaving the camera where it
                // was.
                double dX = double.Parse(strViewPosition[0]);
                double dY = double.Parse(strViewPosition[1]);
                double dZ = double.Parse(strViewPosition[2]);
                double dHeading = double.Parse(strViewPosition[3]);
                double dTilt = double.Parse(strViewPosition[4]);
                double dRoll = double.Parse(strViewPosition[5]);

                Gvitech.CityMaker.Math.IVector3 vecPosition = new Vector3();
                vecPosition.Set(dX, dY, dZ);
                Gvitech.CityMaker.Math.IEulerAngle angle = new EulerAngle();
                angle.Set(dHeading, dTilt, dRoll);
                // The camera is set from the parsed position and heading, tilt and roll in one
                // call.
                g_stAxRenderControl3DMap.Camera.LookAt(vecPosition, 0, angle);
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }
        #endregion

        #region 飞图到模型
        /// <summary>
        /// 飞到模型
        /// </summary>
        public void FlyTo()
        {
            try
            {
                // When both objects exist, both flights are requested and the skinned mesh one is
                // issued last.
                if (m_rModelPoint != null)
                {
                    g_stAxRenderControl3DMap.Camera.FlyToObject(m_rModelPoint.Guid, Gvitech.CityMaker.RenderControl.gviActionCode.gviActionFlyTo);
                }
                if (m_skinMeshPlane != null)
                {
                    g_stAxRenderControl3DMap.Camera.FlyToObject(m_skinMeshPlane.Guid, Gvitech.CityMaker.RenderControl.gviActionCode.gviActionFlyTo);
                }
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }
        #endregion

        #region 进入设备视点
        /// <summary>
        /// 进入设备视点
        /// </summary>
        public void FlyToInfoPoint(string strViewPoint)
        {
            try
            {
                string[] strViewPosition = strViewPoint.Split(new string[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);

                // Unlike the overload above, a malformed view point does nothing; there is no
                // fallback flight.
                if (strViewPosition.Length != 6)
                {
                    return;
                }
                double dX = double.Parse(strViewPosition[0]);
                double dY = double.Parse(strViewPosition[1]);
                double dZ = double.Parse(strViewPosition[2]);
                double dHeading = double.Parse(strViewPosition[3]);
                double dTilt = double.Parse(strViewPosition[4]);
                double dRoll = double.Parse(strViewPosition[5]);

                Gvitech.CityMaker.Math.IVector3 vecPosition = new Vector3();
                vecPosition.Set(dX, dY, dZ);
                Gvitech.CityMaker.Math.IEulerAngle angle = new EulerAngle();
                angle.Set(dHeading, dTilt, dRoll);
                g_stAxRenderControl3DMap.Camera.LookAt(vecPosition, 0, angle);
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }
        #endregion

        #region 移动信息点
        /// <summary>
        /// 移动信息点
        /// </summary>
        /// <param name="iX">X像素</param>
        /// <param name="iY">Y像素</param>
        /// <param name="iZ">Z像素</param>
        public void Move(int iX, int iY, int iZ)
        {
            try
            {
                // iX, iY and iZ are added straight to world coordinates. The view point shifts by
                // the same amounts: "10,20,30,90,45,0" with (1,2,3) becomes "11,22,33,90,45,0"; a
                // view point without six parts is left alone.
                string[] strViewPosition = m_strViewPoint.Split(new string[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);
                double dX = 0;
                double dY = 0;
                double dZ = 0;
                if (strViewPosition.Length == 6)
                {
                    dX = double.Parse(strViewPosition[0]);
                    dY = double.Parse(strViewPosition[1]);
                    dZ = double.Parse(strViewPosition[2]);
                    m_strCurrViewPoint = string.Format("{0},{1},{2},{3},{4},{5}", dX + iX, dY + iY, dZ + iZ, strViewPosition[3], strViewPosition[4], strViewPosition[5]);
                }


                // Offsets apply to the stored coordinates, which are not changed, so calls do not
                // add up: with m_dX = 100, Move(5,0,0) twice puts the model at X = 105 both times,
                // and Move(0,0,0) puts it back.
                if (m_modelPoint == null)
                {
                    CreateModel(m_dX + iX, m_dY + iY, m_dZ + iZ);
                }
                else
                {
                    m_modelPoint.SetCoords(m_dX + iX, m_dY + iY, m_dZ + iZ, 0, 0);
                }

                Gvitech.CityMaker.Math.IVector3 iv3Position = new Vector3();
                iv3Position.Set(m_dX + iX, m_dY + iY, m_dZ + iZ);

                if (m_rModelPoint == null)
                {
                    m_rModelPoint = g_stAxRenderControl3DMap.ObjectManager.CreateRenderModelPoint(m_modelPoint, null, g_stGuidRootId);
                }
                m_rModelPoint.Position = iv3Position;
                // The model is shown even if it was hidden before.
                m_rModelPoint.VisibleMask = Gvitech.CityMaker.RenderControl.gviViewportMask.gviView0;

                string[] strOffsets = m_strLabelOffset.Split(new string[] { ",", "，" }, System.StringSplitOptions.RemoveEmptyEntries);
                double dXLabel = 0;
                double dYLabel = 0;
                double dZLabel = 0;
                if (strOffsets.Length == 3)
                {
                    double.TryParse(strOffsets[0].Trim(), out dXLabel);
                    double.TryParse(strOffsets[1].Trim(), out dYLabel);
                    double.TryParse(strOffsets[2].Trim(), out dZLabel);
                }
                //文字标签
                if (m_bLabelShow)
                {
                    // Labels are rebuilt over the moved envelope.
                    CreateTextLabel(0, 0, 0);
                }

                //图片标签
                if (m_bImageLabelShow)
                {
                    CreateImageLabel(0, 0, 0);
                }
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }

        /// <summary>
        /// 移动信息点（已加载）
        /// </summary>
        /// <param name="iX">X像素</param>
        /// <param name="iY">Y像素</param>
        /// <param name="iZ">Z像素</param>
        public void MoveLoaded(int iX, int iY, int iZ)
        {
            try
            {
                string[] strViewPosition = m_strViewPoint.Split(new string[] { "," }, System.StringSplitOptions.RemoveEmptyEntries);
                double dX = 0;
                double dY = 0;
                double dZ = 0;
                // The current view point is shifted before the check below, so it changes even
                // when the model is skipped.
                if (strViewPosition.Length == 6)
                {
                    dX = double.Parse(strViewPosition[0]);
                    dY = double.Parse(strViewPosition[1]);
                    dZ = double.Parse(strViewPosition[2]);
                    m_strCurrViewPoint = string.Format("{0},{1},{2},{3},{4},{5}", dX + iX, dY + iY, dZ + iZ, strViewPosition[3], strViewPosition[4], strViewPosition[5]);
                }


                // Skips points not built or hidden, so the move never reveals them.
                if (m_modelPoint == null || m_rModelPoint.VisibleMask == Gvitech.CityMaker.RenderControl.gviViewportMask.gviViewNone)
                {
                    return;
                }
                m_modelPoint.SetCoords(m_dX + iX, m_dY + iY, m_dZ + iZ, 0, 0);

                Gvitech.CityMaker.Math.IVector3 iv3Position = new Vector3();
                iv3Position.Set(m_dX + iX, m_dY + iY, m_dZ + iZ);

                if (m_rModelPoint == null)
                {
                    m_rModelPoint = g_stAxRenderControl3DMap.ObjectManager.CreateRenderModelPoint(m_modelPoint, null, g_stGuidRootId);
                }
                // Visibility is left as it is, unlike Move.
                m_rModelPoint.Position = iv3Position;

                string[] strOffsets = m_strLabelOffset.Split(new string[] { ",", "，" }, System.StringSplitOptions.RemoveEmptyEntries);
                double dXLabel = 0;
                double dYLabel = 0;
                double dZLabel = 0;
                if (strOffsets.Length == 3)
                {
                    double.TryParse(strOffsets[0].Trim(), out dXLabel);
                    double.TryParse(strOffsets[1].Trim(), out dYLabel);
                    double.TryParse(strOffsets[2].Trim(), out dZLabel);
                }
                //文字标签
                if (m_bLabelShow)
                {
                    CreateTextLabel(0, 0, 0);
                }

                //图片标签
                if (m_bImageLabelShow)
                {
                    CreateImageLabel(0, 0, 0);
                }
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }
        #endregion

        #region 调整位置
        /// <summary>
        /// 调整位置
        /// </summary>
        public void RePosition()
        {
            try
            {
                //更新数据库
                if (ThreeDDataAccess.UpdateTDInfoPointPosition(m_strModelGuid, m_dX.ToString(), m_dY.ToString(), m_dZ.ToString(), m_strViewPoint) != "1")
                {
                    // The database must answer "1"; otherwise a message box is shown and nothing
                    // in the scene changes. The saved view point is written, not the shifted
                    // current one.
                    MessageBox.Show("调整失败！");
                    return;
                }

                //若size太小，加载时模型就不存在
                if (m_modelPoint == null)
                {
                    // With no model point, CreateModel(m_dX, m_dY, m_dZ) builds everything, labels
                    // included.
                    CreateModel(m_dX, m_dY, m_dZ);
                }
                else
                {
                    // Otherwise the geometry and render object go back to the stored coordinates
                    // and are shown; no call is made on the skinned mesh in this branch.
                    m_modelPoint.SetCoords(m_dX, m_dY, m_dZ, 0, 0);

                    Gvitech.CityMaker.Math.IVector3 iv3Position = new Vector3();
                    iv3Position.Set(m_dX, m_dY, m_dZ);

                    if (m_rModelPoint == null)
                    {
                        m_rModelPoint = g_stAxRenderControl3DMap.ObjectManager.CreateRenderModelPoint(m_modelPoint, null, g_stGuidRootId);
                    }
                    m_rModelPoint.Position = iv3Position;
                    m_rModelPoint.VisibleMask = Gvitech.CityMaker.RenderControl.gviViewportMask.gviView0;

                    //文字标签
                    if (m_bLabelShow)
                    {
                        CreateTextLabel(0, 0, 0);
                    }

                    //图片标签
                    if (m_bImageLabelShow)
                    {
                        CreateImageLabel(0, 0, 0);
                    }
                }
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }
        #endregion

        #region 高亮
        /// <summary>
        /// 高亮
        /// </summary>
        /// <param name="colorHighLight">高亮颜色</param>
        public void Highlight(Color colorHighLight)
        {
            try
            {
                // A point without a render object throws here and the failure is logged.
                m_rModelPoint.Highlight(colorHighLight);
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }
        #endregion

        #region 切换状态
        /// <summary>
        /// 切换状态
        /// </summary>
        /// <param name="strState"></param>
        public void ChangeState(string strState)
        {
            try
            {
                // Only points whose icon exists change state.
                if (m_imageLabel == null)
                {
                    return;
                }
                string strImageName = "";
                if (strState == "正常")
                {
                    // The state "正常" uses the plain icon: "Pump.osg" gives pump.png.
                    strImageName = m_strPicName.ToLower().Replace(".osg", ".png").Replace(".x", ".png");
                    string strPath = string.Format("{0}\\Other\\ImageLabel\\{1}", g_stStr3DResource, strImageName);
                    m_imageLabel.ImageFileName = strPath;
                }
                else
                {
                    // Any other state adds a suffix before .png, using the text before the first
                    // dot in its original case: "Pump.osg" with state "off" gives Pump_off.png.
                    // Both forms are looked up under {resource}\Other\ImageLabel.
                    strImageName = string.Format("{0}_{1}.png", m_strPicName.Split(new Char[] { '.' })[0], strState);
                    string strPath = string.Format("{0}\\Other\\ImageLabel\\{1}", g_stStr3DResource, strImageName);
                    m_imageLabel.ImageFileName = strPath;
                }
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }
        #endregion

        #region 鼠标左键点击
        /// <summary>
        /// 鼠标左键点击
        /// </summary>
        public void LeftMouseClick(System.Drawing.Point location)
        {
            try
            {
                Form frmParent = PublicMessage.g_stPublicControl as Form;
                if (frmParent == null)
                {
                    return;
                }

                Point point = new Point();
                // The menu position is the parent form's location plus the click point.
                point.X = frmParent.Location.X + location.X;
                point.Y = frmParent.Location.Y + location.Y;

                //闪烁
                StartFlash(3);

                // Every click flashes the model three times, even while an edit is in progress;
                // during editing nothing else happens.
                if (g_stObjEditor.IsEditing)
                {
                    return; ;
                }

                // The click response m_strType picks the action: "动作" runs the motion whose id is
                // the KW, "动画" runs the action with that id, and "建筑" selects the building named
                // by m_strAlarmLinkMotion, each through a message to the main client.
                if (m_strType == "动作")//设置联动预警动画
                {
                    string strMessage = string.Format("<message from=\"VRMap\" to=\"VRMap\" command=\"runmotion\" id=\"{0}\" para=\"\"></message>", m_strKw);
                    PublicMessage.CallClientMain(strMessage);
                    return;
                }

                if (m_strType == "动画")//设置联动预警动画
                {
                    string strMessage = string.Format("<message from=\"VRMap\" to=\"VRMap\" command=\"runaction\" id=\"{0}\" para=\"\"></message>", m_strKw);
                    PublicMessage.CallClientMain(strMessage);
                    return;
                }

                if (m_strType == "建筑")//设置联动视屏预警
                {
                    string strMessage = string.Format("<message from=\"VRMap\" to=\"VRMap\" command=\"selectbuilding\" id=\"{0}\" para=\"\"></message>", m_strAlarmLinkMotion);
                    PublicMessage.CallClientMain(strMessage);
                    return;
                }

                // Any other type shows the app menu, but only when the type has apps.
                if (m_listAppInfo == null || m_listAppInfo.Count == 0)
                {
                    return;
                }

                //弹出菜单
                RespondsLeftClieck(point);
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }
        #endregion

        #region 鼠标左键点击后的编辑
        /// <summary>
        /// 鼠标左键点击后的编辑
        /// </summary>
        public void LeftMouseClickEdit(System.Drawing.Point pointClick, Gvitech.CityMaker.RenderControl.gviModKeyMask mask)
        {
            try
            {
                // Alt-click copies this point: a new one with the same model file, type, group,
                // distances, matrix and display flags, but a new guid, no KW, the placeholder name
                // and a view point from the current camera, which the user then drags with the
                // editor.
                if (mask == Gvitech.CityMaker.RenderControl.gviModKeyMask.gviModKeyMaskAlt)
                {
                    g_stAxRenderControl3DMap.InteractMode = Gvitech.CityMaker.RenderControl.gviInteractMode.gviInteractEdit;
                    //创建模型
                    m_objInfoPointCopy = CreateModel(m_strPicName, m_strModelType, m_strGroupGuid, m_dViewDistance, m_dMinViewDistance, m_fMatrix33);
                    // A null copy from CreateModel throws here; the catch logs it and edit mode
                    // stays on.
                    m_objInfoPointCopy.m_strViewPoint = GetCurrent3DViewPoint();

                    m_objInfoPointCopy.m_bDefaultShow = m_bDefaultShow;
                    m_objInfoPointCopy.m_bImageLabelShow = m_bImageLabelShow;
                    m_objInfoPointCopy.m_bLabelShow = m_bLabelShow;

                    //创建编辑完成事件
                    g_stAxRenderControl3DMap.RcObjectEditFinish -= new Gvitech.CityMaker.Controls._IRenderControlEvents_RcObjectEditFinishEventHandler(m_axRenderControl3DMap_RcObjectEditFinish);
                    // The instance handler for this point is subscribed exactly once; when editing
                    // ends it reads the copy's final pose.
                    g_stAxRenderControl3DMap.RcObjectEditFinish += new Gvitech.CityMaker.Controls._IRenderControlEvents_RcObjectEditFinishEventHandler(m_axRenderControl3DMap_RcObjectEditFinish);

                    if (g_stObjEditor.StartEditRenderGeometry(m_objInfoPointCopy.m_rModelPoint, Gvitech.CityMaker.RenderControl.gviGeoEditType.gviGeoEditMove) == false)
                    {
                        DORTATEC.ErrorsAccess.WriteStr(g_stAxRenderControl3DMap.GetLastError().ToString());
                    }
                }
                else
                {
                    // Any other click opens a top-most tooltip for this point, centred on the
                    // click in screen terms; the static keeps it so the next scene click can close
                    // it.
                    g_stfrmModuleToolTip = new ModuleToolTip(this);
                    g_stfrmModuleToolTip.TopMost = true;
                    Form frmParent = PublicMessage.g_stPublicControl as Form;
                    if (frmParent == null)
                    {
                        return;
                    }
                    Point point = new Point();
                    point.X = frmParent.Location.X + pointClick.X - g_stfrmModuleToolTip.Width / 2;
                    point.Y = frmParent.Location.Y + pointClick.Y - g_stfrmModuleToolTip.Height / 2;
                    g_stfrmModuleToolTip.Location = point;
                    g_stfrmModuleToolTip.StartPosition = FormStartPosition.Manual;
                    g_stfrmModuleToolTip.Show();
                }
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }
        #endregion

        #region 响应左键点击
        /// <summary>
        /// 响应左键点击
        /// </summary>
        private void RespondsLeftClieck(System.Drawing.Point location)
        {
            try
            {
                // The menu follows the number of apps: one runs at once, two to four open a
                // fixed-size form, and more than four do nothing.
                if (m_listAppInfo.Count == 1)
                {
                    // 信息点激活时
                    RunApp(m_listAppInfo[0]);
                }
                else if (m_listAppInfo.Count == 2)
                {
                    //创建一个父窗体   
                    System.Windows.Forms.Form frmChild = new FormTwoItem(this);
                    frmChild.TopMost = true;
                    // Equal minimum, maximum and current size fix the form at 204 by 80.
                    Size size = new Size(204, 80);
                    frmChild.MinimumSize = size;
                    frmChild.MaximumSize = size;
                    frmChild.Size = size;
                    frmChild.Show();

                    // Placed after Show, centred horizontally on the click and 30 pixels below it;
                    // the three- and four-item forms use 10 and 5.
                    frmChild.Location = new System.Drawing.Point(location.X - frmChild.Width / 2, location.Y + 30);
                    // Tracks the last menu opened.
                    g_stfrmCurr = frmChild;
                }
                else if (m_listAppInfo.Count == 3)
                {
                    //创建一个父窗体   
                    System.Windows.Forms.Form frmChild = new FormThreedItem(this);
                    frmChild.TopMost = true;
                    Size size = new Size(245, 120);
                    frmChild.MinimumSize = size;
                    frmChild.MaximumSize = size;
                    frmChild.Size = size;
                    frmChild.Show();

                    frmChild.Location = new System.Drawing.Point(location.X - frmChild.Width / 2, location.Y + 10);
                    g_stfrmCurr = frmChild;
                }
                else if (m_listAppInfo.Count == 4)
                {
                    //创建一个父窗体  
                    System.Windows.Forms.Form frmChild = new FormFourItem(this);
                    frmChild.TopMost = true;
                    Size size = new Size(245, 161);
                    frmChild.MinimumSize = size;
                    frmChild.MaximumSize = size;
                    frmChild.Size = size;
                    frmChild.Show();

                    frmChild.Location = new System.Drawing.Point(location.X - frmChild.Width / 2, location.Y + 5);

                    g_stfrmCurr = frmChild;
                }
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }
        #endregion

        #region 运行应用
        /// <summary>
        /// 运行一个应用："app"发送消息，其它启动进程
        /// </summary>
        /// <param name="objApp">应用</param>
        public void RunApp(AppInfo objApp)
        {
            try
            {
                // Type "app" in any casing sends an XML message to the named application with its
                // command, this point's KW as id, and the parameter.
                if (objApp.m_strType.ToLower() == "app")
                {
                    string msg = string.Format("<message from=\"VRMap\" to=\"{0}\" command=\"{1}\" id=\"{2}\" para=\"{3}\"></message>", objApp.m_strAppName, objApp.m_strCommond, m_strKw, objApp.m_strPara);
                    PublicMessage.CallClientMain(msg);
                }
                else
                {
                    // Any other type starts a process with a query-style string: name viewer.exe,
                    // KW K1, command mode and parameter 2 give "viewer.exe?ID=K1&mode=2"; with no
                    // parameter, "viewer.exe?ID=K1". Values are inserted without escaping.
                    string strPara = "";
                    if (objApp.m_strPara != "")
                    {
                        strPara = string.Format("{0}?ID={1}&{2}={3}", objApp.m_strAppName, m_strKw, objApp.m_strCommond, objApp.m_strPara);
                    }
                    else
                    {
                        strPara = string.Format("{0}?ID={1}", objApp.m_strAppName, m_strKw);
                    }
                    System.Diagnostics.Process.Start(strPara);
                }
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }
        #endregion

        #region 鼠标右键点击
        /// <summary>
        /// 鼠标右键点击
        /// </summary>
        public void RightMouseClick()
        {

        }
        #endregion

        #region 编辑完成之后
        /// <summary>
        /// 编辑完成
        /// </summary>
        private void m_axRenderControl3DMap_RcObjectEditFinish()
        {
            try
            {
                // Reads the copy's final matrix and position from its render object after the
                // user's move.
                float[] fMatrix = m_objInfoPointCopy.m_rModelPoint.Matrix;
                string strMatrixX = string.Format("{0},{1},{2}", fMatrix[0], fMatrix[1], fMatrix[2]);
                string strMatrixY = string.Format("{0},{1},{2}", fMatrix[3], fMatrix[4], fMatrix[5]);
                string strMatrixZ = string.Format("{0},{1},{2}", fMatrix[6], fMatrix[7], fMatrix[8]);

                string strX = m_objInfoPointCopy.m_rModelPoint.Position.X.ToString();
                string strY = m_objInfoPointCopy.m_rModelPoint.Position.Y.ToString();
                string strZ = m_objInfoPointCopy.m_rModelPoint.Position.Z.ToString();

                // The position goes through ToString and Parse before it is stored; the copy's
                // fields now hold the placed pose for saving.
                m_objInfoPointCopy.m_dX = double.Parse(strX);
                m_objInfoPointCopy.m_dY = double.Parse(strY);
                m_objInfoPointCopy.m_dZ = double.Parse(strZ);
                m_objInfoPointCopy.m_fMatrix33 = fMatrix;

                // The config form is shown without waiting and gets the copy for the user to fill
                // in.
                FormInfoPointConfig objFrm = new FormInfoPointConfig(m_objInfoPointCopy);
                objFrm.StartPosition = FormStartPosition.CenterScreen;
                objFrm.TopMost = true;
                objFrm.Show();

                // SetVisiable(true) runs CreateModel() on the copy, reusing its render object and
                // building its labels at the new position when their flags are set.
                m_objInfoPointCopy.SetVisiable(true);

                //5、编辑结束后事件删除
                g_stAxRenderControl3DMap.RcObjectEditFinish -= new Gvitech.CityMaker.Controls._IRenderControlEvents_RcObjectEditFinishEventHandler(m_axRenderControl3DMap_RcObjectEditFinish);
                // After unsubscribing, the control goes back to normal selection and interaction,
                // the same reset SetSelectModel performs.
                g_stAxRenderControl3DMap.MouseSelectObjectMask = Gvitech.CityMaker.RenderControl.gviMouseSelectObjectMask.gviSelectAll;
                g_stAxRenderControl3DMap.InteractMode = Gvitech.CityMaker.RenderControl.gviInteractMode.gviInteractNormal;
                g_stAxRenderControl3DMap.FeatureManager.UnhighlightAll();
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }

        /// <summary>
        /// 编辑完成(静态)
        /// </summary>
        private static void g_axRenderControl3DMap_RcObjectEditFinish()
        {
            try
            {
                // Same steps as the instance handler, applied to the point stored by
                // ConfigInfoPoint; an empty slot throws here and is logged.
                float[] fMatrix = g_stObjInfoPoint.m_rModelPoint.Matrix;
                string strMatrixX = string.Format("{0},{1},{2}", fMatrix[0], fMatrix[1], fMatrix[2]);
                string strMatrixY = string.Format("{0},{1},{2}", fMatrix[3], fMatrix[4], fMatrix[5]);
                string strMatrixZ = string.Format("{0},{1},{2}", fMatrix[6], fMatrix[7], fMatrix[8]);

                string strX = g_stObjInfoPoint.m_rModelPoint.Position.X.ToString();
                string strY = g_stObjInfoPoint.m_rModelPoint.Position.Y.ToString();
                string strZ = g_stObjInfoPoint.m_rModelPoint.Position.Z.ToString();

                g_stObjInfoPoint.m_dX = double.Parse(strX);
                g_stObjInfoPoint.m_dY = double.Parse(strY);
                g_stObjInfoPoint.m_dZ = double.Parse(strZ);
                g_stObjInfoPoint.m_fMatrix33 = fMatrix;

                FormInfoPointConfig objFrm = new FormInfoPointConfig(g_stObjInfoPoint);
                objFrm.StartPosition = FormStartPosition.CenterScreen;
                objFrm.TopMost = true;
                objFrm.Show();

                g_stObjInfoPoint.SetVisiable(true);

                //5、编辑结束后事件删除
                g_stAxRenderControl3DMap.RcObjectEditFinish -= new Gvitech.CityMaker.Controls._IRenderControlEvents_RcObjectEditFinishEventHandler(g_axRenderControl3DMap_RcObjectEditFinish);
                // Resets selection and interaction after unsubscribing, as the instance handler
                // does.
                g_stAxRenderControl3DMap.MouseSelectObjectMask = Gvitech.CityMaker.RenderControl.gviMouseSelectObjectMask.gviSelectAll;
                g_stAxRenderControl3DMap.InteractMode = Gvitech.CityMaker.RenderControl.gviInteractMode.gviInteractNormal;
                g_stAxRenderControl3DMap.FeatureManager.UnhighlightAll();
            }
            catch (System.Exception exp)
            {
                DORTATEC.ErrorsAccess.Write(exp);
            }
        }
        #endregion
        #endregion    
    }
}

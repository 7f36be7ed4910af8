/*
 * Hosts a 3D render control that fills the window, with a menu that shows or hides a right-docked
 * configuration panel and opens a resource list window. On load it registers itself and a console
 * writer with PublicMessage, and initialises InfoPoint with the render control, a new Guid, its
 * object editor and the 3DResource folder under the program directory. It then hooks click
 * selection, loads all info points and only then builds the panel. A click on a model is mapped to
 * an InfoPoint, selected in the panel's tree, and sent to edit or plain click handling depending
 * on whether the panel is showing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DORTATEC.Integration;
using Gvitech.CityMaker.Controls;
using Gvitech.CityMaker.FdeGeometry;
using Gvitech.CityMaker.RenderControl;

namespace DORTATEC.Example
{
    /// <summary>
    /// 宿主示例：三维地图、资源配置面板、资源列表，主程序消息打印到标准输出
    /// </summary>
    public class FormMain : Form
    {
        private AxRenderControl m_axRenderControl3DMap = new AxRenderControl();
        private InfoPointConfig m_controlInfoPointConfig = null;
        private MenuStrip m_menuMain = new MenuStrip();

        public FormMain()
        {
            this.Text = "信息点";
            this.Size = new Size(1280, 800);
            m_axRenderControl3DMap.Dock = DockStyle.Fill;
            // Toggles the panel built in OnLoad; its Visible state also decides between edit and
            // plain click handling in the pick handler.
            m_menuMain.Items.Add("资源配置", null, (sender, e) => m_controlInfoPointConfig.Visible = !m_controlInfoPointConfig.Visible);
            // Calls the factory on each click and shows whatever window it returns.
            m_menuMain.Items.Add("资源列表", null, (sender, e) => FormInfoPointNavigate.CreateFrmInfoPointNavigate().Show());
            this.Controls.Add(m_axRenderControl3DMap);
            this.Controls.Add(m_menuMain);
            this.MainMenuStrip = m_menuMain;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Set before InfoPoint.Init and LoadAllInfoPoint run, so anything they post through
            // PublicMessage already has a host control and a listener.
            PublicMessage.g_stPublicControl = this;
            PublicMessage.EventClientMain += strMessage => Console.WriteLine(strMessage);
            // A fresh Guid is generated on every start, so it differs from run to run.
            InfoPoint.Init(m_axRenderControl3DMap, Guid.NewGuid(), m_axRenderControl3DMap.ObjectEditor, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "3DResource"));
            m_axRenderControl3DMap.RcMouseClickSelect += new _IRenderControlEvents_RcMouseClickSelectEventHandler(axRenderControl3DMap_RcMouseClickSelect);
            InfoPoint.LoadAllInfoPoint();
            // 配置面板在信息点加载之后创建，其树才能列出信息点
            m_controlInfoPointConfig = new InfoPointConfig();
            m_controlInfoPointConfig.Dock = DockStyle.Right;
            this.Controls.Add(m_controlInfoPointConfig);
            m_controlInfoPointConfig.BringToFront();
            // Bringing the fill-docked map to the front makes it lay out last, so it takes only
            // the space left by the menu and the right panel.
            m_axRenderControl3DMap.BringToFront();
            base.OnLoad(e);
        }

        /// <summary>
        /// 点击模型：在树中选中，配置面板显示时编辑，否则响应点击
        /// </summary>
        private void axRenderControl3DMap_RcMouseClickSelect(IPickResult PickResult, IPoint IntersectPoint, gviModKeyMask Mask, gviMouseSelectMode EventSender)
        {
            // A click on empty space gives no pick result and does nothing.
            if (PickResult == null)
            {
                return;
            }
            // Skinned meshes are looked up by their plane Guid and all other picked objects by
            // their model Guid; a pick matching no info point is ignored below.
            InfoPoint objIP = PickResult.Type == gviObjectType.gviObjectSkinnedMesh
                ? InfoPoint.GetInfoPointBySkinMeshPlaneGuid(PickResult.ObjectGuid)
                : InfoPoint.GetInfoPointByRmodelGuid(PickResult.ObjectGuid);
            if (objIP == null)
            {
                return;
            }
            InfoPointConfig.SelectInfoPoint(objIP.m_strModelGuid);
            // The cursor is read when the handler runs and converted to this form's client
            // coordinates, not the render control's.
            Point pointClick = this.PointToClient(Control.MousePosition);
            if (m_controlInfoPointConfig.Visible)
            {
                objIP.LeftMouseClickEdit(pointClick, Mask);
            }
            else
            {
                objIP.LeftMouseClick(pointClick);
            }
        }
    }
}

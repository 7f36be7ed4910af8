/*
 * Covers editing through the UI: the popup a plain edit click opens, with move, scale and delete,
 * copies made by Alt-click and placed by the next map click, and FormInfoPointConfig adding,
 * changing and validating points. Results are read back from the stored row through Row, and from
 * the InfoPoint's labels, the static point table and the config panel's tree. Code that opens a
 * modal message box is started with Host.Post so the test thread stays free to answer it with
 * Host.AnswerMessageBox.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DORTATEC.Integration;
using Gvitech.CityMaker.RenderControl;
using Xunit;

namespace DORTATEC.Tests
{
    /// <summary>The config popup, Alt-click copies and the point config form.</summary>
    public class EditTests
    {
        private static DataRow Row(string strGuid)
        {
            return ThreeDDataAccess.Get3DInfoPointByGuid(strGuid).Tables[0].Rows.Cast<DataRow>().SingleOrDefault();
        }

        /// <summary>
        /// A plain edit click at client point (100, 100) opens the popup; the static field holds
        /// the popup currently open.
        /// </summary>
        private static ModuleToolTip OpenPopup(InfoPoint objIP)
        {
            Host.Run(() => objIP.LeftMouseClickEdit(new Point(100, 100), gviModKeyMask.gviModKeyMaskNone));
            return InfoPoint.g_stfrmModuleToolTip;
        }

        [Fact]
        public void PopupMoveAndScaleAreSavedWhenTheEditEnds()
        {
            Host.UseNewDataBase();
            string strGuid = Host.StorePoint("摄像机", "监控", "camera.osg", 0, 0);
            InfoPoint objIP = Host.Load(strGuid);

            ModuleToolTip frmPopup = OpenPopup(objIP);
            // The move button starts a move edit and takes the popup off the screen.
            Host.Run(() => Host.Handler(frmPopup, "pictureBoxPingYi_Click"));
            Assert.True(frmPopup.IsDisposed || !Host.Run(() => frmPopup.Visible));
            // The next map click places the point and ends the edit, which writes the new X and Y
            // to the row.
            Host.Run(() => Host.Map.ClickAt(30, 40));
            Assert.Equal(new[] { "30", "40" }, new[] { Row(strGuid)["Device3DX"].ToString(), Row(strGuid)["Device3DY"].ToString() });

            frmPopup = OpenPopup(objIP);
            // The scale button starts a scale edit from the point's stored position (30, 40).
            Host.Run(() => Host.Handler(frmPopup, "pictureBoxSuoFang_Click"));
            Host.Run(() => Host.Map.ClickAt(40, 40));
            // Clicked 10 units away: twice the size.
            Assert.Equal(new[] { "2,0,0", "0,2,0", "0,0,2" }, new[] { "ScaleX", "ScaleY", "ScaleZ" }.Select(c => Row(strGuid)[c].ToString()));
            // The click that set the scale also ended the edit.
            Assert.False(Host.Map.ObjectEditor.IsEditing);
        }

        [Fact]
        public void PopupDeleteRemovesThePoint()
        {
            Host.UseNewDataBase();
            string strGroup = Guid.NewGuid().ToString();
            // The group is created under the root so the point appears in the config panel's tree
            // under it.
            ThreeDDataAccess.Add3DGroup(strGroup, "分组", Guid.Empty.ToString(), "信息点", "0");
            string strGuid = Host.StorePoint("门", "门禁", "door.x", 0, 0, "", "kw", strGroup);
            InfoPoint objIP = Host.Load(strGuid);
            InfoPointConfig controlConfig = PanelTests.ShowConfigPanel();
            TreeView tree = (TreeView)Host.Field(controlConfig, "treeViewTDGroup");
            ModuleToolTip frmPopup = OpenPopup(objIP);
            // Posted, not run, because the delete asks for confirmation in a modal box, which
            // would block Host.Run.
            Host.Post(() => Host.Handler(frmPopup, "pictureBoxDelete_Click"));
            // Answering Yes lets the delete go on; the row disappears asynchronously, hence the
            // wait.
            Assert.True(Host.AnswerMessageBox(DialogResult.Yes));
            Assert.True(Host.WaitFor(() => Row(strGuid) == null));
            // The point is also dropped from g_stHash3DInfo, and its model is hidden, not left on
            // the map.
            Assert.False(InfoPoint.g_stHash3DInfo.ContainsKey(strGuid));
            Assert.Equal(gviViewportMask.gviViewNone, objIP.m_rModelPoint.VisibleMask);
            // The config panel shown beside the map no longer lists it.
            Assert.Empty(Host.Run(() => tree.Nodes.Find("信息点", true)));
            // Disposes the panel so it does not outlive this test on the shared UI thread.
            Host.Run(() => controlConfig.Dispose());
        }

        /// <summary>Alt-click: a copy is placed by the next click and stored through the config form ("添加").</summary>
        [Fact]
        public void AltClickCopyIsPlacedAndAddedThroughTheConfigForm()
        {
            Host.UseNewDataBase();
            string strGuid = Host.StorePoint("原点", "监控", "camera.osg", 0, 0, "", "kw", "g9");
            InfoPoint objIP = Host.Load(strGuid);
            // Non-default view distances on the source show whether the copy takes them over.
            objIP.m_dViewDistance = 500;
            objIP.m_dMinViewDistance = 5;
            // The Alt modifier makes the edit click start a copy instead of opening the popup.
            Host.Run(() => objIP.LeftMouseClickEdit(new Point(100, 100), gviModKeyMask.gviModKeyMaskAlt));
            // Clicking at (50, 20) places the copy there and opens the config form for it.
            Host.Run(() => Host.Map.ClickAt(50, 20));
            FormInfoPointConfig frmConfig = Host.OpenForm<FormInfoPointConfig>();
            InfoPoint objCopy = (InfoPoint)Host.Field(frmConfig, "m_objInfoPoint");
            Assert.NotSame(objIP, objCopy);

            string strEvent = null;
            // The handler records the kind of change the form reports.
            DORTATEC.PublicDelegate.DelegateInfoPointConfigOK handler = (strType, objPoint) => strEvent = strType;
            // EventInfoPointConfigOK is static, so the handler is removed right after the click to
            // keep it out of later tests.
            FormInfoPointConfig.EventInfoPointConfigOK += handler;
            Host.Run(() =>
            {
                ((TextBox)Host.Field(frmConfig, "textBoxName")).Text = "副本";
                // A new name is set before OK, because the stored name is read from the text box.
                Host.Handler(frmConfig, "labelOK_Click");
            });
            FormInfoPointConfig.EventInfoPointConfigOK -= handler;

            // A copy that was never stored is reported as "添加".
            Assert.Equal("添加", strEvent);
            Assert.True(frmConfig.IsDisposed);
            // The row is stored under the copy's own guid, not the source's.
            DataRow row = Row(objCopy.m_strModelGuid);
            // The copy keeps the source's view range.
            Assert.Equal(new[] { "副本", "50", "20", "g9", "camera.osg", "监控", "500", "5" },
                new[] { "Device3DModelMark", "Device3DX", "Device3DY", "GroupGuid", "ImageName", "Model3DType", "MaxViewRange", "MixViewRange" }.Select(c => row[c].ToString()));
        }

        /// <summary>Editing a stored point ("修改") changes its row, its tree node and its label on the map.</summary>
        [Fact]
        public void ConfigFormEditChangesRowTreeNodeAndLabel()
        {
            Host.UseNewDataBase();
            string strGroup = Guid.NewGuid().ToString();
            ThreeDDataAccess.Add3DGroup(strGroup, "分组", Guid.Empty.ToString(), "信息点", "0");
            string strGuid = Host.StorePoint("旧名", "监控", "camera.osg", 0, 0, "", "kw", strGroup);
            InfoPoint objIP = Host.Load(strGuid);
            InfoPointConfig controlConfig = PanelTests.ShowConfigPanel();

            // The form is opened on the stored point, so OK reports a change instead of an
            // addition.
            FormInfoPointConfig frmConfig = Host.Run(() => { FormInfoPointConfig f = new FormInfoPointConfig(objIP); f.Show(); return f; });
            Host.Run(() =>
            {
                ((TextBox)Host.Field(frmConfig, "textBoxName")).Text = "新名";
                ((Label)Host.Field(frmConfig, "labelColor")).BackColor = Color.Blue;
                Host.Handler(frmConfig, "labelOK_Click");
            });

            DataRow row = Row(strGuid);
            Assert.Equal("新名", row["Device3DModelMark"].ToString());
            // The row keeps the color as a Win32 color string, as StorePoint writes it.
            Assert.Equal(ColorTranslator.ToWin32(Color.Blue).ToString(), row["LabelTextColor"].ToString());
            Assert.Equal("新名", objIP.m_textLabel.Text);
            Assert.Equal(Color.Blue.ToArgb(), objIP.m_textLabel.TextColor.ToArgb());
            // SelectInfoPoint selects the point's node in the tree, which shows whether the node
            // took the new name.
            TreeNode node = Host.Run(() => { InfoPointConfig.SelectInfoPoint(strGuid); return ((TreeView)Host.Field(controlConfig, "treeViewTDGroup")).SelectedNode; });
            Assert.Equal("新名", node.Text);
            Host.Run(() => controlConfig.Dispose());
        }

        [Fact]
        public void ConfigFormRefusesABlankName()
        {
            Host.UseNewDataBase();
            InfoPoint objIP = Host.Load(Host.StorePoint("名", "监控", "camera.osg", 0, 0));
            FormInfoPointConfig frmConfig = Host.Run(() => { FormInfoPointConfig f = new FormInfoPointConfig(objIP); f.Show(); return f; });
            // A name of only spaces counts as blank.
            Host.Run(() => ((TextBox)Host.Field(frmConfig, "textBoxName")).Text = "  ");
            // Posted because the refusal shows a modal message box.
            Host.Post(() => Host.Handler(frmConfig, "labelOK_Click"));
            Assert.True(Host.AnswerMessageBox(DialogResult.OK));
            // After the box is dismissed the form stays open and the row keeps its old name.
            Assert.False(frmConfig.IsDisposed);
            Assert.Equal("名", Row(objIP.m_strModelGuid)["Device3DModelMark"].ToString());
            Host.Run(() => frmConfig.Close());
        }
    }
}

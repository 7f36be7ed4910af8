/*
 * These tests drive the 资源配置 panel, the 资源列表 window and their dialogs through the Host helper.
 * Each test resets storage with Host.UseNewDataBase and seeds groups and points through
 * ThreeDDataAccess or Host.StorePoint. It then builds forms inside Host.Run, calls private event
 * handlers by name with Host.Handler, and reads private controls with Host.Field. Handlers that
 * raise a message box are started with Host.Post, so the test can answer the box with
 * Host.AnswerMessageBox and poll with Host.WaitFor. Outcomes are checked against stored rows,
 * model positions and visibility masks, and the static lookup InfoPoint.g_stHash3DInfo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DAControl;
using DORTATEC.Integration;
using Gvitech.CityMaker.RenderControl;
using Xunit;

namespace DORTATEC.Tests
{
    /// <summary>The config panel (资源配置), the list window (资源列表) and their dialogs.</summary>
    public class PanelTests
    {
        /// <summary>Docks a new config panel in the host as the example does, after the points are loaded.</summary>
        public static InfoPointConfig ShowConfigPanel()
        {
            // The panel is created and added to Host.Form inside Host.Run. It is returned so tests
            // can reach its private fields, and each caller disposes it itself when done.
            return Host.Run(() =>
            {
                InfoPointConfig controlConfig = new InfoPointConfig { Dock = DockStyle.Right };
                Host.Form.Controls.Add(controlConfig);
                return controlConfig;
            });
        }

        /// <summary>
        /// Rows come from the first table of Get3DInfoPoint. The tests compare them as ordered
        /// sequences, so they rely on rows returning in the order the points were stored.
        /// </summary>
        private static DataRow[] Points()
        {
            return ThreeDDataAccess.Get3DInfoPoint().Tables[0].Rows.Cast<DataRow>().ToArray();
        }

        /// <summary>
        /// panelBottom must hold exactly two tab lists. One title click collapses the first list
        /// and hides the second, and a second click restores both.
        /// </summary>
        [Fact]
        public void TitleClickOpensOneListAndTheNextSpreadsThemBack()
        {
            Host.UseNewDataBase();
            InfoPointConfig controlConfig = ShowConfigPanel();
            UserControlTabList[] arrList = Host.Run(() => ((Panel)Host.Field(controlConfig, "panelBottom")).Controls.OfType<UserControlTabList>().ToArray());
            Assert.Equal(2, arrList.Length);
            Host.Run(() => Host.Handler(arrList[0], "labelTitle_Click"));
            Assert.False(arrList[0].Spread);
            Assert.False(Host.Run(() => arrList[1].Visible));
            Host.Run(() => Host.Handler(arrList[0], "labelTitle_Click"));
            Assert.True(arrList[0].Spread);
            Assert.True(Host.Run(() => arrList[1].Visible));
            Host.Run(() => controlConfig.Dispose());
        }

        /// <summary>
        /// The offsets are X 5 and Y -3. Point A at (1,2) becomes (6,-1), B at (10,20) becomes
        /// (15,17). The first two fields of each ObsPoint shift the same way, while 50 and the
        /// zeros stay unchanged.
        /// </summary>
        [Fact]
        public void RePositionStoresTheOffsetCoordinatesAndViewPoints()
        {
            Host.UseNewDataBase();
            InfoPoint objA = Host.Load(Host.StorePoint("A", "监控", "camera.osg", 1, 2, "", "a", "", "1,2,50,0,0,0"));
            InfoPoint objB = Host.Load(Host.StorePoint("B", "门禁", "door.x", 10, 20, "", "b", "", "10,20,50,0,0,0"));
            // Both points go to one dialog, which is shown modeless so the test can keep driving
            // it.
            FormRePosition frmRePosition = Host.Run(() => { FormRePosition f = new FormRePosition(new List<InfoPoint> { objA, objB }); f.Show(); return f; });
            // Only the two numeric values are set here, and the following assertion shows the
            // models have already moved before OK is pressed.
            Host.Run(() =>
            {
                ((NumericUpDown)Host.Field(frmRePosition, "numericUpDownX")).Value = 5;
                ((NumericUpDown)Host.Field(frmRePosition, "numericUpDownY")).Value = -3;
            });
            // The models move at once.
            Assert.Equal(6, objA.m_rModelPoint.Position.X);
            // Pressing OK stores the shifted values and disposes the dialog.
            Host.Run(() => Host.Handler(frmRePosition, "labelOK_Click"));
            Assert.True(frmRePosition.IsDisposed);
            Assert.Equal(new[] { "6|-1|6,-1,50,0,0,0", "15|17|15,17,50,0,0,0" },
                Points().Select(r => r["Device3DX"] + "|" + r["Device3DY"] + "|" + r["ObsPoint"]));
            // B's model also follows the offset: Y 20 - 3 = 17.
            Assert.Equal(17, objB.m_rModelPoint.Position.Y);
        }

        [Fact]
        public void TreeMenusCopyMoveToGroupAndDeleteAPoint()
        {
            Host.UseNewDataBase();
            string strGroupA = Guid.NewGuid().ToString(), strGroupB = Guid.NewGuid().ToString();
            // Both groups hang from the Guid.Empty parent under type 信息点. The move-to-group
            // submenu later lists them in the order A, B.
            ThreeDDataAccess.Add3DGroup(strGroupA, "A", Guid.Empty.ToString(), "信息点", "0");
            ThreeDDataAccess.Add3DGroup(strGroupB, "B", Guid.Empty.ToString(), "信息点", "1");
            // A single point is stored in group A, then loaded so it appears in the panel's tree.
            string strGuid = Host.StorePoint("点", "监控", "camera.osg", 3, 4, "", "kw", strGroupA);
            Host.Load(strGuid);
            InfoPointConfig controlConfig = ShowConfigPanel();
            TreeView tree = (TreeView)Host.Field(controlConfig, "treeViewTDGroup");

            // Copy adds a second row with the same mark and coordinates, and a sibling node, so
            // the parent ends with two nodes.
            Host.Run(() => { InfoPointConfig.SelectInfoPoint(strGuid); Host.Handler(controlConfig, "ToolStripMenuItemCopy_Click"); });
            Assert.Equal(new[] { "点|3|4", "点|3|4" }, Points().Select(r => r["Device3DModelMark"] + "|" + r["Device3DX"] + "|" + r["Device3DY"]));
            Assert.Equal(2, Host.Run(() => tree.SelectedNode.Parent.Nodes.Count));

            // Selecting a point checks it: both are checked and move.
            Assert.True(Host.Run(() => tree.SelectedNode.Checked));
            // The handler reads the target group guid from the menu item's Tag. Both checked
            // points move, so every row's GroupGuid becomes B.
            Host.Run(() => Host.Handler(controlConfig, "mnugroup_Click", new ToolStripMenuItem { Tag = strGroupB }));
            Assert.Equal(new[] { strGroupB, strGroupB }, Points().Select(r => r["GroupGuid"].ToString()));
            TreeNode nodeGroupB = Host.Run(() => tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "B"));
            // After the rebuild, the point nodes sit two levels below the group B node.
            Assert.Equal(2, Host.Run(() => nodeGroupB.Nodes[0].Nodes.Count));
            // The rebuilt tree's submenu and lookups hold each group and point once, from the new tree.
            ToolStripMenuItem mnuMove = (ToolStripMenuItem)Host.Field(controlConfig, "ToolStripMenuItemMoveToGroup");
            // The submenu must show A and B exactly once each, not entries added again on each
            // rebuild.
            Assert.Equal(new[] { "A", "B" }, Host.Run(() => mnuMove.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray()));
            Host.Run(() => InfoPointConfig.SelectInfoPoint(strGuid));
            // Assert.Same proves SelectInfoPoint found the node in the rebuilt tree rather than a
            // stale one.
            Assert.Same(Host.Run(() => nodeGroupB.Nodes[0].Nodes.Cast<TreeNode>().Single(n => ((InfoPoint)n.Tag).m_strModelGuid == strGuid)), Host.Run(() => tree.SelectedNode));

            // The InfoPoint is captured before deletion so its model and lookup entry can be
            // checked afterwards.
            InfoPoint objDeleted = Host.Run(() => (InfoPoint)(tree.SelectedNode = nodeGroupB.Nodes[0].Nodes[0]).Tag);
            // Deleting asks for confirmation. After Yes, the test waits until one of the two rows
            // is left.
            Host.Post(() => Host.Handler(controlConfig, "ToolStripMenuItemDeleteInfoPoint_Click"));
            Assert.True(Host.AnswerMessageBox(DialogResult.Yes));
            Assert.True(Host.WaitFor(() => Points().Length == 1));
            // The deleted point also leaves the map and the lookups.
            Assert.Equal(gviViewportMask.gviViewNone, objDeleted.m_rModelPoint.VisibleMask);
            Assert.False(InfoPoint.g_stHash3DInfo.ContainsKey(objDeleted.m_strModelGuid));
            Host.Run(() => controlConfig.Dispose());
        }

        /// <summary>Deleting a group deletes the groups below it at every depth and their points, which leave the map.</summary>
        [Fact]
        public void GroupDeleteRemovesSubgroupsAndPointsAtEveryDepth()
        {
            // Groups form the chain A > B > C, and the only point lives in C, two levels below the
            // root being deleted.
            Host.UseNewDataBase();
            string strA = Guid.NewGuid().ToString(), strB = Guid.NewGuid().ToString(), strC = Guid.NewGuid().ToString();
            ThreeDDataAccess.Add3DGroup(strA, "A", Guid.Empty.ToString(), "信息点", "0");
            ThreeDDataAccess.Add3DGroup(strB, "B", strA, "信息点", "0");
            ThreeDDataAccess.Add3DGroup(strC, "C", strB, "信息点", "0");
            InfoPoint objIP = Host.Load(Host.StorePoint("点", "监控", "camera.osg", 3, 4, "", "kw", strC));
            InfoPointConfig controlConfig = ShowConfigPanel();
            TreeView tree = (TreeView)Host.Field(controlConfig, "treeViewTDGroup");
            // Selecting root A makes ToolStripMenuItemDelete_Click act on the whole chain.
            Host.Run(() => tree.SelectedNode = tree.Nodes[0]);
            Host.Post(() => Host.Handler(controlConfig, "ToolStripMenuItemDelete_Click"));
            Assert.True(Host.AnswerMessageBox(DialogResult.Yes));
            Assert.True(Host.WaitFor(() => tree.Nodes.Count == 0));
            // No group of type 信息点 may remain, so B and C went with A.
            Assert.Empty(ThreeDDataAccess.Load3DGroupByType("信息点").Tables[0].Rows);
            Assert.Empty(Points());
            Assert.Equal(gviViewportMask.gviViewNone, objIP.m_rModelPoint.VisibleMask);
            Assert.False(InfoPoint.g_stHash3DInfo.ContainsKey(objIP.m_strModelGuid));
            Host.Run(() => controlConfig.Dispose());
        }

        /// <summary>
        /// The dialog opens in Add mode with an empty name. OK raises a message box, answered with
        /// OK, and the form must stay open without an OK result.
        /// </summary>
        [Fact]
        public void GroupDialogRefusesABlankName()
        {
            FormInfoPointGroupConfig frmGroup = Host.Run(() =>
            {
                FormInfoPointGroupConfig f = new FormInfoPointGroupConfig(FormInfoPointGroupConfig.ConfigType.Add, Guid.Empty.ToString(), "", null);
                f.Show();
                return f;
            });
            Host.Post(() => Host.Handler(frmGroup, "labelOK_Click"));
            Assert.True(Host.AnswerMessageBox(DialogResult.OK));
            Assert.False(frmGroup.IsDisposed);
            Assert.NotEqual(DialogResult.OK, frmGroup.DialogResult);
            Host.Run(() => frmGroup.Close());
        }

        /// <summary>资源列表: editing a child group shows its real parent.</summary>
        [Fact]
        public void NavigateGroupEditShowsTheParentGroup()
        {
            // A two-level chain is stored, 上级 at the root and 下级 beneath it, and loaded before the
            // list window is created.
            Host.UseNewDataBase();
            string strParent = Guid.NewGuid().ToString(), strChild = Guid.NewGuid().ToString();
            ThreeDDataAccess.Add3DGroup(strParent, "上级", Guid.Empty.ToString(), "信息点", "0");
            ThreeDDataAccess.Add3DGroup(strChild, "下级", strParent, "信息点", "0");
            Host.Run(() => InfoPoint.LoadAllInfoPoint());
            // The window comes from the CreateFrmInfoPointNavigate factory rather than a
            // constructor.
            FormInfoPointNavigate frmNavigate = Host.Run(() => { FormInfoPointNavigate f = FormInfoPointNavigate.CreateFrmInfoPointNavigate(); f.Show(); return f; });
            TreeView tree = (TreeView)Host.Field(frmNavigate, "treeViewTDGroup");
            // The child is selected under the first root node, so the edit dialog must look its
            // parent up.
            Host.Run(() => tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "下级"));
            // Edit opens the group dialog. The test waits until it is among the open forms before
            // reading its text boxes.
            Host.Post(() => Host.Handler(frmNavigate, "ToolStripMenuItemEdit_Click"));
            Assert.True(Host.WaitFor(() => Application.OpenForms.OfType<FormInfoPointGroupConfig>().Any()));
            FormInfoPointGroupConfig frmGroup = Host.OpenForm<FormInfoPointGroupConfig>();
            Assert.Equal("上级", Host.Run(() => ((TextBox)Host.Field(frmGroup, "textBoxParent")).Text));
            Assert.Equal("下级", Host.Run(() => ((TextBox)Host.Field(frmGroup, "textBoxGroupName")).Text));
            Host.Run(() => frmGroup.Close());
            // Closing the list only hides it.
            Host.Run(() => frmNavigate.Close());
            Assert.False(frmNavigate.IsDisposed);
            // An application exit is not held up by the model list.
            FormClosingEventArgs args = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
            // The private FormClosing handler is called by reflection with a null sender and
            // reason ApplicationExitCall. It must leave Cancel false so exit proceeds.
            Host.Run(() => typeof(Form3DModelList).GetMethod("Form3DModelList_FormClosing", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Form3DModelList.CreateModelList(""), new object[] { null, args }));
            Assert.False(args.Cancel);
        }
    }
}

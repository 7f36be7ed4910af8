/*
 * Shows a single shared floating window holding a checkable tree of info points, arranged as
 * nested groups, then type nodes, then point nodes. On Load the tree is built from group and type
 * DataSets plus the shared InfoPoint tables. Two Hashtables map group and point guids to their
 * nodes, and the static lookup methods answer from them. Each node's Name marks its kind ("分组",
 * "类型" or "信息点"), and the mouse, menu and check handlers branch on it. Group nodes carry a DataRow
 * in Tag and point nodes carry an InfoPoint. CreateFrmInfoPointNavigate must run before any static
 * lookup, because it creates both the instance and its tables.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Drawing;
using DORTATEC;

namespace DORTATEC.Integration
{
    /// <summary>
    /// 信息点列表导航页面类
    /// </summary>
    public partial class FormInfoPointNavigate : DORTATEC.AppForm
    {
        #region 变量定义

        /// <summary>
        /// 分组节点Hashtable
        /// </summary>
        private Hashtable m_hashGroupNode;
        /// <summary>
        /// 信息点节点Hashtable
        /// </summary>
        private Hashtable m_hashInfoPointNode;

        /// <summary>
        /// The one instance handed out by CreateFrmInfoPointNavigate. GetNodeGroupByGuid and
        /// GetNodeInfoPointByGuid read its Hashtables through this field, so they need the factory
        /// to have run first.
        /// </summary>
        private static FormInfoPointNavigate g_stfrmNavigate;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        private FormInfoPointNavigate()
        {
            // The constructor is private, so instances come only from the factory. The factory
            // creates the two Hashtables right after this call, before Load can fill them in
            // InitTreeView.
            InitializeComponent();
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <returns></returns>
        public static FormInfoPointNavigate CreateFrmInfoPointNavigate()
        {
            try
            {
                // The first call creates the form and its lookup tables. Later calls return the
                // same object, including after a user close has only hidden it.
                if (null == g_stfrmNavigate)
                {
                    // Construction runs InitializeComponent, so the designer's controls exist
                    // before the Hashtables are set on the new instance.
                    g_stfrmNavigate = new FormInfoPointNavigate();
                    g_stfrmNavigate.m_hashGroupNode = new Hashtable();
                    g_stfrmNavigate.m_hashInfoPointNode = new Hashtable();
                }
                return g_stfrmNavigate;
            }
            catch (Exception ex)
            {
                // Any exception while creating the form is passed to ErrorsAccess.Write, and the
                // caller gets null instead of a form.
                ErrorsAccess.Write(ex);
                return null;
            }
        }
        /// <summary>
        /// 根据分组Guid获取TreeNode
        /// </summary>
        /// <param name="strGroupGuid">分组Guid</param>
        /// <returns></returns>
        public static TreeNode GetNodeGroupByGuid(string strGroupGuid)
        {
            try
            {
                // The key is the "GroupGuid" column value as a string, as stored by the tree
                // builders. An unknown guid returns null. If the factory has not run, the
                // dereference throws and the catch also yields null.
                if (false == g_stfrmNavigate.m_hashGroupNode.ContainsKey(strGroupGuid))
                {
                    return null;
                }
                // The Hashtable holds object values. The as-cast gives null rather than throwing
                // when the entry is not a TreeNode.
                TreeNode nodeThirdD = g_stfrmNavigate.m_hashGroupNode[strGroupGuid] as TreeNode;
                return nodeThirdD;
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
                return null;
            }
        }
        /// <summary>
        /// 根据信息点Guid获取TreeNode
        /// </summary>
        /// <param name="strInfoPointGuid">信息点Guid</param>
        /// <returns></returns>
        public static TreeNode GetNodeInfoPointByGuid(string strInfoPointGuid)
        {
            try
            {
                // Keyed by the "Model3DGuid" value that CreateNodeInfoPoint registers for each
                // point node. A missing key returns null.
                if (false == g_stfrmNavigate.m_hashInfoPointNode.ContainsKey(strInfoPointGuid))
                {
                    return null;
                }
                TreeNode nodeThirdD = g_stfrmNavigate.m_hashInfoPointNode[strInfoPointGuid] as TreeNode;
                return nodeThirdD;
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
                return null;
            }
        }
        /// <summary>
        /// 创建TreeView
        /// </summary>
        private void InitTreeView()
        {
            try
            {
                // Clearing removes the designer's placeholder nodes. The Hashtables are not
                // cleared here, and the adds below skip keys that are already present.
                treeViewTDGroup.Nodes.Clear();

                // Only groups of kind "信息点" are loaded, together with every point type. If either
                // set is empty, the tree stays empty and a message goes to ErrorsAccess.WriteStr.
                DataSet dsGroup = ThreeDDataAccess.Load3DGroupByType("信息点");
                DataSet dstype = ThreeDDataAccess.GetAllInfoPointType();
                if (null == dstype || 0 == dstype.Tables.Count || 0 == dstype.Tables[0].Rows.Count)
                {
                    ErrorsAccess.WriteStr("三维信息点类型表中无数据！");
                    return;
                }
                //第一层节点，分组
                if (null == dsGroup || 0 == dsGroup.Tables.Count || 0 == dsGroup.Tables[0].Rows.Count)
                {
                    ErrorsAccess.WriteStr("没有获取到信息点组！");
                    return;
                }
                DataTable dtGroup = dsGroup.Tables[0];
                //顶级分组
                DataRow[] arrRow = dtGroup.Select("ParentGuid = '" + Guid.Empty.ToString() + "'");
                // Top-level groups are the rows whose ParentGuid equals the empty Guid as a
                // string. The add-group handler uses the same value for root groups. With no such
                // row the tree stays empty.
                if (null == arrRow || 0 == arrRow.Length)
                {
                    return;
                }
                // For each root group a node is made whose Name marks it as a group, for the menu
                // and check handlers. Its Tag keeps the DataRow so that CreateNodeGroup can read
                // its GroupGuid. Type nodes holding points are added first, then subgroups, so
                // types come before subgroups among its children.
                foreach (DataRow row in arrRow)
                {
                    //顶级分组
                    TreeNode nodeTitle = new TreeNode();
                    nodeTitle.Text = row["GroupName"].ToString();
                    nodeTitle.Name = "分组";
                    nodeTitle.Tag = row;
                    nodeTitle.ImageIndex = 0;
                    // Only the first node seen for a GroupGuid is registered; a repeated guid
                    // keeps pointing at that earlier node.
                    if (false == m_hashGroupNode.ContainsKey(row["GroupGuid"].ToString()))
                    {
                        m_hashGroupNode.Add(row["GroupGuid"].ToString(), nodeTitle);
                    }
                    //添加到treeview
                    this.treeViewTDGroup.Nodes.Add(nodeTitle);
                    //二级节点，type
                    foreach (DataRow rowType in dstype.Tables[0].Rows)
                    {
                        // Called once per type row. CreateNodeInfoPoint adds a type node only when
                        // this group has points of that type, so types without points produce no
                        // node.
                        CreateNodeInfoPoint(row, nodeTitle, rowType["InfoPointTypeName"].ToString());
                    }
                    //创建子分组
                    CreateNodeGroup(dsGroup.Tables[0], dstype.Tables[0], nodeTitle);

                }
            }
            catch (System.Exception ex)
            {
                ErrorsAccess.Write(ex);
            }

        }
        /// <summary>
        /// 递归创建分组节点
        /// </summary>
        /// <param name="dtGroup">分组表</param>
        /// <param name="dtType">类型表</param>
        /// <param name="nodeParent">父节点</param>
        private void CreateNodeGroup(DataTable dtGroup, DataTable dtType, TreeNode nodeParent)
        {
            try
            {
                // The parent's Tag must be its group DataRow. A node without one stops the
                // recursion at this point.
                DataRow rowParent = nodeParent.Tag as DataRow;
                if (null == rowParent)
                {
                    return;
                }

                // Selects only the direct children of the parent group. Each child then recurses,
                // so the tree is as deep as the parent links in the data.
                DataRow[] arrRow = dtGroup.Select("ParentGuid = '" + rowParent["GroupGuid"].ToString() + "'");

                if (null == arrRow || 0 == arrRow.Length)
                {
                    return;
                }
                TreeNode nodeTitle;
                // Example: root A has child B and B has child C. InitTreeView adds A, the call for
                // A adds B, the call for B adds C, and the call for C finds no rows and returns.
                foreach (DataRow row in arrRow)
                {
                    //子分组
                    nodeTitle = new TreeNode();
                    nodeTitle.Text = row["GroupName"].ToString();
                    nodeTitle.Name = "分组";
                    nodeTitle.Tag = row;
                    nodeTitle.ImageIndex = 0;
                    // Same registration rule as for root groups: the first node for a GroupGuid
                    // wins.
                    if (false == m_hashGroupNode.ContainsKey(row["GroupGuid"].ToString()))
                    {
                        m_hashGroupNode.Add(row["GroupGuid"].ToString(), nodeTitle);
                    }
                    //添加到treeview
                    nodeParent.Nodes.Add(nodeTitle);
                    //二级节点，type
                    foreach (DataRow rowType in dtType.Rows)
                    {
                        // Subgroups get the same per-type point nodes as root groups, before their
                        // own children are built.
                        CreateNodeInfoPoint(row, nodeTitle, rowType["InfoPointTypeName"].ToString());
                    }
                    // Recursing after the type nodes keeps subgroups below the type nodes among
                    // this node's children.
                    CreateNodeGroup(dtGroup, dtType, nodeTitle);
                }
            }
            catch (System.Exception ex)
            {
                ErrorsAccess.Write(ex);
            }

        }
        /// <summary>
        /// 创建信息点节点
        /// </summary>
        private void CreateNodeInfoPoint(DataRow rowGroup, TreeNode nodeGroup, string strType)
        {
            try
            {
                //获取信息点表
                DataRow[] arrRowModel = InfoPoint.g_stdsInfoPoint.Tables[0].Select("GroupGuid = '" + rowGroup["GroupGuid"].ToString() + "' and Model3DType = '" + strType + "'");
                // Points come from the shared table InfoPoint.g_stdsInfoPoint, filtered on this
                // group's GroupGuid and a Model3DType equal to the type name. With no match the
                // method returns before creating the type node.
                if (null == arrRowModel || 0 == arrRowModel.Length)
                {
                    return;
                }

                //创建分组类型节点Type，用于存储信息点
                TreeNode nodeType = CheckContainsNode(nodeGroup, strType);
                // An existing direct child with the same text is reused, so a second call for the
                // same group and type adds to one type node. Type nodes carry no Tag.
                if (null == nodeType)
                {
                    nodeType = new TreeNode();
                    nodeType.Text = strType;
                    nodeType.Name = "类型";
                    nodeType.ImageIndex = 2;
                    // Setting the selected image to match keeps the icon unchanged when the node
                    // is selected.
                    nodeType.SelectedImageIndex = nodeType.ImageIndex;
                    nodeGroup.Nodes.Add(nodeType);
                }

                string strGuid;
                //创建信息点节点
                InfoPoint objInfoPoint;
                TreeNode nodeModel;
                foreach (DataRow rowmodel in arrRowModel)
                {
                    strGuid = rowmodel["Model3DGuid"].ToString();
                    // Rows whose Model3DGuid has no entry in InfoPoint.g_stHash3DInfo, or whose
                    // entry is not an InfoPoint, are skipped. The tree therefore lists only points
                    // that exist both as a row and as an object.
                    if (false == InfoPoint.g_stHash3DInfo.ContainsKey(strGuid))
                    {
                        continue;
                    }
                    objInfoPoint = InfoPoint.g_stHash3DInfo[strGuid] as InfoPoint;
                    if (null == objInfoPoint)
                    {
                        continue;
                    }
                    //创建信息点节点
                    nodeModel = new TreeNode();
                    nodeModel.Text = objInfoPoint.m_strModelName;
                    // The Tag holds the InfoPoint itself; the click, check, select and delete
                    // handlers cast it back.
                    nodeModel.Tag = objInfoPoint;
                    nodeModel.Name = "信息点";
                    nodeModel.ImageIndex = 1;
                    nodeModel.SelectedImageIndex = nodeModel.ImageIndex;
                    // Points flagged m_bDefaultShow start checked; all others keep the default
                    // unchecked state.
                    if (objInfoPoint.m_bDefaultShow)
                    {
                        nodeModel.Checked = true;
                    }
                    //存储信息到Hashtable
                    if (false == m_hashInfoPointNode.ContainsKey(strGuid))
                    {
                        // The first node for a point guid is registered, and
                        // GetNodeInfoPointByGuid returns it.
                        m_hashInfoPointNode.Add(strGuid, nodeModel);
                    }
                    nodeType.Nodes.Add(nodeModel);
                }
            }
            catch (System.Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }
        /// <summary>
        /// 检测节点中是否包含指定节点
        /// </summary>
        /// <param name="nodeCheck">需要检测的节点集合</param>
        /// <param name="nodeText">要检测的节点</param>
        /// <returns></returns>
        private TreeNode CheckContainsNode(TreeNode nodeCheck, string nodeText)
        {
            try
            {
                // Only direct children are compared, by Text. The first match is returned, and
                // null when none matches.
                foreach (TreeNode node in nodeCheck.Nodes)
                {
                    if (node.Text == nodeText)
                    {
                        return node;
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
                return null;
            }
        }
        /// <summary>
        /// 设定子节点的选择
        /// </summary>
        /// <param name="nodeChecked"></param>
        private void SetChildNodeChecked(TreeNode nodeChecked)
        {
            try
            {
                // Copies the node's Checked state to every descendant, depth first. A leaf ends
                // the recursion at once.
                if (0 == nodeChecked.Nodes.Count)
                {
                    return;
                }
                foreach (TreeNode node in nodeChecked.Nodes)
                {
                    // Setting Checked on a node that sits in the tree raises BeforeCheck and
                    // AfterCheck for that node.
                    node.Checked = nodeChecked.Checked;
                    this.SetChildNodeChecked(node);
                }
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
                return;
            }
        }
        #region 事件定义
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void FormInfoPointNavigate_Load(object sender, EventArgs e)
        {
            try
            {
                // The tree is built on Load, which comes before the first show. A hidden and
                // re-shown instance keeps the tree it already has.
                this.InitTreeView();
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }
        #region 鼠标事件定义

        /// <summary>
        /// 鼠标事件记录
        /// </summary>
        private void treeViewTDGroup_MouseDown(object sender, MouseEventArgs e)
        {
            // Any button selects the node under the pointer, so MouseUp sees the clicked node.
            // GetNodeAt gives null over empty space, which clears the selection.
            this.treeViewTDGroup.SelectedNode = this.treeViewTDGroup.GetNodeAt(new Point(e.X, e.Y));
        }
        /// <summary>
        /// 鼠标右键事件
        /// </summary>
        private void treeViewTDGroup_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Left and middle clicks end here. Only a right click shows the context menu, with
                // its items chosen by the kind of node selected.
                if (MouseButtons.Right != e.Button)
                {
                    return;
                }
                if (null == this.treeViewTDGroup.SelectedNode)
                {
                    // Nothing selected: only add-group shows, and ToolStripMenuItemAdd_Click then
                    // creates a root group.
                    this.ToolStripMenuItemAdd.Visible = true;
                    this.ToolStripMenuItemAddInfoPoint.Visible = false;
                    this.ToolStripMenuItemDelete.Visible = false;
                    this.ToolStripMenuItemDeleteInfoPoint.Visible = false;
                    this.ToolStripMenuItemEdit.Visible = false;
                    this.ToolStripMenuItemEditInfoPoint.Visible = false;
                }
                else if ("分组" == this.treeViewTDGroup.SelectedNode.Name)
                {
                    // On a group: add group, add point, delete group and edit group show.
                    this.ToolStripMenuItemAdd.Visible = true;
                    this.ToolStripMenuItemAddInfoPoint.Visible = true;
                    this.ToolStripMenuItemDelete.Visible = true;
                    this.ToolStripMenuItemDeleteInfoPoint.Visible = false;
                    this.ToolStripMenuItemEdit.Visible = true;
                    this.ToolStripMenuItemEditInfoPoint.Visible = false;
                }
                else if ("类型" == this.treeViewTDGroup.SelectedNode.Name)
                {
                    // On a type node every item is hidden, but the menu is still shown, with no
                    // items.
                    this.ToolStripMenuItemAdd.Visible = false;
                    this.ToolStripMenuItemAddInfoPoint.Visible = false;
                    this.ToolStripMenuItemDelete.Visible = false;
                    this.ToolStripMenuItemDeleteInfoPoint.Visible = false;
                    this.ToolStripMenuItemEdit.Visible = false;
                    this.ToolStripMenuItemEditInfoPoint.Visible = false;
                }
                else
                {
                    // Any other node is treated as a point: only delete point and edit point show.
                    this.ToolStripMenuItemAdd.Visible = false;
                    this.ToolStripMenuItemAddInfoPoint.Visible = false;
                    this.ToolStripMenuItemDelete.Visible = false;
                    this.ToolStripMenuItemDeleteInfoPoint.Visible = true;
                    this.ToolStripMenuItemEdit.Visible = false;
                    this.ToolStripMenuItemEditInfoPoint.Visible = true;
                }
                // The position is taken relative to the tree, where the mouse was released.
                this.contextMenuStripGroupEdit.Show(this.treeViewTDGroup, new Point(e.X, e.Y));
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }

        }
        #endregion
        #region 右键菜单定义
        /// <summary>
        /// 新增分组
        /// </summary>
        private void ToolStripMenuItemAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // With no selection the new group gets the empty Guid as its parent and goes to
                // the root. With a group selected it becomes a child of that group; other kinds of
                // node do nothing.
                if (null == treeViewTDGroup.SelectedNode)
                {
                    //新建分组
                    FormInfoPointGroupConfig frmThirdDGroupConfig = new FormInfoPointGroupConfig(FormInfoPointGroupConfig.ConfigType.Add, Guid.Empty.ToString(), "", null);
                    frmThirdDGroupConfig.StartPosition = FormStartPosition.CenterScreen;
                    if (DialogResult.OK != frmThirdDGroupConfig.ShowDialog())
                    {
                        return;
                    }
                    //添加到数据库中数据
                    string strGuid = Guid.NewGuid().ToString();
                    // The guid made just above is the storage key and also the lookup key. "1" is
                    // the success value tested throughout. On success the row is read back so the
                    // node's Tag is a full DataRow, like those built in InitTreeView.
                    string strResult = ThreeDDataAccess.Add3DGroup(strGuid, frmThirdDGroupConfig.m_strGroupName, Guid.Empty.ToString(), "信息点", frmThirdDGroupConfig.m_strIndex);
                    if ("1" == strResult)
                    {
                        DataSet dsReturn = ThreeDDataAccess.Get3DGroupByGuid(strGuid);
                        if (null == dsReturn || 0 == dsReturn.Tables.Count || 0 == dsReturn.Tables[0].Rows.Count)
                        {
                            return;
                        }
                        //向treeView中添加分组
                        TreeNode nodeTitle = new TreeNode();
                        nodeTitle.Text = dsReturn.Tables[0].Rows[0]["GroupName"].ToString();
                        nodeTitle.Name = "分组";
                        nodeTitle.Tag = dsReturn.Tables[0].Rows[0];
                        // No ImageIndex is set, so the tree's default index 0, the group icon,
                        // applies.
                        this.treeViewTDGroup.Nodes.Add(nodeTitle);
                        //存储新增加载分组节点
                        if (false == this.m_hashGroupNode.ContainsKey(dsReturn.Tables[0].Rows[0]["GroupGuid"].ToString()))
                        {
                            this.m_hashGroupNode.Add(dsReturn.Tables[0].Rows[0]["GroupGuid"].ToString(), nodeTitle);
                        }
                    }
                    return;
                }
                //新增子分组
                if ("分组" == this.treeViewTDGroup.SelectedNode.Name)
                {
                    // The selected group's own row supplies the parent guid and name that are
                    // passed to the dialog.
                    DataRow dr = this.treeViewTDGroup.SelectedNode.Tag as DataRow;
                    if (null == dr)
                    {
                        return;
                    }
                    //新建分组数据界面
                    FormInfoPointGroupConfig frmThirdDGroupConfig = new FormInfoPointGroupConfig(FormInfoPointGroupConfig.ConfigType.Add, dr["GroupGuid"].ToString(), dr["GroupName"].ToString(), null);
                    frmThirdDGroupConfig.StartPosition = FormStartPosition.CenterScreen;
                    if (DialogResult.OK != frmThirdDGroupConfig.ShowDialog())
                    {
                        return;
                    }
                    //添加到数据库中数据
                    string strGuid = Guid.NewGuid().ToString();
                    // The parent passed to storage is the selected group's GroupGuid, so
                    // CreateNodeGroup puts this group under it on the next build.
                    string strResult = ThreeDDataAccess.Add3DGroup(strGuid, frmThirdDGroupConfig.m_strGroupName, dr["GroupGuid"].ToString(), "信息点", frmThirdDGroupConfig.m_strIndex);
                    if ("1" == strResult)
                    {
                        DataSet dsReturn = ThreeDDataAccess.Get3DGroupByGuid(strGuid);
                        if (null == dsReturn || 0 == dsReturn.Tables.Count || 0 == dsReturn.Tables[0].Rows.Count)
                        {
                            return;
                        }
                        //向treeView中添加分组
                        TreeNode nodeTitle = new TreeNode();
                        nodeTitle.Text = dsReturn.Tables[0].Rows[0]["GroupName"].ToString();
                        nodeTitle.Name = "分组";
                        nodeTitle.Tag = dsReturn.Tables[0].Rows[0];
                        this.treeViewTDGroup.SelectedNode.Nodes.Add(nodeTitle);
                        // Expanding makes the new child visible right away.
                        this.treeViewTDGroup.SelectedNode.Expand();
                        //存储新增加载分组节点
                        if (false == this.m_hashGroupNode.ContainsKey(dsReturn.Tables[0].Rows[0]["GroupGuid"].ToString()))
                        {
                            this.m_hashGroupNode.Add(dsReturn.Tables[0].Rows[0]["GroupGuid"].ToString(), nodeTitle);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }
        /// <summary>
        /// 删除分组
        /// </summary>
        private void ToolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a group node goes on; the menu shows this item only for groups.
                if ("分组" != this.treeViewTDGroup.SelectedNode.Name)
                {
                    return;
                }

                if (DialogResult.Yes == MessageBox.Show("你确定要删除吗？", "提示", MessageBoxButtons.YesNo))
                {
                    // The child groups at every depth are deleted one by one here, each with its
                    // points in the data layer. The selected group is deleted afterwards.
                    foreach (TreeNode node in this.treeViewTDGroup.SelectedNode.Nodes.Find("分组", true))
                    {
                        // With true, Find matches the Name key at every level below the selected
                        // node, but not that node itself. Each matched descendant loses its lookup
                        // entry whatever Delete3DGroup returns.
                        if ("分组" != node.Name)
                        {
                            continue;
                        }
                        DataRow drGroup = node.Tag as DataRow;
                        if (null != drGroup)
                        {
                            ThreeDDataAccess.Delete3DGroup(drGroup["GroupGuid"].ToString());
                            this.m_hashGroupNode.Remove(drGroup["GroupGuid"].ToString());
                        }
                    }
                    // The selected group's own row. If there is none, the method returns here,
                    // after the descendant groups have already been processed above.
                    DataRow dr = this.treeViewTDGroup.SelectedNode.Tag as DataRow;
                    if (null == dr)
                    {
                        return;
                    }
                    string strResult = ThreeDDataAccess.Delete3DGroup(dr["GroupGuid"].ToString());
                    // The node and its lookup entry are removed only when the delete of the
                    // selected group returns "1"; the points below it leave the map and the lookups.
                    if ("1" == strResult)
                    {
                        // Example: group A holds subgroup B, and B holds a type node with points
                        // P1 and P2. Find from A returns P1 and P2. Each is hidden and dropped
                        // from g_stHash3DInfo and m_hashInfoPointNode, then A's node is removed
                        // together with B. The cast is direct, so every point node's Tag must be
                        // an InfoPoint.
                        foreach (TreeNode node in this.treeViewTDGroup.SelectedNode.Nodes.Find("信息点", true))
                        {
                            InfoPoint objInfoPoint = (InfoPoint)node.Tag;
                            objInfoPoint.SetVisiable(false);
                            InfoPoint.g_stHash3DInfo.Remove(objInfoPoint.m_strModelGuid);
                            this.m_hashInfoPointNode.Remove(objInfoPoint.m_strModelGuid);
                        }
                        // Removing a node also takes all of its descendants out of the tree.
                        this.treeViewTDGroup.SelectedNode.Remove();
                        if (this.m_hashGroupNode.ContainsKey(dr["GroupGuid"].ToString()))
                        {
                            this.m_hashGroupNode.Remove(dr["GroupGuid"].ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }
        /// <summary>
        /// 编辑分组菜单
        /// </summary>
        private void ToolStripMenuItemEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if ("分组" != this.treeViewTDGroup.SelectedNode.Name)
                {
                    return;
                }

                //新建分组界面
                string strParentGuid;
                string strParentName;
                // Root groups get the empty Guid and an empty name as their parent, the same
                // values Add passes for a root group.
                strParentGuid = Guid.Empty.ToString();
                strParentName = "";
                if (null != this.treeViewTDGroup.SelectedNode.Parent)
                {
                    DataRow dr = this.treeViewTDGroup.SelectedNode.Parent.Tag as DataRow;
                    if (null != dr)
                    {
                        strParentGuid = dr["GroupGuid"].ToString();
                        strParentName = dr["GroupName"].ToString();
                    }
                }
                // The group's own row is passed to the dialog in Edit mode.
                DataRow drEdit = this.treeViewTDGroup.SelectedNode.Tag as DataRow;
                if (null == drEdit)
                {
                    return;
                }
                //页面设置
                FormInfoPointGroupConfig frmThirdDGroupConfigEdit = new FormInfoPointGroupConfig(FormInfoPointGroupConfig.ConfigType.Edit, strParentGuid, strParentName, drEdit);
                frmThirdDGroupConfigEdit.StartPosition = FormStartPosition.CenterScreen;
                if (DialogResult.OK != frmThirdDGroupConfigEdit.ShowDialog())
                {
                    return;
                }

                //修改分组数据到数据库中
                string strResult = ThreeDDataAccess.Edit3DGroup(drEdit["GroupGuid"].ToString(), frmThirdDGroupConfigEdit.m_strGroupName, frmThirdDGroupConfigEdit.m_strIndex);
                // On success only the node text changes, to the dialog's name.
                if ("1" == strResult)
                {
                    //修改节点数据
                    this.treeViewTDGroup.SelectedNode.Text = frmThirdDGroupConfigEdit.m_strGroupName;
                }

            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }
        /// <summary>
        /// 添加信息点
        /// </summary>
        private void ToolStripMenuItemAddInfoPoint_Click(object sender, EventArgs e)
        {
            try
            {
                if ("分组" != this.treeViewTDGroup.SelectedNode.Name)
                {
                    return;
                }
                DataRow dr = this.treeViewTDGroup.SelectedNode.Tag as DataRow;
                if (null == dr)
                {
                    return;
                }
                // The group guid tells the model list which group it adds to.
                string strGroupGuid = dr["GroupGuid"].ToString();
                //添加三维信息
                Form3DModelList frmSelectThirdD = Form3DModelList.CreateModelList(strGroupGuid);
                // The list is as tall as this window, stays on top, and is placed after Show, 2
                // pixels to the left with the same top. Example: this window at X 1000 and a list
                // 300 wide give the list X 698.
                frmSelectThirdD.Height = this.Height;
                frmSelectThirdD.TopMost = true;
                frmSelectThirdD.Show();
                frmSelectThirdD.Location = new Point(this.Location.X - frmSelectThirdD.Width - 2, this.Location.Y);

            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }

        /// <summary>
        /// 删除信息点
        /// </summary>
        private void ToolStripMenuItemDeleteInfoPoint_Click(object sender, EventArgs e)
        {
            try
            {
                // This handler checks for no selection before reading Name, unlike the group
                // handlers.
                if (null == this.treeViewTDGroup.SelectedNode || "信息点" != this.treeViewTDGroup.SelectedNode.Name)
                {
                    return;
                }
                if (DialogResult.Yes != MessageBox.Show("你确定要删除选中的三维模型吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1))
                {
                    return;
                }
                InfoPoint objInfoPoint = this.treeViewTDGroup.SelectedNode.Tag as InfoPoint;
                if (null == objInfoPoint)
                {
                    return;
                }
                // The point is deleted from storage by m_strModelGuid, the same key used by
                // g_stHash3DInfo and m_hashInfoPointNode.
                string strResult = ThreeDDataAccess.DeleteTDInfoPointByGuid(objInfoPoint.m_strModelGuid);
                if ("1" == strResult)
                {
                    // The tree node is removed only after storage reports "1"; the model then
                    // leaves the map and the point leaves the lookups.
                    this.treeViewTDGroup.SelectedNode.Remove();
                    objInfoPoint.SetVisiable(false);
                    InfoPoint.g_stHash3DInfo.Remove(objInfoPoint.m_strModelGuid);
                    this.m_hashInfoPointNode.Remove(objInfoPoint.m_strModelGuid);
                }
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }
        /// <summary>
        /// 编辑信息点
        /// </summary>
        private void ToolStripMenuItemEditInfoPoint_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a selected point node gets past this check.
                if (null == this.treeViewTDGroup.SelectedNode || "信息点" != this.treeViewTDGroup.SelectedNode.Name)
                {
                    return;
                }
                InfoPoint objInfoPoint = this.treeViewTDGroup.SelectedNode.Tag as InfoPoint;
                if (null == objInfoPoint)
                {
                    return;
                }
                //创建界面
                FormInfoPointConfig frmThirdDConfig = new FormInfoPointConfig(objInfoPoint);
                frmThirdDConfig.TopMost = true;
                frmThirdDConfig.StartPosition = FormStartPosition.CenterScreen;
                frmThirdDConfig.Show();

            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }


        #endregion

        /// <summary>
        /// 三维模型点击事件
        /// </summary>
        private void treeViewTDGroup_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                //是否系点击单个模型
                if ("分组" == e.Node.Name || "类型" == e.Node.Name)
                {
                    return;
                }
                InfoPoint objInfoPoint = e.Node.Tag as InfoPoint;
                if (null == objInfoPoint)
                {
                    return;
                }
                // Moves the view to this point.
                objInfoPoint.FlyToInfoPoint();
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }

        /// <summary>
        /// 选择模型
        /// </summary>
        private void treeViewTDGroup_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                // Runs before every check change, including those set in code by AfterCheck and
                // AfterSelect. The event is never cancelled.
                InfoPoint.SetSelectModel();
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }

        /// <summary>
        /// 节点勾选事件
        /// </summary>
        private void treeViewTDGroup_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                //设定子节点
                if ("分组" == e.Node.Name || "类型" == e.Node.Name)
                {
                    // Only direct children are set, but each assignment raises AfterCheck again.
                    // The change therefore runs down group to subgroups and type nodes to points,
                    // and every point reached calls SetVisiable.
                    foreach (TreeNode node in e.Node.Nodes)
                    {
                        node.Checked = e.Node.Checked;
                    }
                    return;
                }
                //是否系点击单个模型
                InfoPoint objInfoPoint = e.Node.Tag as InfoPoint;
                if (null == objInfoPoint)
                {
                    return;
                }
                // A point's visibility in the scene follows its check box.
                objInfoPoint.SetVisiable(e.Node.Checked);
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }

        /// <summary>
        /// 模型节点选中事件
        /// </summary>
        private void treeViewTDGroup_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                // Before the selection moves, the outgoing node gets back the tree's gray and
                // light text colors.
                if (null == treeViewTDGroup.SelectedNode)
                {
                    return;
                }
                treeViewTDGroup.SelectedNode.BackColor = Color.Gray;
                treeViewTDGroup.SelectedNode.ForeColor = Color.FromArgb(249, 249, 249);
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }

        /// <summary>
        /// 模型节点选中事件
        /// </summary>
        private void treeViewTDGroup_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (null == treeViewTDGroup.SelectedNode)
                {
                    return;
                }
                // The new selection is painted in the blue highlight; BeforeSelect undoes this
                // when the selection moves on.
                treeViewTDGroup.SelectedNode.ForeColor = Color.FromArgb(249, 249, 249);
                treeViewTDGroup.SelectedNode.BackColor = Color.FromArgb(51, 153, 255);
                //节点只要选中，就显示
                if ("信息点" != treeViewTDGroup.SelectedNode.Name)
                {
                    return;
                }
                // An already checked point is left as it is, so selecting never hides a point. An
                // unchecked point becomes checked, and AfterCheck then shows it.
                if (true == treeViewTDGroup.SelectedNode.Checked)
                {
                    return;
                }
                treeViewTDGroup.SelectedNode.Checked = true;
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }

        #endregion
        /// <summary>
        /// 关闭导航
        /// </summary>
        private void FormInfoPointNavigate_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Closing by the user is cancelled and the window is hidden instead, so the shared
                // instance can be shown again with its tree intact. An application exit or shutdown
                // is not cancelled.
                e.Cancel = e.CloseReason == CloseReason.UserClosing;//取消关闭
                this.Hide();
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }
    }
}

/*
 * Shows the 3D info points as a checkable tree and lets the user build and edit it from a context
 * menu. InfoPointConfig_Load fills the shared state in order: the two guid-to-node lookups and the
 * static instance pointer, then the icon image list, the per-type tab lists keyed into it, and
 * finally the tree. The tree nests groups by ParentGuid; each group holds type nodes, and each
 * type node holds point nodes tagged with objects from InfoPoint.g_stHash3DInfo. Checking a node
 * shows or hides models on the map, and the check cascades down through groups and types. A new
 * point is placed in three steps: a double-click in a tab list creates a model in translate-edit
 * mode, the edit-finish handler opens FormInfoPointConfig, and that form's config-OK event adds
 * the finished node to the tree.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AlphaForm;
using DAControl;
using Gvitech.CityMaker.FdeGeometry;
using Gvitech.CityMaker.Math;
using Gvitech.CityMaker.RenderControl;
using DORTATEC.PublicDelegate;

/** InfoPoint命名空间 **/
namespace DORTATEC.Integration
{
    /** 信息点配置控件 **/
    public partial class InfoPointConfig : UserControl
    {
        /** 当前控件 **/
        private static InfoPointConfig g_stControlIPConfig;
        /** 哈希 分组guid 分组节点 **/
        private Hashtable m_hashGroupNode;
        /** 哈希 信息点guid 节点 **/
        private Hashtable m_hashInfoPointNode;
        /** 信息点类 **/
        private InfoPoint m_objInfoPoint;
        /** 勾选的信息点 **/
        public List<InfoPoint> m_listInfoPoint;

        /** 构造函数 **/
        public InfoPointConfig()
        {
            // Only builds the controls. The lookups, pictures, tab lists and tree are filled by
            // the Load handler, so the static lookups below find nothing until the control has
            // loaded.
            InitializeComponent();
        }

        /** 初始化数据 **/
        private void InitData()
        {
            // Creates the shared state that the later steps of Load rely on. It makes the two guid
            // lookups, subscribes to the static config-OK event of FormInfoPointConfig, and stores
            // this instance for the static methods SelectInfoPoint and GetNodeInfoPointByGuid.
            try
            {
                // Must run before InitTreeView, which clears and fills both tables and would throw
                // on a null table.
                m_hashGroupNode = new Hashtable();

                m_hashInfoPointNode = new Hashtable();
                //添加事件
                FormInfoPointConfig.EventInfoPointConfigOK += new DelegateInfoPointConfigOK(FormInfoPointConfig_EventInfoPointConfigOK); 
                //当前控件
                g_stControlIPConfig = this;
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /** 初始化图片库 **/
        private void InitImageList()
        {
            try
            {
                // Reads every icon row once, for all types together. With no data set, no table or
                // no rows it returns at once and leaves imageListModuleIco empty.
                DataSet dsImageList = ThreeDDataAccess.GetAllImageList();  
                if (dsImageList == null || dsImageList.Tables.Count == 0 || dsImageList.Tables[0].Rows.Count == 0)
                {
                    return;
                } 
                string strImagePath = "";               
                Image objImage;
                foreach (DataRow row in dsImageList.Tables[0].Rows)
                {
                    // The path is the shared resource root, then Other\png\modelico, then a folder
                    // named after the row's type, then the icon file. For type A and icon b.png
                    // this gives <root>\Other\png\modelico\A\b.png.
                    strImagePath = InfoPoint.g_stStr3DResource + @"\Other\png\modelico\" + row["InfoPointType"].ToString()  +"\\"+ row["ModelIcon"].ToString();
                    if (File.Exists(strImagePath))
                    {
                        // Images are keyed by the type and the icon file name. InitTabList passes
                        // the same key, so the tab lists can find their pictures. The list holds a
                        // copy, so the file is released at once.
                        using (objImage = Image.FromFile(strImagePath))
                        {
                            this.imageListModuleIco.Images.Add(row["InfoPointType"].ToString() + "\\" + row["ModelIcon"].ToString(), new Bitmap(objImage));
                        }
                    }
                    else
                    {
                        // A missing file is only logged. No image is stored under its key, and the
                        // loop goes on to the next row.
                        DORTATEC.ErrorsAccess.WriteStr(strImagePath + "不存在！");
                    }
                } 
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /** 初始化树 **/
        private void InitTreeView()
        {
            // Rebuilds the whole tree and the move-to-group submenu from the data layer. It runs
            // on load and again after points change group in mnugroup_Click.
            try
            {
                //清除树
                this.treeViewTDGroup.Nodes.Clear();
                // Clearing both lookups and the submenu together with the nodes keeps them in step
                // with the tree about to be built. Without this, guids would still point at
                // detached nodes from the previous build.
                m_hashGroupNode.Clear();
                m_hashInfoPointNode.Clear();
                this.ToolStripMenuItemMoveToGroup.DropDownItems.Clear();
                //获取组
                DataSet dsGroup = ThreeDDataAccess.Load3DGroupByType("信息点");
                //信息点类型
                DataSet dsType = ThreeDDataAccess.GetAllInfoPointType();
                // Both the type table and the group table must have rows. If either is empty the
                // method returns after the clear, so the tree and the submenu stay empty.
                if (dsType == null || dsType.Tables.Count == 0 || dsType.Tables[0].Rows.Count == 0)
                {
                    DORTATEC.ErrorsAccess.WriteStr("三维信息点类型表中无数据！");
                    return;
                }
                if (dsGroup == null || dsGroup.Tables.Count == 0 || dsGroup.Tables[0].Rows.Count == 0)
                {
                    DORTATEC.ErrorsAccess.WriteStr("没有获取到信息点组！");
                    return;
                }
                //遍历
                DataTable dtGroup = dsGroup.Tables[0];
                DataRow[] arrRow;
                TreeNode nodeGroup; 
                ToolStripMenuItem mnuGroup;
                // Root groups are the rows whose ParentGuid equals Guid.Empty, the same parent
                // value that ToolStripMenuItemAdd_Click stores for a top-level group.
                arrRow = dtGroup.Select("ParentGuid = '" + Guid.Empty.ToString() + "'");
                if (arrRow == null || arrRow.Length == 0)
                {
                    return;
                }
                // Each root group gets a tree node tagged with its DataRow and a submenu item
                // tagged with its guid string. The tree and the submenu therefore keep the same
                // shape.
                foreach (DataRow rowGroup in arrRow)
                {
                    nodeGroup = new TreeNode();
                    nodeGroup.Text = rowGroup["GroupName"].ToString();
                    nodeGroup.Name = "分组";
                    nodeGroup.Tag = rowGroup;
                    nodeGroup.ImageIndex = 0;
                    // When a guid appears twice, the first node stays in the lookup, but the
                    // second is still added to the tree.
                    if (!m_hashGroupNode.ContainsKey(rowGroup["GroupGuid"].ToString()))
                    {
                        m_hashGroupNode.Add(rowGroup["GroupGuid"].ToString(), nodeGroup);
                    }
                    mnuGroup = new ToolStripMenuItem(rowGroup["GroupName"].ToString());
                    mnuGroup.Text = rowGroup["GroupName"].ToString();
                    mnuGroup.Tag = rowGroup["GroupGuid"].ToString();
                    // Clicking any group item, at any depth, moves the checked points into that
                    // group through mnugroup_Click.
                    mnuGroup.Click += mnugroup_Click;
                    this.ToolStripMenuItemMoveToGroup.DropDownItems.Add(mnuGroup);
                    this.treeViewTDGroup.Nodes.Add(nodeGroup);

                    //遍历类型
                    foreach (DataRow rowType in dsType.Tables[0].Rows)
                    {
                        // Runs once for each known type. CreateNodeInfoPoint adds a type node only
                        // when this group has at least one point of that type, so groups without
                        // points show no type nodes.
                        CreateNodeInfoPoint(rowGroup, nodeGroup, rowType["InfoPointTypeName"].ToString());
                    }
                    // Recurses into the child groups, passing the new node and menu item as
                    // parents so the nesting is the same in both.
                    CreateNodeGroup(dsGroup.Tables[0], dsType.Tables[0], nodeGroup,mnuGroup);
                }
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /** 创建节点组 **/
        private void CreateNodeGroup(DataTable dtGroup, DataTable dtType, TreeNode nodeParent, ToolStripMenuItem mnuGroupParent)
        {
            try
            {
                // The parent's guid is read from the DataRow tag. A node without a DataRow tag
                // ends the recursion there.
                DataRow rowParent = nodeParent.Tag as DataRow;
                if (rowParent == null)
                {
                    return;
                }
                // Finds the direct children of the parent group in the same group table. Each
                // child is then handled exactly like a root group, and its own children are found
                // by the recursive call below.
                DataRow[] arrRow = dtGroup.Select("ParentGuid = '" + rowParent["GroupGuid"].ToString() + "'");
                if (arrRow == null || arrRow.Length == 0)
                {
                    return;
                }
                TreeNode nodeGroup;
                ToolStripMenuItem mnuGroup;
                foreach (DataRow rowGroup in arrRow)
                {
                    nodeGroup = new TreeNode();
                    nodeGroup.Text = rowGroup["GroupName"].ToString();
                    nodeGroup.Name = "分组";
                    nodeGroup.Tag = rowGroup;
                    nodeGroup.ImageIndex = 0;
                    if (!m_hashGroupNode.ContainsKey(rowGroup["GroupGuid"].ToString()))
                    {
                        m_hashGroupNode.Add(rowGroup["GroupGuid"].ToString(), nodeGroup);
                    }
                    mnuGroup = new ToolStripMenuItem(rowGroup["GroupName"].ToString());
                    mnuGroup.Text = rowGroup["GroupName"].ToString();
                    mnuGroup.Tag = rowGroup["GroupGuid"].ToString();
                    mnuGroup.Click += mnugroup_Click;
                    mnuGroupParent.DropDownItems.Add(mnuGroup);
                    nodeParent.Nodes.Add(nodeGroup);
                    //遍历类型
                    foreach (DataRow rowType in dtType.Rows)
                    {
                        CreateNodeInfoPoint(rowGroup, nodeGroup, rowType["InfoPointTypeName"].ToString());
                    }
                    // The recursion goes as deep as the group nesting. Each level adds its child
                    // groups after its own type nodes.
                    CreateNodeGroup(dtGroup, dtType, nodeGroup, mnuGroup);
                }
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /** 创建信息点节点 **/
        private void CreateNodeInfoPoint(DataRow rowGroup, TreeNode nodeGroup, string strType)
        {
            try
            {
                // Filters the global point table held in InfoPoint.g_stdsInfoPoint by the group's
                // guid and the type name. mnugroup_Click reloads that table before rebuilding, so
                // moved points appear under their new group.
                DataRow[] arrRow = InfoPoint.g_stdsInfoPoint.Tables[0].Select("GroupGuid = '" + rowGroup["GroupGuid"].ToString() + "' and Model3DType = '" + strType + "'");
                if (arrRow == null || arrRow.Length == 0)
                {
                    return;
                }
                // An existing child with the same text is reused, so one group never lists the
                // same type twice.
                TreeNode nodeType = CheckContainsNode(nodeGroup, strType);
                if (nodeType == null)
                {
                    nodeType = new TreeNode();
                    nodeType.Text = strType;
                    nodeType.Name = "类型";
                    nodeType.ImageIndex = 2;
                    nodeType.SelectedImageIndex = 2;
                    nodeGroup.Nodes.Add(nodeType);
                }

                string strInfoPointGuid;
                InfoPoint objInfoPoint;
                TreeNode nodeInfoPoint;
                foreach (DataRow rowInfoPoint in arrRow)
                {
                    strInfoPointGuid = rowInfoPoint["Model3DGuid"].ToString();
                    // Only rows whose guid already has a loaded object in g_stHash3DInfo get a
                    // node. Rows without one are skipped silently.
                    if (InfoPoint.g_stHash3DInfo.ContainsKey(strInfoPointGuid))
                    {
                        objInfoPoint = InfoPoint.g_stHash3DInfo[strInfoPointGuid] as InfoPoint;
                        if (objInfoPoint != null)
                        {
                            nodeInfoPoint = new TreeNode();
                            nodeInfoPoint.Text = objInfoPoint.m_strModelName;
                            // The node's tag is the shared InfoPoint object itself. Checking,
                            // deleting and editing through the node therefore act on the same
                            // object that the map uses.
                            nodeInfoPoint.Tag = objInfoPoint;
                            nodeInfoPoint.Name = "信息点";
                            nodeInfoPoint.ImageIndex = 1;
                            nodeInfoPoint.SelectedImageIndex = 1;
                            // The first node for a guid is the one SelectInfoPoint and the edit
                            // branch of the config-OK handler will find.
                            if (!m_hashInfoPointNode.ContainsKey(strInfoPointGuid))
                            {
                                m_hashInfoPointNode.Add(strInfoPointGuid, nodeInfoPoint);
                            }
                            
                            nodeType.Nodes.Add(nodeInfoPoint);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /** 判断node是否包含其子节点 如果包含，返回子节点 **/
        private TreeNode CheckContainsNode(TreeNode nodeCheck, string nodeText)
        {
            try
            {
                // Looks only at direct children and compares by Text. It returns the first match,
                // or null when none matches.
                foreach (TreeNode node in nodeCheck.Nodes)
                {
                    if (node.Text == nodeText)
                    {
                        return node;
                    }
                }
                return null;
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
                return null;
            }
        }

        /** 初始化标签页列表 **/
        private void InitTabList()
        {
            try
            {
                // Removes the tab lists from any earlier call, so calling the method again does
                // not stack duplicates.
                this.panelBottom.Controls.Clear();
                //信息点类型
                DataSet dsType = ThreeDDataAccess.GetAllInfoPointType();
                if (dsType == null || dsType.Tables.Count == 0 || dsType.Tables[0].Rows.Count == 0)
                {
                    return;
                }
                UserControlTabList controlTabList;
                DataSet dsImageList;
                foreach (DataRow rowType in dsType.Tables[0].Rows)
                {
                    // One tab list per type. StrTest holds the type name, and
                    // tabList_EventTableListTitleClick compares it to tell the lists apart.
                    controlTabList = new UserControlTabList();
                    controlTabList.StrTest = rowType["InfoPointTypeName"].ToString();
                    controlTabList.Value = rowType["InfoPointTypeName"].ToString();
                    controlTabList.Dock = DockStyle.Top;
                    controlTabList.ImgList = this.imageListModuleIco;
                    controlTabList.EventItemDoubleClick += new ItemDoubleClick(tabList_EventItemDoubleClick);
                    controlTabList.EventTableListTitleClick += new TabListTitleClick(tabList_EventTableListTitleClick);
                    this.panelBottom.Controls.Add(controlTabList);
                    // All the lists dock to the top. Bringing each new one to the front docks it
                    // last, so the lists stack from top to bottom in the order the types are read.
                    controlTabList.BringToFront();
                    // Items come from a query per type. Their keys must match the keys
                    // InitImageList stored, which is why this method runs after it in Load.
                    dsImageList = ThreeDDataAccess.GetImageListByType(rowType["InfoPointTypeName"].ToString());
                    if (dsImageList != null && dsImageList.Tables.Count != 0 && dsImageList.Tables[0].Rows.Count != 0)
                    {
                        foreach (DataRow row in dsImageList.Tables[0].Rows)
                        {
                            // The item text is the file name without ".png". The image key is the
                            // type and the full file name, matching the keys added in InitImageList.
                            controlTabList.AddItem(row["ModelIcon"].ToString().Replace(".png",""), row["InfoPointType"].ToString() + "\\" + row["ModelIcon"].ToString(), row);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /** 选中 **/
        public static void SelectInfoPoint(string strInfoPointGuid)
        {
            try
            {
                // Does nothing until some control has run InitData and stored itself in the static
                // field.
                if (g_stControlIPConfig == null)
                {
                    return;
                }
                if (!g_stControlIPConfig.m_hashInfoPointNode.ContainsKey(strInfoPointGuid))
                {
                    return;
                }
                TreeNode nodeInfoPoint = g_stControlIPConfig.m_hashInfoPointNode[strInfoPointGuid] as TreeNode;
                if (nodeInfoPoint == null)
                {
                    return;
                }
                // Setting SelectedNode raises BeforeSelect and AfterSelect. Those recolour the
                // nodes, and for a point node they check it, which in AfterCheck makes the model
                // visible.
                g_stControlIPConfig.treeViewTDGroup.SelectedNode = nodeInfoPoint;
                // Expands the ancestors and scrolls as needed, so a point found from outside the
                // tree, such as a click on the map, becomes visible in the list.
                nodeInfoPoint.EnsureVisible();
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /** 通过信息点guid获取树节点 **/
        public static TreeNode GetNodeInfoPointByGuid(string strInfoPointGuid)
        {
            try
            {
                // Null until a control has loaded, or when the guid has no tree node.
                if (g_stControlIPConfig == null)
                {
                    return null;
                }
                return g_stControlIPConfig.m_hashInfoPointNode[strInfoPointGuid] as TreeNode;
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
                return null;
            }
        }

        /** 通过guid获取树节点 **/
        public TreeNode GetNodeGroupByGuid(string strGroupGuid)
        {
            try
            {
                // Returns null for an unknown guid, or when the stored value is not a TreeNode.
                if (!m_hashGroupNode.ContainsKey(strGroupGuid))
                {
                    return null;
                }
                TreeNode nodeGroup = m_hashGroupNode[strGroupGuid] as TreeNode;
                return nodeGroup;
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
                return null;
            }
        }

        /** 获取所有选中的节点 **/
        private void GetCheckedNode()
        {
            try
            {
                // Clears the public list instead of creating it. mnugroup_Click creates a new list
                // before calling this.
                m_listInfoPoint.Clear();
                // Starts at each root group, and GetChildNodeChecked walks down from there.
                foreach (TreeNode nodeGroup in this.treeViewTDGroup.Nodes)
                {                    
                    GetChildNodeChecked(nodeGroup);
                }
            }
            catch (Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /** 节点子节点选中情况 **/
        private void GetChildNodeChecked(TreeNode nodeParent)
        {
            try
            {
                // Handles three node kinds by Name: "分组" (group) recurses, "信息点" (point) is
                // collected, and "类型" (type) has its point children scanned one level down. The
                // direct point branch covers a point node placed straight under a group.
                foreach (TreeNode nodeChild in nodeParent.Nodes)
                {
                    if (nodeChild.Name == "分组")
                    {//组
                        GetChildNodeChecked(nodeChild);
                    }
                    else if (nodeChild.Name == "信息点")
                    {//信息点
                        if (nodeChild.Checked)
                        {
                            // Only checked nodes whose tag is an InfoPoint are collected. A point
                            // appears once for each checked node that carries it.
                            InfoPoint objIP = nodeChild.Tag as InfoPoint; 
                            if (objIP != null)
                            {
                                m_listInfoPoint.Add(objIP);
                            }                            
                        }
                    }
                    else if (nodeChild.Name == "类型")
                    {
                        foreach (TreeNode nodeInfoPoint in nodeChild.Nodes)
                        {
                            if (nodeInfoPoint.Checked)
                            {
                                InfoPoint objIP = nodeInfoPoint.Tag as InfoPoint;
                                if (objIP != null)
                                {
                                    m_listInfoPoint.Add(objIP);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /** 信息点载入 **/
        private void InfoPointConfig_Load(object sender, EventArgs e)
        {
            // The order matters. InitData creates the lookups that InitTreeView fills, and
            // InitImageList stores the pictures before InitTabList adds items that refer to them
            // by key.
            try
            {
                //初始化数据
                InitData();
                //初始化图片库
                InitImageList();
                //初始化标签页
                InitTabList();
                //初始化树
                InitTreeView();
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /** 地图编辑完成响应事件 **/
        private void m_axRenderControl3DMap_RcObjectEditFinish()
        {
            // Subscribed in tabList_EventItemDoubleClick. It fires when the user finishes dragging
            // the new model on the map, and it copies the final pose into m_objInfoPoint.
            try
            {
                // Takes the model's 3x3 matrix as nine floats. The whole array is kept on the
                // point below.
                float[] fMatrix33 = m_objInfoPoint.m_rModelPoint.Matrix;
                string matrix1 = string.Format("{0},{1},{2}", fMatrix33[0], fMatrix33[1], fMatrix33[2]);
                string matrix2 = string.Format("{0},{1},{2}", fMatrix33[3], fMatrix33[4], fMatrix33[5]);
                string matrix3 = string.Format("{0},{1},{2}", fMatrix33[6], fMatrix33[7], fMatrix33[8]);
                //位置信息
                string strX, strY, strZ;
                // The position goes through a ToString/Parse round trip into the point's double
                // fields m_dX, m_dY and m_dZ.
                strX = m_objInfoPoint.m_rModelPoint.Position.X.ToString();
                strY = m_objInfoPoint.m_rModelPoint.Position.Y.ToString();
                strZ = m_objInfoPoint.m_rModelPoint.Position.Z.ToString();
                m_objInfoPoint.m_dX = double.Parse(strX);
                m_objInfoPoint.m_dY = double.Parse(strY);
                m_objInfoPoint.m_dZ = double.Parse(strZ);
                m_objInfoPoint.m_fMatrix33 = fMatrix33;

                // Opens the config form without blocking, and with the placed point. When the user
                // confirms there, the form raises EventInfoPointConfigOK, and
                // FormInfoPointConfig_EventInfoPointConfigOK adds the node.
                FormInfoPointConfig objForm = new FormInfoPointConfig(m_objInfoPoint);
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.TopMost = true;
                objForm.Show();
                m_objInfoPoint.SetVisiable(true);
                // Unsubscribes so that later edit-finish events from the map do not reopen the
                // form for this point. The lines after it put the map back into normal selection
                // and navigation and clear highlights.
                InfoPoint.g_stAxRenderControl3DMap.RcObjectEditFinish -= new Gvitech.CityMaker.Controls._IRenderControlEvents_RcObjectEditFinishEventHandler(m_axRenderControl3DMap_RcObjectEditFinish);
                InfoPoint.g_stAxRenderControl3DMap.MouseSelectObjectMask = gviMouseSelectObjectMask.gviSelectAll;
                InfoPoint.g_stAxRenderControl3DMap.InteractMode = gviInteractMode.gviInteractNavigate;
                InfoPoint.g_stAxRenderControl3DMap.FeatureManager.UnhighlightAll();
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /** 树按下 **/
        private void treeViewTDGroup_MouseDown(object sender, MouseEventArgs e)
        {
            // Selects the node under the cursor for any button, so a right-click menu acts on the
            // node clicked. On empty space GetNodeAt returns null, which leaves no selection, and
            // MouseUp then offers only adding a root group.
            this.treeViewTDGroup.SelectedNode = this.treeViewTDGroup.GetNodeAt(e.X, e.Y);
        }

        /** 树按下鼠标up **/
        private void treeViewTDGroup_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a right button release builds and shows the context menu. The other buttons
                // are left to the click and selection handlers.
                if (e.Button != MouseButtons.Right)
                {
                    return;
                }
                // With nothing selected, only add-group is shown, and it creates a top-level
                // group.
                if (treeViewTDGroup.SelectedNode == null)
                {
                    ToolStripMenuItemAdd.Visible = true;
                    ToolStripMenuItemAddInfoPoint.Visible = false;

                    ToolStripMenuItemDelete.Visible = false;
                    ToolStripMenuItemDeleteInfoPoint.Visible = false;

                    ToolStripMenuItemEdit.Visible = false;
                    ToolStripMenuItemEditInfoPoint.Visible = false;

                    ToolStripMenuItemRePosition.Visible = false;
                    ToolStripMenuItemCopy.Visible = false;
                }
                else if (treeViewTDGroup.SelectedNode.Name == "分组")
                {
                    ToolStripMenuItemAdd.Visible = true;
                    ToolStripMenuItemAddInfoPoint.Visible = true;
                    ToolStripMenuItemDelete.Visible = true;
                    ToolStripMenuItemDeleteInfoPoint.Visible = false;
                    ToolStripMenuItemEdit.Visible = true;
                    ToolStripMenuItemEditInfoPoint.Visible = false;
                    ToolStripMenuItemRePosition.Visible = false;
                    ToolStripMenuItemCopy.Visible = false;
                }
                else if (treeViewTDGroup.SelectedNode.Name == "类型")
                {
                    ToolStripMenuItemAdd.Visible = false;
                    ToolStripMenuItemAddInfoPoint.Visible = false;

                    ToolStripMenuItemDelete.Visible = false;
                    ToolStripMenuItemDeleteInfoPoint.Visible = false;

                    ToolStripMenuItemEdit.Visible = false;
                    ToolStripMenuItemEditInfoPoint.Visible = false;

                    ToolStripMenuItemRePosition.Visible = false;
                    ToolStripMenuItemCopy.Visible = false;
                }
                else
                {
                    ToolStripMenuItemAdd.Visible = false;
                    ToolStripMenuItemAddInfoPoint.Visible = false;

                    ToolStripMenuItemDelete.Visible = false;
                    ToolStripMenuItemDeleteInfoPoint.Visible = true;

                    ToolStripMenuItemEdit.Visible = false;
                    ToolStripMenuItemEditInfoPoint.Visible = true;

                    ToolStripMenuItemRePosition.Visible = true;
                    ToolStripMenuItemCopy.Visible = true;
                }
                this.contextMenuStripGroupEdit.Show(this.treeViewTDGroup, e.X, e.Y);
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /** 右键菜单添加分组 **/
        private void ToolStripMenuItemAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog's first arguments give the parent. A null selection means a root
                // group with parent Guid.Empty and an empty name, while a selected group becomes
                // the parent of the new one.
                if (treeViewTDGroup.SelectedNode == null)
                {                    
                    FormInfoPointGroupConfig objFormGroup = new FormInfoPointGroupConfig(FormInfoPointGroupConfig.ConfigType.Add, Guid.Empty.ToString(), "", null);
                    objFormGroup.StartPosition = FormStartPosition.CenterScreen;
                    if (objFormGroup.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    // The guid is made here and passed to the data layer. The result "1" means the
                    // insert succeeded.
                    string strGuid = Guid.NewGuid().ToString();
                    string strResult = ThreeDDataAccess.Add3DGroup(strGuid, objFormGroup.m_strGroupName,
                        Guid.Empty.ToString(), "信息点",objFormGroup.m_strIndex);
                    if (strResult == "1")
                    {
                        // Reads the new row back, so the node is tagged with a full DataRow like
                        // the nodes built by InitTreeView.
                        DataSet dsGroup = ThreeDDataAccess.Get3DGroupByGuid(strGuid);
                        if (dsGroup == null || dsGroup.Tables.Count == 0 ||dsGroup.Tables[0].Rows.Count == 0)
                        {
                            return;
                        }
                        TreeNode nodeGroup = new TreeNode();
                        nodeGroup.Text = dsGroup.Tables[0].Rows[0]["GroupName"].ToString();
                        nodeGroup.Name = "分组";
                        nodeGroup.Tag = dsGroup.Tables[0].Rows[0];
                        // The new group is added to the tree and the guid lookup only. The
                        // move-to-group submenu is filled by InitTreeView and does not get the new
                        // group here.
                        treeViewTDGroup.Nodes.Add(nodeGroup);
                        if (!m_hashGroupNode.ContainsKey(dsGroup.Tables[0].Rows[0]["GroupGuid"].ToString()))
                        {
                            m_hashGroupNode.Add(dsGroup.Tables[0].Rows[0]["GroupGuid"].ToString(), nodeGroup);
                        }
                    }
                }
                else if (treeViewTDGroup.SelectedNode.Name == "分组")
                {
                    DataRow rowGroup = treeViewTDGroup.SelectedNode.Tag as DataRow;
                    if (rowGroup == null)
                    {
                        return;
                    }
                    FormInfoPointGroupConfig objFormGroup = new FormInfoPointGroupConfig(FormInfoPointGroupConfig.ConfigType.Add,
                     rowGroup["GroupGuid"].ToString(), rowGroup["GroupName"].ToString(),null);
                    objFormGroup.StartPosition = FormStartPosition.CenterScreen;
                    if (objFormGroup.ShowDialog() == DialogResult.OK)
                    {
                        string strGuid = Guid.NewGuid().ToString();
                        string strResult = ThreeDDataAccess.Add3DGroup(strGuid, objFormGroup.m_strGroupName,
                            rowGroup["GroupGuid"].ToString(), "信息点",objFormGroup.m_strIndex);
                        if (strResult == "1")
                        {
                            DataSet dsGroup = ThreeDDataAccess.Get3DGroupByGuid(strGuid);
                            if (dsGroup == null || dsGroup.Tables.Count == 0 || dsGroup.Tables[0].Rows.Count == 0)
                            {
                                return;
                            }
                            TreeNode nodeGroup = new TreeNode();
                            nodeGroup.Text = dsGroup.Tables[0].Rows[0]["GroupName"].ToString();
                            nodeGroup.Name = "分组";
                            nodeGroup.Tag = dsGroup.Tables[0].Rows[0];
                            // Added under the selected group, which is expanded so the new child
                            // is visible.
                            treeViewTDGroup.SelectedNode.Nodes.Add(nodeGroup);
                            treeViewTDGroup.SelectedNode.Expand();
                            if (!m_hashGroupNode.ContainsKey(dsGroup.Tables[0].Rows[0]["GroupGuid"].ToString()))
                            {
                                m_hashGroupNode.Add(dsGroup.Tables[0].Rows[0]["GroupGuid"].ToString(), nodeGroup);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /** 右键菜单删除分组 **/
        private void ToolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Only group nodes go on to the confirmation.
                if (treeViewTDGroup.SelectedNode.Name != "分组")
                {
                    return;
                }
                if (DialogResult.Yes == MessageBox.Show("你确定要删除吗？", "提示", MessageBoxButtons.YesNo))
                {
                    DataRow row;
                    // The child groups at every depth are deleted first; the data layer deletes
                    // each group's points with it.
                    foreach (TreeNode node in treeViewTDGroup.SelectedNode.Nodes.Find("分组", true))
                    {
                        // Find with searchAllChildren true returns the descendant nodes named "分组"
                        // at every depth, but not the selected node itself. The selected group is
                        // deleted after them.
                        if (node.Name == "分组")
                        {
                            row = node.Tag as DataRow;
                            if (row != null)
                            {
                                ThreeDDataAccess.Delete3DGroup(row["GroupGuid"].ToString());
                                // Hashtable.Remove does nothing for a key it does not hold.
                                m_hashGroupNode.Remove(row["GroupGuid"].ToString());
                            }
                        }
                    }
                    DataRow rowParent = treeViewTDGroup.SelectedNode.Tag as DataRow;
                    if (rowParent == null)
                    {
                        return;
                    }
                    // Only "-1" counts as failure. On any other result the subtree is cleared from
                    // the map and the lookups, and then removed.
                    string strResult = ThreeDDataAccess.Delete3DGroup(rowParent["GroupGuid"].ToString());
                    if (strResult != "-1")
                    {
                        // The points below the group leave the map and the lookups.
                        foreach (TreeNode node in treeViewTDGroup.SelectedNode.Nodes.Find("信息点", true))
                        {
                            // Nodes named "信息点" always carry an InfoPoint tag in this control, so
                            // the direct cast is used here.
                            InfoPoint objIP = (InfoPoint)node.Tag;
                            objIP.SetVisiable(false);
                            InfoPoint.g_stHash3DInfo.Remove(objIP.m_strModelGuid);
                            m_hashInfoPointNode.Remove(objIP.m_strModelGuid);
                        }
                        // Removing the node also removes all of its descendants from the tree.
                        treeViewTDGroup.SelectedNode.Remove();
                        if (m_hashGroupNode.ContainsKey(rowParent["GroupGuid"].ToString()))
                        {
                            m_hashGroupNode.Remove(rowParent["GroupGuid"].ToString());
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /** 编辑分组 **/
        private void ToolStripMenuItemEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Editing applies only to group nodes.
                if (treeViewTDGroup.SelectedNode.Name != "分组")
                {
                    return;
                }
                // A root group has no parent node, so the dialog gets Guid.Empty and an empty name
                // as its parent.
                string strParentGuid = Guid.Empty.ToString();
                string strParentName = "";
                if (treeViewTDGroup.SelectedNode.Parent != null)
                {
                    DataRow rowParent = treeViewTDGroup.SelectedNode.Parent.Tag as DataRow;
                    if (rowParent != null)
                    {
                        strParentGuid = rowParent["GroupGuid"].ToString();
                        strParentName = rowParent["GroupName"].ToString();
                    }
                }
                DataRow rowGroup = treeViewTDGroup.SelectedNode.Tag as DataRow;
                if (rowGroup == null)
                {
                    return;
                }
                // In edit mode the dialog gets the group's own row, so it can show the current
                // values.
                FormInfoPointGroupConfig objFormGroup = new FormInfoPointGroupConfig(FormInfoPointGroupConfig.ConfigType.Edit,
                    strParentGuid, strParentName, rowGroup);
                objFormGroup.StartPosition = FormStartPosition.CenterScreen;
                if (objFormGroup.ShowDialog() == DialogResult.OK)
                {
                    string strResult = ThreeDDataAccess.Edit3DGroup(rowGroup["GroupGuid"].ToString(),
                        objFormGroup.m_strGroupName,objFormGroup.m_strIndex); 
                    // On "1" only the node text changes. Its DataRow tag is not touched.
                    if (strResult == "1")
                    {
                        treeViewTDGroup.SelectedNode.Text = objFormGroup.m_strGroupName;
                    }
                }
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /** 右键菜单添加信息点 **/
        private void ToolStripMenuItemAddInfoPoint_Click(object sender, EventArgs e)
        {
            try
            {
                // Adding a model needs a group node with a DataRow tag, since the group guid comes
                // from it.
                if (treeViewTDGroup.SelectedNode.Name != "分组")
                {
                    return;
                }
                DataRow rowGroup = treeViewTDGroup.SelectedNode.Tag as DataRow;
                if (rowGroup == null)
                {
                    return;
                }
                string strGroupGuid = rowGroup["GroupGuid"].ToString();
                // The model list form is created for this group's guid.
                Form3DModelList objForm = Form3DModelList.CreateModelList(strGroupGuid);                
                objForm.Height = this.Height;
                objForm.TopMost = true;
                objForm.Show();
                // The location is set after Show. It places the list to the left of this control,
                // 2 pixels apart, top-aligned and as tall as the control.
                objForm.Location = new Point(this.Location.X - objForm.Width-2, this.Location.Y);
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /** 树节点 单击 **/
        private void treeViewTDGroup_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // Right clicks belong to the context menu. Only other buttons on a point node move
                // the camera.
                if (e.Button == MouseButtons.Right)
                {
                    return;
                }
                // Group and type nodes carry no InfoPoint, so a click on them does nothing here.
                if (e.Node.Name == "分组" || e.Node.Name == "类型")
                {
                    return;
                }
                InfoPoint objInfoPoint = e.Node.Tag as InfoPoint;
                if (objInfoPoint == null)
                {
                    return;
                }
                objInfoPoint.FlyToInfoPoint();
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /** 树节点选中之前 **/
        private void treeViewTDGroup_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                // Runs before every check change. That includes each one cascaded by AfterCheck,
                // so for a cascade it runs once per node.
                InfoPoint.SetSelectModel();
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /** 树节点选中之后 **/
        private void treeViewTDGroup_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Setting a child's Checked raises AfterCheck again for that child, so the change
                // spreads to every descendant. For a group with two types of three points each,
                // the handler runs 1 + 2 + 6 = 9 times, and the six point calls each show or hide
                // a model.
                if (e.Node.Name == "分组" || e.Node.Name == "类型")
                {                    
                    foreach (TreeNode node in e.Node.Nodes)
                    {
                        node.Checked = e.Node.Checked;
                    }
                    return;
                }
                InfoPoint objInfoPoint = e.Node.Tag as InfoPoint;
                if (objInfoPoint == null)
                {
                    return;
                }

                // A point's visibility follows its check state directly.
                objInfoPoint.SetVisiable(e.Node.Checked);
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /** 删除信息点 **/
        private void ToolStripMenuItemDeleteInfoPoint_Click(object sender, EventArgs e)
        {
            try
            {
                // Deleting needs a selected point node.
                if (treeViewTDGroup.SelectedNode == null || treeViewTDGroup.SelectedNode.Name != "信息点")
                {
                    return;
                }
                if (DialogResult.Yes != MessageBox.Show("你确定要删除选中的三维模型吗？", "提示",
                     MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1))
                {
                    return;
                }
                InfoPoint objIP = treeViewTDGroup.SelectedNode.Tag as InfoPoint;
                if (objIP == null)
                {
                    return;
                }
                string strRst = ThreeDDataAccess.DeleteTDInfoPointByGuid(objIP.m_strModelGuid);
                // The node is removed only when the data layer returns "1"; the model then leaves
                // the map and the point leaves the guid lookup and the global table.
                if ("1" == strRst)
                {
                    treeViewTDGroup.SelectedNode.Remove();
                    objIP.SetVisiable(false);
                    InfoPoint.g_stHash3DInfo.Remove(objIP.m_strModelGuid);
                    m_hashInfoPointNode.Remove(objIP.m_strModelGuid);
                }
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /** 编辑信息点 **/
        private void ToolStripMenuItemEditInfoPoint_Click(object sender, EventArgs e)
        {
            try
            {
                // Editing needs a selected point node with an InfoPoint tag.
                if (treeViewTDGroup.SelectedNode == null || treeViewTDGroup.SelectedNode.Name != "信息点")
                {
                    return;
                }
                InfoPoint objIP = treeViewTDGroup.SelectedNode.Tag as InfoPoint;
                if (objIP == null)
                {
                    return;
                }
                // The form is not modal. The saved result comes back through
                // EventInfoPointConfigOK with a type other than "添加", which takes the edit branch
                // there.
                FormInfoPointConfig objFormIPConfig = new FormInfoPointConfig(objIP);
                objFormIPConfig.TopMost = true;
                objFormIPConfig.StartPosition = FormStartPosition.CenterScreen;
                objFormIPConfig.Show();
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /** 树节点选择前 **/
        private void treeViewTDGroup_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                // Runs while SelectedNode is still the old node. Its colours go back to the tree's
                // defaults, because AfterSelect gives the selected node a blue background.
                if (treeViewTDGroup.SelectedNode == null)
                {
                    return;
                }
                treeViewTDGroup.SelectedNode.BackColor = Color.FromArgb(66, 66, 66);
                treeViewTDGroup.SelectedNode.ForeColor = Color.FromArgb(249, 249, 249);
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /** 树节点选择 **/
        private void treeViewTDGroup_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (treeViewTDGroup.SelectedNode == null)
                {
                    return;
                }
                treeViewTDGroup.SelectedNode.ForeColor = Color.FromArgb(249, 249, 249);
                this.treeViewTDGroup.SelectedNode.BackColor = Color.FromArgb(51, 153, 255);
                // Group and type nodes are only highlighted. Point nodes are also checked.
                if (treeViewTDGroup.SelectedNode.Name != "信息点")
                {
                    return;
                }
                if (treeViewTDGroup.SelectedNode.Checked)
                {
                    return;
                }
                // Setting Checked raises AfterCheck, which shows the model. Selecting a point can
                // make it visible but never hides it.
                treeViewTDGroup.SelectedNode.Checked = true;
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /** 项双击 **/
        private void tabList_EventItemDoubleClick(string strType, object tag)
        {
            try
            {
                // A model can only be placed into a group, so a group node must be selected.
                if (treeViewTDGroup.SelectedNode == null)
                {
                    MessageBox.Show("请先选中组再添加模型!");
                    return;
                }
                if (treeViewTDGroup.SelectedNode.Name != "分组")
                {
                    MessageBox.Show("请先选中组再添加模型!");
                    return;
                }
                DataRow rowGroup = treeViewTDGroup.SelectedNode.Tag as DataRow;
                if (rowGroup == null)
                {
                    return;
                }
                string strGroupGuid = rowGroup["GroupGuid"].ToString();
                // The tag is the icon DataRow that InitTabList gave to AddItem. Its ModelImage and
                // InfoPointType columns drive the model creation.
                DataRow row = tag as DataRow;
                if (row == null)
                {
                    return;
                }
                // Edit mode lets the user drag the new model before confirming it.
                InfoPoint.g_stAxRenderControl3DMap.InteractMode = gviInteractMode.gviInteractEdit;
                // The field holds the single model being placed. A second double-click before the
                // edit finishes replaces it, and the finish handler then reads only the newest
                // one.
                m_objInfoPoint = InfoPoint.CreateModel(row["ModelImage"].ToString(), row["InfoPointType"].ToString(), strGroupGuid);
                m_objInfoPoint.m_strViewPoint = InfoPoint.GetCurrent3DViewPoint();
                // Removing before adding leaves exactly one subscription, even if an earlier
                // placement never finished.
                InfoPoint.g_stAxRenderControl3DMap.RcObjectEditFinish -= new Gvitech.CityMaker.Controls._IRenderControlEvents_RcObjectEditFinishEventHandler(m_axRenderControl3DMap_RcObjectEditFinish);
                InfoPoint.g_stAxRenderControl3DMap.RcObjectEditFinish += new Gvitech.CityMaker.Controls._IRenderControlEvents_RcObjectEditFinishEventHandler(m_axRenderControl3DMap_RcObjectEditFinish);
                // Starts a move-only edit of the model. If the editor refuses, the map's last
                // error is logged and no finish event is awaited.
                if (!InfoPoint.g_stObjEditor.StartEditRenderGeometry(m_objInfoPoint.m_rModelPoint, gviGeoEditType.gviGeoEditTranslate))
                {
                    DORTATEC.ErrorsAccess.WriteStr(InfoPoint.g_stAxRenderControl3DMap.GetLastError().ToString());
                }

            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /** 列表名称单击 **/
        private void tabList_EventTableListTitleClick(UserControlTabList controlTabList)
        {
            try
            {
                // Leaves the clicked list alone and sets every other tab list visible when the
                // clicked one reports Spread, hidden otherwise.
                foreach (Control ctrl in panelBottom.Controls)
                {
                    UserControlTabList objTabList = ctrl as UserControlTabList;
                    if (objTabList != null)
                    {
                        if (objTabList.StrTest != controlTabList.StrTest)
                        {
                            if (controlTabList.Spread)
                            {
                                objTabList.Visible = true;
                            }
                            else
                            {
                                objTabList.Visible = false;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /** 信息点配置完成事件 **/
        private void FormInfoPointConfig_EventInfoPointConfigOK(string strType, InfoPoint objIP)
        {
            try
            {
                // Only the type string "添加" is handled as an add. Any other value takes the edit
                // branch.
                if (strType == "添加")
                {
                    // A point with an empty group guid goes under the selected node, which must be
                    // a group. Otherwise the guid is looked up in m_hashGroupNode.
                    if (objIP.m_strGroupGuid == "")
                    {
                        if (treeViewTDGroup.SelectedNode.Name != "分组")
                        {
                            MessageBox.Show("请先选中分组添加！");
                            return;
                        }

                        TreeNode nodeParent = treeViewTDGroup.SelectedNode;
                        if (nodeParent != null)
                        {
                            TreeNode nodeType = null;
                            // Finds the first child whose text equals the model type, or creates a
                            // type node. The new type node is named "类型", as InitTreeView names
                            // them.
                            if (nodeParent.Nodes.Count == 0)
                            {
                                nodeType = new TreeNode();
                                nodeType.Text = objIP.m_strModelType;
                                nodeType.Name = "类型";
                                nodeType.ImageIndex = 2;
                                nodeType.SelectedImageIndex = 2;
                                nodeParent.Nodes.Add(nodeType);
                            }
                            else
                            {
                                foreach (TreeNode node in nodeParent.Nodes)
                                {
                                    if (node.Text == objIP.m_strModelType)
                                    {
                                        nodeType = node;
                                        break;
                                    }
                                }
                                if (nodeType == null)
                                {
                                    nodeType = new TreeNode();
                                    nodeType.Text = objIP.m_strModelType;
                                    nodeType.Name = "类型";
                                    nodeType.ImageIndex = 2;
                                    nodeType.SelectedImageIndex = 2;
                                    nodeParent.Nodes.Add(nodeType);
                                }
                            }
                            TreeNode nodeInfoPoint = new TreeNode();
                            nodeInfoPoint.Text = objIP.m_strModelName;
                            nodeInfoPoint.Tag = objIP;
                            nodeInfoPoint.Name = "信息点";
                            nodeInfoPoint.ImageIndex = 1;
                            nodeInfoPoint.SelectedImageIndex = 1;
                            // Loads the point's application list for its type before the node
                            // becomes usable.
                            objIP.m_listAppInfo = InfoPoint.GetAppNameByType(objIP.m_strModelType);
                            // The node is not yet in the tree, so checking it raises no
                            // AfterCheck. Visibility is therefore set by hand after it is added.
                            if (objIP.m_bDefaultShow)
                            {
                                nodeInfoPoint.Checked = true;
                            }
                            if (!m_hashInfoPointNode.ContainsKey(objIP.m_strModelGuid))
                            {
                                m_hashInfoPointNode.Add(objIP.m_strModelGuid, nodeInfoPoint);
                            }
                            nodeType.Nodes.Add(nodeInfoPoint);
                            // Hiding and then showing runs both paths of SetVisiable, so the new
                            // model is shown afresh whatever its visibility state was before; it
                            // stays hidden when its node is unchecked.
                            objIP.SetVisiable(false);
                            objIP.SetVisiable(nodeInfoPoint.Checked);
                        }
                    }
                    else
                    {
                        // An unknown group guid, or an empty lookup, drops the event without any
                        // message.
                        if (m_hashGroupNode == null || !m_hashGroupNode.ContainsKey(objIP.m_strGroupGuid))
                        {
                            return;
                        }
                        TreeNode nodeGroup = m_hashGroupNode[objIP.m_strGroupGuid] as TreeNode;
                        if (nodeGroup == null)
                        {
                            return;
                        }
                        TreeNode nodeType = null;
                        if (nodeGroup.Nodes.Count == 0)
                        {
                            nodeType = new TreeNode();
                            nodeType.Text = objIP.m_strModelType;
                            nodeType.Name = "类型";
                            nodeType.ImageIndex = 2;
                            nodeType.SelectedImageIndex = 2;
                            nodeGroup.Nodes.Add(nodeType);
                        }
                        else
                        {
                            foreach (TreeNode node in nodeGroup.Nodes)
                            {
                                if (node.Text == objIP.m_strModelType)
                                {
                                    nodeType = node;
                                    break;
                                }
                            }
                            if (nodeType == null)
                            {
                                nodeType = new TreeNode();
                                nodeType.Text = objIP.m_strModelType;
                                nodeType.Name = "类型";
                                nodeType.ImageIndex = 2;
                                nodeType.SelectedImageIndex = 2;
                                nodeGroup.Nodes.Add(nodeType);
                            }
                        }
                        TreeNode nodeInfoPoint = new TreeNode();
                        nodeInfoPoint.Text = objIP.m_strModelName;
                        nodeInfoPoint.Tag = objIP;
                        nodeInfoPoint.Name = "信息点";
                        nodeInfoPoint.ImageIndex = 1;
                        nodeInfoPoint.SelectedImageIndex = 1;
                        objIP.m_listAppInfo = InfoPoint.GetAppNameByType(objIP.m_strModelType);
                        if (objIP.m_bDefaultShow)
                        {
                            nodeInfoPoint.Checked = true;
                        }
                        if (!m_hashInfoPointNode.ContainsKey(objIP.m_strModelGuid))
                        {
                            m_hashInfoPointNode.Add(objIP.m_strModelGuid, nodeInfoPoint);
                        }
                        nodeType.Nodes.Add(nodeInfoPoint);
                        // Same hide-then-show sequence as the other add branch, so the model is
                        // shown afresh in the scene when its node is checked.
                        objIP.SetVisiable(false);
                        objIP.SetVisiable(nodeInfoPoint.Checked);
                    }

                }
                else
                {
                    // The Hashtable indexer gives null for an unknown guid. In that case only the
                    // model is refreshed.
                    TreeNode nodeInfoPoint = m_hashInfoPointNode[objIP.m_strModelGuid] as TreeNode;
                    if (nodeInfoPoint != null)
                    {
                        nodeInfoPoint.Text = objIP.m_strModelName;
                        nodeInfoPoint.Tag = objIP;
                    }
                    // Refreshes the model with its new settings and leaves it visible, whatever
                    // its node's check state.
                    objIP.SetVisiable(false);
                    objIP.SetVisiable(true);
                }
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /** 调整点位置 **/
        private void ToolStripMenuItemRePosition_Click(object sender, EventArgs e)
        {
            try
            {
                if (treeViewTDGroup.SelectedNode == null || treeViewTDGroup.SelectedNode.Name != "信息点")
                {
                    return;
                }
                // The parent is the type node holding the selected point.
                TreeNode nodeParent = treeViewTDGroup.SelectedNode.Parent;
                List<InfoPoint> listInfoPoint = new List<InfoPoint>();
                InfoPoint objIP;
                // Collects every checked point beside the selected one. The selected point counts
                // only if it is checked, which AfterSelect normally ensures.
                foreach (TreeNode childNode in nodeParent.Nodes)
                {
                    if (childNode.Checked)
                    {
                        objIP = childNode.Tag as InfoPoint;
                        if (objIP != null)
                        {
                            listInfoPoint.Add(objIP);
                        }
                    }
                }
                // Opens without blocking, so the map and the tree stay usable while positions are
                // adjusted.
                FormRePosition objForm = new FormRePosition(listInfoPoint);
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.TopMost = true;
                objForm.Show();
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /** 复制模型 **/
        private void ToolStripMenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                if (treeViewTDGroup.SelectedNode == null || treeViewTDGroup.SelectedNode.Name != "信息点")
                {
                    return;
                }
                InfoPoint objIP = treeViewTDGroup.SelectedNode.Tag as InfoPoint;
                if (objIP == null)
                {
                    return;
                }
                // Splits the nine floats into three strings of three, for example {1,0,0, 0,1,0,
                // 0,0,1} gives "1,0,0", "0,1,0" and "0,0,1".
                float[] fMatrix33 = objIP.m_fMatrix33;
                string matrix1 = string.Format("{0},{1},{2}", fMatrix33[0], fMatrix33[1], fMatrix33[2]);
                string matrix2 = string.Format("{0},{1},{2}", fMatrix33[3], fMatrix33[4], fMatrix33[5]);
                string matrix3 = string.Format("{0},{1},{2}", fMatrix33[6], fMatrix33[7], fMatrix33[8]);

                // The copy gets a new guid but keeps every other field. That includes the group
                // and the position, so it starts exactly on top of the source.
                string strInfoPointGuid = Guid.NewGuid().ToString();
                string rst = ThreeDDataAccess.Insert3DInfoPoint(strInfoPointGuid, objIP.m_strModelName,
                    objIP.m_dX.ToString(), objIP.m_dY.ToString(),
                    objIP.m_dZ.ToString(), objIP.m_dViewDistance.ToString(),
                    objIP.m_dMinViewDistance.ToString(), matrix1,
                    matrix2, matrix3, objIP.m_strPicName,
                    objIP.m_strModelType, objIP.m_strViewPoint, objIP.m_strType,
                    objIP.m_strKw,
                    objIP.m_strGroupGuid,
                    ColorTranslator.ToWin32(objIP.m_colorText).ToString(), objIP.m_iTextSize.ToString(), objIP.m_strFontName,
                    objIP.m_bDefaultShow ? "1" : "0", objIP.m_bLabelShow ? "1" : "0", objIP.m_bImageLabelShow ? "1" : "0",
                    objIP.m_strAlarmLinkMotion, objIP.m_strAccessAlarmLinkMotion, objIP.m_strLabelOffset);

                if (rst == "1")
                {
                    // Reads the stored row back and builds a fresh InfoPoint from it with
                    // InitData, so the copy is independent of the source object.
                    DataSet dsIP = ThreeDDataAccess.Get3DInfoPointByGuid(strInfoPointGuid);
                    if (dsIP == null || dsIP.Tables.Count == 0 || dsIP.Tables[0].Rows.Count == 0)
                    {
                        MessageBox.Show("添加失败！");
                        return;
                    }
                    
                    InfoPoint objInfoPoint = new InfoPoint();
                    objInfoPoint.InitData(dsIP.Tables[0].Rows[0]);
                    // Registers the copy in the global table that InitTreeView and the delete
                    // handlers use.
                    if (!InfoPoint.g_stHash3DInfo.ContainsKey(objInfoPoint.m_strModelGuid))
                    {
                        InfoPoint.g_stHash3DInfo.Add(objInfoPoint.m_strModelGuid, objInfoPoint);                           
                    }
                    if (objInfoPoint.m_bDefaultShow)
                    {
                        // The model is created through Invoke on the shared public control, so
                        // that call runs on that control's thread.
                        DORTATEC.PublicMessage.g_stPublicControl.Invoke(new ShowWindowDelegate(() =>
                        {
                            objInfoPoint.CreateModel();
                        }));
                    }
                    TreeNode nodeInfoPoint = new TreeNode();
                    nodeInfoPoint.Text = objInfoPoint.m_strModelName;
                    nodeInfoPoint.Tag = objInfoPoint;
                    nodeInfoPoint.Name = "信息点";
                    nodeInfoPoint.ImageIndex = 1;
                    nodeInfoPoint.SelectedImageIndex = 1;

                    objInfoPoint.m_listAppInfo = InfoPoint.GetAppNameByType(objInfoPoint.m_strModelType);
                    // As in the config-OK handler, checking a node not yet in the tree raises no
                    // AfterCheck.
                    if (objInfoPoint.m_bDefaultShow)
                    {
                        nodeInfoPoint.Checked = true;
                    }
                    if (!m_hashInfoPointNode.ContainsKey(objInfoPoint.m_strModelGuid))
                    {
                        m_hashInfoPointNode.Add(objInfoPoint.m_strModelGuid, nodeInfoPoint);
                    }

                    // The copy goes beside the source, under the same type node.
                    treeViewTDGroup.SelectedNode.Parent.Nodes.Add(nodeInfoPoint);
                    objInfoPoint.SetVisiable(false);
                    // The node is then selected. AfterSelect checks it if it is unchecked, and
                    // AfterCheck then keeps the model shown.
                    objInfoPoint.SetVisiable(true);
                    
                    //选中该节点
                    treeViewTDGroup.SelectedNode = nodeInfoPoint;
                }
                else
                {
                    MessageBox.Show("添加失败！");
                }
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /** 菜单分组点击 **/
        private void mnugroup_Click(object sender, EventArgs e)
        {
            try
            {
                // Each submenu item built in InitTreeView carries its target group's guid in Tag.
                ToolStripMenuItem item = sender as ToolStripMenuItem;
                if (item == null)
                {
                    return;
                }
                // A new list is needed here, because GetCheckedNode only clears the list it finds.
                m_listInfoPoint = new List<InfoPoint>();
                GetCheckedNode();
                if (m_listInfoPoint.Count == 0)
                {
                    MessageBox.Show("先勾选需要修改分组的信息点！");
                    return;
                }
                string strGroupGuid = item.Tag.ToString();
                foreach (InfoPoint objIP in m_listInfoPoint)
                {
                    // Each checked point is moved one call at a time, and the results are not
                    // read.
                    ThreeDDataAccess.Update3DInfoPointGroup(objIP.m_strModelGuid, strGroupGuid);
                }
                // Reloads the global point table, whose GroupGuid column CreateNodeInfoPoint
                // filters on. The rebuild then shows each point under its new group.
                InfoPoint.g_stdsInfoPoint = ThreeDDataAccess.Get3DInfoPoint();
                // The rebuild clears and refills the tree, the lookups and the submenu. The new
                // nodes start unchecked and collapsed.
                InitTreeView();
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        } 
    }
}

namespace DORTATEC.Integration
{
    partial class FormInfoPointNavigate
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("节点4");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("节点5");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("节点6");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("节点0", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("节点7");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("节点12");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("节点13");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("节点14");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("节点15");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("节点8", new System.Windows.Forms.TreeNode[] {
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9});
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("节点9");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("节点10");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("节点11");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("节点1", new System.Windows.Forms.TreeNode[] {
            treeNode5,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode13});
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("节点2");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("节点3");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInfoPointNavigate));
            this.treeViewTDGroup = new System.Windows.Forms.TreeView();
            this.imageListIco = new System.Windows.Forms.ImageList(this.components);
            this.panelTop = new System.Windows.Forms.Panel();
            this.contextMenuStripGroupEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemAddInfoPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDeleteInfoPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemEditInfoPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMid.SuspendLayout();
            this.panelCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonNone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonClose)).BeginInit();
            this.contextMenuStripGroupEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMid
            // 
            this.panelMid.Controls.Add(this.treeViewTDGroup);
            this.panelMid.Controls.Add(this.panelTop);
            this.panelMid.Location = new System.Drawing.Point(1, 33);
            this.panelMid.Size = new System.Drawing.Size(278, 541);
            // 
            // panelCaption
            // 
            this.panelCaption.BackColor = System.Drawing.Color.Gray;
            this.panelCaption.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelCaption.Location = new System.Drawing.Point(1, 1);
            this.panelCaption.Size = new System.Drawing.Size(278, 32);
            // 
            // labelCaption
            // 
            this.labelCaption.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCaption.Size = new System.Drawing.Size(65, 20);
            this.labelCaption.Text = "资源列表";
            // 
            // pictureButtonNone
            // 
            this.pictureButtonNone.Location = new System.Drawing.Point(217, 6);
            // 
            // pictureButtonMin
            // 
            this.pictureButtonMin.Location = new System.Drawing.Point(217, 6);
            // 
            // pictureButtonMax
            // 
            this.pictureButtonMax.Location = new System.Drawing.Point(217, 6);
            // 
            // pictureButtonClose
            // 
            this.pictureButtonClose.Location = new System.Drawing.Point(248, 6);
            // 
            // treeViewTDGroup
            // 
            this.treeViewTDGroup.BackColor = System.Drawing.Color.Gray;
            this.treeViewTDGroup.CheckBoxes = true;
            this.treeViewTDGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewTDGroup.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.treeViewTDGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.treeViewTDGroup.ImageIndex = 0;
            this.treeViewTDGroup.ImageList = this.imageListIco;
            this.treeViewTDGroup.Indent = 20;
            this.treeViewTDGroup.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.treeViewTDGroup.Location = new System.Drawing.Point(0, 24);
            this.treeViewTDGroup.Name = "treeViewTDGroup";
            treeNode1.Name = "节点4";
            treeNode1.Text = "节点4";
            treeNode2.Name = "节点5";
            treeNode2.Text = "节点5";
            treeNode3.Name = "节点6";
            treeNode3.Text = "节点6";
            treeNode4.Name = "节点0";
            treeNode4.Text = "节点0";
            treeNode5.Name = "节点7";
            treeNode5.Text = "节点7";
            treeNode6.Name = "节点12";
            treeNode6.Text = "节点12";
            treeNode7.Name = "节点13";
            treeNode7.Text = "节点13";
            treeNode8.Name = "节点14";
            treeNode8.Text = "节点14";
            treeNode9.Name = "节点15";
            treeNode9.Text = "节点15";
            treeNode10.Name = "节点8";
            treeNode10.Text = "节点8";
            treeNode11.Name = "节点9";
            treeNode11.Text = "节点9";
            treeNode12.Name = "节点10";
            treeNode12.Text = "节点10";
            treeNode13.Name = "节点11";
            treeNode13.Text = "节点11";
            treeNode14.Name = "节点1";
            treeNode14.Text = "节点1";
            treeNode15.Name = "节点2";
            treeNode15.Text = "节点2";
            treeNode16.Name = "节点3";
            treeNode16.Text = "节点3";
            this.treeViewTDGroup.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode4,
            treeNode14,
            treeNode15,
            treeNode16});
            this.treeViewTDGroup.SelectedImageIndex = 0;
            this.treeViewTDGroup.Size = new System.Drawing.Size(278, 517);
            this.treeViewTDGroup.TabIndex = 2;
            this.treeViewTDGroup.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewTDGroup_AfterCheck);
            this.treeViewTDGroup.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeViewTDGroup_MouseUp);
            this.treeViewTDGroup.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewTDGroup_AfterSelect);
            this.treeViewTDGroup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewTDGroup_MouseDown);
            this.treeViewTDGroup.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewTDGroup_NodeMouseClick);
            this.treeViewTDGroup.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewTDGroup_BeforeCheck);
            this.treeViewTDGroup.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewTDGroup_BeforeSelect);
            // 
            // imageListIco
            // 
            this.imageListIco.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIco.ImageStream")));
            this.imageListIco.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListIco.Images.SetKeyName(0, "分组.png");
            this.imageListIco.Images.SetKeyName(1, "设备.png");
            this.imageListIco.Images.SetKeyName(2, "类型.png");
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.Gray;
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(278, 24);
            this.panelTop.TabIndex = 3;
            this.panelTop.Visible = false;
            // 
            // contextMenuStripGroupEdit
            // 
            this.contextMenuStripGroupEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemAdd,
            this.ToolStripMenuItemDelete,
            this.ToolStripMenuItemEdit,
            this.ToolStripMenuItemAddInfoPoint,
            this.ToolStripMenuItemDeleteInfoPoint,
            this.ToolStripMenuItemEditInfoPoint});
            this.contextMenuStripGroupEdit.Name = "contextMenuStripGroupEdit";
            this.contextMenuStripGroupEdit.Size = new System.Drawing.Size(125, 136);
            // 
            // ToolStripMenuItemAdd
            // 
            this.ToolStripMenuItemAdd.Name = "ToolStripMenuItemAdd";
            this.ToolStripMenuItemAdd.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItemAdd.Text = "添加分组";
            this.ToolStripMenuItemAdd.Click += new System.EventHandler(this.ToolStripMenuItemAdd_Click);
            // 
            // ToolStripMenuItemDelete
            // 
            this.ToolStripMenuItemDelete.Name = "ToolStripMenuItemDelete";
            this.ToolStripMenuItemDelete.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItemDelete.Text = "删除分组";
            this.ToolStripMenuItemDelete.Click += new System.EventHandler(this.ToolStripMenuItemDelete_Click);
            // 
            // ToolStripMenuItemEdit
            // 
            this.ToolStripMenuItemEdit.Name = "ToolStripMenuItemEdit";
            this.ToolStripMenuItemEdit.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItemEdit.Text = "编辑分组";
            this.ToolStripMenuItemEdit.Click += new System.EventHandler(this.ToolStripMenuItemEdit_Click);
            // 
            // ToolStripMenuItemAddInfoPoint
            // 
            this.ToolStripMenuItemAddInfoPoint.Name = "ToolStripMenuItemAddInfoPoint";
            this.ToolStripMenuItemAddInfoPoint.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItemAddInfoPoint.Text = "添加模型";
            this.ToolStripMenuItemAddInfoPoint.Click += new System.EventHandler(this.ToolStripMenuItemAddInfoPoint_Click);
            // 
            // ToolStripMenuItemDeleteInfoPoint
            // 
            this.ToolStripMenuItemDeleteInfoPoint.Name = "ToolStripMenuItemDeleteInfoPoint";
            this.ToolStripMenuItemDeleteInfoPoint.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItemDeleteInfoPoint.Text = "删除模型";
            this.ToolStripMenuItemDeleteInfoPoint.Click += new System.EventHandler(this.ToolStripMenuItemDeleteInfoPoint_Click);
            // 
            // ToolStripMenuItemEditInfoPoint
            // 
            this.ToolStripMenuItemEditInfoPoint.Name = "ToolStripMenuItemEditInfoPoint";
            this.ToolStripMenuItemEditInfoPoint.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItemEditInfoPoint.Text = "编辑模型";
            this.ToolStripMenuItemEditInfoPoint.Click += new System.EventHandler(this.ToolStripMenuItemEditInfoPoint_Click);
            // 
            // FormInfoPointNavigate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(280, 575);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInfoPointNavigate";
            this.Opacity = 0.8D;
            this.TitleBarBackColor = System.Drawing.Color.Gray;
            this.TitleFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Load += new System.EventHandler(this.FormInfoPointNavigate_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormInfoPointNavigate_FormClosing);
            this.Controls.SetChildIndex(this.panelMid, 0);
            this.Controls.SetChildIndex(this.panelCaption, 0);
            this.panelMid.ResumeLayout(false);
            this.panelCaption.ResumeLayout(false);
            this.panelCaption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonNone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonClose)).EndInit();
            this.contextMenuStripGroupEdit.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView treeViewTDGroup;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripGroupEdit;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAdd;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAddInfoPoint;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDeleteInfoPoint;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemEditInfoPoint;
        private System.Windows.Forms.ImageList imageListIco;
    }
}

namespace DORTATEC.Integration
{
    partial class InfoPointConfig
    {
        /** 设计器变量 **/
        private System.ComponentModel.IContainer components = null;

        /** 清理所有正在使用的资源 **/
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /** 设计器初始化 **/
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoPointConfig));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.treeViewTDGroup = new System.Windows.Forms.TreeView();
            this.imageListIco = new System.Windows.Forms.ImageList(this.components);
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.contextMenuStripGroupEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemAddInfoPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDeleteInfoPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemEditInfoPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemRePosition = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.imageListModuleIco = new System.Windows.Forms.ImageList(this.components);
            this.ToolStripMenuItemMoveToGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.contextMenuStripGroupEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.panel1.Controls.Add(this.panel8);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 40);
            this.panel1.TabIndex = 1;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(3, 40);
            this.panel8.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.label5.Location = new System.Drawing.Point(46, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 22);
            this.label5.TabIndex = 8;
            this.label5.Text = "资源配置";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(15, 8);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(25, 24);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.FromArgb(229, 228, 228);
            this.panel9.Controls.Add(this.panel14);
            this.panel9.Controls.Add(this.panel13);
            this.panel9.Controls.Add(this.treeViewTDGroup);
            this.panel9.Controls.Add(this.panel10);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 40);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(400, 303);
            this.panel9.TabIndex = 7;
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel14.Location = new System.Drawing.Point(3, 32);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(397, 2);
            this.panel14.TabIndex = 13;
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel13.Location = new System.Drawing.Point(0, 32);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(3, 271);
            this.panel13.TabIndex = 12;
            // 
            // treeViewTDGroup
            // 
            this.treeViewTDGroup.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.treeViewTDGroup.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewTDGroup.CheckBoxes = true;
            this.treeViewTDGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewTDGroup.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.treeViewTDGroup.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.treeViewTDGroup.ImageIndex = 0;
            this.treeViewTDGroup.ImageList = this.imageListIco;
            this.treeViewTDGroup.Location = new System.Drawing.Point(0, 32);
            this.treeViewTDGroup.Name = "treeViewTDGroup";
            this.treeViewTDGroup.SelectedImageIndex = 0;
            this.treeViewTDGroup.Size = new System.Drawing.Size(400, 271);
            this.treeViewTDGroup.TabIndex = 4;
            this.treeViewTDGroup.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewTDGroup_BeforeCheck);
            this.treeViewTDGroup.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewTDGroup_AfterCheck);
            this.treeViewTDGroup.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewTDGroup_BeforeSelect);
            this.treeViewTDGroup.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewTDGroup_AfterSelect);
            this.treeViewTDGroup.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewTDGroup_NodeMouseClick);
            this.treeViewTDGroup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewTDGroup_MouseDown);
            this.treeViewTDGroup.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeViewTDGroup_MouseUp);
            // 
            // imageListIco
            // 
            this.imageListIco.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIco.ImageStream")));
            this.imageListIco.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListIco.Images.SetKeyName(0, "分组.png");
            this.imageListIco.Images.SetKeyName(1, "设备.png");
            this.imageListIco.Images.SetKeyName(2, "类型.png");
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.panel10.Controls.Add(this.panel12);
            this.panel10.Controls.Add(this.panel11);
            this.panel10.Controls.Add(this.label7);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(400, 32);
            this.panel10.TabIndex = 3;
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(3, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(397, 2);
            this.panel12.TabIndex = 12;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(3, 32);
            this.panel11.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.label7.Location = new System.Drawing.Point(168, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 19);
            this.label7.TabIndex = 1;
            this.label7.Text = "资源列表";
            // 
            // contextMenuStripGroupEdit
            // 
            this.contextMenuStripGroupEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemAdd,
            this.ToolStripMenuItemDelete,
            this.ToolStripMenuItemEdit,
            this.ToolStripMenuItemAddInfoPoint,
            this.ToolStripMenuItemDeleteInfoPoint,
            this.ToolStripMenuItemEditInfoPoint,
            this.ToolStripMenuItemRePosition,
            this.ToolStripMenuItemCopy,
            this.ToolStripMenuItemMoveToGroup});
            this.contextMenuStripGroupEdit.Name = "contextMenuStripGroupEdit";
            this.contextMenuStripGroupEdit.Size = new System.Drawing.Size(137, 202);
            // 
            // ToolStripMenuItemAdd
            // 
            this.ToolStripMenuItemAdd.Name = "ToolStripMenuItemAdd";
            this.ToolStripMenuItemAdd.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMenuItemAdd.Text = "添加分组";
            this.ToolStripMenuItemAdd.Click += new System.EventHandler(this.ToolStripMenuItemAdd_Click);
            // 
            // ToolStripMenuItemDelete
            // 
            this.ToolStripMenuItemDelete.Name = "ToolStripMenuItemDelete";
            this.ToolStripMenuItemDelete.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMenuItemDelete.Text = "删除分组";
            this.ToolStripMenuItemDelete.Click += new System.EventHandler(this.ToolStripMenuItemDelete_Click);
            // 
            // ToolStripMenuItemEdit
            // 
            this.ToolStripMenuItemEdit.Name = "ToolStripMenuItemEdit";
            this.ToolStripMenuItemEdit.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMenuItemEdit.Text = "编辑分组";
            this.ToolStripMenuItemEdit.Click += new System.EventHandler(this.ToolStripMenuItemEdit_Click);
            // 
            // ToolStripMenuItemAddInfoPoint
            // 
            this.ToolStripMenuItemAddInfoPoint.Name = "ToolStripMenuItemAddInfoPoint";
            this.ToolStripMenuItemAddInfoPoint.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMenuItemAddInfoPoint.Text = "添加模型";
            this.ToolStripMenuItemAddInfoPoint.Click += new System.EventHandler(this.ToolStripMenuItemAddInfoPoint_Click);
            // 
            // ToolStripMenuItemDeleteInfoPoint
            // 
            this.ToolStripMenuItemDeleteInfoPoint.Name = "ToolStripMenuItemDeleteInfoPoint";
            this.ToolStripMenuItemDeleteInfoPoint.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMenuItemDeleteInfoPoint.Text = "删除模型";
            this.ToolStripMenuItemDeleteInfoPoint.Click += new System.EventHandler(this.ToolStripMenuItemDeleteInfoPoint_Click);
            // 
            // ToolStripMenuItemEditInfoPoint
            // 
            this.ToolStripMenuItemEditInfoPoint.Name = "ToolStripMenuItemEditInfoPoint";
            this.ToolStripMenuItemEditInfoPoint.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMenuItemEditInfoPoint.Text = "编辑模型";
            this.ToolStripMenuItemEditInfoPoint.Click += new System.EventHandler(this.ToolStripMenuItemEditInfoPoint_Click);
            // 
            // ToolStripMenuItemRePosition
            // 
            this.ToolStripMenuItemRePosition.Name = "ToolStripMenuItemRePosition";
            this.ToolStripMenuItemRePosition.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMenuItemRePosition.Text = "调整位置";
            this.ToolStripMenuItemRePosition.Click += new System.EventHandler(this.ToolStripMenuItemRePosition_Click);
            // 
            // ToolStripMenuItemCopy
            // 
            this.ToolStripMenuItemCopy.Name = "ToolStripMenuItemCopy";
            this.ToolStripMenuItemCopy.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMenuItemCopy.Text = "复制模型";
            this.ToolStripMenuItemCopy.Click += new System.EventHandler(this.ToolStripMenuItemCopy_Click);
            // 
            // panelBottom
            // 
            this.panelBottom.AutoScroll = true;
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottom.Location = new System.Drawing.Point(0, 343);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(400, 395);
            this.panelBottom.TabIndex = 9;
            // 
            // imageListModuleIco
            // 
            this.imageListModuleIco.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListModuleIco.ImageSize = new System.Drawing.Size(64, 64);
            this.imageListModuleIco.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ToolStripMenuItemMoveToGroup
            // 
            this.ToolStripMenuItemMoveToGroup.Name = "ToolStripMenuItemMoveToGroup";
            this.ToolStripMenuItemMoveToGroup.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMenuItemMoveToGroup.Text = "移动到分组";
            // 
            // InfoPointConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.panel1);
            this.Name = "InfoPointConfig";
            this.Size = new System.Drawing.Size(400, 738);
            this.Load += new System.EventHandler(this.InfoPointConfig_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel9.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.contextMenuStripGroupEdit.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TreeView treeViewTDGroup;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripGroupEdit;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAdd;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAddInfoPoint;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDeleteInfoPoint;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemEditInfoPoint;
        private System.Windows.Forms.ImageList imageListIco;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.ImageList imageListModuleIco;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemRePosition;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMoveToGroup;
    }
}

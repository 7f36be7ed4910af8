namespace DORTATEC.Integration
{
    partial class Form3DModelList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listViewImageList = new System.Windows.Forms.ListView();
            this.imageListIco = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBoxInfoPointType = new System.Windows.Forms.ComboBox();
            this.panelMid.SuspendLayout();
            this.panelCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonNone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonClose)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMid
            // 
            this.panelMid.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.panelMid.Controls.Add(this.listViewImageList);
            this.panelMid.Controls.Add(this.panel1);
            this.panelMid.Location = new System.Drawing.Point(1, 33);
            this.panelMid.Size = new System.Drawing.Size(295, 384);
            // 
            // panelCaption
            // 
            this.panelCaption.BackColor = System.Drawing.Color.Gray;
            this.panelCaption.Location = new System.Drawing.Point(1, 1);
            this.panelCaption.Size = new System.Drawing.Size(295, 32);
            // 
            // labelCaption
            // 
            this.labelCaption.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCaption.Size = new System.Drawing.Size(65, 20);
            this.labelCaption.Text = "模型列表";
            // 
            // pictureButtonNone
            // 
            this.pictureButtonNone.Location = new System.Drawing.Point(235, 6);
            // 
            // pictureButtonMin
            // 
            this.pictureButtonMin.Location = new System.Drawing.Point(235, 6);
            // 
            // pictureButtonMax
            // 
            this.pictureButtonMax.Location = new System.Drawing.Point(235, 6);
            // 
            // pictureButtonClose
            // 
            this.pictureButtonClose.Location = new System.Drawing.Point(265, 6);
            // 
            // listViewImageList
            // 
            this.listViewImageList.AllowDrop = true;
            this.listViewImageList.BackColor = System.Drawing.Color.Gray;
            this.listViewImageList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewImageList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewImageList.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listViewImageList.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.listViewImageList.LargeImageList = this.imageListIco;
            this.listViewImageList.Location = new System.Drawing.Point(0, 38);
            this.listViewImageList.MultiSelect = false;
            this.listViewImageList.Name = "listViewImageList";
            this.listViewImageList.Size = new System.Drawing.Size(295, 346);
            this.listViewImageList.TabIndex = 0;
            this.listViewImageList.UseCompatibleStateImageBehavior = false;
            this.listViewImageList.DoubleClick += new System.EventHandler(this.listViewImageList_DoubleClick);
            this.listViewImageList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewImageList_MouseDown);
            // 
            // imageListIco
            // 
            this.imageListIco.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListIco.ImageSize = new System.Drawing.Size(64, 64);
            this.imageListIco.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gray;
            this.panel1.Controls.Add(this.comboBoxInfoPointType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(295, 38);
            this.panel1.TabIndex = 1;
            // 
            // comboBoxInfoPointType
            // 
            this.comboBoxInfoPointType.BackColor = System.Drawing.Color.Gray;
            this.comboBoxInfoPointType.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxInfoPointType.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.comboBoxInfoPointType.FormattingEnabled = true;
            this.comboBoxInfoPointType.Location = new System.Drawing.Point(2, 5);
            this.comboBoxInfoPointType.Name = "comboBoxInfoPointType";
            this.comboBoxInfoPointType.Size = new System.Drawing.Size(295, 28);
            this.comboBoxInfoPointType.TabIndex = 0;
            this.comboBoxInfoPointType.SelectedIndexChanged += new System.EventHandler(this.comboBoxInfoPointType_SelectedIndexChanged);
            // 
            // Form3DModelList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.BorderColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(297, 418);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form3DModelList";
            this.Opacity = 0.8D;
            this.TitleBarBackColor = System.Drawing.Color.Gray;
            this.TitleFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Load += new System.EventHandler(this.Form3DModelList_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form3DModelList_FormClosing);
            this.panelMid.ResumeLayout(false);
            this.panelCaption.ResumeLayout(false);
            this.panelCaption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonNone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonClose)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView listViewImageList;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox comboBoxInfoPointType;
        private System.Windows.Forms.ImageList imageListIco;
    }
}

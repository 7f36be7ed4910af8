namespace DORTATEC.Integration
{
    partial class FormInfoPointGroupConfig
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
            this.textBoxParent = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxGroupName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownTextSize = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.labelOK = new System.Windows.Forms.Label();
            this.panelMid.SuspendLayout();
            this.panelCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonNone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTextSize)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMid
            // 
            this.panelMid.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.panelMid.Controls.Add(this.labelOK);
            this.panelMid.Controls.Add(this.numericUpDownTextSize);
            this.panelMid.Controls.Add(this.label4);
            this.panelMid.Controls.Add(this.textBoxGroupName);
            this.panelMid.Controls.Add(this.label2);
            this.panelMid.Controls.Add(this.textBoxParent);
            this.panelMid.Controls.Add(this.label1);
            this.panelMid.Location = new System.Drawing.Point(1, 33);
            this.panelMid.Size = new System.Drawing.Size(354, 189);
            // 
            // panelCaption
            // 
            this.panelCaption.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.panelCaption.Location = new System.Drawing.Point(1, 1);
            this.panelCaption.Size = new System.Drawing.Size(354, 32);
            // 
            // labelCaption
            // 
            this.labelCaption.Size = new System.Drawing.Size(68, 17);
            this.labelCaption.Text = "信息点分组";
            // 
            // pictureButtonNone
            // 
            this.pictureButtonNone.Location = new System.Drawing.Point(294, 6);
            // 
            // pictureButtonMin
            // 
            this.pictureButtonMin.Location = new System.Drawing.Point(294, 6);
            // 
            // pictureButtonMax
            // 
            this.pictureButtonMax.Location = new System.Drawing.Point(294, 6);
            // 
            // pictureButtonClose
            // 
            this.pictureButtonClose.Location = new System.Drawing.Point(324, 6);
            // 
            // textBoxParent
            // 
            this.textBoxParent.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.textBoxParent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxParent.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxParent.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.textBoxParent.Location = new System.Drawing.Point(109, 19);
            this.textBoxParent.Name = "textBoxParent";
            this.textBoxParent.ReadOnly = true;
            this.textBoxParent.Size = new System.Drawing.Size(204, 26);
            this.textBoxParent.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.label1.Location = new System.Drawing.Point(24, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.TabIndex = 6;
            this.label1.Text = "上级分组：";
            // 
            // textBoxGroupName
            // 
            this.textBoxGroupName.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.textBoxGroupName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxGroupName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxGroupName.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.textBoxGroupName.Location = new System.Drawing.Point(109, 60);
            this.textBoxGroupName.Name = "textBoxGroupName";
            this.textBoxGroupName.Size = new System.Drawing.Size(204, 26);
            this.textBoxGroupName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.label2.Location = new System.Drawing.Point(24, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.TabIndex = 8;
            this.label2.Text = "分组名称：";
            // 
            // numericUpDownTextSize
            // 
            this.numericUpDownTextSize.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.numericUpDownTextSize.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDownTextSize.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.numericUpDownTextSize.Location = new System.Drawing.Point(109, 101);
            this.numericUpDownTextSize.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.numericUpDownTextSize.Name = "numericUpDownTextSize";
            this.numericUpDownTextSize.Size = new System.Drawing.Size(204, 26);
            this.numericUpDownTextSize.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.label4.Location = new System.Drawing.Point(24, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 20);
            this.label4.TabIndex = 12;
            this.label4.Text = "显示顺序：";
            // 
            // labelOK
            // 
            this.labelOK.AutoSize = true;
            this.labelOK.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelOK.ForeColor = System.Drawing.Color.FromArgb(63, 133, 228);
            this.labelOK.Location = new System.Drawing.Point(151, 149);
            this.labelOK.Name = "labelOK";
            this.labelOK.Size = new System.Drawing.Size(52, 21);
            this.labelOK.TabIndex = 2;
            this.labelOK.Text = "确  定";
            this.labelOK.Click += new System.EventHandler(this.labelOK_Click);
            // 
            // FormInfoPointGroupConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(356, 223);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInfoPointGroupConfig";
            this.TitleBarBackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Load += new System.EventHandler(this.FormInfoPointGroupConfig_Load);
            this.panelMid.ResumeLayout(false);
            this.panelMid.PerformLayout();
            this.panelCaption.ResumeLayout(false);
            this.panelCaption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonNone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTextSize)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox textBoxParent;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelOK;
        private System.Windows.Forms.NumericUpDown numericUpDownTextSize;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxGroupName;
        private System.Windows.Forms.Label label2;
    }
}

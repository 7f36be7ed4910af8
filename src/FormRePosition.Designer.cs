namespace DORTATEC.Integration
{
    partial class FormRePosition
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
            this.labelX = new System.Windows.Forms.Label();
            this.numericUpDownX = new System.Windows.Forms.NumericUpDown();
            this.labelY = new System.Windows.Forms.Label();
            this.numericUpDownY = new System.Windows.Forms.NumericUpDown();
            this.labelZ = new System.Windows.Forms.Label();
            this.numericUpDownZ = new System.Windows.Forms.NumericUpDown();
            this.labelOK = new System.Windows.Forms.Label();
            this.panelMid.SuspendLayout();
            this.panelCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownZ)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMid
            // 
            this.panelMid.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.panelMid.Controls.Add(this.labelOK);
            this.panelMid.Controls.Add(this.numericUpDownX);
            this.panelMid.Controls.Add(this.labelX);
            this.panelMid.Controls.Add(this.numericUpDownY);
            this.panelMid.Controls.Add(this.labelY);
            this.panelMid.Controls.Add(this.numericUpDownZ);
            this.panelMid.Controls.Add(this.labelZ);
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
            this.labelCaption.Text = "调整位置";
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
            // labelX
            // 
            this.labelX.AutoSize = true;
            this.labelX.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.labelX.Location = new System.Drawing.Point(24, 21);
            this.labelX.Name = "labelX";
            this.labelX.Size = new System.Drawing.Size(79, 20);
            this.labelX.Text = "X偏移：";
            // 
            // numericUpDownX
            // 
            this.numericUpDownX.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.numericUpDownX.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDownX.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.numericUpDownX.Location = new System.Drawing.Point(109, 19);
            this.numericUpDownX.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownX.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.numericUpDownX.Name = "numericUpDownX";
            this.numericUpDownX.Size = new System.Drawing.Size(204, 26);
            this.numericUpDownX.TabIndex = 0;
            this.numericUpDownX.ValueChanged += new System.EventHandler(this.numericUpDownOffset_ValueChanged);
            // 
            // labelY
            // 
            this.labelY.AutoSize = true;
            this.labelY.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelY.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.labelY.Location = new System.Drawing.Point(24, 62);
            this.labelY.Name = "labelY";
            this.labelY.Size = new System.Drawing.Size(79, 20);
            this.labelY.Text = "Y偏移：";
            // 
            // numericUpDownY
            // 
            this.numericUpDownY.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.numericUpDownY.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDownY.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.numericUpDownY.Location = new System.Drawing.Point(109, 60);
            this.numericUpDownY.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownY.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.numericUpDownY.Name = "numericUpDownY";
            this.numericUpDownY.Size = new System.Drawing.Size(204, 26);
            this.numericUpDownY.TabIndex = 1;
            this.numericUpDownY.ValueChanged += new System.EventHandler(this.numericUpDownOffset_ValueChanged);
            // 
            // labelZ
            // 
            this.labelZ.AutoSize = true;
            this.labelZ.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelZ.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.labelZ.Location = new System.Drawing.Point(24, 103);
            this.labelZ.Name = "labelZ";
            this.labelZ.Size = new System.Drawing.Size(79, 20);
            this.labelZ.Text = "Z偏移：";
            // 
            // numericUpDownZ
            // 
            this.numericUpDownZ.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.numericUpDownZ.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDownZ.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.numericUpDownZ.Location = new System.Drawing.Point(109, 101);
            this.numericUpDownZ.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownZ.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.numericUpDownZ.Name = "numericUpDownZ";
            this.numericUpDownZ.Size = new System.Drawing.Size(204, 26);
            this.numericUpDownZ.TabIndex = 2;
            this.numericUpDownZ.ValueChanged += new System.EventHandler(this.numericUpDownOffset_ValueChanged);
            // 
            // labelOK
            // 
            this.labelOK.AutoSize = true;
            this.labelOK.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelOK.ForeColor = System.Drawing.Color.FromArgb(63, 133, 228);
            this.labelOK.Location = new System.Drawing.Point(151, 149);
            this.labelOK.Name = "labelOK";
            this.labelOK.Size = new System.Drawing.Size(52, 21);
            this.labelOK.TabIndex = 3;
            this.labelOK.Text = "确  定";
            this.labelOK.Click += new System.EventHandler(this.labelOK_Click);
            // 
            // FormRePosition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(356, 223);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRePosition";
            this.TitleBarBackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRePosition_FormClosing);
            this.panelMid.ResumeLayout(false);
            this.panelMid.PerformLayout();
            this.panelCaption.ResumeLayout(false);
            this.panelCaption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownZ)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelOK;
        private System.Windows.Forms.Label labelX;
        private System.Windows.Forms.NumericUpDown numericUpDownX;
        private System.Windows.Forms.Label labelY;
        private System.Windows.Forms.NumericUpDown numericUpDownY;
        private System.Windows.Forms.Label labelZ;
        private System.Windows.Forms.NumericUpDown numericUpDownZ;
    }
}

namespace DORTATEC.Integration
{
    partial class FormInfoPointConfig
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
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxKW = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxSetting = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownMaxView = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDownMinView = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxModel = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxViewPoint = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.labelColor = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.numericUpDownTextSize = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxFont = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxLabelOffset = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxAlarm = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxAccessAlarm = new System.Windows.Forms.TextBox();
            this.labelGetViewPoint = new System.Windows.Forms.Label();
            this.checkBoxDefaultShow = new System.Windows.Forms.CheckBox();
            this.checkBoxLabelShow = new System.Windows.Forms.CheckBox();
            this.checkBoxImageLabelShow = new System.Windows.Forms.CheckBox();
            this.labelOK = new System.Windows.Forms.Label();
            this.panelMid.SuspendLayout();
            this.panelCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonNone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTextSize)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMid
            // 
            this.panelMid.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.panelMid.Controls.Add(this.labelOK);
            this.panelMid.Controls.Add(this.label1);
            this.panelMid.Controls.Add(this.textBoxName);
            this.panelMid.Controls.Add(this.label2);
            this.panelMid.Controls.Add(this.textBoxKW);
            this.panelMid.Controls.Add(this.label3);
            this.panelMid.Controls.Add(this.comboBoxType);
            this.panelMid.Controls.Add(this.label4);
            this.panelMid.Controls.Add(this.comboBoxSetting);
            this.panelMid.Controls.Add(this.label5);
            this.panelMid.Controls.Add(this.numericUpDownMaxView);
            this.panelMid.Controls.Add(this.label6);
            this.panelMid.Controls.Add(this.numericUpDownMinView);
            this.panelMid.Controls.Add(this.label7);
            this.panelMid.Controls.Add(this.textBoxModel);
            this.panelMid.Controls.Add(this.label8);
            this.panelMid.Controls.Add(this.textBoxViewPoint);
            this.panelMid.Controls.Add(this.label9);
            this.panelMid.Controls.Add(this.labelColor);
            this.panelMid.Controls.Add(this.label10);
            this.panelMid.Controls.Add(this.numericUpDownTextSize);
            this.panelMid.Controls.Add(this.label11);
            this.panelMid.Controls.Add(this.textBoxFont);
            this.panelMid.Controls.Add(this.label12);
            this.panelMid.Controls.Add(this.textBoxLabelOffset);
            this.panelMid.Controls.Add(this.label13);
            this.panelMid.Controls.Add(this.textBoxAlarm);
            this.panelMid.Controls.Add(this.label14);
            this.panelMid.Controls.Add(this.textBoxAccessAlarm);
            this.panelMid.Controls.Add(this.labelGetViewPoint);
            this.panelMid.Controls.Add(this.checkBoxDefaultShow);
            this.panelMid.Controls.Add(this.checkBoxLabelShow);
            this.panelMid.Controls.Add(this.checkBoxImageLabelShow);
            this.panelMid.Location = new System.Drawing.Point(1, 33);
            this.panelMid.Size = new System.Drawing.Size(664, 362);
            // 
            // panelCaption
            // 
            this.panelCaption.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.panelCaption.Location = new System.Drawing.Point(1, 1);
            this.panelCaption.Size = new System.Drawing.Size(664, 32);
            // 
            // labelCaption
            // 
            this.labelCaption.Size = new System.Drawing.Size(68, 17);
            this.labelCaption.Text = "信息点配置";
            // 
            // pictureButtonNone
            // 
            this.pictureButtonNone.Location = new System.Drawing.Point(604, 6);
            // 
            // pictureButtonMin
            // 
            this.pictureButtonMin.Location = new System.Drawing.Point(604, 6);
            // 
            // pictureButtonMax
            // 
            this.pictureButtonMax.Location = new System.Drawing.Point(604, 6);
            // 
            // pictureButtonClose
            // 
            this.pictureButtonClose.Location = new System.Drawing.Point(634, 6);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.label1.Location = new System.Drawing.Point(24, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.Text = "名称：";
            // 
            // textBoxName
            // 
            this.textBoxName.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.textBoxName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxName.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.textBoxName.Location = new System.Drawing.Point(109, 19);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(204, 26);
            this.textBoxName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.label2.Location = new System.Drawing.Point(24, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.Text = "关键字：";
            // 
            // textBoxKW
            // 
            this.textBoxKW.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.textBoxKW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxKW.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxKW.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.textBoxKW.Location = new System.Drawing.Point(109, 57);
            this.textBoxKW.Name = "textBoxKW";
            this.textBoxKW.Size = new System.Drawing.Size(204, 26);
            this.textBoxKW.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.label3.Location = new System.Drawing.Point(24, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 20);
            this.label3.Text = "类型：";
            // 
            // comboBoxType
            // 
            this.comboBoxType.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.comboBoxType.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxType.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.comboBoxType.Location = new System.Drawing.Point(109, 95);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(204, 26);
            this.comboBoxType.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.label4.Location = new System.Drawing.Point(24, 135);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 20);
            this.label4.Text = "点击响应：";
            // 
            // comboBoxSetting
            // 
            this.comboBoxSetting.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.comboBoxSetting.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxSetting.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.comboBoxSetting.Items.AddRange(new object[] {
            "应用",
            "动作",
            "动画",
            "建筑"});
            this.comboBoxSetting.Location = new System.Drawing.Point(109, 133);
            this.comboBoxSetting.Name = "comboBoxSetting";
            this.comboBoxSetting.Size = new System.Drawing.Size(204, 26);
            this.comboBoxSetting.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.label5.Location = new System.Drawing.Point(24, 173);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 20);
            this.label5.Text = "最大视距：";
            // 
            // numericUpDownMaxView
            // 
            this.numericUpDownMaxView.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.numericUpDownMaxView.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDownMaxView.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.numericUpDownMaxView.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownMaxView.Location = new System.Drawing.Point(109, 171);
            this.numericUpDownMaxView.Name = "numericUpDownMaxView";
            this.numericUpDownMaxView.Size = new System.Drawing.Size(204, 26);
            this.numericUpDownMaxView.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.label6.Location = new System.Drawing.Point(24, 211);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 20);
            this.label6.Text = "最小视距：";
            // 
            // numericUpDownMinView
            // 
            this.numericUpDownMinView.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.numericUpDownMinView.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDownMinView.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.numericUpDownMinView.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownMinView.Location = new System.Drawing.Point(109, 209);
            this.numericUpDownMinView.Name = "numericUpDownMinView";
            this.numericUpDownMinView.Size = new System.Drawing.Size(204, 26);
            this.numericUpDownMinView.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.label7.Location = new System.Drawing.Point(24, 249);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(79, 20);
            this.label7.Text = "模型：";
            // 
            // textBoxModel
            // 
            this.textBoxModel.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.textBoxModel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxModel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxModel.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.textBoxModel.ReadOnly = true;
            this.textBoxModel.Location = new System.Drawing.Point(109, 247);
            this.textBoxModel.Name = "textBoxModel";
            this.textBoxModel.Size = new System.Drawing.Size(204, 26);
            this.textBoxModel.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.label8.Location = new System.Drawing.Point(24, 287);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 20);
            this.label8.Text = "视点：";
            // 
            // textBoxViewPoint
            // 
            this.textBoxViewPoint.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.textBoxViewPoint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxViewPoint.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxViewPoint.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.textBoxViewPoint.Location = new System.Drawing.Point(109, 285);
            this.textBoxViewPoint.Name = "textBoxViewPoint";
            this.textBoxViewPoint.Size = new System.Drawing.Size(150, 26);
            this.textBoxViewPoint.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.label9.Location = new System.Drawing.Point(340, 21);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(79, 20);
            this.label9.Text = "文字颜色：";
            // 
            // labelColor
            // 
            this.labelColor.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.labelColor.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelColor.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.labelColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelColor.Click += new System.EventHandler(this.labelColor_Click);
            this.labelColor.Location = new System.Drawing.Point(425, 19);
            this.labelColor.Name = "labelColor";
            this.labelColor.Size = new System.Drawing.Size(204, 26);
            this.labelColor.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.label10.Location = new System.Drawing.Point(340, 59);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(79, 20);
            this.label10.Text = "文字大小：";
            // 
            // numericUpDownTextSize
            // 
            this.numericUpDownTextSize.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.numericUpDownTextSize.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDownTextSize.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.numericUpDownTextSize.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDownTextSize.Location = new System.Drawing.Point(425, 57);
            this.numericUpDownTextSize.Name = "numericUpDownTextSize";
            this.numericUpDownTextSize.Size = new System.Drawing.Size(204, 26);
            this.numericUpDownTextSize.TabIndex = 9;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.label11.Location = new System.Drawing.Point(340, 97);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(79, 20);
            this.label11.Text = "字体：";
            // 
            // textBoxFont
            // 
            this.textBoxFont.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.textBoxFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxFont.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxFont.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.textBoxFont.Location = new System.Drawing.Point(425, 95);
            this.textBoxFont.Name = "textBoxFont";
            this.textBoxFont.Size = new System.Drawing.Size(204, 26);
            this.textBoxFont.TabIndex = 10;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.label12.Location = new System.Drawing.Point(340, 135);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(79, 20);
            this.label12.Text = "标签偏移：";
            // 
            // textBoxLabelOffset
            // 
            this.textBoxLabelOffset.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.textBoxLabelOffset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxLabelOffset.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxLabelOffset.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.textBoxLabelOffset.Location = new System.Drawing.Point(425, 133);
            this.textBoxLabelOffset.Name = "textBoxLabelOffset";
            this.textBoxLabelOffset.Size = new System.Drawing.Size(204, 26);
            this.textBoxLabelOffset.TabIndex = 11;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.label13.Location = new System.Drawing.Point(340, 173);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(79, 20);
            this.label13.Text = "报警联动：";
            // 
            // textBoxAlarm
            // 
            this.textBoxAlarm.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.textBoxAlarm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAlarm.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxAlarm.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.textBoxAlarm.Location = new System.Drawing.Point(425, 171);
            this.textBoxAlarm.Name = "textBoxAlarm";
            this.textBoxAlarm.Size = new System.Drawing.Size(204, 26);
            this.textBoxAlarm.TabIndex = 12;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.label14.Location = new System.Drawing.Point(340, 211);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(79, 20);
            this.label14.Text = "解除联动：";
            // 
            // textBoxAccessAlarm
            // 
            this.textBoxAccessAlarm.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.textBoxAccessAlarm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAccessAlarm.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxAccessAlarm.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.textBoxAccessAlarm.Location = new System.Drawing.Point(425, 209);
            this.textBoxAccessAlarm.Name = "textBoxAccessAlarm";
            this.textBoxAccessAlarm.Size = new System.Drawing.Size(204, 26);
            this.textBoxAccessAlarm.TabIndex = 13;
            // 
            // labelGetViewPoint
            // 
            this.labelGetViewPoint.AutoSize = true;
            this.labelGetViewPoint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelGetViewPoint.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelGetViewPoint.ForeColor = System.Drawing.Color.FromArgb(63, 133, 228);
            this.labelGetViewPoint.Location = new System.Drawing.Point(265, 287);
            this.labelGetViewPoint.Name = "labelGetViewPoint";
            this.labelGetViewPoint.Size = new System.Drawing.Size(37, 20);
            this.labelGetViewPoint.Text = "获取";
            this.labelGetViewPoint.Click += new System.EventHandler(this.labelGetViewPoint_Click);
            // 
            // checkBoxDefaultShow
            // 
            this.checkBoxDefaultShow.AutoSize = true;
            this.checkBoxDefaultShow.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxDefaultShow.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.checkBoxDefaultShow.Location = new System.Drawing.Point(340, 249);
            this.checkBoxDefaultShow.Name = "checkBoxDefaultShow";
            this.checkBoxDefaultShow.Size = new System.Drawing.Size(84, 24);
            this.checkBoxDefaultShow.TabIndex = 14;
            this.checkBoxDefaultShow.Text = "默认显示";
            // 
            // checkBoxLabelShow
            // 
            this.checkBoxLabelShow.AutoSize = true;
            this.checkBoxLabelShow.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxLabelShow.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.checkBoxLabelShow.Location = new System.Drawing.Point(440, 249);
            this.checkBoxLabelShow.Name = "checkBoxLabelShow";
            this.checkBoxLabelShow.Size = new System.Drawing.Size(84, 24);
            this.checkBoxLabelShow.TabIndex = 15;
            this.checkBoxLabelShow.Text = "文字标签";
            // 
            // checkBoxImageLabelShow
            // 
            this.checkBoxImageLabelShow.AutoSize = true;
            this.checkBoxImageLabelShow.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxImageLabelShow.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.checkBoxImageLabelShow.Location = new System.Drawing.Point(540, 249);
            this.checkBoxImageLabelShow.Name = "checkBoxImageLabelShow";
            this.checkBoxImageLabelShow.Size = new System.Drawing.Size(84, 24);
            this.checkBoxImageLabelShow.TabIndex = 16;
            this.checkBoxImageLabelShow.Text = "图片标签";
            // 
            // labelOK
            // 
            this.labelOK.AutoSize = true;
            this.labelOK.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelOK.ForeColor = System.Drawing.Color.FromArgb(63, 133, 228);
            this.labelOK.Location = new System.Drawing.Point(304, 325);
            this.labelOK.Name = "labelOK";
            this.labelOK.Size = new System.Drawing.Size(52, 21);
            this.labelOK.TabIndex = 17;
            this.labelOK.Text = "确  定";
            this.labelOK.Click += new System.EventHandler(this.labelOK_Click);
            // 
            // FormInfoPointConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(666, 396);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInfoPointConfig";
            this.TitleBarBackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Load += new System.EventHandler(this.FormInfoPointConfig_Load);
            this.panelMid.ResumeLayout(false);
            this.panelMid.PerformLayout();
            this.panelCaption.ResumeLayout(false);
            this.panelCaption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonNone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTextSize)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxKW;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxSetting;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDownMaxView;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numericUpDownMinView;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxModel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxViewPoint;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labelColor;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numericUpDownTextSize;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBoxFont;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBoxLabelOffset;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBoxAlarm;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBoxAccessAlarm;
        private System.Windows.Forms.Label labelGetViewPoint;
        private System.Windows.Forms.CheckBox checkBoxDefaultShow;
        private System.Windows.Forms.CheckBox checkBoxLabelShow;
        private System.Windows.Forms.CheckBox checkBoxImageLabelShow;
        private System.Windows.Forms.Label labelOK;
    }
}

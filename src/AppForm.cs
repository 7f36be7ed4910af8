/*
 * Base for borderless windows: it builds a caption panel holding a title label and four 24x20
 * picture-box buttons whose glyphs are drawn in code, plus a middle panel, and paints a one-pixel
 * border. Pressing and dragging the caption panel or the label moves the form by the mouse's
 * screen delta. The buttons minimise, toggle maximise and close the form. OnLoad chooses which one
 * of the none, minimise and maximise buttons is visible from MinimizeBox and MaximizeBox. The
 * constructor sets no positions or sizes for the panels or buttons, so each derived form lays them
 * out.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DORTATEC
{
    /// <summary>
    /// 无边框窗体基类：标题栏（标题、最小化、最大化、关闭）、中间面板和一像素边框
    /// </summary>
    public class AppForm : Form
    {
        #region 变量
        /// <summary>
        /// Protected so derived forms can position the panels and buttons and add controls to
        /// panelMid.
        /// </summary>
        protected Panel panelCaption;
        protected Label labelCaption;
        protected Panel panelMid;
        /// <summary>
        /// A blank button with no click handler, shown in place of minimise and maximise when
        /// neither is allowed.
        /// </summary>
        protected PictureBox pictureButtonNone;
        protected PictureBox pictureButtonMin;
        protected PictureBox pictureButtonMax;
        protected PictureBox pictureButtonClose;

        /// <summary>
        /// 边框颜色
        /// </summary>
        private Color m_colorBorder = Color.Gray;

        /// <summary>
        /// 拖动标题栏时鼠标按下的位置
        /// </summary>
        private Point m_pointMouseDown = Point.Empty;
        #endregion

        #region 构造函数
        public AppForm()
        {
            this.panelCaption = new Panel();
            this.labelCaption = new Label();
            this.panelMid = new Panel();
            this.pictureButtonNone = new PictureBox();
            this.pictureButtonMin = new PictureBox();
            this.pictureButtonMax = new PictureBox();
            this.pictureButtonClose = new PictureBox();

            this.labelCaption.AutoSize = true;
            this.labelCaption.ForeColor = Color.FromArgb(249, 249, 249);
            this.labelCaption.Location = new Point(8, 6);
            this.labelCaption.MouseDown += new MouseEventHandler(Caption_MouseDown);
            this.labelCaption.MouseMove += new MouseEventHandler(Caption_MouseMove);

            // All four buttons share size, hand cursor and the one paint handler, which picks the
            // glyph by sender.
            foreach (PictureBox pictureButton in new PictureBox[] { pictureButtonNone, pictureButtonMin, pictureButtonMax, pictureButtonClose })
            {
                pictureButton.Size = new Size(24, 20);
                pictureButton.Cursor = Cursors.Hand;
                pictureButton.Paint += new PaintEventHandler(pictureButton_Paint);
                this.panelCaption.Controls.Add(pictureButton);
            }
            // The blank button gets no click handler, so it keeps the default cursor.
            this.pictureButtonNone.Cursor = Cursors.Default;
            this.pictureButtonMin.Click += new EventHandler(pictureButtonMin_Click);
            this.pictureButtonMax.Click += new EventHandler(pictureButtonMax_Click);
            this.pictureButtonClose.Click += new EventHandler(pictureButtonClose_Click);

            this.panelCaption.Controls.Add(this.labelCaption);
            this.panelCaption.MouseDown += new MouseEventHandler(Caption_MouseDown);
            this.panelCaption.MouseMove += new MouseEventHandler(Caption_MouseMove);

            this.FormBorderStyle = FormBorderStyle.None;
            this.Controls.Add(this.panelMid);
            this.Controls.Add(this.panelCaption);
        }
        #endregion

        #region 属性
        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color BorderColor
        {
            get { return m_colorBorder; }
            // Invalidate makes OnPaint redraw the border in the new colour.
            set { m_colorBorder = value; Invalidate(); }
        }

        /// <summary>
        /// 标题栏背景色
        /// </summary>
        public Color TitleBarBackColor
        {
            get { return panelCaption.BackColor; }
            set { panelCaption.BackColor = value; }
        }

        /// <summary>
        /// 标题字体
        /// </summary>
        public Font TitleFont
        {
            get { return labelCaption.Font; }
            set { labelCaption.Font = value; }
        }
        #endregion

        #region 事件
        /// <summary>
        /// 按最小化、最大化的许可显示按钮，不许可时显示空白按钮
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Exactly one of the three buttons ends up visible: maximise when MaximizeBox is true,
            // even if MinimizeBox is also true; minimise only when MaximizeBox is false and
            // MinimizeBox true; the blank one when both are false. So derived forms can place all
            // three at the same spot.
            pictureButtonMax.Visible = MaximizeBox;
            pictureButtonMin.Visible = MinimizeBox && !MaximizeBox;
            pictureButtonNone.Visible = !MinimizeBox && !MaximizeBox;
            base.OnLoad(e);
        }

        /// <summary>
        /// 一像素边框
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen penBorder = new Pen(m_colorBorder))
            {
                // Drawing with a one-pixel pen covers width + 1 pixels, hence the - 1; a 666x396
                // client area gets its border on x 0..665 and y 0..395.
                e.Graphics.DrawRectangle(penBorder, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }

        private void Caption_MouseDown(object sender, MouseEventArgs e)
        {
            // Screen coordinates are stored, so moving the form does not shift the reference point
            // as client coordinates would.
            m_pointMouseDown = Control.MousePosition;
        }

        /// <summary>
        /// 拖动标题栏移动窗体
        /// </summary>
        private void Caption_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a left-button drag moves the form, and never while it is maximised.
            if (e.Button != MouseButtons.Left || WindowState == FormWindowState.Maximized)
            {
                return;
            }
            Point pointNow = Control.MousePosition;
            // Moves by the change since the last event: a press at (500,300) and a move to
            // (510,295) shift the form by +10, -5. Storing the new point below keeps each step
            // incremental.
            Location = new Point(Location.X + pointNow.X - m_pointMouseDown.X, Location.Y + pointNow.Y - m_pointMouseDown.Y);
            m_pointMouseDown = pointNow;
        }

        /// <summary>
        /// 按钮图标
        /// </summary>
        private void pictureButton_Paint(object sender, PaintEventArgs e)
        {
            // Glyphs use the caption text colour at two pixels wide inside the 24x20 box; the
            // blank button matches no branch and stays empty.
            using (Pen penGlyph = new Pen(labelCaption.ForeColor, 2))
            {
                if (sender == pictureButtonClose)
                {
                    e.Graphics.DrawLine(penGlyph, 7, 5, 17, 15);
                    e.Graphics.DrawLine(penGlyph, 17, 5, 7, 15);
                }
                else if (sender == pictureButtonMin)
                {
                    e.Graphics.DrawLine(penGlyph, 7, 14, 17, 14);
                }
                else if (sender == pictureButtonMax)
                {
                    e.Graphics.DrawRectangle(penGlyph, 7, 5, 10, 10);
                }
            }
        }

        private void pictureButtonMin_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void pictureButtonMax_Click(object sender, EventArgs e)
        {
            // Toggles between maximised and normal; a minimised form is maximised.
            WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
        }

        private void pictureButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}

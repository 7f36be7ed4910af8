/*
 * Shows a small fixed tool window that lists one info point's applications as clickable labels.
 * Clicking a label closes the window and asks the info point to run that application. The
 * constructor builds one Top-docked label per AppInfo and keeps the AppInfo in the label's Tag.
 * OnLayout shares the client height equally among the labels, and the click handler hands the Tag
 * back to InfoPoint.RunApp. StartPosition is Manual, so the caller sets the location. The two
 * subclasses add nothing and build the same form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DORTATEC.Integration
{
    /// <summary>
    /// 信息点应用选择窗体：每个应用一个选项，选中后运行该应用并关闭
    /// </summary>
    public class FormTwoItem : Form
    {
        #region 变量
        /// <summary>
        /// 信息点
        /// </summary>
        protected InfoPoint m_objInfoPoint = null;
        #endregion

        #region 构造函数
        public FormTwoItem(InfoPoint objInfoPoint)
        {
            m_objInfoPoint = objInfoPoint;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.BackColor = Color.FromArgb(66, 66, 66);
            this.Text = objInfoPoint.m_strModelName;
            // Walks the apps from last to first. Each new label goes to the end of Controls and is
            // docked Top before the ones added earlier, so the first app ends up at the top.
            for (int i = objInfoPoint.m_listAppInfo.Count - 1; i >= 0; i--)
            {
                Label labelApp = new Label();
                labelApp.Text = objInfoPoint.m_listAppInfo[i].m_strAppName;
                // The Tag carries the AppInfo itself, so the click handler can recover the chosen
                // app without a lookup.
                labelApp.Tag = objInfoPoint.m_listAppInfo[i];
                labelApp.Dock = DockStyle.Top;
                labelApp.TextAlign = ContentAlignment.MiddleCenter;
                labelApp.Font = new Font("微软雅黑", 10.5F);
                labelApp.ForeColor = Color.FromArgb(249, 249, 249);
                labelApp.Cursor = Cursors.Hand;
                labelApp.Click += new EventHandler(labelApp_Click);
                this.Controls.Add(labelApp);
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// 选项平分窗体高度
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            foreach (Control ctrl in this.Controls)
            {
                // Uses integer division: a 100 px client area with 3 labels gives 33 px each and
                // leaves 1 px unused. With no labels the loop body never runs, so nothing is
                // divided by zero.
                ctrl.Height = this.ClientSize.Height / this.Controls.Count;
            }
            base.OnLayout(levent);
        }

        /// <summary>
        /// 运行选中的应用
        /// </summary>
        private void labelApp_Click(object sender, EventArgs e)
        {
            try
            {
                // The window closes before RunApp is called. Any exception from either call is
                // logged, not shown.
                Close();
                m_objInfoPoint.RunApp((sender as Label).Tag as AppInfo);
            }
            catch (System.Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }
        #endregion
    }

    /// <summary>
    /// 三个应用的选择窗体
    /// </summary>
    public class FormThreedItem : FormTwoItem
    {
        public FormThreedItem(InfoPoint objInfoPoint) : base(objInfoPoint)
        {
        }
    }

    /// <summary>
    /// 四个应用的选择窗体
    /// </summary>
    public class FormFourItem : FormTwoItem
    {
        public FormFourItem(InfoPoint objInfoPoint) : base(objInfoPoint)
        {
        }
    }
}

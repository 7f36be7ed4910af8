/*
 * A titled icon list: a Top-docked title label sits above a ListView that fills the rest. Clicking
 * the title flips Spread, which docks the whole control Top, where it stacks with sibling lists at
 * its own height, or Fill, where it takes the remaining space. It then raises
 * EventTableListTitleClick so a container can rearrange the other lists. Double-clicking an item
 * raises EventItemDoubleClick with this list's Value and the Tag that was passed to AddItem.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DAControl
{
    /// <summary>
    /// 列表项双击
    /// </summary>
    /// <param name="strType">列表值</param>
    /// <param name="tag">列表项数据</param>
    public delegate void ItemDoubleClick(string strType, object tag);

    /// <summary>
    /// 列表标题单击
    /// </summary>
    /// <param name="controlTabList">被单击的列表</param>
    public delegate void TabListTitleClick(UserControlTabList controlTabList);

    /// <summary>
    /// 带标题的图标列表：标题单击时展开（单独占满）或收起（与其它列表上下排列）
    /// </summary>
    public class UserControlTabList : UserControl
    {
        #region 变量
        private Label labelTitle;
        private ListView listViewItems;

        /// <summary>
        /// 列表值
        /// </summary>
        public string Value = "";

        /// <summary>
        /// 是否与其它列表上下排列
        /// </summary>
        private bool m_bSpread = true;

        /// <summary>
        /// 列表项双击
        /// </summary>
        public event ItemDoubleClick EventItemDoubleClick;

        /// <summary>
        /// 标题单击
        /// </summary>
        public event TabListTitleClick EventTableListTitleClick;
        #endregion

        #region 构造函数
        public UserControlTabList()
        {
            this.labelTitle = new Label();
            this.listViewItems = new ListView();

            // The title keeps a fixed 28 px height at the top in both Spread states.
            this.labelTitle.Dock = DockStyle.Top;
            this.labelTitle.Height = 28;
            this.labelTitle.BackColor = Color.FromArgb(66, 66, 66);
            this.labelTitle.ForeColor = Color.FromArgb(249, 249, 249);
            this.labelTitle.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold);
            this.labelTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.labelTitle.Cursor = Cursors.Hand;
            this.labelTitle.Click += new EventHandler(labelTitle_Click);

            this.listViewItems.Dock = DockStyle.Fill;
            this.listViewItems.BackColor = Color.FromArgb(51, 51, 51);
            this.listViewItems.ForeColor = Color.FromArgb(249, 249, 249);
            this.listViewItems.BorderStyle = BorderStyle.None;
            // With MultiSelect off, at most one item is selected, which the double-click handler
            // relies on.
            this.listViewItems.MultiSelect = false;
            this.listViewItems.DoubleClick += new EventHandler(listViewItems_DoubleClick);

            // The Fill-docked list is added before the Top-docked title. The title therefore takes
            // the top edge first and the list fills only the space below it; reversing the two Add
            // calls would put the list behind the title.
            this.Controls.Add(this.listViewItems);
            this.Controls.Add(this.labelTitle);
            // This 160 px height applies while Spread docks the control Top; Fill docking
            // overrides it.
            this.Height = 160;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 标题
        /// </summary>
        public string StrTest
        {
            get { return labelTitle.Text; }
            set { labelTitle.Text = value; }
        }

        /// <summary>
        /// 图标库
        /// </summary>
        public ImageList ImgList
        {
            // Each ImageKey passed to AddItem is looked up in this LargeImageList, so a key
            // missing from it shows the item without an icon.
            get { return listViewItems.LargeImageList; }
            set { listViewItems.LargeImageList = value; }
        }

        /// <summary>
        /// 是否与其它列表上下排列；否时单独占满
        /// </summary>
        public bool Spread
        {
            get { return m_bSpread; }
            set
            {
                // The field starts true, but Dock is set only when this setter runs. The
                // constructor never calls it, so Dock keeps its default until Spread is first
                // assigned.
                m_bSpread = value;
                this.Dock = m_bSpread ? DockStyle.Top : DockStyle.Fill;
            }
        }
        #endregion

        #region 函数
        /// <summary>
        /// 添加列表项
        /// </summary>
        /// <param name="strText">文字</param>
        /// <param name="strImageKey">图标</param>
        /// <param name="tag">数据</param>
        public void AddItem(string strText, string strImageKey, object tag)
        {
            ListViewItem item = new ListViewItem(strText);
            item.ImageKey = strImageKey;
            item.Tag = tag;
            listViewItems.Items.Add(item);
        }
        #endregion

        #region 事件
        private void labelTitle_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggles before raising the event, so handlers already see the new Spread value
                // and dock state.
                Spread = !Spread;
                if (EventTableListTitleClick != null)
                {
                    EventTableListTitleClick(this);
                }
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        private void listViewItems_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // A double-click on empty space, with no selected item, raises nothing.
                if (listViewItems.SelectedItems.Count == 0)
                {
                    return;
                }
                if (EventItemDoubleClick != null)
                {
                    // Sends this list's Value, not the item text, with the Tag of the single
                    // selected item.
                    EventItemDoubleClick(Value, listViewItems.SelectedItems[0].Tag);
                }
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }
        #endregion
    }
}

/*
 * Moves a list of InfoPoints by an X/Y/Z offset, with a live preview. Any change in the three
 * controls calls MoveLoaded with all three current offsets on every point. OK adds the offsets to
 * the stored coordinates, copies the current view point into the saved view point, calls
 * RePosition and closes. Closing, including after OK, calls MoveLoaded(0,0,0) on every point.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DORTATEC.Integration
{
    /// <summary>
    /// 调整勾选信息点的位置：偏移量改变时模型即时移动，确定后保存
    /// </summary>
    public partial class FormRePosition : DORTATEC.AppForm
    {
        /// <summary>
        /// 要调整的信息点
        /// </summary>
        private List<InfoPoint> m_listInfoPoint = null;

        public FormRePosition(List<InfoPoint> listInfoPoint)
        {
            InitializeComponent();
            m_listInfoPoint = listInfoPoint;
        }

        /// <summary>
        /// 按偏移量移动模型（偏移为0即回到原位）
        /// </summary>
        private void numericUpDownOffset_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (InfoPoint objIP in m_listInfoPoint)
                {
                    // The offset is applied from the loaded position, not added to it, so setting
                    // all three controls back to 0 previews the original place.
                    objIP.MoveLoaded((int)numericUpDownX.Value, (int)numericUpDownY.Value, (int)numericUpDownZ.Value);
                }
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /// <summary>
        /// 确定：坐标加上偏移量，移动后的视点作为视点，保存
        /// </summary>
        private void labelOK_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (InfoPoint objIP in m_listInfoPoint)
                {
                    // Casting the decimal control values to int drops any fractional part before
                    // it is added.
                    objIP.m_dX += (int)numericUpDownX.Value;
                    objIP.m_dY += (int)numericUpDownY.Value;
                    objIP.m_dZ += (int)numericUpDownZ.Value;
                    objIP.m_strViewPoint = objIP.m_strCurrViewPoint;
                    objIP.RePosition();
                }
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /// <summary>
        /// 关闭时模型回到保存的位置
        /// </summary>
        private void FormRePosition_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                foreach (InfoPoint objIP in m_listInfoPoint)
                {
                    // This also runs when OK calls Close, after the coordinates have been updated.
                    // Closing any other way leaves the stored coordinates unchanged.
                    objIP.MoveLoaded(0, 0, 0);
                }
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }
    }
}

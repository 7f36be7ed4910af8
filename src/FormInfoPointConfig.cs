/*
 * Edits one InfoPoint in a dialog and saves it to the database. On load, the form fills the type
 * list from the database and copies the point's fields into the controls. On OK it checks the name
 * and writes the control values back into the same InfoPoint object. It then turns the object into
 * 25 strings and inserts or updates a row, depending on whether a row with its Guid already
 * exists. On success it raises the static EventInfoPointConfigOK and closes with DialogResult.OK.
 * Exceptions in load and OK are logged through ErrorsAccess.Write and not shown to the user.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DORTATEC.PublicDelegate;

namespace DORTATEC.Integration
{
    /// <summary>
    /// 信息点配置：新建的信息点确定后添加到数据库，已保存的信息点确定后修改
    /// </summary>
    public partial class FormInfoPointConfig : DORTATEC.AppForm
    {
        /// <summary>
        /// 配置完成（"添加"为新建，"修改"为编辑）
        /// </summary>
        public static event DelegateInfoPointConfigOK EventInfoPointConfigOK;

        /// <summary>
        /// 配置的信息点
        /// </summary>
        private InfoPoint m_objInfoPoint = null;

        /// <summary>
        /// The caller's object is kept by reference, so the writes on OK change it directly, even
        /// when the database save later fails.
        /// </summary>
        public FormInfoPointConfig(InfoPoint objInfoPoint)
        {
            InitializeComponent();
            m_objInfoPoint = objInfoPoint;
        }

        /// <summary>
        /// 数值限定在控件范围内
        /// </summary>
        private static decimal ToRange(NumericUpDown numericUpDown, double dValue)
        {
            // Setting NumericUpDown.Value outside Minimum..Maximum throws, so stored values are
            // clamped first. For example, with Maximum 1000, a value of 2500 becomes 1000. A NaN
            // or out-of-range double throws OverflowException at the decimal cast, and the load
            // handler catches it.
            return Math.Min(numericUpDown.Maximum, Math.Max(numericUpDown.Minimum, (decimal)dValue));
        }

        private void InitUI()
        {
            // Only the first table is read. A null result or one with no tables leaves the type
            // list empty.
            DataSet dsType = ThreeDDataAccess.GetAllInfoPointType();
            if (dsType != null && dsType.Tables.Count != 0)
            {
                foreach (DataRow rowType in dsType.Tables[0].Rows)
                {
                    comboBoxType.Items.Add(rowType["InfoPointTypeName"].ToString());
                }
            }
            textBoxName.Text = m_objInfoPoint.m_strModelName;
            textBoxKW.Text = m_objInfoPoint.m_strKw;
            comboBoxType.Text = m_objInfoPoint.m_strModelType;
            // 应用（空）、动作、动画、建筑
            comboBoxSetting.Text = m_objInfoPoint.m_strType == "" ? "应用" : m_objInfoPoint.m_strType;
            // Maximum and minimum view distances are clamped separately, and nothing here makes
            // the minimum less than or equal to the maximum.
            numericUpDownMaxView.Value = ToRange(numericUpDownMaxView, m_objInfoPoint.m_dViewDistance);
            numericUpDownMinView.Value = ToRange(numericUpDownMinView, m_objInfoPoint.m_dMinViewDistance);
            textBoxModel.Text = m_objInfoPoint.m_strPicName;
            textBoxViewPoint.Text = m_objInfoPoint.m_strViewPoint;
            labelColor.BackColor = m_objInfoPoint.m_colorText;
            numericUpDownTextSize.Value = ToRange(numericUpDownTextSize, m_objInfoPoint.m_iTextSize);
            textBoxFont.Text = m_objInfoPoint.m_strFontName;
            textBoxLabelOffset.Text = m_objInfoPoint.m_strLabelOffset;
            textBoxAlarm.Text = m_objInfoPoint.m_strAlarmLinkMotion;
            textBoxAccessAlarm.Text = m_objInfoPoint.m_strAccessAlarmLinkMotion;
            checkBoxDefaultShow.Checked = m_objInfoPoint.m_bDefaultShow;
            checkBoxLabelShow.Checked = m_objInfoPoint.m_bLabelShow;
            checkBoxImageLabelShow.Checked = m_objInfoPoint.m_bImageLabelShow;
        }

        private void FormInfoPointConfig_Load(object sender, EventArgs e)
        {
            try
            {
                // If InitUI throws partway through, the controls after the failing line keep their
                // designer defaults.
                InitUI();
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /// <summary>
        /// 取当前视点
        /// </summary>
        private void labelGetViewPoint_Click(object sender, EventArgs e)
        {
            // This only fills the text box. The view point is stored on the object only when OK
            // succeeds.
            textBoxViewPoint.Text = InfoPoint.GetCurrent3DViewPoint();
        }

        /// <summary>
        /// 选择文字颜色
        /// </summary>
        private void labelColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog dlgColor = new ColorDialog())
            {
                // The dialog opens on the current colour, and Cancel leaves the label unchanged.
                dlgColor.Color = labelColor.BackColor;
                if (dlgColor.ShowDialog() == DialogResult.OK)
                {
                    labelColor.BackColor = dlgColor.Color;
                }
            }
        }

        /// <summary>
        /// 确定：名称不能为空；值写回信息点后添加或修改数据库，成功后通知并关闭
        /// </summary>
        private void labelOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Trim is used only for this check. A name of only spaces is rejected, but a valid
                // name is stored untrimmed.
                if (textBoxName.Text.Trim() == "")
                {
                    System.Windows.Forms.MessageBox.Show("名称不能为空！");
                    return;
                }
                m_objInfoPoint.m_strModelName = textBoxName.Text;
                m_objInfoPoint.m_strKw = textBoxKW.Text;
                m_objInfoPoint.m_strModelType = comboBoxType.Text;
                // This reverses the load mapping: "应用" is stored as an empty string and every
                // other choice is stored as shown.
                m_objInfoPoint.m_strType = comboBoxSetting.Text == "应用" ? "" : comboBoxSetting.Text;
                m_objInfoPoint.m_dViewDistance = (double)numericUpDownMaxView.Value;
                m_objInfoPoint.m_dMinViewDistance = (double)numericUpDownMinView.Value;
                m_objInfoPoint.m_strViewPoint = textBoxViewPoint.Text;
                // Both the saved view point and the current view point take the text box value.
                m_objInfoPoint.m_strCurrViewPoint = textBoxViewPoint.Text;
                m_objInfoPoint.m_colorText = labelColor.BackColor;
                m_objInfoPoint.m_iTextSize = (int)numericUpDownTextSize.Value;
                m_objInfoPoint.m_strFontName = textBoxFont.Text;
                m_objInfoPoint.m_strLabelOffset = textBoxLabelOffset.Text;
                m_objInfoPoint.m_strAlarmLinkMotion = textBoxAlarm.Text;
                m_objInfoPoint.m_strAccessAlarmLinkMotion = textBoxAccessAlarm.Text;
                m_objInfoPoint.m_bDefaultShow = checkBoxDefaultShow.Checked;
                m_objInfoPoint.m_bLabelShow = checkBoxLabelShow.Checked;
                m_objInfoPoint.m_bImageLabelShow = checkBoxImageLabelShow.Checked;

                InfoPoint objIP = m_objInfoPoint;
                float[] fMatrix33 = objIP.m_fMatrix33;
                // Order matters here, because the entries are passed by position to Insert/Update.
                // The 3x3 matrix becomes three comma-joined rows, for example {1,0,0,0,1,0,0,0,1}
                // gives "1,0,0", "0,1,0" and "0,0,1". It needs at least nine elements, or the
                // IndexOutOfRangeException is logged. The colour goes through
                // ColorTranslator.ToWin32 (R | G<<8 | B<<16), so pure red becomes "255". Booleans
                // are stored as "1" or "0".
                string[] arrValue = new string[] { objIP.m_strModelGuid, objIP.m_strModelName,
                    objIP.m_dX.ToString(), objIP.m_dY.ToString(), objIP.m_dZ.ToString(),
                    objIP.m_dViewDistance.ToString(), objIP.m_dMinViewDistance.ToString(),
                    string.Format("{0},{1},{2}", fMatrix33[0], fMatrix33[1], fMatrix33[2]),
                    string.Format("{0},{1},{2}", fMatrix33[3], fMatrix33[4], fMatrix33[5]),
                    string.Format("{0},{1},{2}", fMatrix33[6], fMatrix33[7], fMatrix33[8]),
                    objIP.m_strPicName, objIP.m_strModelType, objIP.m_strViewPoint, objIP.m_strType, objIP.m_strKw,
                    objIP.m_strGroupGuid,
                    ColorTranslator.ToWin32(objIP.m_colorText).ToString(), objIP.m_iTextSize.ToString(), objIP.m_strFontName,
                    objIP.m_bDefaultShow ? "1" : "0", objIP.m_bLabelShow ? "1" : "0", objIP.m_bImageLabelShow ? "1" : "0",
                    objIP.m_strAlarmLinkMotion, objIP.m_strAccessAlarmLinkMotion, objIP.m_strLabelOffset };

                // 数据库中没有的为新建
                DataSet dsIP = ThreeDDataAccess.Get3DInfoPointByGuid(objIP.m_strModelGuid);
                // Whether this is a new point is decided only by looking up its Guid: a null
                // result, no tables or no rows means insert.
                bool bAdd = dsIP == null || dsIP.Tables.Count == 0 || dsIP.Tables[0].Rows.Count == 0;
                string strResult = bAdd
                    ? ThreeDDataAccess.Insert3DInfoPoint(
                        arrValue[0], arrValue[1], arrValue[2], arrValue[3], arrValue[4], arrValue[5], arrValue[6], arrValue[7], arrValue[8], arrValue[9], arrValue[10], arrValue[11], arrValue[12], arrValue[13], arrValue[14], arrValue[15], arrValue[16], arrValue[17], arrValue[18], arrValue[19], arrValue[20], arrValue[21], arrValue[22], arrValue[23], arrValue[24])
                    : ThreeDDataAccess.Update3DInfoPoint(
                        arrValue[0], arrValue[1], arrValue[2], arrValue[3], arrValue[4], arrValue[5], arrValue[6], arrValue[7], arrValue[8], arrValue[9], arrValue[10], arrValue[11], arrValue[12], arrValue[13], arrValue[14], arrValue[15], arrValue[16], arrValue[17], arrValue[18], arrValue[19], arrValue[20], arrValue[21], arrValue[22], arrValue[23], arrValue[24]);
                // Any result other than "1" counts as failure. The form stays open and the object
                // keeps the values already written back.
                if (strResult != "1")
                {
                    System.Windows.Forms.MessageBox.Show(bAdd ? "添加失败！" : "修改失败！");
                    return;
                }
                // The event is static, so handlers registered from anywhere receive every
                // instance's save. The null check covers the case with no subscribers.
                if (EventInfoPointConfigOK != null)
                {
                    EventInfoPointConfigOK(bAdd ? "添加" : "修改", objIP);
                }
                // Setting DialogResult before Close lets a caller that used ShowDialog see OK.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (System.Exception ex)
            {
                // After an exception the form stays open and the user sees no message.
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }
    }
}

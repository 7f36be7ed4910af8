/*
 * Dialog for adding or editing an info point group. On load it fills the read-only parent name,
 * and it fills the name and display order either from the group row (Edit) or from the parent's
 * current child count (Add). OK checks the name, copies the name and order into public fields and
 * sets DialogResult to OK, after which callers read those fields.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DORTATEC.Integration
{
    public partial class FormInfoPointGroupConfig : DORTATEC.AppForm
    {
        public enum ConfigType
        {
            Add = 0,
            Edit,
        }

        string m_strParentName = "";
        string m_strParentGuid = "";

        /// <summary>
        /// Read only in Edit mode; in Add mode InitUI never touches it, so it may be null.
        /// </summary>
        private DataRow                             m_drGroup = null;
        private ConfigType                          m_configType = ConfigType.Add;
        public string m_strGroupName = "";
        /// <summary>
        /// The display order as decimal text taken from the numeric box, for example "3".
        /// </summary>
        public string m_strIndex = "";

        public FormInfoPointGroupConfig(ConfigType eType,string strParentGuid, string strParentName, DataRow rowGroup)
        {
            InitializeComponent();
            m_configType = eType;
            m_drGroup = rowGroup;
            m_strParentName = strParentName;
            m_strParentGuid=strParentGuid;
        }
       
        private void InitUI()
        {
            if (m_configType == ConfigType.Edit)
            {
                textBoxGroupName.Text = m_drGroup["GroupName"].ToString();
                textBoxParent.Text = m_strParentName;
                // Setting Value throws if the parsed number lies outside the control's designer
                // range of 0 to 400.
                numericUpDownTextSize.Value = int.Parse(m_drGroup["ShowIndex"].ToString());
            }
            else if (m_configType == ConfigType.Add)
            {
                textBoxParent.Text = m_strParentName;
                // A new group defaults to the parent's child count, so a parent with 3 children
                // proposes 3.
                int nCount = ThreeDDataAccess.GetChildGroupCount(m_strParentGuid);
                numericUpDownTextSize.Value = nCount;
            }
        }

        private void FormInfoPointGroupConfig_Load(object sender, EventArgs e)
        {
            InitUI();
        }
        private void labelOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Only whitespace counts as empty, but the untrimmed text is stored, so " a "
                // keeps its spaces.
                if (textBoxGroupName.Text.Trim() == "")
                {
                    System.Windows.Forms.MessageBox.Show("分组名称不能为空！");
                    return;
                }
                m_strGroupName = textBoxGroupName.Text;
                m_strIndex = numericUpDownTextSize.Value.ToString();
                // Setting DialogResult ends a modal dialog, and callers check for OK before
                // reading the fields.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }
    }
}

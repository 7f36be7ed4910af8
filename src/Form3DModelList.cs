/*
 * Shows one shared, semi-transparent window that lists 3D model icons grouped by info point type
 * and raises a static event when the user double-clicks an icon. On load, every icon file is read
 * once into the image list, keyed by type and file name. The combo box is then bound to the point
 * types, and each change of the selected type rebuilds the list view from that type's rows,
 * reusing the same keys to pick icons. A double-click sends the row's model image and type,
 * together with the group guid most recently passed to CreateModelList, to the event's
 * subscribers.
 */
using System;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace DORTATEC.Integration
{
    public partial class Form3DModelList : DORTATEC.AppForm
    {
        /// <summary>
        /// The constructor is private, so the only way to get the form is through CreateModelList.
        /// </summary>
        private Form3DModelList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Created on the first request and then kept, because a user close only hides the form.
        /// </summary>
        private static Form3DModelList g_st3DModelList = null;

        /// <summary>
        /// Overwritten by each CreateModelList call, so double-clicks report the group of whichever
        /// caller came last.
        /// </summary>
        string m_strGroupGuid="";

        /// <summary>
        /// Returns the one shared form and creates it on the first call. A call with "A" and then
        /// one with "B" both return the same window, and its later double-clicks report "B".
        /// </summary>
        public static Form3DModelList CreateModelList(string strGroupGuid)
        {
            if (g_st3DModelList == null)
            {
                g_st3DModelList = new Form3DModelList();
            }
            g_st3DModelList.m_strGroupGuid = strGroupGuid;
            return g_st3DModelList;
        }

        /// <summary>
        /// Static, so handlers stay attached across every showing of the shared form. It is raised
        /// with the model image, the point type and the group guid, in that order.
        /// </summary>
        public static event DelegateCreateModel EventCreateModel;

        private void InitCommboxInfoPointType()
        {
            try
            {
                comboBoxInfoPointType.Items.Clear();
                // With no table or no rows, the combo box stays empty, no type is ever selected
                // and the list view is never filled.
                DataSet dsData = ThreeDDataAccess.GetAllInfoPointType();
                if (dsData == null || dsData.Tables.Count == 0 || dsData.Tables[0].Rows.Count == 0)
                {
                    return;
                }
                comboBoxInfoPointType.DataSource = dsData.Tables[0];
                comboBoxInfoPointType.DisplayMember = "InfoPointTypeName";
                // The display and value members both use the type name column, and
                // InitImageListByType reads that same column back from the selected row.
                comboBoxInfoPointType.ValueMember = "InfoPointTypeName";
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        private void InitImageListByType()
        {
            try
            {
                // Cleared first, so an empty or failed lookup leaves an empty list instead of the
                // previous type's items.
                listViewImageList.Items.Clear();
                if (comboBoxInfoPointType.SelectedIndex == -1)
                {
                    return;
                }
                // With a DataTable as the source, each item is a DataRowView; anything else ends
                // the refresh here.
                DataRowView selectedItem = comboBoxInfoPointType.SelectedItem as System.Data.DataRowView;
                if (selectedItem == null)
                {
                    return;
                }
                DataSet dsResult = ThreeDDataAccess.GetImageListByType(selectedItem["InfoPointTypeName"].ToString());
                if (dsResult == null || dsResult.Tables.Count == 0 || dsResult.Tables[0].Rows.Count == 0)
                {
                    return;
                }
                foreach (DataRow drData in dsResult.Tables[0].Rows)
                {
                    ListViewItem itemDst = new ListViewItem();
                    // The label is the icon file name with ".png" removed, so "pump.png" shows as
                    // "pump".
                    itemDst.Text = drData["ModelIcon"].ToString().Replace(".png","");
                    // The whole row rides on the item so the double-click handler can read
                    // ModelImage and InfoPointType from it.
                    itemDst.Tag = drData;
                    // Uses the same type-backslash-filename key that InitImageList stores. An item
                    // whose icon file was missing finds no image under its key and shows no
                    // picture.
                    itemDst.ImageKey = drData["InfoPointType"].ToString() + "\\" + drData["ModelIcon"].ToString();
                    listViewImageList.Items.Add(itemDst);
                }   
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }

        }

        private void InitImageList()
        {
            try
            {
                // Icons for all types are loaded once here, so switching types later only rebuilds
                // the list items.
                DataSet dsResult = ThreeDDataAccess.GetAllImageList();                
                if (dsResult == null || dsResult.Tables.Count == 0 || dsResult.Tables[0].Rows.Count == 0)
                {
                    return;
                }
                string strIconPath = "";
                
                foreach (DataRow drData in dsResult.Tables[0].Rows)
                {
                    // Icons sit in one folder per point type under the resource root; the
                    // ImageList key is the type and the file name, so same-named icons of
                    // different types keep their own pictures. The list holds a copy, so the file
                    // is released at once.
                    strIconPath = InfoPoint.g_stStr3DResource + "\\Other\\png\\modelico\\" + drData["InfoPointType"].ToString() + "\\" + drData["ModelIcon"].ToString();
                    if (System.IO.File.Exists(strIconPath))
                    {
                        using (Image img = Image.FromFile(strIconPath))
                        {
                            imageListIco.Images.Add(drData["InfoPointType"].ToString() + "\\" + drData["ModelIcon"].ToString(), new Bitmap(img));
                        }
                    }
                    else
                    {
                        // A missing file is logged and skipped. An exception from any file ends
                        // the whole loop, because the catch sits outside it.
                        DORTATEC.ErrorsAccess.WriteStr(strIconPath + "不存在！");
                    }
                }              
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }               
        }
        private void Form3DModelList_Load(object sender, EventArgs e)
        {
            // Icons are loaded before the types are bound, so the image list is already filled
            // when the first type's items appear.
            InitImageList();
            InitCommboxInfoPointType();
        }

        private void comboBoxInfoPointType_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitImageListByType();
        }

        private void listViewImageList_MouseDown(object sender, MouseEventArgs e)
        {
            // Hit-tests the press position. A press on empty space clears the selection, so a
            // double-click there finds nothing selected.
            ListViewItem listViewItemDst = listViewImageList.GetItemAt(e.X, e.Y);
            if (listViewItemDst == null)
            {
                foreach (ListViewItem currItem in listViewImageList.SelectedItems)
                {
                    currItem.Selected = false;
                }

                return;
            }
            // Any mouse button selects the item under the pointer, right-click included.
            listViewItemDst.Selected = true;
        }

        private void listViewImageList_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (listViewImageList.SelectedItems.Count == 0)
                {
                    return;
                }
                // MultiSelect is off, so index 0 is the only selected item.
                ListViewItem itemDst = listViewImageList.SelectedItems[0];
                DataRow drTag = itemDst.Tag as DataRow;
                if (drTag == null)
                {
                    return;
                }
                // With no subscribers, a double-click has no effect.
                if (EventCreateModel != null)
                {
                    EventCreateModel(drTag["ModelImage"].ToString(), drTag["InfoPointType"].ToString(),m_strGroupGuid);
                }
            }
            catch (System.Exception ex)
            {
                DORTATEC.ErrorsAccess.Write(ex);
            }
        }

        /// <summary>
        /// Closing by the user only hides the form so the shared instance stays usable; an
        /// application exit or shutdown is not cancelled.
        /// </summary>
        private void Form3DModelList_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = e.CloseReason == CloseReason.UserClosing;
            this.Hide();
        }
    }
}

/*
 * Shows a borderless, topmost pop-up menu of five icons for one InfoPoint model: translate, scale,
 * rotate, delete and edit. The constructor stores the InfoPoint, and the Load handler applies the
 * alpha transform and then reads hover and normal icon images from files under
 * InfoPoint.g_stStr3DResource. Mouse enter and leave swap an icon's image and show or hide its
 * tooltip. The translate, scale and rotate clicks switch the shared render control
 * InfoPoint.g_stAxRenderControl3DMap into edit mode, hook an edit-finish handler, close this form
 * and start a geometry edit; when that edit ends, the handler writes the model's matrix and
 * position back and restores navigate mode. Delete and edit close the form first and then act on
 * the InfoPoint, so the menu never stays open after an action is chosen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DORTATEC.Integration
{
    /// <summary>
    /// White is both the form's BackColor and its TransparencyKey, so white pixels show through and
    /// only the alpha-transformed 350x350 panel with its icons is seen.
    /// </summary>
    public class ModuleToolTip : Form
    {
        #region 成员变量
        /// <summary>
        /// The info point every icon acts on, set once by the constructor. Of the handlers, only
        /// the delete handler tests it for null, and it does so after its confirmation dialog.
        /// </summary>
        InfoPoint m_objInfoPoint = null;
        #region 资源片变量
        /// <summary>
        /// 窗体背景图
        /// </summary>
        Image m_imageFormBackGround = null;
        /// <summary>
        /// 移动模型图标HOVER状态
        /// </summary>
        Image m_imagePingYiHover = null;
        /// <summary>
        /// 移动模型图标LEAVE状态
        /// </summary>
        Image m_imagePingYiLeave = null;
        /// <summary>
        /// 缩放模型图标HOVER状态
        /// </summary>
        Image m_imageSuoFangHover = null;
        /// <summary>
        /// 缩放模型图标LEAVE状态
        /// </summary>
        Image m_imageSuoFangLeave = null;
        /// <summary>
        /// 旋转模型图标HOVER状态
        /// </summary>
        Image m_imageXuanZhuanHover = null;
        /// <summary>
        /// 旋转模型图标LEAVE状态
        /// </summary>
        Image m_imageXuanZhuanLeave = null;
        /// <summary>
        /// 删除模型图标HOVER状态
        /// </summary>
        Image m_imageDeleteHover = null;
        /// <summary>
        /// 删除模型图标LEAVE状态
        /// </summary>
        Image m_imageDeleteLeave = null;
        /// <summary>
        /// 编辑模型图信息图标HOVER状态
        /// </summary>
        Image m_imageEditHover = null;
        /// <summary>
        /// 编辑模型信息图标LEAVE状态
        /// </summary>
        Image m_imageEditLeave = null;
        #endregion     
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="objInfoPoint">信息点模型</param>
        public ModuleToolTip(InfoPoint objInfoPoint)
        {
            // Builds the controls and hooks the Load event. The file-based icon images are not
            // read here but in ModuleToolTip_Load, so they stay null until the form loads.
            InitializeComponent();
            m_objInfoPoint = objInfoPoint;
        }
        #endregion

        #region 函数
        #region 成员函数
        /// <summary>
        /// 进行可见性设置
        /// </summary>
        public new virtual bool Visible
        {
            // Reading returns the base form's visibility unchanged.
            get { return base.Visible; }
            // Setting goes through the alpha transformer instead of base.Visible. Because the
            // property is declared with new, this setter only runs when the form is used through a
            // ModuleToolTip reference; through a Form reference the base setter is used.
            set { alphaFormTransformer1.SetAlphaAndParentFormVisible(value); }
        }
        /// <summary>
        /// 重载关闭窗体事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {
            //淡出消失
            alphaFormTransformer1.Fade(AlphaForm.FadeType.FadeOut, true, false, 0);
            // The owner is kept in a local and Owner is cleared before the owner is closed. This
            // detaches the form first, so closing the owner does not reach back into this form as
            // one of its owned forms while it is already closing.
            Form objOwner = Owner;
            if (Owner != null)
            {
                Owner = null;
                //关闭窗体
                objOwner.Close();
            }

            // The Closing event reaches subscribers only after the fade-out has started and the
            // owner has been closed.
            base.OnClosing(e);
        }
        /// <summary>
        /// 重载显示窗体事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            //淡入显示
            alphaFormTransformer1.Fade(AlphaForm.FadeType.FadeIn, false, false, 0);
            // The fade-in starts before the Shown event is raised to subscribers.
            base.OnShown(e);
        }
        /// <summary>
        /// 初始化窗体资源图标
        /// </summary>
        private void InitImageResoures()
        {
            // The images are read in a fixed order in one try block. If any file is missing or
            // unreadable, the rest of the fields stay null, the error is logged, and a later hover
            // or leave then assigns null to that picture box.
            try
            {
                // Each path is the resource root followed by Other\png\ModuleToolTip and a file
                // name. Image.FromFile keeps each file open until the image is disposed, which
                // happens in Dispose.
                m_imageFormBackGround = Image.FromFile(string.Format("{0}\\Other\\png\\ModuleToolTip\\back.png", DORTATEC.Integration.InfoPoint.g_stStr3DResource));
                // Icons come in pairs: the _hover file goes into the Hover field and the _normal
                // file into the Leave field, which the MouseEnter and MouseLeave handlers swap
                // between.
                m_imagePingYiHover = Image.FromFile(string.Format("{0}\\Other\\png\\ModuleToolTip\\平移_hover.png", DORTATEC.Integration.InfoPoint.g_stStr3DResource));
                m_imagePingYiLeave = Image.FromFile(string.Format("{0}\\Other\\png\\ModuleToolTip\\平移_normal.png", DORTATEC.Integration.InfoPoint.g_stStr3DResource));
                m_imageSuoFangHover = Image.FromFile(string.Format("{0}\\Other\\png\\ModuleToolTip\\缩放_hover.png", DORTATEC.Integration.InfoPoint.g_stStr3DResource));
                m_imageSuoFangLeave = Image.FromFile(string.Format("{0}\\Other\\png\\ModuleToolTip\\缩放_normal.png", DORTATEC.Integration.InfoPoint.g_stStr3DResource));
                m_imageXuanZhuanHover = Image.FromFile(string.Format("{0}\\Other\\png\\ModuleToolTip\\旋转_hover.png", DORTATEC.Integration.InfoPoint.g_stStr3DResource));
                m_imageXuanZhuanLeave = Image.FromFile(string.Format("{0}\\Other\\png\\ModuleToolTip\\旋转_normal.png", DORTATEC.Integration.InfoPoint.g_stStr3DResource));
                m_imageDeleteHover = Image.FromFile(string.Format("{0}\\Other\\png\\ModuleToolTip\\删除_hover.png", DORTATEC.Integration.InfoPoint.g_stStr3DResource));
                m_imageDeleteLeave = Image.FromFile(string.Format("{0}\\Other\\png\\ModuleToolTip\\删除_normal.png", DORTATEC.Integration.InfoPoint.g_stStr3DResource));
                m_imageEditHover = Image.FromFile(string.Format("{0}\\Other\\png\\ModuleToolTip\\编辑_hover.png", DORTATEC.Integration.InfoPoint.g_stStr3DResource));
                m_imageEditLeave = Image.FromFile(string.Format("{0}\\Other\\png\\ModuleToolTip\\编辑_normal.png", DORTATEC.Integration.InfoPoint.g_stStr3DResource));
            }
            catch (Exception e)
            {
                // A load failure is only logged, so the form still opens with the images from its
                // designer resources.
                ErrorsAccess.Write(e);
            }
        }
        #endregion
        #region 事件函数
        #region 窗体事件
        /// <summary>
        /// 窗体初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModuleToolTip_Load(object sender, EventArgs e)
        {
            //半透明
            alphaFormTransformer1.TransformForm(0);
            // The alpha transform is applied before the images are read, so a failed image read
            // still leaves a transformed form.
            InitImageResoures();
        }
        #endregion

        #region 编辑响应事件
        /// <summary>
        /// 编辑完成响应函数
        /// </summary>
        private void m_axRenderControl3DMap_RcObjectEditFinish()
        {
            try
            {
                // Runs after this form has closed, once the render control reports that the edit
                // has ended. It reads the model point's current Matrix and Position, which now
                // hold the user's edit, and passes them to UpdataMatrixAndLocation. Until the
                // unsubscription below, the event delegate keeps this closed form reachable.
                m_objInfoPoint.UpdataMatrixAndLocation(m_objInfoPoint.m_rModelPoint.Matrix, m_objInfoPoint.m_rModelPoint.Position);
                m_objInfoPoint.SetVisiable(true);
                //取消编辑响应函数
                InfoPoint.g_stAxRenderControl3DMap.RcObjectEditFinish -= new Gvitech.CityMaker.Controls._IRenderControlEvents_RcObjectEditFinishEventHandler(m_axRenderControl3DMap_RcObjectEditFinish);
                // Undoes what the icon click set up: pick filtering goes back to every object
                // type, interaction goes back to navigation, and all feature highlighting is
                // cleared.
                InfoPoint.g_stAxRenderControl3DMap.MouseSelectObjectMask = Gvitech.CityMaker.RenderControl.gviMouseSelectObjectMask.gviSelectAll;
                InfoPoint.g_stAxRenderControl3DMap.InteractMode = Gvitech.CityMaker.RenderControl.gviInteractMode.gviInteractNavigate;
                InfoPoint.g_stAxRenderControl3DMap.FeatureManager.UnhighlightAll();
            }
            catch (Exception ex)
            {
                // If any step fails, the steps after it are skipped and only the exception is
                // logged, so the render control may be left in edit mode.
                ErrorsAccess.Write(ex);
            }
        }
        #endregion

        #region 图标事件
        /// <summary>
        /// 当鼠标进入缩放模型图标时绘制为HOVER状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxSuoFang_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // The hover image replaces the normal one. The matching MouseLeave handler puts
                // the normal image back, and each icon's handlers follow the same pattern.
                pictureBoxSuoFang.Image = m_imageSuoFangHover;
                // The tooltip is shown next to the icon as soon as the mouse enters, instead of
                // after the ToolTip's usual delay.
                toolTipMessage.Show("缩放", pictureBoxSuoFang);
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }

        /// <summary>
        /// 当鼠标离开缩放模型图标时绘制为LEAVE状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxSuoFang_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                pictureBoxSuoFang.Image = m_imageSuoFangLeave;
                // The tooltip is hidden explicitly, because it was opened with Show and so is not
                // managed by the hover timer.
                toolTipMessage.Hide(pictureBoxSuoFang);
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }

        /// <summary>
        /// 当鼠标进入旋转模型图标时绘制为HOVER状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxXuanZhuan_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                pictureBoxXuanZhuan.Image = m_imageXuanZhuanHover;
                toolTipMessage.Show("旋转", pictureBoxXuanZhuan);
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }

        /// <summary>
        /// 当鼠标离开旋转模型图标时绘制为LEAVE状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxXuanZhuan_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                pictureBoxXuanZhuan.Image = m_imageXuanZhuanLeave;
                toolTipMessage.Hide(pictureBoxXuanZhuan);
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }

        /// <summary>
        /// 当鼠标进入平移模型图标时绘制为HOVER状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxPingYi_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                pictureBoxPingYi.Image = m_imagePingYiHover;
                toolTipMessage.Show("平移", pictureBoxPingYi);
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }

        /// <summary>
        /// 当鼠标离开平移模型图标时绘制为LEAVE状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxPingYi_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                pictureBoxPingYi.Image = m_imagePingYiLeave;
                toolTipMessage.Hide(pictureBoxPingYi);
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }
        
        /// <summary>
        /// 当鼠标进入删除模型图标时绘制为HOVER状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxDelete_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                pictureBoxDelete.Image = m_imageDeleteHover;
                toolTipMessage.Show("删除", pictureBoxDelete);
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }

        /// <summary>
        /// 当鼠标离开删除模型图标时绘制为LEAVE状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxDelete_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                pictureBoxDelete.Image = m_imageDeleteLeave;
                toolTipMessage.Hide(pictureBoxDelete);
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }

        /// <summary>
        /// 当鼠标进入编辑模型图标时绘制为HOVER状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxEdit_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                pictureBoxEdit.Image = m_imageEditHover;
                toolTipMessage.Show("编辑", pictureBoxEdit);
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }

        /// <summary>
        /// 当鼠标离开编辑模型图标时绘制为LEAVE状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxEdit_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                pictureBoxEdit.Image = m_imageEditLeave;
                toolTipMessage.Hide(pictureBoxEdit);
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }

        /// <summary>
        /// 点击窗体上的旋转图标，设置为旋转模型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxXuanZhuan_Click(object sender, EventArgs e)
        {
            // Any edit already running is finished first, so the new rotate edit does not overlap
            // a previous one.
            try
            {
                //停止编辑
                InfoPoint.g_stObjEditor.FinishEdit();

                //设置交互模式
                InfoPoint.g_stAxRenderControl3DMap.InteractMode = Gvitech.CityMaker.RenderControl.gviInteractMode.gviInteractEdit;

                //设置鼠标拾取过滤类型
                InfoPoint.g_stAxRenderControl3DMap.MouseSelectObjectMask = Gvitech.CityMaker.RenderControl.gviMouseSelectObjectMask.gviSelectRenderGeometry;

                //设置鼠标响应状态
                InfoPoint.g_stAxRenderControl3DMap.MouseSelectMode = Gvitech.CityMaker.RenderControl.gviMouseSelectMode.gviMouseSelectClick;

                //取消编辑响应函数
                InfoPoint.g_stAxRenderControl3DMap.RcObjectEditFinish -= new Gvitech.CityMaker.Controls._IRenderControlEvents_RcObjectEditFinishEventHandler(m_axRenderControl3DMap_RcObjectEditFinish);
                // The handler is removed before it is added, so clicking icons more than once
                // still leaves exactly one subscription and the edit-finish work runs once per
                // edit.
                InfoPoint.g_stAxRenderControl3DMap.RcObjectEditFinish += new Gvitech.CityMaker.Controls._IRenderControlEvents_RcObjectEditFinishEventHandler(m_axRenderControl3DMap_RcObjectEditFinish);

                //关闭窗体
                Close();
                //启动模型旋转
                if (false == InfoPoint.g_stObjEditor.StartEditRenderGeometry(m_objInfoPoint.m_rModelPoint, Gvitech.CityMaker.RenderControl.gviGeoEditType.gviGeoEditRotate))
                {
                    // A false return means the edit did not start. The render control's last error
                    // is written to the log, and the control stays in edit mode with the handler
                    // still attached.
                    ErrorsAccess.WriteStr(InfoPoint.g_stAxRenderControl3DMap.GetLastError().ToString());
                }
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }

        /// <summary>
        /// 点击窗体上的平移图标，设置为平移模型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxPingYi_Click(object sender, EventArgs e)
        {
            // Same sequence as the rotate click; only the edit type passed to
            // StartEditRenderGeometry differs, here a translation.
            try
            {
                //停止编辑
                InfoPoint.g_stObjEditor.FinishEdit();

                //设置交互模式
                InfoPoint.g_stAxRenderControl3DMap.InteractMode = Gvitech.CityMaker.RenderControl.gviInteractMode.gviInteractEdit;

                //设置鼠标拾取过滤类型
                InfoPoint.g_stAxRenderControl3DMap.MouseSelectObjectMask = Gvitech.CityMaker.RenderControl.gviMouseSelectObjectMask.gviSelectRenderGeometry;

                //设置鼠标响应状态
                InfoPoint.g_stAxRenderControl3DMap.MouseSelectMode = Gvitech.CityMaker.RenderControl.gviMouseSelectMode.gviMouseSelectClick;

                //取消编辑响应函数
                InfoPoint.g_stAxRenderControl3DMap.RcObjectEditFinish -= new Gvitech.CityMaker.Controls._IRenderControlEvents_RcObjectEditFinishEventHandler(m_axRenderControl3DMap_RcObjectEditFinish);
                // The remove-then-add pair keeps a single edit-finish subscription, shared with
                // the rotate and scale icons.
                InfoPoint.g_stAxRenderControl3DMap.RcObjectEditFinish += new Gvitech.CityMaker.Controls._IRenderControlEvents_RcObjectEditFinishEventHandler(m_axRenderControl3DMap_RcObjectEditFinish);

                //关闭窗体
                Close();
                //启动模型平移
                if (false == InfoPoint.g_stObjEditor.StartEditRenderGeometry(m_objInfoPoint.m_rModelPoint, Gvitech.CityMaker.RenderControl.gviGeoEditType.gviGeoEditTranslate))
                {
                    // The form is already closed at this point, so a failed start is only visible
                    // in the log.
                    ErrorsAccess.WriteStr(InfoPoint.g_stAxRenderControl3DMap.GetLastError().ToString());
                }
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }

        }
        
        /// <summary>
        ///  点击窗体上的缩放图标，设置为缩放模型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxSuoFang_Click(object sender, EventArgs e)
        {
            // Same sequence as the rotate and translate clicks, but it starts a scale edit.
            try
            {
                //停止编辑
                InfoPoint.g_stObjEditor.FinishEdit();

                //设置交互模式
                InfoPoint.g_stAxRenderControl3DMap.InteractMode = Gvitech.CityMaker.RenderControl.gviInteractMode.gviInteractEdit;

                //设置鼠标拾取过滤类型
                InfoPoint.g_stAxRenderControl3DMap.MouseSelectObjectMask = Gvitech.CityMaker.RenderControl.gviMouseSelectObjectMask.gviSelectRenderGeometry;

                //设置鼠标响应状态
                InfoPoint.g_stAxRenderControl3DMap.MouseSelectMode = Gvitech.CityMaker.RenderControl.gviMouseSelectMode.gviMouseSelectClick;

                //取消编辑响应函数
                InfoPoint.g_stAxRenderControl3DMap.RcObjectEditFinish -= new Gvitech.CityMaker.Controls._IRenderControlEvents_RcObjectEditFinishEventHandler(m_axRenderControl3DMap_RcObjectEditFinish);
                // The remove-then-add pair keeps a single subscription no matter which of the
                // three edit icons was clicked last.
                InfoPoint.g_stAxRenderControl3DMap.RcObjectEditFinish += new Gvitech.CityMaker.Controls._IRenderControlEvents_RcObjectEditFinishEventHandler(m_axRenderControl3DMap_RcObjectEditFinish);

                //关闭窗体
                Close();
                //启动模型缩放
                if (false == InfoPoint.g_stObjEditor.StartEditRenderGeometry(m_objInfoPoint.m_rModelPoint, Gvitech.CityMaker.RenderControl.gviGeoEditType.gviGeoEditScale))
                {
                    // A false return from StartEditRenderGeometry is logged with the render
                    // control's last error.
                    ErrorsAccess.WriteStr(InfoPoint.g_stAxRenderControl3DMap.GetLastError().ToString());
                }
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }
        
        /// <summary>
        /// 点击窗体上的删除图标，删除信息点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxDelete_Click(object sender, EventArgs e)
        {
            // The menu is closed before the modal confirmation box appears, so the box is not
            // shown beneath a topmost pop-up.
            try
            {
                //关闭窗体
                Close();
                // Button1 (Yes) is the default button; any answer other than Yes leaves everything
                // unchanged.
                if (DialogResult.Yes !=
                    MessageBox.Show("你确定要删除选中的三维模型吗？", "提示",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1))
                {
                    return;
                }

                // The null check comes after the dialog, so a null info point still shows the
                // question and then does nothing.
                if (null == m_objInfoPoint)
                {
                    return;
                }
                //删除信息点数据
                if ("1" != ThreeDDataAccess.DeleteTDInfoPointByGuid(m_objInfoPoint.m_strModelGuid))
                {
                    // Only the string "1" from the data layer counts as success. Any other result
                    // stops here, leaving the hash table, tree nodes and model untouched.
                    return;
                }
                // The in-memory table is keyed by the same model GUID that was used to delete the
                // stored record.
                InfoPoint.g_stHash3DInfo.Remove(m_objInfoPoint.m_strModelGuid);
                //删除树节点
                TreeNode objNode = FormInfoPointNavigate.GetNodeInfoPointByGuid(m_objInfoPoint.m_strModelGuid);
                // Each tree lookup may return null when no node holds that GUID, and that tree is
                // then skipped.
                if (null != objNode)
                {
                    objNode.Remove();
                }
                // The same GUID is looked up in a second tree, the one held by InfoPointConfig.
                objNode = InfoPointConfig.GetNodeInfoPointByGuid(m_objInfoPoint.m_strModelGuid);
                if (null != objNode)
                {
                    objNode.Remove();
                }
                // The model is hidden, not removed from the scene, after its data and tree nodes
                // are gone.
                m_objInfoPoint.SetVisiable(false);
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }

        /// <summary>
        /// 点击窗体上的编辑图标，显示该模型的三维数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxEdit_Click(object sender, EventArgs e)
        {
            // After closing the menu, the configuration form is created for the same info point.
            // It is shown modeless, topmost and centred, so this handler returns at once.
            try
            {
                //关闭窗体
                Close();
                FormInfoPointConfig frmConfig = new FormInfoPointConfig(m_objInfoPoint);
                frmConfig.TopMost = true;
                frmConfig.StartPosition = FormStartPosition.CenterScreen;
                frmConfig.Show();
            }
            catch (Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes toolTipMessage, because the ToolTip was created
            // inside that container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Calling base.Dispose first disposes the child picture boxes, so no control still
            // draws with these images when they are disposed below.
            base.Dispose(disposing);
            // The icon images read from files in InitImageResoures are released with the form.
            foreach (Image image in new Image[] { m_imageFormBackGround, m_imagePingYiHover, m_imagePingYiLeave, m_imageSuoFangHover, m_imageSuoFangLeave,
                m_imageXuanZhuanHover, m_imageXuanZhuanLeave, m_imageDeleteHover, m_imageDeleteLeave, m_imageEditHover, m_imageEditLeave })
            {
                // Images are disposed only on the disposing path. Each one is null-checked,
                // because loading may have stopped partway or never run.
                if (disposing && image != null)
                {
                    image.Dispose();
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleToolTip));
            this.alphaFormTransformer1 = new AlphaForm.AlphaFormTransformer();
            this.pictureBoxPingYi = new System.Windows.Forms.PictureBox();
            this.pictureBoxEdit = new System.Windows.Forms.PictureBox();
            this.pictureBoxDelete = new System.Windows.Forms.PictureBox();
            this.pictureBoxXuanZhuan = new System.Windows.Forms.PictureBox();
            this.pictureBoxSuoFang = new System.Windows.Forms.PictureBox();
            this.alphaFormMarker5 = new AlphaForm.AlphaFormMarker();
            this.alphaFormMarker4 = new AlphaForm.AlphaFormMarker();
            this.alphaFormMarker3 = new AlphaForm.AlphaFormMarker();
            this.alphaFormMarker2 = new AlphaForm.AlphaFormMarker();
            this.alphaFormMarker1 = new AlphaForm.AlphaFormMarker();
            this.toolTipMessage = new System.Windows.Forms.ToolTip(this.components);
            this.alphaFormTransformer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPingYi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxXuanZhuan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSuoFang)).BeginInit();
            this.SuspendLayout();
            // 
            // alphaFormTransformer1
            // 
            this.alphaFormTransformer1.BackColor = System.Drawing.Color.SkyBlue;
            this.alphaFormTransformer1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("alphaFormTransformer1.BackgroundImage")));
            this.alphaFormTransformer1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.alphaFormTransformer1.Controls.Add(this.pictureBoxPingYi);
            this.alphaFormTransformer1.Controls.Add(this.pictureBoxEdit);
            this.alphaFormTransformer1.Controls.Add(this.pictureBoxDelete);
            this.alphaFormTransformer1.Controls.Add(this.pictureBoxXuanZhuan);
            this.alphaFormTransformer1.Controls.Add(this.pictureBoxSuoFang);
            this.alphaFormTransformer1.Controls.Add(this.alphaFormMarker5);
            this.alphaFormTransformer1.Controls.Add(this.alphaFormMarker4);
            this.alphaFormTransformer1.Controls.Add(this.alphaFormMarker3);
            this.alphaFormTransformer1.Controls.Add(this.alphaFormMarker2);
            this.alphaFormTransformer1.Controls.Add(this.alphaFormMarker1);
            this.alphaFormTransformer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alphaFormTransformer1.DragSleep = ((uint)(30u));
            this.alphaFormTransformer1.Location = new System.Drawing.Point(0, 0);
            this.alphaFormTransformer1.Name = "alphaFormTransformer1";
            this.alphaFormTransformer1.Size = new System.Drawing.Size(350, 350);
            this.alphaFormTransformer1.TabIndex = 0;
            // 
            // pictureBoxPingYi
            // 
            this.pictureBoxPingYi.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxPingYi.Image")));
            this.pictureBoxPingYi.Location = new System.Drawing.Point(18, 115);
            this.pictureBoxPingYi.Name = "pictureBoxPingYi";
            this.pictureBoxPingYi.Size = new System.Drawing.Size(60, 60);
            this.pictureBoxPingYi.TabIndex = 10;
            this.pictureBoxPingYi.TabStop = false;
            this.pictureBoxPingYi.MouseLeave += new System.EventHandler(this.pictureBoxPingYi_MouseLeave);
            this.pictureBoxPingYi.Click += new System.EventHandler(this.pictureBoxPingYi_Click);
            this.pictureBoxPingYi.MouseEnter += new System.EventHandler(this.pictureBoxPingYi_MouseEnter);
            // 
            // pictureBoxEdit
            // 
            this.pictureBoxEdit.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxEdit.Image")));
            this.pictureBoxEdit.Location = new System.Drawing.Point(223, 251);
            this.pictureBoxEdit.Name = "pictureBoxEdit";
            this.pictureBoxEdit.Size = new System.Drawing.Size(60, 60);
            this.pictureBoxEdit.TabIndex = 9;
            this.pictureBoxEdit.TabStop = false;
            this.pictureBoxEdit.MouseLeave += new System.EventHandler(this.pictureBoxEdit_MouseLeave);
            this.pictureBoxEdit.Click += new System.EventHandler(this.pictureBoxEdit_Click);
            this.pictureBoxEdit.MouseEnter += new System.EventHandler(this.pictureBoxEdit_MouseEnter);
            // 
            // pictureBoxDelete
            // 
            this.pictureBoxDelete.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDelete.Image")));
            this.pictureBoxDelete.Location = new System.Drawing.Point(68, 251);
            this.pictureBoxDelete.Name = "pictureBoxDelete";
            this.pictureBoxDelete.Size = new System.Drawing.Size(60, 60);
            this.pictureBoxDelete.TabIndex = 8;
            this.pictureBoxDelete.TabStop = false;
            this.pictureBoxDelete.MouseLeave += new System.EventHandler(this.pictureBoxDelete_MouseLeave);
            this.pictureBoxDelete.Click += new System.EventHandler(this.pictureBoxDelete_Click);
            this.pictureBoxDelete.MouseEnter += new System.EventHandler(this.pictureBoxDelete_MouseEnter);
            // 
            // pictureBoxXuanZhuan
            // 
            this.pictureBoxXuanZhuan.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxXuanZhuan.Image")));
            this.pictureBoxXuanZhuan.Location = new System.Drawing.Point(274, 115);
            this.pictureBoxXuanZhuan.Name = "pictureBoxXuanZhuan";
            this.pictureBoxXuanZhuan.Size = new System.Drawing.Size(60, 60);
            this.pictureBoxXuanZhuan.TabIndex = 7;
            this.pictureBoxXuanZhuan.TabStop = false;
            this.pictureBoxXuanZhuan.MouseLeave += new System.EventHandler(this.pictureBoxXuanZhuan_MouseLeave);
            this.pictureBoxXuanZhuan.Click += new System.EventHandler(this.pictureBoxXuanZhuan_Click);
            this.pictureBoxXuanZhuan.MouseEnter += new System.EventHandler(this.pictureBoxXuanZhuan_MouseEnter);
            // 
            // pictureBoxSuoFang
            // 
            this.pictureBoxSuoFang.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxSuoFang.Image")));
            this.pictureBoxSuoFang.Location = new System.Drawing.Point(148, 17);
            this.pictureBoxSuoFang.Name = "pictureBoxSuoFang";
            this.pictureBoxSuoFang.Size = new System.Drawing.Size(60, 60);
            this.pictureBoxSuoFang.TabIndex = 5;
            this.pictureBoxSuoFang.TabStop = false;
            this.pictureBoxSuoFang.MouseLeave += new System.EventHandler(this.pictureBoxSuoFang_MouseLeave);
            this.pictureBoxSuoFang.Click += new System.EventHandler(this.pictureBoxSuoFang_Click);
            this.pictureBoxSuoFang.MouseEnter += new System.EventHandler(this.pictureBoxSuoFang_MouseEnter);
            // 
            // alphaFormMarker5
            // 
            this.alphaFormMarker5.FillBorder = ((uint)(0u));
            this.alphaFormMarker5.Location = new System.Drawing.Point(245, 277);
            this.alphaFormMarker5.Name = "alphaFormMarker5";
            this.alphaFormMarker5.Size = new System.Drawing.Size(17, 17);
            this.alphaFormMarker5.TabIndex = 4;
            // 
            // alphaFormMarker4
            // 
            this.alphaFormMarker4.FillBorder = ((uint)(0u));
            this.alphaFormMarker4.Location = new System.Drawing.Point(82, 277);
            this.alphaFormMarker4.Name = "alphaFormMarker4";
            this.alphaFormMarker4.Size = new System.Drawing.Size(17, 17);
            this.alphaFormMarker4.TabIndex = 3;
            // 
            // alphaFormMarker3
            // 
            this.alphaFormMarker3.FillBorder = ((uint)(0u));
            this.alphaFormMarker3.Location = new System.Drawing.Point(302, 133);
            this.alphaFormMarker3.Name = "alphaFormMarker3";
            this.alphaFormMarker3.Size = new System.Drawing.Size(17, 17);
            this.alphaFormMarker3.TabIndex = 2;
            // 
            // alphaFormMarker2
            // 
            this.alphaFormMarker2.FillBorder = ((uint)(0u));
            this.alphaFormMarker2.Location = new System.Drawing.Point(37, 133);
            this.alphaFormMarker2.Name = "alphaFormMarker2";
            this.alphaFormMarker2.Size = new System.Drawing.Size(17, 17);
            this.alphaFormMarker2.TabIndex = 1;
            // 
            // alphaFormMarker1
            // 
            this.alphaFormMarker1.FillBorder = ((uint)(0u));
            this.alphaFormMarker1.Location = new System.Drawing.Point(165, 36);
            this.alphaFormMarker1.Name = "alphaFormMarker1";
            this.alphaFormMarker1.Size = new System.Drawing.Size(17, 17);
            this.alphaFormMarker1.TabIndex = 0;
            // 
            // ModuleToolTip
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(350, 350);
            this.Controls.Add(this.alphaFormTransformer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModuleToolTip";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ModuleToolTip";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.White;
            this.Load += new System.EventHandler(this.ModuleToolTip_Load);
            this.alphaFormTransformer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPingYi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxXuanZhuan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSuoFang)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Fills the whole 350x350 client area and hosts all picture boxes and markers. The Visible
        /// setter, the fades and the Load-time TransformForm(0) call all go through it.
        /// </summary>
        private AlphaForm.AlphaFormTransformer alphaFormTransformer1;
        /// <summary>
        /// The five 17x17 markers each sit inside one icon's 60x60 box. For example,
        /// alphaFormMarker1 at (165,36) spans 165 to 182 and 36 to 53, which lies within
        /// pictureBoxSuoFang's 148 to 208 and 17 to 77.
        /// </summary>
        private AlphaForm.AlphaFormMarker alphaFormMarker5;
        private AlphaForm.AlphaFormMarker alphaFormMarker4;
        private AlphaForm.AlphaFormMarker alphaFormMarker3;
        private AlphaForm.AlphaFormMarker alphaFormMarker2;
        private AlphaForm.AlphaFormMarker alphaFormMarker1;
        /// <summary>
        /// The icon layout is scale at the top centre (148,17), translate on the left (18,115),
        /// rotate on the right (274,115), delete at the bottom left (68,251) and edit at the bottom
        /// right (223,251).
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxSuoFang;
        private System.Windows.Forms.PictureBox pictureBoxDelete;
        private System.Windows.Forms.PictureBox pictureBoxXuanZhuan;
        private System.Windows.Forms.PictureBox pictureBoxEdit;
        private System.Windows.Forms.PictureBox pictureBoxPingYi;
        /// <summary>
        /// One ToolTip shared by all five icons. Each enter handler shows it for its own icon, and
        /// each leave handler hides it for that icon.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTipMessage;

        #endregion
    }
}

/*
 * Blinks an info point's 3D model by switching its viewport visibility mask on a WinForms timer,
 * then restores the mask it had before. InitData must run before Start, because it records the
 * current mask and creates the timer that Start and Stop use. Each tick counts one toggle: odd
 * ticks hide the model and even ticks restore the saved mask. When the count reaches twice
 * m_iFlashTimes, Stop disposes the timer, restores the mask and removes the model Guid from the
 * shared static table g_hashPlanShan.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DORTATEC.Integration;
using Gvitech.CityMaker.RenderControl;

namespace DORTATEC.ThreeD
{
    /// <summary>
    /// 信息点模型闪烁
    /// </summary>
    public class PlayShanInfoPoint
    {
        #region 变量
        /// <summary>
        /// 正在闪烁的信息点（Key为模型Guid）
        /// </summary>
        public static Hashtable g_hashPlanShan = new Hashtable();

        /// <summary>
        /// 闪烁次数
        /// </summary>
        public int m_iFlashTimes = 3;

        /// <summary>
        /// 闪烁的信息点
        /// </summary>
        private InfoPoint m_objInfoPoint = null;

        /// <summary>
        /// 闪烁定时器
        /// </summary>
        private Timer m_timerFlash = null;

        /// <summary>
        /// 已切换的次数（一隐一显为一次闪烁）
        /// </summary>
        private int m_iTicks = 0;

        /// <summary>
        /// 闪烁前的可见状态
        /// </summary>
        private gviViewportMask m_maskBefore = gviViewportMask.gviView0;
        #endregion

        #region 构造函数
        public PlayShanInfoPoint(InfoPoint objInfoPoint)
        {
            m_objInfoPoint = objInfoPoint;
        }
        #endregion

        #region 函数
        /// <summary>
        /// 初始化
        /// </summary>
        public void InitData()
        {
            try
            {
                m_iTicks = 0;
                // Stop restores the mask captured here, so it must be read before any toggling
                // begins.
                m_maskBefore = m_objInfoPoint.m_rModelPoint.VisibleMask;
                m_timerFlash = new Timer();
                // Each toggle takes 250 ms. With the default 3 flashes the run ends on the sixth
                // tick, about 1.5 s after Start.
                m_timerFlash.Interval = 250;
                m_timerFlash.Tick += new EventHandler(timerFlash_Tick);
            }
            catch (System.Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }

        /// <summary>
        /// 开始闪烁
        /// </summary>
        public void Start()
        {
            try
            {
                m_timerFlash.Start();
            }
            catch (System.Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }

        /// <summary>
        /// 停止闪烁，模型恢复闪烁前的显示
        /// </summary>
        public void Stop()
        {
            try
            {
                m_timerFlash.Stop();
                m_timerFlash.Dispose();
                m_objInfoPoint.m_rModelPoint.VisibleMask = m_maskBefore;
            }
            catch (System.Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
            finally
            {
                // Sits in finally so the Guid leaves the shared table even when stopping the timer
                // or restoring the mask throws.
                g_hashPlanShan.Remove(m_objInfoPoint.m_strModelGuid);
            }
        }

        /// <summary>
        /// 隐显切换
        /// </summary>
        private void timerFlash_Tick(object sender, EventArgs e)
        {
            try
            {
                m_iTicks++;
                // Traced with m_iFlashTimes = 3: ticks 1, 3 and 5 hide the model, and ticks 2 and
                // 4 show it. Tick 6 reaches 6 and calls Stop, which shows the model again through
                // the saved mask.
                if (m_iTicks >= m_iFlashTimes * 2)
                {
                    Stop();
                    return;
                }
                m_objInfoPoint.m_rModelPoint.VisibleMask = m_iTicks % 2 == 1 ? gviViewportMask.gviViewNone : m_maskBefore;
            }
            catch (System.Exception ex)
            {
                ErrorsAccess.Write(ex);
            }
        }
        #endregion
    }
}

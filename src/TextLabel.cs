/*
 * Creates text labels and image labels in the 3D scene through the ObjectManager of the render
 * control held in InfoPoint.g_stAxRenderControl3DMap, setting appearance, position and visibility
 * range from the arguments. Both creators pass Guid.Empty to the object manager and build the
 * position with CreatePosition. If anything throws, they log the exception and return null, so
 * callers must check the result for null.
 */
using System;
using System.Drawing;
using DORTATEC.Integration;
using Gvitech.CityMaker.Math;
using Gvitech.CityMaker.RenderControl;

namespace DORTATEC.ThreeD
{
    /// <summary>
    /// 三维地图上的文字标签和图片标签
    /// </summary>
    public static class TextLabel
    {
        #region 文字标签
        /// <summary>
        /// 创建文字标签
        /// </summary>
        /// <param name="strText">文字</param>
        /// <param name="colorText">颜色</param>
        /// <param name="strFontName">字体</param>
        /// <param name="iSize">字号</param>
        /// <param name="dX">X坐标</param>
        /// <param name="dY">Y坐标</param>
        /// <param name="dZ">Z坐标</param>
        /// <returns>文字标签</returns>
        public static ILabel CreateLabel(string strText, Color colorText, string strFontName, int iSize, double dX, double dY, double dZ)
        {
            try
            {
                // InfoPoint.g_stAxRenderControl3DMap must already be assigned. If it is null, the
                // resulting exception is caught and the method returns null.
                ILabel label = InfoPoint.g_stAxRenderControl3DMap.ObjectManager.CreateLabel(Guid.Empty);
                label.Text = strText;
                label.TextColor = colorText;
                label.FontName = strFontName;
                label.FontSize = iSize;
                label.Position = CreatePosition(dX, dY, dZ);
                return label;
            }
            catch (System.Exception ex)
            {
                ErrorsAccess.Write(ex);
                return null;
            }
        }
        #endregion

        #region 图片标签
        /// <summary>
        /// 创建图片标签，图片在 3D资源\Other\ImageLabel\ 下
        /// </summary>
        /// <param name="dX">X坐标</param>
        /// <param name="dY">Y坐标</param>
        /// <param name="dZ">Z坐标</param>
        /// <param name="dMaxVisibleDistance">最大可视距离</param>
        /// <param name="dMinVisibleDistance">最小可视距离</param>
        /// <param name="strImageName">图片名称</param>
        /// <returns>图片标签</returns>
        public static ITerrainImageLabel CreateImageLabel(double dX, double dY, double dZ, double dMaxVisibleDistance, double dMinVisibleDistance, string strImageName)
        {
            try
            {
                ITerrainImageLabel imageLabel = InfoPoint.g_stAxRenderControl3DMap.ObjectManager.CreateImageLabel(Guid.Empty);
                // The file name is the resource root, then Other\ImageLabel\, then the image name:
                // root R with image a.png gives R\Other\ImageLabel\a.png.
                imageLabel.ImageFileName = string.Format("{0}\\Other\\ImageLabel\\{1}", InfoPoint.g_stStr3DResource, strImageName);
                imageLabel.Position = CreatePosition(dX, dY, dZ);
                // Sets the visibility range as given; no check here that the maximum exceeds the
                // minimum.
                imageLabel.MaxVisibleDistance = dMaxVisibleDistance;
                imageLabel.MinVisibleDistance = dMinVisibleDistance;
                return imageLabel;
            }
            catch (System.Exception ex)
            {
                ErrorsAccess.Write(ex);
                return null;
            }
        }
        #endregion

        private static IVector3 CreatePosition(double dX, double dY, double dZ)
        {
            // Wraps the three coordinates in the IVector3 that both Position properties take. This
            // helper has no try/catch, so a failure surfaces in the calling creator's catch.
            IVector3 position = new Vector3();
            position.Set(dX, dY, dZ);
            return position;
        }
    }
}

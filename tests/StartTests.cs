/*
 * One test stores a camera point and a door point, loads everything with LoadAllInfoPoint, then
 * clicks the map at each point's X and Y. A temporary RcMouseClickSelect handler captures the
 * pick. The pick is mapped back to an InfoPoint by object type and must be the same instance, and
 * the test also checks both labels and the image file.
 */
using System;
using DORTATEC.Integration;
using Gvitech.CityMaker.Controls;
using Gvitech.CityMaker.FdeGeometry;
using Gvitech.CityMaker.RenderControl;
using Xunit;

namespace DORTATEC.Tests
{
    public class StartTests
    {
        /// <summary>Start: every stored point is loaded and its model stands on the map at its place, with both labels.</summary>
        [Fact]
        public void LoadAllInfoPointPutsStoredModelsOnTheMap()
        {
            Host.UseNewDataBase();
            // The two points sit at (10,20) and (-30,5), far enough apart that each click hits
            // only its own model.
            string strCamera = Host.StorePoint("摄像机1", "监控", "camera.osg", 10, 20);
            string strDoor = Host.StorePoint("门1", "门禁", "door.x", -30, 5);
            Host.Run(() => InfoPoint.LoadAllInfoPoint());

            foreach (string strGuid in new[] { strCamera, strDoor })
            {
                InfoPoint objIP = (InfoPoint)InfoPoint.g_stHash3DInfo[strGuid];
                IPickResult pick = null;
                // The handler keeps only the pick result, so a miss leaves it null and fails the
                // next assertion.
                _IRenderControlEvents_RcMouseClickSelectEventHandler handler = (result, point, mask, mode) => pick = result;
                Host.Run(() =>
                {
                    // The handler is attached only around the click and removed at once, so
                    // iterations never share it.
                    Host.Map.RcMouseClickSelect += handler;
                    Host.Map.ClickAt(objIP.m_dX, objIP.m_dY);
                    Host.Map.RcMouseClickSelect -= handler;
                });
                Assert.NotNull(pick);
                // A skinned mesh is resolved by its plane guid and any other pick by its rendered
                // model guid.
                InfoPoint objPicked = pick.Type == gviObjectType.gviObjectSkinnedMesh
                    ? InfoPoint.GetInfoPointBySkinMeshPlaneGuid(pick.ObjectGuid)
                    : InfoPoint.GetInfoPointByRmodelGuid(pick.ObjectGuid);
                Assert.Same(objIP, objPicked);
                Assert.Equal(objIP.m_strModelName, objIP.m_textLabel.Text);
                Assert.Equal(gviViewportMask.gviView0, objIP.m_imageLabel.VisibleMask);
            }
            // The image name comes from the model file's base name: camera.osg gives camera.png
            // and door.x gives door.png, both under ImageLabel.
            Assert.EndsWith(@"ImageLabel\camera.png", ((InfoPoint)InfoPoint.g_stHash3DInfo[strCamera]).m_imageLabel.ImageFileName);
            Assert.EndsWith(@"ImageLabel\door.png", ((InfoPoint)InfoPoint.g_stHash3DInfo[strDoor]).m_imageLabel.ImageFileName);
        }
    }
}

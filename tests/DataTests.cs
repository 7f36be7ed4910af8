/*
 * Checks ThreeDDataAccess and ClientDataAccess against a fresh database file for each test: the
 * catalogue a new file starts with, reading a stored row back into an InfoPoint, point and group
 * writes, and the results when the file cannot be opened. Writes report "1" when they change a row
 * and "-1" when they reach none or fail. Reads return DataSets, which the Rows helper flattens to
 * the rows of the first table.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using DORTATEC.Integration;
using Xunit;

namespace DORTATEC.Tests
{
    public class DataTests
    {
        private static DataRow[] Rows(DataSet ds)
        {
            return ds.Tables[0].Rows.Cast<DataRow>().ToArray();
        }

        [Fact]
        public void NewDataBaseHoldsTheCatalogue()
        {
            Host.UseNewDataBase();
            // A new file lists exactly two point types, in the order "监控" then "门禁".
            Assert.Equal(new[] { "监控", "门禁" }, Rows(ThreeDDataAccess.GetAllInfoPointType()).Select(r => r["InfoPointTypeName"].ToString()));
            Assert.Equal(3, Rows(ThreeDDataAccess.GetAllInfoPointTypeDetail()).Length);
            Assert.Equal(2, Rows(ThreeDDataAccess.GetAllImageList()).Length);
            DataRow rowDoor = Rows(ThreeDDataAccess.GetImageListByType("门禁")).Single();
            Assert.Equal("door.png", rowDoor["ModelIcon"].ToString());
            Assert.Equal("door.x", rowDoor["ModelImage"].ToString());
            // The whole-map view point "0,0,300,0,0,0" is what ClickTests expects a flight to
            // reach as "0.00,0.00,300.00,0.00,0.00,0.00".
            Assert.Equal("0,0,300,0,0,0", ClientDataAccess.GetCenterConfig("3DWholeViewPoint"));
            // A config key that is not stored gives an empty string, not null.
            Assert.Equal("", ClientDataAccess.GetCenterConfig("无此项"));
            Assert.Empty(Rows(ThreeDDataAccess.Get3DInfoPoint()));
        }

        /// <summary>A stored row comes back into an InfoPoint with every field, its apps found by type.</summary>
        [Fact]
        public void StoredPointLoadsWithItsFields()
        {
            Host.UseNewDataBase();
            string strGuid = Host.StorePoint("门1", "门禁", "door.x", 1.5, -2, "动作", "d1", "g1", "1,2,3,4,5,6", "alarm", "clear");
            // Sets Z to 7 and the three scale rows to "2,0,0", "0,3,0" and "0,0,4", replacing the
            // identity rows StorePoint writes.
            Assert.Equal("1", ThreeDDataAccess.UpdateTDInfoPoint(strGuid, "1.5", "-2", "7", "2,0,0", "0,3,0", "0,0,4"));
            InfoPoint objIP = new InfoPoint();
            Host.Run(() =>
            {
                // The type catalogue is set before InitData, which takes the point's apps from it
                // by type.
                InfoPoint.g_stdsTypeApp = ThreeDDataAccess.GetAllInfoPointTypeDetail();
                objIP.InitData(ThreeDDataAccess.Get3DInfoPointByGuid(strGuid).Tables[0].Rows[0]);
            });
            // The three row strings are read in order into nine floats, so the scale rows 2, 3 and
            // 4 land on the diagonal.
            Assert.Equal(new float[] { 2, 0, 0, 0, 3, 0, 0, 0, 4 }, objIP.m_fMatrix33);
            Assert.Equal(new[] { 1.5, -2, 7 }, new[] { objIP.m_dX, objIP.m_dY, objIP.m_dZ });
            Assert.Equal("门1", objIP.m_strModelName);
            Assert.Equal("动作", objIP.m_strType);
            Assert.Equal("g1", objIP.m_strGroupGuid);
            Assert.Equal("1,2,3,4,5,6", objIP.m_strViewPoint);
            // StorePoint saves red as a Win32 color string, and loading turns it back into the
            // same ARGB value.
            Assert.Equal(Color.Red.ToArgb(), objIP.m_colorText.ToArgb());
            // StorePoint's "1" arguments set default show, label show and image label show.
            Assert.True(objIP.m_bDefaultShow && objIP.m_bLabelShow && objIP.m_bImageLabelShow);
            // The label offset is the last value StorePoint passes.
            Assert.Equal("0,0,1", objIP.m_strLabelOffset);
            // The "门禁" type has two apps in the catalogue, of type "app" and "page" in that order.
            Assert.Equal(new[] { "app", "page" }, objIP.m_listAppInfo.Select(a => a.m_strType));
            Assert.Equal("http://localhost/door.html", objIP.m_listAppInfo[1].m_strAppName);
        }

        [Fact]
        public void PointPositionGroupAndDeleteWrites()
        {
            Host.UseNewDataBase();
            string strGuid = Host.StorePoint("摄像机", "监控", "camera.osg", 1, 2);
            // The position write sets X, Y, Z and the observation point in one call.
            Assert.Equal("1", ThreeDDataAccess.UpdateTDInfoPointPosition(strGuid, "4", "5", "6", "4,5,106,0,0,0"));
            Assert.Equal("1", ThreeDDataAccess.Update3DInfoPointGroup(strGuid, "g2"));
            DataRow row = Rows(ThreeDDataAccess.Get3DInfoPointByGuid(strGuid)).Single();
            // ScaleX still holds StorePoint's identity row, so position and group writes leave the
            // scale alone.
            Assert.Equal(new[] { "4", "5", "6", "4,5,106,0,0,0", "g2", "1,0,0" },
                new[] { "Device3DX", "Device3DY", "Device3DZ", "ObsPoint", "GroupGuid", "ScaleX" }.Select(c => row[c].ToString()));
            Assert.Equal("1", ThreeDDataAccess.DeleteTDInfoPointByGuid(strGuid));
            Assert.Empty(Rows(ThreeDDataAccess.Get3DInfoPointByGuid(strGuid)));
            // A write that reaches no row fails.
            Assert.Equal("-1", ThreeDDataAccess.DeleteTDInfoPointByGuid(strGuid));
            Assert.Equal("-1", ThreeDDataAccess.UpdateTDInfoPointPosition(strGuid, "1", "1", "1", ""));
            // The full update with every field empty also fails for a guid that is no longer
            // stored.
            Assert.Equal("-1", ThreeDDataAccess.Update3DInfoPoint(strGuid, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""));
        }

        [Fact]
        public void GroupsAreAddedEditedDeletedAndOrderedByShowIndex()
        {
            Host.UseNewDataBase();
            string strRoot = Guid.Empty.ToString();
            // Groups a and b sit under the empty-guid root with show indexes 2 and 1, c sits under
            // a with index 0, and d has type "其它".
            Assert.Equal("1", ThreeDDataAccess.Add3DGroup("a", "甲", strRoot, "信息点", "2"));
            Assert.Equal("1", ThreeDDataAccess.Add3DGroup("b", "乙", strRoot, "信息点", "1"));
            Assert.Equal("1", ThreeDDataAccess.Add3DGroup("c", "丙", "a", "信息点", "0"));
            Assert.Equal("1", ThreeDDataAccess.Add3DGroup("d", "其它", strRoot, "其它", "0"));
            // Only groups of type "信息点" come back, ordered by show index: c (0), b (1), a (2); d
            // is left out.
            Assert.Equal(new[] { "c", "b", "a" }, Rows(ThreeDDataAccess.Load3DGroupByType("信息点")).Select(r => r["GroupGuid"].ToString()));
            // The child count ignores the type: the root has a, b and d, giving 3.
            Assert.Equal(3, ThreeDDataAccess.GetChildGroupCount(strRoot));
            Assert.Equal(1, ThreeDDataAccess.GetChildGroupCount("a"));

            // Editing sets the name and the show index together.
            Assert.Equal("1", ThreeDDataAccess.Edit3DGroup("a", "甲改", "0"));
            DataRow rowA = Rows(ThreeDDataAccess.Get3DGroupByGuid("a")).Single();
            Assert.Equal("甲改", rowA["GroupName"].ToString());
            Assert.Equal(0, int.Parse(rowA["ShowIndex"].ToString()));

            Assert.Equal("1", ThreeDDataAccess.Delete3DGroup("c"));
            // Deleting c leaves a with no children.
            Assert.Equal(0, ThreeDDataAccess.GetChildGroupCount("a"));
            // Deleting or editing a group that no longer exists reports "-1".
            Assert.Equal("-1", ThreeDDataAccess.Delete3DGroup("c"));
            Assert.Equal("-1", ThreeDDataAccess.Edit3DGroup("c", "无", "0"));
        }

        [Fact]
        public void UnusableDataBaseGivesFailureResults()
        {
            Host.UseNewDataBase();
            // The path lies in folders that do not exist, so the file can be neither opened nor
            // created.
            ThreeDDataAccess.g_stStrDataBasePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "none", "x.db3");
            // Each call gives its own failure value: a read returns null, a write "-1", a count 0
            // and a config lookup "".
            Assert.Null(ThreeDDataAccess.Get3DInfoPoint());
            Assert.Equal("-1", ThreeDDataAccess.Add3DGroup("a", "甲", "", "信息点", "0"));
            Assert.Equal(0, ThreeDDataAccess.GetChildGroupCount(""));
            Assert.Equal("", ClientDataAccess.GetCenterConfig("3DWholeViewPoint"));
        }
    }
}

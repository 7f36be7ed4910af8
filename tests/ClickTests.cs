/*
 * Exercises InfoPoint's runtime behaviour on the shared test map: clicks that send messages or
 * open an app chooser, alarms and their clearing, image-label state files, label and visibility
 * calls, keyword-joined lines, the edit popup and placing a model from the model list. Each test
 * starts on a fresh database through LoadPoint or Host.UseNewDataBase and runs InfoPoint calls on
 * the UI thread through Host.Run. Messages raised through PublicMessage are read with
 * Host.TakeMessages, which also empties the list, so each assertion sees only what was sent since
 * the previous take. Effects that finish later, such as flashing and flights to a view point, are
 * polled with Host.WaitFor.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DORTATEC.Integration;
using DORTATEC.ThreeD;
using Gvitech.CityMaker.Math;
using Gvitech.CityMaker.RenderControl;
using Xunit;

namespace DORTATEC.Tests
{
    /// <summary>Clicks, alarms, labels and the joins around them.</summary>
    public class ClickTests
    {
        /// <summary>
        /// Replaces the database, stores one point named "点" at (10, 10) and loads it; strKw
        /// becomes the id that the sent messages carry, and strAlarm and strAccessAlarm are the
        /// motion ids sent by Alarm and AccessAlarm.
        /// </summary>
        private static InfoPoint LoadPoint(string strType, string strModel, string strSetting = "", string strKw = "kw", string strAlarm = "", string strAccessAlarm = "")
        {
            Host.UseNewDataBase();
            // The two empty strings are the group guid and the observation point, so the point
            // belongs to no group and has no stored view point.
            return Host.Load(Host.StorePoint("点", strType, strModel, 10, 10, strSetting, strKw, "", "", strAlarm, strAccessAlarm));
        }

        private static AppInfo App(string strName)
        {
            DataTable table = new DataTable();
            foreach (string strColumn in new[] { "AppType", "AppName", "Commond", "Para" })
            {
                table.Columns.Add(strColumn);
            }
            // Rows.Add returns the new DataRow, so the AppInfo gets a row whose table has exactly
            // these four columns.
            return new AppInfo(table.Rows.Add("app", strName, "open", ""));
        }

        [Fact]
        public void ClickOnPointWithOneAppFlashesAndSendsItsMessage()
        {
            // A "监控" point gets its single app from its type's catalogue entry, so a click sends
            // that app's message at once instead of opening a chooser.
            InfoPoint objIP = LoadPoint("监控", "camera.osg", "", "cam7");
            Host.Run(() => objIP.LeftMouseClick(new Point(5, 5)));
            Assert.Equal(new[] { "<message from=\"VRMap\" to=\"VideoClient\" command=\"openvideo\" id=\"cam7\" para=\"main\"></message>" }, Host.TakeMessages());
            // While the point flashes, its model guid is a key in g_hashPlanShan.
            Assert.True(PlayShanInfoPoint.g_hashPlanShan.ContainsKey(objIP.m_strModelGuid));
            // Three flashes, then the model is shown again and the next flash may start.
            Assert.True(Host.WaitFor(() => !PlayShanInfoPoint.g_hashPlanShan.ContainsKey(objIP.m_strModelGuid)));
            // After flashing, the model's mask is back to gviView0, so the flashing does not leave
            // the model hidden.
            Assert.Equal(gviViewportMask.gviView0, objIP.m_rModelPoint.VisibleMask);
        }

        /// <summary>
        /// The number of apps picks the chooser form: 2 gives FormTwoItem, 3 gives FormThreedItem
        /// and 4 gives FormFourItem.
        /// </summary>
        [Theory]
        [InlineData(2, typeof(FormTwoItem))]
        [InlineData(3, typeof(FormThreedItem))]
        [InlineData(4, typeof(FormFourItem))]
        public void ClickOnPointWithSeveralAppsOpensTheChooser(int iCount, Type typeChooser)
        {
            InfoPoint objIP = LoadPoint("监控", "camera.osg", "", "cam8");
            // Replaces the app list that loading took from the type catalogue, so the point has
            // exactly iCount apps, named App1 to AppN.
            objIP.m_listAppInfo = Enumerable.Range(1, iCount).Select(i => App("App" + i)).ToList();
            Host.Run(() => objIP.LeftMouseClick(new Point(5, 5)));
            // The opened chooser is kept in the static g_stfrmCurr.
            Form frmChooser = InfoPoint.g_stfrmCurr;
            Assert.IsType(typeChooser, frmChooser);
            // No message is sent until an app is picked in the chooser.
            Assert.Empty(Host.TakeMessages());
            // Single requires exactly one label whose text equals the last app's name.
            Label labelLast = Host.Run(() => frmChooser.Controls.OfType<Label>().Single(l => l.Text == "App" + iCount));
            // The label is passed as sender, as a real click on it would pass it.
            Host.Run(() => Host.Handler(frmChooser, "labelApp_Click", labelLast));
            Assert.Equal(new[] { "<message from=\"VRMap\" to=\"App" + iCount + "\" command=\"open\" id=\"cam8\" para=\"\"></message>" }, Host.TakeMessages());
            // Picking an app sends one message and disposes the chooser.
            Assert.True(frmChooser.IsDisposed);
        }

        /// <summary>
        /// Each click setting gives its own command: "动作" sends runmotion and "动画" sends runaction,
        /// both with the keyword k1 as id, while "建筑" sends selectbuilding with id b1.
        /// </summary>
        [Theory]
        [InlineData("动作", "runmotion", "k1")]
        [InlineData("动画", "runaction", "k1")]
        [InlineData("建筑", "selectbuilding", "b1")]
        public void ClickTypeSendsItsCommand(string strSetting, string strCommand, string strId)
        {
            // "b1" fills the alarm argument of LoadPoint, which is the id the "建筑" case expects.
            InfoPoint objIP = LoadPoint("门禁", "door.x", strSetting, "k1", "b1");
            Host.Run(() => objIP.LeftMouseClick(new Point(5, 5)));
            Assert.Equal(new[] { string.Format("<message from=\"VRMap\" to=\"VRMap\" command=\"{0}\" id=\"{1}\" para=\"\"></message>", strCommand, strId) }, Host.TakeMessages());
        }

        [Fact]
        public void AlarmShowsIconFliesAndSendsMotionAndAccessAlarmClearsIt()
        {
            InfoPoint objIP = LoadPoint("监控", "camera.osg", "", "cam", "alarm1", "clear1");
            objIP.m_strCurrViewPoint = "5,6,50,10,20,0";
            Host.Run(() => objIP.Alarm());
            // The alarm icon appears asynchronously, so the test polls for it instead of reading
            // it right after Alarm returns.
            Assert.True(Host.WaitFor(() => objIP.m_imageLabelAlarm != null));
            Assert.EndsWith(@"ImageLabel\报警.gif", objIP.m_imageLabelAlarm.ImageFileName);
            // An alarm also starts the flashing kept in g_hashPlanShan.
            Assert.True(PlayShanInfoPoint.g_hashPlanShan.ContainsKey(objIP.m_strModelGuid));
            // First the overall view point from the centre config...
            Assert.True(Host.WaitFor(() => InfoPoint.GetCurrent3DViewPoint() == "0.00,0.00,300.00,0.00,0.00,0.00"));
            // ...then the alarm motion and the device's own view point.
            Assert.True(Host.WaitFor(() => InfoPoint.GetCurrent3DViewPoint() == "5.00,6.00,50.00,10.00,20.00,0.00", 8000));
            // Only after both flights is the single runmotion message carrying the alarm id found.
            Assert.Equal(new[] { "<message from=\"VRMap\" to=\"VRMap\" command=\"runmotion\" id=\"alarm1\" para=\"\"></message>" }, Host.TakeMessages());

            // AccessAlarm undoes each effect of Alarm at once: the icon is gone, flashing has
            // stopped, the model is shown and the clear motion id is sent.
            Host.Run(() => objIP.AccessAlarm());
            Assert.Null(objIP.m_imageLabelAlarm);
            Assert.False(PlayShanInfoPoint.g_hashPlanShan.ContainsKey(objIP.m_strModelGuid));
            Assert.Equal(gviViewportMask.gviView0, objIP.m_rModelPoint.VisibleMask);
            Assert.Equal(new[] { "<message from=\"VRMap\" to=\"VRMap\" command=\"runmotion\" id=\"clear1\" para=\"\"></message>" }, Host.TakeMessages());

            // A point hidden by default has no model yet: its alarm still flies and sends the motion.
            InfoPoint objHidden = Host.Load(Host.StorePoint("隐", "监控", "camera.osg", 0, 0, "", "h", "", "", "alarm2", "", "0"));
            // Given a view point of its own, the hidden point is expected to fly there.
            objHidden.m_strCurrViewPoint = "7,8,50,0,0,0";
            Host.Run(() => objHidden.Alarm());
            // Allows 8000 ms instead of WaitFor's default 5000, as the earlier flights also do.
            Assert.True(Host.WaitFor(() => InfoPoint.GetCurrent3DViewPoint() == "7.00,8.00,50.00,0.00,0.00,0.00", 8000));
            Assert.Equal(new[] { "<message from=\"VRMap\" to=\"VRMap\" command=\"runmotion\" id=\"alarm2\" para=\"\"></message>" }, Host.TakeMessages());
        }

        /// <summary>
        /// The image label file follows the model name: for "camera.osg" the state "报警" selects
        /// "camera_报警.png" and "正常" selects "camera.png"; "door.x" gives "door_报警.png" and
        /// "door.png", so the model's extension is dropped.
        /// </summary>
        [Fact]
        public void ChangeStateSwitchesTheImageLabelFile()
        {
            InfoPoint objIP = LoadPoint("监控", "camera.osg");
            Host.Run(() => objIP.ChangeState("报警"));
            Assert.EndsWith(@"ImageLabel\camera_报警.png", objIP.m_imageLabel.ImageFileName);
            Host.Run(() => objIP.ChangeState("正常"));
            Assert.EndsWith(@"ImageLabel\camera.png", objIP.m_imageLabel.ImageFileName);
            InfoPoint objDoor = LoadPoint("门禁", "door.x");
            Host.Run(() => objDoor.ChangeState("报警"));
            Assert.EndsWith(@"ImageLabel\door_报警.png", objDoor.m_imageLabel.ImageFileName);
            Host.Run(() => objDoor.ChangeState("正常"));
            Assert.EndsWith(@"ImageLabel\door.png", objDoor.m_imageLabel.ImageFileName);
        }

        /// <summary>
        /// The label text, label visibility, model visibility and location calls each act only on
        /// the parts they name, apart from SetVisiable(true), which also shows the text label.
        /// </summary>
        [Fact]
        public void LabelsAndVisibilityFollowTheCalls()
        {
            InfoPoint objIP = LoadPoint("门禁", "door.x");
            Host.Run(() => objIP.SetLabelText("新文字"));
            Assert.Equal("新文字", objIP.m_textLabel.Text);
            // Hiding the label leaves the model shown.
            Host.Run(() => objIP.SetLabelVisiable(false));
            Assert.Equal(gviViewportMask.gviViewNone, objIP.m_textLabel.VisibleMask);
            Assert.Equal(gviViewportMask.gviView0, objIP.m_rModelPoint.VisibleMask);
            Host.Run(() => objIP.SetVisiable(false));
            Assert.Equal(gviViewportMask.gviViewNone, objIP.m_rModelPoint.VisibleMask);
            // SetVisiable(true) shows the text label again even though SetLabelVisiable(false) hid
            // it before.
            Host.Run(() => objIP.SetVisiable(true));
            Assert.Equal(gviViewportMask.gviView0, objIP.m_rModelPoint.VisibleMask);
            Assert.Equal(gviViewportMask.gviView0, objIP.m_textLabel.VisibleMask);
            // "20,30,1" moves both the model and the text label: the model's X becomes 20 and the
            // label's Y becomes 30.
            Host.Run(() => objIP.SetLocation("20,30,1"));
            Assert.Equal(20, objIP.m_rModelPoint.Position.X);
            Assert.Equal(30, objIP.m_textLabel.Position.Y);
        }

        /// <summary>
        /// A sits at (0, 0) and B at (3, 4), so the line between them is 5 units long; the keyword
        /// "none" matches no point.
        /// </summary>
        [Fact]
        public void DrawLineJoinsPointsByKeywordAndDeleteLineRemovesIt()
        {
            Host.UseNewDataBase();
            // A is only stored; the Host.Load on the next line loads every stored point, so A is
            // on the map as well.
            Host.StorePoint("A", "监控", "camera.osg", 0, 0, "", "lineA");
            Host.Load(Host.StorePoint("B", "监控", "camera.osg", 3, 4, "", "lineB"));
            Host.Run(() => InfoPoint.DrawLine("管线", new[] { "lineA", "lineB", "none" }));
            // g_stHash3DArrow maps each line name to the list of arrows drawn for it.
            var listArrow = (System.Collections.Generic.List<ITerrain3DArrow>)InfoPoint.g_stHash3DArrow["管线"];
            // 5 units long, one 1-unit arrow every 2 units.
            Assert.Equal(3, listArrow.Count);
            // The guid of one arrow is kept so the test can check afterwards that it is gone from
            // the map.
            Guid guidArrow = listArrow[0].Guid;
            Host.Run(() => InfoPoint.DeleteLine("管线"));
            Assert.False(InfoPoint.g_stHash3DArrow.ContainsKey("管线"));
            // DeleteObject returns false because DeleteLine already removed the arrow from the
            // map.
            Assert.False(Host.Map.ObjectManager.DeleteObject(guidArrow));
        }

        [Fact]
        public void MapClickClosesTheOpenPopup()
        {
            InfoPoint objIP = LoadPoint("监控", "camera.osg");
            // A plain edit click with no modifier key opens the ModuleToolTip popup, kept in
            // g_stfrmModuleToolTip.
            Host.Run(() => objIP.LeftMouseClickEdit(new Point(100, 100), gviModKeyMask.gviModKeyMaskNone));
            ModuleToolTip frmPopup = InfoPoint.g_stfrmModuleToolTip;
            Assert.True(Host.Run(() => frmPopup.Visible));
            Host.Run(() => Host.Map.ClickAt(-60, -60));
            // Either outcome counts, closed or only hidden, since both take the popup off the
            // screen.
            Assert.True(Host.WaitFor(() => frmPopup.IsDisposed || !frmPopup.Visible));
        }

        /// <summary>资源列表 → 添加模型: a double-click in the model list places the model; the edit's end opens its config form.</summary>
        [Fact]
        public void ModelListDoubleClickPlacesTheModel()
        {
            Host.UseNewDataBase();
            // EventCreateModel is a private static field of Form3DModelList, read by reflection so
            // the test can raise what a double-click raises, with model file, type and group guid.
            Delegate createModel = (Delegate)typeof(Form3DModelList).GetField("EventCreateModel", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            Host.Run(() => createModel.DynamicInvoke("camera.osg", "监控", "g1"));
            // Raising it starts the object editor, and the model waits to be placed.
            Assert.True(Host.Map.ObjectEditor.IsEditing);
            // The next map click places the model at world (12, -8) and ends the edit, which opens
            // the config form.
            Host.Run(() => Host.Map.ClickAt(12, -8));
            FormInfoPointConfig frmConfig = Host.OpenForm<FormInfoPointConfig>();
            // The form's private m_objInfoPoint holds the new point, read to check the placement
            // and the values passed in.
            InfoPoint objIP = (InfoPoint)Host.Field(frmConfig, "m_objInfoPoint");
            Assert.Equal(new[] { 12.0, -8.0 }, new[] { objIP.m_dX, objIP.m_dY });
            Assert.Equal("g1", objIP.m_strGroupGuid);
            Assert.Equal("监控", objIP.m_strModelType);
            // Closes the form so it does not stay open on the shared UI thread for later tests.
            Host.Run(() => frmConfig.Close());
        }
    }
}

/*
 * Starts one WinForms form holding a TestMap on its own STA thread the first time any helper runs,
 * then marshals test code onto that thread with Invoke (Run) or BeginInvoke (Post). It also gives
 * each test a new database path, records each message PublicMessage raises, stores and loads
 * points, reaches private fields and designer handlers by reflection, and polls for results that
 * arrive later. The assembly attribute turns off parallel runs because all tests share the static
 * form, map, database path and message list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DORTATEC;
using DORTATEC.Integration;
using Gvitech.CityMaker.Controls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DORTATEC.Tests
{
    /// <summary>The map with a click the tests can make at a world spot.</summary>
    public class TestMap : AxRenderControl
    {
        /// <summary>
        /// OnMouseClick is protected, which is why the map is subclassed; the world point is turned
        /// into a client pixel and a left click is raised there, as a user's click would.
        /// </summary>
        public void ClickAt(double dX, double dY)
        {
            Point point = WorldToClient(dX, dY);
            OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
        }
    }

    /// <summary>
    /// Starts the module once as the host example does (a form on its own UI thread, the map,
    /// InfoPoint.Init) and runs test code on that thread.
    /// </summary>
    public static class Host
    {
        public static Form Form;
        public static TestMap Map;
        /// <summary>
        /// Locked on each use, because the tests read it from their own thread.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();
        public static readonly string Resource = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "3DResource");

        private static readonly object g_stObjLock = new object();

        private static void Start()
        {
            // Form is set only after startup, so the lock and the null check start the module only
            // once.
            lock (g_stObjLock)
            {
                if (Form == null)
                {
                    StartOnce();
                }
            }
        }

        private static void StartOnce()
        {
            // Set from the form's Load handler, so the caller waits until the message loop is
            // running.
            ManualResetEvent ready = new ManualResetEvent(false);
            Form form = null;
            Thread thread = new Thread(() =>
            {
                form = new Form { Size = new Size(800, 600) };
                Map = new TestMap { Dock = DockStyle.Fill };
                form.Controls.Add(Map);
                form.Load += (sender, e) => ready.Set();
                Application.Run(form);
            });
            // WinForms controls need an STA thread.
            thread.SetApartmentState(ApartmentState.STA);
            // A background thread does not keep the process alive after the tests finish.
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            // Form has to be set before UseNewDataBase below, since that calls Start again on this
            // thread; the lock can be taken again by the same thread, and the non-null Form stops
            // a second start.
            Form = form;
            // Mono marks the form's thread a little after Load.
            while (!form.InvokeRequired)
            {
                Thread.Sleep(10);
            }
            // A database path exists before InfoPoint.Init runs.
            UseNewDataBase();
            form.Invoke(new Action(() =>
            {
                PublicMessage.g_stPublicControl = Form;
                // Subscribed before Init, so no message the module sends goes unrecorded.
                PublicMessage.EventClientMain += strMessage => { lock (Messages) { Messages.Add(strMessage); } };
                InfoPoint.Init(Map, Guid.NewGuid(), Map.ObjectEditor, Resource);
            }));
        }

        public static void Run(Action action)
        {
            Start();
            // Invoke blocks until the action is done and rethrows its exception on the test
            // thread.
            Form.Invoke(action);
        }

        public static T Run<T>(Func<T> func)
        {
            Start();
            return (T)Form.Invoke(func);
        }

        /// <summary>Runs without waiting, for code that opens a modal window.</summary>
        public static void Post(Action action)
        {
            Start();
            // BeginInvoke returns at once, leaving the test thread free while a modal window
            // blocks the UI thread.
            Form.BeginInvoke(action);
        }

        public static void UseNewDataBase()
        {
            Start();
            // A new temp file name on every call keeps one test's data from reaching another.
            ThreeDDataAccess.g_stStrDataBasePath = Path.Combine(Path.GetTempPath(), "infopoint-" + Guid.NewGuid().ToString("N") + ".db3");
            lock (Messages) { Messages.Clear(); }
        }

        /// <summary>Stores a point in the current database and returns its guid.</summary>
        public static string StorePoint(string strName, string strType, string strModel, double dX, double dY,
            string strSetting = "", string strKw = "kw", string strGroupGuid = "", string strObsPoint = "", string strAlarm = "", string strAccessAlarm = "", string strDefaultShow = "1")
        {
            string strGuid = Guid.NewGuid().ToString();
            // Passes a fixed Z of "0", identity scale rows, red text, font size "15", the
            // default-show flag and "1" for both label flags, and asserts the insert succeeded.
            Assert.Equal("1", ThreeDDataAccess.Insert3DInfoPoint(strGuid, strName, dX.ToString(), dY.ToString(), "0", "150", "0",
                "1,0,0", "0,1,0", "0,0,1", strModel, strType, strObsPoint, strSetting, strKw, strGroupGuid,
                ColorTranslator.ToWin32(Color.Red).ToString(), "15", "微软雅黑", strDefaultShow, "1", "1", strAlarm, strAccessAlarm, "0,0,1"));
            return strGuid;
        }

        /// <summary>Loads the stored points as the host does and returns the one with that guid.</summary>
        public static InfoPoint Load(string strGuid)
        {
            // LoadAllInfoPoint loads every stored point, not only this one; the guid is then
            // looked up in the static table, and as gives null if the entry is not an InfoPoint.
            Run(() => InfoPoint.LoadAllInfoPoint());
            return InfoPoint.g_stHash3DInfo[strGuid] as InfoPoint;
        }

        public static string[] TakeMessages()
        {
            lock (Messages)
            {
                // Copy and clear happen under one lock, so a message added in between is neither
                // lost nor returned twice.
                string[] arrMessage = Messages.ToArray();
                Messages.Clear();
                return arrMessage;
            }
        }

        public static object Field(object target, string strName)
        {
            // GetField gives null for an unknown name, so a wrong name throws here.
            return target.GetType().GetField(strName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>Calls an event handler the designer wires (name, sender null, empty args).</summary>
        public static void Handler(object target, string strName, object sender = null)
        {
            Type type = target.GetType();
            // GetMethod does not return private methods declared on base types, so the search
            // walks up the hierarchy; a name found nowhere ends in a null type and throws.
            while (type.GetMethod(strName, BindingFlags.Instance | BindingFlags.NonPublic) == null)
            {
                type = type.BaseType;
            }
            type.GetMethod(strName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { sender, EventArgs.Empty });
        }

        public static T OpenForm<T>() where T : Form
        {
            // LastOrDefault picks the most recently opened form of that type, or null if none is
            // open.
            return Run(() => Application.OpenForms.OfType<T>().LastOrDefault());
        }

        /// <summary>Waits until a condition holds on the UI thread.</summary>
        public static bool WaitFor(Func<bool> condition, int iMilliseconds = 5000)
        {
            DateTime timeEnd = DateTime.Now.AddMilliseconds(iMilliseconds);
            while (DateTime.Now < timeEnd)
            {
                // The condition is checked on the UI thread every 50 ms until it holds or the time
                // runs out.
                if (Run(condition))
                {
                    return true;
                }
                Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>Answers the open message box; false when none came up.</summary>
        public static bool AnswerMessageBox(DialogResult result)
        {
            // A message box is recognized by "MessageBox" appearing in its type name.
            Func<Form> find = () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
            if (!WaitFor(() => find() != null))
            {
                return false;
            }
            // Setting DialogResult on a modal form closes it with that result.
            Run(() => find().DialogResult = result);
            // Reports true only once the box has actually closed.
            return WaitFor(() => find() == null);
        }
    }
}

// Stand-in for the 3D map control library (Gvitech.CityMaker RenderControl and Controls): not a
// renderer; it keeps the objects the module makes and paints a plain top view so the module can
// run and be seen. A left click either applies a running edit or picks a model.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Gvitech.CityMaker.FdeGeometry;
using Gvitech.CityMaker.Math;

namespace Gvitech.CityMaker.RenderControl
{
    public enum gviViewportMask { gviViewNone = 0, gviView0 = 1 }
    public enum gviInteractMode { gviInteractNormal, gviInteractNavigate, gviInteractEdit }
    public enum gviMouseSelectObjectMask { gviSelectAll, gviSelectRenderGeometry }
    public enum gviMouseSelectMode { gviMouseSelectClick }
    public enum gviGeoEditType { gviGeoEditMove, gviGeoEditTranslate, gviGeoEditRotate, gviGeoEditScale }
    public enum gviActionCode { gviActionFlyTo }
    [Flags]
    public enum gviModKeyMask { gviModKeyMaskNone = 0, gviModKeyMaskAlt = 1, gviModKeyMaskCtrl = 2, gviModKeyMaskShift = 4 }
    public enum gviObjectType { gviObjectRenderModelPoint, gviObjectSkinnedMesh }

    public interface IRObject
    {
        Guid Guid { get; }
        gviViewportMask VisibleMask { get; set; }
        double MaxVisibleDistance { get; set; }
        double MinVisibleDistance { get; set; }
    }

    public interface IRenderModelPoint : IRObject
    {
        IVector3 Position { get; set; }
        float[] Matrix { get; }
        void Highlight(Color color);
        bool Highlighted { get; }
    }

    public interface ISkinnedMesh : IRObject
    {
        IModelPoint ModelPoint { get; set; }
        bool Loop { get; set; }
        void Play();
    }

    public interface ILabel : IRObject
    {
        string Text { get; set; }
        IVector3 Position { get; set; }
        Color TextColor { get; set; }
        string FontName { get; set; }
        int FontSize { get; set; }
    }

    public interface ITerrainImageLabel : IRObject
    {
        string ImageFileName { get; set; }
        IVector3 Position { get; set; }
    }

    public interface ITerrain3DArrow : IRObject
    {
        double Height { get; set; }
        double ViewingDistance { get; set; }
    }

    public interface IPosition
    {
        double X { get; set; }
        double Y { get; set; }
        double Altitude { get; set; }
        double Heading { get; set; }
        double Tilt { get; set; }
        double Roll { get; set; }
    }

    public class Position : IPosition
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Altitude { get; set; }
        public double Heading { get; set; }
        public double Tilt { get; set; }
        public double Roll { get; set; }
    }

    public interface IPickResult
    {
        gviObjectType Type { get; }
        Guid ObjectGuid { get; }
    }

    public interface IObjectEditor
    {
        bool StartEditRenderGeometry(IRObject geometry, gviGeoEditType type);
        void FinishEdit();
        bool IsEditing { get; }
    }

    public interface IObjectManager
    {
        IRenderModelPoint CreateRenderModelPoint(IModelPoint modelPoint, object symbol, Guid rootId);
        ISkinnedMesh CreateSkinnedMesh(IModelPoint modelPoint, Guid rootId);
        ITerrain3DArrow Create3DArrow(IPosition position, double length, int style, double width, Color lineColor, Color fillColor, Guid rootId);
        ILabel CreateLabel(Guid rootId);
        ITerrainImageLabel CreateImageLabel(Guid rootId);
        bool DeleteObject(Guid guid);
    }

    public interface ICamera
    {
        void GetCamera(out IVector3 position, out IEulerAngle angle);
        void LookAt(IVector3 position, double distance, IEulerAngle angle);
        void FlyToObject(Guid objectId, gviActionCode code);
    }

    public interface IFeatureManager
    {
        void UnhighlightAll();
    }

    // ---- plain objects held by the map ----

    internal abstract class RObject : IRObject
    {
        private readonly Guid m_guid = Guid.NewGuid();
        public Guid Guid { get { return m_guid; } }
        public gviViewportMask VisibleMask { get; set; } = gviViewportMask.gviView0;
        public double MaxVisibleDistance { get; set; }
        public double MinVisibleDistance { get; set; }

        // The X/Y the map paints and picks this object at.
        public abstract bool TryGetXY(out double x, out double y);

        internal static Vector3 Copy(IVector3 v)
        {
            return v == null ? new Vector3() : new Vector3(v.X, v.Y, v.Z);
        }
    }

    internal class RenderModelPoint : RObject, IRenderModelPoint
    {
        public IModelPoint ModelPoint;
        public bool Highlighted { get; set; }
        public Color HighlightColor;

        public IVector3 Position
        {
            get { return new Vector3(ModelPoint.X, ModelPoint.Y, ModelPoint.Z); }
            set { if (value != null) ModelPoint.SetCoords(value.X, value.Y, value.Z, 0, 0); }
        }

        public float[] Matrix
        {
            get { return ModelPoint.Matrix33 ?? new float[] { 1, 0, 0, 0, 1, 0, 0, 0, 1 }; }
        }

        public void Highlight(Color color)
        {
            HighlightColor = color;
            Highlighted = true;
        }

        public override bool TryGetXY(out double x, out double y)
        {
            x = ModelPoint.X; y = ModelPoint.Y;
            return true;
        }
    }

    internal class SkinnedMesh : RObject, ISkinnedMesh
    {
        public IModelPoint ModelPoint { get; set; }
        public bool Loop { get; set; }
        public bool Playing;

        /// <summary>
        /// Play only sets a flag, and nothing is ever animated or drawn differently for it, unlike
        /// the real skinned mesh, which plays the model's animation (looping when Loop is set).
        /// </summary>
        public void Play() { Playing = true; }

        public override bool TryGetXY(out double x, out double y)
        {
            x = ModelPoint == null ? 0 : ModelPoint.X;
            y = ModelPoint == null ? 0 : ModelPoint.Y;
            return ModelPoint != null;
        }
    }

    // Labels stand at a position of their own.
    internal abstract class PlacedObject : RObject
    {
        private Vector3 m_pos = new Vector3();

        public IVector3 Position
        {
            get { return Copy(m_pos); }
            set { m_pos = Copy(value); }
        }

        public override bool TryGetXY(out double x, out double y)
        {
            x = m_pos.X; y = m_pos.Y;
            return true;
        }
    }

    internal class Label : PlacedObject, ILabel
    {
        public string Text { get; set; }
        public Color TextColor { get; set; } = Color.White;
        public string FontName { get; set; }
        public int FontSize { get; set; } = 12;
    }

    internal class TerrainImageLabel : PlacedObject, ITerrainImageLabel
    {
        public string ImageFileName { get; set; }
    }

    internal class Terrain3DArrow : RObject, ITerrain3DArrow
    {
        public double X, Y, Altitude, HeadingDeg, Length, Width;
        public int Style;
        public Color LineColor, FillColor;
        public double Height { get; set; }
        public double ViewingDistance { get; set; }

        public override bool TryGetXY(out double x, out double y)
        {
            x = X; y = Y;
            return true;
        }
    }

    internal class PickResult : IPickResult
    {
        public gviObjectType Type { get; set; }
        public Guid ObjectGuid { get; set; }
    }

    // ---- services of the map ----

    internal class ObjectManager : IObjectManager
    {
        private readonly Gvitech.CityMaker.Controls.AxRenderControl m_map;
        internal ObjectManager(Gvitech.CityMaker.Controls.AxRenderControl map) { m_map = map; }

        private T Add<T>(T obj) where T : RObject
        {
            m_map.AddObject(obj);
            return obj;
        }

        /// <summary>
        /// symbol and rootId are ignored by this and every other create method, so all objects go
        /// into one flat list; the real object manager attaches each new object under the group
        /// that rootId names.
        /// </summary>
        public IRenderModelPoint CreateRenderModelPoint(IModelPoint modelPoint, object symbol, Guid rootId)
        {
            if (modelPoint == null) return null;
            return Add(new RenderModelPoint { ModelPoint = modelPoint });
        }

        public ISkinnedMesh CreateSkinnedMesh(IModelPoint modelPoint, Guid rootId)
        {
            if (modelPoint == null) return null;
            return Add(new SkinnedMesh { ModelPoint = modelPoint });
        }

        public ITerrain3DArrow Create3DArrow(IPosition position, double length, int style, double width, Color lineColor, Color fillColor, Guid rootId)
        {
            Terrain3DArrow a = new Terrain3DArrow { Length = length, Style = style, Width = width, LineColor = lineColor, FillColor = fillColor };
            if (position != null)
            {
                a.X = position.X; a.Y = position.Y; a.Altitude = position.Altitude; a.HeadingDeg = position.Heading;
            }
            return Add(a);
        }

        public ILabel CreateLabel(Guid rootId) { return Add(new Label()); }

        public ITerrainImageLabel CreateImageLabel(Guid rootId) { return Add(new TerrainImageLabel()); }

        public bool DeleteObject(Guid guid) { return m_map.RemoveObject(guid); }
    }

    internal class Camera : ICamera
    {
        private readonly Gvitech.CityMaker.Controls.AxRenderControl m_map;
        private readonly object m_lock = new object();
        private double m_x, m_y, m_z = 100, m_heading, m_tilt, m_roll;

        internal Camera(Gvitech.CityMaker.Controls.AxRenderControl map) { m_map = map; }

        internal void Read(out double x, out double y, out double z, out double h, out double t, out double r)
        {
            lock (m_lock) { x = m_x; y = m_y; z = m_z; h = m_heading; t = m_tilt; r = m_roll; }
        }

        public void GetCamera(out IVector3 position, out IEulerAngle angle)
        {
            lock (m_lock)
            {
                position = new Vector3(m_x, m_y, m_z);
                angle = new EulerAngle(m_heading, m_tilt, m_roll);
            }
        }

        // The camera is put at the given position with the given angles; distance is not used.
        public void LookAt(IVector3 position, double distance, IEulerAngle angle)
        {
            lock (m_lock)
            {
                if (position != null) { m_x = position.X; m_y = position.Y; m_z = position.Z; }
                if (angle != null) { m_heading = angle.Heading; m_tilt = angle.Tilt; m_roll = angle.Roll; }
            }
            m_map.RequestRepaint();
        }

        /// <summary>
        /// The camera jumps at once to the object's X/Y and keeps its height and angles, and the
        /// action code is ignored; the real FlyToObject moves the camera in a flight until it
        /// frames the object.
        /// </summary>
        public void FlyToObject(Guid objectId, gviActionCode code)
        {
            RObject obj = m_map.FindObject(objectId);
            double x, y;
            if (obj == null || !obj.TryGetXY(out x, out y)) return;
            lock (m_lock) { m_x = x; m_y = y; }
            m_map.RequestRepaint();
        }
    }

    internal class FeatureManager : IFeatureManager
    {
        private readonly Gvitech.CityMaker.Controls.AxRenderControl m_map;
        internal FeatureManager(Gvitech.CityMaker.Controls.AxRenderControl map) { m_map = map; }

        public void UnhighlightAll()
        {
            foreach (RObject o in m_map.Snapshot())
            {
                RenderModelPoint p = o as RenderModelPoint;
                if (p != null) p.Highlighted = false;
            }
        }
    }

    internal class ObjectEditor : IObjectEditor
    {
        public const int ErrorNullObject = 1;
        public const int ErrorUnknownObject = 2;

        private readonly Gvitech.CityMaker.Controls.AxRenderControl m_map;
        private RObject m_target;
        private gviGeoEditType m_type;
        private bool m_editing;

        internal ObjectEditor(Gvitech.CityMaker.Controls.AxRenderControl map) { m_map = map; }

        public bool IsEditing { get { return m_editing; } }

        public bool StartEditRenderGeometry(IRObject geometry, gviGeoEditType type)
        {
            if (geometry == null)
            {
                m_map.SetLastError(ErrorNullObject);
                return false;
            }
            RObject held = m_map.FindObject(geometry.Guid);
            if (held == null || !ReferenceEquals(held, geometry) || EditedPoint(held) == null)
            {
                m_map.SetLastError(ErrorUnknownObject);
                return false;
            }
            m_target = held;
            m_type = type;
            m_editing = true;
            return true;
        }

        public void FinishEdit()
        {
            if (!m_editing) return;
            EndEdit();
        }

        // Ends a running edit without an event (used when its object is deleted).
        internal void Cancel(Guid guid)
        {
            if (m_editing && m_target != null && m_target.Guid == guid)
            {
                m_editing = false;
                m_target = null;
            }
        }

        // Applies the running edit to the clicked world point and finishes it. Returns false when
        // no edit is running.
        internal bool ApplyClick(double wx, double wy)
        {
            if (!m_editing) return false;
            IModelPoint mp = EditedPoint(m_target);
            if (mp != null)
            {
                switch (m_type)
                {
                    case gviGeoEditType.gviGeoEditMove:
                    case gviGeoEditType.gviGeoEditTranslate:
                        mp.SetCoords(wx, wy, mp.Z, 0, 0);
                        break;
                    case gviGeoEditType.gviGeoEditRotate:
                        mp.Matrix33 = Rotated(mp.Matrix33, wx - mp.X, wy - mp.Y);
                        break;
                    case gviGeoEditType.gviGeoEditScale:
                        double dist = System.Math.Sqrt((wx - mp.X) * (wx - mp.X) + (wy - mp.Y) * (wy - mp.Y));
                        mp.Matrix33 = Scaled(mp.Matrix33, System.Math.Max(0.1, dist / 5));
                        break;
                }
            }
            EndEdit();
            return true;
        }

        private void EndEdit()
        {
            m_editing = false;
            m_target = null;
            m_map.RaiseEditFinish();
        }

        private static IModelPoint EditedPoint(RObject o)
        {
            if (o is RenderModelPoint) return ((RenderModelPoint)o).ModelPoint;
            if (o is SkinnedMesh) return ((SkinnedMesh)o).ModelPoint;
            return null;
        }

        private static float[] Identity() { return new float[] { 1, 0, 0, 0, 1, 0, 0, 0, 1 }; }

        private static double RowLength(float[] m, int row)
        {
            return System.Math.Sqrt(m[row * 3] * m[row * 3] + m[row * 3 + 1] * m[row * 3 + 1] + m[row * 3 + 2] * m[row * 3 + 2]);
        }

        // Rows are the model's X, Y, Z axes times their scale. The model's front is its +Y axis;
        // it is turned about Z to point along (dx, dy), keeping each row's scale.
        private static float[] Rotated(float[] m, double dx, double dy)
        {
            if (m == null || m.Length != 9) m = Identity();
            double len = System.Math.Sqrt(dx * dx + dy * dy);
            if (len < 1e-9) return m;
            double fx = dx / len, fy = dy / len;
            double sx = RowLength(m, 0), sy = RowLength(m, 1), sz = RowLength(m, 2);
            return new float[]
            {
                (float)(sx * fy), (float)(-sx * fx), 0,
                (float)(sy * fx), (float)(sy * fy), 0,
                0, 0, (float)sz
            };
        }

        // Every row gets length f, keeping its direction (a zero row becomes the identity row).
        private static float[] Scaled(float[] m, double f)
        {
            if (m == null || m.Length != 9) m = Identity();
            float[] id = Identity();
            float[] r = new float[9];
            for (int row = 0; row < 3; row++)
            {
                double len = RowLength(m, row);
                for (int c = 0; c < 3; c++)
                {
                    double unit = len < 1e-9 ? id[row * 3 + c] : m[row * 3 + c] / len;
                    r[row * 3 + c] = (float)(unit * f);
                }
            }
            return r;
        }
    }
}

namespace Gvitech.CityMaker.Controls
{
    using Gvitech.CityMaker.RenderControl;

    public delegate void _IRenderControlEvents_RcObjectEditFinishEventHandler();

    public delegate void _IRenderControlEvents_RcMouseClickSelectEventHandler(IPickResult PickResult, IPoint IntersectPoint, gviModKeyMask Mask, gviMouseSelectMode EventSender);

    public class AxRenderControl : UserControl
    {
        private readonly List<RObject> m_objects = new List<RObject>();
        private readonly ObjectManager m_objectManager;
        private readonly Camera m_camera;
        private readonly FeatureManager m_featureManager;
        private readonly ObjectEditor m_objectEditor;
        private readonly Timer m_timer = new Timer { Interval = 150 };
        private int m_lastError;

        public event _IRenderControlEvents_RcObjectEditFinishEventHandler RcObjectEditFinish;
        public event _IRenderControlEvents_RcMouseClickSelectEventHandler RcMouseClickSelect;

        public AxRenderControl()
        {
            m_objectManager = new ObjectManager(this);
            m_camera = new Camera(this);
            m_featureManager = new FeatureManager(this);
            m_objectEditor = new ObjectEditor(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            DoubleBuffered = true;
            BackColor = Color.FromArgb(24, 28, 36);
            m_timer.Tick += (s, e) => Invalidate();
        }

        public IObjectManager ObjectManager { get { return m_objectManager; } }
        public ICamera Camera { get { return m_camera; } }
        public IFeatureManager FeatureManager { get { return m_featureManager; } }
        public IObjectEditor ObjectEditor { get { return m_objectEditor; } }
        public gviInteractMode InteractMode { get; set; }
        public gviMouseSelectObjectMask MouseSelectObjectMask { get; set; }
        public gviMouseSelectMode MouseSelectMode { get; set; }

        public int GetLastError() { return m_lastError; }

        /// <summary>
        /// Always returns one fixed WKT string, whatever is loaded, whereas the real control
        /// returns the coordinate system of the scene it has open.
        /// </summary>
        public string GetCurrentCrsWKT()
        {
            return "LOCAL_CS[\"Stand-in local\",LOCAL_DATUM[\"Local\",0],UNIT[\"Meter\",1.0]]";
        }

        // Top view: world X right, Y up, the camera X/Y at the client centre (Width / 2, Height / 2,
        // integer division), 500 / max(camera Z, 1) pixels per world unit, rounded to whole pixels.
        public Point WorldToClient(double x, double y)
        {
            double cx, cy, scale;
            View(out cx, out cy, out scale);
            return new Point(ClientSize.Width / 2 + (int)System.Math.Round((x - cx) * scale),
                             ClientSize.Height / 2 - (int)System.Math.Round((y - cy) * scale));
        }

        private void ClientToWorld(Point p, out double x, out double y)
        {
            double cx, cy, scale;
            View(out cx, out cy, out scale);
            x = cx + (p.X - ClientSize.Width / 2) / scale;
            y = cy - (p.Y - ClientSize.Height / 2) / scale;
        }

        private void View(out double cx, out double cy, out double scale)
        {
            double z, h, t, r;
            m_camera.Read(out cx, out cy, out z, out h, out t, out r);
            scale = 500.0 / System.Math.Max(z, 1.0);
        }

        // ---- object store used by the services ----

        internal void AddObject(RObject obj)
        {
            lock (m_objects) m_objects.Add(obj);
        }

        internal bool RemoveObject(Guid guid)
        {
            bool removed;
            lock (m_objects) removed = m_objects.RemoveAll(o => o.Guid == guid) > 0;
            if (removed) m_objectEditor.Cancel(guid);
            return removed;
        }

        internal RObject FindObject(Guid guid)
        {
            lock (m_objects) return m_objects.Find(o => o.Guid == guid);
        }

        internal List<RObject> Snapshot()
        {
            lock (m_objects) return new List<RObject>(m_objects);
        }

        internal void SetLastError(int code) { m_lastError = code; }

        internal void RaiseEditFinish()
        {
            _IRenderControlEvents_RcObjectEditFinishEventHandler h = RcObjectEditFinish;
            if (h != null) h();
            RequestRepaint();
        }

        internal void RequestRepaint()
        {
            if (IsDisposed || !IsHandleCreated) return;
            if (InvokeRequired)
            {
                try { BeginInvoke(new MethodInvoker(Invalidate)); } catch (InvalidOperationException) { }
            }
            else
            {
                Invalidate();
            }
        }

        // ---- WinForms ----

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            m_timer.Start();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            m_timer.Stop();
            base.OnHandleDestroyed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) m_timer.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left) return;
            double wx, wy;
            ClientToWorld(e.Location, out wx, out wy);
            if (m_objectEditor.ApplyClick(wx, wy)) return;

            PickResult pick = null;
            double best = 12.0;
            foreach (RObject o in Snapshot())
            {
                if (o.VisibleMask == gviViewportMask.gviViewNone) continue;
                if (!(o is RenderModelPoint) && !(o is SkinnedMesh)) continue;
                double ox, oy;
                if (!o.TryGetXY(out ox, out oy)) continue;
                Point p = WorldToClient(ox, oy);
                double d = System.Math.Sqrt((p.X - e.X) * (double)(p.X - e.X) + (p.Y - e.Y) * (double)(p.Y - e.Y));
                if (d <= best)
                {
                    best = d;
                    pick = new PickResult
                    {
                        Type = o is SkinnedMesh ? gviObjectType.gviObjectSkinnedMesh : gviObjectType.gviObjectRenderModelPoint,
                        ObjectGuid = o.Guid
                    };
                }
            }

            gviModKeyMask mask = gviModKeyMask.gviModKeyMaskNone;
            Keys keys = Control.ModifierKeys;
            if ((keys & Keys.Alt) != 0) mask |= gviModKeyMask.gviModKeyMaskAlt;
            if ((keys & Keys.Control) != 0) mask |= gviModKeyMask.gviModKeyMaskCtrl;
            if ((keys & Keys.Shift) != 0) mask |= gviModKeyMask.gviModKeyMaskShift;

            _IRenderControlEvents_RcMouseClickSelectEventHandler h = RcMouseClickSelect;
            if (h != null) h(pick, new GeoPoint { X = wx, Y = wy }, mask, gviMouseSelectMode.gviMouseSelectClick);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            double cx, cy, scale;
            View(out cx, out cy, out scale);

            // Only VisibleMask decides what is drawn and picked; MaxVisibleDistance and
            // MinVisibleDistance are stored but never checked here, unlike the real control, which
            // hides objects outside that distance range from the camera.
            foreach (RObject o in Snapshot())
            {
                if (o.VisibleMask == gviViewportMask.gviViewNone) continue;
                double ox, oy;
                if (!o.TryGetXY(out ox, out oy)) continue;
                Point p = WorldToClient(ox, oy);

                if (o is RenderModelPoint)
                {
                    RenderModelPoint rp = (RenderModelPoint)o;
                    using (Brush b = new SolidBrush(rp.Highlighted ? rp.HighlightColor : Color.LightGreen))
                        g.FillRectangle(b, p.X - 5, p.Y - 5, 10, 10);
                }
                else if (o is SkinnedMesh)
                {
                    g.DrawRectangle(Pens.Orange, p.X - 7, p.Y - 7, 14, 14);
                }
                else if (o is Label)
                {
                    Label l = (Label)o;
                    if (string.IsNullOrEmpty(l.Text)) continue;
                    using (Font f = MakeFont(l.FontName, l.FontSize))
                    using (Brush b = new SolidBrush(l.TextColor))
                        g.DrawString(l.Text, f, b, p.X, p.Y);
                }
                else if (o is TerrainImageLabel)
                {
                    TerrainImageLabel il = (TerrainImageLabel)o;
                    string name = Path.GetFileName((il.ImageFileName ?? "").Replace('\\', '/'));
                    g.DrawRectangle(Pens.Gray, p.X - 4, p.Y - 4, 8, 8);
                    g.DrawString(name, Font, Brushes.Gray, p.X + 6, p.Y - 6);
                }
                else if (o is Terrain3DArrow)
                {
                    Terrain3DArrow a = (Terrain3DArrow)o;
                    double rad = a.HeadingDeg * System.Math.PI / 180.0;
                    Point q = WorldToClient(ox + System.Math.Sin(rad) * a.Length, oy + System.Math.Cos(rad) * a.Length);
                    using (Pen pen = new Pen(a.LineColor, 2))
                        g.DrawLine(pen, p, q);
                }
            }

            double x, y, z, h, t, r;
            m_camera.Read(out x, out y, out z, out h, out t, out r);
            string status = string.Format("相机 X={0:0.00} Y={1:0.00} Z={2:0.00} H={3:0.00} T={4:0.00} R={5:0.00}", x, y, z, h, t, r);
            g.DrawString(status, Font, Brushes.White, 4, 4);
        }

        private Font MakeFont(string name, int size)
        {
            float em = size > 0 ? size : 12;
            if (!string.IsNullOrEmpty(name))
            {
                try
                {
                    Font f = new Font(name, em, GraphicsUnit.Pixel);
                    if (string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)) return f;
                    f.Dispose();
                }
                catch (ArgumentException) { }
            }
            return new Font(Font.FontFamily, em, GraphicsUnit.Pixel);
        }
    }
}

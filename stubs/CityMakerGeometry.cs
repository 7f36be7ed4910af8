// Stand-in for the data side of the 3D map control library (Gvitech.CityMaker Math, Common,
// Resource, FdeGeometry): plain value objects and factories, made from what the module calls.
// No file is parsed; a model file that exists gives a model with a unit envelope.
using System;
using System.IO;

namespace Gvitech.CityMaker.Math
{
    public interface IVector3
    {
        double X { get; set; }
        double Y { get; set; }
        double Z { get; set; }
        void Set(double x, double y, double z);
    }

    public class Vector3 : IVector3
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public Vector3() { }
        public Vector3(double x, double y, double z) { Set(x, y, z); }

        public void Set(double x, double y, double z) { X = x; Y = y; Z = z; }
    }

    public interface IEulerAngle
    {
        double Heading { get; set; }
        double Tilt { get; set; }
        double Roll { get; set; }
        void Set(double heading, double tilt, double roll);
    }

    public class EulerAngle : IEulerAngle
    {
        public double Heading { get; set; }
        public double Tilt { get; set; }
        public double Roll { get; set; }

        public EulerAngle() { }
        public EulerAngle(double heading, double tilt, double roll) { Set(heading, tilt, roll); }

        public void Set(double heading, double tilt, double roll) { Heading = heading; Tilt = tilt; Roll = roll; }
    }

    public interface IEnvelope
    {
        double MinX { get; set; }
        double MinY { get; set; }
        double MinZ { get; set; }
        double MaxX { get; set; }
        double MaxY { get; set; }
        double MaxZ { get; set; }
        IVector3 Center { get; }
    }

    public class Envelope : IEnvelope
    {
        public double MinX { get; set; }
        public double MinY { get; set; }
        public double MinZ { get; set; }
        public double MaxX { get; set; }
        public double MaxY { get; set; }
        public double MaxZ { get; set; }

        public Envelope() { }
        public Envelope(double minX, double minY, double minZ, double maxX, double maxY, double maxZ)
        {
            MinX = minX; MinY = minY; MinZ = minZ; MaxX = maxX; MaxY = maxY; MaxZ = maxZ;
        }

        public IVector3 Center
        {
            get { return new Vector3((MinX + MaxX) / 2, (MinY + MaxY) / 2, (MinZ + MaxZ) / 2); }
        }
    }

    public interface IMatrix { }
}

namespace Gvitech.CityMaker.Common
{
    public interface IPropertySet { }

    public class PropertySet : IPropertySet { }
}

namespace Gvitech.CityMaker.Resource
{
    using Gvitech.CityMaker.Common;
    using Gvitech.CityMaker.Math;

    public interface IModel
    {
        IEnvelope Envelope { get; }
    }

    public interface IResourceFactory
    {
        void CreateModelAndImageFromFile(string strFile, ref IPropertySet images, ref IModel model, ref IMatrix matrix);
    }

    internal class Model : IModel
    {
        public IEnvelope Envelope { get; set; }
    }

    public class ResourceFactory : IResourceFactory
    {
        /// <summary>
        /// images and matrix are never assigned here, so the caller gets back whatever it passed
        /// in; the real resource factory fills both from the model file along with the model.
        /// </summary>
        public void CreateModelAndImageFromFile(string strFile, ref IPropertySet images, ref IModel model, ref IMatrix matrix)
        {
            if (!string.IsNullOrEmpty(strFile) && File.Exists(strFile))
                model = new Model { Envelope = new Envelope(-0.5, -0.5, -0.5, 0.5, 0.5, 0.5) };
            else
                model = null;
        }
    }
}

namespace Gvitech.CityMaker.FdeGeometry
{
    using Gvitech.CityMaker.Math;

    public enum gviGeometryType { gviGeometryModelPoint }

    public enum gviVertexAttribute { gviVertexAttributeZ }

    public interface IGeometry { }

    public interface IPoint : IGeometry
    {
        double X { get; set; }
        double Y { get; set; }
        double Z { get; set; }
    }

    public interface ISpatialCRS
    {
        string WKT { get; }
    }

    public interface IModelPoint : IPoint
    {
        void SetCoords(double x, double y, double z, double m, int id);
        string ModelName { get; set; }
        ISpatialCRS SpatialCRS { get; set; }
        IEnvelope ModelEnvelope { get; set; }
        float[] Matrix33 { get; set; }
        IEnvelope Envelope { get; }
    }

    public interface IGeometryFactory
    {
        IGeometry CreateGeometry(gviGeometryType t, gviVertexAttribute a);
    }

    internal class SpatialCRS : ISpatialCRS
    {
        public string WKT { get; set; }
    }

    public class CRSFactory
    {
        public ISpatialCRS CreateFromWKT(string wkt)
        {
            return new SpatialCRS { WKT = wkt };
        }
    }

    internal class GeoPoint : IPoint
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }

    internal class ModelPoint : GeoPoint, IModelPoint
    {
        private float[] m_matrix;

        public string ModelName { get; set; }
        public ISpatialCRS SpatialCRS { get; set; }
        public IEnvelope ModelEnvelope { get; set; }

        public void SetCoords(double x, double y, double z, double m, int id)
        {
            X = x; Y = y; Z = z;
        }

        // Kept as a copy so later changes to the caller's array do not move the model.
        public float[] Matrix33
        {
            get { return m_matrix == null ? null : (float[])m_matrix.Clone(); }
            set { m_matrix = value == null ? null : (float[])value.Clone(); }
        }

        public IEnvelope Envelope
        {
            get
            {
                IEnvelope e = ModelEnvelope ?? new Envelope(-0.5, -0.5, -0.5, 0.5, 0.5, 0.5);
                return new Envelope(X + e.MinX, Y + e.MinY, Z + e.MinZ, X + e.MaxX, Y + e.MaxY, Z + e.MaxZ);
            }
        }
    }

    public class GeometryFactory : IGeometryFactory
    {
        public IGeometry CreateGeometry(gviGeometryType t, gviVertexAttribute a)
        {
            if (t == gviGeometryType.gviGeometryModelPoint)
                return new ModelPoint();
            return null;
        }
    }
}

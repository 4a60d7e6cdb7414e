// Stand-in for AutoCAD's Autodesk.AutoCAD.Geometry (acdbmgd.dll): points and vectors with the members
// CSysVars calls. Set changes the value in place, as InteropUtils expects of its ref parameters.
namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>
    /// Four value types, each holding two or three double coordinates set by its constructor and
    /// read back through X, Y and, for the 3d types, Z.
    /// </summary>
    public struct Point2d
    {
        private double m_x, m_y;

        public Point2d(double x, double y)
        {
            m_x = x; m_y = y;
        }

        public double X { get { return m_x; } }
        public double Y { get { return m_y; } }

        public void Set(double x, double y)
        {
            m_x = x; m_y = y;
        }
    }

    public struct Point3d
    {
        private double m_x, m_y, m_z;

        public Point3d(double x, double y, double z)
        {
            m_x = x; m_y = y; m_z = z;
        }

        public double X { get { return m_x; } }
        public double Y { get { return m_y; } }
        public double Z { get { return m_z; } }

        public void Set(double x, double y, double z)
        {
            m_x = x; m_y = y; m_z = z;
        }
    }

    public struct Vector2d
    {
        private double m_x, m_y;

        public Vector2d(double x, double y)
        {
            m_x = x; m_y = y;
        }

        public double X { get { return m_x; } }
        public double Y { get { return m_y; } }

        public void Set(double x, double y)
        {
            m_x = x; m_y = y;
        }
    }

    public struct Vector3d
    {
        private double m_x, m_y, m_z;

        public Vector3d(double x, double y, double z)
        {
            m_x = x; m_y = y; m_z = z;
        }

        public double X { get { return m_x; } }
        public double Y { get { return m_y; } }
        public double Z { get { return m_z; } }

        public void Set(double x, double y, double z)
        {
            m_x = x; m_y = y; m_z = z;
        }
    }
}

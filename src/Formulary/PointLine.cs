/*
 * Holds a point as four floats x, y, z and a. A Line is two such points stored field by field.
 */
namespace De.Selmerex.Utility.Formulary
{
    /// <summary>
    /// point XYZA
    /// </summary>
    public struct point
    {
        public float x;
        public float y;
        public float z;
        public float a;

        public point(float x, float y, float z, float a)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.a = a;
        }
    }

    /// <summary>
    /// Line with tw ppoint XYZA
    /// </summary>
    public struct Line
    {
        public float x1;
        public float y1;
        public float z1;
        public float a1;
        public float x2;
        public float y2;
        public float z2;
        public float a2;

        /// <summary>
        /// Each array must hold at least four values, read as x, y, z, a in that order; any further
        /// entries are ignored.
        /// </summary>
        public Line(float[] p1, float[] p2)
        {
            this.x1 = p1[0];
            this.y1 = p1[1];
            this.z1 = p1[2];
            this.a1 = p1[3];
            this.x2 = p2[0];
            this.y2 = p2[1];
            this.z2 = p2[2];
            this.a2 = p2[3];
        }
    }
}

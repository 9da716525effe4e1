/*
 * Approximates a polyline with a B-spline sampled at evenly spaced parameter values. Create resets
 * the output and first-point flag, seeds poly from the first input position and calls bspline.
 * bspline builds the knot vector with compute_intervals, evaluates samples through compute_point
 * and the recursive blend, and passes consecutive samples as segments to Add2OutputPolyList.
 * Add2OutputPolyList writes X, Y, Z and A into the shared poly and appends poly.ToByteArray().
 */
using System.Collections.Generic;

namespace De.Selmerex.Utility.Formulary
{
    /// <summary>
    /// Shortly spoken DXF:
    /// Any point on the spline segment can be evaluated to any precision desired.
    /// The computation of a point on a spline segment is done from the following equation,
    ///            k + d - i
    ///     P(u) = Σ Np,i(u) * Di
    ///            i = k
    ///   with
    ///      d    = degree of spline curve
    ///      Np,i = basis functions of the DB-Splines
    ///      u    = the parameter
    ///      Di   = control vertices
    ///      
    /// 0   1   2   3   4   5   6   7   8   9   10   <- SplineKnots [or u-values] versus node value
    /// |-------------|-------------|-------------|Rule 1 (basis function)               Specifications:
    ///       |-------------|-------------|-------Rule 2 Knot[j+m-i] - Knot[j+i]         Degree  3
    ///             |-------------|-------------|-Rule 3 for KnotInterval=Knot[i]<=u<n    OrderOfCurve 4
    ///                                             Rule 3 for u=n-1                    Parameter u 0..n
    /// </summary>
    public class Spline
    {
        private bool myFirst = true;
        /// <summary>
        /// degree is used as t in compute_intervals and blend, whose base case is t == 1.
        /// </summary>
        private int degree = 3;
        private List<byte[]> outPolyList = new List<byte[]>();
        private De.Selmerex.Source.Position poly = new De.Selmerex.Source.Position();

        /// <summary>
        /// The degree is left as a settable parameter for purposes of developing
        /// other spline curves
        /// </summary>
        public int Degree
        {
            set { degree = value; }
        }

        public List<byte[]> Create(List<byte[]> polylist)
        {
            outPolyList = new List<byte[]>();
            myFirst = true;
            if (polylist.Count > 0)
            {
                this.poly = new De.Selmerex.Source.Position();
                this.poly.Set(polylist[0]);
                bspline(null, 1, polylist);
            }
            return outPolyList;
        }

        /// <summary>
        /// Diese Procedure is clearly optimizable.
        /// </summary>
        private void bspline(float[] u, int fitPNr, List<byte[]> aPolylist)
        {
            float inc, interval;
            point output;  
            int splinesegcount = 300;
            point[] splinepnts = new point[splinesegcount]; // Result of point[]
            point lastpnt; // letzter point
            bool drawline = false;
            float[] linepnt1 = new float[4];
            float[] linepnt2 = new float[4];
            Line line;
            // With n = Count - 1, the knot array has n + t + 1 entries, enough for the highest
            // index blend reads, u[k + t] with k = n.
            float[] intervals = new float[aPolylist.Count - 1 + this.degree + 2];
            this.compute_intervals(ref intervals, aPolylist.Count - 1, this.degree);
            lastpnt.x = De.Selmerex.Source.PosEditor.GetX(aPolylist[0]).Value;
            lastpnt.y = De.Selmerex.Source.PosEditor.GetY(aPolylist[0]).Value;
            lastpnt.z = De.Selmerex.Source.PosEditor.GetZ(aPolylist[0]).Value;
            lastpnt.a = De.Selmerex.Source.PosEditor.GetA(aPolylist[0]).Value;

            /* Recomputation of point[] taking more intervals than the original ones */
            inc = (float)(aPolylist.Count - 1 - this.degree + 2) / (splinesegcount - 1);

            // inc spreads 299 steps over the parameter range 0 to n - t + 2. For example, 5 points
            // with degree 3 give inc = 3/299; the loop takes 298 samples, so v stays below 3.
            interval = 0;

            for (int i = 0; i < splinesegcount - 2; i++)
            {
                if (fitPNr > 0)
                    this.compute_point(intervals, interval, aPolylist, out output);
                else
                    this.compute_point(u, interval, aPolylist, out output);

                linepnt2[0] = splinepnts[i].x = output.x;
                linepnt2[1] = splinepnts[i].y = output.y;
                linepnt2[2] = splinepnts[i].z = output.z;
                linepnt2[3] = splinepnts[i].a = output.a;
                interval += inc;
                if (drawline == true)
                {
                    line = new Line(linepnt1, linepnt2);
                    // A segment with an endpoint exactly at the origin in all four coordinates is
                    // not output and does not move lastpnt.
                    if (linepnt1[0] != 0 || linepnt1[1] != 0 || linepnt1[2] != 0 || linepnt1[3] != 0)
                    {
                        if (linepnt2[0] != 0 || linepnt2[1] != 0 || linepnt2[2] != 0 || linepnt2[3] != 0)
                        {
                            Add2OutputPolyList(line);
                            lastpnt.x = linepnt2[0];
                            lastpnt.y = linepnt2[1];
                            lastpnt.z = linepnt2[2];
                            lastpnt.a = linepnt2[3];
                        }
                    }
                }
                linepnt1[0] = linepnt2[0];
                linepnt1[1] = linepnt2[1];
                linepnt1[2] = linepnt2[2];
                linepnt1[3] = linepnt2[3];
                drawline = true;
            }

            // The end point is copied from the last input position rather than evaluated, because
            // at the final knot value blend's half-open test gives every weight 0.
            linepnt2[0] = splinepnts[splinesegcount - 1].x = De.Selmerex.Source.PosEditor.GetX(aPolylist[aPolylist.Count-1]).Value;
            linepnt2[1] = splinepnts[splinesegcount - 1].y = De.Selmerex.Source.PosEditor.GetY(aPolylist[aPolylist.Count - 1]).Value;
            linepnt2[2] = splinepnts[splinesegcount - 1].z = De.Selmerex.Source.PosEditor.GetZ(aPolylist[aPolylist.Count - 1]).Value;
            linepnt2[3] = splinepnts[splinesegcount - 1].a = De.Selmerex.Source.PosEditor.GetA(aPolylist[aPolylist.Count - 1]).Value;

            linepnt1[0] = lastpnt.x;
            linepnt1[1] = lastpnt.y;
            linepnt1[2] = lastpnt.z;
            linepnt1[3] = lastpnt.a;

            // This closing segment, from the last output point to the last input position, is
            // always added.
            line = new Line(linepnt1, linepnt2);
            Add2OutputPolyList(line);
        }

        /// <summary>
        /// Spline simplified
        /// </summary>
        private void compute_intervals(ref float[] u, int n, int t)
        {
            // For n = 4, t = 3 the loop gives 0,0,0,1,2,3,3,3; the repeated end values pin the
            // curve to the first and last control points.
            for (int j = 0; j <= n + t; j++)
            {
                if (j < t)
                    u[j] = 0;
                else if (t <= j && j <= n)
                    u[j] = j - t + 1;
                else if (j > n)
                    u[j] = n - t + 2;
            }
        }

        private void compute_point(float[] u, float v, List<byte[]> aPolylist, out point outputxyza)
        {
            outputxyza.x = 0; outputxyza.y = 0; outputxyza.z = 0; outputxyza.a =0;  /* initialize it to be zero */
            // Each control point is weighted by its basis value; blend is zero outside a point's
            // knot span, so only nearby points contribute.
            for (int k = 0; k < aPolylist.Count; k++)
            {
                float b = this.blend(k, this.degree, u, v);
                outputxyza.x += De.Selmerex.Source.PosEditor.GetX(aPolylist[k]).Value * b;
                outputxyza.y += De.Selmerex.Source.PosEditor.GetY(aPolylist[k]).Value * b;
                outputxyza.z += De.Selmerex.Source.PosEditor.GetZ(aPolylist[k]).Value * b;
                outputxyza.a += De.Selmerex.Source.PosEditor.GetA(aPolylist[k]).Value * b;
            }
        }

        private float blend(int k, int t, float[] u, float v)
        {
            float value;

            // With t == 1 the basis is a step over the half-open span [u[k], u[k+1]), so v equal
            // to the last knot matches no span.
            if (t == 1)
            {
                if ((u[k] <= v) && (v < u[k + 1]))
                {
                    value = 1;
                }
                else
                {
                    value = 0;
                }
            }
            else
            {
                /* degree greater than 1 so compute the riminder for the two terms of the recursive equation */

                if ((u[k + t - 1] == u[k]) && (u[k + t] == u[k + 1]))
                {
                    // Repeated knots make a denominator zero, and these branches drop that term.
                    // Trace for knots 0,0,0,1,2,3,3,3 with k = 0, t = 3, v = 0: the second term
                    // gives (1-0)/(1-0) times blend(1,2), which is 1 times blend(2,1) = 1. So the
                    // first point gets weight 1.
                    value = 0;
                }
                else if (u[k + t - 1] == u[k])
                {
                    value = ((u[k + t] - v) / (u[k + t] - u[k + 1])) * blend(k + 1, t - 1, u, v);
                }
                else if (u[k + t] == u[k + 1])
                {
                    value = ((v - u[k]) / (u[k + t - 1] - u[k])) * blend(k, t - 1, u, v);
                }
                else
                {
                    value = ((v - u[k]) / (u[k + t - 1] - u[k])) * blend(k, t - 1, u, v) +
                            ((u[k + t] - v) / (u[k + t] - u[k + 1])) * blend(k + 1, t - 1, u, v);
                }
            }

            return value;
        }

        private void Add2OutputPolyList(Line line)
        {
            // The first accepted segment adds both endpoints, later ones only their end, since
            // each start equals the previous end.
            if (myFirst == true)
            {
                poly.X = line.x1;
                poly.Y = line.y1;
                poly.Z = line.z1;
                poly.A = line.a1;
                outPolyList.Add(poly.ToByteArray());
                myFirst = false;
            }
            // Only X, Y, Z and A are assigned; the rest of poly stays as Create set it from the
            // first input.
            poly.X = line.x2;
            poly.Y = line.y2;
            poly.Z = line.z2;
            poly.A = line.a2;
            outPolyList.Add(poly.ToByteArray());
        }

    }
}

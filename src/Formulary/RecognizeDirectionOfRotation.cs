/*
 * Keeps a signed sum S over successive triples of polygon points. Each Collect compares the sign
 * pattern of the two edge deltas and adds or subtracts the second edge's length. SetBegin clears S
 * and the start flag, and the first Collect after it also adds the first edge's length.
 */
using System;

namespace De.Selmerex.Utility.Formulary
{
    public class RecognizeDirectionOfRotation
    {
        private double myS = 0;
        private bool myStart = true;

        public RecognizeDirectionOfRotation()
        {
        }

        public void SetBegin()
        {
            myS = 0;
            myStart = true;
        }

        public void Collect(De.Selmerex.Source.Position aPolygon1, De.Selmerex.Source.Position aPolygon2, De.Selmerex.Source.Position aPolygon3)
        {
            double lVectorLength1 = MathEx.VectorLength(aPolygon1.GetPointD(), aPolygon2.GetPointD());
            double lVectorLength2 = MathEx.VectorLength(aPolygon2.GetPointD(), aPolygon3.GetPointD());

            if (myStart)
            {
                myS += lVectorLength1;
                myStart = false;
            }

            double lDX1 = aPolygon1.X.Value - aPolygon2.X.Value;
            double lDY1 = aPolygon1.Y.Value - aPolygon2.Y.Value;
            double lDX2 = aPolygon2.X.Value - aPolygon3.X.Value;
            double lDY2 = aPolygon2.Y.Value - aPolygon3.Y.Value;
            // The Acos values lie between 0 and pi/2 when the ratio is at most 1; only the four
            // same-quadrant cases at the end compare them.
            double lDXW1 = System.Math.Acos(System.Math.Abs(lDX1 / lVectorLength1));
            double lDXW2 = System.Math.Acos(System.Math.Abs(lDX2 / lVectorLength2));

            // 1. VORZEICHEN WECHSEL 1-2
            if (lDX1 <= 0 && lDY1 >= 0 && lDX2 <= 0 && lDY2 <= 0)
            {
                myS -= lVectorLength2;
            }
            // These tests use <= and >=, so zero deltas can satisfy several of them in one call;
            // each matching test applies its own change.
            if (lDX1 >= 0 && lDY1 >= 0 && lDX2 >= 0 && lDY2 <= 0)
            {
                myS += lVectorLength2;
            }
            if (lDX1 <= 0 && lDY1 >= 0 && lDX2 >= 0 && lDY2 >= 0)
            {
                myS += lVectorLength2;
            }

            //2. VORZEICHEN WECHSEL 4-1
            if (lDX1 <= 0 && lDY1 <= 0 && lDX2 >= 0 && lDY2 <= 0)
            {
                myS -= lVectorLength2;
            }
            if (lDX1 <= 0 && lDY1 <= 0 && lDX2 <= 0 && lDY2 >= 0)
            {
                myS += lVectorLength2;
            }
            if (lDX1 >= 0 && lDY1 <= 0 && lDX2 >= 0 && lDY2 >= 0)
            {
                myS -= lVectorLength2;
            }

            // 3. VORZEICHEN WECHSEL 3-4
            if (lDX1 >= 0 && lDY1 <= 0 && lDX2 <= 0 && lDY2 <= 0)
            {
                myS += lVectorLength2;
            }
            if (lDX1 >= 0 && lDY1 >= 0 && lDX2 <= 0 && lDY2 >= 0)
            {
                myS -= lVectorLength2;
            }

            // Gleichzeitige VORZEICHENÄNDERUNG
            if (lDX1 < 0 && lDY1 < 0 && lDX2 < 0 && lDY2 < 0)
            {
                // Here both edges fall into the same quadrant, so comparing the two Acos values
                // picks the sign; the last two quadrants reverse that choice.
                if (lDXW1 < lDXW2) myS -= lVectorLength2;
                else myS += lVectorLength2;
            }

            if (lDX1 > 0 && lDY1 > 0 && lDX2 > 0 && lDY2 > 0)
            {
                if (lDXW1 < lDXW2) myS -= lVectorLength2;
                else myS += lVectorLength2;
            }

            if (lDX1 > 0 && lDY1 < 0 && lDX2 > 0 && lDY2 < 0)
            {
                if (lDXW1 < lDXW2) myS += lVectorLength2;
                else myS -= lVectorLength2;
            }

            if (lDX1 < 0 && lDY1 > 0 && lDX2 < 0 && lDY2 > 0)
            {
                if (lDXW1 < lDXW2)
                {
                    myS += lVectorLength2;
                }
                else
                {
                    myS -= lVectorLength2;
                }
            }
        }

        public double S
        {
            get { return myS; }
        }
    }
}

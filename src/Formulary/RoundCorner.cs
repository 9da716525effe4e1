/*
 * Computes the geometry for rounding the corner at p2 between the segments p1→p2 and p2→p3 into a
 * circular arc. Create finds the corner angle a with VectorAngle and returns null outside an
 * allowed window. Otherwise it derives d, the distance from p2 to each tangent point, clamps d to
 * half the shorter segment and derives the radius from it. Sign tests on the coordinate deltas
 * then place both tangent points, the arc centre and the G2 flag. The results come back in an
 * RCOutput.
 */
using System.Collections;
using De.Selmerex.Source;

namespace De.Selmerex.Utility.Formulary
{
	/// <summary>
	/// Exposes a single operation, Create, whose only instance state used is the VectorAngle helper
	/// held below.
	/// </summary>
	public class RoundCorner
	{
		/// <summary>
		/// Angle helper queried twice in each Create call, with the same four points and different
		/// flag arguments.
		/// </summary>
		private VectorAngle myVectorAngle = new VectorAngle();
		private ArrayList myArrayList = new ArrayList();
		
		public RoundCorner()
		{
		}


		/// <summary>
		/// create roundcorners in output-object by given parameters
		/// </summary>
		/// <param name="aPolygon1">point 1 (position-class)</param>
		/// <param name="aPolygon2">point 2 (position-class)</param>
		/// <param name="aPolygon3">point 3 (position-class)</param>
		/// <param name="aD">radius of arc</param>
		/// <param name="aFromAngle">minimum angle</param>
		public RCOutput Create(Position aPolygon1 , Position aPolygon2 , Position aPolygon3 , double aD , double aFromAngle)
		{
			// The two calls pass the same segments p1→p2 and p2→p3 and differ only in the fifth
			// argument; the smaller of the two results becomes a, the angle every later step works
			// with.
			double a = myVectorAngle.Get(aPolygon1.GetPointF() , aPolygon2.GetPointF() ,
				aPolygon2.GetPointF() , aPolygon3.GetPointF() , true, true);

			double b = myVectorAngle.Get(aPolygon1.GetPointF() , aPolygon2.GetPointF() ,
				aPolygon2.GetPointF() , aPolygon3.GetPointF() , false, true);

			

			// c is the lower limit compared against a below; aFromAngle goes through MathEx.Radian
			// before that comparison.
			double c = MathEx.Radian(aFromAngle);

			if (a > b)
			{
				a = b;
			}

			// No output is built for corners outside the window: a above 3.135, just short of π
			// (about 3.1416), or a below the minimum c. Callers must handle the null result.
			if(a > 3.135 || a < c)//c = minimum angle
			{
				return null;
			}

			// d is the distance from the corner p2 to each tangent point. Example: aD = 10 and a =
			// π/2 give cos(π/4) = 0.7071 and sqrt(1 − 0.7071) = 0.5412, so d = 20 × 0.5412 /
			// 0.7071 ≈ 15.31.
			double d = (aD + aD) * System.Math.Sqrt(1.0 - System.Math.Cos(a/2.0)) / System.Math.Cos(a/2.0);	//Protractor to d

			// Segment lengths are taken from the double-precision points, as are the deltas further
			// down, so a delta never exceeds its length.
			double l1 =MathEx.VectorLength(aPolygon1.GetPointD() , aPolygon2.GetPointD()) ;

			double l2 =MathEx.VectorLength(aPolygon2.GetPointD() , aPolygon3.GetPointD()) ;

			double l3 = l1;

			// l3 is the shorter of the two segment lengths; when both are equal it stays l1.
			if(l1 > l2)				//the minimum size of vector (l1 and l2)
			{
				l3 = l2;
			}

			// Clamps d so neither tangent point lands beyond the middle of the shorter segment.
			// Continuing the example with l1 = 20 and l2 = 30: 2d ≈ 30.6 exceeds 20, so d becomes
			// 10.
			if(l3 < 2.0 * d)	//reduce the protractor
			{
				d = l3 / 2.0;
			}

			RCOutput cOutput = new RCOutput();

			// Uses the possibly clamped d, so shortening d also shrinks the arc. Since tan(π/2 −
			// a/2) equals 1/tan(a/2), this is d·tan(a/2); for a = π/2 and d = 10 it gives 10.
			cOutput.Radius = d / System.Math.Tan(System.Math.PI / 2.0 - a / 2.0);	//calculated radius

			// l4 and l5 point from p2 towards p1, but l6 and l7 point from p3 towards p2, so a
			// negative l6 means p3 has the larger X. The sign tests below rely on this mixed
			// orientation.
			double l4 = (double)aPolygon1.X - (double)aPolygon2.X;
			double l5 = (double)aPolygon1.Y - (double)aPolygon2.Y;
			double l6 = (double)aPolygon2.X - (double)aPolygon3.X;
			double l7 = (double)aPolygon2.Y - (double)aPolygon3.Y;

			// l8 and l9 are the angles of the two segments against the X axis, folded into 0..π/2
			// by the Abs; the sign blocks below restore the direction by choosing + or − for each
			// cosine and sine term. Example: p1 = (10,10) and p2 = (0,0) give l4 = 10, l1 ≈ 14.14,
			// l8 = acos(0.7071) = π/4.
			double l8 = System.Math.Acos(System.Math.Abs(l4	/ l1)); //cos(alpha)
			double l9 = System.Math.Acos(System.Math.Abs(l6	/ l2)); //cos(beta)

			//calculation of sectors
			if(a < System.Math.PI / 2.0)
			{
				// Below π/2, twelve independent if blocks each match one sign pattern of p1 and p3
				// relative to p2 and set the tangent points, centre and G2 together. They are not
				// chained with else, so where equal coordinates let several blocks match, the last
				// one wins. If none matches, the output keeps its initial PointD instances and G2
				// = true. This block takes p1 and p3 both at larger-or-equal X and Y than p2.
				if(l4 >= 0 && 
					l5 >= 0 && 
					l6 <= 0 && 
					l7 <= 0)
				{
					// Each tangent point is p2 moved by d along its segment: Point1 towards p1 at
					// angle l8, Point2 towards p3 at angle l9. p2 passes through float first. With
					// p1 = (10,10), p2 = (0,0), p3 = (10,0) and d = 4: Point1 ≈ (2.83, 2.83),
					// Point2 = (4, 0).
					cOutput.Point1.X = (float)aPolygon2.X + d * System.Math.Cos(l8);	//free arc
					cOutput.Point1.Y = (float)aPolygon2.Y + d * System.Math.Sin(l8);	//free arc
					cOutput.Point2.X = (float)aPolygon2.X + d * System.Math.Cos(l9);	//free arc
					cOutput.Point2.Y = (float)aPolygon2.Y + d * System.Math.Sin(l9);	//free arc

					// Both segments leave p2 into the same quadrant, so the signs alone do not
					// settle on which side of the second segment the centre lies; comparing the
					// folded angles decides. In the example l8 = π/4 is not below l9 = 0, so the
					// else branch runs.
					if(l8 < l9)
					{
						// The centre sits Radius away from Point2, perpendicular to the second
						// segment: (cos(π/2 − l9), sin(π/2 − l9)) equals (sin l9, cos l9), and one
						// flipped sign makes it perpendicular to the segment direction (cos l9,
						// sin l9).
						cOutput.CentreCircle.X = cOutput.Point2.X + cOutput.Radius * System.Math.Cos(System.Math.PI / 2.0 - l9);		//Offset CentreCircle between Point1 and Point2
						cOutput.CentreCircle.Y = cOutput.Point2.Y + (cOutput.Radius * System.Math.Sin(System.Math.PI / 2.0 - l9)) * -1;

						cOutput.G2 = true;
					}
					else
					{
						// Example continued: l9 = 0 puts the centre at (4, Radius). If a comes out
						// as π/4 with d = 4, Radius ≈ 1.657, and that centre is also 1.657 from
						// the line through p2 and p1, so the arc touches both segments.
						cOutput.CentreCircle.X = cOutput.Point2.X - cOutput.Radius * System.Math.Cos(System.Math.PI / 2.0 - l9);
						cOutput.CentreCircle.Y = cOutput.Point2.Y + cOutput.Radius * System.Math.Sin(System.Math.PI / 2.0 - l9);

						cOutput.G2 = false;
					}
				}

				// Here p1 has larger X and Y than p2, while p3 has larger X and smaller Y. This
				// and the other strict blocks test the raw coordinates cast to float, so values
				// equal at float precision match none of them. The neighbours sit in adjacent
				// quadrants, where the centre's side is fixed without a tie-break.
				if((float)aPolygon1.X > (float)aPolygon2.X && (float)aPolygon1.Y > (float)aPolygon2.Y && (float)aPolygon2.X < (float)aPolygon3.X && (float)aPolygon2.Y > (float)aPolygon3.Y )
				{
					cOutput.Point1.X = (float)aPolygon2.X + d * System.Math.Cos(l8);
					cOutput.Point1.Y = (float)aPolygon2.Y + d * System.Math.Sin(l8);
					cOutput.Point2.X = (float)aPolygon2.X + d * System.Math.Cos(l9);
					cOutput.Point2.Y = (float)aPolygon2.Y - d * System.Math.Sin(l9);

					cOutput.CentreCircle.X = cOutput.Point2.X + cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);
					cOutput.CentreCircle.Y = cOutput.Point2.Y + cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);

					cOutput.G2 = false;					
				}

				if((float)aPolygon1.X > (float)aPolygon2.X && (float)aPolygon1.Y < (float)aPolygon2.Y && (float)aPolygon2.X < (float)aPolygon3.X && (float)aPolygon2.Y < (float)aPolygon3.Y )
				{
					cOutput.Point1.X = (float)aPolygon2.X + d * System.Math.Cos(l8);	 
					cOutput.Point1.Y = (float)aPolygon2.Y - d * System.Math.Sin(l8);
					cOutput.Point2.X = (float)aPolygon2.X + d * System.Math.Cos(l9);
					cOutput.Point2.Y = (float)aPolygon2.Y + d * System.Math.Sin(l9);

					cOutput.CentreCircle.X = cOutput.Point2.X + cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);
					cOutput.CentreCircle.Y = cOutput.Point2.Y - cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);

					cOutput.G2 = true;
				}

				// Inclusive same-quadrant block like the first one, with both neighbours at
				// larger-or-equal X and smaller-or-equal Y; it needs the l8 < l9 tie-break for the
				// same reason.
				if(l4 >= 0 && 
					l5 <= 0 && 
					l6 <= 0 && 
					l7 >= 0)
				{
					cOutput.Point1.X = (float)aPolygon2.X + d * System.Math.Cos(l8);
					cOutput.Point1.Y = (float)aPolygon2.Y - d * System.Math.Sin(l8);
					cOutput.Point2.X = (float)aPolygon2.X + d * System.Math.Cos(l9);
					cOutput.Point2.Y = (float)aPolygon2.Y - d * System.Math.Sin(l9);

					if(l8 < l9)
					{
						cOutput.CentreCircle.X = cOutput.Point2.X + cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);
						cOutput.CentreCircle.Y = cOutput.Point2.Y + cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);

						cOutput.G2 = false;
					}
					else
					{
						cOutput.CentreCircle.X = cOutput.Point2.X - cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);
						cOutput.CentreCircle.Y = cOutput.Point2.Y - cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);

						cOutput.G2 = true;
					}
				}

				if((float)aPolygon1.X > (float)aPolygon2.X && (float)aPolygon1.Y < (float)aPolygon2.Y && (float)aPolygon2.X > (float)aPolygon3.X && (float)aPolygon2.Y > (float)aPolygon3.Y )
				{
					cOutput.Point1.X = (float)aPolygon2.X + d * System.Math.Cos(l8);
					cOutput.Point1.Y = (float)aPolygon2.Y - d * System.Math.Sin(l8);
					cOutput.Point2.X = (float)aPolygon2.X - d * System.Math.Cos(l9);
					cOutput.Point2.Y = (float)aPolygon2.Y - d * System.Math.Sin(l9);

					cOutput.CentreCircle.X = cOutput.Point2.X + cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);
					cOutput.CentreCircle.Y = cOutput.Point2.Y - cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);

					cOutput.G2 = false;
				}

				if((float)aPolygon1.X < (float)aPolygon2.X && (float)aPolygon1.Y < (float)aPolygon2.Y && (float)aPolygon2.X < (float)aPolygon3.X && (float)aPolygon2.Y > (float)aPolygon3.Y )
				{
					cOutput.Point1.X = (float)aPolygon2.X - d * System.Math.Cos(l8);
					cOutput.Point1.Y = (float)aPolygon2.Y - d * System.Math.Sin(l8);
					cOutput.Point2.X = (float)aPolygon2.X + d * System.Math.Cos(l9);
					cOutput.Point2.Y = (float)aPolygon2.Y - d * System.Math.Sin(l9);

					cOutput.CentreCircle.X = cOutput.Point2.X - cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);
					cOutput.CentreCircle.Y = cOutput.Point2.Y - cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);

					cOutput.G2 = true;					
				}

				// Same-quadrant case with both neighbours at smaller-or-equal X and Y; the deltas
				// are compared as float coordinates here.
				if((float)aPolygon1.X <= (float)aPolygon2.X && (float)aPolygon1.Y <= (float)aPolygon2.Y && (float)aPolygon2.X >= (float)aPolygon3.X && (float)aPolygon2.Y >= (float)aPolygon3.Y )
				{
					cOutput.Point1.X = (float)aPolygon2.X - d * System.Math.Cos(l8);
					cOutput.Point1.Y = (float)aPolygon2.Y - d * System.Math.Sin(l8);
					cOutput.Point2.X = (float)aPolygon2.X - d * System.Math.Cos(l9);
					cOutput.Point2.Y = (float)aPolygon2.Y - d * System.Math.Sin(l9);

					if(l8 < l9)
					{
						cOutput.CentreCircle.X = cOutput.Point2.X - cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);
						cOutput.CentreCircle.Y = cOutput.Point2.Y + cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);

						cOutput.G2 = true;
					}
					else
					{
						cOutput.CentreCircle.X = cOutput.Point2.X + cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);
						cOutput.CentreCircle.Y = cOutput.Point2.Y - cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);

						cOutput.G2 = false;
					}
				}

				if((float)aPolygon1.X < (float)aPolygon2.X && (float)aPolygon1.Y > (float)aPolygon2.Y && (float)aPolygon2.X > (float)aPolygon3.X && (float)aPolygon2.Y > (float)aPolygon3.Y )
				{
					cOutput.Point1.X = (float)aPolygon2.X - d * System.Math.Cos(l8);
					cOutput.Point1.Y = (float)aPolygon2.Y + d * System.Math.Sin(l8);
					cOutput.Point2.X = (float)aPolygon2.X - d * System.Math.Cos(l9);
					cOutput.Point2.Y = (float)aPolygon2.Y - d * System.Math.Sin(l9);

					cOutput.CentreCircle.X = cOutput.Point2.X - cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);
					cOutput.CentreCircle.Y = cOutput.Point2.Y + cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);

					cOutput.G2 = true;	
				}

				if((float)aPolygon1.X < (float)aPolygon2.X && (float)aPolygon1.Y < (float)aPolygon2.Y && (float)aPolygon2.X > (float)aPolygon3.X && (float)aPolygon2.Y < (float)aPolygon3.Y )
				{
					cOutput.Point1.X = (float)aPolygon2.X - d * System.Math.Cos(l8);
					cOutput.Point1.Y = (float)aPolygon2.Y - d * System.Math.Sin(l8);
					cOutput.Point2.X = (float)aPolygon2.X - d * System.Math.Cos(l9);
					cOutput.Point2.Y = (float)aPolygon2.Y + d * System.Math.Sin(l9);

					cOutput.CentreCircle.X = cOutput.Point2.X - cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);
					cOutput.CentreCircle.Y = cOutput.Point2.Y - cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);

					cOutput.G2 = false;	
				}

				// Last same-quadrant case: both neighbours at smaller-or-equal X and
				// larger-or-equal Y.
				if((float)aPolygon1.X <= (float)aPolygon2.X && (float)aPolygon1.Y >= (float)aPolygon2.Y && (float)aPolygon2.X >= (float)aPolygon3.X && (float)aPolygon2.Y <= (float)aPolygon3.Y )
				{
					cOutput.Point1.X = (float)aPolygon2.X - d * System.Math.Cos(l8);
					cOutput.Point1.Y = (float)aPolygon2.Y + d * System.Math.Sin(l8);
					cOutput.Point2.X = (float)aPolygon2.X - d * System.Math.Cos(l9);
					cOutput.Point2.Y = (float)aPolygon2.Y + d * System.Math.Sin(l9);

					if(l8 < l9)
					{
						cOutput.CentreCircle.X = cOutput.Point2.X - cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);
						cOutput.CentreCircle.Y = cOutput.Point2.Y - cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);

						cOutput.G2 = false;
					}
					else
					{
						cOutput.CentreCircle.X = cOutput.Point2.X + cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);
						cOutput.CentreCircle.Y = cOutput.Point2.Y + cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);

						cOutput.G2 = true;
					}
				}

				if((float)aPolygon1.X < (float)aPolygon2.X && (float)aPolygon1.Y > (float)aPolygon2.Y && (float)aPolygon2.X < (float)aPolygon3.X && (float)aPolygon2.Y < (float)aPolygon3.Y )
				{
					cOutput.Point1.X = (float)aPolygon2.X - d * System.Math.Cos(l8);
					cOutput.Point1.Y = (float)aPolygon2.Y + d * System.Math.Sin(l8);
					cOutput.Point2.X = (float)aPolygon2.X + d * System.Math.Cos(l9);
					cOutput.Point2.Y = (float)aPolygon2.Y + d * System.Math.Sin(l9);

					cOutput.CentreCircle.X = cOutput.Point2.X - cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);
					cOutput.CentreCircle.Y = cOutput.Point2.Y + cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);

					cOutput.G2 = false;
				}

				// The final acute block, so its result overrides any earlier block that also
				// matched.
				if((float)aPolygon1.X > (float)aPolygon2.X && (float)aPolygon1.Y > (float)aPolygon2.Y && (float)aPolygon2.X > (float)aPolygon3.X && (float)aPolygon2.Y < (float)aPolygon3.Y )
				{
					cOutput.Point1.X = (float)aPolygon2.X + d * System.Math.Cos(l8);
					cOutput.Point1.Y = (float)aPolygon2.Y + d * System.Math.Sin(l8);
					cOutput.Point2.X = (float)aPolygon2.X - d * System.Math.Cos(l9);
					cOutput.Point2.Y = (float)aPolygon2.Y + d * System.Math.Sin(l9);

					cOutput.CentreCircle.X = cOutput.Point2.X + cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);
					cOutput.CentreCircle.Y = cOutput.Point2.Y + cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);

					cOutput.G2 = true;
				}
			}
			else
			{
				// From π/2 upwards, the tangent points and the centre are set in two separate
				// passes of independent if blocks, each again letting the last match win. In this
				// point pass, the first four blocks put p1 and p3 in opposite quadrants around p2
				// and accept zero deltas; the eight after them use strict signs for adjacent
				// quadrants.
				if(l4 <= 0 && 
					l5 <= 0 && 
					l6 <= 0 && 
					l7 <= 0)
				{
					cOutput.Point1.X = (float)aPolygon2.X - d * System.Math.Cos(l8);			//free arc
					cOutput.Point1.Y = (float)aPolygon2.Y - d * System.Math.Sin(l8);			//free arc
					cOutput.Point2.X = (float)aPolygon2.X + d * System.Math.Cos(l9);			//free arc
					cOutput.Point2.Y = (float)aPolygon2.Y + d * System.Math.Sin(l9);			//free arc	
				}

				if(l4 >= 0 && 
					l5 >= 0 && 
					l6 >= 0 && 
					l7 >= 0)
				{
					cOutput.Point1.X = (float)aPolygon2.X + d * System.Math.Cos(l8);	//free arc
					cOutput.Point1.Y = (float)aPolygon2.Y + d * System.Math.Sin(l8);	//free arc
					cOutput.Point2.X = (float)aPolygon2.X - d * System.Math.Cos(l9);	//free arc
					cOutput.Point2.Y = (float)aPolygon2.Y - d * System.Math.Sin(l9);	//free arc							
				}

				if(l4 >= 0.0 && l5 <= 0.0 && l6 >= 0.0 && l7 <= 0.0 )
				{
					cOutput.Point1.X = (float)aPolygon2.X + d * System.Math.Cos(l8);			//free arc
					cOutput.Point1.Y = (float)aPolygon2.Y - d * System.Math.Sin(l8);			//free arc
					cOutput.Point2.X = (float)aPolygon2.X - d * System.Math.Cos(l9);			//free arc
					cOutput.Point2.Y = (float)aPolygon2.Y + d * System.Math.Sin(l9);			//free arc						
				}

				if(l4 <= 0.0 && l5 >= 0.0 && l6 <= 0.0 && l7 >= 0.0 )
				{
					cOutput.Point1.X = (float)aPolygon2.X - d * System.Math.Cos(l8);			//free arc
					cOutput.Point1.Y = (float)aPolygon2.Y + d * System.Math.Sin(l8);			//free arc
					cOutput.Point2.X = (float)aPolygon2.X + d * System.Math.Cos(l9);			//free arc
					cOutput.Point2.Y = (float)aPolygon2.Y - d * System.Math.Sin(l9);			//free arc						
				}

				// Adjacent quadrants: p1 has smaller X and Y than p2, and p3 has larger X and
				// smaller Y. Example: p1 = (−10,−5), p2 = (0,0), p3 = (10,−5) match this block.
				if(l4 < 0.0 && l5 < 0.0 && l6 < 0.0 && l7 > 0.0 )
				{
					cOutput.Point1.X = (float)aPolygon2.X - d * System.Math.Cos(l8);			//free arc
					cOutput.Point1.Y = (float)aPolygon2.Y - d * System.Math.Sin(l8);			//free arc
					cOutput.Point2.X = (float)aPolygon2.X + d * System.Math.Cos(l9);			//free arc
					cOutput.Point2.Y = (float)aPolygon2.Y - d * System.Math.Sin(l9);			//free arc	
				}

				if(l4 > 0.0 && l5 < 0.0 && l6 > 0.0 && l7 > 0.0 )
				{
					cOutput.Point1.X = (float)aPolygon2.X + d * System.Math.Cos(l8);			//free arc
					cOutput.Point1.Y = (float)aPolygon2.Y - d * System.Math.Sin(l8);			//free arc
					cOutput.Point2.X = (float)aPolygon2.X - d * System.Math.Cos(l9);			//free arc
					cOutput.Point2.Y = (float)aPolygon2.Y - d * System.Math.Sin(l9);			//free arc	
				}

				if(l4 < 0.0 && l5 > 0.0 && l6 < 0.0 && l7 < 0.0 )
				{
					cOutput.Point1.X = (float)aPolygon2.X - d * System.Math.Cos(l8);			//free arc
					cOutput.Point1.Y = (float)aPolygon2.Y + d * System.Math.Sin(l8);			//free arc
					cOutput.Point2.X = (float)aPolygon2.X + d * System.Math.Cos(l9);			//free arc
					cOutput.Point2.Y = (float)aPolygon2.Y + d * System.Math.Sin(l9);			//free arc						
				}

				if(l4 > 0.0 && l5 > 0.0 && l6 > 0.0 && l7 < 0.0 )
				{
					cOutput.Point1.X = (float)aPolygon2.X + d * System.Math.Cos(l8);			//free arc
					cOutput.Point1.Y = (float)aPolygon2.Y + d * System.Math.Sin(l8);			//free arc
					cOutput.Point2.X = (float)aPolygon2.X - d * System.Math.Cos(l9);			//free arc
					cOutput.Point2.Y = (float)aPolygon2.Y + d * System.Math.Sin(l9);			//free arc						
				}

				if(l4 > 0.0 && l5 > 0.0 && l6 < 0.0 && l7 > 0.0 )
				{
					cOutput.Point1.X = (float)aPolygon2.X + d * System.Math.Cos(l8);			//free arc
					cOutput.Point1.Y = (float)aPolygon2.Y + d * System.Math.Sin(l8);			//free arc
					cOutput.Point2.X = (float)aPolygon2.X + d * System.Math.Cos(l9);			//free arc
					cOutput.Point2.Y = (float)aPolygon2.Y - d * System.Math.Sin(l9);			//free arc						
				}

				if(l4 > 0.0 && l5 < 0.0 && l6 < 0.0 && l7 < 0.0 )
				{
					cOutput.Point1.X = (float)aPolygon2.X + d * System.Math.Cos(l8);			//free arc
					cOutput.Point1.Y = (float)aPolygon2.Y - d * System.Math.Sin(l8);			//free arc
					cOutput.Point2.X = (float)aPolygon2.X + d * System.Math.Cos(l9);			//free arc
					cOutput.Point2.Y = (float)aPolygon2.Y + d * System.Math.Sin(l9);			//free arc						
				}

				if(l4 < 0.0 && l5 > 0.0 && l6 > 0.0 && l7 > 0.0 )
				{
					cOutput.Point1.X = (float)aPolygon2.X - d * System.Math.Cos(l8);			//free arc
					cOutput.Point1.Y = (float)aPolygon2.Y + d * System.Math.Sin(l8);			//free arc
					cOutput.Point2.X = (float)aPolygon2.X - d * System.Math.Cos(l9);			//free arc
					cOutput.Point2.Y = (float)aPolygon2.Y - d * System.Math.Sin(l9);			//free arc						
				}

				if(l4 < 0.0 && l5 < 0.0 && l6 > 0.0 && l7 < 0.0 )
				{
					cOutput.Point1.X = (float)aPolygon2.X - d * System.Math.Cos(l8);			//free arc
					cOutput.Point1.Y = (float)aPolygon2.Y - d * System.Math.Sin(l8);			//free arc
					cOutput.Point2.X = (float)aPolygon2.X - d * System.Math.Cos(l9);			//free arc
					cOutput.Point2.Y = (float)aPolygon2.Y + d * System.Math.Sin(l9);			//free arc						
				}

				// Centre pass: CentreCircle is offset from the Point2 set in the point pass, so
				// this pass must stay after it. The first eight blocks accept zero deltas and
				// cover adjacent quadrants, each with a fixed side and G2 value.
				if(l4 <= 0 && 
					l5 >= 0 && 
					l6 <= 0 && 
					l7 <= 0)
				{
					cOutput.CentreCircle.X = cOutput.Point2.X - cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);	//free arc
					cOutput.CentreCircle.Y = cOutput.Point2.Y + cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);	//free arc

					cOutput.G2 = false;
				}

				if(l4 >= 0 && 
					l5 >= 0 && 
					l6 >= 0 && 
					l7 <= 0)
				{
					cOutput.CentreCircle.X = cOutput.Point2.X + cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);	//free arc
					cOutput.CentreCircle.Y = cOutput.Point2.Y + cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);	//free arc

					cOutput.G2 = true;
				}

				if(l4 <= 0.0 && l5 >= 0.0 && l6 >= 0.0 && l7 >= 0.0 )
				{
					cOutput.CentreCircle.X = cOutput.Point2.X - cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);	//free arc
					cOutput.CentreCircle.Y = cOutput.Point2.Y + cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);	//free arc

					cOutput.G2 = true;
				}

				if(l4 <= 0.0 && l5 <= 0.0 && l6 >= 0.0 && l7 <= 0.0 )
				{
					cOutput.CentreCircle.X = cOutput.Point2.X - cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);	//free arc
					cOutput.CentreCircle.Y = cOutput.Point2.Y - cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);	//free arc

					cOutput.G2 = false;
				}

				if(l4 <= 0.0 && l5 <= 0.0 && l6 <= 0.0 && l7 >= 0.0 )
				{
					cOutput.CentreCircle.X = cOutput.Point2.X - cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);	//free arc
					cOutput.CentreCircle.Y = cOutput.Point2.Y - cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);	//free arc

					cOutput.G2 = true;
				}

				if(l4 >= 0.0 && l5 <= 0.0 && l6 >= 0.0 && l7 >= 0.0 )
				{
					cOutput.CentreCircle.X = cOutput.Point2.X + cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);	//free arc
					cOutput.CentreCircle.Y = cOutput.Point2.Y - cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);	//free arc

					cOutput.G2 = false;
				}

				if(l4 >= 0.0 && l5 <= 0.0 && l6 <= 0.0 && l7 <= 0.0 )
				{
					cOutput.CentreCircle.X = cOutput.Point2.X + cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);	//free arc
					cOutput.CentreCircle.Y = cOutput.Point2.Y - cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);	//free arc

					cOutput.G2 = true;
				}

				if(l4 >= 0.0 && l5 >= 0.0 && l6 <= 0.0 && l7 >= 0.0 )
				{
					cOutput.CentreCircle.X = cOutput.Point2.X + cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);	//free arc
					cOutput.CentreCircle.Y = cOutput.Point2.Y + cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);	//free arc

					cOutput.G2 = false;
				}

				// Opposite quadrants with all deltas non-zero. As in the acute same-quadrant case,
				// the sign pattern leaves the centre's side open and l8 < l9 picks it.
				if(l4 < 0.0 && l5 < 0.0 && l6 < 0.0 && l7 < 0.0 )
				{
					if(l8 < l9)
					{
						cOutput.CentreCircle.X = cOutput.Point2.X - cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);	//free arc
						cOutput.CentreCircle.Y = cOutput.Point2.Y + cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);	//free arc

						cOutput.G2 = false;
					}
					else
					{
						cOutput.CentreCircle.X = cOutput.Point2.X + cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);	//free arc
						cOutput.CentreCircle.Y = cOutput.Point2.Y - cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);	//free arc

						cOutput.G2 = true;				
					}
				}

				if(l4 > 0.0 && l5 > 0.0 &&  l6 > 0.0 && l7 > 0.0 )
				{
					if(l8 < l9)
					{
						cOutput.CentreCircle.X = cOutput.Point2.X + cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);	//free arc
						cOutput.CentreCircle.Y = cOutput.Point2.Y - cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);	//free arc

						cOutput.G2 = false;
					}
					else
					{
						cOutput.CentreCircle.X = cOutput.Point2.X - cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);	//free arc
						cOutput.CentreCircle.Y = cOutput.Point2.Y + cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);	//free arc

						cOutput.G2 = true;
					}				
				}

				// Like the previous opposite-quadrant blocks, but p1 has larger X and smaller Y,
				// with p3 mirrored.
				if(l4 > 0.0 && l5 < 0.0 &&  l6 > 0.0 && l7 < 0.0 )
				{
					if(l8 < l9)
					{
						cOutput.CentreCircle.X = cOutput.Point2.X + cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);	//free arc
						cOutput.CentreCircle.Y = cOutput.Point2.Y + cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);	//free arc

						cOutput.G2 = true;
					}
					else
					{
						cOutput.CentreCircle.X = cOutput.Point2.X - cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);	//free arc
						cOutput.CentreCircle.Y = cOutput.Point2.Y - cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);	//free arc

						cOutput.G2 = false;
					}				
				}

				if(l4 < 0.0 && l5 > 0.0 &&  l6 < 0.0 && l7 > 0.0 )
				{
					if(l8 < l9)
					{
						cOutput.CentreCircle.X = cOutput.Point2.X - cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);	//free arc
						cOutput.CentreCircle.Y = cOutput.Point2.Y - cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);	//free arc

						cOutput.G2 = true;
					}
					else
					{
						cOutput.CentreCircle.X = cOutput.Point2.X + cOutput.Radius * System.Math.Cos(System.Math.PI / 2 - l9);	//free arc
						cOutput.CentreCircle.Y = cOutput.Point2.Y + cOutput.Radius * System.Math.Sin(System.Math.PI / 2 - l9);	//free arc

						cOutput.G2 = false;
					}				
				}

			}

			// Reached for every corner that passed the angle window, since that window is the only
			// place Create returns null.
			return cOutput;
		}
	}


	/// <summary>
	/// Result holder for Create. The point fields start as PointD instances because Create writes
	/// their X and Y through the property getters. C# accepts that only for a reference type, so
	/// these objects are the ones it fills.
	/// </summary>
	public class RCOutput
	{
		private double myRadius;

		private PointD myCentreCircle = new PointD();
		private PointD myPoint1 = new PointD();
		private PointD myPoint2 = new PointD();
		/// <summary>
		/// Starts true, and a corner that matches no sign block in Create keeps this value.
		/// </summary>
		private bool myG2 = true;

		public RCOutput()
		{

		}

		/// <summary>
		/// Derived from the clamped d, not directly from the aD passed to Create.
		/// </summary>
		public double Radius
		{
			get{return myRadius;}
			set{myRadius = value;}
		}

		/// <summary>
		/// Placed Radius away from Point2, perpendicular to the segment p2→p3.
		/// </summary>
		public PointD CentreCircle
		{
			get{return myCentreCircle;}
			set{myCentreCircle = value;}
		}

		/// <summary>
		/// Tangent point on the segment towards p1, d from the corner; Point2 is its counterpart
		/// towards p3.
		/// </summary>
		public PointD Point1
		{
			get{return myPoint1;}
			set{myPoint1 = value;}
		}

		public PointD Point2
		{
			get{return myPoint2;}
			set{myPoint2 = value;}
		}

		/// <summary>
		/// Set together with CentreCircle in each sign block, so it always corresponds to the side
		/// chosen for the centre.
		/// </summary>
		public bool G2
		{
			get{return myG2;}
			set{myG2 = value;}
		}
	}
}

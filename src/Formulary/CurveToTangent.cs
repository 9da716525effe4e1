/*
 * Computes the centre of a circle that touches the line aFirst→aLast at aFirst and passes through
 * aLocation. GetCentre measures both directions from aFirst as angles to the X axis and chooses
 * one of twelve cases from the signs of their components. It then puts the centre on the
 * perpendicular to aFirst→aLast through aFirst. It records in a field which side of the line it
 * used, and Turn reads that field, so Turn is only meaningful after a call and the next call
 * overwrites it.
 */
using System;
using De.Selmerex.Source;

namespace De.Selmerex.Utility.Formulary
{
	/// <summary>
	/// Zusammenfassung für CurveToTangent.
	/// </summary>
	public class CurveToTangent
	{
		/// <summary>
		/// GetCentre resets this to false at the start of each call. It becomes true exactly when
		/// the centre lies on the side reached by turning aFirst→aLast a quarter turn clockwise,
		/// with Y pointing up.
		/// </summary>
		private bool	myTurn;

		public CurveToTangent()
		{
			
		}

		/// <summary>
		/// Example: aFirst (0,0), aLast (10,0) and aLocation (2,−2) give cAngel_1 = 0, cR1 ≈ 2.828
		/// and cAngelR1 = π/4. The first block's third location case then takes its else branch
		/// with cMuster = π/4, so cLen = 1.414/0.707 = 2 and Turn becomes true. The centre is about
		/// (0,−2), which is 2 from both aFirst and aLocation.
		/// </summary>
		public PointD GetCentre(PointD aFirst,
								PointD aLast,
								PointD aLocation)
		{
			PointD cCentre = new PointD();
			// cR1 is the chord length aFirst→aLocation and cR is the length aFirst→aLast.
			double cR1 = Math.Sqrt((aLocation.Y - aFirst.Y)*(aLocation.Y - aFirst.Y)  + (aLocation.X - aFirst.X)*(aLocation.X - aFirst.X));
			double cR  = Math.Sqrt((aLast.Y - aFirst.Y)*(aLast.Y - aFirst.Y)  + (aLast.X - aFirst.X)*(aLast.X - aFirst.X));
			// Both angles use absolute X differences, so each lies in 0..π/2 and the sign tests
			// below recover the quadrant. If aLast equals aFirst, cR is zero, the angle becomes
			// NaN and the returned coordinates are NaN.
			double cAngel_1 = Math.Acos(Math.Abs(aLast.X - aFirst.X)/cR);
			double cAngelR1 = Math.Acos(Math.Abs(aFirst.X - aLocation.X)/cR1);
			// With cMuster as the angle between the chord aFirst→aLocation and the perpendicular,
			// cLen = cR1/(2·cos cMuster) is the radius of the circle touching the line at aFirst
			// through aLocation.
			double cMuster = 0;
			myTurn = false;
			double cLen = 0;

		
			// Quadrant of aFirst→aLast. The ≥ and ≤ tests overlap on the axes, so a direction
			// along an axis can reach several blocks, and the first block with a matching location
			// case returns.
			if ((aLast.X - aFirst.X)>=0 && (aLast.Y - aFirst.Y)>=0)
			{
				// Location cases use strict signs, so an aLocation sharing its X or Y with aFirst
				// matches none of them. Each block has cases for only three location quadrants;
				// the missing one is the quadrant that contains aLast.
				if ((aLocation.X - aFirst.X)<0 && (aLocation.Y - aFirst.Y)>0)
				{
					// Each location case splits on how cAngelR1 compares with cAngel_1 or π/2 −
					// cAngel_1. The branch taken fixes the cMuster formula and, in some cases,
					// which side of the line the centre goes to.
					if (cAngelR1 > (Math.PI/2) - cAngel_1)
					{
						cMuster = Math.Abs(cAngelR1 + cAngel_1 - Math.PI/2);
						// Angles of 0.01 rad or less are replaced by 0.01 in the cosine, giving
						// cLen ≈ cR1/2, half the chord. As cMuster nears π/2, which means
						// aLocation is close to the line, cLen grows without bound.
						cLen = cMuster>0.01?cR1/2.0 /Math.Cos(cMuster):cR1/2.0 /Math.Cos(0.01);
						// Because cos(π/2 − a) = sin a and sin(π/2 − a) = cos a, the offset (±sin
						// a, ±cos a)·cLen is perpendicular to aFirst→aLast.
						cCentre.X = aFirst.X - cLen*Math.Cos(Math.PI/2 - cAngel_1);
						cCentre.Y = aFirst.Y + cLen*Math.Sin(Math.PI/2 - cAngel_1);
					}
					else
					{
						cMuster = Math.Abs(Math.PI/2 - cAngel_1 - cAngelR1);
						cLen = cMuster>0.01?cR1/2.0 /Math.Cos(cMuster):cR1/2.0 /Math.Cos(0.01);
						cCentre.X = aFirst.X - cLen*Math.Cos(Math.PI/2 - cAngel_1);
						cCentre.Y = aFirst.Y + cLen*Math.Sin(Math.PI/2 - cAngel_1);
					}
					return cCentre;
				}
				else if ((aLocation.X - aFirst.X)<0 && (aLocation.Y - aFirst.Y)<0)
				{
					if (cAngelR1 < cAngel_1)
					{
						cMuster = Math.Abs(Math.PI/2 - cAngel_1 + cAngelR1);
						cLen = cMuster>0.01?cR1/2.0 /Math.Cos(cMuster):cR1/2.0 /Math.Cos(0.01);
						cCentre.X = aFirst.X - cLen*Math.Cos(Math.PI/2 - cAngel_1);
						cCentre.Y = aFirst.Y + cLen*Math.Sin(Math.PI/2 - cAngel_1);
					}
					else
					{
						cMuster = Math.Abs(cAngelR1 - cAngel_1 -  Math.PI/2);
						cLen = cMuster>0.01?cR1/2.0 /Math.Cos(cMuster):cR1/2.0 /Math.Cos(0.01);
						// The signs flip here, putting the centre on the other side of the line,
						// which myTurn records.
						myTurn = true;
						cCentre.X = aFirst.X + cLen*Math.Cos(Math.PI/2 - cAngel_1);
						cCentre.Y = aFirst.Y - cLen*Math.Sin(Math.PI/2 - cAngel_1);
					}
					return cCentre;
				}
				else if ((aLocation.X - aFirst.X)>0 && (aLocation.Y - aFirst.Y)<0)
				{
					if (cAngelR1 > (Math.PI/2) - cAngel_1)
					{
						cMuster = Math.Abs(cAngelR1 - Math.PI/2 + cAngel_1);
						cLen = cMuster>0.01?cR1/2.0 /Math.Cos(cMuster):cR1/2.0 /Math.Cos(0.01);
						myTurn = true;
						cCentre.X = aFirst.X + cLen*Math.Cos(Math.PI/2 - cAngel_1);
						cCentre.Y = aFirst.Y - cLen*Math.Sin(Math.PI/2 - cAngel_1);
					}
					else
					{
						cMuster = Math.Abs(Math.PI/2 - cAngel_1 - cAngelR1);
						cLen = cMuster>0.01?cR1/2.0 /Math.Cos(cMuster):cR1/2.0 /Math.Cos(0.01);
						myTurn = true;
						cCentre.X = aFirst.X + cLen*Math.Cos(Math.PI/2 - cAngel_1);
						cCentre.Y = aFirst.Y - cLen*Math.Sin(Math.PI/2 - cAngel_1);
					}
					return cCentre;
				}
			}
			// Direction pointing up-left; the cases mirror the first block.
			if ((aLast.X - aFirst.X)<=0 && (aLast.Y - aFirst.Y)>=0)
			{
				if ((aLocation.X - aFirst.X)<0 && (aLocation.Y - aFirst.Y)<0)
				{
					if (cAngelR1 < (Math.PI/2) - cAngel_1)
					{
						cMuster = Math.Abs(Math.PI/2 - cAngel_1 - cAngelR1);
						cLen = cMuster>0.01?cR1/2.0 /Math.Cos(cMuster):cR1/2.0 /Math.Cos(0.01);
						cCentre.X = aFirst.X - cLen*Math.Cos(Math.PI/2 - cAngel_1);
						cCentre.Y = aFirst.Y - cLen*Math.Sin(Math.PI/2 - cAngel_1);
					}
					else
					{
						cMuster = Math.Abs(cAngelR1 - Math.PI/2 + cAngel_1);
						cLen = cMuster>0.01?cR1/2.0 /Math.Cos(cMuster):cR1/2.0 /Math.Cos(0.01);
						cCentre.X = aFirst.X - cLen*Math.Cos(Math.PI/2 - cAngel_1);
						cCentre.Y = aFirst.Y - cLen*Math.Sin(Math.PI/2 - cAngel_1);
					}
					return cCentre;
				}
				else if ((aLocation.X - aFirst.X)>0 && (aLocation.Y - aFirst.Y)<0)
				{
					if (cAngelR1 > cAngel_1)
					{
						cMuster = Math.Abs(Math.PI/2 - cAngelR1 + cAngel_1);
						cLen = cMuster>0.01?cR1/2.0 /Math.Cos(cMuster):cR1/2.0 /Math.Cos(0.01);
						cCentre.X = aFirst.X - cLen*Math.Cos(Math.PI/2 - cAngel_1);
						cCentre.Y = aFirst.Y - cLen*Math.Sin(Math.PI/2 - cAngel_1);
					}
					else
					{
						cMuster = Math.Abs(cAngelR1 + Math.PI/2 - cAngel_1);
						cLen = cMuster>0.01?cR1/2.0 /Math.Cos(cMuster):cR1/2.0 /Math.Cos(0.01);
						myTurn = true;
						cCentre.X = aFirst.X + cLen*Math.Cos(Math.PI/2 - cAngel_1);
						cCentre.Y = aFirst.Y + cLen*Math.Sin(Math.PI/2 - cAngel_1);
					}
					return cCentre;
				}
				else if ((aLocation.X - aFirst.X)>0 && (aLocation.Y - aFirst.Y)>0)
				{
					if (cAngelR1 < (Math.PI/2) - cAngel_1)
					{
						cMuster = Math.Abs(Math.PI/2 - cAngelR1 - cAngel_1);
						cLen = cMuster>0.01?cR1/2.0 /Math.Cos(cMuster):cR1/2.0 /Math.Cos(0.01);
						myTurn = true;
						cCentre.X = aFirst.X + cLen*Math.Cos(Math.PI/2 - cAngel_1);
						cCentre.Y = aFirst.Y + cLen*Math.Sin(Math.PI/2 - cAngel_1);
					}
					else
					{
						cMuster = Math.Abs(cAngelR1 - Math.PI/2 + cAngel_1);
						cLen = cMuster>0.01?cR1/2.0 /Math.Cos(cMuster):cR1/2.0 /Math.Cos(0.01);
						myTurn = true;
						cCentre.X = aFirst.X + cLen*Math.Cos(Math.PI/2 - cAngel_1);
						cCentre.Y = aFirst.Y + cLen*Math.Sin(Math.PI/2 - cAngel_1);
					}
					return cCentre;
				}
			}
			if ((aLast.X - aFirst.X)<=0 && (aLast.Y - aFirst.Y)<=0)
			{
				if ((aLocation.X - aFirst.X)>0 && (aLocation.Y - aFirst.Y)<0)
				{
					if (cAngelR1 > (Math.PI/2) - cAngel_1)
					{
						cMuster = Math.Abs(cAngelR1 - Math.PI/2 + cAngel_1);
						cLen = cMuster>0.01?cR1/2.0 /Math.Cos(cMuster):cR1/2.0 /Math.Cos(0.01);
						cCentre.X = aFirst.X + cLen*Math.Cos(Math.PI/2 - cAngel_1);
						cCentre.Y = aFirst.Y - cLen*Math.Sin(Math.PI/2 - cAngel_1);
					}
					else
					{
						cMuster = Math.Abs(Math.PI/2 - cAngel_1 - cAngelR1);
						cLen = cMuster>0.01?cR1/2.0 /Math.Cos(cMuster):cR1/2.0 /Math.Cos(0.01);
						cCentre.X = aFirst.X + cLen*Math.Cos(Math.PI/2 - cAngel_1);
						cCentre.Y = aFirst.Y - cLen*Math.Sin(Math.PI/2 - cAngel_1);

					}
					return cCentre;
				}
				else if ((aLocation.X - aFirst.X)>0 && (aLocation.Y - aFirst.Y)>0)
				{
					if (cAngelR1 < cAngel_1)
					{
						cMuster = Math.Abs(cAngelR1 + Math.PI/2 - cAngel_1);
						cLen = cMuster>0.01?cR1/2.0 /Math.Cos(cMuster):cR1/2.0 /Math.Cos(0.01);
						cCentre.X = aFirst.X + cLen*Math.Cos(Math.PI/2 - cAngel_1);
						cCentre.Y = aFirst.Y - cLen*Math.Sin(Math.PI/2 - cAngel_1);
					}
					else
					{
						cMuster = Math.Abs(cAngel_1 + Math.PI/2 - cAngelR1);
						cLen = cMuster>0.01?cR1/2.0 /Math.Cos(cMuster):cR1/2.0 /Math.Cos(0.01);
						myTurn = true;
						cCentre.X = aFirst.X - cLen*Math.Cos(Math.PI/2 - cAngel_1);
						cCentre.Y = aFirst.Y + cLen*Math.Sin(Math.PI/2 - cAngel_1);
					}
					return cCentre;
				}
				else if ((aLocation.X - aFirst.X)<0 && (aLocation.Y - aFirst.Y)>0)
				{
					if (cAngelR1 > (Math.PI/2) - cAngel_1)
					{
						cMuster = Math.Abs(cAngelR1 - Math.PI/2 + cAngel_1);
						cLen = cMuster>0.01?cR1/2.0 /Math.Cos(cMuster):cR1/2.0 /Math.Cos(0.01);
						myTurn = true;
						cCentre.X = aFirst.X - cLen*Math.Cos(Math.PI/2 - cAngel_1);
						cCentre.Y = aFirst.Y + cLen*Math.Sin(Math.PI/2 - cAngel_1);
					}
					else
					{
						cMuster = Math.Abs(Math.PI/2 - cAngel_1 - cAngelR1);
						cLen = cMuster>0.01?cR1/2.0 /Math.Cos(cMuster):cR1/2.0 /Math.Cos(0.01);
						myTurn = true;
						cCentre.X = aFirst.X - cLen*Math.Cos(Math.PI/2 - cAngel_1);
						cCentre.Y = aFirst.Y + cLen*Math.Sin(Math.PI/2 - cAngel_1);
					}
					return cCentre;
				}
			}
			if ((aLast.X - aFirst.X)>=0 && (aLast.Y - aFirst.Y)<=0)
			{
				if ((aLocation.X - aFirst.X)>0 && (aLocation.Y - aFirst.Y)>0)
				{
					if (cAngelR1 < (Math.PI/2) - cAngel_1)
					{
						cMuster = Math.Abs(Math.PI/2 - cAngel_1 - cAngelR1);
						cLen = cMuster>0.01?cR1/2.0 /Math.Cos(cMuster):cR1/2.0 /Math.Cos(0.01);
						cCentre.X = aFirst.X + cLen*Math.Cos(Math.PI/2 - cAngel_1);
						cCentre.Y = aFirst.Y + cLen*Math.Sin(Math.PI/2 - cAngel_1);
					}
					else
					{
						cMuster = Math.Abs(cAngelR1 - Math.PI/2 + cAngel_1);
						cLen = cMuster>0.01?cR1/2.0 /Math.Cos(cMuster):cR1/2.0 /Math.Cos(0.01);
						cCentre.X = aFirst.X + cLen*Math.Cos(Math.PI/2 - cAngel_1);
						cCentre.Y = aFirst.Y + cLen*Math.Sin(Math.PI/2 - cAngel_1);
					}
					return cCentre;
				}
				else if ((aLocation.X - aFirst.X)<0 && (aLocation.Y - aFirst.Y)>0)
				{
					if (cAngelR1 > cAngel_1)
					{
						cMuster = Math.Abs(Math.PI/2 - cAngelR1 + cAngel_1);
						cLen = cMuster>0.01?cR1/2.0 /Math.Cos(cMuster):cR1/2.0 /Math.Cos(0.01);
						cCentre.X = aFirst.X + cLen*Math.Cos(Math.PI/2 - cAngel_1);
						cCentre.Y = aFirst.Y + cLen*Math.Sin(Math.PI/2 - cAngel_1);
					}
					else
					{
						cMuster = Math.Abs(cAngelR1 + Math.PI/2 - cAngel_1);
						cLen = cMuster>0.01?cR1/2.0 /Math.Cos(cMuster):cR1/2.0 /Math.Cos(0.01);
						myTurn = true;
						cCentre.X = aFirst.X - cLen*Math.Cos(Math.PI/2 - cAngel_1);
						cCentre.Y = aFirst.Y - cLen*Math.Sin(Math.PI/2 - cAngel_1);
					}
					return cCentre;
				}
				else if ((aLocation.X - aFirst.X)<0 && (aLocation.Y - aFirst.Y)<0)
				{
					if (cAngelR1 < (Math.PI/2) - cAngel_1)
					{
						cMuster = Math.Abs(Math.PI/2 - cAngel_1 - cAngelR1);
						cLen = cMuster>0.01?cR1/2.0 /Math.Cos(cMuster):cR1/2.0 /Math.Cos(0.01);
						myTurn = true;
						cCentre.X = aFirst.X - cLen*Math.Cos(Math.PI/2 - cAngel_1);
						cCentre.Y = aFirst.Y - cLen*Math.Sin(Math.PI/2 - cAngel_1);
					}
					else
					{
						cMuster = Math.Abs(cAngelR1 - Math.PI/2 + cAngel_1);
						cLen = cMuster>0.01?cR1/2.0 /Math.Cos(cMuster):cR1/2.0 /Math.Cos(0.01);
						myTurn = true;
						cCentre.X = aFirst.X - cLen*Math.Cos(Math.PI/2 - cAngel_1);
						cCentre.Y = aFirst.Y - cLen*Math.Sin(Math.PI/2 - cAngel_1);
					}
					return cCentre;
				}
			}



			// Reached when no location case matches, for example when aLocation lies in aLast's
			// quadrant or on an axis through aFirst; callers get null.
			return null;

		}
		
		/// <summary>
		/// After GetCentre, tells which side of aFirst→aLast the centre was placed on.
		/// </summary>
		public bool Turn
		{
			get { return myTurn; }
		}

	}
}

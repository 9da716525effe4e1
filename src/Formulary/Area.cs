using System.Drawing;

namespace De.Selmerex.Utility.Formulary
{
	/// <summary>
	/// A rectangle tested against points and segments; Tolerance is passed through to the Cut it
	/// holds.
	/// </summary>
	public class Area
	{
		private Cut myCut = new Cut();
		private System.Drawing.RectangleF myRectangleF = new RectangleF(0,0, 0, 0);
		public Area()
		{
		}

		public Area(System.Drawing.RectangleF aRectangleF)
		{
			this.myRectangleF = aRectangleF;
		}
		public float Tolerance
		{
			get
			{
				return myCut.Tolerance;
			}
			set
			{
				myCut.Tolerance = value;
			}
		}

		public System.Drawing.RectangleF AreaRectangle
		{
			set
			{
				myRectangleF = value;
			}
			get
			{
				return myRectangleF;
			}
		}
		
		/// <summary>
		/// determines if an points are within the area
		/// </summary>
		/// <param name="aFirst">the first point</param>
		/// <param name="aSecond">the second one</param>
		/// <returns>true = within</returns>
		public bool IsInArea(System.Drawing.PointF aFirst, System.Drawing.PointF aSecond)
		{
			// search the points in the area
			if (this.SearchPoint(aFirst) || this.SearchPoint(aSecond))
				return true;

			// search the cut in the area
			if (this.SearchCut(aFirst, aSecond))
				return true;
			return false;
		}

		/// <summary>
		/// determines only if an points are within the area
		/// </summary>
		/// <param name="aFirst">the first point</param>
		/// <param name="aSecond">the second one</param>
		/// <returns>true = within</returns>
		public bool IsInAreaSimple(System.Drawing.PointF aFirst, System.Drawing.PointF aSecond)
		{
			// search the points in the area
			if (this.SearchPoint(aFirst) && this.SearchPoint(aSecond))
				return true;
			return false;
		}
		/// <summary>
		/// macht einen schnitt und sucht ob durchdrungen
		/// </summary>
		/// <param name="aFirst">the first one</param>
		/// <param name="aSecond">the second</param>
		private bool SearchCut(System.Drawing.PointF aFirst, System.Drawing.PointF aSecond)
		{
			// Assumes a non-negative Width and Height; a negative size swaps Min and Max and every
			// test fails.
			System.Drawing.PointF MinP = new PointF(this.myRectangleF.X, this.myRectangleF.Y);
			System.Drawing.PointF MaxP = new PointF(this.myRectangleF.X + this.myRectangleF.Width, this.myRectangleF.Y+myRectangleF.Height);
			bool IsCut = myCut.Search(aFirst, aSecond, MinP, new PointF(MinP.X, MaxP.Y));
			// Tries each edge in turn and stops at the first hit.
			if (!IsCut)
			{IsCut = myCut.Search(aFirst, aSecond, new PointF(MinP.X, MaxP.Y), new PointF(MaxP.X, MaxP.Y));}
			if (!IsCut)
			{IsCut = myCut.Search(aFirst, aSecond, new PointF(MaxP.X, MinP.Y), new PointF(MaxP.X, MaxP.Y));}
			if (!IsCut)
			{IsCut = myCut.Search(aFirst, aSecond, new PointF(MinP.X, MinP.Y), new PointF(MaxP.X, MinP.Y));}
			return IsCut;
		}

		/// <summary>
		/// suchet den punkt
		/// </summary>
		/// <param name="aPointF">the point</param>
		/// <returns>bool</returns>
		private bool SearchPoint(System.Drawing.PointF aPointF)
		{
			System.Drawing.PointF MinP = new PointF(this.myRectangleF.X, this.myRectangleF.Y);
			System.Drawing.PointF MaxP = new PointF(this.myRectangleF.X + this.myRectangleF.Width, this.myRectangleF.Y+myRectangleF.Height);
			// Edges are inclusive, so a point on the border counts as inside.
			if (aPointF.X >= MinP.X && aPointF.X <= MaxP.X && aPointF.Y >= MinP.Y && aPointF.Y <= MaxP.Y)
			{
				return true;
			}
			return false;
		}
	}
}

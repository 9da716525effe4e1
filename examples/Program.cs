/*
 * Builds a full circle of position records around (50, 50) with radius 20 and prints each point's
 * X, Y and down flag. Then it rounds the corner (0,0)-(10,0)-(10,10) and prints the fitted arc's
 * radius, both ends, its centre, and G2 or G3 by its G2 flag.
 */
using System;
using De.Selmerex.Source;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Utility.Example
{
	/// <summary>
	/// A caller's view: a circle of position records, and a rounded corner.
	/// </summary>
	public class Program
	{
		public static void Main()
		{
			ArcCircle cArcCircle = new ArcCircle();
			cArcCircle.CreateCI(new Position { X = 50, Y = 50, Z = 0, A = 0 }, 20);
			Console.WriteLine("Circle around (50, 50), radius 20: {0} positions", cArcCircle.GetArrayList().Count);
			foreach (Position cPosition in cArcCircle.GetArrayList())
				Console.WriteLine("  {0,8:0.000} {1,8:0.000} {2}", cPosition.X, cPosition.Y, cPosition.IsDown() ? "down" : "up");

			// With these arguments GeometryTests expects a radius of about 1.531, running from
			// (8.469, 0) to (10, 1.531).
			RCOutput cCorner = new RoundCorner().Create(
				new Position { X = 0, Y = 0 }, new Position { X = 10, Y = 0 }, new Position { X = 10, Y = 10 }, 1, 10);
			Console.WriteLine("Corner (0,0)-(10,0)-(10,10) rounded: radius {0:0.000}, from ({1:0.000}, {2:0.000}) to ({3:0.000}, {4:0.000}), centre ({5:0.000}, {6:0.000}), {7}",
				cCorner.Radius, cCorner.Point1.X, cCorner.Point1.Y, cCorner.Point2.X, cCorner.Point2.Y,
				cCorner.CentreCircle.X, cCorner.CentreCircle.Y, cCorner.G2 ? "G2" : "G3");
		}
	}
}

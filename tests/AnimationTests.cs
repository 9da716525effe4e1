/*
 * Checks that BitmapPlace puts a 4×4 blue symbol on a white screen with one red pixel and takes it
 * off again. The test expects each Draw to restore what the previous one covered, and Redraw to
 * restore the last drawing.
 */
using System.Drawing;
using De.Selmerex.Utility.Animation;
using Xunit;

namespace De.Selmerex.Utility.Tests
{
	public class AnimationTests
	{
		[Fact]
		public void RedrawRestoresThePixelsUnderTheSymbol()
		{
			Bitmap cBackground = new Bitmap(40, 40);
			using (Graphics cGraphics = Graphics.FromImage(cBackground))
				cGraphics.Clear(Color.White);
			cBackground.SetPixel(20, 20, Color.Red);
			Bitmap cSymbol = new Bitmap(4, 4);
			using (Graphics cGraphics = Graphics.FromImage(cSymbol))
				cGraphics.Clear(Color.Blue);
			Bitmap cScreen = new Bitmap(cBackground);
			Graphics cScreenGraphics = Graphics.FromImage(cScreen);
			BitmapPlace cPlace = new BitmapPlace();

			// C_Centre centres the symbol on (20,20), so the test expects (18,18) to be covered as
			// well.
			cPlace.Draw(cScreenGraphics, cBackground, cSymbol, new Point(20, 20), BitmapPlace.C_Centre);
			cScreenGraphics.Flush();
			Assert.Equal(Color.Blue.ToArgb(), cScreen.GetPixel(20, 20).ToArgb());
			Assert.Equal(Color.Blue.ToArgb(), cScreen.GetPixel(18, 18).ToArgb());

			// With C_Zero the symbol's corner sits at (30,30), so (33,33) turns blue and the red
			// pixel under the first drawing comes back.
			cPlace.Draw(cScreenGraphics, cBackground, cSymbol, new Point(30, 30), BitmapPlace.C_Zero);
			cScreenGraphics.Flush();
			Assert.Equal(Color.Red.ToArgb(), cScreen.GetPixel(20, 20).ToArgb());
			Assert.Equal(Color.Blue.ToArgb(), cScreen.GetPixel(33, 33).ToArgb());

			cPlace.Redraw(cBackground, cScreenGraphics);
			cScreenGraphics.Flush();
			Assert.Equal(Color.White.ToArgb(), cScreen.GetPixel(33, 33).ToArgb());
		}
	}
}

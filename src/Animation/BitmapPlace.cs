/*
 * Paints a symbol bitmap onto a Graphics and, on the next call, first repaints the area it last
 * covered from a background bitmap, so the symbol appears to move. Draw stores the covered
 * rectangle, and Redraw repaints the background clipped to it. Both methods run under one static
 * lock shared by all instances.
 */
using System.Drawing;
using System;
using System.Threading;

namespace De.Selmerex.Utility.Animation
{
    public class BitmapPlace
    {
        //====CONSTANT===
        public const int C_Centre = 1;
        public const int C_Zero = 2;

        // CLASS-VARIABLE(S):
        // ==================
        private System.Drawing.Rectangle myLastRectangle;
        private static System.Object myThisLock = new System.Object();
        private bool myDrawn;

        public BitmapPlace()
        {
        }

        /// <summary>
        /// With aTyp equal to C_Centre the symbol is centred on aPoint: point (100,50) and a 20x10
        /// symbol give (90,45). Any other value uses aPoint as the top-left corner.
        /// </summary>
        public void Draw(Graphics aGraphics, Bitmap aBitmap, Bitmap aSymbol, System.Drawing.Point aPoint, int aTyp)
        {
            int lX, lY;

            System.Threading.Monitor.Enter(myThisLock);
            try
            {
                // Monitor locks are re-entrant, so calling Redraw while this thread holds the lock
                // does not block.
                if (myDrawn) this.Redraw(aBitmap, aGraphics);
                else myDrawn = true;

                lX = aPoint.X;
                lY = aPoint.Y;
                if(aTyp == C_Centre)
                {
                    lX = aPoint.X - aSymbol.Size.Width/2;
                    lY = aPoint.Y - aSymbol.Size.Height/2;
                }
                // The stored rectangle is twice the symbol size, so the next Redraw repaints a
                // margin to the right and below.
                myLastRectangle = new Rectangle(lX, lY, aSymbol.Size.Width*2, aSymbol.Size.Height*2);

                try
                {
                    aGraphics.DrawImage(aSymbol, lX, lY);	
                }
                catch{}
            }
            finally
            {
                System.Threading.Monitor.Exit(myThisLock);
            }
        }

        public void Redraw(Bitmap aBitmap, Graphics aGraphics)
        {
            System.Threading.Monitor.Enter(myThisLock);
            try
            {
                myLastRectangle.Width += 1;
                myLastRectangle.Height += 1;

                aGraphics.SetClip(myLastRectangle);
                aGraphics.DrawImage(aBitmap, 0, 0);
                aGraphics.ResetClip();
            }
            finally
            {
                System.Threading.Monitor.Exit(myThisLock);
            }
        }
    }
}

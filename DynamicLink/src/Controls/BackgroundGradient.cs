/*
 * Fills a rectangle with a fixed grey gradient at 60 degrees, as a shared background painter.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DynamicLink.Controls
{
    public static class BackgroundGradient
    {
        public readonly static Color Color1 = Color.FromArgb(255, 238, 238, 238);
        public readonly static Color Color2 = Color.FromArgb(255, 187, 187, 187);

        public static void Paint(Graphics g, Rectangle area)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Brush back = new LinearGradientBrush(area, Color1, Color2, 60);
            g.FillRectangle(back, area);
            // The brush holds a GDI+ resource, so it is disposed once the fill is done.
            back.Dispose();
        }
    }
}

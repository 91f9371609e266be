/*
 * Builds a closed rounded-rectangle path and fills it, so controls can share one shape for fill
 * and outline.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace DynamicLink.Controls
{
    static class RoundedRectangle
    {
        public static GraphicsPath GetPath(Rectangle r, int radius)
        {
            GraphicsPath gp = new GraphicsPath();
            // Straight edges stop one diameter from each corner, while each arc ends one radius
            // in. Consecutive segments in a figure are joined, so with radius 4 the top line spans
            // Left+8 to Right-8.
            int diameter = radius * 2;

            gp.AddLine(r.Left + diameter, r.Top, r.Right - diameter, r.Top);
            // Corners are added clockwise from the top-right. A start of -90 with a sweep of 90
            // traces that corner.
            gp.AddArc(Rectangle.FromLTRB(r.Right - diameter, r.Top, r.Right, r.Top + diameter), -90.0f, 90.0f);
            gp.AddLine(r.Right, r.Top + diameter, r.Right, r.Bottom - diameter);
            gp.AddArc(Rectangle.FromLTRB(r.Right - diameter, r.Bottom - diameter, r.Right, r.Bottom), 0.0f, 90.0f);
            gp.AddLine(r.Right - diameter, r.Bottom, r.Left + diameter, r.Bottom);
            gp.AddArc(Rectangle.FromLTRB(r.Left, r.Bottom - diameter, r.Left + diameter, r.Bottom), 90.0f, 90.0f);
            gp.AddLine(r.Left, r.Bottom - diameter, r.Left, r.Top + diameter);
            gp.AddArc(Rectangle.FromLTRB(r.Left, r.Top, r.Left + diameter, r.Top + diameter), 180.0f, 90.0f);

            gp.CloseFigure();

            return gp;
        }

        public static void FillRoundedRectangle(Graphics graphics, Rectangle rectangle, Brush brush, int radius)
        {
            if (graphics == null)
                throw new ArgumentNullException("graphics");

            // The caller's smoothing mode is saved and restored, so the forced antialiasing does
            // not leak out.
            SmoothingMode smooth = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;

            using (GraphicsPath path = RoundedRectangle.GetPath(rectangle, radius))
            {
                graphics.FillPath(brush, path);
            }
            graphics.SmoothingMode = smooth;
        }
    }
}

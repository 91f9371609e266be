/*
 * Holds a rectangle in graph coordinates as four edges, with Top above Bottom so that Height is
 * Top minus Bottom. Every edge setter stores its value and then raises BoundsChanged. Setting
 * Width or Height moves Right or Top, so it notifies listeners too. IsInBounds tests points with
 * inclusive edges and gives the right answer even when edges are swapped.
 */
using System;
using System.Linq;
using System.Windows;

namespace GraphingCalculator
{
    public class Bounds
    {
        private double left;
        public double Left
        {
            get
            {
                return left;
            }
            set
            {
                left = value;
                // A constructor runs before any handler can be attached, so the event only reaches
                // listeners for changes made after construction.
                if (BoundsChanged != null)
                {
                    BoundsChanged(this, new EventArgs());
                }
            }
        }

        private double right;
        public double Right
        {
            get
            {
                return right;
            }
            set
            {
                right = value;
                if (BoundsChanged != null)
                {
                    BoundsChanged(this, new EventArgs());
                }
            }
        }

        private double top;
        public double Top
        {
            get
            {
                return top;
            }
            set
            {
                top = value;
                if (BoundsChanged != null)
                {
                    BoundsChanged(this, new EventArgs());
                }
            }
        }

        private double bottom;
        public double Bottom
        {
            get
            {
                return bottom;
            }
            set
            {
                bottom = value;
                if (BoundsChanged != null)
                {
                    BoundsChanged(this, new EventArgs());
                }
            }
        }

        public double Width
        {
            get { return Right - Left; }
            // Left stays fixed and Right moves: Left 2 with Width 5 gives Right 7.
            set { Right = Left + value; }
        }
        public double Height
        {
            get { return Top - Bottom; }
            // Bottom stays fixed and Top moves: Bottom -1 with Height 4 gives Top 3.
            set { Top = Bottom + value; }
        }

        public Bounds()
        {
            Left = Right = Top = Bottom = 0.0;
        }

        public Bounds(double w, double h)
        {
            Left = Bottom = 0.0;
            // Left and Bottom are zeroed first so the Width and Height setters measure from the
            // origin; Bounds(4, 3) ends with Right 4 and Top 3.
            Width = w;
            Height = h;
        }

        /// <summary>
        /// Parameters come in the order left, top, right, bottom.
        /// </summary>
        public Bounds(double l, double t, double r, double b)
        {
            Left = l; Top = t;
            Right = r; Bottom = b;
        }

        public event EventHandler BoundsChanged;

        /// <summary>
        /// Each axis is compared against Math.Min and Math.Max of its two edges, so the result does
        /// not depend on which edge is larger. Points on an edge count as inside: (1, 1) is in
        /// Bounds(-1, 1, 1, -1).
        /// </summary>
        public bool IsInBounds(double x, double y)
        {
            if (x >= Math.Min(Left, Right))
            {
                if (x <= Math.Max(Left, Right))
                {
                    if (y >= Math.Min(Top, Bottom))
                    {
                        if (y <= Math.Max(Top, Bottom))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public bool IsInBounds(Point point)
        {
            return IsInBounds(point.X, point.Y);
        }
    }
}

/*
 * Adds drawing attributes (colour, line thickness, visibility) to Expression. Constructors that
 * are not given a colour call SetRandomColor. SetRandomColor seeds a generator from a static value
 * and replaces that value after every call, so the sequence of colours is the same on every run.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace GraphingCalculator
{
    public class VisualExpression : Expression
    {
        private static int randSeed = 9485;

        public Color Color { get { return color; } set { color = value; } }
        private Color color = Colors.Blue;

        public double Thickness { get { return thickness; } set { thickness = value; } }
        private double thickness = 2.0;
        public bool IsVisible { get; set; }

        public VisualExpression() : base()
        {
            SetRandomColor();
            IsVisible = true;
        }

        public VisualExpression(string expr) : base(expr)
        {
            SetRandomColor();
            IsVisible = true;
        }

        public VisualExpression(string expr, Color color, double thickness = 2.0) : base(expr)
        {
            Color = color;
            Thickness = thickness;
            IsVisible = true;
        }

        public void SetRandomColor()
        {
            Random rand = new Random(randSeed);
            // The next call's seed is derived from two draws of this generator, so consecutive
            // calls start from different seeds.
            randSeed = (rand.Next() - 11022224) * 81 * rand.Next() - 5322001;
            int r = rand.Next(256);
            int g = rand.Next(256);
            int b = rand.Next(256);
            int avg = (r + g + b) / 3;
            int min = Math.Min(r, Math.Min(g, b));
            // Light colours, with an average of 182 or more, are darkened by subtracting the
            // smallest channel: (250, 200, 220) becomes (50, 0, 20). Channels stay within 0..255
            // because each is at least the minimum.
            if (avg >= 182)
            {
                r -= min; g -= min; b -= min;
            }
            Color = Color.FromRgb(Convert.ToByte(r), Convert.ToByte(g), Convert.ToByte(b));
        }
    }
}

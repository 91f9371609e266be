/*
 * Paints a group box as an off-white rounded rectangle with a white outline and a gray caption at
 * a fixed offset, in place of the standard frame.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DynamicLink.Controls
{
    public class MyGroupBox : GroupBox
    {
        public MyGroupBox()
        {
            // The larger top padding keeps docked children clear of the caption painted near the
            // top.
            this.Padding = new Padding(3, 8, 3, 3);

            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.Opaque, false);
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle bounds = new Rectangle(0, 0, this.Width - 1, this.Height - 1);

            Brush brush = new SolidBrush(Color.FromArgb(255, 250, 248, 248));

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            RoundedRectangle.FillRoundedRectangle(e.Graphics, bounds, brush, 5);
            brush.Dispose();
            using (GraphicsPath path = RoundedRectangle.GetPath(bounds, 5))
                e.Graphics.DrawPath(Pens.White, path);
            e.Graphics.DrawString(this.Text, this.Font, Brushes.Gray, new PointF(7, 5));
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MyGroupBox
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.ResumeLayout(false);

        }
    }
}

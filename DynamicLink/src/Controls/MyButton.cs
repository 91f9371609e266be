/*
 * Draws a button as a rounded gradient rectangle with a gray border and centered black text. The
 * mouse handlers set IsMouseOver and IsPressed and call Invalidate, so OnPaint redraws with the
 * matching gradient. Pressed is checked after hover, so its colours win when both are true.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DynamicLink.Controls
{
    public class MyButton : Button
    {
        public bool IsMouseOver { get; private set; }
        public bool IsPressed { get; private set; }

        readonly Color ColorNormal1 = Color.FromArgb(255, 238, 238, 238);
        readonly Color ColorNormal2 = Color.FromArgb(255, 187, 187, 187);

        readonly Color ColorFocus1 = Color.FromArgb(255, 255, 255, 255);
        readonly Color ColorFocus2 = Color.FromArgb(255, 200, 200, 200);

        readonly Color ColorPressed1 = Color.FromArgb(255, 187, 187, 187);
        readonly Color ColorPressed2 = Color.FromArgb(255, 221, 221, 221);

        public MyButton()
        {
            // The styles are set before InitializeComponent, because assigning a Transparent
            // BackColor without SupportsTransparentBackColor throws.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Opaque, false);
            InitializeComponent();

            MouseEnter += MyButton_MouseEnter;
            MouseLeave += MyButton_MouseLeave;

            MouseDown += MyButton_MouseDown;
            MouseUp += MyButton_MouseUp;
        }

        void MyButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Only the left button changes the pressed state; other buttons leave it as it was.
            if (e.Button == MouseButtons.Left)
            {
                IsPressed = false;
                Invalidate();
            }
        }

        void MyButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                IsPressed = true;
                Invalidate();
            }
        }

        void MyButton_MouseLeave(object sender, EventArgs e)
        {
            IsMouseOver = false;
            Invalidate();
        }

        void MyButton_MouseEnter(object sender, EventArgs e)
        {
            IsMouseOver = true;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The angle of 90 runs the gradient top to bottom. Each brush that is replaced is
            // disposed first, so only one is alive when filling.
            Brush brush = new LinearGradientBrush(new Rectangle(0, 0, Width, Height), ColorNormal1, ColorNormal2, 90f);
            if (IsMouseOver)
            {
                brush.Dispose();
                brush = new LinearGradientBrush(new Rectangle(0, 0, Width, Height), ColorFocus1, ColorFocus2, 90f);
            }
            if (IsPressed)
            {
                brush.Dispose();
                brush = new LinearGradientBrush(new Rectangle(0, 0, Width, Height), ColorPressed1, ColorPressed2, 90f);
            }

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // Width - 1 and Height - 1 keep the right and bottom edges of the outline inside the
            // client area.
            RoundedRectangle.FillRoundedRectangle(e.Graphics, new Rectangle(0, 0, Width - 1, Height - 1), brush, 4);
            brush.Dispose();
            using (GraphicsPath path = RoundedRectangle.GetPath(new Rectangle(0, 0, Width - 1, Height - 1), 4))
                e.Graphics.DrawPath(Pens.Gray, path);
            
            SizeF measured = e.Graphics.MeasureString(this.Text, this.Font);
            // Centers the text, e.g. Width 100 and measured width 40 give x = 30.
            e.Graphics.DrawString(this.Text, this.Font, Brushes.Black, (Width - measured.Width) / 2, (Height - measured.Height) / 2);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MyButton
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.UseVisualStyleBackColor = false;
            this.ResumeLayout(false);

        }
    }
}

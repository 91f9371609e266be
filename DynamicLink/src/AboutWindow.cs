using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DynamicLink
{
    /// <summary>
    /// Shows the suite banner with the title and version of the program that opened the window.
    /// </summary>
    public partial class AboutWindow : Form
    {
        public AboutWindow()
        {
            InitializeComponent();
            pictureBanner.Image = Properties.Resources.banner;

            // A host with no managed entry point (a test runner, say) shows this library instead.
            var entry = Assembly.GetEntryAssembly() ?? typeof(AboutWindow).Assembly;
            var title = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(entry, typeof(AssemblyTitleAttribute));
            labelProgram.Text = (title != null ? title.Title : entry.GetName().Name) + " " + entry.GetName().Version;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            DynamicLink.Controls.BackgroundGradient.Paint(e.Graphics, new Rectangle(-1, -1, this.Width, this.Height));
        }
    }
}

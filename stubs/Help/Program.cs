// Stand-in for the suite's help viewer, which is not part of this source: it only names the topic
// it was started with and the help index that DynamicLink finds.
using System;
using System.Windows.Forms;
using DynamicLink;

namespace Help
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string index = Launcher.FindHelpFiles();
            MessageBox.Show("Topic: " + string.Join(" ", args) + Environment.NewLine +
                (index == "" ? "No help index was found." : "Help index: " + index), "Help");
        }
    }
}

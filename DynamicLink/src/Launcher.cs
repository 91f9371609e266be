/*
 * Starts a discovered module by name, shows the about dialog, and finds the help index.
 */
using System;
using System.IO;

namespace DynamicLink
{
    public static class Launcher
    {
        public static void StartModule(string name, string args = "")
        {
            // Scans lazily on first use; a scan that finds nothing is repeated on the next call.
            if (Modules.Items.Count == 0)
            {
                Modules.CollectData();
            }
            Modules.ExecuteModule(name, args);
        }

        public static void About()
        {
            new AboutWindow().ShowDialog();
        }

        public static string FindHelpFiles()
        {
            // The working directory is checked before the desktop; an empty string means neither
            // has the index.
            string[] helpFileLocations = new string[] { Environment.CurrentDirectory + @"\documentation\index.xml", Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\documentation\index.xml" };
            foreach (string helpLocation in helpFileLocations)
            {
                if (File.Exists(helpLocation))
                {
                    return helpLocation;
                }
            }
            return "";
        }
    }
}

/*
 * Brackets each session in the shared Log: startup records a start entry, and exit records the
 * exit code and a divider line. It then writes all collected Log.Entries to logs\graphingcalc.log
 * and saves the user settings.
 */
using System;
using System.Linq;
using System.Windows;
using System.IO;
using GraphingCalculator.Properties;

namespace GraphingCalculator
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e) {
            base.OnStartup(e);
            Log.LogEvent("Session started!");
        }
        protected override void OnExit(ExitEventArgs e) {
            base.OnExit(e);
            Log.LogEvent("Session finished! Exit code: {0}", e.ApplicationExitCode);
            Log.LogEvent("-----------------");
            // Appending keeps earlier sessions' lines in the same file. Any I/O failure is
            // swallowed here, so Settings.Default.Save still runs after it.
            try {
                if (!Directory.Exists("logs"))
                    Directory.CreateDirectory("logs");
                if (File.Exists("logs\\graphingcalc.log"))
                    File.AppendAllLines("logs\\graphingcalc.log", Log.Entries.ToArray());
                else
                    File.WriteAllLines("logs\\graphingcalc.log", Log.Entries.ToArray());
            } catch (Exception) { }
            Settings.Default.Save();
        }
    }
}

/*
 * Checks module registration, launching and the launcher helpers, all of which work on
 * process-wide state: the static Modules.Items list, a private static foundSolution flag and the
 * current working directory. The constructor and Dispose reset that state around every test. The
 * assembly attribute stops xUnit from running tests in parallel, so no two tests touch that state
 * at once.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DynamicLink;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class ModulesTests : IDisposable
    {
        readonly string startDirectory = Environment.CurrentDirectory;
        readonly string temp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public ModulesTests()
        {
            Modules.Items.Clear();
            SetFoundSolution(false);
            Directory.CreateDirectory(temp);
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = startDirectory;
            Directory.Delete(temp, true);
            Modules.Items.Clear();
            SetFoundSolution(false);
        }

        static void SetFoundSolution(bool value)
        {
            // The flag is private, so reflection sets it; a static field takes null as its target
            // object.
            typeof(Modules).GetField("foundSolution", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
        }

        [Fact]
        public void NameRegisteredTwiceKeepsFirstUntilSolutionIsFound()
        {
            // While no solution has been found, the first registration of a name wins and later
            // ones are dropped.
            Modules.RegisterModule("Calc", "/a/bin/Calc.exe", "first");
            Modules.RegisterModule("Calc", "/b/bin/Calc.exe", "second");

            Assert.Single(Modules.Items);
            Assert.Equal("first", Modules.Items[0].Description);
            Assert.True(Modules.IsRegistered("Calc"));
            // Name lookup is case-sensitive.
            Assert.False(Modules.IsRegistered("calc"));
        }

        [Fact]
        public void InsideSolutionPathWithObjLosesToOtherPaths()
        {
            // Once a solution has been found, a path containing obj in any letter case gives way
            // to another path whatever the order, so the bin build wins.
            SetFoundSolution(true);
            Modules.RegisterModule("Calc", "/s/Calc/obj/Debug/Calc.exe", "obj");
            Modules.RegisterModule("Calc", "/s/Calc/bin/Debug/Calc.exe", "bin");
            Modules.RegisterModule("Calc", "/s/Calc/OBJ/Release/Calc.exe", "obj again");

            Assert.Single(Modules.Items);
            Assert.Equal("/s/Calc/bin/Debug/Calc.exe", Modules.Items[0].Path);
        }

        [Fact]
        public void ExecuteModuleOfUnknownNameDoesNothing()
        {
            Modules.RegisterModule("Calc", "/nowhere/Calc.exe");

            // Record.Exception returns null when the call throws nothing, so an unknown name is
            // ignored without error.
            Assert.Null(Record.Exception(() => Modules.ExecuteModule("Unknown", "topic")));
        }

        [Fact]
        public void CollectDataRegistersSuiteProgramsFoundUnderWorkingDirectory()
        {
            string programs = Path.Combine(temp, "programs");
            Directory.CreateDirectory(programs);
            // A real program in a subfolder of the working directory is found, while other.exe,
            // which holds plain text, is skipped.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help.exe"), Path.Combine(programs, "Help.exe"));
            File.WriteAllText(Path.Combine(temp, "other.exe"), "not a program");
            Environment.CurrentDirectory = temp;

            Modules.CollectData();

            var help = Assert.Single(Modules.Items);
            Assert.Equal("Help", help.Name);
            Assert.Equal("Stand-in for the suite's help viewer", help.Description);
            Assert.Equal(Path.Combine(programs, "Help.exe"), help.Path);
            Assert.NotNull(help.Icon);
        }

        [Fact]
        public void FindHelpFilesLooksInWorkingDirectory()
        {
            Environment.CurrentDirectory = temp;
            Assert.Equal("", Launcher.FindHelpFiles());

            Directory.CreateDirectory(Path.Combine(temp, "documentation"));
            File.WriteAllText(Path.Combine(temp, "documentation", "index.xml"), "<index />");

            // The result is an empty string when the index file is absent; otherwise it is built
            // with a backslash separator.
            Assert.Equal(temp + @"\documentation\index.xml", Launcher.FindHelpFiles());
        }

        [Fact]
        public void AboutShowsTheBannerAndProgram()
        {
            PictureBox banner = null;
            Label program = null;
            EventHandler idle = null;
            // idle is declared first so the handler can unsubscribe itself; it waits until an
            // AboutWindow is open, grabs its controls and then closes it.
            idle = (sender, e) =>
            {
                var window = Application.OpenForms.OfType<AboutWindow>().FirstOrDefault();
                if (window == null)
                    return;
                Application.Idle -= idle;
                banner = window.Controls.OfType<PictureBox>().Single();
                program = window.Controls.OfType<Label>().Single();
                window.Close();
            };
            Application.Idle += idle;

            // About returns only after the window has closed, so by then the idle handler has
            // filled in banner and program.
            Launcher.About();

            Assert.NotNull(banner.Image);
            Assert.NotEqual("", program.Text);
        }
    }
}

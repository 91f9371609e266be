/*
 * Keeps a static registry of executables whose version info names a specific product, and launches
 * them by name. CollectData gathers candidate .exe files and registers each match. RegisterModule
 * keeps one entry per name and resolves duplicates only when the suite folder was found.
 * ExecuteModule starts the first entry whose name matches.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;

namespace DynamicLink
{
    public static class Modules
    {
        private static List<ModuleInternal> items = new List<ModuleInternal>();
        public static List<ModuleInternal> Items { get { return items; } }

        /// <summary>
        /// Set only when the scan finds the suite folder; until then a duplicate name keeps its
        /// first registration.
        /// </summary>
        static bool foundSolution = false;

        public static void RegisterModule(string name, string path, string description = null, Icon icon = null)
        {
            if (!IsRegistered(name))
            {
                items.Add(new ModuleInternal() { Name = name, Description = description, Path = path, Icon = icon });
            }
            else
            {
                if (!foundSolution)
                    return;

                // Finds the index of the existing entry with this name.
                int i = 0;
                for (int l = 0; l < items.Count; l++)
                {
                    if (items[l].Name == name)
                        i = l;
                }

                // Checked case-insensitively: a new path containing "obj" never replaces an entry,
                // but an entry whose path contains it is always replaced.
                if (path.ToLower().Contains("obj"))
                    return;

                if (items[i].Path.ToLower().Contains("obj"))
                {
                    items[i] = new ModuleInternal() { Name = name, Description = description, Path = path, Icon = icon };
                    return;
                }

                // Otherwise the file created later wins, so a newer copy replaces an older one.
                var newTime = File.GetCreationTime(path);
                var oldTime = File.GetCreationTime(items[i].Path);

                if (oldTime < newTime)
                {
                    items[i] = new ModuleInternal() { Name = name, Description = description, Path = path, Icon = icon };
                }
            }
        }

        public static bool IsRegistered(string name)
        {
            return items.Any(item => item.Name == name);
        }

        public static void ExecuteModule(string name, string args = "")
        {
            var matches = items.Where(item => item.Name == name);
            // An unknown name is ignored and nothing is started.
            if (matches.Count() == 0)
                return;

            Process.Start(matches.First().Path, args);
        }

        private static string[] CollectData_GetFileList()
        {
            List<string> files = new List<string>();
            var asmPath = Assembly.GetExecutingAssembly().Location;
            // If the assembly lies under a CalteTia folder, the path is cut back to that folder
            // and everything beneath it is searched. Otherwise the current directory tree is
            // searched.
            var suiteIndex = asmPath.IndexOf("CalteTia\\");
            if (suiteIndex != -1)
            {
                var suitePath = asmPath.Remove(suiteIndex) + "CalteTia\\";
                files.AddRange(Directory.GetFiles(suitePath, "*.exe", SearchOption.AllDirectories));
                foundSolution = true;
            }
            else
                files.AddRange(Directory.GetFiles(Directory.GetCurrentDirectory(), "*.exe", SearchOption.AllDirectories));
            return files.ToArray();
        }

        public static void CollectData()
        {
            string[] files = CollectData_GetFileList();
            foreach (var item in files)
            {
                var info = FileVersionInfo.GetVersionInfo(item);
                // Only executables with this product name are registered, using the file
                // description as the module name.
                if (info.ProductName == "Dorvarex's Mathematics Suite")
                {
                    RegisterModule(info.FileDescription, item, info.Comments, Icon.ExtractAssociatedIcon(item));
                }
            }
        }
    }
}

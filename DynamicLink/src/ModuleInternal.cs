/*
 * Holds one discovered module's display name, executable path, description and icon.
 */
using System.Drawing;

namespace DynamicLink
{
    public class ModuleInternal
    {
        public string Name { get; set; }
        public string Path { get; set; }
        public string Description { get; set; }

        public Icon Icon { get; set; }
    }
}

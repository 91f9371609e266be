/*
 * Fills a list of modules, each row with its icon, name, description and stored key, and starts
 * modules from it. Settings.Default.ModuleKeys maps a module name to a key string. Set key marks
 * the selected module in settingKeyFor. The next non-modifier key down stores that combination for
 * the module and rebuilds the list. Any other key down is matched against the stored keys.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using CalteTia.KeyboardIO;
using CalteTia.Properties;
using DynamicLink;

namespace CalteTia
{
    /// <summary>
    /// Lists the suite's modules and starts them by double-click, Enter or their key combination.
    /// Keys are read through Modules.Items, because StringDictionary lower-cases its own keys, and
    /// last only for the session: the settings system cannot write a StringDictionary.
    /// </summary>
    public partial class MainWindow : Form
    {
        /// <summary>
        /// The module whose key is set by the next combination pressed, or null.
        /// </summary>
        private string settingKeyFor = null;

        public MainWindow()
        {
            InitializeComponent();
            // CollectData is called before the first UpdateList, which reads Modules.Items.
            Modules.CollectData();
            UpdateList();
        }

        private void UpdateList()
        {
            listModules.Items.Clear();
            // Icons are cleared together with the rows, so each new item's image index, Count - 1,
            // points at the icon just added for it.
            imageIcons.Images.Clear();
            foreach (var module in Modules.Items)
            {
                imageIcons.Images.Add(module.Icon);
                // ModuleKeys stays null until a first key is set; a null key leaves the Key column
                // empty.
                var key = Settings.Default.ModuleKeys == null ? null : Settings.Default.ModuleKeys[module.Name];
                var item = new ListViewItem(new[] { module.Name, module.Description, key }, imageIcons.Images.Count - 1);
                listModules.Items.Add(item);
            }
        }

        private string SelectedModule()
        {
            // MultiSelect is off, so at most one item is selected; its Text is the first column,
            // the module name.
            return listModules.SelectedItems.Count == 0 ? null : listModules.SelectedItems[0].Text;
        }

        private void listModules_ItemActivate(object sender, EventArgs e)
        {
            if (SelectedModule() != null)
                Launcher.StartModule(SelectedModule());
        }

        private void buttonSetKey_Click(object sender, EventArgs e)
        {
            // Null when nothing is selected, which leaves key setting off.
            settingKeyFor = SelectedModule();
            if (settingKeyFor != null)
                outputStatus.Text = "Press the key combination for " + settingKeyFor + "...";
        }

        private void MainWindow_KeyDown(object sender, KeyEventArgs e)
        {
            // A modifier alone is not a combination yet.
            if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.ShiftKey || e.KeyCode == Keys.Menu)
                return;

            var pressed = new MyKey(e.KeyCode);
            if (e.Alt) pressed.Mods |= MyKey.Modifiers.Alt;
            if (e.Control) pressed.Mods |= MyKey.Modifiers.Ctrl;
            if (e.Shift) pressed.Mods |= MyKey.Modifiers.Shift;

            if (settingKeyFor != null)
            {
                if (Settings.Default.ModuleKeys == null)
                    Settings.Default.ModuleKeys = new StringDictionary();
                Settings.Default.ModuleKeys[settingKeyFor] = pressed.ToString();
                outputStatus.Text = settingKeyFor + ": " + pressed;
                // Cleared so each Set key click takes exactly one combination.
                settingKeyFor = null;
                UpdateList();
                // Suppressed so the combination is not also handled as a keypress by the focused
                // control.
                e.SuppressKeyPress = true;
                return;
            }

            if (Settings.Default.ModuleKeys == null)
                return;
            foreach (var module in Modules.Items)
            {
                var key = Settings.Default.ModuleKeys[module.Name];
                // The stored string is parsed back to a MyKey for the comparison. Only the first
                // matching module in Modules.Items order is started.
                if (key != null && MyKey.Parse(key) == pressed)
                {
                    Launcher.StartModule(module.Name);
                    e.SuppressKeyPress = true;
                    return;
                }
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            DynamicLink.Controls.BackgroundGradient.Paint(e.Graphics, new Rectangle(-1, -1, this.Width, this.Height));
        }
    }
}

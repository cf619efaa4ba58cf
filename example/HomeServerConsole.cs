// Stand-in for the Windows Home Server Console, which cannot run here. It does the console's part and
// no more: it creates the add-in's two tabs by name and shows them in one window with Help and OK.
using System;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.HomeServer.Extensibility;

namespace HomeServerConsole
{
    /// <summary>
    /// Empty services object handed to each tab's constructor; the interface declares no members,
    /// so there is nothing to implement.
    /// </summary>
    class ConsoleServices : IConsoleServices
    {
    }

    static class Program
    {
        /// <summary>
        /// The size passed to each tab; the window's client area adds 8 and 64 to it (648 by 484
        /// here) to leave room for the tab strip and the 36-pixel button row.
        /// </summary>
        const int TabWidth = 640;
        const int TabHeight = 420;

        static object CreateTab(Assembly addIn, string className)
        {
            // The true argument makes GetType throw when the class is not found instead of
            // returning null, so a wrong name stops the program at startup.
            Type type = addIn.GetType("Microsoft.HomeServer.HomeServerConsoleTab.PD11WhsPlugIn." + className, true);
            return Activator.CreateInstance(type, TabWidth, TabHeight, new ConsoleServices());
        }

        [STAThread]
        static void Main()
        {
            // Loaded by display name, so the add-in assembly must be resolvable from the
            // application's probing paths.
            Assembly addIn = Assembly.Load("HomeServerConsoleTab.PD11WhsPlugIn");
            IConsoleTab mainTab = (IConsoleTab)CreateTab(addIn, "HomeServerTabExtender");
            ISettingsTab settingsTab = (ISettingsTab)CreateTab(addIn, "HomeServerSettingsExtender");

            Form window = new Form();
            window.Text = "Windows Home Server Console";
            window.ClientSize = new System.Drawing.Size(TabWidth + 8, TabHeight + 64);

            TabControl tabs = new TabControl();
            tabs.Dock = DockStyle.Fill;
            tabs.ImageList = new ImageList();
            // The settings tab also goes through this loop as an IConsoleTab, since ISettingsTab
            // extends it, and it becomes the second page.
            foreach (IConsoleTab tab in new IConsoleTab[] { mainTab, settingsTab })
            {
                TabPage page = new TabPage(tab.TabText);
                tabs.ImageList.Images.Add(tab.TabImage);
                // Each image is appended just before it is used, so the last index is this page's
                // own icon: 0 for the main tab, 1 for settings.
                page.ImageIndex = tabs.ImageList.Images.Count - 1;
                // The tab is kept in Tag so the Help button can reach whichever page is selected.
                page.Tag = tab;
                tab.TabControl.Dock = DockStyle.Fill;
                page.Controls.Add(tab.TabControl);
                tabs.TabPages.Add(page);
            }

            Button help = new Button();
            help.Text = "Help";
            help.Click += delegate { ((IConsoleTab)tabs.SelectedTab.Tag).GetHelp(); };
            Button ok = new Button();
            ok.Text = "OK";
            ok.Click += delegate
            {
                // Only the settings tab is committed, and the window stays open when Commit
                // returns false.
                if (settingsTab.Commit())
                {
                    window.Close();
                }
            };

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 36;
            // With right-to-left flow, OK is added first and sits at the far right, with Help to
            // its left.
            buttons.Controls.Add(ok);
            buttons.Controls.Add(help);

            window.Controls.Add(tabs);
            // The buttons panel, added last, is docked first, so the tabs fill only the space
            // above it.
            window.Controls.Add(buttons);
            Application.Run(window);
        }
    }
}

// Stand-in for Microsoft.HomeServer.Extensibility, the Windows Home Server SDK assembly that the
// console hands to its add-ins. It holds only the members that the add-in implements and the console calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.HomeServer.Extensibility
{
    // Handed in by the console; the add-in calls nothing on it.
    public interface IConsoleServices
    {
    }

    // A tab of the console.
    public interface IConsoleTab
    {
        string TabText { get; }

        Bitmap TabImage { get; }

        Control TabControl { get; }

        Guid SettingsGuid { get; }

        bool GetHelp();
    }

    // A page of the console's Settings; the console commits it when the user presses OK.
    public interface ISettingsTab : IConsoleTab
    {
        bool Commit();
    }
}

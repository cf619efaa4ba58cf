// Stand-in for AxactivepdLib.AxCActivePd, the Windows Forms wrapper of PerfectDisk's ActiveX control,
// the product's defragmentation view, which needs Windows and the installed product. It shows a plain
// placeholder, and its help as a text on the control itself.
using System.Windows.Forms;

namespace AxactivepdLib
{
    public class AxCActivePd : Label
    {
        public AxCActivePd()
        {
            this.Text = "PerfectDisk 11 (stand-in for PerfectDisk's view)";
        }

        public void showHelp()
        {
            this.Text += "\n\nPerfectDisk 11 Help";
        }
    }
}

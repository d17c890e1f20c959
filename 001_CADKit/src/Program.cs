using System;
using System.Windows.Forms;

namespace CADKit
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The user logs in before the frame opens; a cancelled login ends the program.
            CADKitFrame kitgui = new CADKitFrame();
            if (kitgui.LogIn())
                Application.Run(kitgui);
        }
    }
}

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
            // Under Mono, SOAP calls made on the UI thread hang once its synchronization context
            // is installed; nothing here posts to that context.
            WindowsFormsSynchronizationContext.AutoInstall = false;

            // The user logs in before the frame opens; a cancelled login ends the program.
            CADKitFrame kitgui = new CADKitFrame();
            if (kitgui.LogIn())
                Application.Run(kitgui);
        }
    }
}

using System.Windows.Forms;

// Interim, in the build only while the BOM window waits for its missing dialogs and wizard pages
// (issue 10): the adapters use the BOM window, so neither they nor CADKitFrame.Forms.cs can be
// built yet, and the adapter links and menus say so. Delete this file when they come in.
namespace CADKit {
    public partial class CADKitFrame {
        public Form GetLogicForm(bool bCreate) {
            return ShowPendingAdapter("PADS Logic");
        }
        public Form GetSolidWorksForm(bool bCreate) {
            return ShowPendingAdapter("SolidWorks");
        }
        public Form GetSolidEdgeForm(bool bCreate) {
            return ShowPendingAdapter("Solid Edge");
        }
        private Form ShowPendingAdapter(string strAdapter) {
            MessageBox.Show("The " + strAdapter + " adapter is not in this build yet.", "CADKit");
            return null;
        }
    }
}

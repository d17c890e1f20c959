using CADKit.Properties;

namespace CADKit {
    /// <summary>
    /// The adapter forms and the BOM window that the frame makes and shows.
    /// </summary>
    public partial class CADKitFrame {
        private PADS.PADSForm frmLogic;
        private SolidWorks.SolidWorksForm frmSolidWorks;
        private SolidEdge.SolidEdgeForm frmSolidEdge;
        private BOM.BOMForm frmBOM;

        /// <summary>
        /// The adapters never tell the frame that they closed, so a disposed form is made again.
        /// </summary>
        public PADS.PADSForm GetLogicForm(bool bCreate) {
            if ((frmLogic == null || frmLogic.IsDisposed) && bCreate) {
                frmLogic = new PADS.PADSForm(this);
            }
            if (frmLogic != null && !frmLogic.IsDisposed) {
                ShowChildForm(frmLogic, true);
            }
            return frmLogic;
        }

        public SolidWorks.SolidWorksForm GetSolidWorksForm(bool bCreate) {
            if ((frmSolidWorks == null || frmSolidWorks.IsDisposed) && bCreate) {
                frmSolidWorks = new SolidWorks.SolidWorksForm(this);
            }
            if (frmSolidWorks != null && !frmSolidWorks.IsDisposed) {
                ShowChildForm(frmSolidWorks, true);
            }
            return frmSolidWorks;
        }

        public SolidEdge.SolidEdgeForm GetSolidEdgeForm(bool bCreate) {
            if ((frmSolidEdge == null || frmSolidEdge.IsDisposed) && bCreate) {
                frmSolidEdge = new SolidEdge.SolidEdgeForm(this);
            }
            if (frmSolidEdge != null && !frmSolidEdge.IsDisposed) {
                ShowChildForm(frmSolidEdge, true);
            }
            return frmSolidEdge;
        }

        /// <summary>
        /// The BOM window sits inside the frame only when BOMAsMDIForm is "1".
        /// </summary>
        public BOM.BOMForm GetBOMForm(bool bCreate) {
            if ((frmBOM == null || frmBOM.IsDisposed) && bCreate) {
                frmBOM = new BOM.BOMForm(this);
            }
            if (frmBOM != null && !frmBOM.IsDisposed) {
                ShowChildForm(frmBOM, (string)Settings.Default["BOMAsMDIForm"] == "1");
            }
            return frmBOM;
        }
    }
}

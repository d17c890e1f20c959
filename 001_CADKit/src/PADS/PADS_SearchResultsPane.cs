using System;
using System.Drawing;
using System.Windows.Forms;

namespace CADKit.PADS
{
    /// <summary>
    /// Provides the "Search" user pane for the PADS dialog.
    /// </summary>
    public partial class PADS_SearchResultsPane : UserControl
    {
        public PADSForm pPADSForm; // Parent form
        
        public PADS_SearchResultsPane(PADSForm pRent)
        {
            pPADSForm = pRent;
            InitializeComponent();
            // Handle made first: Mono's grid makes its columns again when it gets its handle
            IntPtr hGrid = dgSearchResults.Handle;
        }
        public void LoadSettings()
        {
            dgSearchResults.DataSource = dtSearchResults; // Sets the result grid
        }

        private void OnFormResize(object sender, EventArgs e)
        {
            this.ResizeWindow();
        }

        public void ResizeWindow()
        {
            dgSearchResults.Width = this.ClientSize.Width;
            // Height is set only when at least 3 pixels remain below the grid's top, so a very
            // small pane keeps the last height rather than getting a zero or negative one.
            if (this.ClientSize.Height - dgSearchResults.Top > 2)
                dgSearchResults.Height = this.ClientSize.Height - dgSearchResults.Top;
        }

        // For the execution functions the row/col indices are passed since
        // other functions will reference the queues and not the datagrid.

        private void OnResultsCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double-click gives a row index of -1, which is passed on unchanged.
            pPADSForm.ResultsDoubleClick(e.ColumnIndex, e.RowIndex);
        }

        private void OnResultsMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Determine row the pointer is over.
                DataGridView.HitTestInfo hit = dgSearchResults.HitTest(e.X, e.Y);
                // HitTest gives -1 for the column header and for empty space below the last row,
                // so no menu opens there.
                if (hit.RowIndex == -1)
                    return; // Can't select column header
                // A right-click does not move the grid selection by itself. With full-row select
                // and MultiSelect off, this makes the clicked row the only selection before the
                // menu opens.
                dgSearchResults.Rows[hit.RowIndex].Selected = true; // Select the row

                // Display the desired menu

                if (pPADSForm.dlOperation.SelectedIndex == 0) //add
                    cMenu_Add.Show(dgSearchResults, new Point(e.X, e.Y));

                // Only operations 0 and 1 have a menu. Any other index shows nothing.
                if (pPADSForm.dlOperation.SelectedIndex == 1) //update
                    cMenu_Update.Show(dgSearchResults, new Point(e.X, e.Y));
            }
        }

        #region Context Menu Handlers
        //
        // Context Menu callbacks
        //
        private void OnAddComponent_Menu(object sender, EventArgs e)
        {
            pPADSForm.AddSelectedPart();
        }
        private void OnRefresh_Menu(object sender, EventArgs e)
        {
            pPADSForm.RunAddSearch(true); //run search and keep results
        }
        private void OnClear_Menu(object sender, EventArgs e)
        {
            // The parameters are cleared first so that the new search runs with them empty.
            pPADSForm.ClearSearchParams(); //clear the search parameters
            pPADSForm.RunAddSearch(true); //Run the search but keep results
        }
        private void OnLoadSelected_Menu(object sender, EventArgs e)
        {
            pPADSForm.LoadDesignComponents(0);
        }
        private void OnLoadDesign_Menu(object sender, EventArgs e)
        {
            pPADSForm.LoadDesignComponents(1);
        }
        private void OnUpdateLoaded_Menu(object sender, EventArgs e)
        {
            pPADSForm.UpdateComponents(0); //update selected ref
        }
        private void OnUpdateSelected_Menu(object sender, EventArgs e)
        {
            pPADSForm.UpdateComponents(1); //update selected pads
        }
        private void OnUpdateAll_Menu(object sender, EventArgs e)
        {
            pPADSForm.UpdateComponents(2); //update all of type pads
        }

        #endregion

        private void OnOpenInValbeno_Menu(object sender, EventArgs e)
        {
            pPADSForm.OpenSelectedInValbeno();
        }

        private void OnUpload_Menu(object sender, EventArgs e)
        {
            pPADSForm.CreateBOM(2);
        }

        private void OnVerify_Menu(object sender, EventArgs e)
        {
            pPADSForm.CreateBOM(1);
        }

        private void OnCreateBOM_Menu(object sender, EventArgs e)
        {
            pPADSForm.CreateBOM(0);
        }
    }
}

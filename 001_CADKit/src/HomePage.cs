/*
 * Shows a start page whose links and icons open the PADS, SolidWorks and Solid Edge adapters and
 * the preferences through the owning CADKitFrame. Each link and its icon share one handler name,
 * overloaded for the LinkClicked and Click signatures. Both overloads call the same public Launch
 * method. That method asks the frame for the adapter form and then closes this page if the
 * CloseHomePageOnAdapterLaunch setting is "1".
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace CADKit {
    public partial class HomePage : Form {
        /// <summary>
        /// Every launch and ShowOptions call dereferences this frame, so it must be non-null before
        /// any link or icon is used.
        /// </summary>
        public CADKitFrame      pKitFrame;

        public HomePage(CADKitFrame pRent) {
            pKitFrame   = pRent;
            InitializeComponent();
        }

        //***********************************************************
        // LaunchLogicForm
        //***********************************************************
        private void OnLaunchPADs(object sender, LinkLabelLinkClickedEventArgs e) {
            LaunchPADsAdapter();
        }
        /// <summary>
        /// This overload serves the picture box Click event, which passes plain EventArgs rather
        /// than link arguments.
        /// </summary>
        private void OnLaunchPADs(object sender, EventArgs e) {
            LaunchPADsAdapter();
        }

        //***********************************************************
        // LaunchSolidWorks
        //***********************************************************
        private void OnLaunchSolidWorks(object sender, LinkLabelLinkClickedEventArgs e) {
            LaunchSolidWorksAdapter();
        }
        private void OnLaunchSolidWorks(object sender, EventArgs e) {
            LaunchSolidWorksAdapter();
        }

        //***********************************************************
        // LaunchSolidEdge
        //***********************************************************
        private void OnLaunchSolidEdge(object sender, LinkLabelLinkClickedEventArgs e) {
            LaunchSolidEdgeAdapter();
        }
        private void OnLaunchSolidEdge(object sender, EventArgs e) {
            LaunchSolidEdgeAdapter();
        }

        //***********************************************************
        // Image enter/leave
        //***********************************************************
        private void OnMouseEnterImage(object sender, EventArgs e) {
            // This sets the form's cursor rather than the icon's, so the hand shows while the
            // pointer is over any icon, and MouseLeave restores the default.
            Cursor  = Cursors.Hand;
        }
        private void OnMouseLeaveImage(object sender, EventArgs e) {
            Cursor  = Cursors.Default;
        }

        /********************************************************************************/
        // PADS
        /********************************************************************************/
        public void LaunchPADsAdapter() {
            // The adapter form is requested first, so it is opened even when the home page closes
            // right after.
            pKitFrame.GetLogicForm(true);
            // if options say close anyway then close
            if ((string)Properties.Settings.Default["CloseHomePageOnAdapterLaunch"] == "1") {
                // The setting is cast to string and compared with "1", so only exactly "1" closes
                // the page; "0", "true" or an empty value keep it open.
                Close();
            }
        }

        /********************************************************************************/
        // SolidWorks
        /********************************************************************************/
        public void LaunchSolidWorksAdapter() {
            // This follows the same sequence as LaunchPADsAdapter, using the SolidWorks form.
            pKitFrame.GetSolidWorksForm(true);
            // if options say close anyway then close
            if ((string)Properties.Settings.Default["CloseHomePageOnAdapterLaunch"] == "1") {
                Close();
            }
        }

        /********************************************************************************/
        // SolidEdge
        /********************************************************************************/
        public void LaunchSolidEdgeAdapter() {
            // This follows the same sequence as LaunchPADsAdapter, using the Solid Edge form.
            pKitFrame.GetSolidEdgeForm(true);
            // if options say close anyway then close
            if ((string)Properties.Settings.Default["CloseHomePageOnAdapterLaunch"] == "1") {
                Close();
            }
        }

        /********************************************************************************/
        // Options
        /********************************************************************************/
        private void OnLaunchOptions(object sender, EventArgs e) {
            // Both options entry points open the preferences at page index 0.
            ShowOptions(0);
        }
        private void OnLaunchOptions(object sender, LinkLabelLinkClickedEventArgs e) {
            ShowOptions(0);
        }
        public void ShowOptions(int nPageIndex) {
            // The index is passed on unchanged, so other code can call this public method to open
            // the preferences at a chosen page.
            pKitFrame.ShowPreferences(nPageIndex);
        }
    }
}

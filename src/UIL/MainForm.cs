/*
 * Hosts a borderless wizard window whose content panel, titles and navigation buttons are driven
 * by a Business object that the constructor receives. Back and Next clicks are passed straight to
 * that object, and its current step decides both the side progress list and what Cancel or Close
 * does. The public setters may be called from any thread, because each one re-enters itself on the
 * UI thread through Invoke before it touches a control. The form also moves itself when the top
 * panel is dragged, since it has no title bar. Typing the characters of a fixed word in order
 * shows a message with version and package details.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Installer.Resources;
using System.Runtime.InteropServices;
using Installer.BLL;
using System.Globalization;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Installer.UIL
{
    public partial class MainForm : ShadowedForm
    {

        #region Elements

        /// <summary>
        /// Holds the last window that ShowWaitWindow created; it stays null until that method runs
        /// with detection started.
        /// </summary>
        Form waitWindow;
        /// <summary>
        /// Supplies the culture, launch action, current step, engine variables and package list,
        /// and receives every Back and Next click.
        /// </summary>
        public Business businessObj;
        /// <summary>
        /// Key presses are matched one character at a time against this word; finishing it opens
        /// the package summary in MainForm_KeyPress.
        /// </summary>
        private const string secretText = "debug";
        /// <summary>
        /// Index of the next character of secretText to match, kept between key presses and reset
        /// to 0 after a full match.
        /// </summary>
        private int secretIndex = 0;
        /// <summary>
        /// True from a mouse press on pnlTop until the button is released; while it is true, mouse
        /// moves reposition the form.
        /// </summary>
        private bool dragging = false;
        /// <summary>
        /// Press position in pnlTop client coordinates; it is never updated during the drag, so
        /// each move is measured against this fixed point.
        /// </summary>
        private Point dragstartpoint = new Point();

        #endregion

        #region Constructor

        /// <summary>
        /// The business object must be non-null and already configured, because its settings and
        /// engine are read before the form is first shown.
        /// </summary>
        public MainForm(Business businessObj)
        {
            this.businessObj = businessObj;
            // This must run before InitializeComponent, because ApplyResources there looks up
            // localized texts and layout through CurrentUICulture. The setting is read as an
            // integer culture identifier.
            Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo((int)businessObj.InstallerSettings.Culture);
            // The designer code creates every control, so UpdateCopyrightNote has to come after it
            // to find lblcopyright.
            InitializeComponent();
            UpdateCopyrightNote();
        }

        private void UpdateCopyrightNote() {

            string year = businessObj.Engine.StringVariables["CopyrightYear"]; 

            // With a null or empty year the designer text from the resources is kept unchanged.
            if (!string.IsNullOrEmpty(year)) {
                lblcopyright.Text = string.Format("©{0} Quest Software Inc. ALL RIGHTS RESERVED", year);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the large title label. Off the UI thread it calls itself again through a
        /// synchronous Invoke, so the caller blocks until the label has changed.
        /// </summary>
        public void SetTitle(string title)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { this.SetTitle(title); });
            }
            else
            {
                lblTitle.Text = title;
            }
        }

        /// <summary>
        /// Sets the smaller header label in the top panel, marshalled to the UI thread in the same
        /// way as SetTitle.
        /// </summary>
        public void SetHeader(string header)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { this.SetHeader(header); });
            }
            else
            {
                lblHeader.Text = header;
            }
        }

        /// <summary>
        /// Hides or shows Back. Hiding it does not change its Enabled state, which SetBackEnabled
        /// manages separately.
        /// </summary>
        public void SetBackVisible(bool visible)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { this.SetBackVisible(visible); });
            }
            else
            {
                btnBack.Visible = visible;
            }
        }

        /// <summary>
        /// Hides or shows Next without changing its enabled state or border styling.
        /// </summary>
        public void SetNextVisible(bool visible)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { this.SetNextVisible(visible); });
            }
            else
            {
                btnNext.Visible = visible;
            }
        }

        /// <summary>
        /// Hides or shows Cancel. The title bar Close button opens the same cancel path and is
        /// controlled only through SetCloseButtonEnable.
        /// </summary>
        public void SetCancelVisible(bool visible)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { this.SetCancelVisible(visible); });
            }
            else
            {
                btnCancel.Visible = visible;
            }
        }

        /// <summary>
        /// Enabling or disabling Close also raises btnClose_EnabledChanged, which repaints the
        /// button when it becomes disabled.
        /// </summary>
        public void SetCloseButtonEnable(bool enabled)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { this.SetCloseButtonEnable(enabled); });
            }
            else
            {
                btnClose.Enabled = enabled;
            }
        }

        /// <summary>
        /// Replaces the Next caption, for example when a step needs a different action word.
        /// </summary>
        public void SetNextText(string text)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { this.SetNextText(text); });
            }
            else
            {
                btnNext.Text = text;
            }
        }

        //Method: TurnShieldOn
        //Description: Shows or hides the elevation shield on the Next button.
        public void TurnShieldOn(bool state)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { this.TurnShieldOn(state); });
            }
            else
            {
                // A false state switches back to Flat style, so the border colour and size last
                // set by SetNextEnabled take effect again.
                if (state)
                {
                    btnNext.FlatStyle = FlatStyle.System; //required for the shield icon
                    SendMessage(btnNext.Handle, 0x160c, 0, 1); //0x160c == BCM_SETSHIELD
                }
                else
                {
                    btnNext.FlatStyle = FlatStyle.Flat;
                }
            }
        }

        /// <summary>
        /// Swaps the page shown in the right content area. Clear removes the old page without
        /// disposing it, so whoever created it keeps ownership.
        /// </summary>
        public void AddPanelControl(UserControl newControl)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { this.AddPanelControl(newControl); });
            }
            else
            {
                pnlRightMain.Controls.Clear();
                // Only one page is ever held in pnlRightMain, because Clear always runs just
                // before Add.
                pnlRightMain.Controls.Add(newControl);
            }
        }

        //Event: NextClicked
        //Description: This method delegates the click event of Next button to the BusinessObject.
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Runs on the UI thread. Any step change that DoNext makes comes back to the form
            // through the setters and AddPanelControl.
            businessObj.DoNext();
        }

        //Event: BackClicked
        //Description: This method delegates the click event of Back button to the BusinessObject.
        private void btnBack_Click(object sender, EventArgs e)
        {
            // The Business object alone decides which step comes before the current one.
            businessObj.DoBack();
        }

        //Event: CancelClicked
        //Description: This method asks for confirmation of the cancellation or closes the Form.
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Uses the same path as the title bar Close button, so both follow the rules in
            // ShowCancelWindow.
            ShowCancelWindow();
        }

        //Event: SetSettingsVisible
        //Description: The form has no settings menu, so this call changes nothing.
        //Parameters: visibility. this parameter defines wether the settings menu should be visible or not.
        public void SetSettingsVisible(bool visible)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { this.SetSettingsVisible(visible); });
            }
            else
            {
            }
        }

        //Event: SetNextEnabled
        //Description: This method changes the enabled property of Next button.
        //Parameters: enabled. this parameter defines wether the Next button should be enabled or not.
        public void SetNextEnabled(bool enabled)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { this.SetNextEnabled(enabled); });
            }
            else
            {

                // The border styling below matters only in Flat style, which TurnShieldOn turns
                // off while the shield is shown.
                btnNext.Enabled = enabled;
                if (enabled)
                {
                    // Enabled look is a teal border 2 pixels wide, the same values the designer
                    // gives Next at start.
                    this.btnNext.FlatAppearance.BorderColor = Color.FromArgb(0, 151, 167);
                    this.btnNext.FlatAppearance.BorderSize = 2;
                }
                else
                {
                    // Disabled look is a dark gray border 1 pixel wide, so the button looks
                    // inactive next to the enabled teal style.
                    this.btnNext.FlatAppearance.BorderColor = Color.DarkGray;
                    this.btnNext.FlatAppearance.BorderSize = 1;
                }
            }
        }

        //Event: SetBackEnabled
        //Description: This method changes the enabled property of Back button.
        //Parameters: enabled. this parameter defines wether the Back button should be enabled or not.
        public void SetBackEnabled(bool enabled)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { this.SetBackEnabled(enabled); });
            }
            else
            {
                // Uses the same teal and gray border pair as SetNextEnabled, so the two buttons
                // look alike in each state.
                btnBack.Enabled = enabled;
                if (enabled)
                {
                    this.btnBack.FlatAppearance.BorderColor = Color.FromArgb(0, 151, 167);
                    this.btnBack.FlatAppearance.BorderSize = 2;
                }
                else
                {
                    this.btnBack.FlatAppearance.BorderColor = Color.DarkGray;
                    this.btnBack.FlatAppearance.BorderSize = 1;
                }
            }
        }

        /// <summary>
        /// Unlike the setters above it does not check InvokeRequired, so it must be called on the
        /// UI thread. It replaces the logo image in the left panel.
        /// </summary>
        public void SetErrorImage(Image image)
        {
            pbQuestLogon.Image = image;
        }

        #endregion

        #region Events

        /// <summary>
        /// KeyPreview is set in the designer, so this runs for keys typed while any child control
        /// has focus.
        /// </summary>
        private void MainForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == secretText[secretIndex])
            {
                // The last character of secretText has just matched; for the five-letter word this
                // is index 4.
                if (secretIndex == secretText.Length - 1)
                {
                    // Builds one line each for the version and assembly location, then one line
                    // per package product name.
                    string packageList = businessObj.Version.ToString() + "\n" + businessObj.AssemblyLocation + "\n";
                    foreach (Package p in businessObj.Packages)
                    {
                        packageList = packageList + p.ProductName + "\n";
                    }
                    MessageBox.Show(packageList);
                    // Resetting here lets the same word be typed again to show the message once
                    // more.
                    secretIndex = 0;
                }
                else
                    secretIndex++;
            }
        }

        /// <summary>
        /// Runs once when the form first appears, so the progress list matches the step that
        /// Business held at startup.
        /// </summary>
        void MainForm_Shown(object sender, EventArgs e)
        {
            UpdateWizardSteps();
        }

        #endregion

        #region Wait window methods

        //Method: ShowWaitWindow
        //Description: This method shows the wait dialog.
        public void ShowWaitWindow()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { this.ShowWaitWindow(); });
            }
            else
            {
                // Without detection started the call does nothing and waitWindow keeps its
                // previous value.
                if (businessObj.DetectStarted)
                {
                    // A plain window 500 by 100 pixels with the localized wait text as its
                    // caption. Show with an owner keeps it non-modal and above this form.
                    waitWindow = new Form();
                    waitWindow.Text = strings.rsPleaseWait;
                    waitWindow.Width = 500;
                    waitWindow.Height = 100;
                    waitWindow.Show(this);
                }
            }
        }

        public void CloseWaitWindow()
        {
        }

        #endregion

        /// <summary>
        /// Imported from user32 so TurnShieldOn can send a button message that WinForms does not
        /// expose.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);

        #region Form dragging

        /// <summary>
        /// The form has no border or title bar, so pressing on the grey top panel is how the user
        /// moves it.
        /// </summary>
        private void pnlTop_MouseDown(object sender, MouseEventArgs e)
        {
            dragging = true;
            // Stored in panel coordinates, which stay the same while the whole form moves with the
            // pointer.
            dragstartpoint = e.Location;
        }

        private void pnlTop_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragging)
            {
                // Example: a press at (100, 10) followed by a move to (130, 15) shifts the form 30
                // right and 5 down, after which the pointer sits at (100, 10) in the panel again.
                Left = Left + e.Location.X - dragstartpoint.X;
                Top = Top + e.Location.Y - dragstartpoint.Y;
            }
        }

        private void pnlTop_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the drag so later mouse moves over the panel no longer move the form.
            dragging = false;
        }


        #endregion

        /// <summary>
        /// The custom close button does not close the form directly; it uses the same checks as
        /// Cancel.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            ShowCancelWindow();
        }

        private void ShowCancelWindow()
        {
            // A confirmation dialog appears only during an install that has not reached the Final
            // step. Any other action, or the Final step, closes at once.
            if (businessObj.Command.Action == LaunchAction.Install && !(businessObj.currentStep == Business.InstallerSteps.Final))
            {
                // The dialog is modal and is disposed when the using block ends; any cancelling is
                // left to CancelSelection itself.
                using (Form cancelSelection = new CancelSelection())
                {
                    cancelSelection.ShowDialog();
                }
            }
            else
            {
                // Closing here skips confirmation, which covers the finished install and
                // non-install launch actions.
                this.Close();
            }
        }

        private void btnMinimize_Click(object sender, EventArgs e)
        {
            // Needed because the form has no system caption with its own minimize button.
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Only the disabled case is handled: the button is painted white, so it blends into the
        /// white area around it.
        /// </summary>
        private void btnClose_EnabledChanged(object sender, EventArgs e)
        {
            if (!btnClose.Enabled) {
                btnClose.BackColor = Color.White;
                btnClose.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Refresh invalidates each control and repaints it at once instead of waiting for the next
        /// paint message, for the form, the navigation strip, the bottom strip and Next.
        /// </summary>
        public void UpdateBottomPanel() {
            this.Refresh();
            pnlNavigation.Refresh();
            pnlBottom.Refresh();
            btnNext.Refresh();
        }


        /// <summary>
        /// Updates the left progress list from businessObj.currentStep with two cues: an icon per
        /// step (empty, in progress or done) and a label colour (gray 136 not reached, dark 51
        /// done, teal current). It does not check InvokeRequired, so callers must be on the UI
        /// thread.
        /// </summary>
        internal void UpdateWizardSteps() {

            //Gray everything first, then highlight the current step.

            lblWelcome.ForeColor = Color.FromArgb(136, 136, 136);
            // All eight labels start gray, so a case only needs to darken finished steps and
            // highlight the current one.
            lblLicensing.ForeColor = Color.FromArgb(136, 136, 136);
            lblLicenseAgreement.ForeColor = Color.FromArgb(136, 136, 136);
            lblDestination.ForeColor = Color.FromArgb(136, 136, 136);
            lblProductselection.ForeColor = Color.FromArgb(136, 136, 136);
            lblPrerequisite.ForeColor = Color.FromArgb(136, 136, 136);
            lblInstallation.ForeColor = Color.FromArgb(136, 136, 136);
            lblFinish.ForeColor = Color.FromArgb(136, 136, 136);

            #region Typical way

            // Step order, as the cases show it: Welcome, LicenseAgreement, ProductLicensing,
            // ProductSelection, DestinationSelection, Prerequisite, Installation, Final.
            switch (this.businessObj.currentStep)
            {
                case Business.InstallerSteps.Welcome:
                    
                    // At the first step only Welcome is in progress; the other seven icons are
                    // reset so that going back from a later step clears their marks.
                    pbWelcome.Image = Properties.Resources.event_in_progress;

                    pbLicenseagreement.Image = Properties.Resources.event_empty;
                    pbLicensing.Image = Properties.Resources.event_empty;
                    pbDestination.Image = Properties.Resources.event_empty;
                    pbProductselection.Image = Properties.Resources.event_empty;
                    pbPrerequisite.Image = Properties.Resources.event_empty;
                    pbInstallation.Image = Properties.Resources.event_empty;
                    pbFinish.Image = Properties.Resources.event_empty;

                    lblWelcome.ForeColor = Color.FromArgb(0, 151, 167);

                    break;
                case Business.InstallerSteps.LicenseAgreement:


                    //Initial color resets
                    pbLicensing.Image = Properties.Resources.event_empty;
                    pbDestination.Image = Properties.Resources.event_empty;
                    pbProductselection.Image = Properties.Resources.event_empty;
                    pbPrerequisite.Image = Properties.Resources.event_empty;
                    pbInstallation.Image = Properties.Resources.event_empty;
                    pbFinish.Image = Properties.Resources.event_empty;

                    //no go into the newly selected item.
                    pbWelcome.Image = Properties.Resources.event_done;
                    // Example: at LicenseAgreement one step is done (Welcome), one is in progress,
                    // and the remaining six stay empty.
                    pbLicenseagreement.Image = Properties.Resources.event_in_progress;
                    
                    //Initial color resets
                    lblWelcome.ForeColor = Color.FromArgb(51, 51, 51);

                    //now set for the new selected item.
                    lblLicenseAgreement.ForeColor = Color.FromArgb(0, 151, 167);

                    break;

                case Business.InstallerSteps.ProductLicensing:

                    //Initial color resets
                    pbWelcome.Image = Properties.Resources.event_done;
                    // Welcome and the license agreement come before licensing here, so both are
                    // marked done.
                    pbLicenseagreement.Image = Properties.Resources.event_done;
                    pbDestination.Image = Properties.Resources.event_empty;
                    pbProductselection.Image = Properties.Resources.event_empty;
                    pbPrerequisite.Image = Properties.Resources.event_empty;
                    pbInstallation.Image = Properties.Resources.event_empty;
                    pbFinish.Image = Properties.Resources.event_empty;

                    //no go into the newly selected item.
                    pbLicensing.Image = Properties.Resources.event_in_progress;

                    //Initial color resets
                    lblWelcome.ForeColor = Color.FromArgb(51, 51, 51);
                    lblLicenseAgreement.ForeColor = Color.FromArgb(51, 51, 51);

                    //now set for the new selected item.
                    lblLicensing.ForeColor = Color.FromArgb(0, 151, 167);

                    break;


                case Business.InstallerSteps.DestinationSelection:

                    //Initial color resets
                    pbWelcome.Image = Properties.Resources.event_done;
                    pbLicenseagreement.Image = Properties.Resources.event_done;
                    // Product selection is marked done because it comes before destination
                    // selection in this sequence.
                    pbProductselection.Image = Properties.Resources.event_done;
                    pbLicensing.Image = Properties.Resources.event_done;
                    pbPrerequisite.Image = Properties.Resources.event_empty;
                    pbInstallation.Image = Properties.Resources.event_empty;
                    pbFinish.Image = Properties.Resources.event_empty;

                    //no go into the newly selected item.
                    pbDestination.Image = Properties.Resources.event_in_progress;

                    //Initial color resets
                    lblWelcome.ForeColor = Color.FromArgb(51, 51, 51);
                    lblLicenseAgreement.ForeColor = Color.FromArgb(51, 51, 51);
                    lblProductselection.ForeColor = Color.FromArgb(51, 51, 51);
                    lblLicensing.ForeColor = Color.FromArgb(51, 51, 51);

                    //now set for the new selected item.
                    lblDestination.ForeColor = Color.FromArgb(0, 151, 167);

                    break;

                case Business.InstallerSteps.ProductSelection:
                                       
                        // For an install the list shows product selection in progress with the
                        // three earlier steps done; any other launch action hides the whole list
                        // instead.
                        if (this.businessObj.Command.Action == LaunchAction.Install)
                        {
                            //Initial color resets
                            pbWelcome.Image = Properties.Resources.event_done;
                            pbLicenseagreement.Image = Properties.Resources.event_done;
                            pbLicensing.Image = Properties.Resources.event_done;
                            // Destination stays empty here, which matches it being the step that
                            // follows product selection.
                            pbProductselection.Image = Properties.Resources.event_in_progress;
                            pbDestination.Image = Properties.Resources.event_empty;
                            pbPrerequisite.Image = Properties.Resources.event_empty;
                            pbInstallation.Image = Properties.Resources.event_empty;
                            pbFinish.Image = Properties.Resources.event_empty;


                            lblWelcome.ForeColor = Color.FromArgb(51, 51, 51);
                            lblLicenseAgreement.ForeColor = Color.FromArgb(51, 51, 51);
                            lblLicensing.ForeColor = Color.FromArgb(51, 51, 51);
                            lblProductselection.ForeColor = Color.FromArgb(0, 151, 167);
                        }
                        else
                        { 
                            // For non-install actions such as removal, the install step list has
                            // no meaning, so it is hidden.
                            PrepareUninstallWizardUI();
                        }
                        
                    break;

                case Business.InstallerSteps.Prerequisite:

                    //Initial color resets
                    pbWelcome.Image = Properties.Resources.event_done;
                    pbLicenseagreement.Image = Properties.Resources.event_done;
                    pbLicensing.Image = Properties.Resources.event_done;
                    pbProductselection.Image = Properties.Resources.event_done;
                    pbDestination.Image = Properties.Resources.event_done;
                    // Five earlier steps are done and Installation and Finish are still empty.
                    pbPrerequisite.Image = Properties.Resources.event_in_progress;
                    pbInstallation.Image = Properties.Resources.event_empty;
                    pbFinish.Image = Properties.Resources.event_empty;


                    lblWelcome.ForeColor = Color.FromArgb(51, 51, 51);
                    lblLicenseAgreement.ForeColor = Color.FromArgb(51, 51, 51);
                    lblLicensing.ForeColor = Color.FromArgb(51, 51, 51);
                    lblDestination.ForeColor = Color.FromArgb(51, 51, 51);
                    lblProductselection.ForeColor = Color.FromArgb(51, 51, 51);
                    lblPrerequisite.ForeColor = Color.FromArgb(0, 151, 167);

                    break;

                case Business.InstallerSteps.Installation:

                    pbWelcome.Image = Properties.Resources.event_done;
                    pbLicenseagreement.Image = Properties.Resources.event_done;
                    pbLicensing.Image = Properties.Resources.event_done;
                    pbDestination.Image = Properties.Resources.event_done;
                    pbProductselection.Image = Properties.Resources.event_done;
                    pbPrerequisite.Image = Properties.Resources.event_done;
                    // Every step before Installation is marked done, and only Finish is left
                    // empty.
                    pbInstallation.Image = Properties.Resources.event_in_progress;
                    pbFinish.Image = Properties.Resources.event_empty;


                    lblWelcome.ForeColor = Color.FromArgb(51, 51, 51);
                    lblLicenseAgreement.ForeColor = Color.FromArgb(51, 51, 51);
                    lblLicensing.ForeColor = Color.FromArgb(51, 51, 51);
                    lblDestination.ForeColor = Color.FromArgb(51, 51, 51);
                    lblProductselection.ForeColor = Color.FromArgb(51, 51, 51);
                    lblPrerequisite.ForeColor = Color.FromArgb(51, 51, 51);
                    lblInstallation.ForeColor = Color.FromArgb(0, 151, 167);


                    break;

                // No icon or colour is changed, so the list keeps what the grey reset above and
                // the previous state left.
                case Business.InstallerSteps.Uninstallation:

                    break;

                case Business.InstallerSteps.Final:

                    pbWelcome.Image = Properties.Resources.event_done;
                    pbLicenseagreement.Image = Properties.Resources.event_done;
                    pbLicensing.Image = Properties.Resources.event_done;
                    pbDestination.Image = Properties.Resources.event_done;
                    pbProductselection.Image = Properties.Resources.event_done;
                    pbInstallation.Image = Properties.Resources.event_done;
                    // Finish is shown as the current step, and the labels of every earlier step
                    // are dark.
                    pbFinish.Image = Properties.Resources.event_in_progress;


                    lblWelcome.ForeColor = Color.FromArgb(51, 51, 51);
                    lblLicenseAgreement.ForeColor = Color.FromArgb(51, 51, 51);
                    lblLicensing.ForeColor = Color.FromArgb(51, 51, 51);
                    lblDestination.ForeColor = Color.FromArgb(51, 51, 51);
                    lblProductselection.ForeColor = Color.FromArgb(51, 51, 51);
                    lblPrerequisite.ForeColor = Color.FromArgb(51, 51, 51);
                    lblInstallation.ForeColor = Color.FromArgb(51, 51, 51);
                    lblFinish.ForeColor = Color.FromArgb(0, 151, 167);

                    break;

            }
            #endregion


        }

        /// <summary>
        /// Hides the icon and label of each of the eight steps, leaving the left panel with only
        /// its logo. UpdateWizardSteps calls it for ProductSelection when the launch action is not
        /// Install.
        /// </summary>
        private void PrepareUninstallWizardUI() {

            lblWelcome.Visible = false;
            pbWelcome.Visible = false;

            lblLicenseAgreement.Visible = false;
            pbLicenseagreement.Visible = false;

            lblLicensing.Visible = false;
            pbLicensing.Visible = false;

            pbProductselection.Visible = false;
            lblProductselection.Visible = false;

            pbDestination.Visible = false;
            lblDestination.Visible = false;
            
            pbPrerequisite.Visible = false;
            lblPrerequisite.Visible = false;
            
            pbInstallation.Visible = false;
            lblInstallation.Visible = false;
            
            pbFinish.Visible = false;
            lblFinish.Visible = false;
        
        
        }

    }
}

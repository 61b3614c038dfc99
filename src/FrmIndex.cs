/*
 * Shows a start-up chooser that opens either the registration or the exhibitor form and hides
 * itself. The remember checkbox is bound to IndexModSettings, and when it is checked the chosen
 * module is stored in frmToShow and saved. On Shown, a remembered choice opens that module at
 * once. Load must run first, because it creates the settings that the binding and Shown read.
 */
using System;
using System.Windows.Forms;

namespace VisitorManagementSystem
{
    public partial class FrmIndex : Form
    {
        public FrmIndex()
        {
            InitializeComponent();
        }

        /// <summary>
        /// gets the setting for rememberMe
        /// </summary>
        public bool isRememberChecked
        {
            get
            {
                return this.chkRemember.Checked;
            }
            set
            {
                this.chkRemember.Checked = value;
            }
        }

        /// <summary>
        /// Bind controls to settings
        /// </summary>
        private void FuncBindCntrlsToSettings()
        {
            this.chkRemember.DataBindings.Clear();
            // With OnPropertyChanged, each click on the checkbox updates rememberMyAnswer at once,
            // so the Save calls below persist its current state. Clearing first avoids adding a
            // second binding to Checked.
            this.chkRemember.DataBindings.Add(new Binding("Checked", MyAppSettings.IndexModSettings, "rememberMyAnswer", true, DataSourceUpdateMode.OnPropertyChanged));
        }

        /// <summary>
        /// Shows the registration module
        /// </summary>
        private void FuncShowRegModule()
        {
            FrmRegistration frmShow = new FrmRegistration();

            // When unchecked, frmToShow keeps its old value, but the settings are still saved so
            // the unchecked state is stored.
            if (this.chkRemember.Checked)
                MyAppSettings.IndexModSettings.frmToShow = MyAppSettings.MyModule.Registration;
            
            MyAppSettings.IndexModSettings.Save();
            
            // The form is hidden, not closed, so the instance in Common.FormIndex stays alive.
            this.Hide();
            frmShow.Show();
        }
        /// <summary>
        /// Shows the exhibitor module
        /// </summary>
        private void FuncShowExhibitModule()
        {
            FrmExhibitor frmShow = new FrmExhibitor();

            if (this.chkRemember.Checked)
                MyAppSettings.IndexModSettings.frmToShow = MyAppSettings.MyModule.Exhibitor;

            MyAppSettings.IndexModSettings.Save();
            
            this.Hide();
            frmShow.Show();
        }

        #region Form Events
        private void btnRegistration_Click(object sender, EventArgs e)
        {
            FuncShowRegModule();
        }

        private void btnExhibitor_Click(object sender, EventArgs e)
        {
            FuncShowExhibitModule();
        }

        private void FrmIndex_Load(object sender, EventArgs e)
        {
            MyAppSettings.IndexModSettings = new IndexSettings();
            FuncBindCntrlsToSettings();
            Common.FormIndex = this;
        }

        private void FrmIndex_VisibleChanged(object sender, EventArgs e)
        {
            // Runs on both showing and hiding, so the flag is cleared either way.
            Common.IsSwitchingModule = false;
        }

        private void FrmIndex_Shown(object sender, EventArgs e)
        {
            // The checkbox here reflects the saved setting via the binding. If frmToShow names
            // neither module, the chooser stays open.
            if (this.chkRemember.Checked)
            {
                if (MyAppSettings.IndexModSettings.frmToShow == MyAppSettings.MyModule.Exhibitor)
                    this.FuncShowExhibitModule();
                else if (MyAppSettings.IndexModSettings.frmToShow == MyAppSettings.MyModule.Registration)
                    this.FuncShowRegModule();
            }
        }

        private void FrmIndex_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Exhibitor settings are saved only if that module created them.
            if (MyAppSettings.ExhibitorModSettings != null)
                MyAppSettings.ExhibitorModSettings.Save();
        }
        #endregion
    }
    
}

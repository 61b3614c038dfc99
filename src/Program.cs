/*
 * Starts the exhibitor window as a single instance. A named mutex marks a running copy, and a
 * second launch only shows a notice.
 */
namespace VisitorManagementSystem
{
    using System;
    using System.Windows.Forms;
using System.Threading;

    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {


            string APP_GUID = "050525";


            bool ret;
            // ret is true only when this call created the mutex. If another process already holds
            // the name, ret is false and no window opens.
            Mutex objMutex = new Mutex(true, APP_GUID, out ret);

            try
            {
                if (ret)
                {
                    // Start of Form GUI
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new FrmExhibitor());
                    // End of Form GUI
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Another instance of this application is already running.", "Visitor Management System - Exhibitor", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
            finally
            {
                // Close runs after Application.Run returns, so the mutex stays held for the whole
                // session.
                objMutex.Close();
            }
        }
    }
}

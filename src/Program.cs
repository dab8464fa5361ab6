/*
 * Starts the WinForms application: enables visual styles, sets the default text rendering, then
 * runs MainForm's message loop until that form closes.
 */
using System;
using System.Windows.Forms;

namespace SoldeTro
{
    //------------------------------------------------------------------
    //
    //  Types
    //
    //------------------------------------------------------------------

    static class Program
    {
        //------------------------------------------------------------------
        //
        //  Methods
        //
        //------------------------------------------------------------------

        #region Methods

        /// <summary>
        /// Hlavní metoda
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both settings must be made before any window is created, so they come before
            // MainForm is constructed; STAThread gives the UI thread the apartment WinForms and
            // COM need.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        #endregion Methods
    }
}

/*
 * Extension method that asks the Desktop Window Manager to draw a WinForms window with square
 * corners, through a direct P/Invoke call to DwmSetWindowAttribute.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Dalroria.Helpers
{
    //------------------------------------------------------------------
    //
    //  Types
    //
    //------------------------------------------------------------------

    public static class WinFormExtensions
    {
        #region Methods

        /// <summary>
        /// Vypne zaoblené rohy okna ve Windows 11 (kde není dwmapi.dll, nedělá nic)
        /// </summary>
        public static void DisableRoundedCorners(this Form form)
        {
            // Reading form.Handle creates the native window if it does not exist yet, so this can
            // be called before the form is shown.
            try
            {
                int preference = DWMWCP_DONOTROUND;
                DwmSetWindowAttribute(form.Handle, DWMWA_WINDOW_CORNER_PREFERENCE, ref preference, sizeof(int));
            }
            catch (DllNotFoundException)
            {
            }
        }

        #endregion Methods

        #region Private members

        private const int DWMWA_WINDOW_CORNER_PREFERENCE = 33;

        private const int DWMWCP_DONOTROUND = 1;

        /// <summary>
        /// The returned HRESULT is not checked, so a system that rejects the attribute leaves the
        /// window as it was without any error.
        /// </summary>
        [DllImport("dwmapi.dll")]
        private static extern int DwmSetWindowAttribute(IntPtr hwnd, int attribute, ref int pvAttribute, int cbAttribute);

        #endregion Private members
    }
}

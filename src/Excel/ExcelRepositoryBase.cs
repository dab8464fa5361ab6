/*
 * Starts an Excel instance through COM, opens one workbook in it for the object's lifetime, and
 * gives derived repositories the workbook's sheets and a Save call. Dispose closes the workbook
 * and quits Excel, so each instance must be disposed once its work is done.
 */
using System;

namespace SoldeTro.Excel
{
    using Excel = Microsoft.Office.Interop.Excel;

    //------------------------------------------------------------------
    //
    //  Types
    //
    //------------------------------------------------------------------

    public abstract class ExcelRepositoryBase : IDisposable
    {
        //------------------------------------------------------------------
        //
        //  Public members
        //  
        //------------------------------------------------------------------

        #region Public members

        protected ExcelRepositoryBase(string excelFileName)
        {
            // With an empty ExcelApplicationType setting, the type is looked up by the fixed COM
            // class ID. Otherwise the setting is resolved as a .NET type name, and the true
            // argument makes an unknown name throw instead of returning null.
            Type t = string.IsNullOrEmpty(Properties.Settings.Default.ExcelApplicationType)
                ? Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046"))
                : Type.GetType(Properties.Settings.Default.ExcelApplicationType, true);
            ExcelApplication = (Excel.Application)Activator.CreateInstance(t);
            Workbook = ExcelApplication.Workbooks.Open(excelFileName);
        }

        #endregion Public members

        //------------------------------------------------------------------
        //
        //  Protected members
        //  
        //------------------------------------------------------------------

        #region Protected members

        protected Excel.Application ExcelApplication
        {
            get;
            private set;
        }

        protected Excel.Workbook Workbook
        {
            get;
            private set;
        }

        public Excel.Sheets WorkbookSheets
        {
            get
            {
                return Workbook.Sheets;
            }
        }

        public void Save()
        {
            Workbook.Save();
        }

        #endregion Protected members

        #region IDisposable implementation

        public void Dispose()
        {
            Workbook.Close();
            // The workbook is closed and released before Excel quits; IsComObject guards
            // ReleaseComObject, which throws for objects that are not COM wrappers.
            if (System.Runtime.InteropServices.Marshal.IsComObject(Workbook))
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(Workbook);
            }
            ExcelApplication.Quit();
            if (System.Runtime.InteropServices.Marshal.IsComObject(ExcelApplication))
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(ExcelApplication);
            }
        }

        #endregion IDisposable implementation
    }
}

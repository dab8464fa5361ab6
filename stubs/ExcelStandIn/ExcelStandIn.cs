// Stand-in for Microsoft Excel (stubs/): implements the Excel interop interfaces of src/Misc/Excel
// that SoldeTro calls, and does the work on the xlsx file with ClosedXML. SoldeTro creates it
// instead of Excel's COM server when the user setting ExcelApplicationType names
// "ExcelStandIn.Application, ExcelStandIn".
using System;
using System.Collections;
using System.Linq;
using ClosedXML.Excel;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelStandIn
{
    public class Application : Excel.Application
    {
        public Excel.Workbooks Workbooks { get; } = new Workbooks();

        /// <summary>
        /// Excel ends its process here; the stand-in runs inside the program, so there is nothing to end.
        /// </summary>
        public void Quit()
        {
        }
    }

    public class Workbooks : Excel.Workbooks
    {
        public Excel.Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            // Every argument but Filename is ignored here, unlike Excel, which honours ReadOnly,
            // Password and the other options.
            return new Workbook(new XLWorkbook(Filename));
        }

        public IEnumerator GetEnumerator()
        {
            // Always empty in this stub, unlike Excel, whose Workbooks collection enumerates the
            // open workbooks.
            return Enumerable.Empty<Excel.Workbook>().GetEnumerator();
        }
    }

    public class Workbook : Excel.Workbook
    {
        private readonly XLWorkbook _workbook;

        public Workbook(XLWorkbook workbook)
        {
            _workbook = workbook;
            Sheets = new Sheets(workbook);
        }

        public Excel.Sheets Sheets { get; }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            // SaveChanges and Filename are ignored and nothing is saved here, unlike Excel, which
            // saves the workbook when SaveChanges is true.
            _workbook.Dispose();
        }

        public void Save()
        {
            _workbook.Save();
        }
    }

    public class Sheets : Excel.Sheets
    {
        private readonly XLWorkbook _workbook;

        public Sheets(XLWorkbook workbook)
        {
            _workbook = workbook;
        }

        public object this[object Index]
        {
            get
            {
                var worksheet = Index is string name ? _workbook.Worksheet(name) : _workbook.Worksheet(Convert.ToInt32(Index));
                return new Worksheet(worksheet);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return _workbook.Worksheets.Select(w => new Worksheet(w)).GetEnumerator();
        }
    }

    public class Worksheet : Excel.Worksheet
    {
        public Worksheet(IXLWorksheet worksheet)
        {
            Cells = new Range(worksheet.Cell(1, 1));
        }

        public Excel.Range Cells { get; }
    }

    /// <summary>
    /// A range given by its top left cell; Cells[row, column] counts from that cell.
    /// </summary>
    public class Range : Excel.Range
    {
        private readonly IXLCell _cell;

        public Range(IXLCell cell)
        {
            _cell = cell;
        }

        public object this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(_cell.CellBelow(Convert.ToInt32(RowIndex) - 1).CellRight(Convert.ToInt32(ColumnIndex) - 1)); }
            set { ((Range)this[RowIndex, ColumnIndex]).Value2 = value; }
        }

        public object NumberFormat
        {
            get { return _cell.Style.NumberFormat.Format; }
            set { _cell.Style.NumberFormat.Format = (string)value; }
        }

        public Excel.Range Cells => this;

        public object Value2
        {
            set
            {
                switch (value)
                {
                    case null:
                        _cell.Clear(XLClearOptions.Contents);
                        break;
                    case string text:
                        _cell.SetValue(text);
                        break;
                    default:
                        _cell.Value = value;
                        break;
                }
            }
        }

        public object get_Value(object RangeValueDataType)
        {
            return _cell.Value;
        }

        public void set_Value(object RangeValueDataType, object p1)
        {
            Value2 = p1;
        }

        public IEnumerator GetEnumerator()
        {
            return new[] { this }.GetEnumerator();
        }
    }
}

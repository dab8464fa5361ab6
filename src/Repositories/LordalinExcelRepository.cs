/*
 * Fills the five data sheets of an opened Lordalin workbook from the DTO lists that the Pigmatic
 * repositories return. Each Apply method finds its sheet by name, then writes one row per item
 * starting at row 4, column A, filling consecutive columns from an object array, and resets a few
 * cells' number format first. Rows 1 to 3 are left as they are, and rows below the last item are
 * not cleared. The caller then saves through the base class and disposes the object to release
 * Excel.
 */
using System;
using System.Collections.Generic;

using SoldeTro.Data.Dto.Pigmatic;

namespace SoldeTro.Excel
{
    using Excel = Microsoft.Office.Interop.Excel;

    //------------------------------------------------------------------
    //
    // Types
    //
    //------------------------------------------------------------------

    public class LordalinExcelRepository : ExcelRepositoryBase
    {
        //------------------------------------------------------------------
        //
        // Public members
        //
        //------------------------------------------------------------------

        #region Public members

        public LordalinExcelRepository(string excelFileName) : base(excelFileName)
        {
        }

        #endregion Public members

        //------------------------------------------------------------------
        //
        // Protected members
        //
        //------------------------------------------------------------------

        #region Protected members

        protected Excel.Worksheet GetLordalinWorksheet(LordalinWorksheetType lordalinWorksheet)
        {
            // The enum value cast to int indexes _lordalinWorksheetNames, so values 0 to 4 must
            // follow the array's order; the sheet is then looked up by name. A sheet that is not a
            // Worksheet, such as a chart sheet, yields null from the as cast.
            Excel.Worksheet worksheet = WorkbookSheets[_lordalinWorksheetNames[(int)lordalinWorksheet]] as Excel.Worksheet;
            if (worksheet == null)
            {
                throw new ArgumentException("Neplatný parametr typu listu Lorrarel sešitu.");
            }
            
            return worksheet;
        }

        /// <summary>
        /// Writes values left to right along one row: for rowIndex 4, columnIndex 1 and three
        /// values, cells A4, B4 and C4 are set. A null entry, such as an absent date, is assigned
        /// as null.
        /// </summary>
        protected void SetCellValues(Excel.Range where, int rowIndex, int columnIndex, object[] values)
        {
            foreach (var value in values)
            {
                var cell = where.Cells[rowIndex, columnIndex] as Excel.Range;
                if (cell == null)
                {
                    // The coordinates in the message are those of the failing cell, because
                    // columnIndex has already moved past the values written before it.
                    throw new ArgumentException(string.Format("Invalid cell at ({0}, {1}).", rowIndex, columnIndex));
                }
                cell.Value2 = value;
                columnIndex++;
            }
        }

        /// <summary>
        /// Only General and DateTime are handled; DateTime shows day/month/year, and any other enum
        /// value throws ArgumentException.
        /// </summary>
        protected void SetCellType(Excel.Range where, int rowIndex, int columnIndex, ExcelCellType cellType)
        {
            var cell = where.Cells[rowIndex, columnIndex] as Excel.Range;
            if (cell == null)
            {
                throw new ArgumentException(string.Format("Invalid cell at ({0}, {1}).", rowIndex, columnIndex));
            }

            switch (cellType)
            {
                case ExcelCellType.General:
                    cell.NumberFormat = "General";
                    break;
                case ExcelCellType.DateTime:
                    cell.NumberFormat = "dd/mm/yyyy";
                    break;
                default:
                    throw new ArgumentException("Invalid cell type");
            }
        }

        #endregion Protected members

        //------------------------------------------------------------------
        //
        // Public methods
        //
        //------------------------------------------------------------------

        #region Public methods

        public void ApplySowList(string cisloFarmy, IEnumerable<SowDto> sowList)
        {
            // Twelve values fill columns A to L per sow; only column B, which receives cisloFarmy,
            // has its format reset to General. Each date is cut to its Date part, and the two
            // removal dates stay empty when null.
            Excel.Worksheet worksheet = GetLordalinWorksheet(LordalinWorksheetType.SeznamPrasnic);
            int rowIndex = 4;
            foreach (var sow in sowList)
            {
                SetCellType(worksheet.Cells, rowIndex, 2, ExcelCellType.General);
                SetCellValues(worksheet.Cells, rowIndex, 1, new object[] 
                {
                    sow.DatumZadani.Date,  //DatumZadania
                    cisloFarmy,            //Cislo farmy
                    sow.CisloTetovani,     //Cislo_tetovani
                    sow.CisloUsniZnamky,   //Cislo usni znamky 
                    sow.DatumZarazeni.Date,//DatumZarazeni
                    sow.Linie,             //Linie
                    sow.DatumNarozeni.Date,//DatumNarozeni
                    sow.CisloTetovaniOtce, //Cislo tetovani otce
                    sow.CisloTetovaniMatky,//Cislo tetovani matky
                    sow.Pritomna,          //Pritomna 
                    sow.DatumZadaniVyrazeni != null ? sow.DatumZadaniVyrazeni.Value.Date : (DateTime?)null, //Datum zadani vyrazeni
                    sow.DatumVyrazeni != null ? sow.DatumVyrazeni.Value.Date : (DateTime?)null, //Datum vyrazeni
                });
                rowIndex++;
            }
        }

        public void ApplyInseminationList(string cisloFarmy, IEnumerable<InseminationDto> inseminationList)
        {
            // Eleven values fill columns A to K per insemination, with column B reset to General
            // before cisloFarmy is written.
            Excel.Worksheet worksheet = GetLordalinWorksheet(LordalinWorksheetType.Inseminace);
            int rowIndex = 4;
            foreach (var insemination in inseminationList)
            {
                SetCellType(worksheet.Cells, rowIndex, 2, ExcelCellType.General);
                SetCellValues(worksheet.Cells, rowIndex, 1, new object[] 
                {
                    insemination.DatumZadani.Date,      //DatumZadani
                    cisloFarmy,                 //Cislo farmy
                    insemination.CisloTetovani, //Cislo_tetovani
                    insemination.CisloUsniZnamky,//Cislo_usni_znamky 
                    insemination.Parita,        //Parita 
                    insemination.DatumInseminace.Date,//DatumInseminace
                    insemination.CisloTetovaniKance1, //Cislo tetovani kance 1
                    insemination.RegistrKance1, //Registr kance 1
                    insemination.CisloTetovaniKance2,//Cislo tetovani kance 2
                    insemination.RegistrKance2, //Registr kance 2
                    insemination.Reinseminace,  //Reinseminace 
                });
                rowIndex++;
            }
        }

        public void ApplyFarrowList(string cisloFarmy, IEnumerable<FarrowDto> farrowList)
        {
            // Eight values fill columns A to H per farrowing: dates, identifiers, parity and the
            // live and dead born counts.
            Excel.Worksheet worksheet = GetLordalinWorksheet(LordalinWorksheetType.Porod);
            int rowIndex = 4;
            foreach (var farrow in farrowList)
            {
                SetCellType(worksheet.Cells, rowIndex, 2, ExcelCellType.General);
                SetCellValues(worksheet.Cells, rowIndex, 1, new object[] 
                {
                    farrow.DatumZadani.Date,      //DatumZadani
                    cisloFarmy,                 //Cislo farmy
                    farrow.CisloTetovani, //Cislo_tetovani
                    farrow.CisloUsniZnamky,//Cislo_usni_znamky 
                    farrow.Parita,        //Parita 
                    farrow.DatumOpraseni.Date,//DatumOpraseni
                    farrow.PocetZiveNarozenych, //Pocet zive narozenych
                    farrow.PocetMrtveNarozenych, //Pocet mrtve narozenych
                });
                rowIndex++;
            }
        }

        public void ApplyWeanList(string cisloFarmy, IEnumerable<WeanDto> weanList)
        {
            // Seven values fill columns A to G per weaning record.
            Excel.Worksheet worksheet = GetLordalinWorksheet(LordalinWorksheetType.Odstav);
            int rowIndex = 4;
            foreach (var wean in weanList)
            {
                SetCellType(worksheet.Cells, rowIndex, 2, ExcelCellType.General);
                SetCellValues(worksheet.Cells, rowIndex, 1, new object[] 
                {
                    wean.DatumZadani.Date,      //DatumZadani
                    cisloFarmy,                 // Cislo farmy
                    wean.CisloTetovani,         //Cislo_tetovani
                    wean.CisloUsniZnamky,       //Cislo_usni_znamky 
                    wean.Parita,                //Parita 
                    wean.DatumOdstavu.Date,      //DatumOdstavu
                    wean.PocetOdstavenych,      //Pocet odstavenych
                });
                rowIndex++;
            }
        }

        public void ApplyTattooedPigletList(string cisloFarmy, IEnumerable<TattooedPigletDto> tattooedPigletList)
        {
            Excel.Worksheet worksheet = GetLordalinWorksheet(LordalinWorksheetType.TetovanaSelata);
            int rowIndex = 4;
            foreach (var tattooedPiglet in tattooedPigletList)
            {
                // Columns B and C, the farm number and the tattoo number, are set to General, and
                // column G, which receives the birth date, to day/month/year.
                SetCellType(worksheet.Cells, rowIndex, 2, ExcelCellType.General);
                SetCellType(worksheet.Cells, rowIndex, 3, ExcelCellType.General);
                SetCellType(worksheet.Cells, rowIndex, 7, ExcelCellType.DateTime);
                // Column E gets the combined line from GetLinie, and column F always gets the
                // constant S.
                SetCellValues(worksheet.Cells, rowIndex, 1, new object[] 
                {
                    tattooedPiglet.DatumZadani.Date,      //DatumZadani
                    cisloFarmy,                 //Cislo farmy
                    tattooedPiglet.CisloTetovani, //Cislo_tetovani
                    tattooedPiglet.CisloUsniZnamky,//Cislo_usni_znamky 
                    GetLinie(tattooedPiglet.LinieOtce, tattooedPiglet.LinieMatky),//Linie
                    "S",
                    tattooedPiglet.DatumNarozeni.Date,    //DatumNarozeni
                    tattooedPiglet.PocetTetovanychSelat,//PocetTetovanychSelat
                    tattooedPiglet.PrvniCisloTetovani,//PrvniCisloTetovani
                });
                rowIndex++;
            }
        }

        /// <summary>
        /// Combines a father's and a mother's breed-line code into one code. Either argument null
        /// gives TXXXX; the pairs TZZZZ with TAAAW and TZZZZ with TAAAA have fixed results; any
        /// other pair takes the father's first three characters and the mother's characters at
        /// positions 2 and 3. Example: TZZZZ and TAAAB give TZZ plus AA, so TZZAA.
        /// </summary>
        public static string GetLinie(string linieOtce, string linieMatky)
        {
            // The non-short-circuit | evaluates both comparisons; neither has side effects, so the
            // result is the same as with ||.
            if (linieOtce == null | linieMatky == null)
                return "TXXXX";

            if (linieOtce == "TZZZZ" && linieMatky == "TAAAW")
            {
                return "TZZAX";
            }
            if (linieOtce == "TZZZZ" && linieMatky == "TAAAA")
            {
                return "TZZZZ";
            }
            // Substring needs at least three characters in linieOtce and four in linieMatky, or it
            // throws ArgumentOutOfRangeException; an empty string is not null, so it reaches here
            // and throws.
            return linieOtce.Substring(0, 3) + linieMatky.Substring(2, 2);
        }


        #endregion Public methods

        //------------------------------------------------------------------
        //
        // Private members
        //
        //------------------------------------------------------------------

        #region Private members

        private readonly string[] _lordalinWorksheetNames = new string[] { "Seznam prasnic", "Inseminace", "Porod", "Odstav", "Tetovaná selata" };

        #endregion Private members
    }
}

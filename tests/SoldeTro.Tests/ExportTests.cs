using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;
using static SoldeTro.Tests.MainFormTests;

namespace SoldeTro.Tests
{
    [Collection("SQL Server stand-in")]
    public class ExportTests
    {
        /// <summary>
        /// Fills MainForm for the farm at the given list index and the year 2026 (or the one given day), into a new folder,
        /// then presses "Spustit export" (as often as given).
        /// </summary>
        private static string Export(string filterLinie, int farm, out string folder, DateTime? day = null, int presses = 1)
        {
            // Each call gets its own random folder, so exports never collide, and the refused
            // export can be shown to leave its folder empty.
            folder = Path.Combine(Path.GetTempPath(), "SoldeTro.Tests", Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            Properties.Settings.Default.ExcelApplicationType = "ExcelStandIn.Application, ExcelStandIn";
            using (var form = ShowMainForm())
            {
                Find<TextBox>(form, "tbExportniSoubor").Text = folder;
                var farms = Find<ComboBox>(form, "cbDatabazePigmatic");
                farms.SelectedIndex = farm;
                // With a day given, From and To are both that day; otherwise the range is the
                // whole of 2026.
                Find<DateTimePicker>(form, "dtpExportFrom").Value = day ?? new DateTime(2026, 1, 1);
                Find<DateTimePicker>(form, "dtpExportTo").Value = day ?? new DateTime(2026, 12, 31);
                Find<TextBox>(form, "tbTnCisloFarmy").Text = "123456";
                Find<TextBox>(form, "tbTnCisloFarmyKod").Text = "CZ";
                Find<TextBox>(form, "tbFiltrLinie").Text = filterLinie;
                farms.SelectedIndex = farm; // a bound list takes -1 only the second time
                // More than one press shows that the button still works after a failed export.
                for (int i = 0; i < presses; i++)
                {
                    Find<Button>(form, "btnStart").PerformClick();
                }
                // The log is read before the form is disposed at the end of the using block.
                return Find<TextBox>(form, "tbLog").Text;
            }
        }

        [Fact]
        public void ExportFillsTheFiveSheetsOfTheLordalinWorkbook()
        {
            // Index 0 is the first listed database, and an empty line filter exports every sow, as
            // rows 4 and 5 below show.
            string log = Export("", 0, out string folder);

            // The name is the To date as yyyyMMdd, then the country code and farm number:
            // 2026-12-31, "CZ" and "123456" give "20261231 CZ123456.xlsx".
            string file = Path.Combine(folder, "20261231 CZ123456.xlsx");
            Assert.True(File.Exists(file));
            using (var workbook = new XLWorkbook(file))
            {
                var sows = workbook.Worksheet("Seznam prasnic");
                Assert.Equal(new DateTime(2026, 2, 1), sows.Cell(4, 1).GetDateTime());
                Assert.Equal("123456", sows.Cell(4, 2).GetString());
                // Data starts on row 4, and the empty row 6 shows that exactly two sows were
                // written.
                Assert.Equal(new[] { "CZ1001", "CZ1002", "" }, new[] { 4, 5, 6 }.Select(r => sows.Cell(r, 3).GetString()));
                Assert.Equal(new[] { "Y", "N" }, new[] { 4, 5 }.Select(r => sows.Cell(r, 10).GetString()));
                Assert.Equal(new DateTime(2026, 8, 1), sows.Cell(5, 12).GetDateTime());

                var inseminations = workbook.Worksheet("Inseminace");
                Assert.Equal(new[] { "K501", "K501", "K502", "" }, new[] { 4, 5, 6, 7 }.Select(r => inseminations.Cell(r, 7).GetString()));
                Assert.Equal("R", inseminations.Cell(5, 11).GetString());

                var farrows = workbook.Worksheet("Porod");
                Assert.Equal(new[] { "CZ1001", "12", "1" }, new[] { 3, 7, 8 }.Select(c => farrows.Cell(4, c).GetString()));

                var weans = workbook.Worksheet("Odstav");
                Assert.Equal(new[] { "CZ1002", "9" }, new[] { 3, 7 }.Select(c => weans.Cell(5, c).GetString()));

                var piglets = workbook.Worksheet("Tetovaná selata");
                // TZZAX is the line that GetLinie gives for the parents TZZZZ and TAAAW in
                // LinieTests.
                Assert.Equal(new[] { "TZZZZ", "TZZAX" }, new[] { 4, 5 }.Select(r => piglets.Cell(r, 5).GetString()));
                Assert.Equal(new DateTime(2026, 6, 4), piglets.Cell(4, 7).GetDateTime());
                Assert.Equal("dd/mm/yyyy", piglets.Cell(4, 7).Style.NumberFormat.Format);
                Assert.Equal("S26001", piglets.Cell(4, 9).GetString());
            }
            Assert.Contains("Počet záznamů: 3", log);
            Assert.Contains("Export dokončen.", log);
        }

        [Fact]
        public void LineFilterExportsOnlyTheSowsOfTheGivenLines()
        {
            // "TAAAA" keeps only CZ1001, so row 5 stays empty. Listing two lines separated by a
            // semicolon brings both sows back.
            foreach (var (filter, expected) in new[] { ("TAAAA", new[] { "CZ1001", "" }), ("TAAAA;TAAAW", new[] { "CZ1001", "CZ1002" }) })
            {
                Export(filter, 0, out string folder);
                using (var workbook = new XLWorkbook(Path.Combine(folder, "20261231 CZ123456.xlsx")))
                {
                    var sows = workbook.Worksheet("Seznam prasnic");
                    Assert.Equal(expected, new[] { 4, 5 }.Select(r => sows.Cell(r, 3).GetString()));
                }
            }
        }

        [Fact]
        public void ExportReadsTheChosenFarmForWholeDays()
        {
            // Pigmatic_1 saved the weaning of CZ2001 on 2026-07-31 at 11:00
            Export("", 1, out string folder, new DateTime(2026, 7, 31));

            // Both pickers are set to 2026-07-31 at midnight, yet the weaning saved at 11:00 is
            // exported, so the range is read as whole days. The empty row 5 shows that it is the
            // only weaning.
            using (var workbook = new XLWorkbook(Path.Combine(folder, "20260731 CZ123456.xlsx")))
            {
                var weans = workbook.Worksheet("Odstav");
                Assert.Equal(new[] { "CZ2001", "" }, new[] { 4, 5 }.Select(r => weans.Cell(r, 3).GetString()));
            }
        }

        [Fact]
        public void ExportWithoutAFarmIsRefusedAndCanBeStartedAgain()
        {
            // Index -1 leaves no farm selected. Each of the two presses must log the refusal, and
            // no file may be written.
            string log = Export("", -1, out string folder, presses: 2);

            // The log is split into lines, so the count is the number of refusal lines.
            Assert.Equal(2, log.Split('\n').Count(line => line.Contains("Export selhal: Invalid database selection.")));
            Assert.Empty(Directory.GetFiles(folder));
        }
    }
}

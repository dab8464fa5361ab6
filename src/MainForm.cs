/*
 * Exports breeding records from a chosen Pigmatic database into a copy of an embedded Excel
 * template. When the form is shown, it restores the last inputs from user settings and fills the
 * database list from a Dalroria repository; on closing, it writes those inputs back. The start
 * handler builds a whole-day date range and resolves the database name. It then writes the
 * template to the output path, reads five record sets through SQL repositories, applies each one
 * to the workbook and saves once at the end. Progress and errors go to the shared Log, which the
 * constructor routes into the log text box.
 */
using Dapper;
using Dalroria.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SoldeTro.Data.Dto.Pigmatic;
using SoldeTro.Data.Entity.Valdeno;
using SoldeTro.Data.Repository;
using SoldeTro.Data.Repository.Pigmatic;
using SoldeTro.Data.Repository.Pigmatic.Sql;
using SoldeTro.Data.Repository.Dalroria.Sql;
using SoldeTro.Data.Repository.Sql;
using SoldeTro.Excel;
using SoldeTro.Logs;

namespace SoldeTro
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
            this.DisableRoundedCorners();

            // Inicializace logu v app
            Log.AddSyslogWriter(new TextBoxLogWriter(tbLog));

            // Ostatní UI prvky
            btnVybratExportniSoubor.Height = tbExportniSoubor.Height;
            // Matching the heights keeps the browse button flush with the folder text box, and
            // keeps the bordered panel wrapped tightly around the combo box, whose height follows
            // its font.
            pnlDropdown.Height = cbDatabazePigmatic.Height;
        }

        private void BtnVybratExportniSoubor_Click(object sender, EventArgs e)
        {
            // The dialog opens at the folder already typed. If it is cancelled, the text box keeps
            // its previous value.
            var dialog = new FolderBrowserDialog()
            {
                SelectedPath = tbExportniSoubor.Text
            };
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            tbExportniSoubor.Text = dialog.SelectedPath;
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Uložit aktuální hodnotu do Settings
            Properties.Settings.Default.LastXlsxFile = tbExportniSoubor.Text;
            // Only the index is stored, not the database item, so RefreshDbList restores the
            // selection by position; if the list order changes, a different database may be
            // selected next time.
            Properties.Settings.Default.LastSelectedDbIndex = cbDatabazePigmatic.SelectedIndex;
            Properties.Settings.Default.LastDateFrom = dtpExportFrom.Value;
            Properties.Settings.Default.LastDateTo = dtpExportTo.Value;
            Properties.Settings.Default.LastTnCisloFarmy = tbTnCisloFarmy.Text;
            Properties.Settings.Default.LastTnCisloFarmyKod = tbTnCisloFarmyKod.Text;
            Properties.Settings.Default.LastFiltrLinie = tbFiltrLinie.Text;
            Properties.Settings.Default.Save();
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Načíst minulou hodnotu ze Settings
            tbExportniSoubor.Text = Properties.Settings.Default.LastXlsxFile;
            tbTnCisloFarmy.Text = Properties.Settings.Default.LastTnCisloFarmy;
            tbTnCisloFarmyKod.Text = Properties.Settings.Default.LastTnCisloFarmyKod;
            tbFiltrLinie.Text = Properties.Settings.Default.LastFiltrLinie;
            try
            {
                // DateTime.MinValue is treated as a date that was never saved, so the picker keeps
                // its default. The empty catch swallows the exception a DateTimePicker throws when
                // a value lies outside its MinDate–MaxDate range.
                if (Properties.Settings.Default.LastDateFrom != DateTime.MinValue)
                {
                    dtpExportFrom.Value = Properties.Settings.Default.LastDateFrom;
                }
                if (Properties.Settings.Default.LastDateTo != DateTime.MinValue)
                {
                    dtpExportTo.Value = Properties.Settings.Default.LastDateTo;
                }
            }
            catch
            {
            }

            RefreshDbList();
        }

        private void BtnStart_Click(object sender, EventArgs e)
        {
            // The button is disabled for the whole run and re-enabled on each exit path: the "No"
            // answer, success and the catch block. All the work runs synchronously on the UI
            // thread.
            btnStart.Enabled = false;

            try
            {
                Log.I("Export zahájen.");

                var from_dt = dtpExportFrom.Value.Date;
                // from_dt starts at midnight and to_dt ends at 23:59:59, so both picked days are
                // fully included; for example, picking the 3rd to the 5th gives 00:00:00 on the
                // 3rd through 23:59:59 on the 5th.
                from_dt = new DateTime(from_dt.Year, from_dt.Month, from_dt.Day, 0, 0, 0);

                var to_dt = dtpExportTo.Value.Date;
                to_dt = new DateTime(to_dt.Year, to_dt.Month, to_dt.Day, 23, 59, 59);

                // aktuálně zvolená databáze
                var db = cbDatabazePigmatic.SelectedItem as DatabaseFilesEntity;

                if (db == null)
                {
                    throw new Exception("Invalid database selection.");
                }

                var databaseName = db.DatabaseName;
                // A null or "0" suffix keeps the plain name; any other suffix is appended, so name
                // X with suffix "2" becomes X_2. The log line below always prints the underscore
                // form regardless.
                if (db.Suffix != null && db.Suffix != "0")
                {
                    databaseName = databaseName + "_" + db.Suffix;
                }

                Log.I("Zvolená databáze: " + db.DatabaseName + "_" + db.Suffix + " (" + db.Description + ")");
                Log.I("Rozsah exportu dat od: " + from_dt.ToShortDateString() + ", do: " + to_dt.Date.ToShortDateString());

                // název výstupního souboru
                var outputFileName = string.Format("{0:D4}{1:D2}{2:D2} {3}{4}.xlsx", to_dt.Year, to_dt.Month, to_dt.Day, tbTnCisloFarmyKod.Text, tbTnCisloFarmy.Text);

                // cesta pro výstupní soubor
                var outputFilePath = System.IO.Path.Combine(tbExportniSoubor.Text, outputFileName);
                // The file name is the end date as a four-digit year plus two-digit month and day,
                // a space, then the farm code and farm number joined without a separator; code
                // "CZ" and number "123" give "yyyyMMdd CZ123.xlsx". If the folder text is empty,
                // Path.Combine returns just the file name, relative to the current directory.
                Log.I("Výstupní soubor: " + outputFilePath);

                // pokud výstupní soubor již existuje, zeptat se jestli chcete přepsat?
                if (System.IO.File.Exists(outputFilePath))
                {
                    Log.I("Pozor, výstupní soubor již existuje!");
                    // Button2 (No) is the default, so pressing Enter does not overwrite the file.
                    var dlg = MessageBox.Show("Výstupní soubor již existuje, chcete jej přepsat?" +
                        System.Environment.NewLine + System.Environment.NewLine + outputFilePath,
                         "Přepsat existující soubor?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    if (dlg == DialogResult.No)
                    {
                        Log.I("Export přerušen, výstupní soubor nebude přepsán.");
                        btnStart.Enabled = true;
                        return;
                    }
                    Log.I("Potvrzeno přepsání výstupního souboru.");
                }

                // zkopírovat šablonu do cílového souboru
                Log.I("Kopíruji šablonu do výstupního souboru.");
                // The template bytes replace any existing file entirely, so each export starts
                // from the template rather than from a previous output.
                CopyTemplateToFile(outputFilePath);

                Log.I("Otevírám výstupní soubor pro export dat.");
                // otevřít soubor pro editaci pomocí sw open xml
                using (LordalinExcelRepository excel = new LordalinExcelRepository(outputFilePath))
                {
                    // filtr linie
                    // pozor jak je to v excelu se číslem linie začínající 0 - je mezi uvozovkami -> tzn. je to string a ne číslo
                    var filterLinie = (string.IsNullOrWhiteSpace(tbFiltrLinie.Text) ? null : tbFiltrLinie.Text.Split(';').Select(x => x.Trim()).ToArray());

                    // zapsat seznam zařazení ze zadaného období
                    Log.I("Exportuji data: Seznam zařazení / vyřazení.");
                    // filterLinie is null when the filter box is blank; otherwise it holds the
                    // semicolon-separated values trimmed, so " 01; 22" becomes ["01","22"]. The
                    // values stay strings so leading zeros survive. The same filter and date range
                    // go to all five repositories.
                    SowsSqlRepository sowsRepo = new SowsSqlRepository(GetPigmaticConnectionString(databaseName));
                    IEnumerable<SowDto> sows = sowsRepo.GetSowsList(from_dt, to_dt, filterLinie);
                    // The `as` cast reuses an array the repository may already return; otherwise
                    // ToArray materialises the sequence once, so the count and the Apply call do
                    // not enumerate it twice.
                    SowDto[] sowsList = sows as SowDto[] ?? sows.ToArray();
                    Log.I($"Počet záznamů: {sowsList.Length}");
                    // Each Apply call receives the farm number text, not the farm code.
                    excel.ApplySowList(tbTnCisloFarmy.Text, sowsList);

                    // zapsat inseminace prasnic ze zadaného období
                    Log.I("Exportuji data: Inseminace");
                    InseminationsSqlRepository inseminationsRepo = new InseminationsSqlRepository(GetPigmaticConnectionString(databaseName));
                    IEnumerable<InseminationDto> inseminations = inseminationsRepo.GetInseminationList(from_dt, to_dt, filterLinie);
                    InseminationDto[] inseminationList = inseminations as InseminationDto[] ?? inseminations.ToArray();
                    Log.I($"Počet záznamů: {inseminationList.Length}");
                    excel.ApplyInseminationList(tbTnCisloFarmy.Text, inseminationList);

                    // zapsat data o porodech
                    Log.I("Exportuji data: Porody");
                    FarrowsSqlRepository farrowsRepo = new FarrowsSqlRepository(GetPigmaticConnectionString(databaseName));
                    IEnumerable<FarrowDto> farrows = farrowsRepo.GetFarrowList(from_dt, to_dt, filterLinie);
                    FarrowDto[] farrowList = farrows as FarrowDto[] ?? farrows.ToArray();
                    Log.I($"Počet záznamů: {farrowList.Length}");
                    excel.ApplyFarrowList(tbTnCisloFarmy.Text, farrowList);

                    // zapsat data o odstavech
                    Log.I("Exportuji data: Odstavy");
                    WeanSqlRepository weanRepo = new WeanSqlRepository(GetPigmaticConnectionString(databaseName));
                    IEnumerable<WeanDto> weans = weanRepo.GetWeanList(from_dt, to_dt, filterLinie);
                    WeanDto[] weanList = weans as WeanDto[] ?? weans.ToArray();
                    Log.I($"Počet záznamů: {weanList.Length}");
                    excel.ApplyWeanList(tbTnCisloFarmy.Text, weanList);

                    // zapsat data o tetování selat
                    Log.I("Exportuji data: Tetovaná selata");
                    TattooedPigletsSqlRepository tattooedRepo = new TattooedPigletsSqlRepository(GetPigmaticConnectionString(databaseName));
                    IEnumerable<TattooedPigletDto> tattooedPiglets = tattooedRepo.GetTattooedPigletList(from_dt, to_dt, filterLinie);
                    TattooedPigletDto[] tattooedPigletList = tattooedPiglets as TattooedPigletDto[] ?? tattooedPiglets.ToArray();
                    Log.I($"Počet záznamů: {tattooedPigletList.Length}");
                    excel.ApplyTattooedPigletList(tbTnCisloFarmy.Text, tattooedPigletList);

                    Log.I("Ukládám změny.");
                    // Save runs only after all five sets have been applied. If an earlier step
                    // throws, this call is skipped and the file written by CopyTemplateToFile
                    // stays on disk.
                    excel.Save();
                }

                Log.I("Export dokončen.");
                btnStart.Enabled = true;

                try
                {
                    // otevřít výstupní soubor ve file managerovi
                    string cmd = "/select, \"" + outputFilePath + "\"";
                    // The /select argument opens Explorer with the output file highlighted. Any
                    // failure here is ignored because the export has already finished.
                    System.Diagnostics.Process.Start("explorer.exe", cmd);
                }
                catch
                {
                    // ignorovat chybu při otevírání file manageru
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged. The button is re-enabled so the user can
                // retry.
                Log.I("Export selhal: " + ex.Message);
                btnStart.Enabled = true;
            }
        }

        private static void CopyTemplateToFile(string fileName)
        {
            // WriteAllBytes creates or truncates the file. A missing folder or a locked file
            // throws, and the catch in BtnStart_Click handles it.
            System.IO.File.WriteAllBytes(fileName, LordalinTemplateResource.Lordalin_Template);
        }

        private void RefreshDbList()
        {
            var repository = new DalroriaDatabaseFilesSqlRepository(Properties.Settings.Default.DalroriaConnectionString);
            // The combo box is bound to the DatabaseFilesEntity list, and BtnStart_Click reads the
            // chosen item back through SelectedItem.
            cbDatabazePigmatic.DataSource = repository.GetAll().ToList();

            // restore selected index
            if (cbDatabazePigmatic.Items.Count - 1 >= Properties.Settings.Default.LastSelectedDbIndex)
            {
                cbDatabazePigmatic.SelectedIndex = Properties.Settings.Default.LastSelectedDbIndex;
            }
        }

        private static string GetPigmaticConnectionString(string dbName)
        {
            // The setting acts as a template in which each "{0}" is replaced by the resolved
            // database name, so one setting serves every Pigmatic database.
            return Properties.Settings.Default.PigmaticConnectionString.Replace("{0}", dbName);
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // The dialog is modal with this form as owner, and the using block disposes it once it
            // closes.
            using (TestLinie form = new TestLinie())
            {
                form.ShowDialog(this);
            }
        }
    }
}

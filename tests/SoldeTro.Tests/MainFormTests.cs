using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SoldeTro.Tests
{
    [Collection("SQL Server stand-in")]
    public class MainFormTests
    {
        internal static MainForm ShowMainForm()
        {
            var form = new MainForm();
            form.Show();
            // Processes the queued messages so that the form's start code has run before callers
            // read its controls.
            Application.DoEvents();
            return form;
        }

        internal static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too. Single throws if no control, or more than one, has the
            // name.
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void StartListsThePigmaticDatabasesAndRestoresTheSelection()
        {
            // Set before the form is created so that its start code has an index to restore, and 1
            // selects the second database.
            Properties.Settings.Default.LastSelectedDbIndex = 1;
            using (var form = ShowMainForm())
            {
                var list = Find<ComboBox>(form, "cbDatabazePigmatic");

                Assert.Equal(new[] { "Pigmatic (Farma Horní Lhota)", "Pigmatic_1 (Farma Dolní Újezd)" }, list.Items.Cast<object>().Select(i => i.ToString()));
                Assert.Equal(1, list.SelectedIndex);
            }
        }

        [Fact]
        public void ClosingRemembersTheInputsForTheNextStart()
        {
            var form = ShowMainForm();
            Find<TextBox>(form, "tbExportniSoubor").Text = "/srv/export";
            Find<ComboBox>(form, "cbDatabazePigmatic").SelectedIndex = 1;
            Find<DateTimePicker>(form, "dtpExportFrom").Value = new DateTime(2026, 1, 1);
            Find<DateTimePicker>(form, "dtpExportTo").Value = new DateTime(2026, 12, 31);
            Find<TextBox>(form, "tbTnCisloFarmy").Text = "123456";
            Find<TextBox>(form, "tbTnCisloFarmyKod").Text = "CZ";
            Find<TextBox>(form, "tbFiltrLinie").Text = "TAAAA;TAAAW";
            // Closing the form, not just disposing it, is what makes it save its inputs. Close
            // also disposes a form shown with Show.
            form.Close();

            // Reload rereads the stored settings, so the checks below prove the values were saved
            // and not only held in memory.
            Properties.Settings.Default.Reload();
            using (form = ShowMainForm())
            {
                Assert.Equal("/srv/export", Find<TextBox>(form, "tbExportniSoubor").Text);
                Assert.Equal(1, Find<ComboBox>(form, "cbDatabazePigmatic").SelectedIndex);
                // Compared by Date because a picker's value may carry a time of day.
                Assert.Equal(new DateTime(2026, 1, 1), Find<DateTimePicker>(form, "dtpExportFrom").Value.Date);
                Assert.Equal(new DateTime(2026, 12, 31), Find<DateTimePicker>(form, "dtpExportTo").Value.Date);
                Assert.Equal("123456", Find<TextBox>(form, "tbTnCisloFarmy").Text);
                Assert.Equal("CZ", Find<TextBox>(form, "tbTnCisloFarmyKod").Text);
                Assert.Equal("TAAAA;TAAAW", Find<TextBox>(form, "tbFiltrLinie").Text);
            }
        }
    }
}

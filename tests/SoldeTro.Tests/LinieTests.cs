/*
 * Checks the line calculation three ways: through the TestLinie dialog's controls, through
 * MainForm's test button that opens that dialog, and by calling LordalinExcelRepository.GetLinie
 * directly. The assembly attribute below switches off parallel runs for every test class in this
 * assembly.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SoldeTro.Excel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SoldeTro.Tests
{
    [Collection("SQL Server stand-in")]
    public class LinieTests
    {
        [Fact]
        public void TestLinieDialogShowsTheResultingLine()
        {
            using (var form = new TestLinie())
            {
                form.Show();
                form.Controls["txtOtec"].Text = "TZZZZ";
                form.Controls["txtMatka"].Text = "TAAAW";
                ((Button)form.Controls["btnTest"]).PerformClick();

                Assert.Equal("TZZAX", form.Controls["txtResult"].Text);
            }
        }

        [Fact]
        public void TestButtonReleasesTheDialogOnceItIsClosed()
        {
            using (var form = MainFormTests.ShowMainForm())
            {
                TestLinie dialog = null;
                // Runs when the message loop goes idle during the click, stores the open dialog
                // and closes it, so the click can return.
                EventHandler closeDialog = (s, e) =>
                {
                    var shown = Application.OpenForms.OfType<TestLinie>().SingleOrDefault();
                    if (shown != null)
                    {
                        dialog = shown;
                        shown.Close();
                    }
                };
                Application.Idle += closeDialog;
                try
                {
                    MainFormTests.Find<Button>(form, "btnTest").PerformClick();
                }
                finally
                {
                    // Removed in finally so that the handler cannot act during later tests.
                    Application.Idle -= closeDialog;
                }

                Assert.NotNull(dialog);
                // Passes only if the button's code disposes the dialog once it has been closed.
                Assert.True(dialog.IsDisposed);
            }
        }

        [Fact]
        public void GetLinieFollowsTheLordalinRules()
        {
            Assert.Equal("TZZAX", LordalinExcelRepository.GetLinie("TZZZZ", "TAAAW"));
            // A mother of line TAAAA passes the father's line unchanged, and a missing parent on
            // either side gives TXXXX.
            Assert.Equal("TZZZZ", LordalinExcelRepository.GetLinie("TZZZZ", "TAAAA"));
            Assert.Equal("TXXXX", LordalinExcelRepository.GetLinie(null, "TAAAA"));
            Assert.Equal("TXXXX", LordalinExcelRepository.GetLinie("TZZZZ", null));
            Assert.Equal("TBCBC", LordalinExcelRepository.GetLinie("TBCDE", "TABCD"));
        }
    }
}

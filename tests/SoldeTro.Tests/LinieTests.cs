using System.Windows.Forms;
using SoldeTro.Excel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SoldeTro.Tests
{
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
        public void GetLinieFollowsTheLordalinRules()
        {
            Assert.Equal("TZZAX", LordalinExcelRepository.GetLinie("TZZZZ", "TAAAW"));
            Assert.Equal("TZZZZ", LordalinExcelRepository.GetLinie("TZZZZ", "TAAAA"));
            Assert.Equal("TXXXX", LordalinExcelRepository.GetLinie(null, "TAAAA"));
            Assert.Equal("TXXXX", LordalinExcelRepository.GetLinie("TZZZZ", null));
            Assert.Equal("TBCBC", LordalinExcelRepository.GetLinie("TBCDE", "TABCD"));
        }
    }
}

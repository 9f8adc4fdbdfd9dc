using System.Windows.Forms;
using Xunit;

namespace FrontOffice.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsCompanyAndApplicationDate()
        {
            frmmdifo main = Ui.Main();
            Assert.Contains("(Hotel Sagar)", main.Text);
            Assert.Contains("Application Date: 01/Apr/2026", main.Text);
            Assert.NotNull(Application.OpenForms["frmStart"]);
            Assert.Equal("User ID : ADMIN", Ui.Field<ToolStripStatusLabel>(main, "toolStripStatusLabel2").Text);
            Assert.False(Ui.Field<ToolStripMenuItem>(main, "tooltallyposting").Visible);
        }
    }
}

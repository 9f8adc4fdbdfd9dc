/*
 * Checks the main window right after start-up: the company name and application date in its
 * caption, the open frmStart, the user shown in the status bar, and whether the tally posting
 * entry is available, which follows FO_Config.Tally_Link.
 */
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
            // Tally_Link is off by default, so the entry is hidden.
            Assert.False(Ui.Field<ToolStripMenuItem>(main, "tooltallyposting").Available);
            Ui.Sql("update FO_Config set Tally_Link=1");
            try
            {
                // A new main window is needed because the setting is read when the window is
                // built.
                frmmdifo linked = new frmmdifo();
                linked.Show();
                Application.DoEvents();
                Assert.True(Ui.Field<ToolStripMenuItem>(linked, "tooltallyposting").Available);
                linked.Close();
            }
            finally
            {
                // Reopens global.conn before Tally_Link is reset, so the update runs on an open
                // connection.
                global.ConnectionOpen();
                Ui.Sql("update FO_Config set Tally_Link=0");
            }
        }
    }
}

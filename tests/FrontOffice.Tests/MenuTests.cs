/*
 * Clicks the main window's menu entries and checks what each one opens. The checks cover the
 * rights gate for a non-admin user, Rebuild Database, the Receipt and Paidout tabs, the flag
 * passed to the misc report, a sweep over every leaf entry, the guest list reload on frmStart, and
 * Exit. Run reports the captions of the windows that appear, and the tests compare them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NetErpDll;
using Xunit;

namespace FrontOffice.Tests
{
    /// <summary>The main window's menu entries and what they open.</summary>
    public class MenuTests
    {
        readonly frmmdifo main = Ui.Main();

        [Fact]
        public void RightsGateOpensGuardedFormsOnlyWithTheRight()
        {
            // Keeps the admin session so the finally block can restore it. Later tests need admin
            // rights.
            ErpDll admin = global.objmain;
            Ui.Sql("insert into POS_USER(UID,User_Name,User_Typ,Status) values('CLERK2','Clerk',0,'A')");
            global.objmain = new ErpDll(System.Configuration.ConfigurationManager.ConnectionStrings["FrontOffice"].ConnectionString, "CLERK2", 1, 1, "SQLSERVER");
            try
            {
                // A clerk without the right gets a "Permission" window. For the user-role entry a
                // clerk sees "User Right", while the admin sees "User Role" at the end of the
                // test.
                Assert.Equal(new[] { "Permission" }, Ui.Run(() => Ui.Click(main, "toolpaidout")));
                Assert.Equal(new[] { "User Right" }, Ui.Run(() => Ui.Click(main, "tooluserrole")));
                Assert.Equal(new[] { "Permission" }, Ui.Run(() => Ui.Call(main, "toolcheckin_Click", null, EventArgs.Empty)));
                Assert.Equal(new[] { "Permission" }, Ui.Run(() => Ui.Call(main, "toolcheckout_Click", null, EventArgs.Empty)));
                // Granting PE in module F lets Paidout open. The receipt entry still asks for
                // permission, so each entry checks its own right.
                Ui.Sql("insert into POS_USER_RIGHTS(UID,Rights,Module,Operation) values('CLERK2','PE','F','AD')");
                Assert.Equal(new[] { "Paidout Entry" }, Ui.Run(() => Ui.Click(main, "toolpaidout")));
                Assert.Equal(new[] { "Permission" }, Ui.Run(() => Ui.Click(main, "mnuReceiptEntry")));
            }
            finally
            {
                global.objmain = admin;
            }
            Assert.Equal(new[] { "User Role" }, Ui.Run(() => Ui.Click(main, "tooluserrole")));
        }

        [Fact]
        public void RebuildDatabaseCreatesTheCommonRoutines()
        {
            Ui.Sql("insert into POS_TaxStru(ID,TaxStruName,Status) values('TNM','No Module','A')");
            // Runs twice so that a rebuild over existing routines still leaves exactly the 13
            // named objects.
            for (int run = 0; run < 2; run++)
            {
                Assert.Contains("Rebuild Database", Ui.Run(() => Ui.Click(main, "mnuRebuildDatabase"), f => f.BeginInvoke(new Action(f.Close))));
                Assert.Equal("13", Ui.Scalar("select count(*) from sys.objects where name in('OrderNo','OrderNoNew','dblRecTaxonDepend','UOM_Conversion','Rate_Conversion','dblTax_Calculation','GetRoundOff','EXPSAVE','GuestReceipt','GuestReceiptEdit','inserttaxstrumaster','insertusertypemaster','SQLDBBACKUP')"));
            }
            // A tax structure saved with no Modules value gets "S" after the rebuild.
            Assert.Equal("S", Ui.Scalar("select Modules from POS_TaxStru where TaxStruName='No Module'"));
            Assert.True(Directory.Exists(global.objmain.Get_ServerPath() + "/Pictures"));
        }

        [Fact]
        public void ReceiptAndPaidoutEntryKeepTheirTab()
        {
            string receipt = null, paidout = null;
            Ui.Run(() => Ui.Click(main, "mnuReceiptEntry"), f => { receipt = string.Join(",", ((frmReceiptPayment)f).tabControl1.TabPages.Cast<TabPage>().Select(t => t.Text)); f.Close(); });
            Ui.Run(() => Ui.Click(main, "toolpaidout"), f => { paidout = string.Join(",", ((frmReceiptPayment)f).tabControl1.TabPages.Cast<TabPage>().Select(t => t.Text)); f.Close(); });
            Assert.Equal("Receipt", receipt);
            Assert.Equal("Paidout", paidout);
        }

        [Fact]
        public void EachReportFlagReachesTheMiscReport()
        {
            var entries = new Dictionary<string, string> {
                { "cancelledReceiptReportToolStripMenuItem", "CR" }, { "cancelledTransactionReportToolStripMenuItem", "CT" }, { "transactionModificationReportToolStripMenuItem", "TM" },
                { "toolreceiptmodificationreport", "RM" }, { "transferredRoomReportToolStripMenuItem", "TR" }, { "receiptReportToolStripMenuItem", "RR" },
                { "tariffDifferenceReportToolStripMenuItem", "TD" }, { "tooltransactionchecklist", "TC" }, { "pendingBillReportToolStripMenuItem", "PB" }, { "tooltransactionchecklistdetail", "TDS" } };
            // Each report entry must open frmmiscreport carrying its own two- or three-letter
            // flag.
            foreach (var entry in entries)
            {
                string flag = null;
                Ui.Run(() => Ui.Click(main, entry.Key), f => { flag = ((FrontOffice.Report.frmmiscreport)f).reportflag; f.Close(); });
                Assert.Equal(entry.Value, flag);
            }
        }

        [Fact]
        public void EveryMenuEntryOpensItsForm()
        {
            // Exit would end the run, Rebuild Database is covered on its own, and tally posting is
            // hidden unless Tally_Link is set.
            string[] skip = { "mnuExit", "mnuRebuildDatabase", "tooltallyposting" };
            List<string> failed = new List<string>();
            foreach (ToolStripMenuItem item in Items(Ui.Field<MenuStrip>(main, "menuStrip").Items).Where(i => i.DropDownItems.Count == 0 && !skip.Contains(i.Name) && i.Name != ""))
            {
                List<string> opened = Ui.Run(item.PerformClick, f => f.BeginInvoke(new Action(f.Close)));
                Application.DoEvents();
                // An entry fails if it opens nothing or opens a window captioned "Error".
                if (opened.Count == 0 || opened.Contains("Error")) failed.Add(item.Name + "/" + item.Text);
            }
            Assert.Empty(failed);
            Ui.Click(main, "mnuCheckin");
            Form checkin = main.ActiveMdiChild;
            TextBox name = Ui.Field<TextBox>(checkin, "txtguestname");
            // Sends Ctrl+C, as a WM_KEYDOWN message, through the guest name box. No window may
            // open.
            Message copy = Message.Create(name.Handle, 0x100, (IntPtr)Keys.C, IntPtr.Zero);
            List<string> copied = Ui.Run(() => Ui.Call(name, "ProcessCmdKey", copy, Keys.Control | Keys.C));
            checkin.Close();
            Assert.Empty(copied);
        }

        /// <summary>
        /// Depth-first walk that yields each menu item before its sub-items. The caller keeps only
        /// the leaves.
        /// </summary>
        static IEnumerable<ToolStripMenuItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripMenuItem i in items.OfType<ToolStripMenuItem>())
            {
                yield return i;
                foreach (ToolStripMenuItem c in Items(i.DropDownItems)) yield return c;
            }
        }

        [Fact]
        public void GuestListReloadsAfterTransferAndOtherChanges()
        {
            frmStart start = (frmStart)Application.OpenForms["frmStart"];
            string[] entries = { "transferRoomToolStripMenuItem", "roomSplitToolStripMenuItem", "toolcancelcheckin", "mergeCheckinToolStripMenuItem", "checkoutSingleRoomFromGroupCheckinToolStripMenuItem", "undoCheckoutToolStripMenuItem", "checkinupdate" };
            Ui.Sql("insert into POS_Guest(GuestName,Flag) values('List Guest','F')");
            string guest = Ui.Scalar("select max(ID) from POS_Guest");
            // Each entry gets its own in-house row GL0…GL6 before it is clicked. That row must
            // then be on frmStart's grid, which shows the entry reloaded the list.
            for (int i = 0; i < entries.Length; i++)
            {
                Ui.Sql("insert into FO_Checkin_Detail(GR_No,SN,DT,GuestID,Room_No,Tariff,Status) values(@p0,1,'2026/04/01',@p1,@p2,0,'I')", "GL" + i, guest, "L" + i);
                Ui.Run(() => Ui.Click(main, entries[i]));
                Assert.Contains("GL" + i, start.grdguest.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
            }
            // Checks the rows out and closes frmStart, then clicks every entry again to show they
            // still run without the start window. The finally block reopens it for later tests.
            Ui.Sql("update FO_Checkin_Detail set Status='O' where GR_No like 'GL%'");
            start.Close();
            try
            {
                foreach (string entry in entries)
                    Ui.Run(() => Ui.Click(main, entry));
            }
            finally
            {
                new frmStart { MdiParent = main }.Show();
            }
        }

        [Fact]
        public void ExitClosesTheConnectionAndTheMainWindow()
        {
            // After Exit the next Ui.Main call finds the window disposed, makes a new one and
            // reopens the connection.
            Ui.Click(main, "mnuExit");
            Application.DoEvents();
            Assert.True(main.IsDisposed || !main.Visible);
            Assert.Equal(ConnectionState.Closed, global.conn.State);
            Assert.Null(Application.OpenForms["frmmdifo"]);
        }
    }
}

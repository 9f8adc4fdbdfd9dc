/*
 * Tests the Check In window end to end against rows seeded once into a shared database: default
 * values taken from FO_Config, the free-room list, guest search and the reservation, registration,
 * company and title look-ups, the form's key handling, and tariff and tax-template pricing on the
 * room grid. Each test opens a fresh form through the main window's menu, reads its controls by
 * field name with C, and closes the form again. The seed data and the expected values depend on
 * each other, so the asserted numbers have to change along with the rows inserted in the
 * constructor.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FrontOffice.Tests
{
    /// <summary>Transaction > Check In with its lists, look-ups and room pricing.</summary>
    public class CheckinTests
    {
        /// <summary>
        /// The shared main window comes from Ui.Main, which makes it again and reopens global.conn
        /// if an earlier test, such as the Exit test, disposed it.
        /// </summary>
        readonly frmmdifo main = Ui.Main();
        /// <summary>
        /// xUnit makes a new instance for every test, so this static flag keeps the seed inserts
        /// from running more than once. Running them again would add duplicate guests and rooms and
        /// break the exact row and item assertions.
        /// </summary>
        static bool seeded;

        /// <summary>
        /// Seeds the data the tests read. The config points to nationality N1, state S1 and
        /// template T12. The template bands are 0-2500 to T12 and 2500-7500 to T18. Rooms C01 to
        /// C04 each differ in one way, and there are guests, a company, an in-house registration
        /// R88 for Meera Iyer and reservation RES1 for Asha Rao.
        /// </summary>
        public CheckinTests()
        {
            if (seeded) return;
            seeded = true;
            Ui.Sql("insert into POS_GEOGRAPHY(ID,Flag,Nationality,Country,State) values('N1','N','Indian',null,null),('C1','C',null,'India',null),('S1','S',null,null,'Goa')");
            Ui.Sql("insert into POS_TAXSTRU(ID,TaxStruName,Modules,Status) values('T12','GST 12','F','A'),('T18','GST 18','F','A')");
            Ui.Sql("insert into FO_TAX_TEMPLATE(From_Amount,To_Amount,TAXID) values(0,2500,'T12'),(2500,7500,'T18')");
            Ui.Sql("update FO_Config set Lock_ArrDep=1, Nationality='N1', Country='C1', State='S1', Tax_Template='T12'");
            // Each string is room:Room_Status:Status. C02 differs from C01 only by Room_Status and
            // C04 only by Status. C03 is left out of the free list by the block row added below.
            foreach (string room in new[] { "C01:V:A", "C02:O:A", "C03:V:A", "C04:V:I" })
            {
                string[] r = room.Split(':');
                Ui.Sql("insert into FO_ROOM_MST(RoomNo,Property_ID,Room_Status,Status) values(@p0,1,@p1,@p2)", r[0], r[1], r[2]);
            }
            // Blocks C03 for 2026/04/01, the application date checked in StartTests, so C03 must
            // not appear as free.
            Ui.Sql("insert into FO_Block_Room(Room_No,From_Date,To_Date) values('C03','2026/04/01','2026/04/01')");
            // C01's EP rates are 2500 for one adult and 3000 for two.
            // RoomRowIsPricedByMealPlanAdultsAndRateBand relies on these values.
            Ui.Sql("insert into FO_Room_Rate(Room_No,EP_Single,EP_Double) values('C01',2500,3000)");
            Ui.Sql("insert into FO_Company_Master(ID,Name,Address_LINE1,Address_LINE2,GST_No,Status) values('CO1','Acme Travels','Plot 4','Margao','30ABCDE1234F1Z5','A')");
            Ui.Sql("insert into POS_Guest(GuestName,Phone,Company,Address_Line1,Flag,Sex) values('Asha Rao','9800000001','CO1','Lane 2','F','F')");
            Ui.Sql("insert into POS_Guest(GuestName,Flag) values('Meera Iyer','F'),('Meeran Shah','F')");
            Ui.Sql("insert into FO_Checkin(GR_No,Arrival_Date,Arrival_Time,Exp_Dep,Exp_Time,Status) values('R88','2026/02/10','2026/02/10 12:00','2026/04/04','2026/04/04 12:00','I')");
            Ui.Sql("insert into FO_Checkin_Detail(GR_No,SN,DT,GuestID,Room_No,Meal_Plan,Tariff,Status) select 'R88',1,'2026/02/10',ID,'R88','MAP',3100,'I' from POS_Guest where GuestName='Meera Iyer'");
            Ui.Sql("insert into FO_Reservation(Res_No,Property_ID,DT,GuestID,Arrival_Date,Departure_Date,LD_Disc,GR_No) select 'RES1',1,'2026/03/20',ID,'2026/04/05','2026/04/08',5,'' from POS_Guest where GuestName='Asha Rao'");
        }

        /// <summary>
        /// Opens Check In from the menu and fails if any window other than the one captioned "Check
        /// In" appears. It returns the newest frmcheckin among the MDI children in case an earlier
        /// one is still open.
        /// </summary>
        frmcheckin Open()
        {
            Assert.Empty(Ui.Run(() => Ui.Click(main, "mnuCheckin")).Where(t => t != "Check In"));
            return main.MdiChildren.OfType<frmcheckin>().Last();
        }

        /// <summary>
        /// Shorthand for Ui.Field: it reads a control of the form by field name through reflection,
        /// including private fields.
        /// </summary>
        static T C<T>(frmcheckin f, string name) { return Ui.Field<T>(f, name); }

        [Fact]
        public void OpensWithConfigDefaultsAndOnlyFreeRooms()
        {
            frmcheckin f = Open();
            Assert.Equal("REG0001", C<TextBox>(f, "txtRegNo").Text);
            Assert.Equal("Direct", C<ComboBox>(f, "cborefby").Text);
            Assert.Equal("EP", C<ComboBox>(f, "cbomealplan").Text);
            Assert.Equal("Indian", C<ComboBox>(f, "cboNationality").Text);
            Assert.Equal("Goa", C<ComboBox>(f, "cboState").Text);
            Assert.Equal("GST 12", C<ComboBox>(f, "cbotaxtemplate").Text);
            Assert.False(C<DateTimePicker>(f, "dtparrdate").Enabled);
            Assert.Equal(new DateTime(2026, 4, 2), C<DateTimePicker>(f, "dtpdepdate").Value.Date);
            Assert.Equal(12, C<DateTimePicker>(f, "dtpdeptime").Value.Hour);
            // Of the seeded C rooms only C01 should be offered. C02, C03 and C04 are each excluded
            // for their own reason given in the seed data. Other rooms that may already be in the
            // database are filtered out by the "C" prefix.
            Assert.Equal(new object[] { "C01" }, f.cboroomNo.Items.Cast<object>().Where(r => r.ToString().StartsWith("C")).ToArray());
            f.Close();
        }

        [Fact]
        public void GuestSearchAndLookUpsFillTheForm()
        {
            frmcheckin f = Open();
            // The guest help button shows the search controls. DoEvents lets the form handle that
            // before the search text and option are set.
            C<Button>(f, "btnguesthelp").PerformClick();
            Application.DoEvents();
            C<TextBox>(f, "txtsearch").Text = "9800000001";
            C<RadioButton>(f, "optphone").Checked = true;
            C<Button>(f, "commands").PerformClick();
            DataGridView grid = C<DataGridView>(f, "grdguest");
            // Cell 3 holds the company name, resolved from the guest's company ID CO1 through
            // FO_Company_Master.
            Assert.Equal("Acme Travels", grid.Rows[0].Cells[3].Value);
            System.Drawing.Rectangle header = grid.GetCellDisplayRectangle(-1, 0, false);
            // Clicks 5 pixels inside the row header of row 0 (column -1), which picks that guest
            // into the form. The GST number comes from the company row, not from POS_Guest.
            Ui.Call(grid, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, header.X + 5, header.Y + 5, 0));
            Assert.Equal("Asha Rao", C<TextBox>(f, "txtguestname").Text);
            Assert.Equal("Female", C<ComboBox>(f, "cbosex").Text);
            Assert.Equal("Acme Travels", C<ComboBox>(f, "cbocompanyName").Text);
            Assert.Equal("30ABCDE1234F1Z5", C<TextBox>(f, "txtgstno").Text);
            Assert.Equal("Lane 2", C<TextBox>(f, "txtAddressLine1").Text);

            C<Button>(f, "btnguesthelp").PerformClick();
            C<TextBox>(f, "txtsearch").Text = "Meer";
            C<RadioButton>(f, "optname").Checked = true;
            C<Button>(f, "commands").PerformClick();
            // "Meer" by name matches both guests. Meera Iyer has the in-house detail row of R88,
            // so her columns 4 to 6 show the arrival date, the tariff 3100 as "3100.00" and MAP.
            // Meeran Shah has no stay, so those cells are empty. The grid's new row is skipped.
            Assert.Equal(new object[] { "Meera Iyer", "10/02/2026", "3100.00", "MAP", "Meeran Shah", "", "", "" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).SelectMany(r => new[] { r.Cells[1].Value, r.Cells[4].Value, r.Cells[5].Value, r.Cells[6].Value }).ToArray());
            grid.ClearSelection();
            grid.Rows[1].Selected = true;
            // Calls the key handler directly with Return on the selected second row, which should
            // load that guest in place of the first.
            Ui.Call(f, "grdguest_KeyDown", grid, new KeyEventArgs(Keys.Return));
            Assert.Equal("Meeran Shah", C<TextBox>(f, "txtguestname").Text);

            C<Button>(f, "btnClear").PerformClick();
            Assert.Equal("", C<TextBox>(f, "txtguestname").Text);
            // Choosing company CO1 should fill the company's own address line and GST number on a
            // cleared form.
            C<ComboBox>(f, "cbocompanyName").SelectedValue = "CO1";
            Assert.Equal("Plot 4", C<TextBox>(f, "txtAddressLine1").Text);
            Assert.Equal("30ABCDE1234F1Z5", C<TextBox>(f, "txtgstno").Text);
            C<ComboBox>(f, "cborefby").Text = "Reservation";
            Assert.True(C<Button>(f, "btnreshelp").Enabled);
            // The help window is modal, so the action blocks while it is open. The answer queues
            // Choose with BeginInvoke so it runs inside that window's message loop. RES1 is the
            // only reservation, and its guest and departure date 2026/04/08 flow into the form.
            Ui.Run(() => C<Button>(f, "btnreshelp").PerformClick(), h => h.BeginInvoke(new Action(((NetErpDll.frmHelp)h).Choose)));
            Assert.Equal("RES1", C<TextBox>(f, "txtReservationNo").Text);
            Assert.Equal("Asha Rao", C<TextBox>(f, "txtguestname").Text);
            Assert.Equal(new DateTime(2026, 4, 8), C<DateTimePicker>(f, "dtpdepdate").Value.Date);
            // The registration help can list several rows, so the answer makes the R88 row current
            // before Choose. The guest is then taken from R88's detail row.
            Ui.Run(() => C<Button>(f, "btnreghelp").PerformClick(), h => h.BeginInvoke(new Action(() =>
            {
                DataGridView regs = ((NetErpDll.frmHelp)h).grid;
                regs.CurrentCell = regs.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == "R88").Cells[0];
                ((NetErpDll.frmHelp)h).Choose();
            })));
            Assert.Equal("Meera Iyer", C<TextBox>(f, "txtguestname").Text);

            // The title button opens frmOnlineMaster. Adding "Dr." there and closing it should
            // reload cboTitle's DataTable with the new description.
            Ui.Run(() => C<Button>(f, "btntitle").PerformClick(), h => h.BeginInvoke(new Action(() => { ((NetErpDll.frmOnlineMaster)h).txtDescription.Text = "Dr."; ((NetErpDll.frmOnlineMaster)h).Add(); h.Close(); })));
            Assert.Contains("Dr.", ((DataTable)C<ComboBox>(f, "cboTitle").DataSource).Rows.Cast<DataRow>().Select(r => r["Description"]));
            // Escape shows a window captioned "Exit". With no answer, Run closes that modal
            // window, so the form stays open for the next checks.
            Assert.Equal(new[] { "Exit" }, Ui.Run(() => Ui.Call(f, "frmcheckin_KeyDown", f, new KeyEventArgs(Keys.Escape))));
            // Walks the tab order to its end so that Return is pressed on the last control. The
            // test expects the form still not to be disposed afterwards.
            Control last = f;
            while (f.GetNextControl(last, true) != null) last = f.GetNextControl(last, true);
            f.ActiveControl = last;
            Ui.Call(f, "frmcheckin_KeyDown", f, new KeyEventArgs(Keys.Return));
            Assert.False(f.IsDisposed);
            f.Close();
        }

        [Fact]
        public void RoomRowIsPricedByMealPlanAdultsAndRateBand()
        {
            frmcheckin f = Open();
            DataGridView rooms = C<DataGridView>(f, "grdrooms");
            // Columns used here: 0 room, 1 meal plan, 2 adults, 4 tariff, 5 tax template, 6 a
            // check cell.
            DataGridViewRow row = rooms.Rows[rooms.Rows.Add()];
            row.Cells[0].Value = "C01";
            row.Cells[1].Value = "EP";
            row.Cells[2].Value = "1";
            // One adult on EP takes EP_Single 2500. The band 0-2500 gives GST 12, so 2500 on the
            // shared edge falls in the lower band.
            Assert.Equal("2500.00", row.Cells[4].Value);
            Assert.Equal("GST 12", row.Cells[5].Value);
            row.Cells[2].Value = "2";
            // Two adults take EP_Double 3000, which lies in 2500-7500 and so gives GST 18.
            Assert.Equal("3000.00", row.Cells[4].Value);
            Assert.Equal("GST 18", row.Cells[5].Value);
            // With cell 6 set, a typed tariff of 1800 must survive a change of adults. The
            // template still follows the tariff: 1800 falls in 0-2500, which gives GST 12.
            row.Cells[6].Value = true;
            row.Cells[4].Value = "1800";
            row.Cells[2].Value = "1";
            Assert.Equal("1800", row.Cells[4].Value);
            Assert.Equal("GST 12", row.Cells[5].Value);
            f.Close();
        }
    }
}

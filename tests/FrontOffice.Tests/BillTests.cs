/*
 * UI tests that drive the front office's bill printing against seeded data and check the text of
 * the exported bill. The constructor seeds one shared stay, whose bill B101 carries two active
 * charges with their taxes, a cancelled charge and an advance, beside a second bill B102. Reprint
 * walks the Bill Reprint menu through its forms and records what the report viewer shows, while
 * Print calls a bill format directly after setting the selected heads itself. Each path reads the
 * same exported PDF file, and each resets the config it changed so later tests see the defaults.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FrontOffice.Tests
{
    /// <summary>Report > Document Print > Bill Reprint and the seven bill formats.</summary>
    public class BillTests
    {
        readonly frmmdifo main = Ui.Main();
        /// <summary>
        /// Shared across instances because xUnit builds a new instance for every test, so the seed
        /// rows go in only once per run.
        /// </summary>
        static bool seeded;
        static readonly string pdf = Application.StartupPath + "/DOC/fobill.PDF";

        public BillTests()
        {
            if (seeded) return;
            seeded = true;
            Ui.Sql("insert into POS_TAXCODE(TaxName,TaxType,prnord,Status) values('CGST',0,1,'A'),('SGST',1,2,'A')");
            string cgst = Ui.Scalar("select ID from POS_TAXCODE where TaxName='CGST'"), sgst = Ui.Scalar("select ID from POS_TAXCODE where TaxName='SGST'");
            // Tax structure B12 charges 6% CGST plus 6% SGST on the full value, so a charge of
            // 1000 carries 60 of each.
            Ui.Sql("insert into POS_TAXSTRUTRN(TaxStruID,TaxSrNo,TaxCodeID,Base,TaxOn,Factor,TaxNo,CalCulatedOn) values('B12',1,@p0,100,'Val',6,0,''),('B12',2,@p1,100,'Val',6,0,'')", cgst, sgst);
            Ui.Sql("insert into POS_SETTLEMENT_MST(SETT_DESC,Sett_Typ,Status) values('Cash','C','A')");
            Ui.Sql("insert into FO_Transaction_Head_Mst(Code,Name,Head,HSN,ORD,Status) values('RM','Room Rent','Room','996311',1,'A'),('FB','Restaurant','Food & Beverage','996331',2,'A')");
            Ui.Sql("insert into POS_Guest(Title,GuestName,Address_Line1,Address_Line2,Phone,Flag) values('Mr.','Ravi Kumar','5 Hill Road','Pune','9811111111','F')");
            string guest = Ui.Scalar("select max(ID) from POS_Guest");
            Ui.Sql("insert into FO_Checkin(GR_No,DT,C_Type,Arrival_Date,Arrival_Time,Dep_Date,Dep_Time,CO_UID,Status) values('BL1','2026/03/30','D','2026/03/30','2026/03/30 14:00','2026/04/01','2026/04/01 11:00','ADMIN','O')");
            Ui.Sql("insert into FO_Checkin_Detail(GR_No,SN,DT,GuestID,Room_No,Meal_Plan,Adult,Tariff,Status) values('BL1',1,'2026/03/30',@p0,'801','CP',2,1000,'O')", guest);
            Ui.Sql("insert into FO_Bill_Mst(Bill_No,Reg_No,DT) values('B101','BL1','2026/04/01'),('B102','BL1','2026/04/01')");
            // T3 belongs to bill B102 and T4 has status C; the totals asserted below (subtotal
            // 1500 = 1000 + 500) show that neither counts towards B101.
            Ui.Sql("insert into FO_BILL_TRN(TRN_RefNo,REG_No,Bill_No,DT,TRN_Type,Room_No,Amount,Disc,Tax_Stru,Status) values('T1','BL1','B101','2026/03/31','RM','801',1000,0,'B12','A'),('T2','BL1','B101','2026/03/31','FB','801',500,0,'B12','A')," +
                "('T3','BL1','B102','2026/03/31','RM','801',700,0,'B12','A'),('T4','BL1','B101','2026/03/31','FB','801',400,0,'B12','C')");
            // Only T1 and T2 get tax rows, two each: 60 + 60 on 1000 and 30 + 30 on 500, giving
            // 180 in tax and a bill amount of 1680.
            foreach (string[] t in new[] { new[] { "T1", "1000", "60" }, new[] { "T2", "500", "30" } })
                Ui.Sql("insert into FO_TRN_TAX(TRN_RefNo,DT,TaxCode,TaxOnAmt,TaxAmt) values(@p0,'2026/03/31',@p1,@p2,@p3),(@p0,'2026/03/31',@p4,@p2,@p3)", t[0], cgst, t[1], t[2], sgst);
            Ui.Sql("insert into FO_REC_TRN(Ref_No,GR_No,Bill_No,DT,Amount,PAY_MODE,Remark,Status) select 'R1','BL1','B101','2026/03/31',500,ID,'Advance','A' from POS_SETTLEMENT_MST where SETT_DESC='Cash'");
            // R2 is set against B102, so only R1's 500 appears as B101's advance, leaving a
            // balance of 1680 - 500 = 1180.
            Ui.Sql("insert into FO_REC_TRN(Ref_No,GR_No,Bill_No,DT,Amount,PAY_MODE,Remark,Status) select 'R2','BL1','B102','2026/03/31',300,ID,'Split','A' from POS_SETTLEMENT_MST where SETT_DESC='Cash'");
        }

        /// <summary>
        /// Text of the last report viewer, set by the handler in Reprint and read by the tests
        /// afterwards.
        /// </summary>
        string viewer;

        /// <summary>
        /// Report > Document Print > Bill Reprint of B101 in the given bill format, WhatsApp as
        /// given, the named heads unticked in Select Head, then OK; gives the exported bill.
        /// </summary>
        string Reprint(int format, bool whatsapp, params string[] untick)
        {
            Ui.Sql("update FO_Config set bill_Format=@p0", format);
            try
            {
                Ui.Run(() => Ui.Click(main, "billReprintToolStripMenuItem"), f =>
                {
                    // The handler tells the forms apart by type: the reprint list, the Select Head
                    // dialog, and otherwise the report viewer.
                    if (f is frmbillreprint r)
                    {
                        r.grdbills.CurrentCell = r.grdbills.Rows.Cast<DataGridViewRow>().First(x => x.Cells[1].Value.ToString() == "B101").Cells[0];
                        r.chkwhatsapp.Checked = whatsapp;
                        // Queued with BeginInvoke rather than run inline, so the print click and
                        // close happen only after the handler returns.
                        r.BeginInvoke(new Action(() => { r.btnprint.PerformClick(); r.Close(); }));
                    }
                    else if (f is frmprintBill p)
                        p.BeginInvoke(new Action(() =>
                        {
                            DataGridView heads = Ui.Field<DataGridView>(p, "grd");
                            foreach (string head in untick)
                            {
                                // Column 1 holds the tick box and column 0 the head name; the
                                // synthetic click lands in the middle of that cell's displayed
                                // rectangle.
                                System.Drawing.Rectangle box = heads.GetCellDisplayRectangle(1, heads.Rows.Cast<DataGridViewRow>().First(x => x.Cells[0].Value.ToString() == head).Index, false);
                                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, box.X + box.Width / 2, box.Y + box.Height / 2, 0);
                                foreach (string step in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                                    Ui.Call(heads, step, click);
                            }
                            // Leaving the grid is part of the sequence before OK, so the unticked
                            // heads are in place when the dialog applies them.
                            Ui.Call(heads, "OnLeave", EventArgs.Empty);
                            Ui.Field<Button>(p, "btnok").PerformClick();
                            p.Close();
                        }));
                    else
                    {
                        viewer = ((NetErpDll.frmReportViewer)f).viewer.Text;
                        f.BeginInvoke(new Action(f.Close));
                    }
                });
            }
            finally
            {
                // In finally, so a failing step still puts format 1 back for the other tests.
                Ui.Sql("update FO_Config set bill_Format=1");
            }
            return File.ReadAllText(pdf);
        }

        [Fact]
        public void BillReprintExportsTheBillInFormatOne()
        {
            string bill = Reprint(1, false, "Restaurant");
            Assert.Equal("'Room Rent'", global.printheads);
            Assert.Contains("Report FO_BILL_PRINT_FORMAT1", viewer);
            Assert.Contains("GuestName=Ravi Kumar;", bill);
            Assert.Contains("billno=B101;", bill);
            // BillAmount is cut out first because its position relative to subtotal differs from
            // one format to another; compare the format 2–7 assertion below.
            Assert.Contains("subtotal=1500.00; Advance=500.00; Balance=1180.00; Discount=0.00;", bill.Replace(" BillAmount=1680.00;", ""));
            Assert.Contains("taxname=CGST; taxable=1500.00; tax=90.00;", bill);
            // The unticked Restaurant head is still expected as a line of the exported bill.
            Assert.Contains("Head=Restaurant; HSN=996331; DT=", bill);
        }

        [Fact]
        public void BillReprintSendsTheBillOnWhatsAppOnlyWhenTicked()
        {
            string folder = Environment.GetEnvironmentVariable("WHATSAPP_DIR"), log = Path.Combine(folder, "messages.log");
            // Otp_Auth plus the Base64 of "0#1" turns on the WhatsApp sending step; the finally
            // block restores both values.
            Ui.Sql("update FO_Config set Otp_Auth=1, Otp_Operation=@p0", Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("0#1")));
            try
            {
                // The unticked run comes first, so the single log line checked below proves that
                // it sent nothing.
                Reprint(1, false);
                string bill = Reprint(1, true);
                // Sending is awaited by polling the log table up to 100 times, 100 ms apart (about
                // ten seconds), pumping UI messages meanwhile.
                for (int i = 0; i < 100 && Ui.Scalar("select count(*) from POS_WHATSAPPSMS_LOG") == "0"; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }
                string sent = File.ReadAllLines(log).Single();
                // The stub's log line ends with the uploaded media id, and 10 is the length of "
                // document=".
                string document = sent.Substring(sent.IndexOf(" document=") + 10);
                Assert.Equal(bill, File.ReadAllText(Path.Combine(folder, document)));
                // The guest's phone is expected with 91 put in front of it.
                Assert.Contains(" to=919811111111 template=checkout body=Mr. Ravi Kumar|Hotel Sagar|", sent);
                Assert.Equal("accepted 9811111111", Ui.Scalar("select RESPONSE+' '+NUM from POS_WHATSAPPSMS_LOG"));
                // Uploading a path that does not exist is expected to surface just "Error".
                Assert.Equal(new[] { "Error" }, Ui.Run(() => { Ui.Call(new frmprintBill(), "uploadmedia", "", "", pdf + ".missing"); Application.DoEvents(); }));
            }
            finally
            {
                Ui.Sql("update FO_Config set Otp_Auth=0, Otp_Operation='MCMw'");
            }
        }

        /// <summary>
        /// Sets global.printheads itself in place of the Select Head dialog, closes every form the
        /// call opens, and requires the format method to report success.
        /// </summary>
        static string Print(Func<billprint, bool> format, string heads)
        {
            global.printheads = heads;
            bool done = false;
            Ui.Run(() => done = format(new billprint()), f => f.BeginInvoke(new Action(f.Close)));
            Assert.True(done);
            return File.ReadAllText(pdf);
        }

        [Fact]
        public void EveryFormatExportsItsTables()
        {
            // Formats 2 to 7 in order, so index i is format i + 2.
            Func<billprint, bool>[] formats = { b => b.PrintBillFormat2("BL1", "B101", false), b => b.PrintBillFormat3("BL1", "B101", false), b => b.PrintBillFormat4("BL1", "B101", false),
                b => b.PrintBillFormat5("BL1", "B101", false), b => b.PrintBillFormat6("BL1", "B101", false), b => b.PrintBillFormat7("BL1", "B101", false) };
            for (int i = 0; i < formats.Length; i++)
            {
                string bill = Print(formats[i], "'Room Rent','Restaurant'");
                Assert.Contains("Report FO_BILL_PRINT_FORMAT" + (i + 2), bill);
                Assert.Contains("Ravi Kumar", bill);
                Assert.Contains("BillAmount=1680.00; subtotal=1680.00; Advance=500.00; Balance=1180.00;", bill);
            }
            // With no heads selected, format 7 still counts the two nights of the seeded stay.
            Assert.Contains("Formula rnight = 2", Print(formats[5], ""));
        }

        [Fact]
        public void TaxSummaryFormatRoundsAndFoodAndBeverageAloneGetsThePrefix()
        {
            string bill = Reprint(4, false, "Room Rent");
            // With only Food & Beverage selected, the bill number gets the FB/ prefix, while the
            // totals still cover both heads.
            Assert.Contains("billno=FB/B101;", bill);
            Assert.Contains("BillAmount=1680.00; subtotal=1680.00; Advance=500.00; Balance=1180.00;", bill);
            Assert.Contains("Head=Room Rent(801); sac=996311; refno=T1; cgst=6; cgsttax=60; sgst=6; sgsttax=60;", bill);
            // Format 4 is expected to carry four lines naming CGST or SGST.
            Assert.Equal(4, bill.Split('\n').Count(l => l.Contains("taxname=CGST") || l.Contains("taxname=SGST")));
            // Without unticking, the plain bill number comes back.
            Assert.Contains("billno=B101;", Reprint(4, false));
        }
    }
}

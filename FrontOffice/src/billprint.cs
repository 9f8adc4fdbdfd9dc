/*
 * Builds a guest bill for one registration number and one bill number in one of seven layouts,
 * PrintBillFormat1 to PrintBillFormat7, and binds the data to a Crystal Reports document. Every
 * layout takes the same path: read the active tax codes and the FO_Config header and footer, fill
 * one general row with guest, stay and bill details, build charge rows with their tax, sum the
 * bill's payments, and build a company header table with the logo. The report is then exported as
 * PDF to DOC/fobill.PDF under the startup folder, replacing any earlier file, and shown in a modal
 * viewer. The find helpers and QueryDataset run parameterized lookups on the shared global.conn,
 * and QueryDataset binds its values to @p0, @p1 and onward in order.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using FrontOffice.Report;
using FrontOffice.FO_Rep_FRM.Operational;

namespace FrontOffice
{
    /// <summary>
    /// Has no fields of its own. Every method works through global.conn, the global table builders
    /// and global.objmain, and builds its DataTables afresh on each call, so one print carries no
    /// state into the next. Each PrintBillFormatN takes a registration number and a bill number,
    /// and returns true after the viewer call returns.
    /// </summary>
    class billprint
    {
        /// <summary>
        /// Format 2 lists each charge as a debit row, then its stored tax rows, then every payment of
        /// the bill as a credit row, all in one running list. The subtotal is charges plus tax, and
        /// it is also used as the bill amount; the balance is that less the payments. On any
        /// exception it shows the message and returns false.
        /// </summary>
        public bool PrintBillFormat2(string regno, string BillNo,bool show)
        {
           
            try
            {
                // Holds one row per active tax code: column 0 is the tax name, 3 is IS_Manual and
                // 4 is the ID, filled in prnord order. Columns 1 and 2 are left null by this fill.
                // The count query runs first so the array can be sized to the rows the second
                // query returns.
                string[,] tax;
                int cnt = 0;
                SqlCommand cm = new SqlCommand();
                cm.CommandText = "Select count(*) from POS_TAXCODE where status='A'";
                cm.Connection = global.conn;
                // ExecuteReader needs global.conn to be open already, because nothing in this
                // class opens it. The SqlDataAdapter calls further down do not have that need,
                // since Fill opens a closed connection itself.
                SqlDataReader dr = cm.ExecuteReader();
                if (dr.Read())
                {
                    cnt = Convert.ToInt32(dr[0].ToString());
                }
                // The reader is disposed before the next command runs because a SqlConnection
                // without multiple active result sets allows only one open reader at a time.
                // Leaving it open would make the next ExecuteReader throw.
                dr.Dispose();
                cm.Dispose();
                tax = new string[cnt, 5];
                cm.CommandText = "Select Taxname,IS_Manual,ID from POS_TAXCODE where status='A' order by prnord ";
                cm.Connection = global.conn;
                int i = 0;
                dr = cm.ExecuteReader();
                while (dr.Read())
                {
                    tax[i, 0] = dr[0].ToString();
                    tax[i, 3] = dr[1].ToString();
                    tax[i, 4] = dr[2].ToString();
                    i++;
                }
                dr.Dispose();
                cm.Dispose();
                DataSet ds = new DataSet();
                string header = "";
                string footer = "";
                int formatid = 0;
                SqlCommand cm1 = new SqlCommand();
                // Only the first FO_Config row is read. With no row, header and footer stay empty
                // and formatid stays 0. A DBNull in bill_Format makes Convert.ToInt32 throw, which
                // ends in the catch below.
                cm1.CommandText = "Select * from FO_Config ";
                cm1.Connection = global.conn;
                dr = cm1.ExecuteReader();
                if (dr.Read())
                {
                    header = dr["Bill_Header"].ToString();
                    footer = dr["Bill_Footer"].ToString();
                    formatid = Convert.ToInt32(dr["bill_Format"]);
                }
                dr.Dispose();
                cm1.Dispose();
                // dt1 holds a single general row, dr1, which collects the header, guest, stay and
                // bill fields in the steps below. The row joins dt1 only after the totals are
                // written, so it is complete when the report reads it.
                DataTable dt1 = global.dtbillPrintGeneral();
                DataRow dr1 = dt1.NewRow();
                dr1["Header"] = header;
                dr1["Footer"] = footer;
                string guestname = "";
                string guestaddress = "";
                string mealplan = "";
                string adult = "";
                double subtotal = 0;
                double discount = 0, advance = 0, balance = 0, billamt = 0;
                string phone = "";
                // Reads the guest rows of the registration where the check-in detail has SN 1 and
                // the guest flag is F. The first row fixes the guest name and the two-line
                // address. Room numbers gather from every row. Meal plan, adult count, phone,
                // company, GSTIN and nationality are overwritten by each row, so the last row's
                // values print.
                DataSet ds1 = QueryDataset("select a.GuestID,b.GuestName,a.Meal_Plan,a.GR_No,a.Room_No,b.Address_Line1,b.Address_Line2,a.Adult,b.Phone,a.CompID,b.Nationality from FO_Checkin_Detail a,POS_Guest b where a.GuestID=b.ID and a.GR_No=@p0 and b.flag='F' and a.SN=1 ", "tbl", regno);
                if (ds1 != null)
                {
                    string roomno = "";
                    foreach (DataRow dr2 in ds1.Tables[0].Rows)
                    {

                        if (guestname == "")
                        {
                            guestname = dr2["GuestName"].ToString();
                            guestaddress = dr2["Address_Line1"].ToString() + "\n" + dr2["Address_Line2"].ToString();
                        }
                        // Each room is appended with a trailing comma, which the Substring below
                        // strips: rows for rooms 101 and 102 build "101,102," and print as
                        // "101,102". With no rows the string stays empty and the roomno field is
                        // left unset.
                        roomno += dr2["Room_No"].ToString() + ",";
                        mealplan = dr2["Meal_Plan"].ToString();
                        adult = dr2["Adult"].ToString();
                        phone = dr2["Phone"].ToString();
                        string gstno = "";
                        // findcompany returns the company name and passes the GST number out. A
                        // blank CompID skips the lookup and gives empty strings for both fields.
                        dr1["CompName"] = findcompany((dr2["CompID"].ToString()), out gstno);
                        dr1["GSTIN"] = gstno;
                        // Nationality is stored as an ID and resolved to its name only when it is
                        // non-empty. Otherwise the field is left unset rather than cleared.
                        if (dr2["Nationality"].ToString() != "")
                            dr1["Nationality"] = findnationality((dr2["Nationality"].ToString()));
                    }
                    // If QueryDataset fails here, its error goes to the outer catch.
                    DataSet ds2 = QueryDataset("Select GuestName from FO_Checkin_Pax_Detail where GR_No=@p0", "tbl", regno);
                    // Each companion of the registration is appended after " / ", so a main guest
                    // Guest1 with companions Guest2 and Guest3 prints as "Guest1 / Guest2 /
                    // Guest3". Companions are appended even when no main guest row was found,
                    // which gives a name starting with " / ".
                    foreach (DataRow dr1a in ds2.Tables[0].Rows)
                    {
                        guestname = guestname + " / " + dr1a[0].ToString();
                    }
                    dr1["GuestName"] = guestname;
                    dr1["GuestAddress"] = guestaddress;
                    dr1["mealplan"] = mealplan;
                    if (roomno != "")
                        dr1["roomno"] = roomno.Substring(0, roomno.Length - 1);

                }
                // Registration number, adult count and phone are written whether or not a guest
                // row was found. With no guest row, adult and phone go out as empty strings.
                dr1["regno"] = regno;
                dr1["Adult"] = adult;
                dr1["Phone"] = phone;

                // Takes the printed bill number and bill date, as dd/MM/yyyy, from the matching
                // FO_Bill_Mst row. When no row matches, both fields stay unset.
                DataSet ds3 = QueryDataset("select Bill_No,DT from FO_Bill_Mst where Reg_No=@p0 and Bill_No=@p1", "tbl", regno, BillNo);
                foreach (DataRow dr3 in ds3.Tables[0].Rows)
                {
                    dr1["billno"] = dr3["Bill_No"].ToString();
                    dr1["billdate"] = Convert.ToDateTime(dr3["DT"]).ToString("dd/MM/yyyy");
                }
                // Arrival date and time always come from FO_Checkin, as dd/MM/yyyy and a 12-hour
                // hh:mm tt time. Departure date and time are written only when the column is
                // non-empty. For a guest still in house they stay unset instead of making
                // Convert.ToDateTime throw on DBNull.
                DataSet ds4 = QueryDataset("Select * from FO_Checkin where GR_No=@p0", "tbl", regno);
                foreach (DataRow dr4 in ds4.Tables[0].Rows)
                {
                    dr1["ArrivalDate"] = Convert.ToDateTime(dr4["Arrival_Date"]).ToString("dd/MM/yyyy");
                    dr1["ArrivalTime"] = Convert.ToDateTime(dr4["Arrival_Time"]).ToString("hh:mm tt");
                    if(dr4["Dep_date"].ToString()!="")
                      dr1["Depdate"] = Convert.ToDateTime(dr4["Dep_date"]).ToString("dd/MM/yyyy");
                    if(dr4["Dep_Time"].ToString()!="")
                      dr1["DepTime"] = Convert.ToDateTime(dr4["Dep_Time"]).ToString("hh:mm tt");
                    dr1["uid"] = dr4["CO_UID"].ToString();
                }
                DataTable dt2 = global.dtbillPrint2();
                i = 1;
                // Selects this bill's charges joined to their transaction heads, skips status C,
                // and orders them by date and then by the head's ord, so the list reads day by day
                // in head order. A row with an empty Amount is skipped entirely: it gets no debit
                // row and no tax rows.
                ds = QueryDataset("select * from FO_BILL_TRN a,fo_Transaction_Head_Mst b where a.TRN_Type=b.Code and REG_No=@p0 and a.status<>'C' and Bill_No=@p1 order by dt,b.ord", "tbl", regno, BillNo);
                foreach (DataRow dr2 in ds.Tables[0].Rows)
                {
                    if (dr2["Amount"].ToString() != "")
                    {
                        DataRow dr4 = dt2.NewRow();
                        dr4["DT"] = Convert.ToDateTime(dr2["dt"]);
                        // The head label joins the head name and the room, so a head named Laundry
                        // posted on room 101 shows as "Laundry(101)".
                        dr4["Head"] = dr2["Name"].ToString()+"("+dr2["Room_No"].ToString()+")";
                        dr4["sac"] = dr2["HSN"].ToString();
                        dr4["debit"] = dr2["Amount"].ToString();
                        dr4["refno"] = dr2["TRN_refNo"].ToString();
                        dr4["credit"] = "0";
                        dr4["credit"] = "0";
                        // sn numbers rows in the order they are added, starting at 1 and counting
                        // charge rows and tax rows alike. A charge with two tax lines takes sn 1
                        // to 3, and the next charge starts at 4.
                        dr4["sn"] = i;
                        subtotal += Convert.ToDouble(dr2["Amount"]);

                        dt2.Rows.Add(dr4);
                        i++;
                        // Fetches the stored tax lines of this charge by its reference number and
                        // its date, with the date sent as a yyyy/MM/dd string. Each tax line
                        // becomes its own debit row right under the charge, labelled with the tax
                        // name and carrying no SAC or reference number.
                        DataSet ds99 = QueryDataset("select * from FO_TRN_TAX a,POS_TAXCODE b where a.TaxCode=b.ID and TRN_RefNo=@p0 and DT=@p1", "tbl", dr2["TRN_RefNo"].ToString(), Convert.ToDateTime(dr2["dt"].ToString()).ToString("yyyy/MM/dd"));
                        foreach (DataRow dr90 in ds99.Tables[0].Rows)
                        {
                            dr4 = dt2.NewRow();
                            dr4["DT"] = Convert.ToDateTime(dr2["dt"]);
                            dr4["Head"] = dr90["TaxName"].ToString();
                            dr4["debit"] = dr90["TaxAmt"].ToString();
                            // Tax amounts go into subtotal as well, so subtotal carries charges
                            // plus tax. A 1000 charge with tax lines of 90 and 90 adds three debit
                            // rows and raises subtotal by 1180.
                            subtotal += Convert.ToDouble(dr90["TaxAmt"]);
                            dr4["credit"] = "0";
                            dr4["credit"] = "0";
                            dr4["sn"] = i;
                            dt2.Rows.Add(dr4);
                            i++;
                        }
                    }
                }
                // Payments here are filtered by registration and bill number, so only this bill's
                // payments reduce it. In this loop the payment sn is not advanced.
                DataSet dss = QueryDataset("Select Amount,DT,Ref_No,SETT_DESC from FO_REC_TRN a,POS_SETTLEMENT_MST b where a.PAY_MODE=b.ID  and a.Status<>'C' and GR_No=@p0 and Bill_No=@p1", "tax", regno, BillNo);
                foreach (DataRow dr5 in dss.Tables[0].Rows)
                {
                    DataRow dr4 = dt2.NewRow();
                    dr4["DT"] = Convert.ToDateTime(dr5["dt"]);
                    dr4["Head"] = dr5["SETT_DESC"].ToString();
                    // A payment row carries 0 as debit and the paid amount as credit, so charges
                    // and payments share one debit and credit layout in the same table.
                    dr4["debit"] = 0;
                    dr4["credit"] = dr5["Amount"].ToString();
                    dr4["refno"] = dr5["ref_No"].ToString();
                    dr4["sn"] = i;
                    // Payments add up in advance. For example, charges of 1180 and a payment of
                    // 500 give a bill amount of 1180 and a balance of 680.
                    dt2.Rows.Add(dr4);
                    advance += Convert.ToDouble(dr5["Amount"]);
                }
                
                // Format 2 applies no discount and no rounding: discount stays 0 and the bill
                // amount equals subtotal to the cent. All five totals are written as strings with
                // two decimals, so 680 prints as "680.00".
                billamt = subtotal;
                balance =billamt - advance;

                dr1["BillAmount"] = billamt.ToString("0.00");
                dr1["subtotal"] = subtotal.ToString("0.00");
                dr1["Advance"] = advance.ToString("0.00");
                dr1["Balance"] = balance.ToString("0.00");
                dr1["Discount"] = discount.ToString("0.00");

                dt1.Rows.Add(dr1);
                // dt3 is the company header table for subreport 1. It is built by hand with string
                // columns and a byte array column for the logo image.
                DataTable dt3 = new DataTable("hd");
                dt3.Columns.Add("compname", typeof(string));
                dt3.Columns.Add("add1", typeof(string));
                dt3.Columns.Add("add2", typeof(string));
                dt3.Columns.Add("add3", typeof(string));
                dt3.Columns.Add("phone", typeof(string));
                dt3.Columns.Add("web", typeof(string));
                dt3.Columns.Add("email", typeof(string));
                dt3.Columns.Add("mobile", typeof(string));
                dt3.Columns.Add("logo", typeof(byte[]));

                // One header row is made for each POS_COMP row. Fill opens the connection for the
                // call if it is closed, unlike the ExecuteReader calls above.
                SqlDataAdapter da = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3,Phone,Email,Website from POS_COMP ", global.conn);
                DataSet ds11 = new DataSet();
                da.Fill(ds11);
                foreach (DataRow drw in ds11.Tables[0].Rows)
                {
                    DataRow dw = dt3.NewRow();
                    dw["compname"] = drw["comp_name"].ToString();
                    dw["add1"] = drw["add1"].ToString();
                    dw["add2"] = drw["add2"].ToString();
                    dw["add3"] = drw["add3"].ToString();
                    // The row is indexed as Phone, Email and Web, while the columns were added as
                    // phone, email and web. DataRow lookup by name falls back to a
                    // case-insensitive match, so the values land in the lowercase columns. In this
                    // layout every label is written even when the stored value is empty, which
                    // gives "Website: " on its own.
                    dw["Phone"] = "Phone: " + drw["Phone"].ToString();
                    dw["Email"] = "Email: " + drw["Email"].ToString();
                    dw["Web"] = "Website: " + drw["Website"].ToString();
                    // The logo query runs once per company row. With several POS_config rows the
                    // last one's Report_logo is kept; with none, the logo cell stays unset.
                    DataSet dc = global.GetDataset("Select Report_logo from POS_config", "tbl");
                    foreach (DataRow drc in dc.Tables[0].Rows)
                    {
                        dw["logo"] = drc["Report_logo"];

                    }
                    dt3.Rows.Add(dw);
                }



                // Binds the general row to the main report, the charge list to subreport 0 and the
                // company header to subreport 1. These indexes must match the subreport order
                // inside FO_BILL_PRINT_FORMAT2.
                ReportDocument rpt = new FO_BILL_PRINT_FORMAT2();
                rpt.SetDataSource(dt1);
                rpt.Subreports[1].SetDataSource(dt3);
                rpt.Subreports[0].SetDataSource(dt2);
                // The Doc folder under the startup path is created on first use, so the export
                // below has a folder to write into.
                if(!Directory.Exists(Application.StartupPath + "/Doc"))
                    Directory.CreateDirectory(Application.StartupPath + "/Doc");
                // Any earlier fobill.PDF is deleted first, so each call leaves only the current
                // bill on disk. Every format writes to this same path, so the last bill printed
                // replaces the one before it.
                if (File.Exists(Application.StartupPath + "/DOC/fobill.PDF"))
                    File.Delete(Application.StartupPath + "/DOC/fobill.PDF");
                rpt.ExportToDisk(ExportFormatType.PortableDocFormat, Application.StartupPath + "/DOC/fobill.PDF");
                // The PDF is exported before the viewer opens, so the file exists whatever the
                // user then does in the viewer. The viewer gets the same ReportDocument that was
                // exported.
                global.objmain.showReportViewerModal(rpt);
                
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }

        string findcgstpercentage(string taxid)
        {
           string cgst = "";
            DataSet ds = QueryDataset("select Factor from POS_TAXSTRUTRN where TaxCodeID=@p0", "tbl", taxid);
           foreach (DataRow dr in ds.Tables[0].Rows)
           {
               cgst = dr[0].ToString();
           }
            return cgst;
        }
        /// <summary>
        /// Looks up a tax code's name by ID. It returns the last matching name, or an empty string
        /// when no row matches.
        /// </summary>
        string findtaxname(string taxid)
        {
            string cgst = "";
            DataSet ds = QueryDataset("select TaxName from POS_TAXCODE where ID=@p0", "tbl", taxid);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                cgst = dr[0].ToString();
            }
            return cgst;
        }
        /// <summary>
        /// Format 3 puts one row per charge and spreads its stored taxes into CGST, SGST and IGST
        /// columns, with each row's total being the amount plus its tax. Payments are filtered by
        /// registration and bill number and go to a separate subreport. The bill amount is not rounded.
        /// </summary>
        public bool PrintBillFormat3(string regno, string BillNo, bool show)
        {

            try
            {
                // The active tax code table is built the same way as in Format 2, with name,
                // IS_Manual and ID in print order.
                string[,] tax;
                int cnt = 0;
                SqlCommand cm = new SqlCommand();
                cm.CommandText = "Select count(*) from POS_TAXCODE where status='A'";
                cm.Connection = global.conn;
                SqlDataReader dr = cm.ExecuteReader();
                if (dr.Read())
                {
                    cnt = Convert.ToInt32(dr[0].ToString());
                }
                dr.Dispose();
                cm.Dispose();
                tax = new string[cnt, 5];
                cm.CommandText = "Select Taxname,IS_Manual,ID from POS_TAXCODE where status='A' order by prnord ";
                cm.Connection = global.conn;
                int i = 0;
                dr = cm.ExecuteReader();
                while (dr.Read())
                {
                    tax[i, 0] = dr[0].ToString();
                    tax[i, 3] = dr[1].ToString();
                    tax[i, 4] = dr[2].ToString();
                    i++;
                }
                dr.Dispose();
                cm.Dispose();
                DataSet ds = new DataSet();
                string header = "";
                string footer = "";
                int formatid = 0;
                SqlCommand cm1 = new SqlCommand();
                cm1.CommandText = "Select * from FO_Config ";
                cm1.Connection = global.conn;
                dr = cm1.ExecuteReader();
                if (dr.Read())
                {
                    header = dr["Bill_Header"].ToString();
                    footer = dr["Bill_Footer"].ToString();
                    formatid = Convert.ToInt32(dr["bill_Format"]);
                }
                dr.Dispose();
                cm1.Dispose();
                // dr1 gathers the guest, stay and bill fields exactly as in Format 2. This layout
                // differs only from the charge list onward.
                DataTable dt1 = global.dtbillPrintGeneral();
                DataRow dr1 = dt1.NewRow();
                dr1["Header"] = header;
                dr1["Footer"] = footer;
                string guestname = "";
                string guestaddress = "";
                string mealplan = "";
                string adult = "";
                double subtotal = 0;
                double discount = 0, advance = 0, balance = 0, billamt = 0;
                string phone = "";
                DataSet ds1 = QueryDataset("select a.GuestID,b.GuestName,a.Meal_Plan,a.GR_No,a.Room_No,b.Address_Line1,b.Address_Line2,a.Adult,b.Phone,a.CompID,b.Nationality from FO_Checkin_Detail a,POS_Guest b where a.GuestID=b.ID and a.GR_No=@p0 and b.flag='F' and a.SN=1 ", "tbl", regno);
                if (ds1 != null)
                {
                    string roomno = "";
                    foreach (DataRow dr2 in ds1.Tables[0].Rows)
                    {

                        if (guestname == "")
                        {
                            guestname = dr2["GuestName"].ToString();
                            guestaddress = dr2["Address_Line1"].ToString() + "\n" + dr2["Address_Line2"].ToString();
                        }
                        roomno += dr2["Room_No"].ToString() + ",";
                        mealplan = dr2["Meal_Plan"].ToString();
                        adult = dr2["Adult"].ToString();
                        phone = dr2["Phone"].ToString();
                        string gstno = "";
                        dr1["CompName"] = findcompany((dr2["CompID"].ToString()), out gstno);
                        dr1["GSTIN"] = gstno;
                        if (dr2["Nationality"].ToString() != "")
                            dr1["Nationality"] = findnationality((dr2["Nationality"].ToString()));
                    }
                    DataSet ds2 = QueryDataset("Select GuestName from FO_Checkin_Pax_Detail where GR_No=@p0", "tbl", regno);
                    foreach (DataRow dr1a in ds2.Tables[0].Rows)
                    {
                        guestname = guestname + " / " + dr1a[0].ToString();
                    }
                    dr1["GuestName"] = guestname;
                    dr1["GuestAddress"] = guestaddress;
                    dr1["mealplan"] = mealplan;
                    if (roomno != "")
                        dr1["roomno"] = roomno.Substring(0, roomno.Length - 1);

                }
                dr1["regno"] = regno;
                dr1["Adult"] = adult;
                dr1["Phone"] = phone;

                DataSet ds3 = QueryDataset("select Bill_No,DT from FO_Bill_Mst where Reg_No=@p0 and Bill_No=@p1", "tbl", regno, BillNo);
                foreach (DataRow dr3 in ds3.Tables[0].Rows)
                {
                    dr1["billno"] = dr3["Bill_No"].ToString();
                    dr1["billdate"] = Convert.ToDateTime(dr3["DT"]).ToString("dd/MM/yyyy");
                }
                DataSet ds4 = QueryDataset("Select * from FO_Checkin where GR_No=@p0", "tbl", regno);
                foreach (DataRow dr4 in ds4.Tables[0].Rows)
                {
                    dr1["ArrivalDate"] = Convert.ToDateTime(dr4["Arrival_Date"]).ToString("dd/MM/yyyy");
                    dr1["ArrivalTime"] = Convert.ToDateTime(dr4["Arrival_Time"]).ToString("hh:mm tt");
                    if (dr4["Dep_date"].ToString() != "")
                        dr1["Depdate"] = Convert.ToDateTime(dr4["Dep_date"]).ToString("dd/MM/yyyy");
                    if (dr4["Dep_Time"].ToString() != "")
                        dr1["DepTime"] = Convert.ToDateTime(dr4["Dep_Time"]).ToString("hh:mm tt");
                    dr1["uid"] = dr4["CO_UID"].ToString();
                }
                // dt2 comes from dtbillPrint3, which has amount, per-tax rate and amount columns,
                // and a row total instead of debit and credit. Each charge takes exactly one row.
                DataTable dt2 = global.dtbillPrint3();
                i = 1;
                ds = QueryDataset("select * from FO_BILL_TRN a,fo_Transaction_Head_Mst b where a.TRN_Type=b.Code and REG_No=@p0 and a.STatus<>'C' and Bill_No=@p1 order by dt,b.ord", "tbl", regno, BillNo);
                foreach (DataRow dr2 in ds.Tables[0].Rows)
                {
                    if (dr2["Amount"].ToString() != "")
                    {
                        DataRow dr4 = dt2.NewRow();
                        dr4["DT"] = Convert.ToDateTime(dr2["dt"]);
                        dr4["Head"] = dr2["Name"].ToString() + "(" + dr2["Room_No"].ToString() + ")";
                        dr4["sac"] = dr2["HSN"].ToString();
                        dr4["Amount"] = dr2["Amount"].ToString();
                        dr4["refno"] = dr2["TRN_refNo"].ToString();
                        subtotal += Convert.ToDouble(dr2["Amount"]);
                        // total starts at the charge amount and grows with each of its tax lines,
                        // while subtotal grows by the same amounts across all charges. A 1000
                        // charge with CGST 90 and SGST 90 gets a row total of 1180 and adds 1180
                        // to subtotal.
                        double total = Convert.ToDouble(dr2["Amount"]);
                        i++;
                        DataSet ds99 = QueryDataset("select * from FO_TRN_TAX a,POS_TAXCODE b where a.TaxCode=b.ID and TRN_RefNo=@p0 and DT=@p1", "tbl", dr2["TRN_RefNo"].ToString(), Convert.ToDateTime(dr2["dt"].ToString()).ToString("yyyy/MM/dd"));
                        foreach (DataRow dr90 in ds99.Tables[0].Rows)
                        {
                            // TaxType 0 fills the cgst columns, 1 fills the sgst columns, and any
                            // other value fills the igst columns. The rate column takes the factor
                            // from findcgstpercentage and the tax column takes the stored amount.
                            // If two tax lines of one charge share a type, the second overwrites
                            // that type's columns, though both still add into total and subtotal.
                            if (dr90["TaxType"].ToString() == "0")
                            {
                                dr4["cgst"] = findcgstpercentage(dr90["ID"].ToString());
                                dr4["cgsttax"] = dr90["TaxAmt"].ToString();
                                total += Convert.ToDouble(dr90["TaxAmt"].ToString());
                            }
                            else if (dr90["TaxType"].ToString() == "1")
                            {
                                dr4["sgst"] = findcgstpercentage(dr90["ID"].ToString());
                                dr4["sgsttax"] = dr90["TaxAmt"].ToString();
                                total += Convert.ToDouble(dr90["TaxAmt"].ToString());
                            }
                            else
                            {
                                dr4["igst"] = findcgstpercentage(dr90["ID"].ToString());
                                dr4["igsttax"] = dr90["TaxAmt"].ToString();
                                total += Convert.ToDouble(dr90["TaxAmt"].ToString());
                            }
                            subtotal += Convert.ToDouble(dr90["TaxAmt"]);
                            
                        }
                        dr4["total"] = total;
                        dt2.Rows.Add(dr4);
                    }
                }
                // Payments of this bill, excluding status C, are summed into advance. In this
                // layout they are not turned into rows; the query's table goes whole to subreport
                // 2 instead.
                DataSet dss = QueryDataset("Select Amount,DT,Ref_No,SETT_DESC from FO_REC_TRN a,POS_SETTLEMENT_MST b where a.PAY_MODE=b.ID  and a.Status<>'C' and GR_No=@p0 and Bill_No=@p1", "tax", regno, BillNo);
                foreach (DataRow dr5 in dss.Tables[0].Rows)
                {
                    advance += Convert.ToDouble(dr5["Amount"]);
                }

                // Without rounding, the bill amount equals subtotal. For example, subtotal 1179.60
                // with 500 paid gives a balance of 679.60.
                billamt = subtotal;
                balance = billamt - advance;

                dr1["BillAmount"] = billamt.ToString("0.00");
                dr1["subtotal"] = subtotal.ToString("0.00");
                dr1["Advance"] = advance.ToString("0.00");
                dr1["Balance"] = balance.ToString("0.00");
                dr1["Discount"] = discount.ToString("0.00");

                dt1.Rows.Add(dr1);
                DataTable dt3 = new DataTable("hd");
                dt3.Columns.Add("compname", typeof(string));
                dt3.Columns.Add("add1", typeof(string));
                dt3.Columns.Add("add2", typeof(string));
                dt3.Columns.Add("add3", typeof(string));
                dt3.Columns.Add("phone", typeof(string));
                dt3.Columns.Add("web", typeof(string));
                dt3.Columns.Add("email", typeof(string));
                dt3.Columns.Add("mobile", typeof(string));
                dt3.Columns.Add("logo", typeof(byte[]));

                SqlDataAdapter da = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3,Phone,Email,Website from POS_COMP ", global.conn);
                DataSet ds11 = new DataSet();
                da.Fill(ds11);
                foreach (DataRow drw in ds11.Tables[0].Rows)
                {
                    DataRow dw = dt3.NewRow();
                    dw["compname"] = drw["comp_name"].ToString();
                    dw["add1"] = drw["add1"].ToString();
                    dw["add2"] = drw["add2"].ToString();
                    dw["add3"] = drw["add3"].ToString();
                    dw["Phone"] = "Phone: " + drw["Phone"].ToString();
                    dw["Email"] = "Email: " + drw["Email"].ToString();
                    dw["Web"] = "Website: " + drw["Website"].ToString();
                    DataSet dc = global.GetDataset("Select Report_logo from POS_config", "tbl");
                    foreach (DataRow drc in dc.Tables[0].Rows)
                    {
                        dw["logo"] = drc["Report_logo"];

                    }
                    dt3.Rows.Add(dw);
                }



                ReportDocument rpt = new FO_BILL_PRINT_FORMAT3();
                rpt.SetDataSource(dt1);
                rpt.Subreports[1].SetDataSource(dt3);
                // Subreport 2 receives the raw payment table, with the columns Amount, DT, Ref_No
                // and SETT_DESC named as the query returns them.
                rpt.Subreports[2].SetDataSource(dss.Tables[0]);
                rpt.Subreports[0].SetDataSource(dt2);

                if (!Directory.Exists(Application.StartupPath + "/Doc"))
                    Directory.CreateDirectory(Application.StartupPath + "/Doc");
                if (File.Exists(Application.StartupPath + "/DOC/fobill.PDF"))
                    File.Delete(Application.StartupPath + "/DOC/fobill.PDF");
                rpt.ExportToDisk(ExportFormatType.PortableDocFormat, Application.StartupPath + "/DOC/fobill.PDF");
                global.objmain.showReportViewerModal(rpt);

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }

        /// <summary>
        /// Builds the same per-tax charge rows as Format 3. It also writes a tax summary table with
        /// one row per tax line, shows each charge net of its discount, prefixes the bill number in
        /// one case and rounds the bill amount to whole units. Its charge query also takes charges
        /// that have no bill number yet.
        /// </summary>
        public bool PrintBillFormat4(string regno, string BillNo,bool show)
        {

            try
            {
                string[,] tax;
                int cnt = 0;
                SqlCommand cm = new SqlCommand();
                cm.CommandText = "Select count(*) from POS_TAXCODE where status='A'";
                cm.Connection = global.conn;
                SqlDataReader dr = cm.ExecuteReader();
                if (dr.Read())
                {
                    cnt = Convert.ToInt32(dr[0].ToString());
                }
                dr.Dispose();
                cm.Dispose();
                tax = new string[cnt, 5];
                cm.CommandText = "Select Taxname,IS_Manual,ID from POS_TAXCODE where status='A' order by prnord ";
                cm.Connection = global.conn;
                int i = 0;
                dr = cm.ExecuteReader();
                while (dr.Read())
                {
                    tax[i, 0] = dr[0].ToString();
                    tax[i, 3] = dr[1].ToString();
                    tax[i, 4] = dr[2].ToString();
                    i++;
                }
                dr.Dispose();
                cm.Dispose();
                DataSet ds = new DataSet();
                string header = "";
                string footer = "";
                int formatid = 0;
                SqlCommand cm1 = new SqlCommand();
                cm1.CommandText = "Select * from FO_Config ";
                cm1.Connection = global.conn;
                dr = cm1.ExecuteReader();
                if (dr.Read())
                {
                    header = dr["Bill_Header"].ToString();
                    footer = dr["Bill_Footer"].ToString();
                    formatid = Convert.ToInt32(dr["bill_Format"]);
                }
                dr.Dispose();
                cm1.Dispose();
                DataTable dt1 = global.dtbillPrintGeneral();
                DataRow dr1 = dt1.NewRow();
                dr1["Header"] = header;
                dr1["Footer"] = footer;
                string guestname = "";
                string guestaddress = "";
                string mealplan = "";
                string adult = "";
                double subtotal = 0;
                double discount = 0, advance = 0, balance = 0, billamt = 0;
                string phone = "";
                DataSet ds1 = QueryDataset("select a.GuestID,b.GuestName,a.Meal_Plan,a.GR_No,a.Room_No,b.Address_Line1,b.Address_Line2,a.Adult,b.Phone,a.CompID,b.Nationality from FO_Checkin_Detail a,POS_Guest b where a.GuestID=b.ID and a.GR_No=@p0 and b.flag='F' and a.SN=1 ", "tbl", regno);
                if (ds1 != null)
                {
                    string roomno = "";
                    foreach (DataRow dr2 in ds1.Tables[0].Rows)
                    {

                        if (guestname == "")
                        {
                            guestname = dr2["GuestName"].ToString();
                            guestaddress = dr2["Address_Line1"].ToString() + "\n" + dr2["Address_Line2"].ToString();
                        }
                        roomno += dr2["Room_No"].ToString() + ",";
                        mealplan = dr2["Meal_Plan"].ToString();
                        adult = dr2["Adult"].ToString();
                        phone = dr2["Phone"].ToString();
                        string gstno = "";
                        dr1["CompName"] = findcompany((dr2["CompID"].ToString()), out gstno);
                        dr1["GSTIN"] = gstno;
                        if (dr2["Nationality"].ToString() != "")
                            dr1["Nationality"] = findnationality((dr2["Nationality"].ToString()));
                    }
                    DataSet ds2 = QueryDataset("Select GuestName from FO_Checkin_Pax_Detail where GR_No=@p0", "tbl", regno);
                    foreach (DataRow dr1a in ds2.Tables[0].Rows)
                    {
                        guestname = guestname + " / " + dr1a[0].ToString();
                    }
                    dr1["GuestName"] = guestname;
                    dr1["GuestAddress"] = guestaddress;
                    dr1["mealplan"] = mealplan;
                    if (roomno != "")
                        dr1["roomno"] = roomno.Substring(0, roomno.Length - 1);

                }
                dr1["regno"] = regno;
                dr1["Adult"] = adult;
                dr1["Phone"] = phone;

                DataSet ds3 = QueryDataset("select Bill_No,DT from FO_Bill_Mst where Reg_No=@p0 and Bill_No=@p1", "tbl", regno, BillNo);
                foreach (DataRow dr3 in ds3.Tables[0].Rows)
                {
                    string opd = "";
                    DataSet dsop = global.GetDataset("Select Name from FO_Transaction_Head_Mst where Head='Food & Beverage'", "tbl");
                    foreach (DataRow drop in dsop.Tables[0].Rows)
                    {
                        opd = drop["Name"].ToString();
                    }
                    // opd ends as the Name of the last head whose Head is 'Food & Beverage'. When
                    // global.printheads equals that name wrapped in single quotes, for example
                    // printheads "'X'" with a head named X, the bill number goes through
                    // global.GetPrefix; otherwise it prints as stored. With no such head, opd is
                    // empty and only a printheads of "''" would match.
                    if (global.printheads == "'" + opd + "'")
                    {
                        dr1["billno"] = global.GetPrefix(dr3["Bill_No"].ToString());
                    }
                    else
                    {
                        dr1["billno"] = dr3["Bill_No"].ToString();
                    }
                    dr1["billdate"] = Convert.ToDateTime(dr3["DT"]).ToString("dd/MM/yyyy");
                }
                DataSet ds4 = QueryDataset("Select * from FO_Checkin where GR_No=@p0", "tbl", regno);
                foreach (DataRow dr4 in ds4.Tables[0].Rows)
                {
                    dr1["ArrivalDate"] = Convert.ToDateTime(dr4["Arrival_Date"]).ToString("dd/MM/yyyy");
                    dr1["ArrivalTime"] = Convert.ToDateTime(dr4["Arrival_Time"]).ToString("hh:mm tt");
                    if (dr4["Dep_date"].ToString() != "")
                        dr1["Depdate"] = Convert.ToDateTime(dr4["Dep_date"]).ToString("dd/MM/yyyy");
                    if (dr4["Dep_Time"].ToString() != "")
                        dr1["DepTime"] = Convert.ToDateTime(dr4["Dep_Time"]).ToString("hh:mm tt");
                    dr1["uid"] = dr4["CO_UID"].ToString();
                }
                DataTable dt2 = global.dtbillPrint3();
                // dts receives one tax summary row per stored tax line and is bound to subreport
                // 3.
                DataTable dts = global.dttaxprn();
                i = 1;
                // Unlike every other format, this query also takes charges of the registration
                // whose Bill_No is null. Those unbilled charges appear on this bill and add to its
                // totals. The payments below are still limited to this bill number.
                ds = QueryDataset("select * from FO_BILL_TRN a,fo_Transaction_Head_Mst b where a.TRN_Type=b.Code and REG_No=@p0 and a.STatus<>'C' and (Bill_No=@p1 or Bill_No is null) order by dt,b.ord", "tbl", regno, BillNo);
                foreach (DataRow dr2 in ds.Tables[0].Rows)
                {
                    if (dr2["Amount"].ToString() != "")
                    {
                        DataRow dr4 = dt2.NewRow();
                        dr4["DT"] = Convert.ToDateTime(dr2["dt"]);
                        dr4["Head"] = dr2["Name"].ToString() + "(" + dr2["Room_No"].ToString() + ")";
                        dr4["sac"] = dr2["HSN"].ToString();
                        // The Amount column shows the charge net of its discount percentage, so
                        // Amount 1000 with Disc 10 prints as 900. Subtotal and the row total still
                        // start from the gross 1000, and the 100 goes into discount. Disc must
                        // convert to a number; a DBNull there throws and ends in the catch.
                        dr4["Amount"] = Convert.ToDouble(dr2["Amount"].ToString()) - Convert.ToDouble(dr2["Amount"]) * Convert.ToDouble(dr2["Disc"]) / 100;
                        dr4["refno"] = dr2["TRN_refNo"].ToString();
                        subtotal += Convert.ToDouble(dr2["Amount"]);
                        double total = Convert.ToDouble(dr2["Amount"]);
                        discount += (Convert.ToDouble(dr2["Amount"]) * Convert.ToDouble(dr2["Disc"]) / 100);
                        i++;
                        DataSet ds99 = QueryDataset("select * from FO_TRN_TAX a,POS_TAXCODE b where a.TaxCode=b.ID and TRN_RefNo=@p0 and DT=@p1", "tbl", dr2["TRN_RefNo"].ToString(), Convert.ToDateTime(dr2["dt"].ToString()).ToString("yyyy/MM/dd"));
                        foreach (DataRow dr90 in ds99.Tables[0].Rows)
                        {
                            // Each tax line also becomes a summary row, with the taxable base and
                            // the tax as two-decimal strings and the name looked up again by ID.
                            // Rows are not merged and prnord is set to 0 on every one, so two
                            // charges under the same tax give two summary rows.
                            DataRow dr11 = dts.NewRow();
                            dr11["taxable"] = Convert.ToDouble(dr90["TaxOnAmt"]).ToString("0.00");
                            dr11["tax"] = Convert.ToDouble(dr90["TaxAmt"]).ToString("0.00");
                            dr11["taxname"] = findtaxname(dr90["ID"].ToString());
                            dr11["prnord"] = 0;
                            dts.Rows.Add(dr11);
                            if (dr90["TaxType"].ToString() == "0")
                            {
                                dr4["cgst"] = findcgstpercentage(dr90["ID"].ToString());
                                dr4["cgsttax"] = dr90["TaxAmt"].ToString();
                                total += Convert.ToDouble(dr90["TaxAmt"].ToString());
                            }
                            else if (dr90["TaxType"].ToString() == "1")
                            {
                                dr4["sgst"] = findcgstpercentage(dr90["ID"].ToString());
                                dr4["sgsttax"] = dr90["TaxAmt"].ToString();
                                total += Convert.ToDouble(dr90["TaxAmt"].ToString());
                            }
                            else
                            {
                                dr4["igst"] = findcgstpercentage(dr90["ID"].ToString());
                                dr4["igsttax"] = dr90["TaxAmt"].ToString();
                                total += Convert.ToDouble(dr90["TaxAmt"].ToString());
                            }
                            subtotal += Convert.ToDouble(dr90["TaxAmt"]);
                        }
                        dr4["total"] = total;
                        dt2.Rows.Add(dr4);
                    }
                }
                DataSet dss = QueryDataset("Select Amount,DT,Ref_No,SETT_DESC from FO_REC_TRN a,POS_SETTLEMENT_MST b where a.PAY_MODE=b.ID  and a.Status<>'C' and GR_No=@p0 and Bill_No=@p1", "tax", regno, BillNo);
                foreach (DataRow dr5 in dss.Tables[0].Rows)
                {
                    advance += Convert.ToDouble(dr5["Amount"]);
                }
                
                billamt = subtotal;
                // Math.Round without a mode rounds to the nearest whole unit and sends halves to
                // the even number: subtotal 1179.60 gives a bill amount of 1180.00, and 1180.50
                // gives 1180. Balance is taken from the rounded amount, so with 500 paid it is
                // 680.00, while subtotal still prints 1179.60.
                billamt = Math.Round(billamt, 0);
                balance = billamt - advance;

                dr1["BillAmount"] = billamt.ToString("0.00");
                dr1["subtotal"] = subtotal.ToString("0.00");
                dr1["Advance"] = advance.ToString("0.00");
                dr1["Balance"] = balance.ToString("0.00");
                dr1["Discount"] = discount.ToString("0.00");

                dt1.Rows.Add(dr1);
                DataTable dt3 = new DataTable("hd");
                dt3.Columns.Add("compname", typeof(string));
                dt3.Columns.Add("add1", typeof(string));
                dt3.Columns.Add("add2", typeof(string));
                dt3.Columns.Add("add3", typeof(string));
                dt3.Columns.Add("phone", typeof(string));
                dt3.Columns.Add("web", typeof(string));
                dt3.Columns.Add("email", typeof(string));
                dt3.Columns.Add("mobile", typeof(string));
                dt3.Columns.Add("logo", typeof(byte[]));

                SqlDataAdapter da = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3,Phone,Email,Website from POS_COMP ", global.conn);
                DataSet ds11 = new DataSet();
                da.Fill(ds11);
                foreach (DataRow drw in ds11.Tables[0].Rows)
                {
                    DataRow dw = dt3.NewRow();
                    dw["compname"] = drw["comp_name"].ToString();
                    dw["add1"] = drw["add1"].ToString();
                    dw["add2"] = drw["add2"].ToString();
                    dw["add3"] = drw["add3"].ToString();
                    dw["Phone"] = "Phone: " + drw["Phone"].ToString();
                    dw["Email"] = "Email: " + drw["Email"].ToString();
                   // From this layout on, the website line is written only when the website is
                   // non-empty, so no bare "Website: " label appears. Phone and email are still
                   // always labelled.
                   if( drw["website"].ToString()!="")
                    dw["Web"] = "Website: " + drw["Website"].ToString();
                    DataSet dc = global.GetDataset("Select Report_logo from POS_config", "tbl");
                    foreach (DataRow drc in dc.Tables[0].Rows)
                    {
                        dw["logo"] = drc["Report_logo"];

                    }
                    dt3.Rows.Add(dw);
                }



                // Subreport indexes for this layout are 0 for charges, 1 for the company header, 2
                // for payments and 3 for the tax summary.
                ReportDocument rpt = new FO_BILL_PRINT_FORMAT4();
                rpt.SetDataSource(dt1);
                rpt.Subreports[1].SetDataSource(dt3);
                rpt.Subreports[2].SetDataSource(dss.Tables[0]);
                rpt.Subreports[0].SetDataSource(dt2);
                rpt.Subreports[3].SetDataSource(dts);

                if (!Directory.Exists(Application.StartupPath + "/Doc"))
                    Directory.CreateDirectory(Application.StartupPath + "/Doc");
                if (File.Exists(Application.StartupPath + "/DOC/fobill.PDF"))
                    File.Delete(Application.StartupPath + "/DOC/fobill.PDF");
                rpt.ExportToDisk(ExportFormatType.PortableDocFormat, Application.StartupPath + "/DOC/fobill.PDF");
                global.objmain.showReportViewerModal(rpt);

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }

         /// <summary>
         /// Matches Format 4 in charge rows, tax summary, discount, bill number prefix and
         /// rounding, with two differences. Its charge query takes only charges that carry this
         /// bill number, and it fills a Days field from the stay dates.
         /// </summary>
         public bool PrintBillFormat5(string regno, string BillNo,bool show)
        {

            try
            {
                string[,] tax;
                int cnt = 0;
                SqlCommand cm = new SqlCommand();
                cm.CommandText = "Select count(*) from POS_TAXCODE where status='A'";
                cm.Connection = global.conn;
                SqlDataReader dr = cm.ExecuteReader();
                if (dr.Read())
                {
                    cnt = Convert.ToInt32(dr[0].ToString());
                }
                dr.Dispose();
                cm.Dispose();
                tax = new string[cnt, 5];
                cm.CommandText = "Select Taxname,IS_Manual,ID from POS_TAXCODE where status='A' order by prnord ";
                cm.Connection = global.conn;
                int i = 0;
                dr = cm.ExecuteReader();
                while (dr.Read())
                {
                    tax[i, 0] = dr[0].ToString();
                    tax[i, 3] = dr[1].ToString();
                    tax[i, 4] = dr[2].ToString();
                    i++;
                }
                dr.Dispose();
                cm.Dispose();
                DataSet ds = new DataSet();
                string header = "";
                string footer = "";
                int formatid = 0;
                SqlCommand cm1 = new SqlCommand();
                cm1.CommandText = "Select * from FO_Config ";
                cm1.Connection = global.conn;
                dr = cm1.ExecuteReader();
                if (dr.Read())
                {
                    header = dr["Bill_Header"].ToString();
                    footer = dr["Bill_Footer"].ToString();
                    formatid = Convert.ToInt32(dr["bill_Format"]);
                }
                dr.Dispose();
                cm1.Dispose();
                DataTable dt1 = global.dtbillPrintGeneral();
                DataRow dr1 = dt1.NewRow();
                dr1["Header"] = header;
                dr1["Footer"] = footer;
                string guestname = "";
                string guestaddress = "";
                string mealplan = "";
                string adult = "";
                double subtotal = 0;
                double discount = 0, advance = 0, balance = 0, billamt = 0;
                string phone = "";
                DataSet ds1 = QueryDataset("select a.GuestID,b.GuestName,a.Meal_Plan,a.GR_No,a.Room_No,b.Address_Line1,b.Address_Line2,a.Adult,b.Phone,a.CompID,b.Nationality from FO_Checkin_Detail a,POS_Guest b where a.GuestID=b.ID and a.GR_No=@p0 and b.flag='F' and a.SN=1 ", "tbl", regno);
                if (ds1 != null)
                {
                    string roomno = "";
                    foreach (DataRow dr2 in ds1.Tables[0].Rows)
                    {

                        if (guestname == "")
                        {
                            guestname = dr2["GuestName"].ToString();
                            guestaddress = dr2["Address_Line1"].ToString() + "\n" + dr2["Address_Line2"].ToString();
                        }
                        roomno += dr2["Room_No"].ToString() + ",";
                        mealplan = dr2["Meal_Plan"].ToString();
                        adult = dr2["Adult"].ToString();
                        phone = dr2["Phone"].ToString();
                        string gstno = "";
                        dr1["CompName"] = findcompany((dr2["CompID"].ToString()), out gstno);
                        dr1["GSTIN"] = gstno;
                        if (dr2["Nationality"].ToString() != "")
                            dr1["Nationality"] = findnationality((dr2["Nationality"].ToString()));
                    }
                    DataSet ds2 = QueryDataset("Select GuestName from FO_Checkin_Pax_Detail where GR_No=@p0", "tbl", regno);
                    foreach (DataRow dr1a in ds2.Tables[0].Rows)
                    {
                        guestname = guestname + " / " + dr1a[0].ToString();
                    }
                    dr1["GuestName"] = guestname;
                    dr1["GuestAddress"] = guestaddress;
                    dr1["mealplan"] = mealplan;
                    if (roomno != "")
                        dr1["roomno"] = roomno.Substring(0, roomno.Length - 1);

                }
                dr1["regno"] = regno;
                dr1["Adult"] = adult;
                dr1["Phone"] = phone;

                DataSet ds3 = QueryDataset("select Bill_No,DT from FO_Bill_Mst where Reg_No=@p0 and Bill_No=@p1", "tbl", regno, BillNo);
                foreach (DataRow dr3 in ds3.Tables[0].Rows)
                {
                    string opd = "";
                    DataSet dsop = global.GetDataset("Select Name from FO_Transaction_Head_Mst where Head='Food & Beverage'", "tbl");
                    foreach (DataRow drop in dsop.Tables[0].Rows)
                    {
                        opd = drop["Name"].ToString();
                    }
                    if (global.printheads == "'" + opd + "'")
                    {
                        dr1["billno"] = global.GetPrefix(dr3["Bill_No"].ToString());
                    }
                    else
                    {
                        dr1["billno"] = dr3["Bill_No"].ToString();
                    }

                    dr1["billdate"] = Convert.ToDateTime(dr3["DT"]).ToString("dd/MM/yyyy");
                }
                DataSet ds4 = QueryDataset("Select * from FO_Checkin where GR_No=@p0", "tbl", regno);
                foreach (DataRow dr4 in ds4.Tables[0].Rows)
                {
                    dr1["ArrivalDate"] = Convert.ToDateTime(dr4["Arrival_Date"]).ToString("dd/MM/yyyy");
                    dr1["ArrivalTime"] = Convert.ToDateTime(dr4["Arrival_Time"]).ToString("hh:mm tt");
                    if (dr4["Dep_date"].ToString() != "")
                        dr1["Depdate"] = Convert.ToDateTime(dr4["Dep_date"]).ToString("dd/MM/yyyy");
                    if (dr4["Dep_Time"].ToString() != "")
                        dr1["DepTime"] = Convert.ToDateTime(dr4["Dep_Time"]).ToString("hh:mm tt");
                    dr1["uid"] = dr4["CO_UID"].ToString();
                    // Days is the whole-day difference between the departure date and the arrival
                    // date, written only when a departure date exists. TimeSpan.Days drops the
                    // fraction, so a departure 3 days and 6 hours after arrival gives "3".
                    if (dr4["Dep_date"].ToString() != "")
                        dr1["Days"] = (Convert.ToDateTime(dr4["Dep_date"].ToString()) - Convert.ToDateTime(dr4["Arrival_Date"])).Days.ToString();
                }
                DataTable dt2 = global.dtbillPrint3();
                DataTable dts = global.dttaxprn();
                i = 1;
                // Only charges with this exact bill number are taken here, so charges without a
                // bill number, which Format 4 includes, are left out.
                ds = QueryDataset("select * from FO_BILL_TRN a,fo_Transaction_Head_Mst b where a.TRN_Type=b.Code and REG_No=@p0 and a.STatus<>'C' and Bill_No=@p1 order by dt,b.ord", "tbl", regno, BillNo);
                foreach (DataRow dr2 in ds.Tables[0].Rows)
                {
                    if (dr2["Amount"].ToString() != "")
                    {
                        DataRow dr4 = dt2.NewRow();
                        dr4["DT"] = Convert.ToDateTime(dr2["dt"]);
                        dr4["Head"] = dr2["Name"].ToString() + "(" + dr2["Room_No"].ToString() + ")";
                        dr4["sac"] = dr2["HSN"].ToString();
                        dr4["Amount"] = Convert.ToDouble(dr2["Amount"].ToString()) - Convert.ToDouble(dr2["Amount"]) * Convert.ToDouble(dr2["Disc"]) / 100;
                        dr4["refno"] = dr2["TRN_refNo"].ToString();
                        subtotal += Convert.ToDouble(dr2["Amount"]);
                        double total = Convert.ToDouble(dr2["Amount"]);
                        discount += (Convert.ToDouble(dr2["Amount"]) * Convert.ToDouble(dr2["Disc"]) / 100);
                        i++;
                        DataSet ds99 = QueryDataset("select * from FO_TRN_TAX a,POS_TAXCODE b where a.TaxCode=b.ID and TRN_RefNo=@p0 and DT=@p1", "tbl", dr2["TRN_RefNo"].ToString(), Convert.ToDateTime(dr2["dt"].ToString()).ToString("yyyy/MM/dd"));
                        foreach (DataRow dr90 in ds99.Tables[0].Rows)
                        {
                            DataRow dr11 = dts.NewRow();
                            dr11["taxable"] = Convert.ToDouble(dr90["TaxOnAmt"]).ToString("0.00");
                            dr11["tax"] = Convert.ToDouble(dr90["TaxAmt"]).ToString("0.00");
                            dr11["taxname"] = findtaxname(dr90["ID"].ToString());
                            dr11["prnord"] = 0;
                            dts.Rows.Add(dr11);
                            if (dr90["TaxType"].ToString() == "0")
                            {
                                dr4["cgst"] = findcgstpercentage(dr90["ID"].ToString());
                                dr4["cgsttax"] = dr90["TaxAmt"].ToString();
                                total += Convert.ToDouble(dr90["TaxAmt"].ToString());
                            }
                            else if (dr90["TaxType"].ToString() == "1")
                            {
                                dr4["sgst"] = findcgstpercentage(dr90["ID"].ToString());
                                dr4["sgsttax"] = dr90["TaxAmt"].ToString();
                                total += Convert.ToDouble(dr90["TaxAmt"].ToString());
                            }
                            else
                            {
                                dr4["igst"] = findcgstpercentage(dr90["ID"].ToString());
                                dr4["igsttax"] = dr90["TaxAmt"].ToString();
                                total += Convert.ToDouble(dr90["TaxAmt"].ToString());
                            }
                            subtotal += Convert.ToDouble(dr90["TaxAmt"]);
                        }
                        dr4["total"] = total;
                        dt2.Rows.Add(dr4);
                    }
                }
                DataSet dss = QueryDataset("Select Amount,DT,Ref_No,SETT_DESC from FO_REC_TRN a,POS_SETTLEMENT_MST b where a.PAY_MODE=b.ID  and a.Status<>'C' and GR_No=@p0 and Bill_No=@p1", "tax", regno, BillNo);
                foreach (DataRow dr5 in dss.Tables[0].Rows)
                {
                    advance += Convert.ToDouble(dr5["Amount"]);
                }

                billamt = subtotal;
                // Rounds the same way as Format 4, to whole units with halves going to even, and
                // the balance is taken from the rounded figure.
                billamt = Math.Round(billamt, 0);
                balance = billamt - advance;

                dr1["BillAmount"] = billamt.ToString("0.00");
                dr1["subtotal"] = subtotal.ToString("0.00");
                dr1["Advance"] = advance.ToString("0.00");
                dr1["Balance"] = balance.ToString("0.00");
                dr1["Discount"] = discount.ToString("0.00");

                dt1.Rows.Add(dr1);
                DataTable dt3 = new DataTable("hd");
                dt3.Columns.Add("compname", typeof(string));
                dt3.Columns.Add("add1", typeof(string));
                dt3.Columns.Add("add2", typeof(string));
                dt3.Columns.Add("add3", typeof(string));
                dt3.Columns.Add("phone", typeof(string));
                dt3.Columns.Add("web", typeof(string));
                dt3.Columns.Add("email", typeof(string));
                dt3.Columns.Add("mobile", typeof(string));
                dt3.Columns.Add("logo", typeof(byte[]));

                SqlDataAdapter da = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3,Phone,Email,Website from POS_COMP ", global.conn);
                DataSet ds11 = new DataSet();
                da.Fill(ds11);
                foreach (DataRow drw in ds11.Tables[0].Rows)
                {
                    DataRow dw = dt3.NewRow();
                    dw["compname"] = drw["comp_name"].ToString();
                    dw["add1"] = drw["add1"].ToString();
                    dw["add2"] = drw["add2"].ToString();
                    dw["add3"] = drw["add3"].ToString();
                    dw["Phone"] = "Phone: " + drw["Phone"].ToString();
                    dw["Email"] = "Email: " + drw["Email"].ToString();
                    if( drw["website"].ToString()!="")
                    dw["Web"] = "Website: " + drw["Website"].ToString();
                    DataSet dc = global.GetDataset("Select Report_logo from POS_config", "tbl");
                    foreach (DataRow drc in dc.Tables[0].Rows)
                    {
                        dw["logo"] = drc["Report_logo"];

                    }
                    dt3.Rows.Add(dw);
                }



                ReportDocument rpt = new FO_BILL_PRINT_FORMAT5();
                rpt.SetDataSource(dt1);
                rpt.Subreports[1].SetDataSource(dt3);
                rpt.Subreports[2].SetDataSource(dss.Tables[0]);
                rpt.Subreports[0].SetDataSource(dt2);
                rpt.Subreports[3].SetDataSource(dts);

                if (!Directory.Exists(Application.StartupPath + "/Doc"))
                    Directory.CreateDirectory(Application.StartupPath + "/Doc");
                if (File.Exists(Application.StartupPath + "/DOC/fobill.PDF"))
                    File.Delete(Application.StartupPath + "/DOC/fobill.PDF");
                rpt.ExportToDisk(ExportFormatType.PortableDocFormat, Application.StartupPath + "/DOC/fobill.PDF");
                global.objmain.showReportViewerModal(rpt);

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }

         /// <summary>
         /// Maps a room number to its room type name through FO_ROOM_MST and FO_ROOM_Type_Mst. It
         /// returns the last match, or an empty string when the room or its type is not found.
         /// </summary>
         string findroomcategory(string roomno)
         {
             string roomcat = "";
             DataSet ds = QueryDataset("select Room_Type from FO_ROOM_Type_Mst where ID in(select Room_Type from FO_ROOM_MST WHERE ROOMNO=@p0)", "TBL", roomno);
             foreach (DataRow dr in ds.Tables[0].Rows)
             {
                 roomcat = dr["Room_Type"].ToString();
             }
             return roomcat;
         }
         /// <summary>
         /// Follows Format 5 without the Days field and adds the room category to the general row.
         /// Each charge row puts the sum of all its tax rates in the cgst column instead of one
         /// rate per type, and the payment table also carries Remark.
         /// </summary>
         public bool PrintBillFormat6(string regno, string BillNo,bool show)
         {

             try
             {
                 string[,] tax;
                 int cnt = 0;
                 SqlCommand cm = new SqlCommand();
                 cm.CommandText = "Select count(*) from POS_TAXCODE where status='A'";
                 cm.Connection = global.conn;
                 SqlDataReader dr = cm.ExecuteReader();
                 if (dr.Read())
                 {
                     cnt = Convert.ToInt32(dr[0].ToString());
                 }
                 dr.Dispose();
                 cm.Dispose();
                 tax = new string[cnt, 5];
                 cm.CommandText = "Select Taxname,IS_Manual,ID from POS_TAXCODE where status='A' order by prnord ";
                 cm.Connection = global.conn;
                 int i = 0;
                 dr = cm.ExecuteReader();
                 while (dr.Read())
                 {
                     tax[i, 0] = dr[0].ToString();
                     tax[i, 3] = dr[1].ToString();
                     tax[i, 4] = dr[2].ToString();
                     i++;
                 }
                 dr.Dispose();
                 cm.Dispose();
                 DataSet ds = new DataSet();
                 string header = "";
                 string footer = "";
                 int formatid = 0;
                 SqlCommand cm1 = new SqlCommand();
                 cm1.CommandText = "Select * from FO_Config ";
                 cm1.Connection = global.conn;
                 dr = cm1.ExecuteReader();
                 if (dr.Read())
                 {
                     header = dr["Bill_Header"].ToString();
                     footer = dr["Bill_Footer"].ToString();
                     formatid = Convert.ToInt32(dr["bill_Format"]);
                 }
                 dr.Dispose();
                 cm1.Dispose();
                 DataTable dt1 = global.dtbillPrintGeneral();
                 DataRow dr1 = dt1.NewRow();
                 dr1["Header"] = header;
                 dr1["Footer"] = footer;
                 string guestname = "";
                 string guestaddress = "";
                 string mealplan = "";
                 string adult = "";
                 double subtotal = 0;
                 double discount = 0, advance = 0, balance = 0, billamt = 0;
                 string phone = "";
                 DataSet ds1 = QueryDataset("select a.GuestID,b.GuestName,a.Meal_Plan,a.GR_No,a.Room_No,b.Address_Line1,b.Address_Line2,a.Adult,b.Phone,a.CompID,b.Nationality from FO_Checkin_Detail a,POS_Guest b where a.GuestID=b.ID and a.GR_No=@p0 and b.flag='F' and a.SN=1 ", "tbl", regno);
                 if (ds1 != null)
                 {
                     string roomno = "";
                     string roomcategory = "";
                     foreach (DataRow dr2 in ds1.Tables[0].Rows)
                     {

                         if (guestname == "")
                         {
                             guestname = dr2["GuestName"].ToString();
                             guestaddress = dr2["Address_Line1"].ToString() + "\n" + dr2["Address_Line2"].ToString();
                         }
                         roomno += dr2["Room_No"].ToString() + ",";
                         // The category is looked up for every room row and overwritten each time.
                         // With several rooms it shows the last room's category, not one category
                         // per room.
                         roomcategory = findroomcategory(dr2["Room_No"].ToString());
                         mealplan = dr2["Meal_Plan"].ToString();
                         adult = dr2["Adult"].ToString();
                         phone = dr2["Phone"].ToString();
                         string gstno = "";
                         dr1["CompName"] = findcompany((dr2["CompID"].ToString()), out gstno);
                         dr1["GSTIN"] = gstno;
                         if (dr2["Nationality"].ToString() != "")
                             dr1["Nationality"] = findnationality((dr2["Nationality"].ToString()));
                     }
                     DataSet ds2 = QueryDataset("Select GuestName from FO_Checkin_Pax_Detail where GR_No=@p0", "tbl", regno);
                     foreach (DataRow dr1a in ds2.Tables[0].Rows)
                     {
                         guestname = guestname + " / " + dr1a[0].ToString();
                     }
                     dr1["GuestName"] = guestname;
                     dr1["GuestAddress"] = guestaddress;
                     dr1["mealplan"] = mealplan;
                     if (roomno != "")
                         dr1["roomno"] = roomno.Substring(0, roomno.Length - 1);
                     dr1["roomcategory"] = roomcategory;

                 }
                 dr1["regno"] = regno;
                 dr1["Adult"] = adult;
                 dr1["Phone"] = phone;

                 DataSet ds3 = QueryDataset("select Bill_No,DT from FO_Bill_Mst where Reg_No=@p0 and Bill_No=@p1", "tbl", regno, BillNo);
                 foreach (DataRow dr3 in ds3.Tables[0].Rows)
                 {
                     string opd = "";
                     DataSet dsop = global.GetDataset("Select Name from FO_Transaction_Head_Mst where Head='Food & Beverage'", "tbl");
                     foreach (DataRow drop in dsop.Tables[0].Rows)
                     {
                         opd = drop["Name"].ToString();
                     }
                     if (global.printheads == "'" + opd + "'")
                     {
                         dr1["billno"] = global.GetPrefix(dr3["Bill_No"].ToString());
                     }
                     else
                     {
                         dr1["billno"] = dr3["Bill_No"].ToString();
                     }
                     dr1["billdate"] = Convert.ToDateTime(dr3["DT"]).ToString("dd/MM/yyyy");
                 }
                 DataSet ds4 = QueryDataset("Select * from FO_Checkin where GR_No=@p0", "tbl", regno);
                 foreach (DataRow dr4 in ds4.Tables[0].Rows)
                 {
                     dr1["ArrivalDate"] = Convert.ToDateTime(dr4["Arrival_Date"]).ToString("dd/MM/yyyy");
                     dr1["ArrivalTime"] = Convert.ToDateTime(dr4["Arrival_Time"]).ToString("hh:mm tt");
                     if (dr4["Dep_date"].ToString() != "")
                         dr1["Depdate"] = Convert.ToDateTime(dr4["Dep_date"]).ToString("dd/MM/yyyy");
                     if (dr4["Dep_Time"].ToString() != "")
                         dr1["DepTime"] = Convert.ToDateTime(dr4["Dep_Time"]).ToString("hh:mm tt");
                     dr1["uid"] = dr4["CO_UID"].ToString();
                   
                 }
                 DataTable dt2 = global.dtbillPrint3();
                 DataTable dts = global.dttaxprn();
                 i = 1;
                 ds = QueryDataset("select * from FO_BILL_TRN a,fo_Transaction_Head_Mst b where a.TRN_Type=b.Code and REG_No=@p0 and a.STatus<>'C' and Bill_No=@p1 order by dt,b.ord", "tbl", regno, BillNo);
                 foreach (DataRow dr2 in ds.Tables[0].Rows)
                 {
                     if (dr2["Amount"].ToString() != "")
                     {
                         DataRow dr4 = dt2.NewRow();
                         dr4["DT"] = Convert.ToDateTime(dr2["dt"]);
                         dr4["Head"] = dr2["Name"].ToString() + "(" + dr2["Room_No"].ToString() + ")";
                         dr4["sac"] = dr2["HSN"].ToString();
                         dr4["Amount"] = Convert.ToDouble(dr2["Amount"].ToString()) - Convert.ToDouble(dr2["Amount"]) * Convert.ToDouble(dr2["Disc"]) / 100;
                         dr4["refno"] = dr2["TRN_refNo"].ToString();
                         subtotal += Convert.ToDouble(dr2["Amount"]);
                         double total = Convert.ToDouble(dr2["Amount"]);
                         discount += (Convert.ToDouble(dr2["Amount"]) * Convert.ToDouble(dr2["Disc"]) / 100);
                         i++;
                         // cgs restarts at 0 for each charge and adds the rate of every tax line,
                         // whatever its type, so the cgst column holds the combined rate.
                         double cgs = 0;
                         DataSet ds99 = QueryDataset("select * from FO_TRN_TAX a,POS_TAXCODE b where a.TaxCode=b.ID and TRN_RefNo=@p0 and DT=@p1", "tbl", dr2["TRN_RefNo"].ToString(), Convert.ToDateTime(dr2["dt"].ToString()).ToString("yyyy/MM/dd"));
                         foreach (DataRow dr90 in ds99.Tables[0].Rows)
                         {
                             DataRow dr11 = dts.NewRow();
                             dr11["taxable"] = Convert.ToDouble(dr90["TaxOnAmt"]).ToString("0.00");
                             dr11["tax"] = Convert.ToDouble(dr90["TaxAmt"]).ToString("0.00");
                             dr11["taxname"] = findtaxname(dr90["ID"].ToString());
                             dr11["prnord"] = 0;
                             dts.Rows.Add(dr11);
                             if (dr90["TaxType"].ToString() == "0")
                             {
                                 cgs += Convert.ToDouble(findcgstpercentage(dr90["ID"].ToString()));
                                 dr4["cgsttax"] = dr90["TaxAmt"].ToString();
                                 total += Convert.ToDouble(dr90["TaxAmt"].ToString());
                             }
                             else if (dr90["TaxType"].ToString() == "1")
                             {
                                 cgs += Convert.ToDouble(findcgstpercentage(dr90["ID"].ToString()));
                                 dr4["sgsttax"] = dr90["TaxAmt"].ToString();
                                 total += Convert.ToDouble(dr90["TaxAmt"].ToString());
                             }
                             else
                             {
                                 cgs += Convert.ToDouble(findcgstpercentage(dr90["ID"].ToString()));
                                 dr4["igsttax"] = dr90["TaxAmt"].ToString();
                                 total += Convert.ToDouble(dr90["TaxAmt"].ToString());
                             }
                             // cgst is written after each tax line, so it ends as the sum: rates 9
                             // for CGST and 9 for SGST leave cgst at 18, while cgsttax and sgsttax
                             // keep their separate amounts. A charge with no tax lines never sets
                             // cgst.
                             dr4["cgst"] = cgs;
                             subtotal += Convert.ToDouble(dr90["TaxAmt"]);
                         }
                         dr4["total"] = total;
                         dt2.Rows.Add(dr4);
                     }
                 }
                 // Remark is selected as an extra payment column, so subreport 2 of this layout
                 // can show it.
                 DataSet dss = QueryDataset("Select Amount,DT,Ref_No,SETT_DESC,Remark from FO_REC_TRN a,POS_SETTLEMENT_MST b where a.PAY_MODE=b.ID  and a.Status<>'C' and GR_No=@p0 and Bill_No=@p1", "tax", regno, BillNo);
                 foreach (DataRow dr5 in dss.Tables[0].Rows)
                 {
                     advance += Convert.ToDouble(dr5["Amount"]);
                 }

                 billamt = subtotal;
                 billamt = Math.Round(billamt, 0);
                 balance = billamt - advance;

                 dr1["BillAmount"] = billamt.ToString("0.00");
                 dr1["subtotal"] = subtotal.ToString("0.00");
                 dr1["Advance"] = advance.ToString("0.00");
                 dr1["Balance"] = balance.ToString("0.00");
                 dr1["Discount"] = discount.ToString("0.00");

                 dt1.Rows.Add(dr1);
                 DataTable dt3 = new DataTable("hd");
                 dt3.Columns.Add("compname", typeof(string));
                 dt3.Columns.Add("add1", typeof(string));
                 dt3.Columns.Add("add2", typeof(string));
                 dt3.Columns.Add("add3", typeof(string));
                 dt3.Columns.Add("phone", typeof(string));
                 dt3.Columns.Add("web", typeof(string));
                 dt3.Columns.Add("email", typeof(string));
                 dt3.Columns.Add("mobile", typeof(string));
                 dt3.Columns.Add("logo", typeof(byte[]));

                 SqlDataAdapter da = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3,Phone,Email,Website from POS_COMP ", global.conn);
                 DataSet ds11 = new DataSet();
                 da.Fill(ds11);
                 foreach (DataRow drw in ds11.Tables[0].Rows)
                 {
                     DataRow dw = dt3.NewRow();
                     dw["compname"] = drw["comp_name"].ToString();
                     dw["add1"] = drw["add1"].ToString();
                     dw["add2"] = drw["add2"].ToString();
                     dw["add3"] = drw["add3"].ToString();
                     dw["Phone"] = "Phone: " + drw["Phone"].ToString();
                     dw["Email"] = "Email: " + drw["Email"].ToString();
                    if (drw["website"].ToString() != "")
                         dw["Web"] = "Website: " + drw["Website"].ToString();
                     DataSet dc = global.GetDataset("Select Report_logo from POS_config", "tbl");
                     foreach (DataRow drc in dc.Tables[0].Rows)
                     {
                         dw["logo"] = drc["Report_logo"];

                     }
                     dt3.Rows.Add(dw);
                 }



                 // Subreport indexes match Format 4: 0 for charges, 1 for the company header, 2
                 // for payments and 3 for the tax summary.
                 ReportDocument rpt = new FO_BILL_PRINT_FORMAT6();
                 rpt.SetDataSource(dt1);
                 rpt.Subreports[1].SetDataSource(dt3);
                 rpt.Subreports[2].SetDataSource(dss.Tables[0]);
                 rpt.Subreports[0].SetDataSource(dt2);
                 rpt.Subreports[3].SetDataSource(dts);

                 if (!Directory.Exists(Application.StartupPath + "/Doc"))
                     Directory.CreateDirectory(Application.StartupPath + "/Doc");
                 if (File.Exists(Application.StartupPath + "/DOC/fobill.PDF"))
                     File.Delete(Application.StartupPath + "/DOC/fobill.PDF");
                 rpt.ExportToDisk(ExportFormatType.PortableDocFormat, Application.StartupPath + "/DOC/fobill.PDF");
                 global.objmain.showReportViewerModal(rpt);

                 return true;
             }
             catch (Exception ex)
             {
                 MessageBox.Show(ex.Message.ToString(), "Error");
                 return false;
             }
         }

         /// <summary>
         /// Keeps Format 6's totals, rounding and tax handling. It adds the guest's title, lists
         /// companions in their own subreport instead of appending them to the guest name, labels
         /// some charges by remark, and passes a night count to the report formula rnight.
         /// </summary>
         public bool PrintBillFormat7(string regno, string BillNo, bool show)
         {

             try
             {
                 string[,] tax;
                 int cnt = 0;
                 SqlCommand cm = new SqlCommand();
                 cm.CommandText = "Select count(*) from POS_TAXCODE where status='A'";
                 cm.Connection = global.conn;
                 SqlDataReader dr = cm.ExecuteReader();
                 if (dr.Read())
                 {
                     cnt = Convert.ToInt32(dr[0].ToString());
                 }
                 dr.Dispose();
                 cm.Dispose();
                 tax = new string[cnt, 5];
                 cm.CommandText = "Select Taxname,IS_Manual,ID from POS_TAXCODE where status='A' order by prnord ";
                 cm.Connection = global.conn;
                 int i = 0;
                 dr = cm.ExecuteReader();
                 while (dr.Read())
                 {
                     tax[i, 0] = dr[0].ToString();
                     tax[i, 3] = dr[1].ToString();
                     tax[i, 4] = dr[2].ToString();
                     i++;
                 }
                 dr.Dispose();
                 cm.Dispose();
                 DataSet ds = new DataSet();
                 string header = "";
                 string footer = "";
                 int formatid = 0;
                 SqlCommand cm1 = new SqlCommand();
                 cm1.CommandText = "Select * from FO_Config ";
                 cm1.Connection = global.conn;
                 dr = cm1.ExecuteReader();
                 if (dr.Read())
                 {
                     header = dr["Bill_Header"].ToString();
                     footer = dr["Bill_Footer"].ToString();
                     formatid = Convert.ToInt32(dr["bill_Format"]);
                 }
                 dr.Dispose();
                 cm1.Dispose();
                 DataTable dt1 = global.dtbillPrintGeneral();
                 DataRow dr1 = dt1.NewRow();
                 dr1["Header"] = header;
                 dr1["Footer"] = footer;
                 string guestname = "";
                 string guestaddress = "";
                 string mealplan = "";
                 string adult = "";
                 double subtotal = 0;
                 double discount = 0, advance = 0, balance = 0, billamt = 0;
                 string phone = "";
                 // The same guest query as the other formats, with the guest's Title added.
                 DataSet ds1 = QueryDataset("select a.GuestID,b.GuestName,a.Meal_Plan,a.GR_No,a.Room_No,b.Address_Line1,b.Address_Line2,a.Adult,b.Phone,a.CompID,b.Nationality,b.Title from FO_Checkin_Detail a,POS_Guest b where a.GuestID=b.ID and a.GR_No=@p0 and b.flag='F' and a.SN=1 ", "tbl", regno);
                 if (ds1 != null)
                 {
                     string roomno = "";
                     string roomcategory = "";
                     string title = "";
                     foreach (DataRow dr2 in ds1.Tables[0].Rows)
                     {

                         if (guestname == "")
                         {

                             // Title is read only from the first row, together with the name and
                             // address, so it always belongs to the guest whose name prints.
                             title = dr2["Title"].ToString();
                             guestname = dr2["GuestName"].ToString();
                             guestaddress = dr2["Address_Line1"].ToString() + "\n" + dr2["Address_Line2"].ToString();
                         }
                         roomno += dr2["Room_No"].ToString() + ",";
                         roomcategory = findroomcategory(dr2["Room_No"].ToString());
                         mealplan = dr2["Meal_Plan"].ToString();
                         adult = dr2["Adult"].ToString();
                         phone = dr2["Phone"].ToString();
                         string gstno = "";
                         dr1["CompName"] = findcompany((dr2["CompID"].ToString()), out gstno);
                         dr1["GSTIN"] = gstno;
                         if (dr2["Nationality"].ToString() != "")
                             dr1["Nationality"] = findnationality((dr2["Nationality"].ToString()));
                     }
                     // The name prints as title, a space, then the name, so the title Mr with the
                     // name Guest1 gives "Mr Guest1". An empty title leaves a leading space.
                     // Companions are not appended here.
                     dr1["GuestName"] = title + " " + guestname;
                     dr1["GuestAddress"] = guestaddress;
                     dr1["mealplan"] = mealplan;
                     if (roomno != "")
                         dr1["roomno"] = roomno.Substring(0, roomno.Length - 1);
                     dr1["roomcategory"] = roomcategory;

                 }
                 dr1["regno"] = regno;
                 dr1["Adult"] = adult;
                 dr1["Phone"] = phone;

                 DataSet ds3 = QueryDataset("select Bill_No,DT from FO_Bill_Mst where Reg_No=@p0 and Bill_No=@p1", "tbl", regno, BillNo);
                 foreach (DataRow dr3 in ds3.Tables[0].Rows)
                 {
                     string opd = "";
                     DataSet dsop = global.GetDataset("Select Name from FO_Transaction_Head_Mst where Head='Food & Beverage'", "tbl");
                     foreach (DataRow drop in dsop.Tables[0].Rows)
                     {
                         opd = drop["Name"].ToString();
                     }
                     if (global.printheads == "'" + opd + "'")
                     {
                         dr1["billno"] = global.GetPrefix(dr3["Bill_No"].ToString());
                     }
                     else
                     {
                         dr1["billno"] = dr3["Bill_No"].ToString();
                     }
                     dr1["billdate"] = Convert.ToDateTime(dr3["DT"]).ToString("dd/MM/yyyy");
                 }
                 // Companion names come back as one unnamed column that joins the title and the
                 // name with a space, and this DataSet goes whole to subreport 2. Under SQL
                 // Server's default settings, the joined value is NULL when the title or the name
                 // is NULL.
                 DataSet dss1 = QueryDataset("Select title + ' '+ GuestName from FO_Checkin_Pax_Detail where GR_No=@p0", "tbl", regno);

                 double nday = 0;
                 DataSet ds45 = QueryDataset("Select * from FO_Checkin where GR_No=@p0", "tbl", regno);
                 foreach (DataRow dr4 in ds45.Tables[0].Rows)
                 {
                     dr1["ArrivalDate"] = Convert.ToDateTime(dr4["Arrival_Date"]).ToString("dd/MM/yyyy");
                     dr1["ArrivalTime"] = Convert.ToDateTime(dr4["Arrival_Time"]).ToString("hh:mm tt");
                     if (dr4["Dep_date"].ToString() != "")
                         dr1["Depdate"] = Convert.ToDateTime(dr4["Dep_date"]).ToString("dd/MM/yyyy");
                     if (dr4["Dep_Time"].ToString() != "")
                         dr1["DepTime"] = Convert.ToDateTime(dr4["Dep_Time"]).ToString("hh:mm tt");
                     dr1["uid"] = dr4["CO_UID"].ToString();
                     // nday is the stay length in days, fractions included, from the arrival date
                     // to the departure date. While no departure date exists, it runs to the
                     // current moment instead. For example, an arrival 2 days and 12 hours before
                     // now with no departure gives 2.5. With several FO_Checkin rows the last one
                     // sets it; with none it stays 0.
                     DateTime d1 = Convert.ToDateTime(dr4["Arrival_Date"]);
                     DateTime d2 = DateTime.Now;
                     if (dr4["Dep_date"].ToString() != "")
                         d2 = Convert.ToDateTime(dr4["Dep_Date"]);
                     TimeSpan t = d2 - d1;
                     nday =  t.TotalDays;
                 }
                 DataTable dt2 = global.dtbillPrint3();
                 DataTable dts = global.dttaxprn();
                 i = 1;
                 ds = QueryDataset("select * from FO_BILL_TRN a,fo_Transaction_Head_Mst b where a.TRN_Type=b.Code and REG_No=@p0 and a.STatus<>'C' and Bill_No=@p1 order by dt,b.ord", "tbl", regno, BillNo);
                 foreach (DataRow dr2 in ds.Tables[0].Rows)
                 {
                     if (dr2["Amount"].ToString() != "")
                     {
                         DataRow dr4 = dt2.NewRow();
                         dr4["DT"] = Convert.ToDateTime(dr2["dt"]);
                         // Charges whose MOD_CODE is S show their remark in brackets instead of
                         // the room number. All other charges show the room, as in the other
                         // formats.
                         if(dr2["MOD_CODE"].ToString()=="S")
                            dr4["Head"] = dr2["Name"].ToString()+"("+dr2["Remark"].ToString()+")";
                         else
                             dr4["Head"] = dr2["Name"].ToString() + "(" + dr2["Room_No"].ToString() + ")";
                         dr4["sac"] = dr2["HSN"].ToString();
                         dr4["Amount"] = Convert.ToDouble(dr2["Amount"].ToString()) - Convert.ToDouble(dr2["Amount"]) * Convert.ToDouble(dr2["Disc"]) / 100;
                         dr4["refno"] = dr2["TRN_refNo"].ToString();
                         subtotal += Convert.ToDouble(dr2["Amount"]);
                         double total = Convert.ToDouble(dr2["Amount"]);
                         discount += (Convert.ToDouble(dr2["Amount"]) * Convert.ToDouble(dr2["Disc"]) / 100);
                         i++;
                         double cgs = 0;
                         DataSet ds99 = QueryDataset("select * from FO_TRN_TAX a,POS_TAXCODE b where a.TaxCode=b.ID and TRN_RefNo=@p0 and DT=@p1", "tbl", dr2["TRN_RefNo"].ToString(), Convert.ToDateTime(dr2["dt"].ToString()).ToString("yyyy/MM/dd"));
                         foreach (DataRow dr90 in ds99.Tables[0].Rows)
                         {
                             DataRow dr11 = dts.NewRow();
                             dr11["taxable"] = Convert.ToDouble(dr90["TaxOnAmt"]).ToString("0.00");
                             dr11["tax"] = Convert.ToDouble(dr90["TaxAmt"]).ToString("0.00");
                             dr11["taxname"] = findtaxname(dr90["ID"].ToString());
                             dr11["prnord"] = 0;
                             dts.Rows.Add(dr11);
                             if (dr90["TaxType"].ToString() == "0")
                             {
                                 cgs += Convert.ToDouble(findcgstpercentage(dr90["ID"].ToString()));
                                 dr4["cgsttax"] = dr90["TaxAmt"].ToString();
                                 total += Convert.ToDouble(dr90["TaxAmt"].ToString());
                             }
                             else if (dr90["TaxType"].ToString() == "1")
                             {
                                 cgs += Convert.ToDouble(findcgstpercentage(dr90["ID"].ToString()));
                                 dr4["sgsttax"] = dr90["TaxAmt"].ToString();
                                 total += Convert.ToDouble(dr90["TaxAmt"].ToString());
                             }
                             else
                             {
                                  cgs += Convert.ToDouble(findcgstpercentage(dr90["ID"].ToString()));
                                 dr4["igsttax"] = dr90["TaxAmt"].ToString();
                                 total += Convert.ToDouble(dr90["TaxAmt"].ToString());
                             }
                             dr4["cgst"] = cgs;
                             
                             subtotal += Convert.ToDouble(dr90["TaxAmt"]);
                         }
                         dr4["total"] = total;
                         dt2.Rows.Add(dr4);
                     }
                 }
                 DataSet dss = QueryDataset("Select Amount,DT,Ref_No,SETT_DESC,Remark from FO_REC_TRN a,POS_SETTLEMENT_MST b where a.PAY_MODE=b.ID  and a.Status<>'C' and GR_No=@p0 and Bill_No=@p1", "tax", regno, BillNo);
                 foreach (DataRow dr5 in dss.Tables[0].Rows)
                 {
                     advance += Convert.ToDouble(dr5["Amount"]);
                 }

                 billamt = subtotal;
                 // Rounds the same way as Formats 4 to 6, and the balance is taken from the
                 // rounded bill amount.
                 billamt = Math.Round(billamt, 0);
                 balance = billamt - advance;

                 dr1["BillAmount"] = billamt.ToString("0.00");
                 dr1["subtotal"] = subtotal.ToString("0.00");
                 dr1["Advance"] = advance.ToString("0.00");
                 dr1["Balance"] = balance.ToString("0.00");
                 dr1["Discount"] = discount.ToString("0.00");

                 dt1.Rows.Add(dr1);
                 DataTable dt3 = new DataTable("hd");
                 dt3.Columns.Add("compname", typeof(string));
                 dt3.Columns.Add("add1", typeof(string));
                 dt3.Columns.Add("add2", typeof(string));
                 dt3.Columns.Add("add3", typeof(string));
                 dt3.Columns.Add("phone", typeof(string));
                 dt3.Columns.Add("web", typeof(string));
                 dt3.Columns.Add("email", typeof(string));
                 dt3.Columns.Add("mobile", typeof(string));
                 dt3.Columns.Add("logo", typeof(byte[]));

                 SqlDataAdapter da = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3,Phone,Email,Website from POS_COMP ", global.conn);
                 DataSet ds11 = new DataSet();
                 da.Fill(ds11);
                 foreach (DataRow drw in ds11.Tables[0].Rows)
                 {
                     DataRow dw = dt3.NewRow();
                     dw["compname"] = drw["comp_name"].ToString();
                     dw["add1"] = drw["add1"].ToString();
                     dw["add2"] = drw["add2"].ToString();
                     dw["add3"] = drw["add3"].ToString();
                     dw["Phone"] = "Phone: " + drw["Phone"].ToString();
                     dw["Email"] = "Email: " + drw["Email"].ToString();
                     if (drw["website"].ToString() != "")
                         dw["Web"] = "Website: " + drw["Website"].ToString();
                     DataSet dc = global.GetDataset("Select Report_logo from POS_config", "tbl");
                     foreach (DataRow drc in dc.Tables[0].Rows)
                     {
                         dw["logo"] = drc["Report_logo"];

                     }
                     dt3.Rows.Add(dw);
                 }



                 ReportDocument rpt = new FO_BILL_PRINT_FORMAT7();
                 rpt.SetDataSource(dt1);
                 rpt.Subreports[1].SetDataSource(dt3);
                 rpt.Subreports[3].SetDataSource(dss.Tables[0]);
                 rpt.Subreports[0].SetDataSource(dt2);
                 

                 rpt.Subreports[4].SetDataSource(dts);
                 // Subreport indexes shift in this layout: 0 for charges, 1 for the company
                 // header, 2 for companions, 3 for payments and 4 for the tax summary.
                 rpt.Subreports[2].SetDataSource(dss1);

                 if (!Directory.Exists(Application.StartupPath + "/Doc"))
                     Directory.CreateDirectory(Application.StartupPath + "/Doc");
                 if (File.Exists(Application.StartupPath + "/DOC/fobill.PDF"))
                     File.Delete(Application.StartupPath + "/DOC/fobill.PDF");
                 // The night count is set as the text of the formula field rnight, for example
                 // "2.5". It is set before ExportToDisk, so both the PDF and the viewer show it.
                 rpt.DataDefinition.FormulaFields["rnight"].Text = nday.ToString();
                 rpt.ExportToDisk(ExportFormatType.PortableDocFormat, Application.StartupPath + "/DOC/fobill.PDF");
                 global.objmain.showReportViewerModal(rpt);

                 return true;
             }
             catch (Exception ex)
             {
                 MessageBox.Show(ex.Message.ToString(), "Error");
                 return false;
             }
         }
         /// <summary>
         /// Resolves a nationality ID through POS_Geography. It returns the last name found, or an
         /// empty string when there is none.
         /// </summary>
         string findnationality(string id)
         {
             string nationality = "";
             DataSet ds1 = QueryDataset("select Nationality from POS_Geography where ID=@p0", "tbl", id);
             foreach (DataRow dr in ds1.Tables[0].Rows)
             {
                 nationality = dr[0].ToString();
             }
             return nationality;
         }
         /// <summary>
         /// Returns the company name for a CompID and passes its GST_NO out. gstno is set to empty
         /// first, because an out parameter must be assigned on every path. A blank compid skips
         /// the query, and with several matches the last row's values win.
         /// </summary>
         string findcompany(string compid, out string gstno)
         {
             string comp = "";
             gstno = "";
             if (compid != "")
             {
                 DataSet ds2 = QueryDataset("select Name,GST_NO from FO_Company_Master where ID=@p0", "tbl", compid);
                 foreach (DataRow dr in ds2.Tables[0].Rows)
                 {
                     comp = dr["Name"].ToString();
                     gstno = dr["GST_NO"].ToString();
                 }
             }
             return comp;
         }
        
        /// <summary>
        /// Prints a day-by-head summary. For each charge date it lists every transaction head with
        /// that day's summed amount, works out tax through global.objmain.CalculateTax instead of
        /// reading stored tax lines, and gathers that tax per code into a summary. Its bill amount
        /// is subtotal less discount plus the computed tax, with no rounding.
        /// </summary>
        public bool PrintBillFormat1(string regno, string BillNo,bool show)
        {
            
            try
            {
                string[,] tax;
                int cnt = 0;
                SqlCommand cm = new SqlCommand();
                cm.CommandText = "Select count(*) from POS_TAXCODE where status='A'";
                cm.Connection = global.conn;
                SqlDataReader dr = cm.ExecuteReader();
                if (dr.Read())
                {
                    cnt = Convert.ToInt32(dr[0].ToString());
                }
                dr.Dispose();
                cm.Dispose();
                tax = new string[cnt, 5];
                cm.CommandText = "Select Taxname,IS_Manual,ID from POS_TAXCODE where status='A' order by prnord ";
                cm.Connection = global.conn;
                int i = 0;
                dr = cm.ExecuteReader();
                while (dr.Read())
                {
                    tax[i, 0] = dr[0].ToString();
                    tax[i, 3] = dr[1].ToString();
                    tax[i, 4] = dr[2].ToString();
                    i++;
                }
                dr.Dispose();
                cm.Dispose();
                DataSet ds = new DataSet();
                string header = "";
                string footer = "";
                int formatid = 0;
                SqlCommand cm1 = new SqlCommand();
                cm1.CommandText = "Select * from FO_Config ";
                cm1.Connection = global.conn;
                dr = cm1.ExecuteReader();
                if (dr.Read())
                {
                    header = dr["Bill_Header"].ToString();
                    // Only this format trims the footer before printing it.
                    footer = dr["Bill_Footer"].ToString().Trim();
                    formatid = Convert.ToInt32(dr["bill_Format"]);
                }
                dr.Dispose();
                cm1.Dispose();
                DataTable dt1 = global.dtbillPrintGeneral();
                DataRow dr1 = dt1.NewRow();
                dr1["Header"] = header;
                dr1["Footer"] = footer;
                string guestname = "";
                string guestaddress = ""; 
                string mealplan = "";
                string adult = "";
                double subtotal = 0;
                double discount = 0,advance=0,balance=0,billamt=0;
                string phone = "";
                // The address is joined in SQL with a space instead of a line break and read back
                // through the alias address.
                DataSet ds1 = QueryDataset("select a.GuestID,b.GuestName,a.Meal_Plan,a.GR_No,a.Room_No,b.Address_Line1+' '+b.Address_Line2 as address,a.Adult,b.Phone,a.COMPID,b.Nationality from FO_Checkin_Detail a,POS_Guest b where a.GuestID=b.ID and a.GR_No=@p0 and b.flag='F' and a.SN=1", "tbl", regno);
                if (ds1 != null)
                {
                    string roomno = "";
                    foreach (DataRow dr2 in ds1.Tables[0].Rows)
                    {

                        if (guestname == "")
                        {
                            guestname = dr2["GuestName"].ToString();
                            guestaddress = dr2["address"].ToString();
                        }
                        roomno += dr2["Room_No"].ToString() + ",";
                        mealplan = dr2["Meal_Plan"].ToString();
                        adult = dr2["Adult"].ToString();
                        phone = dr2["Phone"].ToString();
                        string gstno = "";
                        dr1["CompName"] = findcompany((dr2["CompID"].ToString()), out gstno);
                        dr1["GSTIN"] = gstno;
                        if (dr2["Nationality"].ToString() != "")
                            dr1["Nationality"] = findnationality((dr2["Nationality"].ToString()));
                    }
                    DataSet ds2 = QueryDataset("Select GuestName from FO_Checkin_Pax_Detail where GR_No=@p0", "tbl", regno);
                    foreach (DataRow dr1a in ds2.Tables[0].Rows)
                    {
                        guestname = guestname + " / " + dr1a[0].ToString();
                    }
                    dr1["GuestName"] = guestname;
                    dr1["GuestAddress"] = guestaddress;
                    dr1["mealplan"] = mealplan;
                    if (roomno != "")
                        dr1["roomno"] = roomno.Substring(0, roomno.Length - 1);

                }
                dr1["regno"] = regno;
                dr1["Adult"] = adult;
                dr1["Phone"] = phone;

                DataSet ds3 = QueryDataset("select Bill_No,DT from FO_Bill_Mst where Reg_No=@p0 and Bill_No=@p1", "tbl", regno, BillNo);
                foreach (DataRow dr3 in ds3.Tables[0].Rows)
                {
                    dr1["billno"] = dr3["Bill_No"].ToString();
                    dr1["billdate"] = Convert.ToDateTime(dr3["DT"]).ToString("dd/MM/yyyy");
                }
                DataSet ds4 = QueryDataset("Select * from FO_Checkin where GR_No=@p0", "tbl", regno);
                foreach (DataRow dr4 in ds4.Tables[0].Rows)
                {
                    dr1["ArrivalDate"] = Convert.ToDateTime(dr4["Arrival_Date"]).ToString("dd/MM/yyyy");
                    dr1["ArrivalTime"] = Convert.ToDateTime(dr4["Arrival_Time"]).ToString("hh:mm tt");
                    if(dr4["Dep_date"].ToString()!="")
                      dr1["Depdate"] = Convert.ToDateTime(dr4["Dep_date"]).ToString("dd/MM/yyyy");
                    if(dr4["Dep_Time"].ToString()!="")
                      dr1["DepTime"] = Convert.ToDateTime(dr4["Dep_Time"]).ToString("hh:mm tt");
                    dr1["uid"] = dr4["CO_UID"].ToString();
                }
                // dt2 comes from dtbillPrint and holds date, head, HSN, amount and sn columns, one
                // row per head per date.
                DataTable dt2 = global.dtbillPrint();
                // Lists each distinct charge date of this bill, status C excluded, in date order.
                // Each date then gets its own block of head rows.
                ds = QueryDataset("select distinct DT from FO_BILL_TRN where REG_No=@p0 and Status<>'C' and Bill_No=@p1 order by dt", "tbl", regno, BillNo);
                foreach (DataRow dr2 in ds.Tables[0].Rows)
                {
                        // Left-joins every transaction head to this bill's charges on one date,
                        // grouped by head, tax structure and HSN. Each head therefore appears for
                        // every date, with null amt and Discount when it had no charge; a head
                        // charged under two tax structures that day yields two rows. The date
                        // binds as @p1 and the bill number as @p2, following the order of the
                        // values passed.
                        DataSet ds13 = QueryDataset("select Name,sum(Amount) as amt,sum(Amount*Disc/100) as Discount,a.ORD,b.Tax_Stru,a.HSN from fo_Transaction_Head_Mst a left outer join fo_bill_trn b " +
                            "  on a.code=b.TRN_TYPE and reg_no=@p0 and b.Status<>'C' and b.Bill_No=@p2 and DT=@p1 group by ORD,Name,b.Tax_Stru,HSN", "tbl", regno, Convert.ToDateTime(dr2["DT"]).ToString("yyyy/MM/dd"), BillNo);
                        foreach (DataRow drd in ds13.Tables[0].Rows)
                        {
                            DataRow dr4 = dt2.NewRow();
                            dr4["DT"] = Convert.ToDateTime(dr2["dt"]);
                            dr4["Head"] = drd["Name"].ToString();
                            dr4["HSN"] = drd["HSN"].ToString();
                            // A null amount, from a head with no charge that day, prints as 0 and
                            // adds nothing to subtotal. A missing head name is treated the same
                            // way.
                            if (drd["Name"].ToString() == "")
                                dr4["Amount"] = 0;
                            else
                            {
                                if (drd["amt"].ToString() != "")
                                {
                                    dr4["Amount"] = Convert.ToDouble(drd["amt"]);
                                    subtotal += Convert.ToDouble(drd["amt"]);
                                }
                                else
                                {
                                    dr4["Amount"] = 0;
                                }
                            }
                            // sn takes the head's ORD instead of a running count, so a head keeps
                            // the same number on every day.
                            dr4["sn"] = Convert.ToInt32(drd["ORD"]);
                            double disc = 0;
                            // Discount is the summed Amount*Disc/100 of the head's charges that
                            // day. It adds to the bill's discount and is passed to CalculateTax
                            // along with the amount. Two charges of 500 at Disc 10 give 100.
                            if (drd["Discount"].ToString() != "")
                            {
                                discount += Convert.ToDouble(drd["Discount"]);
                                disc = Convert.ToDouble(drd["Discount"]);
                            }
                            // CalculateTax takes the tax structure, the amount and the discount as
                            // strings and returns one string for the loop below to split. Parts
                            // are separated by character 2, and each part's fields by character 1.
                            // Field 0 is matched to a tax name, field 1 is added as tax and field
                            // 2 as the taxable base.
                            string taxstr = global.objmain.CalculateTax(drd["Tax_Stru"].ToString(), Convert.ToDouble(dr4["Amount"]).ToString(), disc.ToString(), null);
                            string[] taxs = taxstr.Split(Convert.ToChar(2));
                            for (int k = 0; k <= taxs.Length - 1; k++)
                            {
                                string[] tax1 = taxs[k].Split(Convert.ToChar(1));
                                for (int j = 0; j <= cnt - 1; j++)
                                {
                                    // A part whose name matches no active tax code is ignored and
                                    // adds nothing to billamt. Each match adds into that code's
                                    // row, so the same tax over several heads and days sums into
                                    // one total.
                                    if (tax1[0] != null)
                                    {
                                        if (tax1[0].ToString() == tax[j, 0])
                                        {

                                            tax[j, 1] = (Convert.ToDouble(tax[j, 1]) + Convert.ToDouble(tax1[1])).ToString("0.00");
                                            tax[j, 2] = (Convert.ToDouble(tax[j, 2]) + Convert.ToDouble(tax1[2])).ToString("0.00");
                                            // At this point billamt collects only tax; the charge
                                            // amounts and discount are combined with it after all
                                            // days are done.
                                            billamt = billamt + Convert.ToDouble(tax1[1]);
                                        }

                                    }
                                }
                            }

                            // The head row is added after its tax has been counted, once per head
                            // per date.
                            dt2.Rows.Add(dr4);

                        }
                }
                // Builds the tax summary from the array. Only codes with a nonzero tax amount get
                // a row, and prnord is the code's position in prnord order. Codes that were never
                // matched are skipped, because their null amount converts to 0.
                DataTable dt4 = global.dttaxprn();
                for (int j = 0; j <= cnt - 1; j++)
                {
                    if (Convert.ToDouble(tax[j, 1]) != 0)
                    {
                        DataRow dr7 = dt4.NewRow();
                        dr7["taxable"] = Convert.ToDouble(tax[j, 2]).ToString("0.00");
                        dr7["tax"] = Convert.ToDouble(tax[j, 1]).ToString("0.00");
                        dr7["taxname"] = tax[j, 0].ToString();
                        dr7["prnord"] = j.ToString();
                        dt4.Rows.Add(dr7);
                    }
                }

                DataSet dss = QueryDataset("Select Amount,DT,Ref_No,SETT_DESC from FO_REC_TRN a,POS_SETTLEMENT_MST b where a.PAY_MODE=b.ID  and a.Status<>'C' and GR_No=@p0 and Bill_No=@p1", "tax", regno, BillNo);
                foreach (DataRow dr5 in dss.Tables[0].Rows)
                {
                    advance += Convert.ToDouble(dr5["Amount"]);
                }
                // For example, heads totalling 2000 with a discount of 200 and computed tax of 324
                // give a bill amount of 2000 - 200 + 324 = 2124.00; with 1000 paid the balance is
                // 1124.00.
                billamt = subtotal - discount+billamt;
                balance = billamt - advance;
                dr1["BillAmount"] = billamt.ToString("0.00");
                dr1["subtotal"] = subtotal.ToString("0.00");
                dr1["Advance"] = advance.ToString("0.00");
                dr1["Balance"] = balance.ToString("0.00");
                dr1["Discount"] = discount.ToString("0.00");
               
                dt1.Rows.Add(dr1);
                DataTable dt3 = new DataTable("hd");
                dt3.Columns.Add("compname", typeof(string));
                dt3.Columns.Add("add1", typeof(string));
                dt3.Columns.Add("add2", typeof(string));
                dt3.Columns.Add("add3", typeof(string));
                dt3.Columns.Add("phone", typeof(string));
                dt3.Columns.Add("web", typeof(string));
                dt3.Columns.Add("email", typeof(string));
                dt3.Columns.Add("mobile", typeof(string));
                dt3.Columns.Add("logo", typeof(byte[]));

                SqlDataAdapter da = new SqlDataAdapter("Select comp_Name,Add1,Add2,Add3,Phone,Email,WebSite from POS_COMP ", global.conn);
                DataSet ds11 = new DataSet();
                da.Fill(ds11);
                foreach (DataRow drw in ds11.Tables[0].Rows)
                {
                    DataRow dw = dt3.NewRow();
                    dw["compname"] = drw["comp_name"].ToString();
                    dw["add1"] = drw["add1"].ToString();
                    dw["add2"] = drw["add2"].ToString();
                    dw["add3"] = drw["add3"].ToString();
                    dw["Phone"] = "Phone: " + drw["Phone"].ToString();
                    dw["Email"] = "Email: " + drw["Email"].ToString();
                    dw["Web"] = "Website: " + drw["Website"].ToString();
                    DataSet dc = global.GetDataset("Select Report_logo from POS_config", "tbl");
                    foreach (DataRow drc in dc.Tables[0].Rows)
                    {
                        dw["logo"] = drc["Report_logo"];

                    }
                    dt3.Rows.Add(dw);
                }



                ReportDocument rpt = new FO_BILL_PRINT_FORMAT1();
                rpt.SetDataSource(dt1);
                // Subreport indexes for this layout are 0 for day-by-head rows, 1 for the company
                // header, 2 for payments and 3 for the tax summary.
                rpt.Subreports[3].SetDataSource(dt4);
                rpt.Subreports[1].SetDataSource(dt3);
                rpt.Subreports[2].SetDataSource(dss.Tables[0]);
                rpt.Subreports[0].SetDataSource(dt2);

                if (!Directory.Exists(Application.StartupPath + "/Doc"))
                    Directory.CreateDirectory(Application.StartupPath + "/Doc");
                if (File.Exists(Application.StartupPath + "/DOC/fobill.PDF"))
                    File.Delete(Application.StartupPath + "/DOC/fobill.PDF");
                rpt.ExportToDisk(ExportFormatType.PortableDocFormat, Application.StartupPath + "/DOC/fobill.PDF");
                global.objmain.showReportViewerModal(rpt);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Error");
                return false;
            }
        }

        DataSet QueryDataset(string query, string table, params object[] values)
        {
            SqlCommand cmd = new SqlCommand(query, global.conn);
            for (int k = 0; k < values.Length; k++)
                cmd.Parameters.AddWithValue("@p" + k, values[k] ?? DBNull.Value);
            SqlDataAdapter adapter = new SqlDataAdapter(cmd);
            DataSet result = new DataSet();
            adapter.Fill(result, table);
            return result;
        }


    }
}

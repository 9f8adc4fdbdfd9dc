/*
 * Drives the lookups behind the check-in form. It fills combos and grids from the database,
 * reloads an open registration or a reservation into the fields, searches guests in a pop-up
 * panel, and prices room rows from the rate and tax tables. fillcheckindetail sets txtGuestID
 * before it calls fillguestdetail, which reads that box, and then calls addpaxdetail and
 * adroomdetail. Those two replace the rows of the shared tables global.dtadpaxes and
 * global.dtaddrooms. Every query runs on global.conn, either through getdatasetbyvalue, which
 * binds one parameter, or through global.GetDataset with text built in place. The form-level flags
 * editmode and existing are only ever set to "y" here.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft;
namespace FrontOffice
{
    public partial class frmcheckin : Form
    {
        private DataSet getdatasetbyvalue(string sql, string paramName, object value)
        {
            SqlDataAdapter da = new SqlDataAdapter(sql, global.conn);
            // AddWithValue takes the SQL type from the .NET value. Every caller here passes a
            // string, so the parameter goes out as text.
            da.SelectCommand.Parameters.AddWithValue(paramName, value ?? DBNull.Value);
            DataSet ds = new DataSet();
            da.Fill(ds);
            return ds;
        }
        /// <summary>
        /// Returns true when FO_Block_Room has at least one row for the room whose From_Date to
        /// To_Date range covers global.AppDate, with both ends inclusive. For example, a block from
        /// the 10th to the 12th matches an AppDate of the 10th, 11th or 12th, but not the 13th.
        /// </summary>
        private bool findblockedroom(string roomno)
        {
            bool iTrue = false;
            DataSet ds;
            // The room number is a parameter, while AppDate is embedded as yyyy/MM/dd text that
            // the server compares with the date columns.
            ds = getdatasetbyvalue("select * from FO_Block_Room where Room_No=@RoomNo and From_Date<='" + global.AppDate.ToString("yyyy/MM/dd") + "' and To_Date>='" + global.AppDate.ToString("yyyy/MM/dd") + "'", "@RoomNo", roomno);
            // The loop only records that rows exist, so one matching row or several give the same
            // true.
            foreach (DataRow rw in ds.Tables[0].Rows)
            {
                iTrue = true;
            }
            return iTrue;
        }
        /// <summary>
        /// Rebuilds cboroomNo from the rooms for the property that global.objmain.Get_PropertyId()
        /// returns, keeping only rows with status 'A' and Room_Status 'V'. A room is then dropped
        /// if it is already typed into column 0 of grdrooms, or if findblockedroom reports a block
        /// on AppDate.
        /// </summary>
        private void bindroomno()
        {
            // The list is cleared first, so calling this again after grid edits does not add rooms
            // twice.
            cboroomNo.Items.Clear();
            SqlDataAdapter da = new SqlDataAdapter("select * from FO_ROOM_MST where status='A' and Room_Status='V' and Property_ID='"+ global.objmain.Get_PropertyId().ToString() +"'", global.conn);
            DataSet ds = new DataSet();
            da.Fill(ds);
            foreach (DataRow rw in ds.Tables[0].Rows)
            {
                bool iTrue = false;
                // A linear scan over every grid row, including the empty new row. The match is on
                // the formatted text, so the value must be identical to RoomNo as the database
                // returns it.
                for (int j = 0; j <= grdrooms.Rows.Count - 1; j++)
                {
                    if (grdrooms.Rows[j].Cells[0].FormattedValue.ToString() == rw["RoomNo"].ToString())
                    {
                        iTrue = true;
                    }
                }

                if (!iTrue)
                {
                    // The block check runs only for rooms not already in the grid. That saves one
                    // query for each room already taken.
                    if (!findblockedroom(rw["RoomNo"].ToString()))
                        cboroomNo.Items.Add(rw["RoomNo"].ToString());
                }
            }

        }
        private void btnExtraPaxInfo_Click(object sender, EventArgs e)
        {
            frmextrapaxinfo ob = new frmextrapaxinfo();
            ob.ShowDialog();
        }

        private void btnAddRooms_Click(object sender, EventArgs e)
        {
            frmAddRooms fa = new frmAddRooms();
            fa.ShowDialog();
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds the registration-number lookup over open check-ins: the detail row with SN 1 and
        /// status 'I', joined to guests with flag 'F'. The lists c (column expressions), h
        /// (headings) and w (widths) are index-aligned, one entry per column. The string
        /// Help_MultiColumn returns becomes txtRegNo.
        /// </summary>
        private void btnreghelp_Click(object sender, EventArgs e)
        {
            ArrayList c = new ArrayList();
            c.Add("b.GR_No");
            c.Add("b.DT");
            c.Add("c.GuestName");
            ArrayList h = new ArrayList();
            h.Add("Reg No");
            h.Add("Date");
            h.Add("Guest Name");
            ArrayList w = new ArrayList();
            w.Add(120);
            w.Add(100);
            w.Add(350);
            string str = "select " + Convert.ToChar(1) + "  from FO_Checkin_Detail b,POS_Guest c  where" + "    b.SN=1 and b.GuestID=c.ID and c.Flag='F' and b.status='I'";
            txtRegNo.Text = global.objmain.Help_MultiColumn(str, c, h, "Reg. Number Help", 100, 300, w);
            // This runs even when the lookup returns nothing. fillcheckindetail then finds no
            // header row, but the pax and room tables are still cleared.
            fillcheckindetail();
        }
        /// <summary>
        /// Loads one open registration for editing. The header joins to its SN 1 detail row with
        /// status 'I'. C_Type is mapped 'D' to Direct and 'C' to Company, and any other code,
        /// including empty, to OTA/Travel Agent. The guest is then loaded, followed by the extra
        /// pax and the extra rooms.
        /// </summary>
        private void fillcheckindetail()
        {
            DataSet ds;
            // Single quotes in the number are doubled so the text stays one SQL string literal.
            ds = global.GetDataset("select * from FO_Checkin a, Fo_Checkin_Detail b where a.GR_No=b.GR_No and b.SN=1 and b.Status='I' and a.GR_No='" + txtRegNo.Text.Replace("'", "''") + "'", "tbl");
            foreach (DataRow rw in ds.Tables[0].Rows)
            {
                // editmode is set only when a row is found. With no match it keeps whatever value
                // it held before.
                editmode = "y";
                if (rw["C_Type"].ToString() == "D")
                    cborefby.Text = "Direct";
                else if (rw["C_Type"].ToString() == "C")
                    cborefby.Text = "Company";
                else
                    cborefby.Text = "OTA/Travel Agent";
                // All four date and time columns must hold values, because Convert.ToDateTime
                // throws on DBNull and nothing in this method catches it.
                dtparrdate.Value = Convert.ToDateTime(rw["ARRIVAL_Date"]);
                dtparrtime.Value = Convert.ToDateTime(rw["Arrival_Time"]);
                dtpdepdate.Value = Convert.ToDateTime(rw["Exp_Dep"]);
                dtpdeptime.Value = Convert.ToDateTime(rw["Exp_Time"]);
                txtDiscper.Text = rw["Disc"].ToString();
                txtRefNo.Text = rw["Booking_No"].ToString();
                cboVisitPurpose.Text = rw["Visit_Purpose"].ToString();
                txtAboutCheckin.Text = rw["Remark"].ToString();
                // txtGuestID has to be set before fillguestdetail runs, because that method builds
                // its query from this text box.
                txtGuestID.Text = rw["GuestID"].ToString();
                fillguestdetail();
            }

            // These two calls run whatever the header query returned, and each clears its global
            // table before filling it.
            addpaxdetail();
            adroomdetail();

        }
        /// <summary>
        /// Replaces every row of global.dtadpaxes with the FO_Checkin_Pax_Detail rows of the
        /// current registration. Room_No is written as empty and every other value is copied as
        /// text into the lower-case columns that the table expects.
        /// </summary>
        private void addpaxdetail()
        {
            global.dtadpaxes.Rows.Clear();
            DataSet ds;
            ds = global.GetDataset("select * from FO_Checkin_Pax_Detail where GR_No='" + txtRegNo.Text.Replace("'", "''") + "'", "tbl");
            foreach (DataRow rw in ds.Tables[0].Rows)
            {
                DataRow roww = global.dtadpaxes.NewRow();
                roww["Room_No"] = "";
                roww["Title"] = rw["Title"].ToString();
                roww["Name"] = rw["GuestName"].ToString();
                roww["address"] = rw["Address"].ToString();
                roww["nationality"] = rw["Nationality"].ToString();
                roww["age"] = rw["Age"].ToString();
                roww["sex"] = rw["Sex"].ToString();
                roww["relation"] = rw["Relation"].ToString();
                global.dtadpaxes.Rows.Add(roww);
            }

        }
        /// <summary>
        /// Replaces every row of global.dtaddrooms with the registration's detail rows other than
        /// SN 1 that are still status 'I', with each guest's name and address taken from POS_Guest.
        /// SN 1 is left out because fillcheckindetail has already shown it in the main fields.
        /// </summary>
        private void adroomdetail()
        {
            global.dtaddrooms.Rows.Clear();
            DataSet ds;
            ds = global.GetDataset("select * from FO_Checkin a, Fo_Checkin_Detail b,POS_Guest C where b.GuestID=c.ID and c.Flag='F' and " + " a.GR_No=b.GR_No and b.SN<>1 and b.Status='I' and a.GR_No='" + txtRegNo.Text.Replace("'", "''") + "'", "tbl");
            foreach (DataRow rw in ds.Tables[0].Rows)
            {
                DataRow roww = global.dtaddrooms.NewRow();
                roww["Room_No"] = rw["Room_No"].ToString();
                roww["Title"] = rw["Title"].ToString();
                roww["Name"] = rw["GuestName"].ToString();
                roww["address"] = rw["Address"].ToString();
                roww["nationality"] = rw["Nationality"].ToString();
                roww["mealplan"] = rw["Meal_Plan"].ToString();
                roww["adult"] = rw["Adult"].ToString();
                roww["minor"] = rw["Minor"].ToString();
                roww["tariff"] = Convert.ToDouble(rw["Tariff"]).ToString("0.00");
                roww["taxstru"] = rw["Tax_Stru"].ToString();
                roww["extrabed"] = rw["Extra_Bed"].ToString();
                roww["lddisc"] = rw["Disc"].ToString();
                global.dtaddrooms.Rows.Add(roww);
            }


        }

        private void cboCheckinType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Return moves focus to the next field in the entry order. The KeyDown handlers of
        /// txtIDNo, txtAboutCheckin and dtpdepdate follow the same pattern.
        /// </summary>
        private void cboCheckinType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                cboTitle.Focus();
        }

        private void txtIDNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                dtpdepdate.Focus();
        }

        /// <summary>
        /// When a company with a bound value is selected, its FO_Company_Master record fills the
        /// address lines, the GST number and the city, state and country combos. If the text is
        /// empty or no value is selected, only the GST and address boxes are cleared, and city,
        /// state and country keep their previous selections.
        /// </summary>
        private void cbocompanyName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbocompanyName.Text != "")
                {
                    // SelectedValue is null when no bound item is selected, so the branch below
                    // clears the fields instead of querying.
                    if (cbocompanyName.SelectedValue != null)
                    {
                        DataSet ds = getdatasetbyvalue("Select * from FO_Company_Master where ID=@ID ", "@ID", cbocompanyName.SelectedValue.ToString());
                        foreach (DataRow rw in ds.Tables[0].Rows)
                        {
                            txtAddressLine1.Text = rw["Address_LINE1"].ToString();
                            txtAddressLine2.Text = rw["Address_LINE2"].ToString();
                            txtgstno.Text = rw["GST_No"].ToString();
                            if (rw["city"].ToString() != "")
                            {
                                // Setting SelectedValue selects the item with that value. Text is
                                // then set from the item that ended up selected. Empty city, state
                                // or country columns leave the current selection as it is.
                                cbocity.SelectedValue = rw["city"].ToString();
                                cbocity.Text = cbocity.GetItemText(cbocity.SelectedItem);
                            }
                            if (rw["state"].ToString() != "")
                            {
                                cboState.SelectedValue = rw["state"].ToString();
                                cboState.Text = cboState.GetItemText(cboState.SelectedItem);
                            }
                            if (rw["country"].ToString() != "")
                            {
                                cbocountry.SelectedValue = rw["country"].ToString();
                                cbocountry.Text = cbocountry.GetItemText(cbocountry.SelectedItem);
                            }
                        }
                    }
                    else
                    {
                        txtgstno.Text = "";
                        txtAddressLine1.Text = "";
                        txtAddressLine2.Text = "";
                    }
                }
                else
                {
                    txtgstno.Text = "";
                    txtAddressLine1.Text = "";
                    txtAddressLine2.Text = "";
                }
            }
            catch
            {
            }
        }

        private void txtAboutCheckin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                cboroomNo.Focus();
        }

        private void txtguestname_Enter(object sender, EventArgs e)
        {
        }

        private void txtguestname_Leave(object sender, EventArgs e)
        {
        }

        private void txtguestname_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Loads the POS_Guest row whose ID is the text in txtGuestID and whose flag is 'F' into
        /// the guest fields. Empty company, city, state, country, dob, dom or nationality columns
        /// are skipped, so those controls keep their earlier values.
        /// </summary>
        private void fillguestdetail()
        {
            DataSet ds;
            ds = global.GetDataset("select * from POS_Guest where ID='" + txtGuestID.Text.Replace("'", "''") + "' and Flag='F'", "tbl");
            foreach (DataRow rw in ds.Tables[0].Rows)
            {
                // existing becomes "y" only when a guest row matched. A failed lookup leaves the
                // flag unchanged.
                existing = "y";
                txtguestname.Text = rw["GuestName"].ToString();
                if (rw["company"].ToString() != "")
                {
                    cbocompanyName.SelectedValue = rw["Company"].ToString();
                    cbocompanyName.Text = cbocompanyName.GetItemText(cbocompanyName.SelectedItem);
                }
                txtAddressLine1.Text = rw["Address_Line1"].ToString();
                txtAddressLine2.Text = rw["Address_Line2"].ToString();

                if (rw["city"].ToString() != "")
                {
                    cbocity.SelectedValue = rw["City"].ToString();
                    cbocity.Text = cbocity.GetItemText(cbocity.SelectedItem);
                }
                if (rw["state"].ToString() != "")
                {
                    cboState.SelectedValue = rw["state"].ToString();
                    cboState.Text = cboState.GetItemText(cboState.SelectedItem);
                }
                if (rw["country"].ToString() != "")
                {
                    cbocountry.SelectedValue = rw["country"].ToString();
                    cbocountry.Text = cbocountry.GetItemText(cbocountry.SelectedItem);
                }
                txtage.Text = rw["Age"].ToString();
                txtPhone.Text = rw["Phone"].ToString();
                txtEmail.Text = rw["Email"].ToString();
                // Only "F" gives Female. Any other code, including an empty one, shows Male.
                if (rw["Sex"].ToString() == "F")
                    cbosex.Text = "Female";
                else
                    cbosex.Text = "Male";
                cboIdtype.Text = rw["ID_Type"].ToString();
                txtIDNo.Text = rw["ID_No"].ToString();
                // DBNull turns into an empty string here, so a missing birth date or anniversary
                // skips its masked box. The birth date is written as day/month/four-digit year,
                // and the anniversary as day/month only.
                if (rw["dob"].ToString() != "")
                    mskdob.Text = Convert.ToDateTime(rw["dob"]).ToString("dd/MM/yyyy");
                if (rw["dom"].ToString() != "")
                    mskdom.Text = Convert.ToDateTime(rw["dom"]).ToString("dd/MM");
                if (rw["Nationality"].ToString() != "")
                {
                    cboNationality.SelectedValue = rw["Nationality"].ToString();
                    cboNationality.Text = cboNationality.GetItemText(cboNationality.SelectedItem);
                }
            }
        }

        /// <summary>
        /// Clicking a row header loads the guest whose ID is in column 0, along with the photo
        /// files &lt;ID&gt;.png and &lt;ID&gt;ID.png from the Photo folder under ServerPath(). When
        /// a file is missing, the picture box keeps the image it already had.
        /// </summary>
        private void grdguest_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (grdguest.Rows[e.RowIndex].Cells[0].FormattedValue.ToString() != "")
            {
                txtGuestID.Text = grdguest.Rows[e.RowIndex].Cells[0].FormattedValue.ToString();
                fillguestdetail();
                txtguestname.Focus();
                if (File.Exists(global.objmain.ServerPath() + "/Photo/" + txtGuestID.Text + ".png"))
                {
                    // ReadAllBytes closes the file at once, so the file is not held open while the
                    // image is shown. The MemoryStream is left undisposed, as Image.FromStream
                    // needs its stream for as long as the image is used.
                    picPhoto.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(global.objmain.ServerPath() + "/Photo/" + txtGuestID.Text + ".png")));
                }
                if (File.Exists(global.objmain.ServerPath() + "/Photo/" + txtGuestID.Text + "ID.png"))
                {
                    picid.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(global.objmain.ServerPath() + "/Photo/" + txtGuestID.Text + "ID.png")));
                }
                pnlguest.Visible = false;
            }
        }

        private void txtGuestID_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Return closes the search panel. Right or Down moves focus into grdguest, whose Return
        /// handler picks the highlighted guest.
        /// </summary>
        private void txtguestname_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                pnlguest.Visible = false;
                return;
            }
            if ((e.KeyCode == Keys.Right) || (e.KeyCode == Keys.Down))
            {
                grdguest.Focus();
                return;
            }
        }

        /// <summary>
        /// Return in the grid loads the guest the same way a row-header click does, but it does not
        /// load the photos.
        /// </summary>
        private void grdguest_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The guest is loaded from the selected row. Having no selection throws, and
                    // the catch ignores it.
                    if (grdguest.SelectedRows[0].Cells[0].Value != null)
                    {
                        txtGuestID.Text = grdguest.SelectedRows[0].Cells[0].Value.ToString();
                        fillguestdetail();
                        txtguestname.Focus();
                        pnlguest.Visible = false;
                    }
                }
            }
            catch
            {
            }
        }

        private void dtpdepdate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtDiscAmt.Focus();
            }
        }

        /// <summary>
        /// Copies the reservation with this number and property into the form: LD_Disc goes into
        /// the discount percentage, the guest is loaded through fillguestdetail, and then the
        /// arrival and departure dates are set. A null date throws, because nothing here catches
        /// it.
        /// </summary>
        private void fillreservationdetail()
        {
            DataSet ds;
            ds = global.GetDataset("select * from FO_Reservation where Res_No='" + txtReservationNo.Text.Replace("'", "''") + "' and Property_ID='" + global.objmain.Get_PropertyId().ToString()+ "'", "tbl");
            foreach (DataRow rw in ds.Tables[0].Rows)
            {
                txtDiscper.Text = rw["LD_Disc"].ToString();
                txtGuestID.Text = rw["GuestID"].ToString();
                fillguestdetail();
                dtparrdate.Value = Convert.ToDateTime(rw["Arrival_Date"]);
                dtpdepdate.Value=Convert.ToDateTime(rw["Departure_Date"]);
            }
        }

        /// <summary>
        /// Lists the reservations whose GR_No is empty, joined to guests with flag 'F'. The details
        /// are filled only when the lookup returns a non-empty number, so a cancelled lookup
        /// changes nothing.
        /// </summary>
        private void btnreshelp_Click(object sender, EventArgs e)
        {
            ArrayList c = new ArrayList();
            c.Add("b.Res_No");
            c.Add("b.DT");
            c.Add("c.GuestName");
            ArrayList h = new ArrayList();
            h.Add("Res. No.");
            h.Add("Date");
            h.Add("Guest Name");
            ArrayList w = new ArrayList();
            w.Add(120);
            w.Add(100);
            w.Add(350);
            string str = "select " + Convert.ToChar(1) + "  from FO_Reservation b,POS_Guest c  where" + "    b.GuestID=c.ID and c.Flag='F' and b.GR_No=''";
            txtReservationNo.Text = global.objmain.Help_MultiColumn(str, c, h, "Res. Number Help", 100, 300, w);
            if (txtReservationNo.Text != "")
            {
                fillreservationdetail();
            }
        }
        /// <summary>
        /// pnlguest is the guest search panel. It is hidden by btnpnlclose, by commandclose, by
        /// Return in txtguestname and by picking a guest from the grid.
        /// </summary>
        private void btnguesthelp_Click(object sender, EventArgs e)
        {
            pnlguest.Visible = true;
        }

        private void btnpnlclose_Click(object sender, EventArgs e)
        {
            pnlguest.Visible = false;
        }

        /// <summary>
        /// The radio handlers only change the caption. btns_Click and commands_Click check which
        /// option is Checked when they run.
        /// </summary>
        private void optphone_CheckedChanged(object sender, EventArgs e)
        {
            lblcap.Text = "Phone";
        }

        private void optcompany_CheckedChanged(object sender, EventArgs e)
        {
            lblcap.Text = "Company";
        }

        private void optname_CheckedChanged(object sender, EventArgs e)
        {
            lblcap.Text = "Name";
        }

        /// <summary>
        /// Searches flag 'F' guests by a substring of the name, the phone or the company name. Each
        /// hit is joined to the guest's latest check-in detail by DT. An empty search box does
        /// nothing, and if no option is checked the grid is left untouched.
        /// </summary>
        private void btns_Click(object sender, EventArgs e)
        {
            if (txtsearch.Text != "")
            {
                DataSet ds;
                if (optname.Checked == true)
                {

                    // The left joins keep guests who have no company or no check-in, whose date
                    // and tariff then show as empty text. The max(DT) subquery keeps only the
                    // latest detail rows, and DISTINCT merges rows that repeat when several
                    // details share that latest DT.
                    ds = global.GetDataset("select distinct a.GuestID,a.GuestName,a.Phone,b.GuestName As Company,d.dt,d.tariff from POS_Guest a left outer join POS_Guest b on a.Company=b.ID and b.Flag='C' left outer join FO_Checkin_Detail d on a.ID=d.GuestID and  d.DT=(select max(DT) from FO_Checkin_Detail e where d.Guestid=e.guestid) where a.Flag='F' and a.GuestName like '%" + txtsearch.Text.Replace("'", "''") + "%'", "tbl");
                    // The grid is cleared only after the query returns, so a query that throws
                    // leaves the earlier results on screen.
                    grdguest.Rows.Clear();
                    foreach (DataRow rw in ds.Tables[0].Rows)
                    {
                        // The grid columns are filled in this order: guest ID, name, phone,
                        // company, latest check-in date and tariff. Later code reads column 0 as
                        // the guest ID.
                        string[] row = { rw[0].ToString(), rw[1].ToString(), rw[2].ToString(), rw[3].ToString(), rw["dt"].ToString(), rw["Tariff"].ToString() };
                        grdguest.Rows.Add(row);
                    }
                }
                else if (optphone.Checked == true)
                {
                    ds = global.GetDataset("select distinct a.ID,a.GuestName,a.Phone,b.GuestName As Company,d.dt,d.tariff from POS_Guest a left outer join POS_Guest b on a.Company=b.GuestID and b.Flag='C' left outer join FO_Checkin_Detail d on a.GuestID=d.GuestID and  d.DT=(select max(DT) from FO_Checkin_Detail e where d.Guestid=e.guestid) where a.Flag='F' and a.phone like '%" + txtsearch.Text.Replace("'", "''") + "%'", "tbl");
                    grdguest.Rows.Clear();
                    foreach (DataRow rw in ds.Tables[0].Rows)
                    {
                        string[] row = { rw[0].ToString(), rw[1].ToString(), rw[2].ToString(), rw[3].ToString(), rw["dt"].ToString(), rw["Tariff"].ToString() };
                        grdguest.Rows.Add(row);
                    }
                }
                else if (optcompany.Checked == true)
                {
                    ds = global.GetDataset("select distinct a.ID,a.GuestName,a.Phone,b.GuestName As Company,d.dt,d.tariff from POS_Guest a left outer join POS_Guest b on a.Company=b.GuestID and b.Flag='C' left outer join FO_Checkin_Detail d on a.GuestID=d.GuestID and  d.DT=(select max(DT) from FO_Checkin_Detail e where d.Guestid=e.guestid) where a.Flag='F' and b.GuestName like '%" + txtsearch.Text.Replace("'", "''") + "%'", "tbl");
                    grdguest.Rows.Clear();
                    foreach (DataRow rw in ds.Tables[0].Rows)
                    {
                        string[] row = { rw[0].ToString(), rw[1].ToString(), rw[2].ToString(), rw[3].ToString(), rw["dt"].ToString(), rw["Tariff"].ToString() };
                        grdguest.Rows.Add(row);
                    }
                }
            }
        }

        private void grdguest_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void commandclose_Click(object sender, EventArgs e)
        {
            pnlguest.Visible = false;
        }

        private void grdrooms_Enter(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Makes the entered cell current and puts it straight into edit mode, so typing starts
        /// editing at once. The true argument selects all the existing text in the editor.
        /// </summary>
        private void grdrooms_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewCell cell = grdrooms.Rows[e.RowIndex].Cells[e.ColumnIndex];
            grdrooms.CurrentCell = cell;
            grdrooms.BeginEdit(true);

        }

        /// <summary>
        /// Returns the TaxStruName for a tax structure ID, or an empty string when no row matches.
        /// If several rows match, the last one read wins.
        /// </summary>
        private string findtaxName(string id)
        {
            string sReturn = "";
            DataSet ds;
            ds = getdatasetbyvalue("select TaxStruName from POS_TAXSTRU where ID=@ID", "@ID", id);
            foreach (DataRow rw in ds.Tables[0].Rows)
            {

                sReturn = rw["TaxStruName"].ToString();
            }
            return sReturn;

        }

        /// <summary>
        /// Prices a room row once column 0 (room), column 1 (meal plan) and column 2 (pax count)
        /// all hold text. A count above 1 reads the plan's _Double rate, and a count of exactly 1
        /// reads the _Single rate. For example, "CP" with 2 reads CP_Double. Changes to column 6
        /// are ignored, so ticking that box does not reprice the row.
        /// </summary>
        private void grdrooms_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (grdrooms.Rows[e.RowIndex].Cells[0].FormattedValue.ToString() != "" && grdrooms.Rows[e.RowIndex].Cells[1].FormattedValue.ToString() != "" && grdrooms.Rows[e.RowIndex].Cells[2].FormattedValue.ToString() != "" && e.ColumnIndex != 6)
                {
                    DataSet ds = new DataSet();
                    string roomno = grdrooms.Rows[e.RowIndex].Cells[0].FormattedValue.ToString().Replace("'", "''");
                    // A count of 0 or below, or an unknown plan code, leaves ds as a DataSet with
                    // no tables. ds.Tables[0] then throws, the catch swallows it, and neither the
                    // tariff nor the tax is touched. Text that is not a number fails in the same
                    // silent way.
                    if (Convert.ToDouble(grdrooms.Rows[e.RowIndex].Cells[2].FormattedValue.ToString()) > 1)
                    {
                        if (grdrooms.Rows[e.RowIndex].Cells[1].FormattedValue.ToString() == "EP")
                            ds = global.GetDataset("select EP_Double from FO_Room_Rate where Room_No='" + roomno + "'", "tbl");
                        else if (grdrooms.Rows[e.RowIndex].Cells[1].FormattedValue.ToString() == "CP")
                            ds = global.GetDataset("select CP_Double from FO_Room_Rate where Room_No='" + roomno + "'", "tbl");
                        else if (grdrooms.Rows[e.RowIndex].Cells[1].FormattedValue.ToString() == "MAP")
                            ds = global.GetDataset("select MAP_Double from FO_Room_Rate where Room_No='" + roomno + "'", "tbl");
                        else if (grdrooms.Rows[e.RowIndex].Cells[1].FormattedValue.ToString() == "AP")
                            ds = global.GetDataset("select AP_Double from FO_Room_Rate where Room_No='" + roomno + "'", "tbl");

                    }
                    else if (Convert.ToDouble(grdrooms.Rows[e.RowIndex].Cells[2].FormattedValue.ToString()) == 1)
                    {
                        if (grdrooms.Rows[e.RowIndex].Cells[1].FormattedValue.ToString() == "EP")
                            ds = global.GetDataset("select EP_Single from FO_Room_Rate where Room_No='" + roomno + "'", "tbl");
                        else if (grdrooms.Rows[e.RowIndex].Cells[1].FormattedValue.ToString() == "CP")
                            ds = global.GetDataset("select CP_Single from FO_Room_Rate where Room_No='" + roomno + "'", "tbl");
                        else if (grdrooms.Rows[e.RowIndex].Cells[1].FormattedValue.ToString() == "MAP")
                            ds = global.GetDataset("select MAP_Single from FO_Room_Rate where Room_No='" + roomno + "'", "tbl");
                        else if (grdrooms.Rows[e.RowIndex].Cells[1].FormattedValue.ToString() == "AP")
                            ds = global.GetDataset("select AP_Single from FO_Room_Rate where Room_No='" + roomno + "'", "tbl");
                    }
                    foreach (DataRow rw in ds.Tables[0].Rows)
                    {
                        // Column 6 must format as a boolean. When it reads True, the tariff
                        // already in column 4 is kept instead of the table rate.
                        if (rw[0].ToString() != "")
                            if (!(Convert.ToBoolean(grdrooms.Rows[e.RowIndex].Cells[6].FormattedValue.ToString())))
                                grdrooms.Rows[e.RowIndex].Cells[4].Value = (Convert.ToDouble(rw[0]).ToString("0.00"));
                    }
                    if (grdrooms.Rows[e.RowIndex].Cells[4].FormattedValue.ToString() != "")
                    {
                        // The invariant culture keeps '.' as the decimal separator in the SQL text
                        // on any locale, so 2500.5 is written as "2500.5".
                        string amount = Convert.ToDouble(grdrooms.Rows[e.RowIndex].Cells[4].FormattedValue.ToString()).ToString(System.Globalization.CultureInfo.InvariantCulture);
                        // A band matches when From_Amount < amount <= To_Amount. With From 1000
                        // and To 2500, an amount of 2500 matches but 1000 does not.
                        DataSet ds1 = global.GetDataset("select * from FO_TAX_TEMPLATE where " + amount + " >From_Amount and To_Amount >=" + amount, "tbl");
                        foreach (DataRow ss in ds1.Tables[0].Rows)
                        {
                            // If the bands overlap, the last matching row sets column 5.
                            grdrooms.Rows[e.RowIndex].Cells[5].Value = (findtaxName(ss["TAXID"].ToString()));
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Returns the Name for a company master ID, or an empty string when no row matches.
        /// </summary>
        private string findcompanyname(string compid)
        {
            string sReturn = "";
            DataSet ds;
            ds = getdatasetbyvalue("Select Name from FO_Company_Master where ID=@ID", "@ID", compid);
            foreach (DataRow rw in ds.Tables[0].Rows)

            {
                sReturn = rw["Name"].ToString();
            }
            return sReturn;
        }

        /// <summary>
        /// Fills the guest grid row by row from POS_Guest by name, phone or company name. For each
        /// guest it runs one more query over all of that guest's check-in details, plus a
        /// company-name query when a company is set. The grid is cleared before any query runs, and
        /// an empty search text is still sent as the pattern '%%'.
        /// </summary>
        private void commands_Click(object sender, EventArgs e)
        {
            string dt = "";
            string tariff = "";
            string mp = "";
            grdguest.Rows.Clear();
            if (optname.Checked == true)
            {
                DataSet ds = global.GetDataset("select * from POS_Guest where GuestName like '%" + txtsearch.Text.Replace("'", "''") + "%'", "tbl");

                foreach (DataRow rw in ds.Tables[0].Rows)
                {
                    // These values are reset for each guest, so a guest with no check-ins shows
                    // blanks instead of the previous guest's values.
                    dt = ""; tariff = ""; mp = "";
                    DataSet ds1 = getdatasetbyvalue("Select * from FO_Checkin_Detail where GuestID=@GuestID", "@GuestID", rw["ID"].ToString());
                    foreach (DataRow rw1 in ds1.Tables[0].Rows)
                    {
                        // Each detail row overwrites the previous one, so the values shown come
                        // from the last row read. There is no ORDER BY, so that row is whichever
                        // the server returns last.
                        dt = Convert.ToDateTime(rw1["DT"]).ToString("dd/MM/yyyy");
                        tariff = Convert.ToDouble(rw1["Tariff"]).ToString("0.00");
                        mp = rw1["Meal_Plan"].ToString();
                    }
                    string comp = rw["Company"].ToString();
                    if (comp != "")
                    {
                        comp = findcompanyname(comp);
                    }
                    // This branch fills seven columns: ID, name, phone, company name, date, tariff
                    // and meal plan.
                    string[] row = { rw["ID"].ToString(), rw["GuestName"].ToString(), rw["Phone"].ToString(), comp, dt, tariff, mp };
                    grdguest.Rows.Add(row);
                }

            }
            else if (optphone.Checked == true)
            {
                DataSet ds = global.GetDataset("select * from POS_Guest where Phone like '%" + txtsearch.Text.Replace("'", "''") + "%'", "tbl");
                foreach (DataRow rw in ds.Tables[0].Rows)
                {
                    dt = ""; tariff = ""; mp = "";
                    DataSet ds1 = getdatasetbyvalue("Select * from FO_Checkin_Detail where GuestID=@GuestID", "@GuestID", rw["ID"].ToString());
                    foreach (DataRow rw1 in ds1.Tables[0].Rows)
                    {
                        dt = Convert.ToDateTime(rw1["DT"]).ToString("dd/MM/yyyy");
                        tariff = Convert.ToDouble(rw1["Tariff"]).ToString("0.00");
                        mp = rw1["Meal_Plan"].ToString();
                    }
                    string comp = rw["Company"].ToString();
                    if (comp != "")
                    {
                        comp = findcompanyname(comp);
                    }
                    string[] row = { rw["ID"].ToString(), rw["GuestName"].ToString(), rw["Phone"].ToString(), comp, dt, tariff, mp };

                    grdguest.Rows.Add(row);
                }
            }
            else if (optcompany.Checked == true)
            {
                DataSet ds = global.GetDataset("select * from POS_Guest where Company in(Select ID from FO_Company_Master where Name like '%" + txtsearch.Text.Replace("'", "''") + "%')", "tbl");

                foreach (DataRow rw in ds.Tables[0].Rows)
                {
                    dt = ""; tariff = ""; mp = "";
                    DataSet ds1 = getdatasetbyvalue("Select * from FO_Checkin_Detail where GuestID=@GuestID", "@GuestID", rw["ID"].ToString());
                    foreach (DataRow rw1 in ds1.Tables[0].Rows)
                    {
                        dt = Convert.ToDateTime(rw1["DT"]).ToString("dd/MM/yyyy");
                        tariff = Convert.ToDouble(rw1["Tariff"]).ToString("0.00");
                        mp = rw1["Meal_Plan"].ToString();
                    }
                    string comp = rw["Company"].ToString();
                    if (comp != "")
                    {
                        comp = findcompanyname(comp);
                    }
                    string[] row = { rw["ID"].ToString(), rw["GuestName"].ToString(), rw["Phone"].ToString(), comp, dt, tariff, mp };
                    grdguest.Rows.Add(row);
                }
            }
        }

        private void txtsearch_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Binds cboVisitPurpose to the POS_Online_Mst rows flagged 'VP', with Description shown
        /// and ID as the value. The display and value members are set before the data source, so
        /// the first binding already uses them. Clearing Text afterwards makes the box start blank
        /// instead of showing the first item.
        /// </summary>
        private void bindvisitpurpose()
        {
            DataSet ds = global.GetDataset("Select ID,Description from POS_Online_Mst where FLAG='VP'", "Tbl");
            cboVisitPurpose.DisplayMember = "Description";
            cboVisitPurpose.ValueMember = "ID";
            cboVisitPurpose.DataSource = ds.Tables[0];
            cboVisitPurpose.Text = "";
        }

        /// <summary>
        /// Rebinds after showOnlineMaster returns, so the combo reflects the table as it stands
        /// after that call.
        /// </summary>
        private void btnVisitHelp_Click(object sender, EventArgs e)
        {
            global.objmain.showOnlineMaster("VP");
            bindvisitpurpose();
        }

        /// <summary>
        /// Paints a vertical gradient between the two form colours and then a 3-pixel outset border
        /// on all four edges. The brush is sized to the form's client area, not the group box's,
        /// and the group box's Graphics clips it. LinearGradientBrush throws on a zero-width or
        /// zero-height rectangle, which the empty catch absorbs so the border is still drawn.
        /// </summary>
        private void groupBox3_Paint(object sender, PaintEventArgs e)
        {
            #region "Gradient Brush"
            try
            {
                using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(this.ClientRectangle, global.objmain.Get_FormBackColor1(), global.objmain.Get_FormBackColor2(), 90F))
                {
                    e.Graphics.FillRectangle(brush, this.ClientRectangle);
                }
            }

            catch
            {
            }
            #endregion
            ControlPaint.DrawBorder(e.Graphics, groupBox3.ClientRectangle, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset, SystemColors.ControlDarkDark, 3, ButtonBorderStyle.Outset);
            }

        /// <summary>
        /// Clears cborefname's data source on every change. The OTA/Travel Agent choice binds the
        /// agent list. Reservation enables the reservation help button, and any other choice except
        /// OTA disables it. The OTA branch leaves the button as it was.
        /// </summary>
        private void cborefby_SelectedIndexChanged(object sender, EventArgs e)
        {
            cborefname.DataSource = null;
            if (cborefby.Text=="OTA/Travel Agent")
            {
                bindagentcombo();
            }
            else if (cborefby.Text=="Reservation")
            {
                btnreshelp.Enabled = true;
            }
            else
                btnreshelp.Enabled = false;
        }

        /// <summary>
        /// Only for OTA/Travel Agent, this offers a one-column lookup of FO_Agent_Mst names. An
        /// empty result leaves cborefname unchanged.
        /// </summary>
        private void btnrefhelp_Click(object sender, EventArgs e)
        {
            if (cborefby.Text == "OTA/Travel Agent")
            {
                string sReturn = "";
                sReturn = global.objmain.Help_OneColum("FO_Agent_Mst", "Name", "Name", "OTA/Travel Agent Help", 150, 300, "");
                if (sReturn != "")
                {
                    cborefname.Text = sReturn;
                }

            }
        }
        /// <summary>
        /// Looks up a name from FO_Company_Master and puts it in the combo's text. An empty result
        /// leaves the current text as it was.
        /// </summary>
        private void btncomph_Click(object sender, EventArgs e)
        {
            string sReturn = "";
            sReturn = global.objmain.Help_OneColum("FO_Company_Master", "Name", "Name", "Company Help", 150, 300, "");
            if (sReturn != "")
            {
                cbocompanyName.Text = sReturn;
            }
        }

        private void grdrooms_Leave(object sender, EventArgs e)
        {
        }
    }
}

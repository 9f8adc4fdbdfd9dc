/*
 * Holds what all windows share: one SQL connection, a library object, the application date, two
 * print flags, C-form details and two tables of added rooms and persons. ExecuteScalar runs its
 * command directly on the shared connection, so ConnectionOpen must come first, while GetDataset
 * goes through an adapter that opens a closed connection itself. The other static methods build
 * empty DataTables with fixed columns, mostly strings through Table, for forms and bill prints to
 * fill. setFormLabel and ResizeAllMdi adjust a window's look and size, and ResizeAllMdi needs
 * objmain set beforehand.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using NetErpDll;

namespace FrontOffice
{
    /// <summary>
    /// What every window of the program shares: the connection, the library, the application
    /// date and the tables that forms and bills are built in.
    /// </summary>
    public static class global
    {
        /// <summary>
        /// Read when the class is first used, so a missing "FrontOffice" connection string fails
        /// there as a type initializer error.
        /// </summary>
        public static SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["FrontOffice"].ConnectionString);
        public static ErpDll objmain;
        public static DateTime AppDate;
        public static string reportflag = "";
        public static string printheads = "";
        public static cformclass CFORM = new cformclass();
        /// <summary>
        /// Both tables are built once at class load and shared, so rows added by one window stay
        /// visible to others until removed.
        /// </summary>
        public static DataTable dtaddrooms = dtadroom();
        public static DataTable dtadpaxes = dtadpax();

        /// <summary>The C-form (foreign guest) details of a check-in.</summary>
        public class cformclass
        {
            public string nationality = "";
            public string arrivedfrom = "";
            public string preceedingto = "";
            public string passportno = "";
            public string stayduration = "";
            public string passport_issueplace = "";
            public string p_issue_Date = "";
            public string p_expiry_Date = "";
            public string visa_type = "";
            public string visa_reg_no = "";
            public string v_issue_place = "";
            public string v_issue_Date = "";
            public string v_expiry_Date = "";
        }

        public static void ConnectionOpen()
        {
            // Calling Open on a connection that is already open throws, hence the state check.
            if (conn.State != ConnectionState.Open)
                conn.Open();
        }

        public static void ConnectionClose()
        {
            if (conn.State != ConnectionState.Closed)
                conn.Close();
        }

        public static DataSet GetDataset(string sql, string table)
        {
            SqlDataAdapter da = new SqlDataAdapter(sql, conn);
            DataSet ds = new DataSet();
            // Fill opens the connection if it is closed and returns it to that state afterwards;
            // the filled table is named after the table argument.
            da.Fill(ds, table);
            return ds;
        }

        public static string ExecuteScalar(string sql)
        {
            // A query with no rows gives null, and a NULL value gives DBNull, whose ToString is
            // empty, so both cases return "".
            object value = new SqlCommand(sql, conn).ExecuteScalar();
            return value == null ? "" : value.ToString();
        }

        /// <summary>The bill number as printed on a bill of Food &amp; Beverage alone.</summary>
        public static string GetPrefix(string billNo)
        {
            // The prefix is the first column of the first row, so a prefix "FB" with billNo "102"
            // gives "FB102"; with no config row only the bill number is returned.
            return ExecuteScalar("select Bill_Prefix from POS_Config") + billNo;
        }

        /// <summary>The look every window gets: labels show the form's background through.</summary>
        public static void setFormLabel(Control form)
        {
            // Recursing into every control reaches labels nested in panels and group boxes, not
            // only those placed directly on the form.
            foreach (Control c in form.Controls)
            {
                if (c is Label)
                    c.BackColor = Color.Transparent;
                setFormLabel(c);
            }
        }

        /// <summary>Keeps a child window within the main window's size stored at its load.</summary>
        public static void ResizeAllMdi(Form form)
        {
            // A stored size of zero or less means no limit; with a stored width of 1000, a form
            // 1200 wide becomes 1000 and one 800 wide stays as it is.
            if (objmain.Get_Mdi_width() > 0 && form.Width > objmain.Get_Mdi_width())
                form.Width = objmain.Get_Mdi_width();
            if (objmain.Get_Mdi_Height() > 0 && form.Height > objmain.Get_Mdi_Height())
                form.Height = objmain.Get_Mdi_Height();
        }

        public static DataTable dtadroom()
        {
            return Table("adroom", "Room_No", "Title", "Name", "address", "nationality", "mealplan", "adult", "minor", "tariff", "taxstru", "extrabed", "lddisc");
        }

        public static DataTable dtadpax()
        {
            return Table("adpax", "Room_No", "Title", "Name", "address", "nationality", "age", "sex", "relation");
        }

        public static DataTable dtbillPrintGeneral()
        {
            return Table("general", "Header", "Footer", "CompName", "GSTIN", "Nationality", "GuestName", "GuestAddress", "mealplan", "roomno", "roomcategory", "regno", "Adult", "Phone", "billno", "billdate",
                "ArrivalDate", "ArrivalTime", "Depdate", "DepTime", "Days", "uid", "BillAmount", "subtotal", "Advance", "Balance", "Discount");
        }

        /// <summary>Format 1: one row per head and date.</summary>
        public static DataTable dtbillPrint()
        {
            DataTable dt = Table("billprint", "Head", "HSN");
            // Typed columns come after the string columns from Table, so they follow Head and HSN
            // in column order.
            dt.Columns.Add("DT", typeof(DateTime));
            dt.Columns.Add("Amount", typeof(double));
            dt.Columns.Add("sn", typeof(int));
            return dt;
        }

        /// <summary>Format 2: charges, their taxes and payments as debits and credits.</summary>
        public static DataTable dtbillPrint2()
        {
            DataTable dt = Table("billprint2", "Head", "sac", "debit", "credit", "refno");
            dt.Columns.Add("DT", typeof(DateTime));
            dt.Columns.Add("sn", typeof(int));
            return dt;
        }

        /// <summary>Formats 3-7: one row per charge with its CGST, SGST and IGST.</summary>
        public static DataTable dtbillPrint3()
        {
            DataTable dt = Table("billprint3", "Head", "sac", "refno", "cgst", "cgsttax", "sgst", "sgsttax", "igst", "igsttax");
            dt.Columns.Add("DT", typeof(DateTime));
            dt.Columns.Add("Amount", typeof(double));
            dt.Columns.Add("total", typeof(double));
            return dt;
        }

        public static DataTable dttaxprn()
        {
            DataTable dt = Table("taxprn", "taxname", "taxable", "tax");
            dt.Columns.Add("prnord", typeof(int));
            return dt;
        }

        /// <summary>
        /// Every column is a string; an empty column list gives a table with no columns.
        /// </summary>
        private static DataTable Table(string name, params string[] columns)
        {
            DataTable dt = new DataTable(name);
            foreach (string c in columns)
                dt.Columns.Add(c, typeof(string));
            return dt;
        }
    }
}

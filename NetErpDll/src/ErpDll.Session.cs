/*
 * Wraps one SQL Server connection together with the signed-in user's id, property and client, and
 * gives the host program small services built on it. Every query goes through Command, which opens
 * the shared connection when needed and binds the caller's values as @p0, @p1 and so on; Query,
 * Scalar and ExecuteNon are thin layers over it. On top of these sit user-right and company
 * lookups, the tax-line calculation, and the re-creation of server functions and procedures. Other
 * calls open the windows of Forms.cs, such as look-ups, the progress window, the report viewer and
 * master windows. Results that are chosen in a window come back to the caller as strings.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace NetErpDll
{
    public partial class ErpDll
    {
        /// <summary>
        /// One connection serves every query of this instance. Command opens it on demand and
        /// leaves it open after each call.
        /// </summary>
        private readonly SqlConnection conn;
        private readonly string uid;
        private readonly int propertyId;
        private readonly int clientId;
        private string subModule = "";
        private string operationType = "";
        private int mdiHeight;
        private int mdiWidth;
        /// <summary>
        /// Holds the window opened by showProgressBar, which runs on its own thread, so it is
        /// reached only through Invoke or BeginInvoke. It is null when no window is open.
        /// </summary>
        private frmProgress progress;

        /// <summary>
        /// Nothing connects here. An unreachable server or a rejected login only shows at the first
        /// query.
        /// </summary>
        public ErpDll(string connectionString, string uid, int propertyId, int clientId, string backEnd)
        {
            conn = new SqlConnection(connectionString);
            this.uid = uid;
            this.propertyId = propertyId;
            this.clientId = clientId;
            // Whatever this holds, every query in this class goes through SqlConnection.
            BackEnd = backEnd;
        }

        /// <summary>"MYSQL" or, for anything else, SQL Server.</summary>
        public string BackEnd { get; private set; }

        private SqlCommand Command(string sql, params object[] values)
        {
            if (conn.State != ConnectionState.Open) conn.Open();
            SqlCommand cmd = new SqlCommand(sql, conn);
            for (int k = 0; k < values.Length; k++)
                cmd.Parameters.AddWithValue("@p" + k, values[k] ?? DBNull.Value);
            return cmd;
        }

        internal DataTable Query(string sql, params object[] values)
        {
            DataTable dt = new DataTable();
            // Because the connection is already open, Fill runs on it and leaves it open rather
            // than closing it afterwards.
            new SqlDataAdapter(Command(sql, values)).Fill(dt);
            return dt;
        }

        private string Scalar(string sql, params object[] values)
        {
            object v = Command(sql, values).ExecuteScalar();
            // No row gives null and a NULL cell gives DBNull, whose ToString is empty, so both
            // come back as "". Count queries compare the result with the text "0".
            return v == null ? "" : v.ToString();
        }

        /// <summary>
        /// The text runs exactly as given, with no parameters. CreateRoutine uses it both for the
        /// drop and for the create.
        /// </summary>
        public void ExecuteNon(string sql)
        {
            Command(sql).ExecuteNonQuery();
        }

        public void CreateFunction(string name, string text)
        {
            CreateRoutine("function", name, text);
        }

        public void CreateProcedure(string name, string text)
        {
            CreateRoutine("procedure", name, text);
        }

        /// <summary>Drops the routine if the server has it, then creates it from the text.</summary>
        private void CreateRoutine(string kind, string name, string text)
        {
            // Empty text means there is nothing to create, and any existing routine of that name
            // is left in place.
            if (text == "") return;
            // The check matches any object with this name, whatever its type, and only then issues
            // the drop of this kind. The drop must come first because creating a name that already
            // exists fails.
            if (Scalar("select count(*) from sys.objects where name=@p0", name) != "0")
                ExecuteNon("drop " + kind + " " + name);
            ExecuteNon(text);
        }

        public string GetUID() { return uid; }

        /// <summary>"ASAPPOS" when the user's type carries admin rights, else "".</summary>
        public string GetUserAdmin()
        {
            // Joins each user to their user type. Any matching row whose type has AdminRights=1
            // makes the count non-zero.
            return Scalar("select count(*) from POS_USER a, POS_User_Typ b where a.User_Typ=b.ID and b.AdminRights=1 and a.UID=@p0", uid) == "0" ? "" : "ASAPPOS";
        }

        public bool Get_UserRight(string user, string right, string module, string operation)
        {
            // Checks the user passed in, not this session's uid. The right is granted only by a
            // row matching all four values exactly.
            return Scalar("select count(*) from POS_USER_RIGHTS where UID=@p0 and Rights=@p1 and Module=@p2 and Operation=@p3", user, right, module, operation) != "0";
        }

        public int Get_PropertyId() { return propertyId; }
        public int getPropertyID() { return Get_PropertyId(); }
        public int getClientID() { return clientId; }
        /// <summary>
        /// Scalar takes the first column of the first row, so with several POS_COMP rows the
        /// server's row order decides, and with none the result is "".
        /// </summary>
        public string getCompName() { return Scalar("select Comp_Name from POS_COMP"); }
        public string Get_ServerPath() { return Scalar("select Server_Path from POS_COMP"); }
        public string ServerPath() { return Get_ServerPath(); }
        public void Set_SubModule(string module) { subModule = module; }
        public void Set_OperationType(string type) { operationType = type; }
        public void Set_Mdi_Height(int height) { mdiHeight = height; }
        public void Set_Mdi_width(int width) { mdiWidth = width; }
        public int Get_Mdi_Height() { return mdiHeight; }
        public int Get_Mdi_width() { return mdiWidth; }

        /// <summary>The open MDI main window.</summary>
        public Form Get_Mdifo()
        {
            // Returns the first MDI container in Application.OpenForms order, or null when none is
            // open.
            foreach (Form f in Application.OpenForms)
                if (f.IsMdiContainer) return f;
            return null;
        }

        public Color Get_btnbackcolor1() { return Color.LightSteelBlue; }
        public Color Get_btnbackcolor2() { return Color.SteelBlue; }
        public Color Get_btnForecolor() { return Color.White; }
        public Color Get_FormBackColor1() { return Color.AliceBlue; }
        public Color Get_FormBackColor2() { return Color.LightSteelBlue; }

        /// <summary>
        /// Opens the progress window on its own thread, so that it keeps repainting while the
        /// caller's thread sleeps between steps.
        /// </summary>
        public void showProgressBar(int max)
        {
            frmProgress f = new frmProgress(max);
            ManualResetEvent shown = new ManualResetEvent(false);
            f.Shown += (s, e) => shown.Set();
            // Application.Run gives the form its own message loop on this thread, so the window's
            // handle and painting belong here. That is why incProgressBar and CancelProgressBar
            // marshal their calls through the form.
            Thread t = new Thread(() => Application.Run(f));
            // A background thread does not keep the process alive if the window is never closed.
            t.IsBackground = true;
            t.Start();
            // Waits at most ten seconds for the first Shown event. After a timeout the form is
            // still stored, and the later calls check IsHandleCreated before touching it.
            shown.WaitOne(10000);
            progress = f;
        }

        public void incProgressBar()
        {
            // BeginInvoke queues the step and returns at once, so steps run in call order without
            // blocking the caller. Calls made before the handle exists are dropped.
            if (progress != null && progress.IsHandleCreated) progress.BeginInvoke(new MethodInvoker(progress.Step));
        }

        public void CancelProgressBar()
        {
            // Invoke waits until Close has run on the window's thread. Closing the form ends that
            // thread's Application.Run.
            if (progress != null && progress.IsHandleCreated) progress.Invoke(new MethodInvoker(progress.Close));
            // The field is cleared even when no window was open, so a repeated call does nothing.
            progress = null;
        }

        /// <summary>
        /// Shows the rows of the query, in which char 1 stands for the column list, and returns
        /// the first column of the row picked, or "" when cancelled.
        /// </summary>
        public string Help_MultiColumn(string sql, ArrayList columns, ArrayList headers, string title, int left, int top, ArrayList widths)
        {
            string[] cols = new string[columns.Count];
            columns.CopyTo(cols);
            // Every char 1 in the SQL becomes the comma-joined column list. For example, columns
            // Code and Name turn "select <char 1> from Item" into "select Code,Name from Item".
            DataTable dt = Query(sql.Replace(Convert.ToChar(1).ToString(), string.Join(",", cols)));
            // Headers beyond the result's column count are ignored, and columns beyond the header
            // count keep their names as captions.
            for (int i = 0; i < headers.Count && i < dt.Columns.Count; i++) dt.Columns[i].Caption = headers[i].ToString();
            return new frmHelp(title, dt, widths).Pick();
        }

        public string Help_OneColum(string table, string field, string returnField, string title, int width, int height, string where)
        {
            // The return field comes first so that Pick, which returns the first cell, yields it.
            // For example, table Item, field Name, returnField Code and an empty where give
            // "select Code,Name from Item"; when both fields are equal, the column is selected
            // once.
            string sql = "select " + returnField + (returnField == field ? "" : "," + field) + " from " + table + (where == "" ? "" : " where " + where);
            // The width applies to the first column only.
            return new frmHelp(title, Query(sql), new ArrayList { width }).Pick();
        }

        /// <summary>Lists the POS_Online_Mst rows of the flag and adds new descriptions under it.</summary>
        public void showOnlineMaster(string flag)
        {
            new frmOnlineMaster(this, flag).ShowDialog();
        }

        internal void AddOnlineMaster(string flag, string description)
        {
            // Each call inserts a new row, even when the same description already exists under
            // this flag.
            Command("insert into POS_Online_Mst(Description,FLAG) values(@p0,@p1)", description, flag).ExecuteNonQuery();
        }

        public void showReportViewerModal(ReportDocument report)
        {
            new frmReportViewer(report).ShowDialog();
        }

        /// <summary>
        /// Works out each tax line of the structure, as dblTax_Calculation does: one entry per line,
        /// entries split by char 2, parts by char 1 as tax name, tax and taxable amount. Codes
        /// limits the lines to those tax codes; null takes every line.
        /// </summary>
        public string CalculateTax(string taxStru, string amount, string disc, ArrayList codes)
        {
            double amt = Convert.ToDouble(amount), dis = Convert.ToDouble(disc);
            StringBuilder b = new StringBuilder();
            foreach (DataRow r in Query("select a.*,b.TaxName from POS_TAXSTRUTRN a,POS_TAXCODE b where a.TaxCodeID=b.ID and a.TaxStruID=@p0 order by a.TaxSrNo", taxStru).Rows)
            {
                // Codes are compared with TaxCodeID as text, so the list must hold strings; an
                // ArrayList of ints never matches, and every line is skipped.
                if (codes != null && !codes.Contains(r["TaxCodeID"].ToString())) continue;
                double factor = Convert.ToDouble(r["Factor"]), taxable = 0, tax = 0;
                string taxOn = r["TaxOn"].ToString();
                // Val is a percentage of the gross amount: amount 1000 and factor 5 give tax 50 on
                // a taxable 1000. Amount makes the tax equal to the amount itself. Disc works on
                // the amount after discount: with discount 100, tax is 45 on a taxable 900.
                if (taxOn == "Val" || taxOn == "Amount") { taxable = amt; tax = taxOn == "Val" ? amt * factor / 100 : amt; }
                else if (taxOn == "Disc") { taxable = amt - dis; tax = (amt - dis) * factor / 100; }
                else if (taxOn.ToUpper() == "TAX")
                {
                    // The dependency is the tax of the line whose serial number is in TaxNo. Base
                    // B gives (amt-dis)*base/100+dep, S gives (amt+dep-dis)*base/100, and any
                    // other value gives dep. For example, amt 1000, dis 0, dep 50 and base 100
                    // give 1050 under B or S and 50 otherwise; factor 10 then makes the tax 105.
                    double dep = TaxOnDepend(r["TaxNo"].ToString(), taxStru, amt, dis), bas = Convert.ToDouble(r["Base"]);
                    string on = r["CalCulatedOn"].ToString();
                    taxable = on == "B" ? (amt - dis) * bas / 100 + dep : on == "S" ? (amt + dep - dis) * bas / 100 : dep;
                    tax = taxable * factor / 100;
                }
                // A TaxOn value matching none of the branches still adds a line, with tax and
                // taxable both 0.
                if (b.Length > 0) b.Append(Convert.ToChar(2));
                // Math.Round rounds half to even on the double value. The numbers are written in
                // the current culture, so the decimal separator may be a comma. One entry reads
                // TaxName, char 1, tax, char 1, taxable.
                b.Append(r["TaxName"] + Convert.ToChar(1).ToString() + Math.Round(tax, 2) + Convert.ToChar(1) + Math.Round(taxable, 2));
            }
            return b.ToString();
        }

        /// <summary>The tax of the line with serial number taxNo, as dblRecTaxonDepend works it out.</summary>
        private double TaxOnDepend(string taxNo, string taxStru, double amt, double dis)
        {
            // Returns 0 when no line has that serial number. When several lines match, the last
            // row read wins. A line taxed on Amount gives 0 here, unlike in CalculateTax.
            double ret = 0;
            foreach (DataRow r in Query("select TaxOn,Factor,TaxNo from POS_TAXSTRUTRN where TaxSrNo=@p0 and TaxStruID=@p1", taxNo, taxStru).Rows)
            {
                double factor = Convert.ToDouble(r["Factor"]);
                string taxOn = r["TaxOn"].ToString();
                if (taxOn == "Val") ret = amt * factor / 100;
                else if (taxOn == "Disc") ret = (amt - dis) * factor / 100;
                else if (taxOn.ToUpper() == "TAX") ret = TaxOnDepend(r["TaxNo"].ToString(), taxStru, amt, dis);
            }
            return Math.Round(ret, 2);
        }

        /// <summary>Stored settings such as FO_Config.Otp_Operation are kept in Base64.</summary>
        public string Decrypt_Password(string text)
        {
            // A plain Base64 decode read as UTF-8, with no key; text that is not valid Base64
            // throws FormatException.
            return Encoding.UTF8.GetString(Convert.FromBase64String(text));
        }

        /// <summary>
        /// Given the main window, these masters open as MDI children; the others pass null and open
        /// as modal dialogs.
        /// </summary>
        public void ShowConfig(Form mdi) { new frmMaster("Configuration Setting").Open(mdi); }
        public void showDaybook(Form mdi) { new frmMaster("Daybook Entry").Open(mdi); }
        public void showGeography() { new frmMaster("Geography Master").Open(null); }
        public void showUnitofMeasurement() { new frmMaster("Unit of Measurement").Open(null); }
        public void showSettlementMaster() { new frmMaster("Settlement / Daybook Master").Open(null); }
        public void ShowTaxCodeMaster() { new frmMaster("Tax Master").Open(null); }
        public void ShowTaxStructureMaster(string module) { new frmMaster("Tax Template Master").Open(null); }
    }
}

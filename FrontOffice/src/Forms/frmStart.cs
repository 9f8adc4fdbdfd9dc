/*
 * Shows a read-only in-house guest grid that the form's Load handler fills through
 * fillcheckinguest, which other code can call again to refresh it.
 */
using System.Data;
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmStart : Form
    {
        public frmStart()
        {
            InitializeComponent();
        }

        private void frmStart_Load(object sender, System.EventArgs e)
        {
            fillcheckinguest();
        }

        /// <summary>
        /// Lists the in-house guests: every checked-in detail row ('I') with its guest and room.
        /// </summary>
        public void fillcheckinguest()
        {
            // Clearing first lets a repeat call rebuild the list instead of appending duplicate
            // rows.
            grdguest.Rows.Clear();
            DataSet ds = global.GetDataset("select b.Room_No,b.GR_No,c.GuestName,b.DT from FO_Checkin_Detail b,POS_Guest c where b.GuestID=c.ID and b.Status='I' order by b.Room_No", "tbl");
            foreach (DataRow rw in ds.Tables[0].Rows)
            {
                // Arrival keeps only the date part, in day, month, four-digit year order, with the
                // current culture's date separator.
                grdguest.Rows.Add(rw["Room_No"].ToString(), rw["GR_No"].ToString(), rw["GuestName"].ToString(), System.Convert.ToDateTime(rw["DT"]).ToString("dd/MM/yyyy"));
            }
        }
    }
}

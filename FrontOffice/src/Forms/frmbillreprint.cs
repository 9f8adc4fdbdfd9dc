using System;
using System.Data;
using System.Windows.Forms;

namespace FrontOffice
{
    /// <summary>
    /// Bill Reprint: lists the bills, and Print opens the head selection (frmprintBill) for the
    /// chosen registration and bill number in the configured bill format; WhatsApp has the printed
    /// bill sent to the guest as well.
    /// </summary>
    public partial class frmbillreprint : Form
    {
        public frmbillreprint()
        {
            InitializeComponent();
        }

        private void frmbillreprint_Load(object sender, EventArgs e)
        {
            DataSet ds = global.GetDataset("select Reg_No,Bill_No,DT from FO_Bill_Mst order by DT desc,Bill_No desc", "tbl");
            foreach (DataRow rw in ds.Tables[0].Rows)
            {
                grdbills.Rows.Add(rw["Reg_No"].ToString(), rw["Bill_No"].ToString(), Convert.ToDateTime(rw["DT"]).ToString("dd/MM/yyyy"));
            }
        }

        private void btnprint_Click(object sender, EventArgs e)
        {
            if (grdbills.CurrentRow == null)
                return;
            frmprintBill pb = new frmprintBill();
            pb.billformat = global.ExecuteScalar("select bill_Format from FO_Config");
            pb.regno = grdbills.CurrentRow.Cells[0].FormattedValue.ToString();
            pb.billnos = grdbills.CurrentRow.Cells[1].FormattedValue.ToString();
            pb.bolwhatsapp = chkwhatsapp.Checked;
            pb.ShowDialog();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

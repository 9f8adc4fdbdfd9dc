/*
 * Empty centered 640x420 window titled "Laundry Sales Report"; the constructor only lays it out.
 */
using System.Windows.Forms;

namespace FrontOffice.Report
{
    public partial class frmLaundrySalesReport : Form
    {
        public frmLaundrySalesReport()
        {
            InitializeComponent();
        }
    }
}

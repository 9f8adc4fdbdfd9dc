/*
 * Empty centered 640x420 window titled "House Keeping Report"; the constructor only lays it out.
 */
using System.Windows.Forms;

namespace FrontOffice.Report
{
    public partial class frmHouseKeepingReport : Form
    {
        public frmHouseKeepingReport()
        {
            InitializeComponent();
        }
    }
}

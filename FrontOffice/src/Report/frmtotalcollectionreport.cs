/*
 * Empty centered 640x420 window titled "Sale & Collection Summary"; the constructor only lays it
 * out.
 */
using System.Windows.Forms;

namespace FrontOffice.Report
{
    public partial class frmtotalcollectionreport : Form
    {
        public frmtotalcollectionreport()
        {
            InitializeComponent();
        }
    }
}

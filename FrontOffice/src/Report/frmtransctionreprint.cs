/*
 * Empty centered 640x420 window titled "Detailed Transaction Reprint"; the constructor only lays
 * it out.
 */
using System.Windows.Forms;

namespace FrontOffice.Report
{
    public partial class frmtransctionreprint : Form
    {
        public frmtransctionreprint()
        {
            InitializeComponent();
        }
    }
}

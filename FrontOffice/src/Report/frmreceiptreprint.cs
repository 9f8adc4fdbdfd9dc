/*
 * Empty centered 640x420 window titled "Receipt Reprint"; the constructor only lays it out.
 */
using System.Windows.Forms;

namespace FrontOffice.Report
{
    public partial class frmreceiptreprint : Form
    {
        public frmreceiptreprint()
        {
            InitializeComponent();
        }
    }
}

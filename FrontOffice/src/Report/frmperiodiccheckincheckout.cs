/*
 * Empty centered 640x420 window for the periodic checkin/checkout report; the constructor only
 * lays it out.
 */
using System.Windows.Forms;

namespace FrontOffice.Report
{
    public partial class frmperiodiccheckincheckout : Form
    {
        public frmperiodiccheckincheckout()
        {
            InitializeComponent();
        }
    }
}

/*
 * Empty centered 640x420 window for the checkin/checkout checklist; the constructor only lays it
 * out.
 */
using System.Windows.Forms;

namespace FrontOffice.Report
{
    public partial class frmcheckincheckoutreport : Form
    {
        public frmcheckincheckoutreport()
        {
            InitializeComponent();
        }
    }
}

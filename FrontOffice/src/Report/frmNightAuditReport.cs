/*
 * Empty centered 640x420 window titled "NightAudit Report"; the constructor only lays it out.
 */
using System.Windows.Forms;

namespace FrontOffice.Report
{
    public partial class frmNightAuditReport : Form
    {
        public frmNightAuditReport()
        {
            InitializeComponent();
        }
    }
}

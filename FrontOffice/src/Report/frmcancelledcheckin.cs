/*
 * Empty centered 640x420 window in namespace FrontOffice.Report.Report; the constructor only lays
 * it out.
 */
using System.Windows.Forms;

namespace FrontOffice.Report.Report
{
    public partial class frmcancelledcheckin : Form
    {
        public frmcancelledcheckin()
        {
            InitializeComponent();
        }
    }
}

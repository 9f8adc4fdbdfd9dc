/*
 * Empty centered 640x420 window titled "Reservation Register"; the constructor only lays it out.
 */
using System.Windows.Forms;

namespace FrontOffice.Report
{
    public partial class frmregistrationregister : Form
    {
        public frmregistrationregister()
        {
            InitializeComponent();
        }
    }
}

/*
 * Empty centered 640x420 window titled "Check In Print"; the constructor only lays it out.
 */
using System.Windows.Forms;

namespace FrontOffice.Report
{
    public partial class frmcheckinprint : Form
    {
        public frmcheckinprint()
        {
            InitializeComponent();
        }
    }
}

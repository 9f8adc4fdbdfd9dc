/*
 * Empty centered 640x420 window titled "Police Register"; the constructor only lays it out.
 */
using System.Windows.Forms;

namespace FrontOffice.Report
{
    public partial class frmPoliceRegister : Form
    {
        public frmPoliceRegister()
        {
            InitializeComponent();
        }
    }
}

/*
 * Empty centered 640 by 420 window titled "Check Out", with no controls or handlers.
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmcheckout : Form
    {
        public frmcheckout()
        {
            InitializeComponent();
        }
    }
}

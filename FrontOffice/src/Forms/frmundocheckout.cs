/*
 * Empty centered 640 by 420 window titled "Undo Checkout", with no controls or handlers.
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmundocheckout : Form
    {
        public frmundocheckout()
        {
            InitializeComponent();
        }
    }
}

/*
 * Empty centered 640 by 420 window titled "Checkout Room From Group Checkin", with no handlers.
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmcheckoutsingleroom : Form
    {
        public frmcheckoutsingleroom()
        {
            InitializeComponent();
        }
    }
}

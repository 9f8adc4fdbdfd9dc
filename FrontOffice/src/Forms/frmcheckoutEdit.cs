/*
 * Empty centered 640 by 420 window titled "Checkout Bill Modify", with no controls or handlers.
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmcheckoutEdit : Form
    {
        public frmcheckoutEdit()
        {
            InitializeComponent();
        }
    }
}

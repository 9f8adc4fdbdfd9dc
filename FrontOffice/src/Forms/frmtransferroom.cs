/*
 * Empty centered 640 by 420 window titled "Transfer Room", with no controls or handlers.
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmtransferroom : Form
    {
        public frmtransferroom()
        {
            InitializeComponent();
        }
    }
}

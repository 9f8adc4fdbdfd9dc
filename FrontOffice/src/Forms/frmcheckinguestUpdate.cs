/*
 * Empty centered 640 by 420 window titled "Checkin Modification", with no controls or handlers.
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmcheckinguestUpdate : Form
    {
        public frmcheckinguestUpdate()
        {
            InitializeComponent();
        }
    }
}

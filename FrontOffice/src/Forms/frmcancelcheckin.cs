/*
 * Empty centered 640 by 420 window titled "Cancel Checkin", with no controls or handlers.
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmcancelcheckin : Form
    {
        public frmcancelcheckin()
        {
            InitializeComponent();
        }
    }
}

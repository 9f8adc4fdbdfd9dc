/*
 * Empty centered 640 by 420 window titled "Statistics", with no controls or handlers.
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmstatistics : Form
    {
        public frmstatistics()
        {
            InitializeComponent();
        }
    }
}

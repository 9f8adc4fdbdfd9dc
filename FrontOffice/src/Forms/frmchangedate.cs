/*
 * Empty centered 640 by 420 window titled "Change Date", with no controls or handlers.
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmchangedate : Form
    {
        public frmchangedate()
        {
            InitializeComponent();
        }
    }
}

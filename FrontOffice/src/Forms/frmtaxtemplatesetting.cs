/*
 * Empty centered 640 by 420 window titled "Tax Template Setting", with no controls or handlers.
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmtaxtemplatesetting : Form
    {
        public frmtaxtemplatesetting()
        {
            InitializeComponent();
        }
    }
}

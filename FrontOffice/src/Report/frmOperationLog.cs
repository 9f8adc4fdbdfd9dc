/*
 * Empty centered 640x420 window titled "Operation Log"; the constructor only lays it out.
 */
using System.Windows.Forms;

namespace FrontOffice.Report
{
    public partial class frmOperationLog : Form
    {
        public frmOperationLog()
        {
            InitializeComponent();
        }
    }
}

/*
 * Empty centered 640x420 window titled "Gst Report"; the constructor only lays it out.
 */
using System.Windows.Forms;

namespace FrontOffice.Report
{
    public partial class frmgstreport : Form
    {
        public frmgstreport()
        {
            InitializeComponent();
        }
    }
}

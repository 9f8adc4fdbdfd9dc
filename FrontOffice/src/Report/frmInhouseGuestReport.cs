/*
 * Empty centered 640x420 window titled "Inhouse Guest Report"; the constructor only lays it out.
 */
using System.Windows.Forms;

namespace FrontOffice.Report
{
    public partial class frmInhouseGuestReport : Form
    {
        public frmInhouseGuestReport()
        {
            InitializeComponent();
        }
    }
}

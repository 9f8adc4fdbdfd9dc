/*
 * Report window whose constructor only builds its layout through InitializeComponent.
 */
using System.Windows.Forms;

namespace FrontOffice.Report
{
    public partial class frmCompanywiseSale : Form
    {
        public frmCompanywiseSale()
        {
            InitializeComponent();
        }
    }
}

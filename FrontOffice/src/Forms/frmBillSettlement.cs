/*
 * Shows an empty 640 by 420 form, centred on screen, titled "Bill Settlement".
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmBillSettlement : Form
    {
        public frmBillSettlement()
        {
            InitializeComponent();
        }
    }
}

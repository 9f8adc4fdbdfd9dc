/*
 * Shows an empty 640 by 420 form, centred on screen, titled "Clean Room".
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmHouseKeepingOperation : Form
    {
        public frmHouseKeepingOperation()
        {
            InitializeComponent();
        }
    }
}

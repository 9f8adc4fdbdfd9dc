/*
 * Empty centered 640 by 420 window titled "Extra Pax Info", with no controls or handlers.
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmextrapaxinfo : Form
    {
        public frmextrapaxinfo()
        {
            InitializeComponent();
        }
    }
}

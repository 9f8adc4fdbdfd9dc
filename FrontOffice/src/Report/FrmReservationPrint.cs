/*
 * Empty centered 640 by 420 window titled "Reservation Print", with no controls or handlers.
 */
using System.Windows.Forms;

namespace FrontOffice.Report
{
    public partial class FrmReservationPrint : Form
    {
        public FrmReservationPrint()
        {
            InitializeComponent();
        }
    }
}

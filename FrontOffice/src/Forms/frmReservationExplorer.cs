/*
 * Shows an empty 640 by 420 form, centred on screen, titled "Reservation Explorer".
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmReservationExplorer : Form
    {
        public frmReservationExplorer()
        {
            InitializeComponent();
        }
    }
}

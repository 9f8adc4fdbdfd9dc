/*
 * Shows an empty 640 by 420 form, centred on screen, titled "Reservation".
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmReservation : Form
    {
        public frmReservation()
        {
            InitializeComponent();
        }
    }
}

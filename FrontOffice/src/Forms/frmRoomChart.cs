/*
 * Shows an empty 640 by 420 form, centred on screen, titled "Room Chart".
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmRoomChart : Form
    {
        public frmRoomChart()
        {
            InitializeComponent();
        }
    }
}

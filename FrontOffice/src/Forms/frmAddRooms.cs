/*
 * Shows an empty 640 by 420 form, centred on screen, titled "Add Rooms".
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmAddRooms : Form
    {
        public frmAddRooms()
        {
            InitializeComponent();
        }
    }
}

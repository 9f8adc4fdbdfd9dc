/*
 * Shows an empty 640 by 420 form, centred on screen, titled "Room Master".
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmRoomMaster : Form
    {
        public frmRoomMaster()
        {
            InitializeComponent();
        }
    }
}

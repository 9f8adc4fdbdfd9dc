/*
 * Shows an empty 640 by 420 form, centred on screen, titled "Group Checkin Split".
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmRoomSplit : Form
    {
        public frmRoomSplit()
        {
            InitializeComponent();
        }
    }
}

/*
 * Empty centered 640x420 window titled "Room Occupancy Analysis"; the constructor only lays it
 * out.
 */
using System.Windows.Forms;

namespace FrontOffice.Report
{
    public partial class frmRoomOcupancy : Form
    {
        public frmRoomOcupancy()
        {
            InitializeComponent();
        }
    }
}

/*
 * Empty centered 640x420 window titled "Room Status Report"; the constructor only lays it out.
 */
using System.Windows.Forms;

namespace FrontOffice.Report
{
    public partial class frmRoomStatusReport : Form
    {
        public frmRoomStatusReport()
        {
            InitializeComponent();
        }
    }
}

/*
 * Shows an empty 640 by 420 form, centred on screen, titled "Block Room".
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmRoomBlock : Form
    {
        public frmRoomBlock()
        {
            InitializeComponent();
        }
    }
}

/*
 * Shows an empty 640 by 420 form, centred on screen, titled "Inhouse Guest Detail".
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmRoomExplorer : Form
    {
        public frmRoomExplorer()
        {
            InitializeComponent();
        }
    }
}

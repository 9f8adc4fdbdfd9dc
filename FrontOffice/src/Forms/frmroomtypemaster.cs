/*
 * Empty centered 640 by 420 window titled "Room Type Master", with no controls or handlers.
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmroomtypemaster : Form
    {
        public frmroomtypemaster()
        {
            InitializeComponent();
        }
    }
}

/*
 * Empty centered 640 by 420 window titled "User Role", with no controls or handlers.
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmuserrole : Form
    {
        public frmuserrole()
        {
            InitializeComponent();
        }
    }
}

/*
 * Empty centered 640 by 420 window titled "OTA/Travel Agent Master", with no handlers.
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmagentmaster : Form
    {
        public frmagentmaster()
        {
            InitializeComponent();
        }
    }
}

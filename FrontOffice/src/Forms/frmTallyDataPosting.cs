/*
 * Shows an empty 640 by 420 form, centred on screen, titled "Tally Posting".
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmTallyDataPosting : Form
    {
        public frmTallyDataPosting()
        {
            InitializeComponent();
        }
    }
}

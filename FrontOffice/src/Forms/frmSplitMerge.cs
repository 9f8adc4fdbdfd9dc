/*
 * Shows an empty 640 by 420 form, centred on screen, titled "Bill Split/Merge".
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmSplitMerge : Form
    {
        public frmSplitMerge()
        {
            InitializeComponent();
        }
    }
}

/*
 * Shows an empty 640 by 420 form, centred on screen, titled "Folio Master".
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class FrmFolioMaster : Form
    {
        public FrmFolioMaster()
        {
            InitializeComponent();
        }
    }
}

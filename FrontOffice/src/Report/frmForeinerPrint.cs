/*
 * Empty centered 640x420 window titled "Foreigner Detail Print"; the constructor only lays it out.
 */
using System.Windows.Forms;

namespace FrontOffice.Report
{
    public partial class frmForeinerPrint : Form
    {
        public frmForeinerPrint()
        {
            InitializeComponent();
        }
    }
}

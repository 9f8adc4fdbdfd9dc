/*
 * Empty centered 640 by 420 window titled "Sale Report", with no controls or handlers.
 */
using System.Windows.Forms;

namespace FrontOffice.Report
{
    public partial class Frmsalereport : Form
    {
        public Frmsalereport()
        {
            InitializeComponent();
        }
    }
}

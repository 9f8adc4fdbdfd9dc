/*
 * Empty centered 640x420 window titled "Bill Wise Tax Collection Report"; the constructor only
 * lays it out.
 */
using System.Windows.Forms;

namespace FrontOffice.Report
{
    public partial class frmbillwisetaxcollectionreport : Form
    {
        public frmbillwisetaxcollectionreport()
        {
            InitializeComponent();
        }
    }
}

/*
 * Empty centered 640x420 window titled "Daily Posting Report"; the constructor only lays it out.
 */
using System.Windows.Forms;

namespace FrontOffice.Report
{
    public partial class frmdayendpostingreport : Form
    {
        public frmdayendpostingreport()
        {
            InitializeComponent();
        }
    }
}

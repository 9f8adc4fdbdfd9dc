/*
 * Empty centered 640x420 window titled "Bill Register"; the constructor only lays it out.
 */
using System.Windows.Forms;

namespace FrontOffice.Report
{
    public partial class frmbillRegister : Form
    {
        public frmbillRegister()
        {
            InitializeComponent();
        }
    }
}

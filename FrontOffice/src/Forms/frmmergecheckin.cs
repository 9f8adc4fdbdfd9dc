/*
 * Empty centered 640 by 420 window titled "Merge Checkin", with no controls or handlers.
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmmergecheckin : Form
    {
        public frmmergecheckin()
        {
            InitializeComponent();
        }
    }
}

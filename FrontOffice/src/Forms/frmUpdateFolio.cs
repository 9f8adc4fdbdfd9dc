/*
 * Windows Forms window whose constructor does nothing but build its designer layout.
 */
using System.Windows.Forms;

namespace FrontOffice
{
    public partial class frmUpdateFolio : Form
    {
        public frmUpdateFolio()
        {
            InitializeComponent();
        }
    }
}

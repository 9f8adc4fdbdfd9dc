using System.Windows.Forms;

namespace FrontOffice
{
    /// <summary>Receipt entry on its first tab, paidout entry on its second.</summary>
    public partial class frmReceiptPayment : Form
    {
        public frmReceiptPayment()
        {
            InitializeComponent();
        }
    }
}

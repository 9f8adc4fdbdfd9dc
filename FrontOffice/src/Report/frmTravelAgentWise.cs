/*
 * Empty centered 640x420 window with the travel agent sale title; the constructor only lays it
 * out.
 */
using System.Windows.Forms;

namespace FrontOffice.Report
{
    public partial class frmTravelAgentWise : Form
    {
        public frmTravelAgentWise()
        {
            InitializeComponent();
        }
    }
}

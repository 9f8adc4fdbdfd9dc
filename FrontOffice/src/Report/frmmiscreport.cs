/*
 * Chooses the window title from a short report code when the form loads, then copies that title
 * into the bold caption label.
 */
using System;
using System.Windows.Forms;

namespace FrontOffice.Report
{
    /// <summary>
    /// One form for several reports; global.reportflag, set by the menu just before the form is
    /// created, says which one.
    /// </summary>
    public partial class frmmiscreport : Form
    {
        /// <summary>
        /// Holds the code copied at Load and stays empty until then.
        /// </summary>
        public string reportflag = "";

        public frmmiscreport()
        {
            InitializeComponent();
        }

        private void frmmiscreport_Load(object sender, EventArgs e)
        {
            // The code is read at Load and not in the constructor, so a flag set after
            // construction but before showing still applies.
            reportflag = global.reportflag;
            // Matches are exact and case-sensitive; any other code, such as "XX" or empty, keeps
            // the designer title "Report".
            if (reportflag == "CR") Text = "Cancelled Receipt Report";
            else if (reportflag == "CT") Text = "Cancelled Transaction Report";
            else if (reportflag == "TM") Text = "Transaction Modification Report";
            else if (reportflag == "RM") Text = "Receipt Modification Report";
            else if (reportflag == "TR") Text = "Transferred Room Report";
            else if (reportflag == "RR") Text = "Receipt Report";
            else if (reportflag == "TD") Text = "Tariff Difference Report";
            else if (reportflag == "TC") Text = "Transaction Checklist";
            else if (reportflag == "TDS") Text = "Transaction Checklist Detail";
            else if (reportflag == "PB") Text = "Pending Bill Report";
            // The label repeats whichever title won, including the default "Report".
            lblCaption.Text = Text;
        }
    }
}

/*
 * Declares empty Crystal Reports ReportDocument subclasses: seven bill print formats and one room
 * status report. None adds members, so every behaviour comes from ReportDocument itself.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace FrontOffice.FO_Rep_FRM.Operational
{
    public class FO_BILL_PRINT_FORMAT1 : ReportDocument { }
    public class FO_BILL_PRINT_FORMAT2 : ReportDocument { }
    public class FO_BILL_PRINT_FORMAT3 : ReportDocument { }
    public class FO_BILL_PRINT_FORMAT4 : ReportDocument { }
    public class FO_BILL_PRINT_FORMAT5 : ReportDocument { }
    public class FO_BILL_PRINT_FORMAT6 : ReportDocument { }
    public class FO_BILL_PRINT_FORMAT7 : ReportDocument { }
}

namespace FrontOffice.Report.Report
{
    public class FO_ROOM_STATUS : ReportDocument { }
}

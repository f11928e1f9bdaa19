using CrystalDecisions.CrystalReports.Engine;

namespace GarbeVel
{
    // The five report styles frmCreateReports offers, each bound to the account table.
    public class rptSkippedAccount : ReportClass
    {
    }

    public class rptTroubleCodeAndComments : ReportClass
    {
    }

    public class rptReadingDetail : ReportClass
    {
    }

    public class rptAuditedAccount : ReportClass
    {
    }

    public class rptHighLowConsumption : ReportClass
    {
    }
}

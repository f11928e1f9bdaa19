using System.Data;

namespace GarbeVel
{
    /// <summary>
    /// The reports' data set. It holds three tables of its own, so the first table a form adds is
    /// Tables[3], the one every report is bound to by position.
    /// </summary>
    public class ReportDataSet : DataSet
    {
        public ReportDataSet()
        {
            DataSetName = "ReportDataSet";
            Tables.Add("ReportHeader");
            Tables.Add("ReportSkipCodes");
            Tables.Add("ReportTroubleCodes");
        }
    }
}

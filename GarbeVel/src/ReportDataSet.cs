using System.Data;

namespace GarbeVel
{
    /// <summary>
    /// The reports' data set. It holds three tables of its own, and the forms add theirs after them.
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

// Plain stand-in for the Crystal Reports engine and its Windows Forms viewer, which are not rebuilt and
// whose report layouts (.rpt files) are not available. A report keeps the table handed to SetDataSource,
// and the viewer shows that table's rows, read-only, so the person sees the report's data.
using System.Data;
using System.Windows.Forms;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        public DataTable DataSource { get; private set; }

        public void SetDataSource(DataTable dataTable)
        {
            DataSource = dataTable;
        }
    }

    public class ReportClass : ReportDocument
    {
    }
}

namespace CrystalDecisions.Windows.Forms
{
    using CrystalDecisions.CrystalReports.Engine;

    public enum ToolPanelViewType
    {
        None
    }

    public class CrystalReportViewer : UserControl
    {
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
        };

        public CrystalReportViewer()
        {
            Controls.Add(grid);
        }

        public int ActiveViewIndex { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowCopyButton { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public bool ShowLogo { get; set; }
        public bool ShowPageNavigateButtons { get; set; }
        public bool ShowParameterPanelButton { get; set; }
        public bool ShowRefreshButton { get; set; }
        public ToolPanelViewType ToolPanelView { get; set; }
        public object ReportSource { get; set; }

        /// <summary>Shows the rows of the report's data source.</summary>
        public override void Refresh()
        {
            ReportDocument report = ReportSource as ReportDocument;
            grid.DataSource = report == null ? null : report.DataSource;
            base.Refresh();
        }
    }
}

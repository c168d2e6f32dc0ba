// Stand-in: the report numbers that IDataManager.GetReportData takes belong to the reporting
// program, which is not part of this library; no line here names one, so the enum has none.
namespace RaltaZo.Reporting.ReportsCommon
{
    public enum Reports
    {
    }
}

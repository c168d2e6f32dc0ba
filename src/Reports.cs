namespace RaltaZo.Reporting.ReportsCommon
{
    /// <summary>
    /// Report numbers passed to IDataManager.GetReportData. The reports themselves belong
    /// to the reporting program, which is not part of this library; no line here names one.
    /// </summary>
    public enum Reports
    {
    }
}

namespace VellaNo.Business.Entitites
{
    /// <summary>
    /// Header of a visit report (a visit made on an assigned complaint).
    /// </summary>
    public class VisitReport : TransactionEntity
    {
        public decimal VisitReportId { get; set; }

        /// <summary>Whether any user may fill and change this report.</summary>
        public bool IsVisitReportCanBeFillByAnyone { get; set; }

        /// <summary>
        /// Copies this report into another (the trace kept before an edit).
        /// </summary>
        public void CopyTo(VisitReport target)
        {
            CopyHeaderTo(target);
            target.VisitReportId = VisitReportId;
            target.IsVisitReportCanBeFillByAnyone = IsVisitReportCanBeFillByAnyone;
        }
    }

    /// <summary>
    /// A complaint line of a visit report; its values travel in the form's table.
    /// </summary>
    public class VisitReportDetails
    {
    }

    /// <summary>
    /// An employee of a visit report; its values travel in the form's table.
    /// </summary>
    public class VisitReportEmployeeList
    {
    }

    /// <summary>
    /// Material used on a visit; its values travel in the form's table.
    /// </summary>
    public class VisitReportMaterialUsedDetails
    {
    }
}

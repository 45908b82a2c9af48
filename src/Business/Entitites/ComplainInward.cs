namespace VellaNo.Business.Entitites
{
    /// <summary>
    /// Header of a complaint inward document.
    /// </summary>
    public class ComplainInward : TransactionEntity
    {
        public decimal ComplainInwardId { get; set; }

        /// <summary>
        /// Copies this complaint into another (the trace kept before an edit).
        /// </summary>
        public void CopyTo(ComplainInward target)
        {
            CopyHeaderTo(target);
            target.ComplainInwardId = ComplainInwardId;
        }
    }

    /// <summary>
    /// Area, cause and action recorded for a complaint line.
    /// </summary>
    public class ComplainInwardAreaCauseAction
    {
        public decimal ComplainInwardAreaCauseActionId { get; set; }
        public decimal ComplainInwardId { get; set; }
        public decimal ReferenceId { get; set; }
        public decimal ConsumptionMasterId { get; set; }
        public string TableName { get; set; } = string.Empty;
        public string Area { get; set; } = string.Empty;
        public string Cause { get; set; } = string.Empty;
        public string Action { get; set; } = string.Empty;

        /// <summary>
        /// Copies this record into another.
        /// </summary>
        public void CopyTo(ComplainInwardAreaCauseAction target)
        {
            target.ComplainInwardAreaCauseActionId = ComplainInwardAreaCauseActionId;
            target.ComplainInwardId = ComplainInwardId;
            target.ReferenceId = ReferenceId;
            target.ConsumptionMasterId = ConsumptionMasterId;
            target.TableName = TableName;
            target.Area = Area;
            target.Cause = Cause;
            target.Action = Action;
        }
    }
}

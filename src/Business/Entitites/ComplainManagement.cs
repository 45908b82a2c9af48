namespace VellaNo.Business.Entitites
{
    /// <summary>
    /// Header of a complaint management document (complaints assigned to employees).
    /// </summary>
    public class ComplainManagement : TransactionEntity
    {
        public decimal ComplainManagementId { get; set; }

        /// <summary>
        /// Copies this document into another (the trace kept before an edit).
        /// </summary>
        public void CopyTo(ComplainManagement target)
        {
            CopyHeaderTo(target);
            target.ComplainManagementId = ComplainManagementId;
        }
    }

    /// <summary>
    /// An account (party or employee), as a search for one returns it.
    /// </summary>
    public class AccountMaster
    {
        public decimal AccountMasterId { get; set; }
    }

    /// <summary>
    /// A complaint line, as a search for one returns it.
    /// </summary>
    public class ComplainInwardDetails
    {
        public decimal ComplainInwardDetailsId { get; set; }
    }
}

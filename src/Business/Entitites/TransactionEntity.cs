using System;
using System.Data;

namespace VellaNo.Business.Entitites
{
    /// <summary>
    /// Header fields that every document shares.
    /// </summary>
    public abstract class TransactionEntity
    {
        public string DocumentNo { get; set; } = string.Empty;
        public string SerialNo { get; set; } = string.Empty;
        public DateTime DocumentDate { get; set; } = DateTime.Today;
        public decimal CompanyMasterId { get; set; }
        public decimal BranchGodownMasterId { get; set; }
        public decimal CategoryMasterId { get; set; }
        public decimal DivisionMasterId { get; set; }
        public decimal YearId { get; set; }
        public decimal PartyAccountMasterId { get; set; }
        public string TermsAndCondition1 { get; set; } = string.Empty;
        public string TermsAndCondition2 { get; set; } = string.Empty;
        public decimal EntryUserMasterId { get; set; }
        public decimal LoginDetailsTransactionId { get; set; }
        /// <summary>Header UDF values of the document (FieldName, FieldType, FieldValue).</summary>
        public DataTable UserDefinedFields { get; set; }
        /// <summary>Header UDF columns to save, the id column first.</summary>
        public string UDFColumnNames { get; set; } = string.Empty;
        /// <summary>Header UDF values to save, in the order of UDFColumnNames less the id.</summary>
        public string UDFString { get; set; } = string.Empty;

        /// <summary>
        /// Copies the header fields into another document of the same kind.
        /// </summary>
        protected void CopyHeaderTo(TransactionEntity target)
        {
            target.DocumentNo = DocumentNo;
            target.SerialNo = SerialNo;
            target.DocumentDate = DocumentDate;
            target.CompanyMasterId = CompanyMasterId;
            target.BranchGodownMasterId = BranchGodownMasterId;
            target.CategoryMasterId = CategoryMasterId;
            target.DivisionMasterId = DivisionMasterId;
            target.YearId = YearId;
            target.PartyAccountMasterId = PartyAccountMasterId;
            target.TermsAndCondition1 = TermsAndCondition1;
            target.TermsAndCondition2 = TermsAndCondition2;
            target.EntryUserMasterId = EntryUserMasterId;
            target.LoginDetailsTransactionId = LoginDetailsTransactionId;
            target.UserDefinedFields = UserDefinedFields == null ? null : UserDefinedFields.Copy();
            target.UDFColumnNames = UDFColumnNames;
            target.UDFString = UDFString;
        }
    }

    /// <summary>
    /// The header of the document a form shows.
    /// </summary>
    public class TransactionProperties
    {
        public string DocumentNo { get; set; } = string.Empty;
        public string SerialNo { get; set; } = string.Empty;
        public DateTime DocumentDate { get; set; } = DateTime.Today;
        public decimal CompanyMasterId { get; set; }
        public decimal BranchGodownMasterId { get; set; }
        public decimal CategoryMasterId { get; set; }
        public decimal DivisionMasterId { get; set; }
        public decimal PartyAccountMasterId { get; set; }

        /// <summary>
        /// Takes the header of a saved document.
        /// </summary>
        public void Set(TransactionEntity entity)
        {
            DocumentNo = entity.DocumentNo;
            SerialNo = entity.SerialNo;
            DocumentDate = entity.DocumentDate;
            CompanyMasterId = entity.CompanyMasterId;
            BranchGodownMasterId = entity.BranchGodownMasterId;
            CategoryMasterId = entity.CategoryMasterId;
            DivisionMasterId = entity.DivisionMasterId;
            PartyAccountMasterId = entity.PartyAccountMasterId;
        }
    }
}

using System;
using System.Data;
using VellaNo.Global;
using VellaNo.Stubs;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// Session, options and year look-ups of the document template.
    /// </summary>
    public static partial class BLLGlobalFunction
    {
        /// <summary>
        /// Form-wise options of a form (FormId, OptionDetails, OptionValue).
        /// </summary>
        public static DataTable GetFormWiseOptions(short formId)
        {
            try
            {
                return Run(null, db => db.GetDataTable("SELECT FormWiseOptionId, FormId, OptionDetails, OptionValue FROM FormWiseOption WHERE FormId = @p0", formId));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Saves the values of form-wise options.
        /// </summary>
        public static void SaveFormWiseOptions(DataTable options)
        {
            try
            {
                Run(null, db =>
                {
                    foreach (DataRow option in options.Rows)
                    {
                        db.ExecuteNonQuery("UPDATE FormWiseOption SET OptionValue = @p0 WHERE FormWiseOptionId = @p1", option["OptionValue"], option["FormWiseOptionId"]);
                    }
                    return 0;
                });
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The terms saved on a document (table name from the program, id as a value).
        /// </summary>
        public static DataTable GetTermsAndCondition(string tableName, decimal headerId)
        {
            try
            {
                return Run(null, db => db.GetDataTable("SELECT TermsAndCondition1, TermsAndCondition2 FROM " + tableName + " WHERE " + tableName + "Id = @p0", headerId));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Records that the signed-in user opened a form; the id marks the rows the form locks.
        /// </summary>
        public static decimal StartLoginDetailsTransaction(short formId)
        {
            try
            {
                return Run(null, db =>
                {
                    db.ExecuteNonQuery("INSERT INTO LoginDetailsTransaction (UserMasterId, FormId, StartTime) VALUES (@p0, @p1, @p2)", SessionInformation.UserMasterId, formId, DateTime.Now);
                    return db.LastInsertId();
                });
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// True when the date lies within the financial year.
        /// </summary>
        public static bool DateInYear(decimal yearId, DateTime date)
        {
            try
            {
                return Convert.ToInt32(Run(null, db => db.ExecuteScalar("SELECT COUNT(1) FROM YearMaster WHERE YearId = @p0 AND date(FromDate) <= date(@p1) AND date(ToDate) >= date(@p1)", yearId, date.Date))) > 0;
            }
            catch
            {
                throw;
            }
        }
    }
}

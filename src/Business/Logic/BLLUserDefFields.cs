using System.Data;
using VellaNo.Stubs;

namespace VellaNo.Business.Logic
{
    /// <summary>
    /// User-defined fields of the forms.
    /// </summary>
    public static class BLLUserDefFields
    {
        /// <summary>
        /// The user-defined fields of a form (FieldName, Caption, FieldType, FieldSize,
        /// FieldLevel, FormId) with an empty FieldValue to fill.
        /// </summary>
        public static DataTable Get(short formId)
        {
            try
            {
                return BLLGlobalFunction.Run(null, db => db.GetDataTable("SELECT UserDefinedFieldsId, FormId, FieldName, Caption, FieldType, FieldSize, FieldLevel, '' AS FieldValue FROM UserDefinedFields WHERE FormId = @p0 ORDER BY UserDefinedFieldsId", formId));
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Copies the values of a saved document's fields into the form's fields of the same name.
        /// </summary>
        public static void IterateUdfValue(DataTable target, DataTable source)
        {
            if (source == null)
            {
                return;
            }
            foreach (DataRow field in target.Rows)
            {
                foreach (DataRow saved in source.Select("FieldName = '" + field["FieldName"].ToString().Replace("'", "''") + "'"))
                {
                    field["FieldValue"] = saved["FieldValue"];
                }
            }
        }
    }
}

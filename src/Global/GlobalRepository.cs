using System.Collections;
using System.Data;
using System.Drawing;

namespace VellaNo.Global
{
    /// <summary>
    /// Enumerations and helpers shared by every layer of the program.
    /// </summary>
    public class GlobalRepository
    {
        #region Enums

        /// <summary>
        /// The mode a document form is in.
        /// </summary>
        public enum FormMode
        {
            Add,
            Edit,
            Update,
            Copy,
            View,
            Delete,
            Cancel
        }

        /// <summary>
        /// What a business-layer save is asked to do.
        /// </summary>
        public enum Mode
        {
            Add,
            Edit,
            Insert,
            Update,
            Save
        }

        /// <summary>
        /// How ExecuteQuery runs its text: Scalar returns the first column of the first row.
        /// </summary>
        public enum Execute
        {
            Scalar
        }

        /// <summary>
        /// Grids whose columns come from the grid column setup (GridColumnSetup.GridName).
        /// </summary>
        public enum GridNames
        {
            None,
            IndentEntryGrid,
            ComplainInward_Details,
            ComplainInward_HistoryDetails,
            ComplainInward_MaterialRequestDetails,
            ComplainManagement,
            ComplainManagmentEmployeeDetials,
            ComplainManagementProductdetails,
            ComplainManagementDetails_Grid,
            VisitReport_PersonOfComplainManage_Grid,
            VisitReport_MaterialUsedDetails_Grid
        }

        /// <summary>
        /// Colours that mark where a row came from, or a mandatory field.
        /// </summary>
        public enum ControlColor
        {
            AMC,
            SalesInvoice,
            Mandatory,
            MediumVioletRed,
            LightGoldenrod,
            PreOrder,
            Enquiry,
            SalesOrder,
            White,
            DarkGreen,
            VATColor1,
            VATColor3,
            VATColor4
        }

        /// <summary>
        /// Tables that hold settings rather than documents.
        /// </summary>
        public enum SQLTableName
        {
            TCompanyWiseCodeGeneration
        }

        /// <summary>
        /// How an item's stock is kept (ItemMaster.StockMaintain); 0 is kept by batch.
        /// </summary>
        public enum StockMaintain
        {
            WithoutBatch = 1,
            NoStock = 2
        }

        #endregion

        #region Methods

        /// <summary>
        /// The colour shown for a source or state.
        /// </summary>
        public static Color GetColor(ControlColor color)
        {
            switch (color)
            {
                case ControlColor.AMC: return Color.LightSkyBlue;
                case ControlColor.SalesInvoice: return Color.PaleGreen;
                case ControlColor.Mandatory: return Color.LightYellow;
                case ControlColor.MediumVioletRed: return Color.MediumVioletRed;
                case ControlColor.LightGoldenrod: return Color.FromArgb(238, 221, 130);
                case ControlColor.PreOrder: return Color.Plum;
                case ControlColor.Enquiry: return Color.LightSalmon;
                case ControlColor.SalesOrder: return Color.LightGreen;
                case ControlColor.White: return Color.White;
                case ControlColor.DarkGreen: return Color.DarkGreen;
                case ControlColor.VATColor1: return Color.LightCyan;
                case ControlColor.VATColor3: return Color.Khaki;
                default: return Color.Thistle;
            }
        }

        /// <summary>
        /// Saves the computed column expressions of a table and clears them, so rows can be
        /// loaded into it; SetExpressions puts them back.
        /// </summary>
        public static Hashtable GetExpressions(DataColumnCollection columns)
        {
            Hashtable expressions = new Hashtable();
            foreach (DataColumn column in columns)
            {
                if (!string.IsNullOrEmpty(column.Expression))
                {
                    expressions[column.ColumnName] = column.Expression;
                    column.Expression = string.Empty;
                }
            }
            return expressions;
        }

        /// <summary>
        /// Puts back the expressions saved by GetExpressions.
        /// </summary>
        public static void SetExpressions(Hashtable expressions, DataColumnCollection columns)
        {
            foreach (DictionaryEntry entry in expressions)
            {
                if (columns.Contains((string)entry.Key))
                {
                    columns[(string)entry.Key].Expression = (string)entry.Value;
                }
            }
        }

        #endregion
    }
}

/*
 * Partial class of a visit report transaction form that gathers data and handles the selection of
 * a complaint row. btnGetData_Click checks the compulsory header controls listed in
 * dtControlListMaster and only then calls LoadVisitReport. txtPartyName_Validating stores the
 * chosen party and rebuilds the search condition of the complaint number lookup from the party,
 * company, branch, division and, unless anyone may fill the report, the logged-in account. Ticking
 * a row in the complaint grid keeps one row selected, reloads the employee list and the area,
 * cause and action table, and marks the row Pending. A tab change recolours both detail grids and
 * then calls CarryForwardUDFDetails, while CheckAndSetUDFValue copies one user-defined field value
 * from a source table's first row into an empty grid cell.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Linq;

using MelteroControls = VellaNo.Presentation.Windows.Controls;

using VellaNo.Business.Entitites;
using VellaNo.Business.Logic;
using VellaNo.Global;
using static VellaNo.Presentation.Windows.Controls.PresentationRepository;
using VellaNo.Presentation.Windows.Resources;
using System.Linq.Expressions;

using GlobalRepository = VellaNo.Global.GlobalRepository;
using VellaNo.Presentation.Windows.Controls;

#endregion

namespace VellaNo.Presentation.Windows.ServiceManagement
{
    /// <summary>         
    /// Summary Description for winfVisitReport         
    /// </summary>      
    public sealed partial class winfVisitReport : MelteroControls.tmpltTransaction
    {
        #region Methods

        #region Private Methods

        /// <summary>
        /// Copies the value of column dc from the first row of dtUDFDetails into the cell at
        /// rowIndex of the matching grid column. It fills text and dates only when the cell text is
        /// empty, and numbers only when the cell parses to zero, so values already entered are
        /// kept. dtUDFDetails must hold at least one row, since Rows[0] is read on every path that
        /// copies.
        /// </summary>
        private void CheckAndSetUDFValue(DataTable dtUDFDetails, DataTable dtDetails, DataColumn dc, MelteroControls.CMDataGridViewDescriptive dgv, int rowIndex)
        {
            try
            {
                // The target column name is dc's name up to and including the first underscore at
                // or after index 4, followed by FormId. For example, "UDF_12_5" has its first
                // underscore from index 4 at index 6, which gives "UDF_12_", and with FormId 30
                // the name becomes "UDF_12_30". If no underscore is found, IndexOf returns -1,
                // Substring(0, 0) is empty and the name is just FormId.
                string UdfFieldName = (dc.ColumnName.Substring(0, dc.ColumnName.IndexOf('_', 4) + 1)) + FormId.ToString();
                // When the detail table has no column of that name, or the grid has no rows, the
                // method changes nothing.
                if (!dtDetails.Columns.Contains(UdfFieldName)) return;
                if (dgv.DataGridView.Rows.Count == 0) return;

                // The case is chosen by the detail column's type name: String, then DateTime, and
                // every other type is handled as a number.
                if (dtDetails.Columns[UdfFieldName].DataType.Name == "String")
                {
                    // A string value is copied only when the source column is also a string. A
                    // string target fed from a column of another type stays untouched.
                    if (dtDetails.Columns[UdfFieldName].DataType.Name == dc.DataType.Name)
                    {
                        if (dgv.DataGridView.Columns[UdfFieldName] is VellaNo.Presentation.Windows.Controls.CMDataGridViewCMTextBoxColumn)//for TextBox
                        {
                            // The limit comes from the text column's validation MaxLength. It is
                            // compared with the length of the value being copied, which is cut to
                            // fit.
                            int maxLength = ((CMDataGridViewCMTextBoxColumn)dgv.DataGridView.Columns[UdfFieldName]).Validation.MaxLength;
                            int charCount = Convert.ToString(dtUDFDetails.Rows[0][dc.ColumnName]).Length;
                            // Text that is too long is cut to the column's limit. With a MaxLength
                            // of 10 and a 14-character source, only the first 10 characters are
                            // written, and only when the source is non-empty and the cell is
                            // empty.
                            if (charCount > maxLength)
                            {
                                if (!string.IsNullOrEmpty(dtUDFDetails.Rows[0][dc.ColumnName].ToString()) && string.IsNullOrEmpty(dgv.DataGridView[UdfFieldName, rowIndex].Value.ToString()))
                                {
                                    dgv.DataGridView[UdfFieldName, rowIndex].Value = dtUDFDetails.Rows[0][dc.ColumnName].ToString().Substring(0, maxLength);
                                }
                            }
                            else
                            {
                                // The value fits the limit, so it is copied whole, again only into
                                // an empty cell.
                                if (string.IsNullOrEmpty(dgv.DataGridView[UdfFieldName, rowIndex].Value.ToString()))
                                {
                                    dgv.DataGridView[UdfFieldName, rowIndex].Value = dtUDFDetails.Rows[0][dc.ColumnName];
                                }
                            }

                        }
                        else if (dgv.DataGridView.Columns[UdfFieldName] is VellaNo.Presentation.Windows.Controls.CMDataGridViewCMButtonColumn) // for GridButtonColumn
                        {
                            // For a button column, the field's type is read from UserDefinedFields
                            // by the grid column's name. A MultilineText field follows the same
                            // cut-to-MaxLength rule as a text box, using the button column's own
                            // MaxLength.
                            string fieldType = BLLGlobalFunction.GetFieldValue("FieldType", "UserDefinedFields", "FieldName = '" + dgv.DataGridView.Columns[UdfFieldName].Name + "' ", false).ToString();
                            if (fieldType.Trim() == "MultilineText")
                            {
                                int maxLength = ((CMDataGridViewCMButtonColumn)dgv.DataGridView.Columns[UdfFieldName]).MaxLength;
                                int charCount = Convert.ToString(dtUDFDetails.Rows[0][dc.ColumnName]).Length;

                                if (charCount > maxLength)
                                {
                                    if (!string.IsNullOrEmpty(dtUDFDetails.Rows[0][dc.ColumnName].ToString()) && string.IsNullOrEmpty(dgv.DataGridView[UdfFieldName, rowIndex].Value.ToString()))
                                    {
                                        dgv.DataGridView[UdfFieldName, rowIndex].Value = dtUDFDetails.Rows[0][dc.ColumnName].ToString().Substring(0, maxLength);
                                    }
                                }
                                else
                                {
                                    if (string.IsNullOrEmpty(dgv.DataGridView[UdfFieldName, rowIndex].Value.ToString()))
                                    {
                                        dgv.DataGridView[UdfFieldName, rowIndex].Value = dtUDFDetails.Rows[0][dc.ColumnName];
                                    }
                                }
                            }

                            else
                            {
                                // Other button fields hold selection values. The source value is
                                // looked up in UDFOnTheFlyMaster for this field id and FormId, and
                                // single quotes are doubled so that the value stays inside the SQL
                                // string literal. An empty source skips the lookup, so
                                // checkMasterValue stays false.
                                int maxLength = ((CMDataGridViewCMButtonColumn)dgv.DataGridView.Columns[UdfFieldName]).MaxLength;
                                int charCount = Convert.ToString(dtUDFDetails.Rows[0][dc.ColumnName]).Length;

                                bool checkMasterValue = false;
                                if (!string.IsNullOrEmpty(dtUDFDetails.Rows[0][dc.ColumnName].ToString()))
                                    checkMasterValue = Convert.ToDecimal(BLLGlobalFunction.GetFieldValue("COUNT(1)", "UDFOnTheFlyMaster", "UserDefinedFieldsId = " + ((CMDataGridViewCMButtonColumn)dgv.DataGridView.Columns[UdfFieldName]).UserDefinedFieldId.ToString() + " AND FormId = " + FormId.ToString() + " AND SelectionValue = '" + dtUDFDetails.Rows[0][dc.ColumnName].ToString().Replace("'", "''") + "'", false)) > 0;

                                // A value found in the master list is cut to MaxLength when too
                                // long. A value not found is copied whole without any length
                                // check, in both cases only into an empty cell.
                                if (checkMasterValue)
                                {
                                    if (charCount > maxLength)
                                    {
                                        if (!string.IsNullOrEmpty(dtUDFDetails.Columns[dc.ColumnName].ToString()) && string.IsNullOrEmpty(dgv.DataGridView[UdfFieldName, rowIndex].Value.ToString()))
                                        {
                                            dgv.DataGridView[UdfFieldName, rowIndex].Value = dtUDFDetails.Rows[0][dc.ColumnName].ToString().Substring(0, maxLength);
                                        }
                                    }
                                    else
                                    {
                                        if (string.IsNullOrEmpty(dgv.DataGridView[UdfFieldName, rowIndex].Value.ToString()))
                                        {
                                            dgv.DataGridView[UdfFieldName, rowIndex].Value = dtUDFDetails.Rows[0][dc.ColumnName];
                                        }
                                    }
                                }
                                else
                                {
                                    if (string.IsNullOrEmpty(dgv.DataGridView[UdfFieldName, rowIndex].Value.ToString()))
                                    {
                                        dgv.DataGridView[UdfFieldName, rowIndex].Value = dtUDFDetails.Rows[0][dc.ColumnName];
                                    }
                                }
                            }
                        }
                    }
                }
                else if (dtDetails.Columns[UdfFieldName].DataType.Name == "DateTime")
                {
                    // Date values are copied only when the cell shows empty text.
                    if (string.IsNullOrEmpty(dgv.DataGridView[UdfFieldName, rowIndex].Value.ToString()))
                    {
                        dgv.DataGridView[UdfFieldName, rowIndex].Value = dtUDFDetails.Rows[0][dc.ColumnName];
                    }
                }
                else
                {
                    // A DBNull source leaves a numeric cell unchanged.
                    if (!Convert.IsDBNull(dtUDFDetails.Rows[0][dc.ColumnName]))
                    {
                        if (dgv.DataGridView.Columns[UdfFieldName] is VellaNo.Presentation.Windows.Controls.CMDataGridViewCMTextBoxColumn)
                        {
                            // Precision and scale give the size of the numeric range the column
                            // accepts. Fixed validation types have set pairs, while
                            // IntegerWithPrecisionAndScale and the default case use the column's
                            // own Validation settings.
                            int precision = 0;
                            int scale = 0;
                            switch (((CMDataGridViewCMTextBoxColumn)dgv.DataGridView.Columns[UdfFieldName]).Validation.Type)
                            {

                                case ValidationType.Integer:
                                    precision = 15;
                                    scale = 0;
                                    break;
                                case ValidationType.IntegerWithLessThanOneZero:
                                    precision = 16;
                                    scale = 2;
                                    break;
                                case ValidationType.IntegerWithPrecisionAndScale:
                                    precision = ((CMDataGridViewCMTextBoxColumn)dgv.DataGridView.Columns[UdfFieldName]).Validation.Precision;
                                    scale = ((CMDataGridViewCMTextBoxColumn)dgv.DataGridView.Columns[UdfFieldName]).Validation.Scale;
                                    break;
                                case ValidationType.IntegerWithZeroToInifinity:
                                    precision = 18;
                                    scale = 0;
                                    break;
                                case ValidationType.Percent:
                                    precision = 3;
                                    scale = 4;
                                    break;
                                case ValidationType.Rate:
                                    precision = 15;
                                    scale = 3;
                                    break;
                                case ValidationType.Universal:
                                    precision = 14;
                                    scale = 4;
                                    break;
                                case ValidationType.UniversalWithMinus:
                                    precision = 13;
                                    scale = 15;
                                    break;
                                default://this case works when ValidationType is 'None'
                                    precision = ((CMDataGridViewCMTextBoxColumn)dgv.DataGridView.Columns[UdfFieldName]).Validation.Precision;
                                    scale = ((CMDataGridViewCMTextBoxColumn)dgv.DataGridView.Columns[UdfFieldName]).Validation.Scale;
                                    break;
                            }

                            string maximumValue = "1";
                            // The bound is "1" padded with zeros to a total length of precision +
                            // scale + 2. For Integer (15, 0) that is a 17-character string, 10^16.
                            // For Percent (3, 4) it is 10^8. Values at or above the bound are not
                            // copied. A bound of more than 29 digits is above any decimal, so
                            // every value is below it.
                            maximumValue = maximumValue.PadRight(precision + scale + 2, '0');

                            // The source is converted to decimal before it is compared with the
                            // bound.
                            decimal value = Convert.ToDecimal(dtUDFDetails.Rows[0][dc.ColumnName]);

                            // The length test comes first, so Convert.ToDecimal never sees a
                            // string too long for decimal. UniversalWithMinus gives 13 + 15 + 2 =
                            // 30 characters, which is over 29, so any value of that type is
                            // copied.
                            if (maximumValue.Length > 29 || value < Convert.ToDecimal(maximumValue))
                            {
                                decimal cellValue;
                                // TryParse leaves cellValue at 0 when the cell text cannot be parsed, so
                                // an empty or non-numeric cell counts as empty and is filled.
                                Decimal.TryParse(dgv.DataGridView[UdfFieldName, rowIndex].Value.ToString(), out cellValue);
                                // Only a zero or unparsable cell is filled, and a non-zero entry
                                // in the cell is kept.
                                if (cellValue == 0)
                                {
                                    dgv.DataGridView[UdfFieldName, rowIndex].Value = dtUDFDetails.Rows[0][dc.ColumnName];
                                }
                            }
                        }
                        else
                        {
                            // A numeric value going into a column that is not a text box is
                            // written without any empty-cell check, replacing whatever the cell
                            // held.
                            dgv.DataGridView[UdfFieldName, rowIndex].Value = dtUDFDetails.Rows[0][dc.ColumnName];
                        }
                    }
                }
            }
            catch (Exception)
            {

                // The exception is rethrown with its original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Each non-empty ControlName in dtControlListMaster is treated as a compulsory field. The
        /// first empty one found shows a message naming its Caption, and the method returns without
        /// loading. When every field passes, or the list is null or empty, LoadVisitReport runs.
        /// </summary>
        private void btnGetData_Click(object sender, EventArgs e)
        {
            try
            {
                Control[] control;
                bool restoreBgColor = false;
                bool reFocusToControl = false;
                bool skipCheckForPanel = false;


                if (dtControlListMaster != null && dtControlListMaster.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtControlListMaster.Rows)
                    {
                        if (!string.IsNullOrEmpty(dr["ControlName"].ToString()))
                        {
                            // Controls.Find with true searches nested containers as well, so
                            // several controls can share a name, and each one found is checked.
                            control = this.Controls.Find(dr["ControlName"].ToString(), true);

                            if (control.Length != 0)
                            {
                                for (int i = 0; i < control.Length; i++)
                                {

                                    if (restoreBgColor)
                                    {
                                        control[i].BackColor = GlobalRepository.GetColor(GlobalRepository.ControlColor.White);
                                        continue;
                                    }

                                    if (!restoreBgColor && (control[i] is MelteroControls.CMTextBox))
                                    {
                                        MelteroControls.CMTextBox txt = ((MelteroControls.CMTextBox)(control[i]));
                                        // Text-like entry types count as empty when their trimmed
                                        // text is blank, and numeric types count as empty when
                                        // their value is zero. Other entry types are not checked.
                                        switch (txt.TypeOfEntry.TypeOfEntry)
                                        {
                                            case ValidationType.None:
                                            case ValidationType.Integer:
                                                // In C#, | binds tighter than &&, so with
                                                // skipCheckForPanel false a blank control is
                                                // reported only when its parent's name does not
                                                // start with TLPAN. For example, a blank box inside
                                                // "tlpanHeader" (uppercased to TLPANHEADER) is
                                                // skipped.
                                                if (control[i].Text.Trim() == string.Empty && !control[i].Parent.Name.ToUpper().StartsWith("TLPAN") | skipCheckForPanel)
                                                {
                                                    // The resource text "UserCompulsoryField" has its
                                                    // <P1> placeholder replaced by the row's Caption
                                                    // before it is shown.
                                                    string strMessage = ResourceAccessor.GetString("UserCompulsoryField");
                                                    strMessage = strMessage.Replace("<P1>", dr["Caption"].ToString());
                                                    if (reFocusToControl) control[i].Focus();
                                                    this.ShowMessage(strMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                                                    return;
                                                }
                                                break;
                                            case ValidationType.IntegerWithZeroToInifinity:
                                            case ValidationType.Universal:
                                            case ValidationType.Rate:
                                            case ValidationType.IntegerWithLessThanOneZero:
                                            case ValidationType.Percent:
                                            case ValidationType.IntegerWithPrecisionAndScale:
                                            case ValidationType.UniversalWithMinus:
                                                // For numeric entries, parents whose names start
                                                // with the shorter prefix TLP are skipped.
                                                // Convert.ToDecimal throws FormatException on blank
                                                // or non-numeric text, and the catch rethrows it.
                                                if (Convert.ToDecimal(control[i].Text) == 0 && !control[i].Parent.Name.ToUpper().StartsWith("TLP") | skipCheckForPanel)
                                                {
                                                    string strMessage = ResourceAccessor.GetString("UserCompulsoryField");
                                                    strMessage = strMessage.Replace("<P1>", dr["Caption"].ToString());
                                                    if (reFocusToControl) control[i].Focus();
                                                    this.ShowMessage(strMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, false);
                                                    return;
                                                }
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Reached only when no compulsory control was empty.
                    LoadVisitReport();
                }
                else
                {
                    LoadVisitReport();
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Stores the chosen party id in TransactionProperties and rebuilds the complaint number
        /// lookup's condition. When isVisitReportCanBeFillByAnyone is false, the condition also
        /// limits complaints to those where the logged-in account is the employee or the admin
        /// executive. The Tag may hold an AccountMaster or a decimal id. Any other Tag drops the
        /// party filter and leaves PartyAccountMasterId as it was.
        /// </summary>
        private void txtPartyName_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (isVisitReportCanBeFillByAnyone == false)
                {
                    if (this.txtPartyName.Tag is AccountMaster)
                    {
                        TransactionProperties.PartyAccountMasterId = ((AccountMaster)this.txtPartyName.Tag).AccountMasterId;
                        // For party 25, session account 7, company 1, branch 2 and division 3, the
                        // condition reads "CID.PartyAccountMasterId = 25 AND (
                        // CMEL.EmployeeAccountMasterId=7 OR ADAM.AdminExecutiveAccountMasterId = 7
                        // )  AND CM.CompanyMasterId = 1 AND CM.BranchGodownMasterId =2 AND
                        // CM.DivisionMasterId= 3".
                        txtComplainNo.Search.Condition = "CID.PartyAccountMasterId = " + ((AccountMaster)this.txtPartyName.Tag).AccountMasterId.ToString() + " AND " +
                                                            "( CMEL.EmployeeAccountMasterId=" + SessionInformation.AccountMasterId.ToString() + " OR ADAM.AdminExecutiveAccountMasterId = " + SessionInformation.AccountMasterId.ToString() + " ) " +
                                                            " AND CM.CompanyMasterId = " + TransactionProperties.CompanyMasterId.ToString() + "" +
                                                               " AND CM.BranchGodownMasterId =" + TransactionProperties.BranchGodownMasterId.ToString() + "" +
                                                              " AND CM.DivisionMasterId= " + TransactionProperties.DivisionMasterId.ToString() + "";
                    }
                    else if (this.txtPartyName.Tag is decimal)
                    {
                        TransactionProperties.PartyAccountMasterId = Convert.ToDecimal(this.txtPartyName.Tag);
                        // When the Tag holds a plain decimal id, the condition filters by the
                        // same company, branch and division.
                        txtComplainNo.Search.Condition = "CID.PartyAccountMasterId = " + Convert.ToDecimal(this.txtPartyName.Tag).ToString() + " AND " +
                                                            "( CMEL.EmployeeAccountMasterId=" + SessionInformation.AccountMasterId.ToString() + " OR ADAM.AdminExecutiveAccountMasterId = " + SessionInformation.AccountMasterId.ToString() + " )" +
                                                            " AND CM.CompanyMasterId = " + TransactionProperties.CompanyMasterId.ToString() + "" +
                                                              " AND CM.BranchGodownMasterId =" + TransactionProperties.BranchGodownMasterId.ToString() + "" +
                                                              " AND CM.DivisionMasterId= " + TransactionProperties.DivisionMasterId.ToString() + "";
                    }
                    else
                    {
                        // With no party chosen, only the account check and the company, branch and
                        // division filter remain.
                        txtComplainNo.Search.Condition = "(CMEL.EmployeeAccountMasterId=" + SessionInformation.AccountMasterId.ToString() + " OR ADAM.AdminExecutiveAccountMasterId = " + SessionInformation.AccountMasterId.ToString() + " )" +
                                                            " AND CM.CompanyMasterId = " + TransactionProperties.CompanyMasterId.ToString() + "" +
                                                               " AND CM.BranchGodownMasterId =" + TransactionProperties.BranchGodownMasterId.ToString() + "" +
                                                               " AND CM.DivisionMasterId= " + TransactionProperties.DivisionMasterId.ToString() + "";
                    }

                }
                else
                {
                    if (this.txtPartyName.Tag is AccountMaster)
                    {
                        TransactionProperties.PartyAccountMasterId = ((AccountMaster)this.txtPartyName.Tag).AccountMasterId;
                        // Anyone may fill the report here, so the account check is left out and
                        // only the party and organisation filters apply.
                        txtComplainNo.Search.Condition = "CID.PartyAccountMasterId = " + ((AccountMaster)this.txtPartyName.Tag).AccountMasterId.ToString() +
                                                            " AND CM.CompanyMasterId = " + TransactionProperties.CompanyMasterId.ToString() + "" +
               " AND CM.BranchGodownMasterId =" + TransactionProperties.BranchGodownMasterId.ToString() + "" +
                                                              " AND CM.DivisionMasterId= " + TransactionProperties.DivisionMasterId.ToString() + "";
                    }
                    else if (this.txtPartyName.Tag is decimal)
                    {
                        TransactionProperties.PartyAccountMasterId = Convert.ToDecimal(this.txtPartyName.Tag);
                        txtComplainNo.Search.Condition = "CID.PartyAccountMasterId = " + Convert.ToDecimal(this.txtPartyName.Tag).ToString() +
                                                            " AND CM.CompanyMasterId = " + TransactionProperties.CompanyMasterId.ToString() + "" +
               " AND CM.BranchGodownMasterId =" + TransactionProperties.BranchGodownMasterId.ToString() + "" +
                                                              " AND CM.DivisionMasterId= " + TransactionProperties.DivisionMasterId.ToString() + "";
                    }
                    else
                    {
                        // With no party chosen, the condition filters by company, branch and
                        // division only.
                        txtComplainNo.Search.Condition = "CM.CompanyMasterId = " + TransactionProperties.CompanyMasterId.ToString() + "" +
               " AND CM.BranchGodownMasterId =" + TransactionProperties.BranchGodownMasterId.ToString() + "" +
                                                               " AND CM.DivisionMasterId= " + TransactionProperties.DivisionMasterId.ToString() + "";
                    }

                }
                // Header controls are disabled after every branch, once the condition is set.
                DisableHeaderControls();
            }
            catch (Exception)
            {

                throw;
            }

        }
        /// <summary>
        /// Rows are recoloured first, and then user-defined values are carried forward into the
        /// employee grid.
        /// </summary>
        private void tabctrlTransactionTabs_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetRowColour();
            CarryForwardUDFDetails(dgvEmployeeListDetails);
        }

        /// <summary>
        /// Material issue rows linked to the current complaint row are shown in DarkGreen and the
        /// rest in VATColor4. Complaint rows are then coloured by TableName: VATColor1 for
        /// ComplainInward and VATColor3 for ComplainManagement. Rows with any other TableName keep
        /// their present colour.
        /// </summary>
        private void SetRowColour()
        {
            try
            {
                if (dgvComplainManagementDetails.DataGridView.CurrentRow != null)
                {
                    decimal currentRowId = 0;
                    // The id of the current row comes from ComplainInwardDetailsId for inward rows
                    // and from ComplainManagementDetailsId otherwise. Material rows are always
                    // compared on their ComplainManagementDetailsId. For example, a current
                    // management row with id 40 turns every material row holding 40 green.
                    if (dgvComplainManagementDetails.DataGridView.CurrentRow.Cells["TableName"].Value.ToString() == "ComplainInward")
                    {
                        currentRowId = Convert.ToDecimal(dgvComplainManagementDetails.DataGridView.CurrentRow.Cells["ComplainInwardDetailsId"].Value);
                    }
                    else
                    {
                        currentRowId = Convert.ToDecimal(dgvComplainManagementDetails.DataGridView.CurrentRow.Cells["ComplainManagementDetailsId"].Value);
                    }


                    // With no current row, no material row is recoloured.
                    for (int i = 0; i < dgvMaterialIssueDetails.DataGridView.Rows.Count; i++)
                    {
                        if (currentRowId == Convert.ToDecimal(dgvMaterialIssueDetails.DataGridView["ComplainManagementDetailsId", i].Value))
                        {
                            dgvMaterialIssueDetails.DataGridView.Rows[i].DefaultCellStyle.BackColor = GlobalRepository.GetColor(GlobalRepository.ControlColor.DarkGreen);
                        }
                        else
                        {
                            dgvMaterialIssueDetails.DataGridView.Rows[i].DefaultCellStyle.BackColor = GlobalRepository.GetColor(GlobalRepository.ControlColor.VATColor4);
                        }

                    }

                }
                if (dgvComplainManagementDetails.DataGridView != null && dgvComplainManagementDetails.DataGridView.Rows.Count > 0)
                {
                    for (int i = 0; i < dgvComplainManagementDetails.DataGridView.Rows.Count; i++)
                    {
                        if (dgvComplainManagementDetails.DataGridView.Rows[i].Cells["TableName"].Value.ToString() == "ComplainInward")
                        {
                            dgvComplainManagementDetails.DataGridView.Rows[i].DefaultCellStyle.BackColor = GlobalRepository.GetColor(GlobalRepository.ControlColor.VATColor1);
                        }
                        else
                            if (dgvComplainManagementDetails.DataGridView.Rows[i].Cells["TableName"].Value.ToString() == "ComplainManagement")
                        {
                            dgvComplainManagementDetails.DataGridView.Rows[i].DefaultCellStyle.BackColor = GlobalRepository.GetColor(GlobalRepository.ControlColor.VATColor3);

                        }
                    }
                }



            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reacts only to changes in the Selection column, matched without regard to case. Ticking
        /// a row makes it the only selected row, reloads its employee list and its area, cause and
        /// action details, and marks it Pending. Unticking a row does nothing further.
        /// </summary>
        private void dgvComplainManagementDetails_DataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string columnName = dgvComplainManagementDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper();
                if (columnName == "SELECTION")
                {
                    // Every other table row, matched by UniqueId, is unticked and has its
                    // AssignStatus cleared, so at most one row stays selected.
                    if (Convert.ToBoolean(dgvComplainManagementDetails.DataGridView["Selection", e.RowIndex].Value) == true)
                    {
                        foreach (DataRow dr in dtComplainManagementDetails.Rows)
                        {
                            if (Convert.ToDecimal(dr["UniqueId"]) != Convert.ToDecimal(dgvComplainManagementDetails.DataGridView["UniqueId", e.RowIndex].Value))
                            {
                                dr["Selection"] = false;
                                dr["AssignStatus"] = string.Empty;
                            }
                        }
                    }
                    if (Convert.ToBoolean(dgvComplainManagementDetails.DataGridView["Selection", e.RowIndex].Value) == true)
                    {
                        // If another row still counts as selected, the new tick is undone and the
                        // method returns before anything loads.
                        var otherSelectedRows = (dtComplainManagementDetails.AsEnumerable()
                            .Where(o => o.Field<Boolean>("Selection") == true && o.Field<Int32>("UniqueId") != e.RowIndex));
                        if (otherSelectedRows.Count() > 0)
                        {
                            dgvComplainManagementDetails.DataGridView["Selection", e.RowIndex].Value = false;
                            return;
                        }
                        else {
                            // Material and employee rows from the earlier selection are cleared
                            // before the reload.
                            dtMaterialIssueDetails.Clear();
                            dtEmployeeListDetails.Clear();

                            decimal uniqueId = 0;
                            var selectedRows = (dtComplainManagementDetails.AsEnumerable().Where(o => o.Field<Boolean>("Selection") == true));
                            // A row scheduled to an employee that comes from ComplainInward and
                            // has no management detail id above zero is keyed by its inward detail
                            // id. Every other row is keyed by its management detail id. In both
                            // cases the id is read from the first selected table row.
                            if (selectedRows.Count() > 0 && Convert.ToBoolean(selectedRows.First()["ScheduleToEmployee"]) == true && dgvComplainManagementDetails.DataGridView["TableName", e.RowIndex].Value.ToString().ToUpper() == "COMPLAININWARD" && Convert.ToDecimal(dgvComplainManagementDetails.DataGridView["ComplainManagementDetailsId", e.RowIndex].Value) <= 0)
                                uniqueId = dtComplainManagementDetails.AsEnumerable().Where(complainId => complainId.Field<Boolean>("Selection") == true).Select(complainId => complainId.Field<decimal>("ComplainInwardDetailsId")).First();
                            else
                                uniqueId = dtComplainManagementDetails.AsEnumerable().Where(complainId => complainId.Field<Boolean>("Selection") == true).Select(complainId => complainId.Field<decimal>("ComplainManagementDetailsId")).First();

                            // The pending employee list is loaded for that id, filtered by the
                            // employee grid's Criteria and the row's TableName.
                            dtEmployeeListDetails.Load(BLLVisitReportEmployeeList.PendingGet(uniqueId, dgvEmployeeListDetails.DataGridView.Criteria, dgvComplainManagementDetails.DataGridView["TableName", e.RowIndex].Value.ToString()).CreateDataReader());
                            // When the logged-in account is not the admin executive on any
                            // employee row, its own employee rows are marked VisitedEmployee = 1.
                            // AcceptChanges then keeps these marks from counting as pending edits.
                            var checkLoginEmployee = (dtEmployeeListDetails.AsEnumerable().Where(o => o.Field<decimal>("AdminExecutiveAccountMasterId") == SessionInformation.AccountMasterId));
                            if (checkLoginEmployee.Count() == 0)
                            {
                                foreach (DataRow dr in dtEmployeeListDetails.Rows)
                                {
                                    if (Convert.ToDecimal(dr["EmployeeAccountMasterId"]) == SessionInformation.AccountMasterId)
                                    {
                                        dr["VisitedEmployee"] = 1;
                                    }
                                }
                                dtEmployeeListDetails.AcceptChanges();
                            }
                            // For that same inward row scheduled to an employee, with no
                            // management detail yet, start and end times are cleared in every
                            // employee grid row.
                            if (dgvEmployeeListDetails.DataGridView != null && dgvEmployeeListDetails.DataGridView.Rows.Count > 0 && selectedRows.Count() > 0 && Convert.ToBoolean(selectedRows.First()["ScheduleToEmployee"]) == true && dgvComplainManagementDetails.DataGridView["TableName", e.RowIndex].Value.ToString().ToUpper() == "COMPLAININWARD" && Convert.ToDecimal(dgvComplainManagementDetails.DataGridView["ComplainManagementDetailsId", e.RowIndex].Value) <= 0)
                            {
                                foreach (DataGridViewRow dr in dgvEmployeeListDetails.DataGridView.Rows)
                                {
                                    dr.Cells["StartDateTime"].Value = DBNull.Value;
                                    dr.Cells["EndDateTime"].Value = DBNull.Value;
                                }
                            }
                        }
                        // Reached only on the path that did not return early, so only a row that
                        // ends up selected is marked Pending.
                        dgvComplainManagementDetails.DataGridView["AssignStatus", e.RowIndex].Value = AssignStatus.Pending.ToString();
                        // Area, cause and action details load only when the row has an inward
                        // detail id above zero, in place of those of an earlier selection.
                        pvdtVisitReportAreaCauseAction.Clear();
                        // A row without an inward detail id above zero leaves the area, cause and
                        // action table empty.
                        if (Convert.ToDecimal(dgvComplainManagementDetails.DataGridView["ComplainInwardDetailsId", e.RowIndex].Value) > 0)
                            pvdtVisitReportAreaCauseAction.Load(BLLVisitReportAreaCauseAction.Get(Convert.ToDecimal(dgvComplainManagementDetails.DataGridView["ComplainInwardDetailsId", e.RowIndex].Value)).CreateDataReader());

                    }

                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        #endregion
    }
}

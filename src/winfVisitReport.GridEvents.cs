/*
 * Event handlers for a visit report form that validate and gate edits in three linked grids:
 * pending complaint lines, the employees assigned to them, and the materials issued to those
 * employees. LoadVisitReport fills dtComplainManagementDetails for the chosen party. Entering an
 * employee row loads dtMaterialIssueDetails, but only while that table is empty, and then filters
 * it to that employee. Several begin-edit handlers query the database on every edit and cancel it
 * once sales invoice lines reference the report or another user holds the record. SetRowColour is
 * re-run after each load, filter change or binding so row colours follow the current data.
 */
#region Using Directives
using VellaNo.Business.Entitites;
using VellaNo.Business.Logic;
using VellaNo.Global;
using VellaNo.Presentation.Windows.Controls;
using VellaNo.Presentation.Windows.Resources;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
#endregion

#pragma warning disable IDE1006 // Naming Styles

namespace VellaNo.Presentation.Windows.ServiceManagement
{    
    public sealed partial class winfVisitReport : tmpltTransaction
    {
        #region Events
        #region Grid Complain Management Details

        /// <summary>
        /// Runs as the user leaves a complaint row, and only checks rows with Selection ticked. A
        /// Pending row needs a next visit date, and any date given must fall strictly after the
        /// document date. Setting e.Cancel keeps focus on the row. A DBNull NextVisitDate reads as
        /// an empty string, so it counts as blank.
        /// </summary>
        private void dgvComplainManagementDetails_DataGridView_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                if (Convert.ToBoolean(this.dgvComplainManagementDetails.DataGridView["Selection", e.RowIndex].Value))
                {
                    if (this.dgvComplainManagementDetails.DataGridView["AssignStatus", e.RowIndex].Value.ToString() == AssignStatus.Pending.ToString() && string.IsNullOrEmpty(this.dgvComplainManagementDetails.DataGridView["NextVisitDate", e.RowIndex].Value.ToString()))
                    {
                        this.dgvComplainManagementDetails.DataGridView.SetError(ResourceAccessor.GetString("NotBlank").Replace("<P1>", "Visit Date"));
                        e.Cancel = true;
                        return;
                    }
                }
                if (Convert.ToBoolean(this.dgvComplainManagementDetails.DataGridView["Selection", e.RowIndex].Value) && !string.IsNullOrEmpty(this.dgvComplainManagementDetails.DataGridView["NextVisitDate", e.RowIndex].Value.ToString()))
                {
                    // Converting to a short date string and back drops any time of day from the
                    // cell. For example, a visit on 11 Mar against a document dated 10 Mar 14:00
                    // passes, while 10 Mar is rejected.
                    var dtvisitReportDate = Convert.ToDateTime(Convert.ToDateTime(this.dgvComplainManagementDetails.DataGridView["NextVisitDate", e.RowIndex].Value).ToShortDateString());

                    if( dtvisitReportDate <= this.dtpDocDate.Value)
                    {
                        this.dgvComplainManagementDetails.DataGridView.SetError(ResourceAccessor.GetString("MaxValidation").Replace("<P1>", "Visit Date").Replace("<P2>", " Document Date"));
                        e.Cancel = true;
                    }
                
                }
            }
            catch (Exception)
            {
                // Rethrowing keeps the stack trace and lets the exception reach the grid's caller,
                // unlike the handlers below that pass errors to ErrorHandler.
                throw;
            }

        }
        /// <summary>
        /// Applies the visit-date rule to the text being typed (FormattedValue) before it is
        /// committed, so a bad date is refused while the cell is still in edit mode. Only rows with
        /// Selection ticked are checked.
        /// </summary>
        private void dgvComplainManagementDetails_DataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                string columnName = dgvComplainManagementDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper();
                if (columnName == "NEXTVISITDATE" &&Convert.ToBoolean(this.dgvComplainManagementDetails.DataGridView["Selection", e.RowIndex].Value) && !string.IsNullOrEmpty(Convert.ToString(e.FormattedValue)))
                {
                    var dtvisitReportDate = Convert.ToDateTime(Convert.ToDateTime(e.FormattedValue).ToShortDateString());

                    if (dtvisitReportDate <= this.dtpDocDate.Value)
                    {
                        this.dgvComplainManagementDetails.DataGridView.SetError(ResourceAccessor.GetString("MaxValidation").Replace("<P1>", "Visit Date").Replace("<P2>", " Document Date"));
                        e.Cancel = true;
                    }
               }
            }
            catch (Exception ex)
            {
                // Errors are logged rather than rethrown. If Convert.ToDateTime throws on text it
                // cannot parse, the handler leaves e.Cancel false and the edit goes ahead.
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Gates every edit in the complaint grid in this order: the whole grid is locked once
        /// invoice lines exist for the report; a row is locked unless it is the newest management
        /// line for its inward detail; closed rows keep their visit date; ticking Selection first
        /// takes a record lock. The first failing rule sets e.Cancel and stops.
        /// </summary>
        private void dgvComplainManagementDetails_DataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Counts the sales invoice details that point at this report's detail rows with
                // IsMaterialOrCallReportBase = 0, keyed by oVisitReport.VisitReportId. The query
                // runs on every begin-edit.
                object objMaterialIssued = BLLGlobalFunction.GetFieldValue("COUNT(1) COUNT ", "VisitReportDetails VRD INNER JOIN SalesInvoiceDetails SID ON SID.ReferenceId=VRD.VisitReportDetailsId AND SID.TableName = 'VisitReport'", "VRD.VisitReportId=" + oVisitReport.VisitReportId.ToString() + "and (IsMaterialOrCallReportBase = 0)", false);
                // The DBNull test comes before the decimal conversion, and any count above zero
                // blocks editing.
                if (objMaterialIssued != System.DBNull.Value && Convert.ToDecimal(objMaterialIssued) > 0)
                {
                    this.dgvComplainManagementDetails.DataGridView.SetError(ResourceAccessor.GetString("ValidateEdit"));
                    e.Cancel = true;
                    return;
                }

           

                DataTable dtComplainManagementDetails = BLLGlobalFunction.GetFieldValue("ComplainManagementDetails", "TOP 1 ComplainManagementDetailsId ", "ComplainInwardDetailsid=" + Convert.ToDecimal(this.dgvComplainManagementDetails.DataGridView["ComplaininwardDetailsId", e.RowIndex].Value).ToString() + " ORDER BY ComplainManagementDetailsId DESC");
                if (dtComplainManagementDetails != null && dtComplainManagementDetails.Rows.Count > 0)
                {
                    if (Convert.ToDecimal(dtComplainManagementDetails.Rows[0]["ComplainManagementDetailsId"]) != Convert.ToDecimal(this.dgvComplainManagementDetails.DataGridView["ComplainManagementDetailsId", e.RowIndex].Value))
                    {
                        this.dgvComplainManagementDetails.DataGridView.SetError(ResourceAccessor.GetString("ValidateEdit"));
                        e.Cancel = true;
                        return;
                    }
                }
              

                string columnName = dgvComplainManagementDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper();
                if (columnName == "NEXTVISITDATE")
                {
                    // A Close status keeps the visit date fixed, whatever the selection state.
                    if (this.dgvComplainManagementDetails.DataGridView["AssignStatus", e.RowIndex].Value.ToString() == AssignStatus.Close.ToString())
                    {
                        this.dgvComplainManagementDetails.DataGridView.SetError(ResourceAccessor.GetString("NotAllowChange").Replace("<P1>", " Visit Date if Status is Assign or Close"));
                        e.Cancel = true;
                        return;
                    }
                }
                if (this.dgvComplainManagementDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper() == "SELECTION")
                {
                    // Guards against header cells, where a row or column index of -1 would make
                    // the cell lookups below fail.
                    if (e.RowIndex != -1 && e.ColumnIndex != -1)
                    {
                        // TableName chooses the id columns: ComplainInward rows pass the inward
                        // header and detail ids, and other rows pass the management ids. When the
                        // lock check fails, the message has already been shown inside
                        // CheckUpdateLoginDetailsTransactionId, so the only step left here is to
                        // cancel.
                        if (!CheckUpdateLoginDetailsTransactionId(this.dgvComplainManagementDetails.DataGridView["TableName", e.RowIndex].Value.ToString(), this.dgvComplainManagementDetails.DataGridView["TableName", e.RowIndex].Value.ToString() == "ComplainInward" ? this.dgvComplainManagementDetails.DataGridView["ComplainInwardId", e.RowIndex].Value.ToString() : this.dgvComplainManagementDetails.DataGridView["ComplainManagementId", e.RowIndex].Value.ToString(), this.dgvComplainManagementDetails.DataGridView["TableName", e.RowIndex].Value.ToString() == "ComplainInward" ? this.dgvComplainManagementDetails.DataGridView["ComplainInwardDetailsId", e.RowIndex].Value.ToString() : this.dgvComplainManagementDetails.DataGridView["ComplainManagementDetailsId", e.RowIndex].Value.ToString()))
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion Grid Complain Management Details

        #region Grid Employee List Details
        /// <summary>
        /// Only in Add or Edit mode. The first row entry loads pending material lines for the
        /// assigned employees, and every entry then narrows the material view to the entered
        /// employee.
        /// </summary>
        private void dgvEmployeeListDetails_DataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (this.CurrentMode == GlobalRepository.FormMode.Edit || this.CurrentMode == GlobalRepository.FormMode.Add)
                {
                    // The load happens once. After dtMaterialIssueDetails holds rows, later row
                    // entries only change the row filter below.
                    if (dtMaterialIssueDetails.Rows.Count == 0)
                    {
                        var decComplainManagementDetails = decimal.Zero;

                        // Finds selected complaint rows that come from complaint inward, are
                        // scheduled to an employee and have no management detail id yet (zero or
                        // less). These rows decide which key and which employee source are used.
                        var selectComplainInwward = dtComplainManagementDetails.AsEnumerable().Where(o => o.Field<bool>("Selection") == true && o.Field<bool>("ScheduleToEmployee") == true && o.Field<string>("TableName").ToUpper() == "COMPLAININWARD" && (o.Field<decimal>("ComplainManagementDetailsId") <= decimal.Zero));
                        if (selectComplainInwward.Count() > 0)
                        {
                            // The key is taken from the first selected row: its inward detail id
                            // on the inward path, otherwise its management detail id. First()
                            // throws when no row is selected, and the catch rethrows that
                            // exception.
                            decComplainManagementDetails = (from complainId in dtComplainManagementDetails.AsEnumerable() where complainId.Field<bool>("Selection") == true select complainId.Field<decimal>("ComplainInwardDetailsId")).First();
                        }
                        else
                        {
                            decComplainManagementDetails = (from complainId in dtComplainManagementDetails.AsEnumerable() where complainId.Field<bool>("Selection") == true select complainId.Field<decimal>("ComplainManagementDetailsId")).First();
                        }

                        // The Hashtable taken from the material table's columns is handed back to
                        // SetExpressions after the load below.
                        Hashtable htExpression = GlobalRepository.GetExpressions(dtMaterialIssueDetails.Columns);
                        DataTable dtEmployeeId;

                        if (selectComplainInwward.Count() > 0)
                        {
                            // On the inward path the employee comes from ComplainInwardDetails;
                            // otherwise all listed employees come from
                            // ComplainManagementEmployeeList. Both are looked up by the entered
                            // employee row's ComplainManagementDetailsId cell.
                            dtEmployeeId = BLLGlobalFunction.GetFieldValue("ComplainInwardDetails", "EmployeeAccountMasterId", "ComplainInwardDetailsId = " + Convert.ToDecimal(this.dgvEmployeeListDetails.DataGridView["ComplainManagementDetailsId", e.RowIndex].Value).ToString());
                        }
                        else
                        {
                            dtEmployeeId = BLLGlobalFunction.GetFieldValue("ComplainManagementEmployeeList", "EmployeeAccountMasterId", "ComplainManagementDetailsId = " + Convert.ToDecimal(this.dgvEmployeeListDetails.DataGridView["ComplainManagementDetailsId", e.RowIndex].Value).ToString());
                        }
                        string strCriteria = string.Empty;
                        string strFilterCondition = string.Empty;
                        strFilterCondition = Convert.ToString(this.dgvMaterialIssueDetails.DataGridView.Criteria);

                        // Builds a comma-separated id list. For example, ids 5 and 9 give "5,9",
                        // which becomes "RI.PartyAccountMasterId In(5,9)".
                        foreach (DataRow dr in dtEmployeeId.Rows)
                        {
                            strCriteria += strCriteria == string.Empty ? Convert.ToString(dr["EmployeeAccountMasterId"]) : "," + Convert.ToString(dr["EmployeeAccountMasterId"]);
                        }
                        if (strCriteria != string.Empty)
                        {
                            strCriteria = "RI.PartyAccountMasterId In(" + strCriteria + ")";
                        }
                        // Joins the grid's own Criteria and the employee clause with AND. A blank
                        // grid criteria leaves the employee clause alone, and no employees leaves
                        // the grid criteria unchanged.
                        if (strFilterCondition.Trim() != string.Empty && strCriteria != string.Empty)
                        {
                            strFilterCondition = strFilterCondition + " AND " + strCriteria;
                        }
                        else if (strCriteria != string.Empty)
                        {
                            strFilterCondition = strCriteria;
                        }

                        // Load through a data reader merges the pending rows into the existing
                        // table, so the columns bound to the grid stay in place.
                        dtMaterialIssueDetails.Load(BLLVisitReportMaterialUsedDetails.PendingGet(decComplainManagementDetails, strFilterCondition).CreateDataReader());
                        GlobalRepository.SetExpressions(htExpression, dtMaterialIssueDetails.Columns);
                    }
                    decimal employeeAccountMasterId = Convert.ToDecimal(this.dgvEmployeeListDetails.DataGridView["EmployeeAccountMasterId", e.RowIndex].Value);
                    // For example, employee 9 gives the filter " PartyAccountMasterId = 9", so the
                    // material grid shows only the lines issued to that employee.
                    this.dtMaterialIssueDetails.DefaultView.RowFilter = " PartyAccountMasterId = " + employeeAccountMasterId;

                    this.SetRowColour();
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        private void dgvEmployeeListDetails_DataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        /// <summary>
        /// Whatever the user did to the VisitedEmployee checkbox, ending the edit leaves it ticked.
        /// Together with CellValueChanged, this lets the tick move between rows but never be
        /// removed by editing.
        /// </summary>
        private void dgvEmployeeListDetails_DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string columnName = this.dgvEmployeeListDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper();
                if (columnName == "VISITEDEMPLOYEE")
                {
                    this.dgvEmployeeListDetails.DataGridView["VisitedEmployee", e.RowIndex].Value = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }

        }

        /// <summary>
        /// When a row's VisitedEmployee becomes true, clears the flag on every other row of
        /// dtEmployeeListDetails, matched by UniqueDetailsId, so at most one employee is marked
        /// visited. Setting other rows to false does not re-enter the clearing branch, because it
        /// only runs on a true value.
        /// </summary>
        private void dgvEmployeeListDetails_DataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string columnName = this.dgvEmployeeListDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper();
                if (columnName == "VISITEDEMPLOYEE")
                {
                    if (Convert.ToBoolean(this.dgvEmployeeListDetails.DataGridView["VisitedEmployee", e.RowIndex].Value))
                    {
                        foreach (DataRow dr in this.dtEmployeeListDetails.Rows)
                        {
                            if (Convert.ToDecimal(dr["UniqueDetailsId"]) != Convert.ToDecimal(this.dgvEmployeeListDetails.DataGridView["UniqueDetailsId", e.RowIndex].Value))
                            {
                                dr["VisitedEmployee"] = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// VisitedEmployee can be edited only when anyone may fill the report, or when the session
        /// account is the admin executive on some row of the list. Rows already saved, with
        /// VisitReportEmployeeListId above zero, can never be edited.
        /// </summary>
        private void dgvEmployeeListDetails_DataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                string columnName = this.dgvEmployeeListDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper();
                if (columnName == "VISITEDEMPLOYEE")
                {
                    if (!isVisitReportCanBeFillByAnyone)
                    {
                        var lstValue = (from List in dtEmployeeListDetails.AsEnumerable()
                                        where List.Field<decimal>("AdminExecutiveAccountMasterId") == SessionInformation.AccountMasterId
                                        select List);
                        if (lstValue.Count() == 0)
                        {
                            e.Cancel = true;
                        }
                    }
                    if (Convert.ToDecimal(this.dgvEmployeeListDetails.DataGridView["VisitReportEmployeeListId", e.RowIndex].Value) > 0)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        #endregion Grid employee List Details

        #region Grid Material Issue Details
        /// <summary>
        /// The material grid is locked once a material-based sales invoice line
        /// (IsMaterialOrCallReportBase = 1) references the first grid row's VisitReportDetailsId.
        /// That row is used whichever row is being edited.
        /// </summary>
        private void dgvMaterialIssueDetails_DataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                if (this.dgvMaterialIssueDetails.DataGridView.Rows.Count > 0)
                {
                    DataTable dtMaterialIssue = BLLGlobalFunction.GetFieldValue("SalesInvoiceDetails", "TOP 1 SalesInvoiceDetailsId ", "ReferenceId=" + Convert.ToDecimal(this.dgvMaterialIssueDetails.DataGridView["VisitReportDetailsId", 0].Value).ToString() + " AND TableName like 'VisitReport' and IsMaterialOrCallReportBase =1 ORDER BY SalesInvoiceDetailsId DESC");
                    if (dtMaterialIssue != null && dtMaterialIssue.Rows.Count > 0)
                    {
                        if (Convert.ToDecimal(dtMaterialIssue.Rows[0]["SalesInvoiceDetailsId"]) > decimal.Zero)
                        {
                            this.dgvMaterialIssueDetails.DataGridView.SetError(ResourceAccessor.GetString("ValidateEdit"));
                            e.Cancel = true;
                            return;
                        }
                    }
                }

                string columnName = this.dgvMaterialIssueDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper();
                if (columnName == "REPLACEMENT")
                {
                    if (CurrentMode == GlobalRepository.FormMode.Add || CurrentMode == GlobalRepository.FormMode.Edit)
                    {
                        // The Contains check avoids a lookup failure when the grid has no such
                        // column. A positive ReturnableReceiptIssueBaseBatchDetailsId locks
                        // Replacement for that row.
                        if (this.dgvMaterialIssueDetails.DataGridView.Columns.Contains("ReturnableReceiptIssueBaseBatchDetailsId"))
                        {
                            if (Convert.ToDecimal(this.dgvMaterialIssueDetails.DataGridView["ReturnableReceiptIssueBaseBatchDetailsId", e.RowIndex].Value) > decimal.Zero)
                            {
                                this.dgvMaterialIssueDetails.DataGridView.SetError(ResourceAccessor.GetString("EditValidation").Replace("<P1>", " as Returnable Receipt Issue Base is done against this record."));
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion Grid Material Issue Details

        #endregion Events

        #region Events

        #region Complain Management Details
        /// <summary>
        /// Ending an edit on Selection forces the tick back to true, so a complaint line stays
        /// selected once edited. The grid is then passed to CarryForwardUDFDetails.
        /// </summary>
        private void dgvComplainManagementDetails_DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                var columnName = this.dgvComplainManagementDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper();
                if (columnName == "SELECTION")
                {
                    this.dgvComplainManagementDetails.DataGridView["Selection", e.RowIndex].Value = true;
                    CarryForwardUDFDetails(dgvComplainManagementDetails);

                }

            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Returns true when no other session holds the record. With empty detailsIds the
        /// header-level check runs with a final argument of 1; otherwise the detail-level check
        /// runs, and the header id must be numeric for Convert.ToDecimal. A non-empty result is
        /// stored in OtherUserLock and shown by the base form before false is returned.
        /// </summary>
        private bool CheckUpdateLoginDetailsTransactionId(string tableName, string headerUniqueId, string detailsIds)
        {
            try
            {
                string userLock = string.Empty;
                // A DBNull detail id cell reaches here as an empty string, so such rows fall back
                // to the header-level lock.
                if (string.IsNullOrEmpty(detailsIds))
                {
                    userLock =BLLGlobalFunction.CheckUpdateLoginDetailsTransactionId(tableName, headerUniqueId, base.LoginDetailsTransactionId, 1);
                }
                else
                {
                    userLock = BLLGlobalFunction.CheckUpdateDetailLoginDetailsTransactionId(tableName, Convert.ToDecimal(headerUniqueId), detailsIds, base.LoginDetailsTransactionId);
                }
                
                if (!string.IsNullOrEmpty(userLock))
                {
                    OtherUserLock = userLock;
                    base.ShowLoginDetailsTransactionIdMessage();
                    return false;

                }
                return true;
            }
            catch (Exception)
            {
                throw;
            }
          
        }

        #endregion Complain Management Details

        #region Grid Material Issue Details
        /// <summary>
        /// Caps Quantity on replacement rows. For a positive entry, the limit is
        /// PreviousDocPendingQuantity plus the quantity the cell held before this edit. For
        /// example, with pending 3 and current 2, entering 6 is refused and 5 is accepted.
        /// </summary>
        private void dgvMaterialIssueDetails_DataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                string columnName = this.dgvMaterialIssueDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper();
                if (columnName == "QUANTITY")
                {
                    if (Convert.ToDecimal(e.FormattedValue) > 0)
                    {
                        if (this.dgvMaterialIssueDetails.DataGridView.Columns.Contains("PreviousDocPendingQuantity") && Convert.ToBoolean(this.dgvMaterialIssueDetails.DataGridView["Replacement", e.RowIndex].Value) && Convert.ToDecimal(e.FormattedValue) > Convert.ToDecimal(dgvMaterialIssueDetails.DataGridView["PreviousDocPendingQuantity", e.RowIndex].Value) + Convert.ToDecimal(dgvMaterialIssueDetails.DataGridView["Quantity", e.RowIndex].Value))
                        {
                            this.dgvMaterialIssueDetails.DataGridView.SetError(ResourceAccessor.GetString("MaxNotValidation").Replace("<P1>", "Quantity").Replace("<P2>", "pending quantity"));
                            e.Cancel = true;
                            return;
                        }
                    }
                    // Rows flagged PrevReplacement are capped at the pending quantity alone,
                    // whatever the sign of the entry. With pending 3, entering 4 is refused.
                    if (this.dgvMaterialIssueDetails.DataGridView.Columns.Contains("PrevReplacement") && this.dgvMaterialIssueDetails.DataGridView.Columns.Contains("PreviousDocPendingQuantity") && Convert.ToBoolean(this.dgvMaterialIssueDetails.DataGridView["PrevReplacement", e.RowIndex].Value) && Convert.ToDecimal(e.FormattedValue) > Convert.ToDecimal(dgvMaterialIssueDetails.DataGridView["PreviousDocPendingQuantity", e.RowIndex].Value))
                    {
                        this.dgvMaterialIssueDetails.DataGridView.SetError(ResourceAccessor.GetString("MaxNotValidation").Replace("<P1>", "Quantity").Replace("<P2>", "pending quantity"));
                        e.Cancel = true;
                    }

                }
            }
            catch (Exception ex)
            {
                // If the typed text is not a number, Convert.ToDecimal throws. The error is logged
                // and the edit is not cancelled.
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }

        }

        private void dgvMaterialIssueDetails_DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string columnName = this.dgvMaterialIssueDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper();
                if ((columnName == "QUANTITY") || (columnName == "FILLQUANTITY"))
                {
                    // EndCurrentEdit pushes the committed cell value into the bound row before
                    // CarryForwardUDFDetails reads the grid.
                    this.dgvMaterialIssueDetails.DataGridView.BindingContext[this.dgvMaterialIssueDetails.DataGridView.DataSource].EndCurrentEdit();
                    CarryForwardUDFDetails(dgvMaterialIssueDetails);

                }

            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        #endregion Grid Material Issue Details
        #endregion Events

        #region Grid state Change

        /// <summary>
        /// Rebinding resets row styles, so the colours are reapplied after each binding completes.
        /// </summary>
        private void dgvComplainManagementDetails_DataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            SetRowColour();
        }
        private void dgvMaterialIssueDetails_DataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.SetRowColour();
        }
        #endregion Grid state Change

        /// <summary>
        /// Lets the user drag columns into a new order in all three grids. The catch only rethrows.
        /// </summary>
        private void SetStatusToAllowUserToOrderColumnsInGrid()
        {
            try
            {
                dgvComplainManagementDetails.DataGridView.AllowUserToOrderColumns = true;
                dgvEmployeeListDetails.DataGridView.AllowUserToOrderColumns = true;
                dgvMaterialIssueDetails.DataGridView.AllowUserToOrderColumns = true;
            }
            catch
            {
                throw;
            }
        }

        #region Load Controls

        private void winfVisitReport_Load(object sender, EventArgs e)
        {
            try
            {
                // Fills dtControlListMaster, passed by ref, with the control list for this FormId.
                tmpltTransaction.LoadControlListMaster(ref this.dtControlListMaster, FormId);

            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

       
        #endregion Load Controls

        #region Load ControlList


        /// <summary>
        /// Fetches the pending complaint lines for the chosen party into
        /// dtComplainManagementDetails. The party search inputs and the Get Data button are then
        /// disabled, so the loaded set stays tied to those inputs.
        /// </summary>
        private void LoadVisitReport()
        {
            try
            {
                decimal decAccountMasterId = 0;
                string strCriteria = string.Empty;

                // The party must be picked first. With no Tag, the error is shown on the party box
                // and nothing is loaded.
                if (this.txtPartyName.Tag == null)
                {
                    this.txtPartyName.Focus();
                    this.txtPartyName.SetError(ResourceAccessor.GetString("CanNotLeftBlank").Replace("<P1>", "Party Name "));
                    return;
                }
                else if (this.txtPartyName.Tag is AccountMaster)
                {
                    decAccountMasterId = ((Business.Entitites.AccountMaster)(this.txtPartyName.Tag)).AccountMasterId;
                }
                else if (this.txtPartyName.Tag is decimal)
                {
                    decAccountMasterId = decimal.Parse(this.txtPartyName.Tag.ToString());
                }

                if (decAccountMasterId > decimal.Zero)
                {
                    // Unless anyone may fill the report, the party filter also requires the
                    // session account to be an assigned employee or the admin executive.
                    if(!isVisitReportCanBeFillByAnyone)
                    {
                        strCriteria = strCriteria + " CID.PartyAccountMasterId = " + decAccountMasterId + "  AND (CMEL.EmployeeAccountMasterId = " + SessionInformation.AccountMasterId + " OR ADAM.AdminExecutiveAccountMasterId = " + SessionInformation.AccountMasterId + " ) "; 
                    }
                    else
                    {
                        strCriteria = strCriteria + " CID.PartyAccountMasterId = " + decAccountMasterId ;

                    }
                }
                if (this.txtComplainNo.Text != string.Empty)
                {
                    // Doubling single quotes keeps the text inside the LIKE literal, and the %
                    // wildcards match it anywhere. For example, AB'1 becomes '%AB''1%'.
                    strCriteria = strCriteria + "  AND  CMD.ComplainNo like '%" + this.txtComplainNo.Text.Replace("'", "''") + "%'  ";
                }
                // Clearing first matters because Load merges, so rows from an earlier fetch would
                // otherwise remain.
                dtComplainManagementDetails.Clear();
                this.dtComplainManagementDetails.Load(BLLVisitReportDetails.PendingGet(strCriteria, this.dgvComplainManagementDetails.DataGridView.Criteria,dtpDocDate.Value).CreateDataReader());

                if (this.dtComplainManagementDetails.Rows.Count == 0)
                {
                    // An empty result only shows a message. The inputs below are still disabled.
                    ShowMessage(ResourceAccessor.GetString("NoDataGetValidation"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
                this.txtComplainNo.Enabled = false;
                this.txtPartyName.Enabled = false;
                this.btnGetData.Enabled = false;
                this.SetRowColour();

            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion
    }
}
#pragma warning restore IDE1006 // Naming Styles

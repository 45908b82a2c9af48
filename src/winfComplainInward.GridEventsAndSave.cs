/*
 * Drives the complaint inward form's two grids, complaint details and material requests, and its
 * validation, save, load and lock-down steps. RowEnter on the details grid copies the entered
 * row's IsUsed flag into the shared isUsed field, and the material request grid's begin-edit and
 * row-deleting handlers then read that field, so their result depends on which detail row was last
 * entered. Saved material request rows are checked against SalesInvoiceDetails with a count query
 * on TableName 'ComplainInward' and ReferenceId; any match blocks editing or deleting.
 * CommonValidations checks the detail rows, and SaveEntry then filters them and hands them to
 * BLLComplainInward.InsertOrUpdate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using VellaNo.Presentation.Windows.Controls;
using VellaNo.Global;
using static VellaNo.Global.GlobalRepository;
using VellaNo.Business.Logic;
using VellaNo.Business.Entitites;
using VellaNo.Presentation.Windows.Resources;

namespace VellaNo.Presentation.Windows.ServiceManagement
{
    public sealed partial class winfComplainInward : tmpltTransaction
    {
        #region

        /// <summary>
        /// Cancels an edit on the material request grid in three cases: the row is already saved
        /// and some SalesInvoiceDetails row points at it; the current detail row is marked used and
        /// the column is not Quantity; or there are no complaint detail rows at all. It also fills
        /// the Unit drop-down when that column is entered.
        /// </summary>
        private void dgvComplainMaterialRequest_DataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // An index of -1 means a header cell, which holds no row data to check.
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    // Only rows with a positive ComplainInwardMaterialRequestId have been saved,
                    // so only they can be referenced by a sales invoice.
                    if (Convert.ToDecimal(dgvComplainMaterialRequest.DataGridView["ComplainInwardMaterialRequestId", e.RowIndex].Value) > 0)
                    {
                        // For example, an id of 15 builds the filter "TableName='ComplainInward'
                        // AND ReferenceId IN(15)". ISNULL(COUNT(1),0) returns 0 when no invoice
                        // line matches.
                        decimal countAssigned = Convert.ToDecimal(BLLGlobalFunction.GetFieldValue("ISNULL(COUNT(1),0) AS TotalCount", "SalesInvoiceDetails",
                                                    "TableName='ComplainInward' AND ReferenceId IN(" + Convert.ToDecimal(dgvComplainMaterialRequest.DataGridView["ComplainInwardMaterialRequestId", e.RowIndex].Value) + ")", false));
                        if (countAssigned > 0)
                        {
                            this.dgvComplainMaterialRequest.DataGridView.SetError(ResourceAccessor.GetString("EditValidation").Replace("<P1>", "because of used in forward Document"));
                            // Setting Cancel does not leave the method. The later checks and the
                            // unit list set-up still run for this cell.
                            e.Cancel = true;
                        }
                    }
                    if (pvdtComplainInwardDetails.Rows.Count > 0)
                    {
                        // When the entered detail row is used, only the Quantity column stays
                        // editable, so an amount can still be corrected.
                        if (isUsed && dgvComplainMaterialRequest.DataGridView.Columns[e.ColumnIndex].Name.ToUpper() != "QUANTITY")
                        {
                            this.dgvComplainMaterialRequest.DataGridView.SetError(ResourceAccessor.GetString("EditValidation").Replace("<P1>", "because of used in forward Document"));
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        // A material request must belong to a complaint line, so editing is
                        // refused while the details table has no rows.
                        this.dgvComplainMaterialRequest.DataGridView.SetError(ResourceAccessor.GetString("SelectionAuthorization").Replace("<P1>", "Row In Complain Details Grid"));
                        e.Cancel = true;
                    }

                    // The column is taken from CurrentCell rather than e.ColumnIndex.
                    switch (dgvComplainMaterialRequest.DataGridView.CurrentCell.OwningColumn.Name.ToUpper())
                    {
                        case "UNIT":
                            CMDataGridViewCMComboBoxCell cell = (CMDataGridViewCMComboBoxCell)dgvComplainMaterialRequest.DataGridView[e.ColumnIndex, e.RowIndex];

                            // The list is filled only while it is empty. Without this check, the
                            // same two units would be added again on every edit of the cell.
                            if (cell.Items.Count == 0)
                            {
                                // The choices are the row's own ExtraUnit and AlternateUnit
                                // values, so each row offers units for its own item.
                                cell.Items.AddRange(dgvComplainMaterialRequest.DataGridView["ExtraUnit", e.RowIndex].Value, dgvComplainMaterialRequest.DataGridView["AlternateUnit", e.RowIndex].Value);
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged under the executing assembly's name and not rethrown, so a
                // failure here leaves the edit allowed.
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Stops deletion of a material request row when a sales invoice line references the saved
        /// row, or when isUsed is set by the last entered detail row.
        /// </summary>
        private void dgvComplainMaterialRequest_DataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            try
            {
                if (Convert.ToDecimal(dgvComplainMaterialRequest.DataGridView["ComplainInwardMaterialRequestId", e.Row.Index].Value) > 0)
                {
                    decimal countAssigned = Convert.ToDecimal(BLLGlobalFunction.GetFieldValue("ISNULL(COUNT(1),0) AS TotalCount", "SalesInvoiceDetails",
                                                    "TableName='ComplainInward' AND ReferenceId IN(" + Convert.ToDecimal(dgvComplainMaterialRequest.DataGridView["ComplainInwardMaterialRequestId", e.Row.Index].Value).ToString() + ")", false));

                    if (countAssigned > 0)
                    {
                        this.dgvComplainMaterialRequest.DataGridView.SetError(ResourceAccessor.GetString("EditValidation").Replace("<P1>", "because of used in forward Document"));
                        e.Cancel = true;
                        // Returns so that the isUsed check below cannot replace the sales invoice
                        // message.
                        return;
                    }
                }
                if (isUsed)
                {
                    this.dgvComplainMaterialRequest.DataGridView.SetError(ResourceAccessor.GetString("DeleteCancellation").Replace("<P1>", "Row because this Document used in Complain Management"));
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Only a row whose Locked cell reads "0" can be deleted, and only while isUsed is false. A
        /// row with any other Locked value is kept without an error message.
        /// </summary>
        private void dgvComplainDetails_DataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            try
            {
                // The value is compared as text, so a numeric 0 and the string "0" both pass.
                if (dgvComplainDetails.DataGridView["Locked", e.Row.Index].Value.ToString() == "0")
                {
                    if (isUsed)
                    {
                        this.dgvComplainDetails.DataGridView.SetError(ResourceAccessor.GetString("DeleteCancellation").Replace("<P1>", "Row because this Document used in Complain Management"));
                        e.Cancel = true;
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Sets how editable the grids are for each detail row entered. A locked row becomes
        /// read-only and blocks adding or deleting material request rows. An unlocked row is
        /// reopened unless the form is in View mode.
        /// </summary>
        private void dgvComplainDetails_DataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (!dgvComplainDetails.DataGridView.Rows[e.RowIndex].IsNewRow)
                {
                    if (dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["locked"].Value.ToString() == "1")
                    {
                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].ReadOnly = true;

                        // These flags belong to the whole material request grid and are reset on
                        // every row entry, so they always follow the detail row last entered.
                        dgvComplainMaterialRequest.DataGridView.AllowUserToAddRows = false;
                        dgvComplainMaterialRequest.DataGridView.AllowUserToDeleteRows = false;
                    }
                    else
                    {
                        // In View mode an unlocked row keeps whatever read-only state and add or
                        // delete flags it had before.
                        if (this.CurrentMode != FormMode.View)
                        {
                            dgvComplainDetails.DataGridView.Rows[e.RowIndex].ReadOnly = false;
                            dgvComplainMaterialRequest.DataGridView.AllowUserToAddRows = true;
                            dgvComplainMaterialRequest.DataGridView.AllowUserToDeleteRows = true;
                        }
                        // isUsed is refreshed only here. For locked rows, rows with a blank
                        // ComplainInwardDetailsId, or Add mode, it keeps the value from an earlier
                        // row.
                        if (this.CurrentMode != FormMode.Add && dgvComplainDetails.DataGridView["ComplainInwardDetailsId", e.RowIndex].Value.ToString() != string.Empty)
                        {
                            isUsed = Convert.ToBoolean(dgvComplainDetails.DataGridView["IsUsed", e.RowIndex].Value);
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
        /// Keeps focus on a material request row that has an item but a zero quantity, and moves
        /// the cursor to its Quantity cell. Rows with an empty ItemName can be left with a zero
        /// quantity.
        /// </summary>
        private void dgvComplainMaterialRequest_DataGridView_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                if (!this.dgvComplainMaterialRequest.DataGridView.Rows[e.RowIndex].IsNewRow && !string.IsNullOrEmpty(this.dgvComplainMaterialRequest.DataGridView["ItemName", e.RowIndex].Value.ToString())
                    && Convert.ToDouble(this.dgvComplainMaterialRequest.DataGridView["Quantity", e.RowIndex].Value) == 0)
                {
                    e.Cancel = true;
                    this.dgvComplainMaterialRequest.DataGridView.CurrentCell = this.dgvComplainMaterialRequest.DataGridView["Quantity", e.RowIndex];
                    this.dgvComplainMaterialRequest.DataGridView.SetError(ResourceAccessor.GetString("ValueGreaterthanZero").Replace("<P1>", "Quantity"));
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// A header click can reorder the rows, so SetRowColour runs again after every header
        /// click.
        /// </summary>
        private void dgvComplainDetails_DataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                SetRowColour();
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// After a material request cell is edited, stamps the row with the current detail row's
        /// UniqueId and PartyAccountMasterId, which ties each request to its complaint line. It
        /// then commits the edit and keeps PendingQuantity in step with the changed column.
        /// </summary>
        private void dgvComplainMaterialRequest_DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvComplainDetails.DataGridView.CurrentRow != null)
                {
                    // A blank UniqueId or party id is not copied, so the request row keeps any
                    // link it already had.
                    if (dgvComplainDetails.DataGridView.CurrentRow.Cells["UniqueId"].Value.ToString() != string.Empty && dgvComplainDetails.DataGridView.CurrentRow.Cells["UniqueId"].Value != null)
                    {
                        dgvComplainMaterialRequest.DataGridView["ReferenceUniqueId", e.RowIndex].Value = dgvComplainDetails.DataGridView.CurrentRow.Cells["UniqueId"].Value;
                    }
                    if (dgvComplainDetails.DataGridView.CurrentRow.Cells["PartyAccountMasterId"].Value.ToString() != string.Empty && dgvComplainDetails.DataGridView.CurrentRow.Cells["PartyAccountMasterId"].Value != null)
                    {
                        dgvComplainMaterialRequest.DataGridView["PartyAccountMasterId", e.RowIndex].Value = dgvComplainDetails.DataGridView.CurrentRow.Cells["PartyAccountMasterId"].Value;
                    }
                }
                if (this.dgvComplainMaterialRequest.DataGridView.BindingContext != null)
                {
                    // Calling EndCurrentEdit on the binding manager pushes the edited values into
                    // the bound row before PendingQuantity is changed.
                    this.dgvComplainMaterialRequest.DataGridView.BindingContext[this.dgvComplainMaterialRequest.DataGridView.DataSource].EndCurrentEdit();
                }

                if (dgvComplainMaterialRequest.DataGridView.Columns[e.ColumnIndex].Name.ToUpper() == "QUANTITY")
                {
                    // Nothing has been issued against a request yet, so the pending amount equals
                    // the quantity. For example, entering 5 sets PendingQuantity to 5.
                    dgvComplainMaterialRequest.DataGridView["PendingQuantity", e.RowIndex].Value = dgvComplainMaterialRequest.DataGridView["Quantity", e.RowIndex].Value;
                }
                else if (dgvComplainMaterialRequest.DataGridView.Columns[e.ColumnIndex].Name.ToUpper() == "UNIT")
                {
                    // A unit change zeroes the pending amount. It is set again from Quantity the
                    // next time the quantity cell is edited.
                    dgvComplainMaterialRequest.DataGridView["PendingQuantity", e.RowIndex].Value = 0;
                }

            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        #endregion

        /// <summary>
        /// Stores the chosen requisition type on the current detail row: 0 for suggested spares and
        /// 1 for issue to party. Nothing is stored when no detail row is current.
        /// </summary>
        private void rdoSuggestedSpares_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdoSuggestedSpares.Checked)
                {
                    if (dgvComplainDetails.DataGridView.CurrentRow != null)
                    {
                        dgvComplainDetails.DataGridView.CurrentRow.Cells["MaterialRequisitionType"].Value = 0;
                    }
                }
                else if (rdoIssueToParty.Checked)
                {
                    if (dgvComplainDetails.DataGridView.CurrentRow != null)
                    {
                        dgvComplainDetails.DataGridView.CurrentRow.Cells["MaterialRequisitionType"].Value = 1;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Checks the typed schedule date before it is committed, using EditedFormattedValue. A
        /// blank value passes. A date earlier than dtpDocDate.Value is rejected.
        /// </summary>
        private void dgvComplainDetails_DataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                switch (dgvComplainDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper())
                {
                    case "EXPECTEDSCHEDULEDATE":
                        if (dgvComplainDetails.DataGridView["ExpectedScheduleDate", e.RowIndex].EditedFormattedValue.ToString() != string.Empty
                            && Convert.ToDateTime(dgvComplainDetails.DataGridView["ExpectedScheduleDate", e.RowIndex].EditedFormattedValue) < dtpDocDate.Value)
                        {
                            e.Cancel = true;
                            // Focus returns to the ExpectedScheduleDate cell of the grid's current
                            // row, so the user can fix the date.
                            this.dgvComplainDetails.DataGridView.CurrentCell = this.dgvComplainDetails.DataGridView["ExpectedScheduleDate", this.dgvComplainDetails.DataGridView.CurrentRow.Cells["ExpectedScheduleDate"].RowIndex];
                            this.dgvComplainDetails.DataGridView.SetError(ResourceAccessor.GetString("MinNotValidation").Replace("<P1>", "Expected Schedule Date").Replace("<P2>", "Document Date"));
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        #region Validation
        /// <summary>
        /// Add mode has no checks of its own beyond the common ones, so this always returns true.
        /// </summary>
        protected override bool AddValidations()
        {
            try
            {
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// To check nullablity and DataType Validations
        /// </summary>
        protected override bool CommonValidations()
        {
            // The checks run in order, and the first failure shows its message, switches to the
            // general details tab and returns false. The base checks run only when every check
            // here passes.
            try
            {
                // DataTable.Select skips deleted rows by default, so at least one live row needs a
                // quantity above zero.
                if (pvdtComplainInwardDetails.Select("(Quantity > 0)").Length == 0)
                {
                    this.dgvComplainDetails.DataGridView.SetError(ResourceAccessor.GetString("ItemQuantityValidation"));
                    this.tabctrlTransactionTabs.SelectedTab = tabpgGeneralDetails;
                    return false;
                }

                // A ReferenceId of 0 means the line has no complaint source. The Quantity >= 0
                // test covers every non-negative quantity, so any live sourceless line fails.
                var linesWithoutSource = pvdtComplainInwardDetails.AsEnumerable().Where(o => o.RowState != DataRowState.Deleted && o.RowState != DataRowState.Detached
                                                                && o.Field<decimal>("ReferenceId") == 0 && o.Field<decimal>("Quantity") >= 0).Count();
                if (linesWithoutSource > 0)
                {
                    this.dgvComplainDetails.DataGridView.SetError(ResourceAccessor.GetString("FirstSelection").Replace("<P1>", "complain source"));
                    this.tabctrlTransactionTabs.SelectedTab = tabpgGeneralDetails;
                    return false;
                }

                // Checks each sourced line for a priority, a complaint number and a schedule date
                // that is not before the document date. On a failure the grid's current row is
                // focused.
                foreach (DataRow oRow in pvdtComplainInwardDetails.Select("ReferenceId <> 0 "))
                {
                    if (oRow.RowState != DataRowState.Deleted)
                    {
                        if (oRow["PriorityValue"].ToString() == string.Empty)
                        {
                            this.dgvComplainDetails.DataGridView.CurrentCell = this.dgvComplainDetails.DataGridView["PriorityValue", this.dgvComplainDetails.DataGridView.CurrentRow.Cells["PriorityValue"].RowIndex];
                            this.dgvComplainDetails.DataGridView.SetError(ResourceAccessor.GetString("MissingDetailsValidation").Replace("<P1>", "Priority"));
                            this.tabctrlTransactionTabs.SelectedTab = tabpgGeneralDetails;
                            return false;
                        }
                        if (oRow["ComplainNo"].ToString() == string.Empty)
                        {
                            this.dgvComplainDetails.DataGridView.CurrentCell = this.dgvComplainDetails.DataGridView["ComplainNo", this.dgvComplainDetails.DataGridView.CurrentRow.Cells["ComplainNo"].RowIndex];
                            this.dgvComplainDetails.DataGridView.SetError(ResourceAccessor.GetString("NotBlank").Replace("<P1>", "Complain No"));
                            this.tabctrlTransactionTabs.SelectedTab = tabpgGeneralDetails;
                            return false;
                        }
                        if (oRow["ExpectedScheduleDate"].ToString() == string.Empty)
                        {
                            this.dgvComplainDetails.DataGridView.CurrentCell = this.dgvComplainDetails.DataGridView["ExpectedScheduleDate", this.dgvComplainDetails.DataGridView.CurrentRow.Cells["ExpectedScheduleDate"].RowIndex];
                            this.dgvComplainDetails.DataGridView.SetError(ResourceAccessor.GetString("MissingDetailsValidation").Replace("<P1>", "Expected Schedule Date"));
                            this.tabctrlTransactionTabs.SelectedTab = tabpgGeneralDetails;
                            return false;
                        }
                        // This repeats the cell-level date rule, because a row loaded or filled
                        // without entering that cell never passed through CellValidating.
                        if (Convert.ToDateTime(oRow["ExpectedScheduleDate"]) < dtpDocDate.Value)
                        {
                            this.dgvComplainDetails.DataGridView.CurrentCell = this.dgvComplainDetails.DataGridView["ExpectedScheduleDate", this.dgvComplainDetails.DataGridView.CurrentRow.Cells["ExpectedScheduleDate"].RowIndex];
                            this.dgvComplainDetails.DataGridView.SetError(ResourceAccessor.GetString("MinNotValidation").Replace("<P1>", "Expected Schedule Date").Replace("<P2>", "Document Date"));
                            this.tabctrlTransactionTabs.SelectedTab = tabpgGeneralDetails;
                            return false;
                        }
                    }
                }
                return base.CommonValidations();
            }
            catch (Exception)
            {
               throw;
            }
        }

        /// <summary>
        /// Deletes the document by its header id through the business layer. A failure is logged
        /// and reported as false instead of being thrown.
        /// </summary>
        protected override bool DeleteEntry()
        {
            try
            {
                BLLComplainInward.Delete(this.oComplainInward.ComplainInwardId);
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
                return false;
            }

        }

        /// <summary>
        /// Deletion has no extra checks here, so this always returns true.
        /// </summary>
        protected override bool DeleteValidations()
        {
            try
            {
                return true;
            }
            catch (Exception)
            {
               throw;
            }
        }

        /// <summary>
        /// Editing has no extra checks here, so this always returns true.
        /// </summary>
        protected override bool EditValidations()
        {
            try
            {
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

      
        /// <summary>
        /// Prepares the header and its user-defined fields, filters the detail rows, and calls the
        /// Add or Edit overload of BLLComplainInward.InsertOrUpdate. Only the Add call reports
        /// whether the document number already exists.
        /// </summary>
        protected override bool SaveEntry()
        {
            try
            {
                bool isDocNoExists = false;

                // The UDF column list always starts with ComplainInwardId, followed by the header
                // UDF columns.
                oComplainInward.UDFColumnNames = "ComplainInwardId," + BLLGlobalFunction.GetUdfColumnForHeader(UserDefinedFields);
                SaveCommonControls(oComplainInward);

                if (pvdsComplainInwardDetails != null)
                {
                    // The header UDF table is added to the dataset once under the name
                    // NewHeaderUDF. UserDefinedFields itself is renamed before the copy, and an
                    // existing copy is not refreshed.
                    if (!pvdsComplainInwardDetails.Tables.Contains("NewHeaderUDF"))
                    {
                        UserDefinedFields.TableName = "NewHeaderUDF";
                        pvdsComplainInwardDetails.Tables.Add(UserDefinedFields.Copy());
                    }
                }
                else
                {
                    // When the dataset is null, an empty one is created, so the Edit call below
                    // still gets a dataset. That dataset has no NewHeaderUDF table.
                    pvdsComplainInwardDetails = new DataSet();
                }
                // Only live lines with both a source (ReferenceId > 0) and an item (ItemMasterId >
                // 0) are sent to the business layer.
                DataTable dtPriceCalculated = pvdtComplainInwardDetails.AsEnumerable().Where(a => a.RowState != DataRowState.Deleted && a.RowState != DataRowState.Detached && a.Field<decimal>("ReferenceId") > 0
                                                  && a.Field<decimal>("ItemMasterId")>0).CopyToDataTable();

                if (this.CurrentMode == FormMode.Add)
                {
                    oComplainInward.UDFString = BLLGlobalFunction.GetUdfString(UserDefinedFields, Mode.Add);
                    // In Add mode the call's result becomes isDocNoExists. The inverted
                    // DeletedNumber flag is passed along unchanged.
                    isDocNoExists = BLLComplainInward.InsertOrUpdate(oComplainInward, Mode.Add, this.CurrentMode, dtPriceCalculated, pvdtComplainInwardMaterialRequest, !DeletedNumber, dtComplainAreaCauseAction);
                }
                else if (this.CurrentMode == FormMode.Edit || this.CurrentMode == FormMode.Copy)
                {
                    // Edit and Copy both use the Mode.Edit overload, which also takes the trace
                    // copies, the form id and the unique ids deleted from both grids. Its result
                    // is not kept, so DocumentNoExistsOrNot becomes false.
                    BLLComplainInward.InsertOrUpdate(oComplainInward, Mode.Edit, this.CurrentMode, oComplainInwardTraceInformation, base.FormId, dtPriceCalculated,
                                                                                    pvdtComplainInwardMaterialRequest, pvdsComplainInwardDetails,
                                                                                    dgvComplainMaterialRequest.DataGridView.DeletedUniqueIds, dgvComplainDetails.DataGridView.DeletedUniqueIds,dtComplainAreaCauseAction,oComplainInwardAreaCauseActionTraceInformation);
                }
                // The document number is read back from the header after the call, so the form
                // shows the number the header holds once it is saved.
                this.TransactionProperties.DocumentNo = oComplainInward.DocumentNo;
                DocumentNoExistsOrNot = isDocNoExists;
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }
    

        /// <summary>
        /// Loads the header by document number, company, branch godown, category and year. Only a
        /// positive ComplainInwardId sets TransactionId and returns true; zero or negative ids
        /// return false.
        /// </summary>
        protected override bool GetObject()
        {
            try
            {
                oComplainInward = BLLComplainInward.GetObject(TransactionProperties.DocumentNo,
                                                    TransactionProperties.CompanyMasterId,
                                                    TransactionProperties.BranchGodownMasterId,
                                                    TransactionProperties.CategoryMasterId, base.YearId);
                if (oComplainInward.ComplainInwardId > 0)
                {
                    this.TransactionId = oComplainInward.ComplainInwardId;
                    return true;
                }
                else if (oComplainInward.ComplainInwardId == 0)
                {
                    return false;
                }
                return false;
            }
            catch (Exception)
            {
               throw;
            }
        }
        /// <summary>
        /// Records why the document's controls are disabled. It adds one reason when any detail row
        /// has IsUsed above zero, and another when a saved material request is referenced by a
        /// sales invoice line, so both can be recorded.
        /// </summary>
        protected override void SetGeneralDisableControlReasons()
        {
            try
            {
                if (pvdtComplainInwardDetails.Select("IsUsed > 0 ").Length > 0)
                {
                    this.SetDisableReason(ResourceAccessor.GetString("BaseDisableReasonUsedEntity").Replace("<P1>", "Document").Replace("<P2>", "in Complain Management OR Visit Report OR Returnable Issue"), false, false, true, "Specific");
                }

                // Collects the ids of live, saved material request rows into one comma list. For
                // example, 12, 15 and 20 become "12,15,20" and are checked with a single
                // IN(12,15,20) query.
                string materialRequestIds = string.Empty;
                foreach (DataRow oRow in pvdtComplainInwardMaterialRequest.Rows)
                {
                    if (oRow.RowState != DataRowState.Detached && oRow.RowState != DataRowState.Deleted
                       && Convert.ToDecimal(oRow["ComplainInwardMaterialRequestId"]) > 0)
                    {
                        materialRequestIds += materialRequestIds == string.Empty ? Convert.ToString(oRow["ComplainInwardMaterialRequestId"]) : ("," + Convert.ToString(oRow["ComplainInwardMaterialRequestId"]));
                    }
                }
                // With no saved material requests, the sales invoice query is skipped.
                if (materialRequestIds != string.Empty)
                {
                    decimal countAssigned = Convert.ToDecimal(BLLGlobalFunction.GetFieldValue("ISNULL(COUNT(1),0) AS TotalCount", "SalesInvoiceDetails",
                                                   "TableName='ComplainInward' AND ReferenceId IN(" + materialRequestIds + ")", false));
                    if (countAssigned > 0)
                    {
                        this.SetDisableReason(ResourceAccessor.GetString("BaseDisableReasonUsedEntity").Replace("<P1>", "Document").Replace("<P2>", "in sales invoice"), false, false, true, "Specific");
                    }
                }
            }
            catch (Exception)
            {
               throw;
            }
        }
        #endregion
    }
}

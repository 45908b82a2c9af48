/*
 * Enforces the rules for the complaint detail grid and its related tabs. Row validation blocks
 * leaving a row until it has an item name and a party name, a batch number or invoice reference
 * (depending on the stock mode), and an employee when the row is scheduled. The begin-edit handler
 * first checks whether the document is used forward and whether another session holds the row
 * lock. It then builds a filter from the row's chosen item, party and batch and runs a reference
 * search, and uses the result to narrow the search condition of the column being edited. The two
 * tab Enter handlers read the current detail row: one filters its material requests and sets the
 * requisition radio buttons, and the other reloads its complaint history.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VellaNo.Business.Logic;
using VellaNo.Global;
using System.Data;
using System.Windows.Forms;
using VellaNo.Presentation.Windows.Controls;
using VellaNo.Presentation.Windows.Resources;

namespace VellaNo.Presentation.Windows.ServiceManagement
{
    public sealed partial class winfComplainInward : tmpltTransaction
    {
        #region Method

        //  =================================================== Method =============================

        #region Grid Events

        // ======================================== dgvComplainDetails validation ==========================
        private void dgvComplainDetails_DataGridView_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            // An exception here is logged and not rethrown; any Cancel already set stays in
            // effect, otherwise the row is left.
            try
            {
                // The placeholder new row is skipped so the user can move off the blank entry row
                // without errors.
                if (!dgvComplainDetails.DataGridView.Rows[e.RowIndex].IsNewRow)
                {
                    // The checks run in order: item name, then party name, then batch or
                    // reference. The first missing value cancels the row and names the field in
                    // the message.
                    if (!String.IsNullOrEmpty(dgvComplainDetails.DataGridView["ItemName", e.RowIndex].Value.ToString()))
                    {
                        if (!String.IsNullOrEmpty(dgvComplainDetails.DataGridView["PartyName", e.RowIndex].Value.ToString()))
                        {
                            // The stock maintain mode decides what identifies the goods. In any
                            // mode other than WithoutBatch and NoStock, a batch number is
                            // required. In those two modes a nonzero ReferenceId is required
                            // instead. For example, WithoutBatch with ReferenceId 0 cancels the
                            // row with the Invoice No message.
                            if (Convert.ToInt16(dgvComplainDetails.DataGridView["StockMaintain", e.RowIndex].Value) != Convert.ToInt16(GlobalRepository.StockMaintain.WithoutBatch) && Convert.ToInt16(dgvComplainDetails.DataGridView["StockMaintain", e.RowIndex].Value) != Convert.ToInt16(GlobalRepository.StockMaintain.NoStock))
                            {
                                if (String.IsNullOrEmpty(dgvComplainDetails.DataGridView["BatchNo", e.RowIndex].Value.ToString()))
                                {
                                    // Cancel keeps focus in the invalid row. The resource
                                    // message's <P1> placeholder is replaced with the field label.
                                    e.Cancel = true;
                                    dgvComplainDetails.DataGridView.SetError(ResourceAccessor.GetString("MissingDetailsValidation").Replace("<P1>", "Batch No"));
                                }
                            }
                            else if (Convert.ToDecimal(dgvComplainDetails.DataGridView["ReferenceId", e.RowIndex].Value) == 0)
                            {
                                e.Cancel = true;
                                // Focus goes to SearchBatchNo because that is the column where the
                                // invoice reference is picked for this row.
                                dgvComplainDetails.DataGridView.CurrentCell = dgvComplainDetails.DataGridView["SearchBatchNo", e.RowIndex];
                                dgvComplainDetails.DataGridView.SetError(ResourceAccessor.GetString("MissingDetailsValidation").Replace("<P1>", "Invoice No"));
                            }

                            // An unscheduled row keeps no employee, so its name and id are
                            // cleared. This runs even if the batch or reference check above
                            // cancelled.
                            if (!Convert.ToBoolean(dgvComplainDetails.DataGridView["ScheduleToEmployee", e.RowIndex].Value))
                            {
                                dgvComplainDetails.DataGridView["EmployeeName", e.RowIndex].Value = string.Empty;
                                dgvComplainDetails.DataGridView["EmployeeAccountMasterId", e.RowIndex].Value = 0;
                            }
                        }
                        else
                        {
                            e.Cancel = true;
                            dgvComplainDetails.DataGridView.SetError(ResourceAccessor.GetString("MissingDetailsValidation").Replace("<P1>", "Party Name"));
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                        dgvComplainDetails.DataGridView.CurrentCell = dgvComplainDetails.DataGridView["ItemName", e.RowIndex];
                        dgvComplainDetails.DataGridView.SetError(ResourceAccessor.GetString("MissingDetailsValidation").Replace("<P1>", "Item Name"));
                    }

                    // This check sits outside the item and party branches, so it also runs after
                    // an earlier failure. Its CurrentCell move to EmployeeName then happens last.
                    // A row is rejected only when it is scheduled and has both an empty employee
                    // name and a zero employee id.
                    if (Convert.ToBoolean(dgvComplainDetails.DataGridView["ScheduleToEmployee", e.RowIndex].Value) && dgvComplainDetails.DataGridView["EmployeeName", e.RowIndex].Value.ToString() == String.Empty && Convert.ToDecimal(dgvComplainDetails.DataGridView["EmployeeAccountMasterId", e.RowIndex].Value) == 0)
                    {
                        e.Cancel = true;
                        dgvComplainDetails.DataGridView.CurrentCell = dgvComplainDetails.DataGridView["EmployeeName", e.RowIndex];
                        dgvComplainDetails.DataGridView.SetError(ResourceAccessor.GetString("MissingDetailsValidation").Replace("<P1>", "Employee Name"));
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        // ============================================ DataGridView Cell Begin Edit ===========================================
        private void dgvComplainDetails_DataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // An exception while preparing the edit is logged and swallowed; the edit proceeds
            // unless Cancel was already set.
            try
            {
                // Header cells report an index of -1 and are ignored.
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    // tableName stays empty unless one of the lookup columns below sets it. It is
                    // passed to ReferenceSearch as the source to search.
                    string tableName = string.Empty;

                    // When isUsed is true, the else branch further down allows edits only in
                    // columns whose name contains "UDF".
                    if (isUsed == false)
                    {
                        // In Add mode the lock check is skipped, and strUserLock keeps whatever
                        // value it already holds.
                        if (CurrentMode != GlobalRepository.FormMode.Add)
                        {
                            // The lock check uses the current row's "<TableName>Id" cell. A
                            // non-empty result sends control to the lock message branch instead of
                            // the edit setup.
                            strUserLock = BLLGlobalFunction.CheckUpdateLoginDetailsTransactionId(this.TableName, dgvComplainDetails.DataGridView.CurrentRow.Cells[TableName + "Id"].Value.ToString(), LoginDetailsTransactionId, 1, FormId, false);
                        }
                        if (string.IsNullOrEmpty(strUserLock))
                        {
                            // strCriteria restricts the search to the values already chosen on
                            // this row. The column being edited is left out so its own current
                            // value does not limit its own lookup.
                            string strCriteria = "";
                            // Criteria are built only when the row has an item id above zero, a
                            // party id above zero, or a non-empty batch.
                            if (Convert.ToDecimal(dgvComplainDetails.DataGridView["ItemMasterId", e.RowIndex].Value) > 0 || Convert.ToDecimal(dgvComplainDetails.DataGridView["PartyAccountMasterId", e.RowIndex].Value) > 0 || (dgvComplainDetails.DataGridView["BatchNo", e.RowIndex].Value != null && dgvComplainDetails.DataGridView["BatchNo", e.RowIndex].Value.ToString() != String.Empty))
                            {
                                // The item clause is added only when the edited column is not one
                                // of the five item-identifying columns (code, name, product code,
                                // design no, alternate name).
                                if (dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "ITEMCODE" && dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "ITEMNAME" && dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "PRODUCTCODE" && dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "DESIGNNO" && dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "ALTERNATEITEMNAME" && Convert.ToDecimal(dgvComplainDetails.DataGridView["ItemMasterId", e.RowIndex].Value) > 0)
                                {
                                    strCriteria = strCriteria + "ItemMasterId IN (" + dgvComplainDetails.DataGridView.CurrentRow.Cells["ItemMasterId"].Value.ToString() + ") ";
                                }

                                if (dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "PARTYNAME" && Convert.ToDecimal(dgvComplainDetails.DataGridView["PartyAccountMasterId", e.RowIndex].Value) > 0)
                                {
                                    // This repeats the item-clause test to know whether a clause
                                    // already exists and " AND " is needed. For example, editing
                                    // Quantity with ItemMasterId 5 and PartyAccountMasterId 9
                                    // gives "ItemMasterId IN (5)  AND PartyAccountMasterId IN (9)
                                    // ".
                                    if (dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "ITEMCODE" && dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "ITEMNAME" && dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "PRODUCTCODE" && dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "DESIGNNO" && dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "ALTERNATEITEMNAME" && Convert.ToDecimal(dgvComplainDetails.DataGridView["ItemMasterId", e.RowIndex].Value) > 0)
                                    {
                                        strCriteria = strCriteria + " AND PartyAccountMasterId IN (" + dgvComplainDetails.DataGridView.CurrentRow.Cells["PartyAccountMasterId"].Value.ToString() + ") ";
                                    }
                                    else
                                    {
                                        strCriteria = strCriteria + " PartyAccountMasterId IN (" + dgvComplainDetails.DataGridView.CurrentRow.Cells["PartyAccountMasterId"].Value.ToString() + ") ";
                                    }
                                }

                                // The batch clause is skipped while BatchNo itself is edited.
                                // Apostrophes are doubled so the value stays one quoted literal.
                                if (dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "BATCHNO" && dgvComplainDetails.DataGridView["BatchNo", e.RowIndex].Value != null && dgvComplainDetails.DataGridView["BatchNo", e.RowIndex].Value.ToString() != String.Empty)
                                {
                                    // && binds tighter than ||, so this reads as (item clause was
                                    // added) or (party clause was added); either one means " AND "
                                    // must come first.
                                    if (dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "ITEMCODE" && dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "ITEMNAME" && dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "PRODUCTCODE" && dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "DESIGNNO" && dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "ALTERNATEITEMNAME" && Convert.ToDecimal(dgvComplainDetails.DataGridView["ItemMasterId", e.RowIndex].Value) > 0 || dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "PARTYNAME" && Convert.ToDecimal(dgvComplainDetails.DataGridView["PartyAccountMasterId", e.RowIndex].Value) > 0)
                                    {
                                        strCriteria = strCriteria + " AND BatchNo IN ('" + dgvComplainDetails.DataGridView.CurrentRow.Cells["BatchNo"].Value.ToString().Replace("'", "''") + "') ";
                                    }
                                    else
                                    {
                                        strCriteria = strCriteria + " BatchNo IN ('" + dgvComplainDetails.DataGridView.CurrentRow.Cells["BatchNo"].Value.ToString().Replace("'", "''") + "') ";
                                    }
                                }
                            }

                            // These are column-specific rules. Each path that sets Cancel returns
                            // at once, so the reference search below never runs for a refused
                            // edit.
                            switch (dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper())
                            {
                                case "SEARCHBATCHNO":
                                    // The invoice reference lookup needs at least one of item,
                                    // party or batch to scope it; otherwise the edit is refused
                                    // with a message.
                                    if (!(Convert.ToDecimal(dgvComplainDetails.DataGridView["ItemMasterId", e.RowIndex].Value) > 0 || Convert.ToDecimal(dgvComplainDetails.DataGridView["PartyAccountMasterId", e.RowIndex].Value) > 0 || (dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "BATCHNO" && dgvComplainDetails.DataGridView["BatchNo", e.RowIndex].Value != null && dgvComplainDetails.DataGridView["BatchNo", e.RowIndex].Value.ToString() != String.Empty)))
                                    {
                                        dgvComplainDetails.DataGridView.SetError(ResourceAccessor.GetString("CanNotLeftBlank").Replace("<P1>", "Item Name or Party Name or Batch No"));
                                        e.Cancel = true;
                                        return;
                                    }
                                    break;

                                // The employee name can be edited only while the row is scheduled
                                // to an employee.
                                case "EMPLOYEENAME":
                                    if (!Convert.ToBoolean(dgvComplainDetails.DataGridView["ScheduleToEmployee", e.RowIndex].Value))
                                    {
                                        e.Cancel = true;
                                        return;
                                    }
                                    break;

                                case "SCHEDULETOEMPLOYEE":
                                    // Begin-edit sees the value from before this edit. The
                                    // employee fields are cleared when the box is still unchecked
                                    // as the edit starts.
                                    if (!Convert.ToBoolean(dgvComplainDetails.DataGridView["ScheduleToEmployee", e.RowIndex].Value))
                                    {
                                        dgvComplainDetails.DataGridView["EmployeeName", e.RowIndex].Value = string.Empty;
                                        dgvComplainDetails.DataGridView["EmployeeAccountMasterId", e.RowIndex].Value = 0;
                                    }
                                    break;

                                case "ITEMNAME":
                                case "ITEMCODE":
                                case "DESIGNNO":
                                case "PARTYNAME":
                                case "BATCHNO":
                                case "ALTERNATEITEMNAME":
                                case "PRODUCTCODE":
                                    // Once an invoice reference is chosen, the item, party and
                                    // batch come from that invoice. Editing them is refused, and
                                    // nothing else is done for the refused edit.
                                    if (Convert.ToDecimal(dgvComplainDetails.DataGridView["ReferenceId", e.RowIndex].Value) > 0 && Convert.ToString(dgvComplainDetails.DataGridView["SearchBatchNo", e.RowIndex].Value) != "")
                                    {
                                        dgvComplainDetails.DataGridView.SetError(ResourceAccessor.GetString("AutoBatchValidation").Replace("item is <P1>.", "Complain Reference Search is Selected"));
                                        e.Cancel = true;
                                        return;
                                    }

                                    // Editing any identifying field sets the row back to "Open"
                                    // status.
                                    dgvComplainDetails.DataGridView["Status", e.RowIndex].Value = "Open";

                                    // The lookup source follows the column: PartyName searches
                                    // AccountMaster, BatchNo searches BatchNo, and the five item
                                    // columns search ItemMaster.
                                    if (dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() == "PARTYNAME")
                                    {
                                        tableName = "AccountMaster";
                                    }
                                    else if (dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() == "BATCHNO")
                                    {
                                        tableName = "BatchNo";
                                    }
                                    else
                                    {
                                        tableName = "ItemMaster";
                                    }
                                    break;

                                // Quantity and packing come from the referenced invoice, so they
                                // are read-only once ReferenceId is set.
                                case "QUANTITY":
                                case "PACKINGNO":
                                    if (Convert.ToDecimal(dgvComplainDetails.DataGridView["ReferenceId", e.RowIndex].Value) > 0)
                                    {
                                        e.Cancel = true;
                                        return;
                                    }
                                    break;

                                // Unit is locked when a reference exists. Otherwise the combo is
                                // filled from the row's ExtraUnit and AlternateUnit on first edit.
                                // The empty-items check stops repeat edits from adding duplicates.
                                case "UNIT":
                                    if (Convert.ToDecimal(dgvComplainDetails.DataGridView["ReferenceId", e.RowIndex].Value) > 0)
                                    {
                                        e.Cancel = true;
                                        return;
                                    }
                                    else
                                    {
                                        CMDataGridViewCMComboBoxCell cboCell = (CMDataGridViewCMComboBoxCell)dgvComplainDetails.DataGridView[e.ColumnIndex, e.RowIndex];
                                        if (cboCell.Items.Count == 0)
                                        {
                                            cboCell.Items.AddRange(dgvComplainDetails.DataGridView["ExtraUnit", e.RowIndex].Value, dgvComplainDetails.DataGridView["AlternateUnit", e.RowIndex].Value);
                                        }
                                    }
                                    break;
                            }

                            // The grid-level Criteria is used alone when the row gave no criteria,
                            // and is joined with " AND " otherwise. For example, row criteria
                            // "ItemMasterId IN (5) " with grid criteria C becomes "ItemMasterId IN
                            // (5)  AND C".
                            if (strCriteria == string.Empty)
                            {
                                strCriteria = dgvComplainDetails.DataGridView.Criteria;
                            }
                            else if (dgvComplainDetails.DataGridView.Criteria != string.Empty)
                            {
                                strCriteria = strCriteria + " AND " + dgvComplainDetails.DataGridView.Criteria;
                            }
                            // The search runs for every edit that gets this far, including columns
                            // with no lookup, where tableName is empty. Its rows feed the
                            // narrowing below, and ColumnName is passed by ref so the call can
                            // change it.
                            dtSearchResult = BLLComplainInwardDetails.ReferenceSearch("", strCriteria, ref ColumnName, true, "Add", LoginDetailsTransactionId, tableName, dtpDocDate.Value);

                            // Only text box columns carry a search condition, so combo columns
                            // such as Unit stop here.
                            if (dgvComplainDetails.DataGridView.Columns[e.ColumnIndex] is CMDataGridViewCMTextBoxColumn)
                            {
                                CMDataGridViewCMTextBoxColumn textBoxColumn = (CMDataGridViewCMTextBoxColumn)dgvComplainDetails.DataGridView.Columns[dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name];

                                // Batch lookups start from the row criteria. The other text
                                // columns start empty and rely only on the values found in the
                                // search result.
                                if (dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() == "SEARCHBATCHNO" || dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() == "BATCHNO")
                                {
                                    textBoxColumn.Search.Condition = strCriteria;
                                }
                                else
                                {
                                    textBoxColumn.Search.Condition = "";
                                }

                                if (dtSearchResult != null)
                                {
                                    // When the search found rows, the lookup is narrowed to the
                                    // distinct key values of the edited column's kind that the
                                    // result holds.
                                    if (dtSearchResult.Rows.Count > 0)
                                    {
                                        string strRefCriteria = "";
                                        if (dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() == "ITEMCODE" || dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() == "ITEMNAME" || dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() == "PRODUCTCODE" || dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() == "DESIGNNO" || dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() == "ALTERNATEITEMNAME")
                                        {
                                            if (dtSearchResult.Rows.Count > 0 && dtSearchResult.Columns.Contains("ItemMasterId"))
                                            {
                                                // Field<decimal> expects the column to be typed
                                                // decimal. For example, ItemMasterId values 5, 5 and
                                                // 8 become "ItemMasterId IN ( 5,8)".
                                                var distinctValues = dtSearchResult.AsEnumerable().Select(s => s.Field<decimal>("ItemMasterId")).Distinct();

                                                // Create a comma-separated string of the values for the "IN" clause
                                                string inClauseValues = string.Join(",", distinctValues);
                                                strRefCriteria = strRefCriteria + "ItemMasterId IN ( " + inClauseValues + ")";
                                            }
                                        }
                                        else if (dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() == "PARTYNAME")
                                        {
                                            if (dtSearchResult.Rows.Count > 0 && dtSearchResult.Columns.Contains("PartyAccountMasterId"))
                                            {
                                                var distinctValues = dtSearchResult.AsEnumerable().Select(s => s.Field<decimal>("PartyAccountMasterId")).Distinct();

                                                // Create a comma-separated string of the values for the "IN" clause
                                                string inClauseValues = string.Join(",", distinctValues);
                                                // The party lookup condition is written against
                                                // AM.AccountMasterId, not PartyAccountMasterId.
                                                strRefCriteria = strRefCriteria + "AM.AccountMasterId IN ( " + inClauseValues + ")";
                                            }
                                        }
                                        else if (dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() == "BATCHNO")
                                        {
                                            // For BatchNo, result batches are applied only when
                                            // the row has an item or a party. With neither,
                                            // strRefCriteria stays empty and only the earlier
                                            // condition applies.
                                            string strDependantCriteria = "";
                                            if (Convert.ToDecimal(dgvComplainDetails.DataGridView["ItemMasterId", e.RowIndex].Value) > 0)
                                            {
                                                strDependantCriteria = "ItemMasterId IN (" + dgvComplainDetails.DataGridView.CurrentRow.Cells["ItemMasterId"].Value.ToString() + ") ";
                                            }

                                            if (Convert.ToDecimal(dgvComplainDetails.DataGridView["PartyAccountMasterId", e.RowIndex].Value) > 0)
                                            {
                                                if (Convert.ToDecimal(dgvComplainDetails.DataGridView["ItemMasterId", e.RowIndex].Value) > 0)
                                                {
                                                    strDependantCriteria = strDependantCriteria + " AND PartyAccountMasterId IN (" + dgvComplainDetails.DataGridView.CurrentRow.Cells["PartyAccountMasterId"].Value.ToString() + ") ";
                                                }
                                                else
                                                {
                                                    strDependantCriteria = strDependantCriteria + " PartyAccountMasterId IN (" + dgvComplainDetails.DataGridView.CurrentRow.Cells["PartyAccountMasterId"].Value.ToString() + ") ";
                                                }
                                            }

                                            if (strDependantCriteria != "")
                                            {

                                                if (dtSearchResult.Rows.Count > 0 && dtSearchResult.Columns.Contains("BatchNo"))
                                                {
                                                    var distinctValues = dtSearchResult.AsEnumerable().Select(s => s.Field<string>("BatchNo")).Distinct();

                                                    // Create a comma-separated string of the values for the "IN" clause
                                                    string inClauseValues = "'" + string.Join("','", distinctValues.Select(v => v?.Replace("'", "''"))) + "'";
                                                    strRefCriteria = strRefCriteria + "BatchNo IN ( " + inClauseValues + ")";
                                                }
                                                // strDependantCriteria is never empty inside this
                                                // block, so the item and party restriction is always
                                                // appended after the batch list.
                                                strRefCriteria = strRefCriteria + ((strDependantCriteria != "") ? " AND " + strDependantCriteria : "");
                                            }
                                        }
                                        else if (dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() == "SEARCHBATCHNO")
                                        {
                                            // The reference search column is narrowed to the
                                            // ReferenceId values the search returned.
                                            if (dtSearchResult.Rows.Count > 0 && dtSearchResult.Columns.Contains("ReferenceId"))
                                            {
                                                var distinctValues = dtSearchResult.AsEnumerable().Select(s => s.Field<decimal>("ReferenceId")).Distinct();

                                                // Create a comma-separated string of the values for the "IN" clause
                                                string inClauseValues = string.Join(",", distinctValues);
                                                strRefCriteria = strRefCriteria + "ReferenceId IN ( " + inClauseValues + ")";
                                            }
                                        }

                                        // The result criteria are ANDed onto any existing
                                        // condition, or used alone. When strRefCriteria is empty,
                                        // the condition set above stays as it is.
                                        if (textBoxColumn.Search.Condition != "" && strRefCriteria != "")
                                        {
                                            textBoxColumn.Search.Condition = textBoxColumn.Search.Condition + " AND " + strRefCriteria;
                                        }
                                        else if (textBoxColumn.Search.Condition == "" && strRefCriteria != "")
                                        {
                                            textBoxColumn.Search.Condition = strRefCriteria;
                                        }
                                    }
                                }
                            }
                        }
                        else if (!string.IsNullOrEmpty(strUserLock))
                        {
                            // The lock holder is stored and a message is shown. Cancel is not set
                            // on this path.
                            OtherUserLock = strUserLock;
                            ShowLoginDetailsTransactionIdMessage();
                            return;
                        }
                    }
                    else
                    {
                        // The document is already used in a forward document. Only columns whose
                        // name contains "UDF" stay editable; any other edit is refused with the
                        // reason message.
                        if (!dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.Contains("UDF"))
                        {
                            dgvComplainDetails.DataGridView.SetError(ResourceAccessor.GetString("BaseDisableReason").Replace("<P1>", "This").Replace("<P2>", "used in forward document"));
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        private void dgvComplainMaterialRequest_DataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {

        }

        // ============================================== Enter Event for tabpgComplainInwardMaterialRequest  ===================================================
        private void tabpgComplainInwardMaterialRequest_Enter(object sender, EventArgs e)
        {
            // Failures are logged, and the tab still opens.
            try
            {
                //Complain Inward Details
                if (dgvComplainDetails.DataGridView.CurrentRow != null)
                {
                    // Only material requests whose ReferenceUniqueId matches the current detail
                    // row's UniqueId are shown. For example, UniqueId 3 gives the filter "
                    // ReferenceUniqueId = 3".
                    pvdtComplainInwardMaterialRequest.DefaultView.RowFilter = " ReferenceUniqueId = " + dgvComplainDetails.DataGridView.CurrentRow.Cells["UniqueId"].Value?.ToString();

                    //Material Request
                    if (!Convert.ToBoolean(dgvComplainDetails.DataGridView.CurrentRow.Cells["MaterialRequisitionType"].Value))
                    {
                        // A false MaterialRequisitionType selects suggested spares, and a true one
                        // selects issue to party.
                        rdoSuggestedSpares.Checked = true;
                    }
                    else if (Convert.ToBoolean(dgvComplainDetails.DataGridView.CurrentRow.Cells["MaterialRequisitionType"].Value))
                    {
                        rdoIssueToParty.Checked = true;
                        string ComplainInwardMaterialRequestIds = string.Empty;
                        // This builds a comma list of the filtered request ids. ToTable makes a
                        // new snapshot of the filtered view on each call. For example, ids 11 and
                        // 12 give "11,12".
                        for (int i = 0; i < pvdtComplainInwardMaterialRequest.DefaultView.ToTable().Rows.Count; i++)
                        {
                            ComplainInwardMaterialRequestIds += ComplainInwardMaterialRequestIds == string.Empty ? Convert.ToString(pvdtComplainInwardMaterialRequest.DefaultView.ToTable().Rows[i]["ComplainInwardMaterialRequestId"]) : "," + Convert.ToString(pvdtComplainInwardMaterialRequest.DefaultView.ToTable().Rows[i]["ComplainInwardMaterialRequestId"]);
                        }
                        if (ComplainInwardMaterialRequestIds != string.Empty)
                        {
                            // Counts SalesInvoiceDetails rows tagged with TableName
                            // 'ComplainInward' that refer to any of these requests.
                            decimal countAssigned = Convert.ToDecimal(BLLGlobalFunction.GetFieldValue("ISNULL(COUNT(1),0) AS TotalCount", "SalesInvoiceDetails", "TableName='ComplainInward' AND ReferenceId IN(" + ComplainInwardMaterialRequestIds + ")", false));

                            if (countAssigned > 0)
                            {
                                // Once an invoice refers to these requests, both radio buttons are
                                // disabled so the requisition type cannot change.
                                rdoIssueToParty.Enabled = false;
                                rdoSuggestedSpares.Enabled = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        
        // ================================= Enter Event for Complain History  ===================================================
        private void tabpgComplainHistory_Enter(object sender, EventArgs e)
        {
            try
            {
                // History is reloaded each time the tab is entered, for the current row's item and
                // party within the selected company and branch.
                if (dgvComplainDetails.DataGridView.CurrentRow != null)
                {
                    // Clear runs before Load so the new result replaces the old rows instead of
                    // merging with them.
                    pvdtComplainInwardHistoryDetails.Clear();
                    // The returned table is read through CreateDataReader so Load fills the
                    // existing table that the history grid uses.
                    pvdtComplainInwardHistoryDetails.Load(BLLComplainInwardDetails.GetHistory(FormId, Convert.ToDecimal(dgvComplainDetails.DataGridView.CurrentRow.Cells["ItemMasterId"].Value), Convert.ToDecimal(dgvComplainDetails.DataGridView.CurrentRow.Cells["PartyAccountMasterId"].Value), Convert.ToDecimal(cboCompany.SelectedValue), Convert.ToDecimal(cboBranch.SelectedValue)).CreateDataReader());
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        #endregion

        #endregion
    }
}

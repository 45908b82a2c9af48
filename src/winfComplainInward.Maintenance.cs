/*
 * Runs the maintenance tab of the complaint inward form, where a detail line's item is tied to
 * areas, causes and actions. Entering the tab clears the pickers and text boxes, finds the item's
 * default consumption, loads its distinct areas and replays picks already recorded for that line.
 * Choosing an area loads its causes, and choosing a cause loads its actions; the shared isArea
 * flag holds back these cascades while the area list is being rebound. btnAdd appends the picks to
 * the text boxes and records or merges them in dtComplainAreaCauseAction, keyed by reference,
 * table name and consumption id. Helpers also copy UDF values from a source document grid and
 * check record locks held by other users.
 */
using VellaNo.Business.Logic;
using VellaNo.Global;
using VellaNo.Presentation.Windows.Controls;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;

namespace VellaNo.Presentation.Windows.ServiceManagement
{
    public sealed partial class winfComplainInward : tmpltTransaction
    {
        /// <summary>
        /// Reads the parent grid's current row to find the source table and its key value, then
        /// fills document-level and detail-level UDF values unless the carry-forward flags say
        /// otherwise. A null grid or a grid with no current row does nothing.
        /// </summary>
        private void SetUDFValues(CMDataGridView parentGrid, DataGridViewCellEventArgs e)
        {
            try
            {
                if (parentGrid != null && parentGrid.CurrentRow != null)
                {
                    // The TableName cell must hold a value, since ToString is called on it
                    // directly.
                    string tableName = parentGrid.CurrentRow.Cells["TableName"].Value.ToString();
                    // An "AMCSERIAL" source in any letter case is treated as table "AMC", so the
                    // key column tried next is "AMCId".
                    if (tableName.ToUpper() == "AMCSERIAL")
                    {
                        tableName = "AMC";
                    }
                    string columnName = string.Empty;
                    // The key column is the table name plus "Id" when the grid has one (table
                    // "Invoice" gives "InvoiceId"), otherwise "HeaderId"; with neither the method
                    // throws, so columnName is never empty past this point.
                    if (parentGrid.Columns.Contains(tableName + "Id"))
                    {
                        columnName = tableName + "Id";
                    }
                    else if (parentGrid.Columns.Contains("HeaderId"))
                    {
                        columnName = "HeaderId";
                    }
                    else
                    {
                        throw new NotImplementedException("There is no columnName for fetch the UDF values.");
                    }
                    if (!string.IsNullOrEmpty(columnName))
                    {
                        // Document UDFs are set when CarryForwardDocumentUDF is DBNull or false;
                        // only a true value skips them. Both branches pass the same key,
                        // SourceFormId and grid.
                        if (Convert.IsDBNull(parentGrid.CurrentRow.Cells["CarryForwardDocumentUDF"].Value) == true)
                        {
                            SetDocumentLevelUDFValues(e, tableName, Convert.ToDecimal(parentGrid.CurrentRow.Cells[columnName].Value), Convert.ToInt16(parentGrid.CurrentRow.Cells["SourceFormId"].Value), parentGrid);
                        }
                        else if (Convert.ToBoolean(parentGrid.CurrentRow.Cells["CarryForwardDocumentUDF"].Value) == false)
                        {
                            SetDocumentLevelUDFValues(e, tableName, Convert.ToDecimal(parentGrid.CurrentRow.Cells[columnName].Value), Convert.ToInt16(parentGrid.CurrentRow.Cells["SourceFormId"].Value), parentGrid);
                        }
                        // The detail flag is read from dgvComplainDetails' current row rather than
                        // parentGrid, so that grid also needs a current row here; DBNull or false
                        // leads to SetDetailsUDF, true skips it.
                        if (Convert.IsDBNull(dgvComplainDetails.DataGridView.CurrentRow.Cells["CarryForwardDetailUDF"].Value) == true)
                        {
                            SetDetailsUDF(tableName, Convert.ToDecimal(parentGrid.CurrentRow.Cells[columnName].Value), Convert.ToInt16(parentGrid.CurrentRow.Cells["SourceFormId"].Value));
                        }
                        else if (Convert.ToBoolean(dgvComplainDetails.DataGridView.CurrentRow.Cells["CarryForwardDetailUDF"].Value) == false)
                        {
                            SetDetailsUDF(tableName, Convert.ToDecimal(parentGrid.CurrentRow.Cells[columnName].Value), Convert.ToInt16(parentGrid.CurrentRow.Cells["SourceFormId"].Value));
                        }
                    }
                }
            }
            catch(Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns the first row of sourceTable whose previousColumnName value equals the decimal
        /// in currentGrid's currentColumnName cell at rowIndex, or null when the column is absent
        /// or nothing matches. Field&lt;decimal&gt; requires that column to hold decimals without
        /// DBNull.
        /// </summary>
        private DataRow GetCurrentRowUDFValues(DataTable sourceTable, string currentColumnName, string previousColumnName, CMDataGridView currentGrid, int rowIndex)
        {
            try
            {
                if (sourceTable.Columns.Contains(previousColumnName))
                {
                    var results = from u in sourceTable.AsEnumerable()
                                  where u.Field<decimal>(previousColumnName) == Convert.ToDecimal(currentGrid[currentColumnName, rowIndex].Value)
                                  select u;
                    // The matches are copied into a new table; rebinding the parameter leaves the
                    // caller's table as it was.
                    sourceTable = results.AsDataView().ToTable();
                    if (sourceTable.Rows.Count > 0)
                    {
                        return sourceTable.Rows[0];
                    }
                }
                return null;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Returns true when no other user holds the record; otherwise stores the lock text in
        /// OtherUserLock, shows the lock message and returns false. Empty detailsIds selects the
        /// header-level check; otherwise the detail-level check is used and headerUniqueId must
        /// parse as a decimal.
        /// </summary>
        private bool CheckUpdateLoginDetailsTransactionId(string tableName, string headerUniqueId, string detailsIds)
        {
            try
            {
                string userLock = string.Empty;
                if (string.IsNullOrEmpty(detailsIds) == true)
                {
                    userLock = BLLGlobalFunction.CheckUpdateLoginDetailsTransactionId(tableName, headerUniqueId, LoginDetailsTransactionId, 1, 0, false, null);
                }
                else
                {
                    userLock = BLLGlobalFunction.CheckUpdateDetailLoginDetailsTransactionId(tableName, Convert.ToDecimal(headerUniqueId), detailsIds, LoginDetailsTransactionId, null);
                }
                // A non-empty string from either check means the record is locked.
                if (!string.IsNullOrEmpty(userLock))
                {
                    OtherUserLock = userLock;
                    ShowLoginDetailsTransactionIdMessage();
                    return false;
                }
                return true;
            }
            catch(Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Loads the distinct areas for the given consumption id into pvdtComplainAreaCauseAction
        /// and binds cboArea to them, leaving all three combos unselected.
        /// </summary>
        private void FillAreaCauseAction(decimal consumptionMasterId)
        {
            try
            {
                // Raised before binding so the SelectedValueChanged handlers skip their cause and
                // action lookups while DataSource and selection change.
                isArea = true;
                pvdtComplainAreaCauseAction = new DataTable();
                // The result is copied into a fresh table held in the shared field, which the
                // cause and action handlers later replace.
                pvdtComplainAreaCauseAction.Load(BLLComplainInwardAreaCauseAction.DistinctAreaGet(consumptionMasterId).CreateDataReader());
                cboArea.DataSource = pvdtComplainAreaCauseAction;
                cboArea.DisplayMember = "Area";
                cboArea.ValueMember = "ConsumptionMasterId";
                cboAction.SelectedIndex = -1;
                cboArea.SelectedIndex = -1;
                cboCause.SelectedIndex = -1;
                // Must be cleared after the selections are reset; left true, later area and cause
                // picks would never load the next list.
                isArea = false;
                if (CurrentMode == GlobalRepository.FormMode.Update)
                {
                    cboAction.SelectedIndex = -1;
                    cboArea.SelectedIndex = -1;
                    cboCause.SelectedIndex = -1;
                }
            }
            catch(Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Picking an area loads the causes for the current detail line's ConsumptionMasterId and
        /// that area into cboCause. No selection, or a change made during FillAreaCauseAction,
        /// clears cause and action instead.
        /// </summary>
        private void cboArea_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboArea.SelectedIndex != -1 && !isArea)
                {
                    // The area is passed by its display text, because the combo's value member is
                    // ConsumptionMasterId rather than the area itself.
                    pvdtComplainAreaCauseAction = BLLComplainInwardAreaCauseAction.DistinctCauseAreaWiseGet(
                        Convert.ToDecimal(dgvComplainDetails.DataGridView.CurrentRow.Cells["ConsumptionMasterId"].Value),
                        cboArea.Text);
                    cboCause.DataSource = pvdtComplainAreaCauseAction;
                    cboCause.DisplayMember = "Cause";
                    cboCause.ValueMember = "ConsumptionMasterId";
                }
                else
                {
                    cboCause.SelectedIndex = -1;
                    cboAction.SelectedIndex = -1;
                }
            }
            catch (Exception ex)
            {
                // Errors in this handler are logged through ErrorHandler with the form passed in
                // and are not rethrown, so a failed lookup leaves the lists as they were.
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        /// <summary>
        /// Picking a cause loads the actions matching the current line's ConsumptionMasterId, the
        /// area text and the cause text into cboAction; no selection, or a change during area
        /// binding, clears the action.
        /// </summary>
        private void cboCause_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboCause.SelectedIndex != -1 && !isArea)
                {
                    pvdtComplainAreaCauseAction = BLLComplainInwardAreaCauseAction.DistinctActionCauseAreaWiseGet(
                        Convert.ToDecimal(dgvComplainDetails.DataGridView.CurrentRow.Cells["ConsumptionMasterId"].Value),
                        cboArea.Text, cboCause.Text);
                    cboAction.DataSource = pvdtComplainAreaCauseAction;
                    cboAction.DisplayMember = "Action";
                    cboAction.ValueMember = "ConsumptionMasterId";
                }
                else
                {
                    cboAction.SelectedIndex = -1;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        private void cboAction_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                switch (cboAction.SelectedIndex)
                {

                }
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        /// <summary>
        /// Appends the current area, action and cause picks to their text boxes, one per line, then
        /// records them for the current detail line. The duplicate test is a substring match: with
        /// "Door" already listed, a pick of "Do" is not added.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (cboArea.Text != String.Empty && txtArea.Text.Contains(cboArea.Text) == false)
                {
                    if (txtArea.Text == String.Empty)
                    {
                        txtArea.AppendText(cboArea.Text);
                    }
                    else
                    {
                        // Later picks go on a new line; the first goes in without a leading
                        // newline.
                        txtArea.Text = txtArea.Text + Environment.NewLine + cboArea.Text;
                    }
                }
                if (cboAction.Text != String.Empty && txtAction.Text.Contains(cboAction.Text) == false)
                {
                    if (txtAction.Text == String.Empty)
                    {
                        txtAction.AppendText(cboAction.Text);
                    }
                    else
                    {
                        txtAction.Text = txtAction.Text + Environment.NewLine + cboAction.Text;
                    }
                }
                if (cboCause.Text != String.Empty && txtCause.Text.Contains(cboCause.Text) == false)
                {
                    if (txtCause.Text == String.Empty)
                    {
                        txtCause.AppendText(cboCause.Text);
                    }
                    else
                    {
                        txtCause.Text = txtCause.Text + Environment.NewLine + cboCause.Text;
                    }
                }
                // Recording is skipped when the table is null or has no columns; the text boxes
                // are still updated.
                if (dtComplainAreaCauseAction != null && dtComplainAreaCauseAction.Columns.Count > 0)
                {
                    // The key is the current detail line's ReferenceId, TableName and
                    // ConsumptionMasterId; with no row for that key a new one is added.
                    if (dtComplainAreaCauseAction.AsEnumerable().Where(a => Convert.ToDecimal(a["ReferenceId"])
                    == Convert.ToDecimal(dgvComplainDetails.DataGridView.CurrentRow.Cells["ReferenceId"].Value)
                    && Convert.ToString(a["TableName"])
                    == Convert.ToString(dgvComplainDetails.DataGridView.CurrentRow.Cells["TableName"].Value)
                    && Convert.ToDecimal(a["ConsumptionMasterId"])
                    == Convert.ToDecimal(dgvComplainDetails.DataGridView.CurrentRow.Cells["ConsumptionMasterId"].Value)).Count() == 0)
                    {
                        // Values follow the table's column order: 0, ReferenceId,
                        // ConsumptionMasterId, TableName, Area, Cause, Action. For reference 12,
                        // table "Invoice", consumption 5 and picks "Motor", "Worn", "Replace" the
                        // row is (0, 12, 5, "Invoice", "Motor", "Worn", "Replace").
                        dtComplainAreaCauseAction.Rows.Add(0, dgvComplainDetails.DataGridView.CurrentRow.Cells["ReferenceId"].Value,
                        dgvComplainDetails.DataGridView.CurrentRow.Cells["ConsumptionMasterId"].Value,
                        dgvComplainDetails.DataGridView.CurrentRow.Cells["TableName"].Value, cboArea.Text, cboCause.Text, cboAction.Text);
                    }
                    else if (dtComplainAreaCauseAction.AsEnumerable().Where(a => Convert.ToDecimal(a["ReferenceId"])
                    == Convert.ToDecimal(dgvComplainDetails.DataGridView.CurrentRow.Cells["ReferenceId"].Value)
                    && Convert.ToString(a["TableName"])
                    == Convert.ToString(dgvComplainDetails.DataGridView.CurrentRow.Cells["TableName"].Value)
                    && Convert.ToDecimal(a["ConsumptionMasterId"])
                    == Convert.ToDecimal(dgvComplainDetails.DataGridView.CurrentRow.Cells["ConsumptionMasterId"].Value)).Count() > 0)
                    {
                        // Otherwise each row with that key is merged; rows are only added when
                        // none matches, so normally there is one.
                        foreach (DataRow dr in dtComplainAreaCauseAction.Rows)
                        {
                            if (Convert.ToDecimal(dr["ReferenceId"])
                    == Convert.ToDecimal(dgvComplainDetails.DataGridView.CurrentRow.Cells["ReferenceId"].Value)
                    && Convert.ToString(dr["TableName"])
                    == Convert.ToString(dgvComplainDetails.DataGridView.CurrentRow.Cells["TableName"].Value)
                    && Convert.ToDecimal(dr["ConsumptionMasterId"])
                    == Convert.ToDecimal(dgvComplainDetails.DataGridView.CurrentRow.Cells["ConsumptionMasterId"].Value))
                            {
                                // Each later pick adds a line to a cell only when its text is
                                // not empty and not already there, as in the text boxes above.
                                if (cboArea.Text != String.Empty && dr["Area"].ToString().Contains(cboArea.Text) == false)
                                    dr["Area"] = dr["Area"]?.ToString() + Environment.NewLine + cboArea.Text;
                                if (cboCause.Text != String.Empty && dr["Cause"].ToString().Contains(cboCause.Text) == false)
                                    dr["Cause"] = dr["Cause"]?.ToString() + Environment.NewLine + cboCause.Text;
                                if (cboAction.Text != String.Empty && dr["Action"].ToString().Contains(cboAction.Text) == false)
                                    dr["Action"] = dr["Action"]?.ToString() + Environment.NewLine + cboAction.Text;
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
        /// Each time the tab is entered, the combos are unbound and the text boxes emptied; then,
        /// for a current detail line with a positive ItemMasterId, the default consumption is
        /// looked up, the area list refilled and recorded picks replayed.
        /// </summary>
        private void tabpgMaintainance_Enter(object sender, EventArgs e)
        {
            try
            {
                if (cboArea != null && cboArea.Items.Count > 0 && cboArea.DataSource != null)
                {
                    cboArea.DataSource = null;
                }
                if (cboCause != null && cboCause.Items.Count > 0 && cboCause.DataSource != null)
                {
                    cboCause.DataSource = null;
                }
                if (cboAction != null && cboAction.Items.Count > 0 && cboAction.DataSource != null)
                {
                    cboAction.DataSource = null;
                }
                if (txtArea.Text != string.Empty)
                {
                    txtArea.Text = "";
                }
                if (txtCause.Text != string.Empty)
                {
                    txtCause.Text = "";
                }
                if (txtAction.Text != string.Empty)
                {
                    txtAction.Text = "";
                }
                if (dgvComplainDetails.DataGridView.CurrentRow != null && Convert.ToDecimal(dgvComplainDetails.DataGridView.CurrentRow.Cells["ItemMasterId"].Value) > 0)
                {
                    // Finds the ConsumptionMaster row whose parent item is the line's item and
                    // whose DefaultConsumption is 1; the item id goes into the query as a number.
                    string strQuery = "SELECT ConsumptionMasterId FROM ConsumptionMaster WHERE ParentItemMasterId = " + Convert.ToDecimal(dgvComplainDetails.DataGridView.CurrentRow.Cells["ItemMasterId"].Value).ToString() + " AND DefaultConsumption = 1";
                    decimal consumptionMasterId = Convert.ToInt32(BLLGlobalFunction.ExecuteQuery(strQuery));
                    // A zero result means the item has no default consumption, so the combos stay
                    // unbound and the boxes empty.
                    if (consumptionMasterId > 0)
                    {
                        // Refilling the area list resets all three combos, so a new pick always
                        // starts from the area.
                        FillAreaCauseAction(consumptionMasterId);
                        if (dtComplainAreaCauseAction != null && dtComplainAreaCauseAction.Rows.Count > 0)
                        {
                            // Only rows already recorded for this parts list and the line's
                            // source (reference and table, as btnAdd keys them) are replayed into
                            // the three text boxes, in table order, one line per row. A row added
                            // earlier with several lines in one cell adds all of those lines.
                            foreach (DataRow row in dtComplainAreaCauseAction.Select("ConsumptionMasterId = " + consumptionMasterId.ToString() + " AND ReferenceId = " + Convert.ToDecimal(dgvComplainDetails.DataGridView.CurrentRow.Cells["ReferenceId"].Value).ToString() + " AND TableName = '" + Convert.ToString(dgvComplainDetails.DataGridView.CurrentRow.Cells["TableName"].Value).Replace("'", "''") + "'"))
                            {
                                // Stored cells are appended as they are, without the duplicate
                                // test btnAdd applies to fresh picks.
                                if (txtArea.Text == string.Empty)
                                {
                                    txtArea.AppendText(row["Area"].ToString());
                                }
                                else
                                {
                                    txtArea.Text = txtArea.Text + Environment.NewLine + row["Area"].ToString();
                                }
                                if (txtAction.Text == string.Empty)
                                {
                                    txtAction.AppendText(row["Action"].ToString());
                                }
                                else
                                {
                                    txtAction.Text = txtAction.Text + Environment.NewLine + row["Action"].ToString();
                                }
                                if (txtCause.Text == string.Empty)
                                {
                                    txtCause.AppendText(row["Cause"].ToString());
                                }
                                else
                                {
                                    txtCause.Text = txtCause.Text + Environment.NewLine + row["Cause"].ToString();
                                }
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
        /// Disposes the form's component container when called from Dispose, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

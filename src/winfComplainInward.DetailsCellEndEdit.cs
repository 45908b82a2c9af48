/*
 * Completes an edit in the complaint-details grid, either by filling the edited row from a
 * reference search or by assigning a complaint number. For the item, design, batch, product, party
 * and search-batch columns, it builds a filter from the row's item, party, batch and reference
 * values. It runs BLLComplainInwardDetails.ReferenceSearch into the shared dtSearchResult field,
 * then copies all listed fields of a single match, or only the fields every match agrees on. For
 * the complaint number column, it derives the next number from pvdtComplainInwardDetails or asks
 * BLLGlobalFunction.AutoGenerateCode for one. Finally, the row edit is committed through the
 * grid's binding context.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using VellaNo.Business.Logic;
using VellaNo.Global;
using VellaNo.Presentation.Windows.Controls;
using VellaNo.Presentation.Windows.Resources;
namespace VellaNo.Presentation.Windows.ServiceManagement
{
    public sealed partial class winfComplainInward : tmpltTransaction
    {
        #region Events

        #region DataGridView Events

        /// <summary>
        /// Runs when an edit ends in a cell of the grid inside dgvComplainDetails, with e.RowIndex
        /// naming the edited row. Most reads and writes index that row through e.RowIndex, while
        /// the values placed into the search filter are read through CurrentRow. Any column the
        /// switch doesn't list does nothing here except the commit after the switch.
        /// </summary>
        private void dgvComplainDetails_DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Every exception raised below is caught at the end and sorted by its message text.
            // That includes a cell holding text that Convert.ToDecimal can't parse.
            try
            {
                // The filter is built piece by piece. A piece begins with AND only when an earlier
                // piece was added, so the finished string never starts with AND. It stays empty
                // when the row has no item, party, batch or reference value.
                string strCriteria = "";
                // The column name is upper-cased, so the cases match however the column name is
                // capitalised. Item-like columns and SEARCHBATCHNO run a reference search.
                // COMPLAINNO assigns a number. PARTYNAME searches and then sets the address.
                switch (dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper())
                {
                    #region Search
                    // Searches for the row's source reference after one of the item-identifying
                    // columns or the batch column was edited. The same filter, search and copy
                    // steps appear again in the PARTYNAME and SEARCHBATCHNO cases, with the
                    // differences noted there.
                    case "ITEMNAME":
                    case "DESIGNNO":
                    case "ITEMCODE":
                    case "BATCHNO":
                    case "PRODUCTCODE":
                    case "ALTERNATEITEMNAME":
                        // A filter is built only when the row already has an item id above zero, a
                        // party id above zero, or a non-empty batch number. A null cell converts
                        // to zero here, so a row with no item and no party counts as unset.
                        if (Convert.ToDecimal(dgvComplainDetails.DataGridView["ItemMasterId", e.RowIndex].Value) > 0 || Convert.ToDecimal(dgvComplainDetails.DataGridView["PartyAccountMasterId", e.RowIndex].Value) > 0 || (dgvComplainDetails.DataGridView["BatchNo", e.RowIndex].Value != null && dgvComplainDetails.DataGridView["BatchNo", e.RowIndex].Value.ToString() != string.Empty))
                        {
                            if (Convert.ToDecimal(dgvComplainDetails.DataGridView["ItemMasterId", e.RowIndex].Value) > 0)
                            {
                                // Ids go into the filter unquoted inside IN (...), so the cell
                                // text has to be a plain number. For example, ItemMasterId 5 gives
                                // "ItemMasterId IN (5) ".
                                strCriteria = strCriteria + "ItemMasterId IN (" + dgvComplainDetails.DataGridView.CurrentRow.Cells["ItemMasterId"].Value.ToString() + ") ";
                            }
                            if (Convert.ToDecimal(dgvComplainDetails.DataGridView["PartyAccountMasterId", e.RowIndex].Value) > 0)
                            {
                                if (Convert.ToDecimal(dgvComplainDetails.DataGridView["ItemMasterId", e.RowIndex].Value) > 0)
                                {
                                    // With an item clause already present, the party clause is
                                    // joined with AND. Item 5 and party 7 give "ItemMasterId IN
                                    // (5)  AND PartyAccountMasterId IN (7) ".
                                    strCriteria = strCriteria + " AND PartyAccountMasterId IN (" + dgvComplainDetails.DataGridView.CurrentRow.Cells["PartyAccountMasterId"].Value.ToString() + ") ";
                                }
                                else
                                {
                                    // Without an item clause, the party clause starts the filter.
                                    // Party 7 alone gives " PartyAccountMasterId IN (7) ".
                                    strCriteria = strCriteria + " PartyAccountMasterId IN (" + dgvComplainDetails.DataGridView.CurrentRow.Cells["PartyAccountMasterId"].Value.ToString() + ") ";
                                }
                            }

                            // The batch clause joins with AND when either id clause came before
                            // it; otherwise it starts the filter. The test for a null or empty
                            // batch repeats the one in the outer condition.
                            if (dgvComplainDetails.DataGridView["BatchNo", e.RowIndex].Value != null && dgvComplainDetails.DataGridView["BatchNo", e.RowIndex].Value.ToString() != string.Empty)
                            {
                                if (Convert.ToDecimal(dgvComplainDetails.DataGridView["ItemMasterId", e.RowIndex].Value) > 0 || Convert.ToDecimal(dgvComplainDetails.DataGridView["PartyAccountMasterId", e.RowIndex].Value) > 0)
                                {
                                    // Single quotes inside the batch are doubled before the value
                                    // is wrapped in quotes, so batch B'1 becomes BatchNo IN
                                    // ('B''1') and the quote can't end the literal early.
                                    strCriteria = strCriteria + " AND BatchNo IN ('" + dgvComplainDetails.DataGridView.CurrentRow.Cells["BatchNo"].Value.ToString().Replace("'", "''") + "') ";
                                }
                                else
                                {
                                    strCriteria = strCriteria + " BatchNo IN ('" + dgvComplainDetails.DataGridView.CurrentRow.Cells["BatchNo"].Value.ToString().Replace("'", "''") + "') ";
                                }
                            }
                        }

                        if (dgvComplainDetails.DataGridView["ReferenceId", e.RowIndex].Value != null && dgvComplainDetails.DataGridView["ReferenceId", e.RowIndex].Value.ToString() != "" && Convert.ToDecimal(dgvComplainDetails.DataGridView["ReferenceId", e.RowIndex].Value) > 0 && dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() == "SEARCHBATCHNO")
                        {
                            if (strCriteria == "")
                            {
                                strCriteria = " ReferenceId IN (" + dgvComplainDetails.DataGridView.CurrentRow.Cells["ReferenceId"].Value.ToString() + ") ";
                            }
                            else
                            {
                                strCriteria = strCriteria + " AND ReferenceId IN (" + dgvComplainDetails.DataGridView.CurrentRow.Cells["ReferenceId"].Value.ToString() + ") ";
                            }
                        }

                        // The grid's own Criteria string is merged with the row filter. It is used
                        // alone when no row clause was built, appended with AND when both exist,
                        // and left out when it is empty. Row filter "ItemMasterId IN (5) " with
                        // grid criteria X gives "ItemMasterId IN (5)  AND X".
                        if (strCriteria == string.Empty)
                        {
                            // With no row clause, the search runs on the grid's Criteria alone, or
                            // doesn't run at all when that is empty too.
                            strCriteria = dgvComplainDetails.DataGridView.Criteria;
                        }
                        else
                        {
                            if (dgvComplainDetails.DataGridView.Criteria != string.Empty)
                            {
                                strCriteria = strCriteria + " AND " + dgvComplainDetails.DataGridView.Criteria;
                            }
                        }
                        // dtSearchResult is a field shared with the rest of the form, so it is
                        // cleared first. If the filter is still empty, no search runs and the row
                        // is left unchanged, since the copy step needs a non-null table.
                        dtSearchResult = null;
                        if (strCriteria != "")
                        {
                            // Runs the reference search with the combined filter and the date from
                            // dtpDocDate. ColumnName is passed by reference, so the call may
                            // replace its value.
                            dtSearchResult = BLLComplainInwardDetails.ReferenceSearch("", strCriteria, ref ColumnName, true, "Add", LoginDetailsTransactionId, string.Empty, dtpDocDate.Value, false);
                        }
                        // Nothing is copied when the search found no row. With exactly one row,
                        // every listed field is taken from it. With several rows, each group of
                        // fields is filled only when all rows agree on it.
                        if (dtSearchResult != null && dtSearchResult.Rows.Count > 0)
                        {
                            if (dtSearchResult.Rows.Count == 1)
                            {
                                // Copies the single match into the edited row, converting each
                                // value with ToString, so a DBNull from the result becomes an
                                // empty string in the cell.
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["BatchNo"].Value = dtSearchResult.Rows[0]["BatchNo"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["TableName"].Value = dtSearchResult.Rows[0]["TableName"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["Quantity"].Value = dtSearchResult.Rows[0]["Quantity"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ItemCode"].Value = dtSearchResult.Rows[0]["ItemCode"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ItemName"].Value = dtSearchResult.Rows[0]["ItemName"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ProductCode"].Value = dtSearchResult.Rows[0]["ProductCode"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["DesignNo"].Value = dtSearchResult.Rows[0]["DesignNo"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["AlternateItemName"].Value = dtSearchResult.Rows[0]["AlternateItemName"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ItemMasterId"].Value = dtSearchResult.Rows[0]["ItemMasterId"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["StockMaintain"].Value = dtSearchResult.Rows[0]["StockMaintain"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ConversionFactor"].Value = dtSearchResult.Rows[0]["ConversionFactor"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["Unit"].Value = dtSearchResult.Rows[0]["Unit"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["TransactionMode"].Value = dtSearchResult.Rows[0]["TransactionMode"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["PackingNo"].Value = dtSearchResult.Rows[0]["PackingNo"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["PackingDetails"].Value = dtSearchResult.Rows[0]["PackingDetails"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["Remarks"].Value = dtSearchResult.Rows[0]["Remarks"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["DetailDescription"].Value = dtSearchResult.Rows[0]["DetailDescription"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["SourceFormId"].Value = dtSearchResult.Rows[0]["SourceFormId"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["PartyName"].Value = dtSearchResult.Rows[0]["PartyName"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["PartyAccountMasterId"].Value = dtSearchResult.Rows[0]["PartyAccountMasterId"].ToString();
                                // The ReferenceId written here is the value the SEARCHBATCHNO case
                                // puts into its reference clause the next time that cell is edited
                                // on this row.
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ReferenceId"].Value = dtSearchResult.Rows[0]["ReferenceId"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ReferenceDetailsId"].Value = dtSearchResult.Rows[0]["ReferenceDetailsId"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["HeaderId"].Value = dtSearchResult.Rows[0]["HeaderId"].ToString();
                                // The grid's UniqueId cell takes the result's UniqueMasterId
                                // column. The two names differ, so a rename on either side has to
                                // change this line. UniqueId is also what the complaint-number
                                // query uses to skip the edited row.
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["UniqueId"].Value = dtSearchResult.Rows[0]["UniqueMasterId"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["SearchBatchNo"].Value = dtSearchResult.Rows[0]["SearchBatchNo"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ShippingAddressId"].Value = dtSearchResult.Rows[0]["ShippingAddressId"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ConsigneeAccountMasterId"].Value = dtSearchResult.Rows[0]["ConsigneeAccountMasterId"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["WarrantyStatus"].Value = dtSearchResult.Rows[0]["WarrantyStatus"].ToString();
                                // Only this case copies ConsumptionMasterId; the PARTYNAME and
                                // SEARCHBATCHNO cases leave that cell as it was.
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ConsumptionMasterId"].Value = dtSearchResult.Rows[0]["ConsumptionMasterId"].ToString();
                                // Ends any pending edit on the binding manager that the grid's
                                // BindingContext holds for dtSearchResult. Then the rows are
                                // recoloured and the user-defined field values for the edited row
                                // are applied.
                                this.dgvComplainDetails.DataGridView.BindingContext[dtSearchResult].EndCurrentEdit();
                                SetRowColour();
                                SetUDFValues(this.dgvComplainDetails.DataGridView, e);
                            }
                            else
                            {
                                // Several matches: each group of fields is copied only when all
                                // matching rows share the first row's value, which is counted with
                                // DataTable.Select. Quantity, unit, packing and reference ids are
                                // never copied in this branch.
                                int intRowCount = 0;
                                // Item fields are left alone when the edited column is itself one
                                // of the item columns, so the text typed there stays. An edit in
                                // BATCHNO still lets the item fields be filled.
                                if (dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "ITEMCODE"
                                                && dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "ITEMNAME"
                                                && dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "PRODUCTCODE"
                                                && dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "DESIGNNO"
                                                && dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "ALTERNATEITEMNAME")
                                {
                                    if (dtSearchResult != null && dtSearchResult.Rows.Count > 0 && dtSearchResult.Columns.Contains("ItemMasterId"))
                                    {
                                        // Counts rows with the first row's ItemMasterId. The id
                                        // goes unquoted into the Select expression, so it has to
                                        // be numeric. A result table without that column leaves
                                        // the count at zero.
                                        intRowCount = dtSearchResult.Select("ItemMasterId = " + dtSearchResult.Rows[0]["ItemMasterId"]).Count();
                                    }
                                    // The item fields are filled only when the count equals the
                                    // number of rows. Three rows all with ItemMasterId 12 give 3
                                    // == 3, so the cells are set. If one row has 14, the count is
                                    // 2 and the cells keep their values.
                                    if (intRowCount == dtSearchResult.Rows.Count)
                                    {
                                        // Only the item-identity fields and StockMaintain are
                                        // copied here, all as text taken from the first row.
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ItemCode"].Value = dtSearchResult.Rows[0]["ItemCode"].ToString();
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ItemName"].Value = dtSearchResult.Rows[0]["ItemName"].ToString();
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ProductCode"].Value = dtSearchResult.Rows[0]["ProductCode"].ToString();
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["DesignNo"].Value = dtSearchResult.Rows[0]["DesignNo"].ToString();
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["AlternateItemName"].Value = dtSearchResult.Rows[0]["AlternateItemName"].ToString();
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ItemMasterId"].Value = dtSearchResult.Rows[0]["ItemMasterId"].ToString();
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["StockMaintain"].Value = dtSearchResult.Rows[0]["StockMaintain"].ToString();
                                    }
                                }
                                // Party fields follow the same rule and are copied only when every
                                // row has the first row's PartyAccountMasterId. Rows with parties
                                // 7, 7, 7 fill PartyName; rows with 7, 7, 9 leave it.
                                if (dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "PARTYNAME")
                                {
                                    intRowCount = 0;
                                    if (dtSearchResult != null && dtSearchResult.Rows.Count > 0 && dtSearchResult.Columns.Contains("PartyAccountMasterId"))
                                    {
                                        intRowCount = dtSearchResult.Select("PartyAccountMasterId = " + dtSearchResult.Rows[0]["PartyAccountMasterId"]).Count();
                                    }
                                    if (intRowCount == dtSearchResult.Rows.Count)
                                    {
                                        // The name and its id are written together, so the party
                                        // clause built on the next edit uses the id of the name
                                        // shown.
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["PartyName"].Value = dtSearchResult.Rows[0]["PartyName"].ToString();
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["PartyAccountMasterId"].Value = dtSearchResult.Rows[0]["PartyAccountMasterId"].ToString();
                                    }
                                }
                                // The batch is copied only when all rows share one batch. An edit
                                // in BATCHNO itself keeps the typed batch in place.
                                if (dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "BATCHNO")
                                {
                                    intRowCount = 0;
                                    if (dtSearchResult != null && dtSearchResult.Rows.Count > 0 && dtSearchResult.Columns.Contains("BatchNo"))
                                    {
                                        // The batch value goes into the Select filter between
                                        // quotes, its own quotes doubled.
                                        intRowCount = dtSearchResult.Select("BatchNo = '" + dtSearchResult.Rows[0]["BatchNo"].ToString().Replace("'", "''") + "'").Count();
                                    }
                                    // If the table lacks a BatchNo column, the count stays zero.
                                    // That can't equal a positive row count, so the cell is left
                                    // unchanged.
                                    if (intRowCount == dtSearchResult.Rows.Count)
                                    {
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["BatchNo"].Value = dtSearchResult.Rows[0]["BatchNo"].ToString();
                                    }
                                }
                            }
                        }
                        // The item columns skip the address update that the PARTYNAME case makes
                        // and go straight to the commit after the switch.
                        break;
                    #endregion
                    #region Column Value validate
                    // Assigns a complaint number after one is typed. An empty entry leaves the
                    // cell as it is and goes on to the commit.
                    case "COMPLAINNO":
                        //Here we check whether any Complain no is existing, If any complain no is exist we will autoincrement complain no 
                        if (!string.IsNullOrEmpty(dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ComplainNo"].Value.ToString()))
                        {
                            // With rows present, the number continues from similar numbers already
                            // entered. With none, the code generator is called in the else branch
                            // instead.
                            if (pvdtComplainInwardDetails.Rows.Count > 0)
                            {
                                // Finds other rows whose ComplainNo contains the typed text in
                                // upper case, skipping deleted rows and the edited row (compared
                                // by UniqueId). Field<string> yields null for a missing number,
                                // and those rows are dropped. String.Contains is case-sensitive,
                                // so typing "cn" searches for "CN" and matches "CN9" or "ACN10".
                                var rows = from DataRow o in pvdtComplainInwardDetails.AsEnumerable()
                                           where o.RowState != DataRowState.Deleted && o.Field<string>("ComplainNo") != null && o.Field<string>("ComplainNo").Contains(dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ComplainNo"].Value.ToString().ToUpper()) && o.Field<int>("UniqueId") != Convert.ToInt32(dgvComplainDetails.DataGridView["UniqueId", e.RowIndex].Value)
                                           orderby o.Field<string>("ComplainNo").Length descending, o.Field<string>("ComplainNo") descending
                                           select o;
                                // A similar number exists, so the new one is derived from the
                                // greatest match rather than generated from the typed text.
                                if (rows.Count() > 0)
                                {
                                    // The rows are ordered by length and then as text, both
                                    // descending, so the first one holds the greatest number. For
                                    // example, "CN10" comes before "CN9". The next number is
                                    // derived from that string.
                                    string lastComplainNo = rows.Select(o => o.Field<string>("ComplainNo")).First();
                                    if (!string.IsNullOrEmpty(lastComplainNo))
                                    {
                                        // The typed text is replaced with the value
                                        // BLLWorkOrder.nextBatchNo returns for the greatest
                                        // existing number.
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ComplainNo"].Value = BLLWorkOrder.nextBatchNo(lastComplainNo);
                                    }
                                    else
                                    {
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ComplainNo"].Value = BLLGlobalFunction.AutoGenerateCode(Convert.ToString(dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ComplainNo"].Value), GlobalRepository.SQLTableName.TCompanyWiseCodeGeneration, "CI.CompanyMasterId = " + this.cboCompany.SelectedValue, Convert.ToDecimal(dgvComplainDetails.DataGridView["ComplainInwardDetailsId", e.RowIndex].Value));
                                    }
                                    // A non-empty result shorter than 10 characters is passed
                                    // through AutoGenerateCode once more with the same company
                                    // filter and row id. A 6-character value is regenerated; a
                                    // 12-character one is kept.
                                    if (!string.IsNullOrEmpty(dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ComplainNo"].Value.ToString()) && dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ComplainNo"].Value.ToString().Length < 10)
                                    {
                                        // AutoGenerateCode receives the current cell text, the
                                        // company-wise code generation table, a filter made of
                                        // "CI.CompanyMasterId = " plus the company selected in
                                        // cboCompany, and the row's ComplainInwardDetailsId. Its
                                        // errors reach the catch block, where two message texts
                                        // get special handling.
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ComplainNo"].Value = BLLGlobalFunction.AutoGenerateCode(Convert.ToString(dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ComplainNo"].Value), GlobalRepository.SQLTableName.TCompanyWiseCodeGeneration, "CI.CompanyMasterId = " + this.cboCompany.SelectedValue, Convert.ToDecimal(dgvComplainDetails.DataGridView["ComplainInwardDetailsId", e.RowIndex].Value));
                                    }
                                }
                                else
                                {
                                    // No other row resembles the typed text, so the number is
                                    // generated from the typed text directly.
                                    dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ComplainNo"].Value = BLLGlobalFunction.AutoGenerateCode(Convert.ToString(dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ComplainNo"].Value), GlobalRepository.SQLTableName.TCompanyWiseCodeGeneration, "CI.CompanyMasterId = " + this.cboCompany.SelectedValue, Convert.ToDecimal(dgvComplainDetails.DataGridView["ComplainInwardDetailsId", e.RowIndex].Value));
                                }
                            }
                            else
                            {
                                // This branch passes base.TransactionId as the last argument,
                                // whereas the branches above pass the row's
                                // ComplainInwardDetailsId.
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ComplainNo"].Value = BLLGlobalFunction.AutoGenerateCode(Convert.ToString(dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ComplainNo"].Value), GlobalRepository.SQLTableName.TCompanyWiseCodeGeneration, "CI.CompanyMasterId = " + this.cboCompany.SelectedValue, base.TransactionId);
                            }
                        }
                        break;
                    #endregion
                    #region From Reference
                    // Searches the reference after a party was chosen. The filter is built from
                    // item, party and batch as in the item-column case, but the grid's Criteria
                    // string isn't merged in. A row with none of these values therefore runs no
                    // search.
                    case "PARTYNAME":
                        // Null cells count as zero. A cell holding non-numeric text makes
                        // Convert.ToDecimal throw, and the catch block logs the error.
                        if (Convert.ToDecimal(dgvComplainDetails.DataGridView["ItemMasterId", e.RowIndex].Value) > 0 || Convert.ToDecimal(dgvComplainDetails.DataGridView["PartyAccountMasterId", e.RowIndex].Value) > 0 || (dgvComplainDetails.DataGridView["BatchNo", e.RowIndex].Value != null && dgvComplainDetails.DataGridView["BatchNo", e.RowIndex].Value.ToString() != string.Empty))
                        {
                            if (Convert.ToDecimal(dgvComplainDetails.DataGridView["ItemMasterId", e.RowIndex].Value) > 0)
                            {
                                // Example: item 5, party 7 and batch B1 give "ItemMasterId IN (5)
                                // AND PartyAccountMasterId IN (7)  AND BatchNo IN ('B1') ".
                                strCriteria = strCriteria + "ItemMasterId IN (" + dgvComplainDetails.DataGridView.CurrentRow.Cells["ItemMasterId"].Value.ToString() + ") ";
                            }
                            if (Convert.ToDecimal(dgvComplainDetails.DataGridView["PartyAccountMasterId", e.RowIndex].Value) > 0)
                            {
                                if (Convert.ToDecimal(dgvComplainDetails.DataGridView["ItemMasterId", e.RowIndex].Value) > 0)
                                {
                                    strCriteria = strCriteria + " AND PartyAccountMasterId IN (" + dgvComplainDetails.DataGridView.CurrentRow.Cells["PartyAccountMasterId"].Value.ToString() + ") ";
                                }
                                else
                                {
                                    // With no item id, the party clause starts the filter, for
                                    // example " PartyAccountMasterId IN (7) ".
                                    strCriteria = strCriteria + " PartyAccountMasterId IN (" + dgvComplainDetails.DataGridView.CurrentRow.Cells["PartyAccountMasterId"].Value.ToString() + ") ";
                                }
                            }
                            if (dgvComplainDetails.DataGridView["BatchNo", e.RowIndex].Value != null && dgvComplainDetails.DataGridView["BatchNo", e.RowIndex].Value.ToString() != string.Empty)
                            {
                                if (Convert.ToDecimal(dgvComplainDetails.DataGridView["ItemMasterId", e.RowIndex].Value) > 0 || Convert.ToDecimal(dgvComplainDetails.DataGridView["PartyAccountMasterId", e.RowIndex].Value) > 0)
                                {
                                    // The batch clause joins with AND after an item or party
                                    // clause; otherwise it stands alone, as " BatchNo IN ('B1') ".
                                    strCriteria = strCriteria + " AND BatchNo IN ('" + dgvComplainDetails.DataGridView.CurrentRow.Cells["BatchNo"].Value.ToString().Replace("'", "''") + "') ";
                                }
                                else
                                {
                                    strCriteria = strCriteria + " BatchNo IN ('" + dgvComplainDetails.DataGridView.CurrentRow.Cells["BatchNo"].Value.ToString().Replace("'", "''") + "') ";
                                }
                            }
                        }
                        if (dgvComplainDetails.DataGridView["ReferenceId", e.RowIndex].Value != null && dgvComplainDetails.DataGridView["ReferenceId", e.RowIndex].Value.ToString() != "" && Convert.ToDecimal(dgvComplainDetails.DataGridView["ReferenceId", e.RowIndex].Value) > 0 && dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() == "SEARCHBATCHNO")
                        {
                            if (strCriteria == "")
                            {
                                strCriteria = " ReferenceId IN (" + dgvComplainDetails.DataGridView.CurrentRow.Cells["ReferenceId"].Value.ToString() + ") ";
                            }
                            else
                            {
                                strCriteria = strCriteria + " AND ReferenceId IN (" + dgvComplainDetails.DataGridView.CurrentRow.Cells["ReferenceId"].Value.ToString() + ") ";
                            }
                        }
                        // Clears the shared result so that a table left from an earlier edit can't
                        // be copied into this row when no search runs.
                        dtSearchResult = null;
                        if (strCriteria != "")
                        {
                            // Same reference search call as in the item-column case, but using
                            // only the row-derived filter.
                            dtSearchResult = BLLComplainInwardDetails.ReferenceSearch("", strCriteria, ref ColumnName, true, "Add", LoginDetailsTransactionId, string.Empty, dtpDocDate.Value, false);
                        }
                        if (dtSearchResult != null && dtSearchResult.Rows.Count > 0)
                        {
                            // One match fills the row in full, except for ConsumptionMasterId,
                            // which this case doesn't copy.
                            if (dtSearchResult.Rows.Count == 1)
                            {
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["BatchNo"].Value = dtSearchResult.Rows[0]["BatchNo"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["TableName"].Value = dtSearchResult.Rows[0]["TableName"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["Quantity"].Value = dtSearchResult.Rows[0]["Quantity"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ItemCode"].Value = dtSearchResult.Rows[0]["ItemCode"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ItemName"].Value = dtSearchResult.Rows[0]["ItemName"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ProductCode"].Value = dtSearchResult.Rows[0]["ProductCode"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["DesignNo"].Value = dtSearchResult.Rows[0]["DesignNo"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["AlternateItemName"].Value = dtSearchResult.Rows[0]["AlternateItemName"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ItemMasterId"].Value = dtSearchResult.Rows[0]["ItemMasterId"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["StockMaintain"].Value = dtSearchResult.Rows[0]["StockMaintain"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ConversionFactor"].Value = dtSearchResult.Rows[0]["ConversionFactor"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["Unit"].Value = dtSearchResult.Rows[0]["Unit"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["TransactionMode"].Value = dtSearchResult.Rows[0]["TransactionMode"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["PackingNo"].Value = dtSearchResult.Rows[0]["PackingNo"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["PackingDetails"].Value = dtSearchResult.Rows[0]["PackingDetails"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["Remarks"].Value = dtSearchResult.Rows[0]["Remarks"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["DetailDescription"].Value = dtSearchResult.Rows[0]["DetailDescription"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["SourceFormId"].Value = dtSearchResult.Rows[0]["SourceFormId"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["PartyName"].Value = dtSearchResult.Rows[0]["PartyName"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["PartyAccountMasterId"].Value = dtSearchResult.Rows[0]["PartyAccountMasterId"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ReferenceId"].Value = dtSearchResult.Rows[0]["ReferenceId"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ReferenceDetailsId"].Value = dtSearchResult.Rows[0]["ReferenceDetailsId"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["HeaderId"].Value = dtSearchResult.Rows[0]["HeaderId"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["UniqueId"].Value = dtSearchResult.Rows[0]["UniqueMasterId"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["SearchBatchNo"].Value = dtSearchResult.Rows[0]["SearchBatchNo"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ShippingAddressId"].Value = dtSearchResult.Rows[0]["ShippingAddressId"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ConsigneeAccountMasterId"].Value = dtSearchResult.Rows[0]["ConsigneeAccountMasterId"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["WarrantyStatus"].Value = dtSearchResult.Rows[0]["WarrantyStatus"].ToString();
                                // Commits the copied values through dtSearchResult's binding
                                // manager, then recolours the rows and applies user-defined field
                                // values, as the item-column case does.
                                this.dgvComplainDetails.DataGridView.BindingContext[dtSearchResult].EndCurrentEdit();
                                SetRowColour();
                                SetUDFValues(this.dgvComplainDetails.DataGridView, e);
                            }
                            else
                            {
                                // Several matches: item and batch groups are each copied only when
                                // all rows agree, by the same count rule as for the item columns.
                                int intRowCount = 0;
                                if (dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "ITEMCODE"
                                                && dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "ITEMNAME"
                                                && dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "PRODUCTCODE"
                                                && dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "DESIGNNO"
                                                && dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "ALTERNATEITEMNAME")
                                {
                                    if (dtSearchResult != null && dtSearchResult.Rows.Count > 0 && dtSearchResult.Columns.Contains("ItemMasterId"))
                                    {
                                        intRowCount = dtSearchResult.Select("ItemMasterId = " + dtSearchResult.Rows[0]["ItemMasterId"]).Count();
                                    }
                                    if (intRowCount == dtSearchResult.Rows.Count)
                                    {
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ItemCode"].Value = dtSearchResult.Rows[0]["ItemCode"].ToString();
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ItemName"].Value = dtSearchResult.Rows[0]["ItemName"].ToString();
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ProductCode"].Value = dtSearchResult.Rows[0]["ProductCode"].ToString();
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["DesignNo"].Value = dtSearchResult.Rows[0]["DesignNo"].ToString();
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["AlternateItemName"].Value = dtSearchResult.Rows[0]["AlternateItemName"].ToString();
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ItemMasterId"].Value = dtSearchResult.Rows[0]["ItemMasterId"].ToString();
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["StockMaintain"].Value = dtSearchResult.Rows[0]["StockMaintain"].ToString();
                                    }
                                }
                                if (dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "PARTYNAME")
                                {
                                    intRowCount = 0;
                                    if (dtSearchResult != null && dtSearchResult.Rows.Count > 0 && dtSearchResult.Columns.Contains("PartyAccountMasterId"))
                                    {
                                        intRowCount = dtSearchResult.Select("PartyAccountMasterId = " + dtSearchResult.Rows[0]["PartyAccountMasterId"]).Count();
                                    }
                                    if (intRowCount == dtSearchResult.Rows.Count)
                                    {
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["PartyName"].Value = dtSearchResult.Rows[0]["PartyName"].ToString();
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["PartyAccountMasterId"].Value = dtSearchResult.Rows[0]["PartyAccountMasterId"].ToString();
                                    }
                                }
                                // The batch is filled only when all matches share the first row's
                                // batch. The value is quoted and escaped for the Select
                                // expression.
                                if (dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "BATCHNO")
                                {
                                    intRowCount = 0;
                                    if (dtSearchResult != null && dtSearchResult.Rows.Count > 0 && dtSearchResult.Columns.Contains("BatchNo"))
                                    {
                                        intRowCount = dtSearchResult.Select("BatchNo = '" + dtSearchResult.Rows[0]["BatchNo"].ToString().Replace("'", "''") + "'").Count();
                                    }
                                    if (intRowCount == dtSearchResult.Rows.Count)
                                    {
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["BatchNo"].Value = dtSearchResult.Rows[0]["BatchNo"].ToString();
                                    }
                                }
                            }
                        }
                        // The address is recomputed by SetComplainAddress on every PARTYNAME edit,
                        // whether or not the search found anything.
                        dgvComplainDetails.DataGridView["ComplainAddress", e.RowIndex].Value = SetComplainAddress(e);
                        break;
                    #endregion
                    // Searches by reference batch. Here the filter can also carry the reference
                    // id, and the grid's Criteria is merged in as in the item-column case.
                    case "SEARCHBATCHNO":
                        // Same preconditions as above: an item id or party id above zero, or a
                        // non-empty batch. A null cell counts as zero.
                        if (Convert.ToDecimal(dgvComplainDetails.DataGridView["ItemMasterId", e.RowIndex].Value) > 0 || Convert.ToDecimal(dgvComplainDetails.DataGridView["PartyAccountMasterId", e.RowIndex].Value) > 0 || (dgvComplainDetails.DataGridView["BatchNo", e.RowIndex].Value != null && dgvComplainDetails.DataGridView["BatchNo", e.RowIndex].Value.ToString() != string.Empty))
                        {
                            if (Convert.ToDecimal(dgvComplainDetails.DataGridView["ItemMasterId", e.RowIndex].Value) > 0)
                            {
                                strCriteria = strCriteria + "ItemMasterId IN (" + dgvComplainDetails.DataGridView.CurrentRow.Cells["ItemMasterId"].Value.ToString() + ") ";
                            }
                            if (Convert.ToDecimal(dgvComplainDetails.DataGridView["PartyAccountMasterId", e.RowIndex].Value) > 0)
                            {
                                if (Convert.ToDecimal(dgvComplainDetails.DataGridView["ItemMasterId", e.RowIndex].Value) > 0)
                                {
                                    strCriteria = strCriteria + " AND PartyAccountMasterId IN (" + dgvComplainDetails.DataGridView.CurrentRow.Cells["PartyAccountMasterId"].Value.ToString() + ") ";
                                }
                                else
                                {
                                    strCriteria = strCriteria + " PartyAccountMasterId IN (" + dgvComplainDetails.DataGridView.CurrentRow.Cells["PartyAccountMasterId"].Value.ToString() + ") ";
                                }
                            }

                            if (dgvComplainDetails.DataGridView["BatchNo", e.RowIndex].Value != null && dgvComplainDetails.DataGridView["BatchNo", e.RowIndex].Value.ToString() != string.Empty)
                            {
                                if (Convert.ToDecimal(dgvComplainDetails.DataGridView["ItemMasterId", e.RowIndex].Value) > 0 || Convert.ToDecimal(dgvComplainDetails.DataGridView["PartyAccountMasterId", e.RowIndex].Value) > 0)
                                {
                                    strCriteria = strCriteria + " AND BatchNo IN ('" + dgvComplainDetails.DataGridView.CurrentRow.Cells["BatchNo"].Value.ToString().Replace("'", "''") + "') ";
                                }
                                else
                                {
                                    strCriteria = strCriteria + " BatchNo IN ('" + dgvComplainDetails.DataGridView.CurrentRow.Cells["BatchNo"].Value.ToString().Replace("'", "''") + "') ";
                                }
                            }
                        }
                        // Adds a reference clause when the row's ReferenceId is non-null,
                        // non-empty and above zero. The null and empty checks come first, so
                        // Convert.ToDecimal never sees a blank. ReferenceId 40 alone gives "
                        // ReferenceId IN (40) "; with item 5 it gives "ItemMasterId IN (5)  AND
                        // ReferenceId IN (40) ".
                        if (dgvComplainDetails.DataGridView["ReferenceId", e.RowIndex].Value != null && dgvComplainDetails.DataGridView["ReferenceId", e.RowIndex].Value.ToString() != "" && Convert.ToDecimal(dgvComplainDetails.DataGridView["ReferenceId", e.RowIndex].Value) > 0 && dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() == "SEARCHBATCHNO")
                        {
                            if (strCriteria == "")
                            {
                                strCriteria = " ReferenceId IN (" + dgvComplainDetails.DataGridView.CurrentRow.Cells["ReferenceId"].Value.ToString() + ") ";
                            }
                            else
                            {
                                strCriteria = strCriteria + " AND ReferenceId IN (" + dgvComplainDetails.DataGridView.CurrentRow.Cells["ReferenceId"].Value.ToString() + ") ";
                            }
                        }
                        // Merges with the grid's Criteria as in the item-column case: used alone,
                        // appended with AND, or skipped when empty.
                        if (strCriteria == string.Empty)
                        {
                            strCriteria = dgvComplainDetails.DataGridView.Criteria;
                        }
                        else
                        {
                            if (dgvComplainDetails.DataGridView.Criteria != string.Empty)
                            {
                                strCriteria = strCriteria + " AND " + dgvComplainDetails.DataGridView.Criteria;
                            }
                        }
                        // Clears and searches again. An empty combined filter means no search, so
                        // the row isn't changed before the steps after the if.
                        dtSearchResult = null;
                        if (strCriteria != "")
                        {
                            dtSearchResult = BLLComplainInwardDetails.ReferenceSearch("", strCriteria, ref ColumnName, true, "Add", LoginDetailsTransactionId, string.Empty, dtpDocDate.Value, false);
                        }
                        if (dtSearchResult != null && dtSearchResult.Rows.Count > 0)
                        {
                            // One match: the row takes every listed field except
                            // ConsumptionMasterId. The recolour and user-defined field steps run
                            // after this if, not inside it.
                            if (dtSearchResult.Rows.Count == 1)
                            {
                                // Copies the match into the row as text; a DBNull value becomes an
                                // empty string.
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["BatchNo"].Value = dtSearchResult.Rows[0]["BatchNo"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["TableName"].Value = dtSearchResult.Rows[0]["TableName"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["Quantity"].Value = dtSearchResult.Rows[0]["Quantity"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ItemCode"].Value = dtSearchResult.Rows[0]["ItemCode"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ItemName"].Value = dtSearchResult.Rows[0]["ItemName"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ProductCode"].Value = dtSearchResult.Rows[0]["ProductCode"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["DesignNo"].Value = dtSearchResult.Rows[0]["DesignNo"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["AlternateItemName"].Value = dtSearchResult.Rows[0]["AlternateItemName"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ItemMasterId"].Value = dtSearchResult.Rows[0]["ItemMasterId"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["StockMaintain"].Value = dtSearchResult.Rows[0]["StockMaintain"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ConversionFactor"].Value = dtSearchResult.Rows[0]["ConversionFactor"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["Unit"].Value = dtSearchResult.Rows[0]["Unit"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["TransactionMode"].Value = dtSearchResult.Rows[0]["TransactionMode"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["PackingNo"].Value = dtSearchResult.Rows[0]["PackingNo"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["PackingDetails"].Value = dtSearchResult.Rows[0]["PackingDetails"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["Remarks"].Value = dtSearchResult.Rows[0]["Remarks"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["DetailDescription"].Value = dtSearchResult.Rows[0]["DetailDescription"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["SourceFormId"].Value = dtSearchResult.Rows[0]["SourceFormId"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["PartyName"].Value = dtSearchResult.Rows[0]["PartyName"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["PartyAccountMasterId"].Value = dtSearchResult.Rows[0]["PartyAccountMasterId"].ToString();
                                // ReferenceDetailsId set here is the value the AMC check below
                                // passes to CheckUpdateLoginDetailsTransactionId.
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ReferenceId"].Value = dtSearchResult.Rows[0]["ReferenceId"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ReferenceDetailsId"].Value = dtSearchResult.Rows[0]["ReferenceDetailsId"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["HeaderId"].Value = dtSearchResult.Rows[0]["HeaderId"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["UniqueId"].Value = dtSearchResult.Rows[0]["UniqueMasterId"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["SearchBatchNo"].Value = dtSearchResult.Rows[0]["SearchBatchNo"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ShippingAddressId"].Value = dtSearchResult.Rows[0]["ShippingAddressId"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ConsigneeAccountMasterId"].Value = dtSearchResult.Rows[0]["ConsigneeAccountMasterId"].ToString();
                                dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["WarrantyStatus"].Value = dtSearchResult.Rows[0]["WarrantyStatus"].ToString();
                                // Only the edit on dtSearchResult's binding manager is ended here.
                                // SetRowColour and the AMC check below run for every outcome of
                                // the search.
                                this.dgvComplainDetails.DataGridView.BindingContext[dtSearchResult].EndCurrentEdit();
                            }
                            else
                            {
                                // Several matches are reduced group by group, as in the
                                // item-column case.
                                int intRowCount = 0;
                                if (dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "ITEMCODE"
                                                && dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "ITEMNAME"
                                                && dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "PRODUCTCODE"
                                                && dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "DESIGNNO"
                                                && dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "ALTERNATEITEMNAME")
                                {
                                    if (dtSearchResult != null && dtSearchResult.Rows.Count > 0 && dtSearchResult.Columns.Contains("ItemMasterId"))
                                    {
                                        // A result without an ItemMasterId column leaves the count
                                        // at zero, so no item field is copied.
                                        intRowCount = dtSearchResult.Select("ItemMasterId = " + dtSearchResult.Rows[0]["ItemMasterId"]).Count();
                                    }
                                    if (intRowCount == dtSearchResult.Rows.Count)
                                    {
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ItemCode"].Value = dtSearchResult.Rows[0]["ItemCode"].ToString();
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ItemName"].Value = dtSearchResult.Rows[0]["ItemName"].ToString();
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ProductCode"].Value = dtSearchResult.Rows[0]["ProductCode"].ToString();
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["DesignNo"].Value = dtSearchResult.Rows[0]["DesignNo"].ToString();
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["AlternateItemName"].Value = dtSearchResult.Rows[0]["AlternateItemName"].ToString();
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["ItemMasterId"].Value = dtSearchResult.Rows[0]["ItemMasterId"].ToString();
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["StockMaintain"].Value = dtSearchResult.Rows[0]["StockMaintain"].ToString();
                                    }
                                }
                                // Party fields are copied only when all matches share one party.
                                // DataTable.Select returns the matching rows and Count() gives
                                // their number.
                                if (dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "PARTYNAME")
                                {
                                    intRowCount = 0;
                                    if (dtSearchResult != null && dtSearchResult.Rows.Count > 0 && dtSearchResult.Columns.Contains("PartyAccountMasterId"))
                                    {
                                        intRowCount = dtSearchResult.Select("PartyAccountMasterId = " + dtSearchResult.Rows[0]["PartyAccountMasterId"]).Count();
                                    }
                                    if (intRowCount == dtSearchResult.Rows.Count)
                                    {
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["PartyName"].Value = dtSearchResult.Rows[0]["PartyName"].ToString();
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["PartyAccountMasterId"].Value = dtSearchResult.Rows[0]["PartyAccountMasterId"].ToString();
                                    }
                                }
                                // The batch is copied only when every match has the first row's
                                // batch, quoted and escaped as in the filter above.
                                if (dgvComplainDetails.DataGridView.CurrentCell.OwningColumn.Name.ToUpper() != "BATCHNO")
                                {
                                    intRowCount = 0;
                                    if (dtSearchResult != null && dtSearchResult.Rows.Count > 0 && dtSearchResult.Columns.Contains("BatchNo"))
                                    {
                                        intRowCount = dtSearchResult.Select("BatchNo = '" + dtSearchResult.Rows[0]["BatchNo"].ToString().Replace("'", "''") + "'").Count();
                                    }
                                    if (intRowCount == dtSearchResult.Rows.Count)
                                    {
                                        dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["BatchNo"].Value = dtSearchResult.Rows[0]["BatchNo"].ToString();
                                    }
                                }
                            }
                        }
                        // Row colours are refreshed whether or not a match was copied.
                        SetRowColour();
                        // User-defined field values are applied unless the row now points at an
                        // AMCSERIAL table and CheckUpdateLoginDetailsTransactionId returns false
                        // for its ReferenceDetailsId in AMCDetails. The table name is trimmed and
                        // upper-cased before the comparison, so "amcserial " also counts.
                        if (!(dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["TableName"].Value.ToString().ToUpper().Trim() != string.Empty && dgvComplainDetails.DataGridView.Rows[e.RowIndex].Cells["TableName"].Value.ToString().ToUpper().Trim() == "AMCSERIAL" && !CheckUpdateLoginDetailsTransactionId("AMCDetails", dgvComplainDetails.DataGridView["ReferenceDetailsId", e.RowIndex].Value.ToString(), string.Empty)))
                        {
                            SetUDFValues(this.dgvComplainDetails.DataGridView, e);
                        }
                        else
                        {
                            // The AMC reference is refused: the reference, batch, quantity,
                            // packing and unit cells go back to empty or zero, ConversionFactor to
                            // 1 and TransactionMode to "U", so the row no longer carries the
                            // reference.
                            dgvComplainDetails.DataGridView["SearchBatchNo", e.RowIndex].Value = string.Empty;
                            dgvComplainDetails.DataGridView["ReferenceDetailsId", e.RowIndex].Value = 0;
                            dgvComplainDetails.DataGridView["HeaderId", e.RowIndex].Value = 0;
                            dgvComplainDetails.DataGridView["TransactionMode", e.RowIndex].Value = "U";
                            dgvComplainDetails.DataGridView["ReferenceId", e.RowIndex].Value = 0;
                            dgvComplainDetails.DataGridView["TableName", e.RowIndex].Value = string.Empty;
                            dgvComplainDetails.DataGridView["Quantity", e.RowIndex].Value = 0;
                            dgvComplainDetails.DataGridView["BatchNo", e.RowIndex].Value = string.Empty;
                            dgvComplainDetails.DataGridView["PackingNo", e.RowIndex].Value = string.Empty;
                            dgvComplainDetails.DataGridView["Unit", e.RowIndex].Value = string.Empty;
                            dgvComplainDetails.DataGridView["ConversionFactor", e.RowIndex].Value = 1;
                            dgvComplainDetails.DataGridView["PackingDetails", e.RowIndex].Value = string.Empty;
                            // Returning here skips the commit after the switch, so this handler
                            // doesn't push the cleared values to the bound data.
                            return;
                        }
                        break;
                }

                // Ends the pending edit on the binding manager for the grid's DataSource, pushing
                // the changed cells into the bound data. Every case that breaks reaches this step,
                // and so does any column the switch doesn't list.
                if (this.dgvComplainDetails.DataGridView.BindingContext != null)
                {
                    this.dgvComplainDetails.DataGridView.BindingContext[this.dgvComplainDetails.DataGridView.DataSource].EndCurrentEdit();
                }
            }
            catch (Exception er)
            {
                // Errors are told apart by message text, and this first comparison is exact, so
                // any change in the wording stops it from matching. A duplicate complaint number
                // moves the current cell back to ComplainNo on the edited row and sets the
                // duplicate-entry error, with its <P1> placeholder replaced by "Complain No".
                if (er.Message == "Entered code already exist, Please enter another code")
                {
                    dgvComplainDetails.DataGridView.CurrentCell = dgvComplainDetails.DataGridView["ComplainNo", e.RowIndex];
                    dgvComplainDetails.DataGridView.SetError(ResourceAccessor.GetString("DuplicateEntryValidation").Replace("<P1>", "Complain No"));
                }
                else if (er.Message.Contains("Code not Generated due to code length limit Exceed"))
                {
                    // A code-length overflow is matched by substring, logged with false as the
                    // third argument, and shown to the user in a stop message box.
                    ErrorHandler.LogError(er, Assembly.GetExecutingAssembly().GetName().Name, false, this);
                    ShowMessage(er.Message, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, true);
                }
                else
                {
                    // Every other error is logged with true as the third argument and nothing more
                    // is done, so the row keeps whatever values were written before the failure.
                    ErrorHandler.LogError(er, Assembly.GetExecutingAssembly().GetName().Name, true, this);
                }
            }
        }
        #endregion
        #endregion
    }
}

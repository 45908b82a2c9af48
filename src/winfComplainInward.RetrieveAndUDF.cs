/*
 * Loads a saved complaint inward entry into the form's details, material-request and
 * area/cause/action tables, then locks or unlocks the grids, rows, radio buttons and delete button
 * based on company status flags, `IsUsed` markers and sales-invoice references. `RetrieveEntry`
 * does the loading and keeps the original values as trace copies and as a copied dataset of the
 * old tables. `EditEntry` then checks each detail row's source record before it opens the grids
 * for editing. `SetComplainAddress` picks a complaint address from a chain of fallback lookups.
 * `SetDetailsUDF` and `SetDocumentLevelUDFValues` share the `UDFValues` dataset to carry
 * user-defined field values from a source document into the current detail row and the header
 * fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using VellaNo.Business.Entitites;
using VellaNo.Business.Logic;
using VellaNo.Global;
using VellaNo.Presentation.Windows.Controls;

namespace VellaNo.Presentation.Windows.ServiceManagement
{
    public sealed partial class winfComplainInward : tmpltTransaction
    {
        #region Member Functions

        #region Method: RetrieveEntry
        /// <summary>
        /// Does nothing unless `oComplainInward` already has a positive id. Details are loaded
        /// before material requests because the linking loop below walks the details rows and looks
        /// up each one's requests. Grids end read-only, and `EditEntry` reopens them.
        /// </summary>
        protected override void RetrieveEntry()
        {
            try
            {
                if (oComplainInward.ComplainInwardId > 0)
                {
                    // For a retrieved entry the requisition-type choice starts disabled; only
                    // `EditEntry` can enable it again, and only when no detail row is used.
                    rdoIssueToParty.Enabled = false;
                    rdoSuggestedSpares.Enabled = false;
                    //Setting transaction properties
                    TransactionProperties.DocumentNo = oComplainInward.DocumentNo;
                    DocumentNoExistsOrNot = true;

                    TransactionProperties.Set(oComplainInward);
                    OtherInformation = oComplainInward;

                    RetrieveCommonControl(oComplainInward);

                    // Each table is cleared before `Load` so rows from a previously retrieved
                    // entry are not merged with the new ones.
                    pvdtComplainInwardDetails.Clear();
                    pvdtComplainInwardDetails.Load(BLLComplainInwardDetails.Get(oComplainInward.ComplainInwardId, FormId, null).CreateDataReader());

                    // `SELECT 1` returns 1 when at least one row exists and null otherwise;
                    // `Convert.ToInt32(null)` gives 0, so with no stored area/cause/action rows
                    // the table and text boxes are left as they are. When rows exist, the text
                    // boxes are locked until `EditEntry` re-enables them.
                    if (Convert.ToInt32(BLLGlobalFunction.ExecuteQuery("SELECT 1 FROM ComplainInwardAreaCauseAction WHERE ComplainInwardId = " + oComplainInward.ComplainInwardId, GlobalRepository.Execute.Scalar, null)) > 0)
                    {
                        dtComplainAreaCauseAction.Clear();
                        dtComplainAreaCauseAction.Load(BLLComplainInwardAreaCauseAction.Get(oComplainInward.ComplainInwardId, null).CreateDataReader());
                        txtArea.Enabled = false;
                        txtCause.Enabled = false;
                        txtAction.Enabled = false;
                    }
                    // The requisition type is read from the first details row only, so at least
                    // one details row must exist here. False selects suggested spares and true
                    // selects issue to party.
                    if (!Convert.ToBoolean(pvdtComplainInwardDetails.Rows[0]["MaterialRequisitionType"]))
                    {
                        rdoSuggestedSpares.Checked = true;
                        rdoIssueToParty.Checked = false;
                    }
                    else if (Convert.ToBoolean(pvdtComplainInwardDetails.Rows[0]["MaterialRequisitionType"]))
                    {
                        rdoSuggestedSpares.Checked = false;
                        rdoIssueToParty.Checked = true;
                    }

                    // Column expressions are captured before the reload and put back afterwards,
                    // so computed columns on the material-request table keep their formulas across
                    // `Load`.
                    Hashtable htExpressions = GlobalRepository.GetExpressions(pvdtComplainInwardMaterialRequest.Columns);

                    pvdtComplainInwardMaterialRequest.Clear();
                    pvdtComplainInwardMaterialRequest.Load(BLLComplainInwardMaterialRequest.Get(oComplainInward.ComplainInwardId,
                    FormId, checkMaterialRequisitionType, null).CreateDataReader());

                    GlobalRepository.SetExpressions(htExpressions, pvdtComplainInwardMaterialRequest.Columns);

                    // Links each material-request row to its details row by copying the details
                    // row's `UniqueId` into `ReferenceUniqueId`, matched on
                    // `ComplainInwardDetailsId`. It also turns the numeric `Priority` into the
                    // text `PriorityValue`; a priority that matches none of Low, Medium or High
                    // leaves `PriorityValue` untouched.
                    foreach (DataRow drComplainInwardDetails in pvdtComplainInwardDetails.Rows)
                    {
                        // A details row with no material requests yields an empty array, so only
                        // its priority text below gets set.
                        DataRow[] drComplainInwardMaterialRequest = pvdtComplainInwardMaterialRequest.Select("ComplainInwardDetailsId = " + drComplainInwardDetails["ComplainInwardDetailsId"]);

                        foreach (DataRow drComplainMaterialRequest in drComplainInwardMaterialRequest)
                        {
                            drComplainMaterialRequest["ReferenceUniqueId"] = drComplainInwardDetails["UniqueId"];

                            if (Convert.ToInt32(drComplainInwardDetails["Priority"]) == (int)TypeOfPriority.Low)
                            {
                                drComplainInwardDetails["PriorityValue"] = "Low";
                            }
                            else if (Convert.ToInt32(drComplainInwardDetails["Priority"]) == (int)TypeOfPriority.Medium)
                            {
                                drComplainInwardDetails["PriorityValue"] = "Medium";
                            }
                            else if (Convert.ToInt32(drComplainInwardDetails["Priority"]) == (int)TypeOfPriority.High)
                            {
                                drComplainInwardDetails["PriorityValue"] = "High";
                            }
                        }

                        // The priority text is set for every details row, including rows that have
                        // no material requests.
                        if (Convert.ToInt32(drComplainInwardDetails["Priority"]) == (int)TypeOfPriority.Low)
                        {
                            drComplainInwardDetails["PriorityValue"] = "Low";
                        }
                        else if (Convert.ToInt32(drComplainInwardDetails["Priority"]) == (int)TypeOfPriority.Medium)
                        {
                            drComplainInwardDetails["PriorityValue"] = "Medium";
                        }
                        else if (Convert.ToInt32(drComplainInwardDetails["Priority"]) == (int)TypeOfPriority.High)
                        {
                            drComplainInwardDetails["PriorityValue"] = "High";
                        }
                    }
                    // Accepting changes marks the link and priority writes as unchanged, so later
                    // change tracking sees only edits the user makes after retrieval.
                    pvdtComplainInwardMaterialRequest.AcceptChanges();
                    pvdtComplainInwardDetails.AcceptChanges();
                    // Any details row with `IsUsed` above zero keeps the whole entry from being
                    // deleted.
                    if (pvdtComplainInwardDetails.Select("IsUsed > 0 ").Length != 0)
                    {
                        btnDelete.Enabled = false;
                    }
                    // The trace objects keep the header and area/cause/action values as they stood
                    // at retrieval, before any edit.
                    oComplainInwardTraceInformation = new ComplainInward();
                    oComplainInward.CopyTo(oComplainInwardTraceInformation);

                    oComplainInwardAreaCauseActionTraceInformation = new ComplainInwardAreaCauseAction();
                    oComplainInwardAreaCauseAction.CopyTo(oComplainInwardAreaCauseActionTraceInformation);

                    // The old-state dataset holds copies of the header UDF table, the details and
                    // the material requests. The UDF table is renamed first so its copy carries
                    // the name `OldHeaderUDF`; the live table keeps that name as well.
                    pvdsComplainInwardDetails = new DataSet();
                    UserDefinedFields.TableName = "OldHeaderUDF";
                    pvdsComplainInwardDetails.Tables.Add(UserDefinedFields.Copy());
                    pvdsComplainInwardDetails.Tables.Add(pvdtComplainInwardDetails.Copy());
                    pvdsComplainInwardDetails.Tables.Add(pvdtComplainInwardMaterialRequest.Copy());

                    BLLUserDefFields.IterateUdfValue(this.UserDefinedFields, oComplainInward.UserDefinedFields);

                    // All three grids stay read-only, and rows cannot be deleted, until
                    // `EditEntry` is called.
                    dgvComplainDetails.DataGridView.ReadOnly = true;
                    dgvComplainMaterialRequest.DataGridView.ReadOnly = true;
                    dgvComplainHistory.DataGridView.ReadOnly = true;
                    dgvComplainDetails.DataGridView.AllowUserToDeleteRows = false;
                    dgvComplainMaterialRequest.DataGridView.AllowUserToDeleteRows = false;

                    rdoIssueToParty.Enabled = false;
                    rdoSuggestedSpares.Enabled = false;


                    // Locks or unlocks each details grid row by its company. The value stored
                    // against the company id in `ocompanyAndYearId` decides: 1 unlocks the row and
                    // any other value locks it. For example, if key 5 holds 0, a row with
                    // `CompanyMasterId` 5 gets `Locked` = 1 and becomes read-only. Rows whose
                    // company has no entry keep their current state. Grid row N is assumed to show
                    // table row N.
                    int intRowIndex = 0;
                    foreach (DataRow drRow in pvdtComplainInwardDetails.Rows)
                    {
                        foreach (DictionaryEntry dicEntry in ocompanyAndYearId)
                        {
                            // Key and row value are both compared as decimals, so a key stored as
                            // "5" matches a column value of 5.
                            if (Convert.ToDecimal(dicEntry.Key.ToString()) == Convert.ToDecimal(drRow["CompanyMasterId"]))
                            {
                                if (Convert.ToDecimal(dicEntry.Value.ToString()) != 1)
                                {
                                    dgvComplainDetails.DataGridView.Rows[intRowIndex].Cells["Locked"].Value = 1;
                                    dgvComplainDetails.DataGridView.Rows[intRowIndex].ReadOnly = true;
                                    break;
                                }
                                else if (Convert.ToDecimal(dicEntry.Value.ToString()) == 1)
                                {
                                    dgvComplainDetails.DataGridView.Rows[intRowIndex].Cells["Locked"].Value = 0;
                                    dgvComplainDetails.DataGridView.Rows[intRowIndex].ReadOnly = false;
                                    break;
                                }
                            }
                        }
                        intRowIndex = intRowIndex + 1;
                    }

                    // Collects the material-request ids into a comma list, such as "12,15,18", for
                    // the sales-invoice reference check below. It also makes each request row
                    // follow the lock state of its details row.
                    string strComplainInwardMaterialRequestId = string.Empty;
                    for (intRowIndex = 0; intRowIndex < pvdtComplainInwardMaterialRequest.Rows.Count; intRowIndex++)
                    {
                        strComplainInwardMaterialRequestId += strComplainInwardMaterialRequestId == string.Empty ? Convert.ToString(pvdtComplainInwardMaterialRequest.Rows[intRowIndex]["ComplainInwardMaterialRequestId"]) : "," + Convert.ToString(pvdtComplainInwardMaterialRequest.Rows[intRowIndex]["ComplainInwardMaterialRequestId"]);

                        // Grid row N of the material-request grid is taken as table row N. The
                        // `Locked` value written to the details grid cells above is read back from
                        // the details table, which relies on that grid being bound to
                        // `pvdtComplainInwardDetails`.
                        DataRow[] drComplainInwardDetails = pvdtComplainInwardDetails.Select("UniqueId=" + dgvComplainMaterialRequest.DataGridView.Rows[intRowIndex].Cells["ReferenceUniqueId"].Value.ToString());

                        if (drComplainInwardDetails.Length == 1)
                        {
                            if (drComplainInwardDetails[0]["Locked"].ToString() == "1")
                            {
                                dgvComplainMaterialRequest.DataGridView.Rows[intRowIndex].ReadOnly = true;
                                // `AllowUserToAddRows` applies to the whole grid, so the last
                                // matched request row decides it. For example, a locked row
                                // followed by an unlocked row leaves adding allowed.
                                dgvComplainMaterialRequest.DataGridView.AllowUserToAddRows = false;
                            }
                            else
                            {
                                dgvComplainMaterialRequest.DataGridView.Rows[intRowIndex].ReadOnly = false;
                                dgvComplainMaterialRequest.DataGridView.AllowUserToAddRows = true;
                            }
                        }
                    }
                    // Skipped when there are no material-request rows. Otherwise it counts
                    // `SalesInvoiceDetails` rows that reference these ids under `TableName`
                    // 'ComplainInward'; any such reference blocks delete and the requisition-type
                    // change.
                    if (strComplainInwardMaterialRequestId != string.Empty)
                    {
                        decimal decRefrenced = Convert.ToDecimal(BLLGlobalFunction.GetFieldValue("ISNULL(COUNT(1),0) AS TotalCount", "SalesInvoiceDetails", "TableName='ComplainInward' AND ReferenceId IN(" + strComplainInwardMaterialRequestId + ")", false));
                        if (decRefrenced > 0)
                        {
                            btnDelete.Enabled = false;
                            rdoIssueToParty.Enabled = false;
                            rdoSuggestedSpares.Enabled = false;
                        }
                    }
                    SetRowColour();
                }

            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Method: EditEntry()
        /// <summary>
        /// Re-enables area/cause/action entry. Each details row's source record must then pass
        /// `CheckUpdateLoginDetailsTransactionId`. The first row that fails disables Save and
        /// returns before the grids are unlocked. Empty details skip the checks.
        /// </summary>
        protected override void EditEntry()
        {
            try
            {
                txtArea.Enabled = true;
                txtCause.Enabled = true;
                txtAction.Enabled = true;
                if (pvdtComplainInwardDetails.Rows.Count > 0)
                {
                    foreach (DataRow dr in pvdtComplainInwardDetails.Rows)
                    {
                        string tableName = string.Empty;

                        // Rows sourced from `AMCSerial` are checked against the `AMC` table; every
                        // other source table name is used as it stands.
                        if (dr["TableName"].ToString() == "AMCSerial")
                        {
                            tableName = "AMC";
                        }
                        else
                        {
                            tableName = dr["TableName"].ToString();
                        }
                        if (!CheckUpdateLoginDetailsTransactionId(tableName, dr["HeaderId"].ToString(), dr["ReferenceDetailsId"].ToString()))
                        {
                            btnSave.Enabled = false;
                            return;
                        }
                    }
                }

                dgvComplainDetails.DataGridView.ReadOnly = false;
                dgvComplainMaterialRequest.DataGridView.ReadOnly = false;
                dgvComplainDetails.DataGridView.AllowUserToDeleteRows = true;
                dgvComplainMaterialRequest.DataGridView.AllowUserToDeleteRows = true;

                // The requisition type can change only while no details row is marked as used,
                // which is the same test that blocks delete in `RetrieveEntry`.
                if (pvdtComplainInwardDetails.Select("IsUsed > 0 ").Length != 0)
                {
                    rdoIssueToParty.Enabled = false;
                    rdoSuggestedSpares.Enabled = false;
                }
                else
                {
                    rdoIssueToParty.Enabled = true;
                    rdoSuggestedSpares.Enabled = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Opens the terms and conditions of the document behind the current details row. The table
        /// name is reduced to its header table: "SalesInvoiceDetails" becomes "SalesInvoice" and
        /// "AMCSerial" becomes "AMC". Unlike the other methods here, errors are logged and not
        /// rethrown.
        /// </summary>
        protected override void OpenTermsAndConditionView()
        {
            try
            {
                if (this.dgvComplainDetails.DataGridView.CurrentRow != null)
                {
                    string tableName = this.dgvComplainDetails.DataGridView.CurrentRow.Cells["TableName"].Value.ToString();
                    if (tableName.EndsWith("Details"))
                    {
                        // `Replace` removes every occurrence of "Details" in the name, not only
                        // the trailing one.
                        tableName = tableName.Replace("Details", "");
                    }
                    else if (tableName.ToUpper() == "AMCSERIAL")
                    {
                        tableName = "AMC";
                    }

                    winfTermsAndConditionView winf = new winfTermsAndConditionView(tableName, Convert.ToDecimal(this.dgvComplainDetails.DataGridView.CurrentRow.Cells["HeaderId"].Value));
                    DialogResult dlgResult = winf.ShowDialog();
                    // On OK both rich text boxes take the dialog's RTF; Cancel leaves the current
                    // terms unchanged.
                    if (dlgResult == DialogResult.OK)
                    {
                        this.rchtxtTerms1.RichTextBoxControl.Rtf = winf.TermsAndCondition1;
                        this.rchtxtTerms2.RichTextBoxControl.Rtf = winf.TermsAndCondition2;
                    }
                    else if (dlgResult == DialogResult.Cancel)
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        #region Method: ClearLoginDetailsTransactionId()
        protected override void ClearLoginDetailsTransactionId()
        {
            try
            {
                // Releases this form's `LoginDetailsTransactionId` claims on the header and
                // details tables of sales invoices, AMC and complaint inward, which are the tables
                // `EditEntry` checks rows against.
                BLLGlobalFunction.ClearLoginDetailsTransactionId("SalesInvoice,SalesInvoiceDetails,AMC,AMCDetails,ComplainInward,ComplainInwardDetails", LoginDetailsTransactionId, null, 0);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Method: SetOptions()
        protected override void SetOptions()
        {
            try
            {
                // The options dialog is modal, so this call returns only after the user closes it.
                winfOptions winfOptions = new winfOptions(null, FormId, this, 0, 0);
                winfOptions.ShowDialog();            
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        protected override void SetDocumentId()
        {
            try
            {
                // With no current entity, the multimedia explorer keeps whatever document id it
                // already had.
                if (oComplainInward != null)
                {
                    MultimediaExplorerParameters.DocumentId = oComplainInward.ComplainInwardId;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region Method: HeaderValidation
        /// <summary>
        /// Validation always succeeds when no exception occurs; its only effect is to freeze the
        /// header controls.
        /// </summary>
        protected override bool HeaderValidation()
        {
            try
            {
                DisableHeaderControls();
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Method: Disable Header Controls
        /// <summary>
        /// Once the header is validated, company, branch, category, division, document number,
        /// serial number and date can no longer change, and focus moves to the transaction tabs.
        /// </summary>
        private void DisableHeaderControls()
        {
            try
            {
                cboCompany.Enabled = false;
                cboBranch.Enabled = false;
                cboBranch.Enabled = false;
                cboCategory.Enabled = false;
                cboDivision.Enabled = false;
                txtDocNo.Enabled = false;
                txtSerialNo.Enabled = false;
                dtpDocDate.Enabled = false;
                this.tabctrlTransactionTabs.Focus();
                dgvComplainDetails.DataGridView.AllowMunimStyleReadOnly = true;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Method: SetRowColour
        /// <summary>
        /// Colours details rows by source table, comparing the trimmed, upper-cased `TableName`.
        /// AMC serial rows get medium violet red and sales invoice rows get light goldenrod; other
        /// rows keep their default colour. These match the legend set in `SetColour`.
        /// </summary>
        private void SetRowColour()
        {
            try
            {
                for (int intRow = 0; intRow <= dgvComplainDetails.DataGridView.Rows.Count - 1; intRow++)
                {
                    if (dgvComplainDetails.DataGridView.Rows[intRow].Cells["TableName"].Value.ToString().ToUpper().Trim() == "AMCSERIAL")
                    {
                        dgvComplainDetails.DataGridView.Rows[intRow].DefaultCellStyle.BackColor = GlobalRepository.GetColor(GlobalRepository.ControlColor.MediumVioletRed);
                    }
                    else if (dgvComplainDetails.DataGridView.Rows[intRow].Cells["TableName"].Value.ToString().ToUpper().Trim() == "SALESINVOICE")
                    {
                        dgvComplainDetails.DataGridView.Rows[intRow].DefaultCellStyle.BackColor = GlobalRepository.GetColor(GlobalRepository.ControlColor.LightGoldenrod);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Method: SetComplainAddress()

        /// <summary>
        /// Works out the complaint address for a details row. The newest earlier complaint (highest
        /// details id) for the same company, branch, item and party replaces the grid value when
        /// one exists. If the result is still empty, it falls back in order to the row's shipping
        /// address, the consignee's shipping address, the consignee's account address, the party's
        /// shipping address and the party's account address. An empty string is returned when every
        /// source is empty.
        /// </summary>
        private string SetComplainAddress(DataGridViewCellEventArgs e)
        {
            try
            {
                string strQuery = string.Empty;

                string strAddress = dgvComplainDetails.DataGridView["ComplainAddress", e.RowIndex].Value.ToString();

                DataTable dtbl = BLLGlobalFunction.GetFieldValue("ComplainInwardDetails CID INNER JOIN ComplainInward CI ON CID.ComplainInwardId = CI.ComplainInwardId ", "TOP(1)CID.ComplainInwardDetailsId,CID.ComplainAddress", "CI.CompanyMasterId = " + cboCompany.SelectedValue + " AND CI.BranchGodownMasterId = " + cboBranch.SelectedValue + " AND CID.ItemMasterId = " + Convert.ToDecimal(dgvComplainDetails.DataGridView["ItemMasterId", e.RowIndex].Value) + " AND CID.PartyAccountMasterId =  " + Convert.ToDecimal(dgvComplainDetails.DataGridView["PartyAccountMasterId", e.RowIndex].Value) + " ORDER BY CID.ComplainInwardDetailsId DESC");

                if (dtbl.Rows.Count > 0)
                {
                    strAddress = dtbl.Rows[0]["ComplainAddress"].ToString();
                }

                // The `while` loop works as a fixed sequence of steps: `intIteration` 0, 1, 2.
                // Each step breaks on success and otherwise moves to the next, and step 2 always
                // breaks, so the loop cannot run on. For example, with no shipping id, consignee
                // 0, and party 7 having no shipping row but an account row, the result is
                // "Address1,Address2,PinCode" of party 7.
                int intIteration = 0;
                DataTable dt = new DataTable();
                while (strAddress == string.Empty)
                {
                    if (intIteration == 0)
                    {
                        // Step 0 uses the shipping address chosen on the row, and only when its id
                        // is positive.
                        if (Convert.ToDecimal(dgvComplainDetails.DataGridView["ShippingAddressId", e.RowIndex].Value) > 0)
                        {
                            DataTable oDatatableTemp = BLLGlobalFunction.GetFieldValue("ShippingAddress", "Address1,Address2,Address3", " ShippingAddressId  = " + Convert.ToDecimal(dgvComplainDetails.DataGridView["ShippingAddressId", e.RowIndex].Value) + " ");
                            if (oDatatableTemp.Rows.Count > 0)
                            {
                                strAddress = oDatatableTemp.Rows[0]["Address1"].ToString() + "," + oDatatableTemp.Rows[0]["Address2"].ToString() + "," + oDatatableTemp.Rows[0]["Address3"].ToString();
                                break;
                            }
                        }
                        intIteration = intIteration + 1;
                        continue;
                    }
                    else if (intIteration == 1)
                    {
                        // Step 1 applies only when the row has a consignee. A shipping address for
                        // that account is preferred over its account master address.
                        decimal decConsigneeAccountMasterId = Convert.ToDecimal(dgvComplainDetails.DataGridView["ConsigneeAccountMasterId", e.RowIndex].Value);
                        if (decConsigneeAccountMasterId > 0)
                        {
                            //Get Consignee Address from Shipping Address Table if Exists
                            strQuery = "SELECT Address1,Address2,Address3 FROM ShippingAddress WHERE AccountMasterId = " + decConsigneeAccountMasterId + "";
                            // If the account has several shipping addresses, only the first
                            // returned row is used.
                            dt = BLLGlobalFunction.GetDataFromQuery(strQuery);
                            if (dt.Rows.Count > 0)
                            {
                                strAddress = dt.Rows[0]["Address1"].ToString() + "," + dt.Rows[0]["Address2"].ToString() + "," + dt.Rows[0]["Address3"].ToString();
                                break;
                            }
                            else
                            {
                                DataTable oDatatableConsignee = BLLGlobalFunction.GetFieldValue("AccountMaster", "Address1,Address2,PinCode", "AccountMasterId  = " + decConsigneeAccountMasterId + "");
                                if (oDatatableConsignee.Rows.Count > 0)
                                {
                                    strAddress = oDatatableConsignee.Rows[0]["Address1"].ToString() + "," + oDatatableConsignee.Rows[0]["Address2"].ToString() + "," + oDatatableConsignee.Rows[0]["PinCode"].ToString();
                                    break;
                                }
                            }
                        }
                        intIteration = intIteration + 1;
                        continue;
                    }
                    else if (intIteration == 2)
                    {
                        // Step 2 repeats the consignee lookup for the party account, and it ends
                        // the loop whether or not an address is found.
                        decimal decAccountMasterId = Convert.ToDecimal(dgvComplainDetails.DataGridView["PartyAccountMasterId", e.RowIndex].Value);
                        if (decAccountMasterId > 0)
                        {
                            strQuery = "SELECT Address1,Address2,Address3 FROM ShippingAddress WHERE AccountMasterId = " + decAccountMasterId + "";
                            dt = BLLGlobalFunction.GetDataFromQuery(strQuery);
                            if (dt.Rows.Count > 0)
                            {
                                strAddress = dt.Rows[0]["Address1"].ToString() + "," + dt.Rows[0]["Address2"].ToString() + "," + dt.Rows[0]["Address3"].ToString();
                                break;
                            }
                            else
                            {
                                DataTable oDatatableParty = BLLGlobalFunction.GetFieldValue("AccountMaster", "Address1,Address2,PinCode", "AccountMasterId  = " + decAccountMasterId + "");
                                if (oDatatableParty.Rows.Count > 0)
                                {
                                    strAddress = oDatatableParty.Rows[0]["Address1"].ToString() + "," + oDatatableParty.Rows[0]["Address2"].ToString() + "," + oDatatableParty.Rows[0]["PinCode"].ToString();
                                    break;
                                }
                            }
                        }
                        break;

                    }
                }

                // Tidies joins with empty parts in one pass, then drops one trailing comma. For
                // example, "A,," becomes "A," and then "A".
                strAddress = strAddress.Replace(",,", ",");
                if (strAddress.EndsWith(","))
                {
                    strAddress = strAddress.Substring(0, strAddress.LastIndexOf(','));
                }
                return strAddress;
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region Method: Set SpecificOrder Colour

        /// <summary>
        /// The legend labels are tied to the same two colours that SetRowColour applies to the grid
        /// rows.
        /// </summary>
        protected override void SetColour()
        {
            try
            {
                // The base colours are set first. Clearing before adding keeps repeated calls from
                // stacking legend entries.
                base.SetColour();

                SpecificColour.Clear();
                SpecificColour.Add(GlobalRepository.GetColor(GlobalRepository.ControlColor.MediumVioletRed), "AMCSerial");
                SpecificColour.Add(GlobalRepository.GetColor(GlobalRepository.ControlColor.LightGoldenrod), "Sales Invoice");
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region Method : SetDetailsUDF

        /// <summary>
        /// Fetches UDF values for the source document (table name and id) into the shared
        /// `UDFValues` dataset. It finds the `DetailLevel` row that matches the current details
        /// grid row and copies its values into that row. An empty table name does nothing. Because
        /// `SetDocumentLevelUDFValues` fetches only when `UDFValues` has no tables, calling this
        /// first lets it reuse the same dataset.
        /// </summary>
        private void SetDetailsUDF(string tableName, decimal tableUniqueId, short previousDocumentFormId)
        {
            try
            {
                if (tableName != string.Empty)
                {
                    UDFValues = BLLGlobalFunction.GetUDFValue(tableName, tableUniqueId);

                    DataTable dt = UDFValues.Tables["DetailLevel"];

                    DataRow udfValues;
                    string strParentKey = "ReferenceDetailsId";
                    // The source key is the table name plus "DetailsId", so "SalesInvoice" gives
                    // "SalesInvoiceDetailsId", matched against the grid's `ReferenceDetailsId`.
                    string strCurrentKey = tableName + "DetailsId";
                    // There must be a current row in the details grid; the row index comes from
                    // it, not from an event argument.
                    int rowIndex = this.dgvComplainDetails.DataGridView.CurrentRow.Index;

                    udfValues = GetCurrentRowUDFValues(dt, strParentKey, strCurrentKey, this.dgvComplainDetails.DataGridView, rowIndex);

                    if (udfValues != null)
                    {
                        SetDetailLevelUDFValues(udfValues, previousDocumentFormId, this.dgvComplainDetails.DataGridView, rowIndex);
                    }
                }

            }
            catch 
            {

                throw;
            }
        }
        #endregion

        #region Method : SetDocumentLevelUDFValues

        /// <summary>
        /// Copies source-document header UDF values into this form's header UDF rows. The data is
        /// fetched only if `UDFValues` is still empty and is used only when it holds exactly three
        /// tables, reading the first `DocumentLevel` row. A header field is filled from the column
        /// `UDF_&lt;FieldName&gt;_&lt;previousDocumentFormId&gt;` when that column exists.
        /// Afterwards the parent grid's current row is flagged with `CarryForwardDocumentUDF`.
        /// </summary>
        private void SetDocumentLevelUDFValues(DataGridViewCellEventArgs e, string tableName, decimal tableUniqueId, short previousDocumentFormId, CMDataGridView parentGrid)
        {
            try
            {

                if (this.UDFValues.Tables.Count == 0 && tableName != string.Empty)
                {
                    UDFValues = BLLGlobalFunction.GetUDFValue(tableName, tableUniqueId);
                }

                if (this.UDFValues.Tables.Count == 3)
                {
                    DataTable dt = this.UDFValues.Tables["DocumentLevel"];

                    if (dt.Rows.Count > 0 && this.UserDefinedFields.Rows.Count > 0)
                    {
                        DataTable dtUDF = BLLUserDefFields.Get(FormId);
                        foreach (DataRow dr in this.UserDefinedFields.Rows)
                        {
                            string currentColumnName = "UDF_" + dr["FieldName"] + "_" + previousDocumentFormId;
                            if (dt.Columns.Contains(currentColumnName))
                            {
                                DataRow udfValues = dt.Rows[0];
                                DataRow[] drUDF = dtUDF.Select("FieldName = '" + dr["FieldName"] + "'");

                                // Text and dropdown values fill only an empty field and are cut to
                                // the `FieldSize` in this form's UDF definition. For example, size
                                // 5 turns "ABCDEFG" into "ABCDE". Nothing is copied when this form
                                // has no definition for the field.
                                if (dr["FieldType"].ToString() == "Text" || dr["FieldType"].ToString() == "DropDown")
                                {
                                    if (drUDF.Length != 0)
                                    {
                                        int fieldSize = Convert.ToInt16(drUDF[0]["FieldSize"]);

                                        string udfValue = udfValues[currentColumnName].ToString();
                                        if (dr["FieldValue"].ToString() == string.Empty)
                                        {
                                            if (udfValue.Length > fieldSize)
                                            {
                                                dr["FieldValue"] = udfValue.Substring(0, fieldSize);
                                            }
                                            else
                                            {
                                                dr["FieldValue"] = udfValue;
                                            }
                                        }
                                    }
                                }
                                else if (dr["FieldType"].ToString() == "Numeric")
                                {
                                    if (!Convert.IsDBNull(udfValues[currentColumnName]))
                                    {
                                        string maxValue = "1";
                                        // The limit is 1 followed by `FieldSize` zeros. For
                                        // example, size 3 gives "1000", so 999.5 is copied and
                                        // 1000 is not.
                                        maxValue = maxValue.PadRight(Convert.ToInt32(drUDF[0]["FieldSize"]) + 1, '0');

                                        if (Convert.ToDecimal(udfValues[currentColumnName]) < Convert.ToDecimal(maxValue))
                                        {
                                            // A numeric value is copied only when the current
                                            // field is null or zero; a non-zero value the user
                                            // entered is kept.
                                            if (dr["FieldValue"] == DBNull.Value)
                                            {
                                                dr["FieldValue"] = udfValues[currentColumnName];
                                            }
                                            else if (Convert.ToDecimal(dr["FieldValue"]) == 0)
                                            {
                                                dr["FieldValue"] = udfValues[currentColumnName];
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Fields of any other type, such as dates, are overwritten
                                    // unconditionally.
                                    dr["FieldValue"] = udfValues[currentColumnName];
                                }
                            }
                        }
                        parentGrid.CurrentRow.Cells["CarryForwardDocumentUDF"].Value = true;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion


        #region Method : SetDetailLevelUDFValues

        /// <summary>
        /// Fills the UDF cells of one grid row from a source-document row. The final segment of
        /// each grid column name is replaced with the source form id, so "UDF_Color_45" with form
        /// 12 reads "UDF_Color_12". Columns the source lacks are skipped. At the end the row is
        /// flagged with `CarryForwardDetailUDF` if the grid has that column.
        /// </summary>
        private void SetDetailLevelUDFValues(DataRow udfValues, short previousDocumentFormId, CMDataGridView currentGrid, int rowIndex)
        {
            try
            {
                List<string> columnNames = GetUDFColumnNames(currentGrid.Columns, previousDocumentFormId);
                foreach (string columnName in columnNames)
                {
                    int fromLocation = columnName.IndexOf('_') + 1;
                    int toLocation = columnName.LastIndexOf('_');
                    string udfName = columnName.Substring(fromLocation, toLocation - fromLocation);

                    string sourceDocColumn = columnName.Substring(0, columnName.LastIndexOf('_') + 1) + previousDocumentFormId.ToString();

                    if (udfValues.Table.Columns.Contains(sourceDocColumn))
                    {
                        // String values are cut to the column's maximum length, taken from the
                        // text box validation or from the button column.
                        if (currentGrid.Columns[columnName].ValueType.Name.ToUpper() == "STRING")
                        {
                            string udfColumnValues = udfValues[sourceDocColumn].ToString();

                            int maxLength = 0;
                            if (currentGrid.Columns[columnName] is CMDataGridViewCMTextBoxColumn)
                            {
                                maxLength = ((CMDataGridViewCMTextBoxColumn)currentGrid.Columns[columnName]).Validation.MaxLength;
                            }
                            else if (currentGrid.Columns[columnName] is CMDataGridViewCMButtonColumn)
                            {
                                maxLength = ((CMDataGridViewCMButtonColumn)currentGrid.Columns[columnName]).MaxLength;
                            }
                            if (udfColumnValues.Length > maxLength)
                            {
                                currentGrid[columnName, rowIndex].Value = udfColumnValues.Substring(0, maxLength);
                            }
                            else
                            {
                                currentGrid[columnName, rowIndex].Value = udfColumnValues;
                            }
                        }
                        else
                        {
                            // Date-time source values are copied as they are, including nulls.
                            // Other non-string values are copied only when not null.
                            if (udfValues.Table.Columns[sourceDocColumn].DataType.Name.ToUpper() != "DATETIME")
                            {
                                if (!Convert.IsDBNull(udfValues[sourceDocColumn]))
                                {
                                    if (currentGrid.Columns[columnName] is CMDataGridViewCMTextBoxColumn)
                                    {
                                        int precision = ((CMDataGridViewCMTextBoxColumn)currentGrid.Columns[columnName]).Validation.Precision;
                                        int scale = ((CMDataGridViewCMTextBoxColumn)currentGrid.Columns[columnName]).Validation.Scale;
                                        string maxAllowedValue = "1";
                                        // The limit is 1 followed by precision + scale + 1 zeros.
                                        // For example, precision 5 and scale 2 give "100000000",
                                        // so only values below 100,000,000 are copied.
                                        maxAllowedValue = maxAllowedValue.PadRight(precision + scale + 2, '0');
                                        decimal sourceValue = Convert.ToDecimal(udfValues[sourceDocColumn]);
                                        if (sourceValue < Convert.ToDecimal(maxAllowedValue))
                                        {
                                            currentGrid[columnName, rowIndex].Value = udfValues[sourceDocColumn];
                                        }
                                    }
                                    else
                                    {
                                        currentGrid[columnName, rowIndex].Value = udfValues[sourceDocColumn];
                                    }
                                }
                            }
                            else
                            {
                                currentGrid[columnName, rowIndex].Value = udfValues[sourceDocColumn];
                            }
                        }
                    }
                }

                if (currentGrid.Columns.Contains("CarryForwardDetailUDF"))
                {
                    currentGrid["CarryForwardDetailUDF", rowIndex].Value = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Returns the names of every grid column starting with "UDF_", in column order, or an
        /// empty list when there are none. The form-id argument does not filter the names.
        /// </summary>
        private List<string> GetUDFColumnNames(DataGridViewColumnCollection columnCollection, short previousDocumentFormId)
        {
            List<string> columnNames = new List<string>();
            try
            {
                foreach (DataGridViewColumn col in columnCollection)
                {
                    if (col.Name.StartsWith("UDF_"))
                    {
                        columnNames.Add(col.Name);
                    }
                }
                return columnNames;
            }
            catch
            {
                throw;
            }
        }

        #endregion
    }
}

/*
 * Loads a saved visit report into the form and decides whether edit, delete and amend stay
 * enabled, based on later complaint updates, later visits, invoices referencing the report,
 * material already used and who entered it. It also sets up the form's objects, tabs, grid columns
 * and colour legend, and copies UDF values from source documents into grid rows. GetObject fills
 * oVisitReport and sets TransactionId, and RetrieveEntry then reads that object to fill the
 * header, terms and detail tables. The report objects, the three detail DataTables and the trace
 * DataSet are fields shared by these methods. InitializeObjectAndDataTables creates them before
 * the others use them.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using VellaNo.Business.Logic;
using VellaNo.Presentation.Windows.Resources;
using VellaNo.Global;
using System.Security;
using System.Security.Permissions;
using VellaNo.Presentation.Windows.Controls;

namespace VellaNo.Presentation.Windows.ServiceManagement
{
    public sealed partial class winfVisitReport : tmpltTransaction
    {
        #region Methods

        #region General Methods

        /// <summary>
        /// Shows the current oVisitReport in view state. It fills the header, the terms, three
        /// detail tables and the area/cause/action table, keeps a before-image for trace
        /// information, and then runs the checks that switch buttons off. Any exception is logged
        /// through ErrorHandler and not rethrown, so a failure partway leaves the form holding
        /// whatever was filled up to that point.
        /// </summary>
        protected override void RetrieveEntry()
        {
            try
            {
                // Party and complaint number choose the source documents. For a saved report they
                // are locked together with the fetch button, so the details cannot be reloaded
                // from another complaint.
                txtPartyName.Enabled = false;
                txtComplainNo.Enabled = false;

                btnGetData.Enabled = false;

                dgvComplainManagementDetails.DataGridView.ReadOnly = true;
                dgvEmployeeListDetails.DataGridView.ReadOnly = true;
                dgvMaterialIssueDetails.DataGridView.ReadOnly = true;

                // DocumentNoExistsOrNot marks the shown number as belonging to a stored document.
                this.TransactionProperties.DocumentNo = oVisitReport.DocumentNo;
                this.DocumentNoExistsOrNot = true;

                this.TransactionProperties.Set(oVisitReport);
                this.OtherInformation = oVisitReport;

                this.RetrieveCommonControl(oVisitReport);

                rchtxtTerms1.RichTextBoxControl.Rtf = oVisitReport.TermsAndCondition1;
                rchtxtTerms2.RichTextBoxControl.Rtf = oVisitReport.TermsAndCondition2;

                isVisitReportCanBeFillByAnyone = oVisitReport.IsVisitReportCanBeFillByAnyone;

                // Each table is cleared before Load, so rows from a previously shown document do
                // not mix with this one's. Load then reads the returned table through a DataReader
                // into the columns already defined.
                dtComplainManagementDetails.Clear();
                dtComplainManagementDetails.Load(BLLVisitReportDetails.Get(oVisitReport.VisitReportId, this.FormId).CreateDataReader());

                pvdtVisitReportAreaCauseAction.Clear();
                pvdtVisitReportAreaCauseAction.Load(BLLVisitReportAreaCauseAction.GetDetails(oVisitReport.VisitReportId).CreateDataReader());

                txtArea.Enabled = false;
                txtCause.Enabled = false;
                txtAction.Enabled = false;

                dtEmployeeListDetails.Clear();
                dtEmployeeListDetails.Load(BLLVisitReportEmployeeList.Get(oVisitReport.VisitReportId, this.FormId).CreateDataReader());

                // The column expressions are read into htbl before the load and applied again
                // after it, so the computed columns of the material table carry the same formulas
                // after the reload as before.
                Hashtable htbl = GlobalRepository.GetExpressions(dtMaterialIssueDetails.Columns);
                dtMaterialIssueDetails.Clear();
                dtMaterialIssueDetails.Load(BLLVisitReportMaterialUsedDetails.Get(oVisitReport.VisitReportId, this.FormId).CreateDataReader());
                GlobalRepository.SetExpressions(htbl, dtMaterialIssueDetails.Columns);


                // The fresh copy of the report and the copies of the header UDF table and the
                // three detail tables form the before-image in
                // pvdsVisitReportDetailsTraceInformation. Copy() captures the rows as they are
                // now, so later grid edits do not change it. The UDF table is renamed OldHeaderUDF
                // first, so its copy in the set carries that name.
                oVisitReportForTraceInformation = new Business.Entitites.VisitReport();               
                oVisitReport.CopyTo(oVisitReportForTraceInformation);

                pvdsVisitReportDetailsTraceInformation = new DataSet();
                this.UserDefinedFields.TableName = "OldHeaderUDF";
                pvdsVisitReportDetailsTraceInformation.Tables.Add(this.UserDefinedFields.Copy());
                pvdsVisitReportDetailsTraceInformation.Tables.Add(dtComplainManagementDetails.Copy());
                pvdsVisitReportDetailsTraceInformation.Tables.Add(dtEmployeeListDetails.Copy());
                pvdsVisitReportDetailsTraceInformation.Tables.Add(dtMaterialIssueDetails.Copy());

                // The stored UDF values are written into the header UDF table only after its copy
                // was taken, so the snapshot reflects the table before this step.
                BLLUserDefFields.IterateUdfValue(this.UserDefinedFields, oVisitReport.UserDefinedFields);

                this.ActiveGridColumnName = "CurrentFormId";
                this.ActiveGridNo = 1;

                dgvComplainManagementDetails.DataGridView.ReadOnly = true;
                dgvEmployeeListDetails.DataGridView.ReadOnly = true;
                dgvMaterialIssueDetails.DataGridView.ReadOnly = true;

                // The newest ComplainManagement detail for this inward line is looked up; if it is
                // not the one this visit used, a later complaint update exists and editing or
                // deleting would leave it pointing at changed data. Row 0 is read only when the
                // grid has a row.
                if (dgvComplainManagementDetails.DataGridView.Rows.Count > 0 && dgvComplainManagementDetails.DataGridView["TableName", 0].Value.ToString() == "ComplainManagement")
                {
                    // At most one id comes back: the highest ComplainManagementDetailsId for row
                    // 0's inward detail. Example: this visit used management detail 12 but detail
                    // 15 exists for the same inward line, so 15 != 12 and edit and delete are
                    // switched off. An empty result leaves both buttons as they are.
                    DataTable dt = BLLGlobalFunction.GetFieldValue(" ComplainManagementDetails ", " TOP 1 ComplainManagementDetailsId ", " ComplainInwardDetailsId = " + Convert.ToDecimal(dgvComplainManagementDetails.DataGridView["ComplainInwardDetailsId", 0].Value).ToString() + " ORDER BY ComplainManagementDetailsId DESC");

                    if (dt != null && dt.Rows.Count > 0 && Convert.ToDecimal(dt.Rows[0]["ComplainManagementDetailsId"]) != Convert.ToDecimal(dgvComplainManagementDetails.DataGridView["ComplainManagementDetailsId", 0].Value))
                    {
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                    }
                }
                // Checks whether any invoice line refers to row 0's VisitReportDetailsId as a
                // VisitReport reference that is not material or call-report based, or is
                // visit/complaint-wise. If one exists, only delete is blocked and edit stays
                // available. Only the first grid row is examined.
                if (dgvComplainManagementDetails.DataGridView.Rows.Count > 0)
                {
                    DataTable Salesdt = BLLGlobalFunction.GetFieldValue("SalesInvoiceDetails", "TOP 1 SalesInvoiceDetailsId ",
                                            "ReferenceId=" + Convert.ToDecimal(dgvComplainManagementDetails.DataGridView["VisitReportDetailsId", 0].Value).ToString()
                                            + " AND TableName like 'VisitReport' and (IsMaterialOrCallReportBase =0 Or VisitOrComplainWise =1) ORDER BY SalesInvoiceDetailsId DESC");
                    if (Salesdt != null && Salesdt.Rows.Count > 0 && Convert.ToDecimal(Salesdt.Rows[0]["SalesInvoiceDetailsId"]) > decimal.Zero)
                    {
                        btnDelete.Enabled = false;
                    }
                }
                // Material-based counterpart of the check above. Invoice lines with
                // IsMaterialOrCallReportBase = 1 that point at row 0's VisitReportDetailsId in the
                // material grid block delete.
                if (dgvMaterialIssueDetails.DataGridView.Rows.Count > 0)
                {
                    DataTable dtInvoice = BLLGlobalFunction.GetFieldValue("SalesInvoiceDetails", "TOP 1 SalesInvoiceDetailsId ",
                                            "ReferenceId=" + Convert.ToDecimal(dgvMaterialIssueDetails.DataGridView["VisitReportDetailsId", 0].Value).ToString()
                                            + " AND TableName like 'VisitReport' and IsMaterialOrCallReportBase =1 ORDER BY SalesInvoiceDetailsId DESC");
                    if (dtInvoice != null && dtInvoice.Rows.Count > 0 && Convert.ToDecimal(dtInvoice.Rows[0]["SalesInvoiceDetailsId"]) > decimal.Zero)
                    {
                        btnDelete.Enabled = false;
                    }
                }
                // Any material row with UsedQuantity above zero blocks delete. The column check
                // keeps this from running on a grid built without that column.
                if (dgvMaterialIssueDetails.DataGridView.Rows.Count > 0 && dgvMaterialIssueDetails.DataGridView.Columns.Contains("UsedQuantity"))
                {
                    int icount = dtMaterialIssueDetails.AsEnumerable().Where(o => o.Field<decimal>("UsedQuantity") > 0).Count();
                    if (icount > 0)
                    {
                        btnDelete.Enabled = false;
                    }
                }
                // Another visit on the same inward line with a higher VisitReportId means a later
                // visit depends on this one, so edit, delete and amend are all blocked. The
                // row-count check comes first, so row 0 is read only when the grid has a row.
                if (dgvComplainManagementDetails.DataGridView.Rows.Count > 0 && dgvComplainManagementDetails.DataGridView["TableName", 0].Value.ToString() == "ComplainInward" && dgvComplainManagementDetails.DataGridView.Columns.Contains("VisitReportId"))
                {
                    // Example: row 0 belongs to visit 40 on inward detail 7. If visit 43 also has
                    // a detail for inward 7, the query returns 43, and 43 != 40 switches off edit,
                    // delete and amend. With no later visit, dt is empty and the buttons are left
                    // alone.
                    DataTable dt = BLLGlobalFunction.GetFieldValue(" VisitReportDetails ", " TOP 1 VisitReportId ", " ComplainInwardDetailsId = " + Convert.ToDecimal(dgvComplainManagementDetails.DataGridView["ComplainInwardDetailsId", 0].Value).ToString() + " AND VisitReportId > " + Convert.ToDecimal(dgvComplainManagementDetails.DataGridView["VisitReportId", 0].Value).ToString());

                    if (dt != null && dt.Rows.Count > 0 && Convert.ToDecimal(dt.Rows[0]["VisitReportId"]) != Convert.ToDecimal(dgvComplainManagementDetails.DataGridView["VisitReportId", 0].Value))
                    {
                        btnEdit.Enabled = false;
                        btnDelete.Enabled = false;
                        btnAmend.Enabled = false;
                    }
                }

                // Only the entering user may change the report, unless the report itself allows
                // anyone to fill it. No step in this method turns a button back on, so each check
                // can only narrow what the earlier checks left enabled.
                if (SessionInformation.UserMasterId != oVisitReport.EntryUserMasterId && !isVisitReportCanBeFillByAnyone)
                {
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
                    btnAmend.Enabled = false;
                }

                this.SetRowColour();
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Passes the four table names as one comma-separated string, together with this form's
        /// LoginDetailsTransactionId, to the shared clearing routine.
        /// </summary>
        protected override void ClearLoginDetailsTransactionId()
        {
            try
            {
                BLLGlobalFunction.ClearLoginDetailsTransactionId("VisitReport,ComplainManagement,ReturnableIssue,ComplainInward", this.LoginDetailsTransactionId);

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// The override has an empty body, so the base class's version does not run for this form.
        /// </summary>
        protected override void SetItemLevelTaxStructure()
        {
        }

        /// <summary>
        /// Opens the terms dialog for the ComplainManagementId of the current complaint row; with
        /// no current row, nothing opens. Only an OK result copies both terms into the rich-text
        /// boxes, and cancelling keeps the existing text. Errors from the dialog are logged by the
        /// inner catch, so they do not reach the outer one.
        /// </summary>
        protected override void OpenTermsAndConditionView()
        {
            try
            {
                try
                {
                    if (dgvComplainManagementDetails.DataGridView.CurrentRow != null)
                    {
                        winfTermsAndConditionView winfTermsCondns = new winfTermsAndConditionView("ComplainManagement", Convert.ToDecimal(dgvComplainManagementDetails.DataGridView.CurrentRow.Cells["ComplainManagementId"].Value));

                        DialogResult outcome = winfTermsCondns.ShowDialog();

                        if (outcome == DialogResult.OK)
                        {
                            rchtxtTerms1.RichTextBoxControl.Rtf = winfTermsCondns.TermsAndCondition1;
                            rchtxtTerms2.RichTextBoxControl.Rtf = winfTermsCondns.TermsAndCondition2;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
                }


            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Opens the options dialog modally with this form's FormId and the form itself; control
        /// returns here when the dialog closes.
        /// </summary>
        protected override void SetOptions()
        {
            try
            {
                winfOptions winfSetOptionValues = new winfOptions(null, FormId, this, 0);
                winfSetOptionValues.ShowDialog();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The override has an empty body, so the base class's version does not run here either.
        /// </summary>
        protected override void RemoveItemLevelTaxStructure()
        {
        }

        #endregion


        #region General Methods

        /// <summary>
        /// Looks the report up by document number within company, branch/godown, category and year.
        /// A VisitReportId above zero counts as found; only then is the report copied into the
        /// existing trace object and TransactionId set. When nothing is found, it returns false and
        /// TransactionId keeps its earlier value, although oVisitReport is still replaced.
        /// </summary>
        protected override bool GetObject()
        {
            try
            {
                oVisitReport = BLLVisitReport.GetObject(TransactionProperties.DocumentNo, TransactionProperties.CompanyMasterId, TransactionProperties.BranchGodownMasterId, TransactionProperties.CategoryMasterId, YearId);

                if (oVisitReport.VisitReportId > 0)
                {
                    oVisitReport.CopyTo(oVisitReportForTraceInformation);
                    TransactionId = oVisitReport.VisitReportId;
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The party check applies only in Add mode, where a null Tag on txtPartyName counts as no
        /// party chosen. The error text is the CanNotLeftBlank resource with &lt;P1&gt; replaced by
        /// the field label. Passing validation locks the header controls. Any exception returns
        /// false instead of propagating, so validation fails without an error being raised.
        /// </summary>
        protected override bool HeaderValidation()
        {
            try
            {
                if (this.CurrentMode == GlobalRepository.FormMode.Add && txtPartyName.Tag == null)
                {
                    txtPartyName.Focus();
                    txtPartyName.SetError(ResourceAccessor.GetString("CanNotLeftBlank").Replace("<P1>", "Party Name "));
                    return false;
                }
                DisableHeaderControls();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The base colours are set first, and then SpecificColour is replaced by a new table that
        /// maps three colours to legend captions. The colours are the Hashtable keys, so GetColor
        /// must return three distinct colours or Add throws ArgumentException.
        /// </summary>
        protected override void SetColour()
        {
            try
            {
                base.SetColour();

                SpecificColour = new Hashtable();

                SpecificColour.Add(GlobalRepository.GetColor(GlobalRepository.ControlColor.PreOrder), "Current Complain Item Batch");
                SpecificColour.Add(GlobalRepository.GetColor(GlobalRepository.ControlColor.Enquiry), "Complain Inward");
                SpecificColour.Add(GlobalRepository.GetColor(GlobalRepository.ControlColor.SalesOrder), "Complain Management");
            }
            catch (Exception)
            {
                throw;
            }
        } 
        #endregion


        #region Private Methods
        /// <summary>
        /// Creates new report objects, the three detail tables and the trace set. GetObject copies
        /// into the trace object, and GenerateColumnsInGrids passes the tables by ref, so both need
        /// these instances to exist first.
        /// </summary>
        private void InitializeObjectAndDataTables()
        {
            try
            {
                oVisitReport = new Business.Entitites.VisitReport();
                oVisitReportForTraceInformation = new Business.Entitites.VisitReport();
                dtComplainManagementDetails = new DataTable();
                dtEmployeeListDetails = new DataTable();
                dtMaterialIssueDetails = new DataTable();
                pvdsVisitReportDetailsTraceInformation = new DataSet();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The `new` modifier hides the base SetTabPages, so a call made through a base-class
        /// reference still runs the base version. The four pages are added in display order after
        /// the tab control is cleared.
        /// </summary>
        private new void SetTabPages()
        {
            try
            {
                tabctrlTransactionTabs.TabPages.Clear();

                tabctrlTransactionTabs.TabPages.AddRange(new TabPage[] { tabpgGeneralDetails, tabpgMaterialUsed, tabpgTermsandCondition, tabpgMaintainance });

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Each grid builds its columns from FormId and a grid name. Its backing table is passed by
        /// ref, so GenerateColumns can set up or replace it, and RetrieveEntry later loads rows
        /// into these same tables.
        /// </summary>
        private void GenerateColumnsInGrids()
        {
            try
            {
                dgvComplainManagementDetails.DataGridView.GenerateColumns(ref dtComplainManagementDetails, FormId, GlobalRepository.GridNames.ComplainManagementDetails_Grid);

                dgvEmployeeListDetails.DataGridView.GenerateColumns(ref dtEmployeeListDetails, FormId, GlobalRepository.GridNames.VisitReport_PersonOfComplainManage_Grid);

                dgvMaterialIssueDetails.DataGridView.GenerateColumns(ref dtMaterialIssueDetails, FormId, GlobalRepository.GridNames.VisitReport_MaterialUsedDetails_Grid);
                
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Locks the fields that fix the document's identity (company, branch, category, division,
        /// number, serial and date), then moves focus to the tabs.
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
                tabctrlTransactionTabs.Focus();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Copies UDF values from source documents into the rows of the given grid, choosing a
        /// branch by the name of the bound source. The complaint and material branches start from
        /// the current row, while the employee branch walks every row.
        /// </summary>
        private void CarryForwardUDFDetails(CMDataGridViewDescriptive dgv)
        {
            try
            {
                // For a DataTable, ToString returns its TableName, so the branch is picked by the
                // bound table's name; no matching name means nothing is copied.
                if (dgv.DataGridView.DataSource.ToString() == "VisitReportComplainManagementDetails")
                {
                    // Matches the rows whose four complaint ids all equal the current row's ids.
                    // When there is no match, no UDF values are fetched.
                    var sourceRows = (from o in dtComplainManagementDetails.AsEnumerable()
                              where o.Field<decimal>("ComplainInwardId") == Convert.ToDecimal(dgv.DataGridView.CurrentRow.Cells["ComplainInwardId"].Value)
                              && o.Field<decimal>("ComplainInwardDetailsId") == Convert.ToDecimal(dgv.DataGridView.CurrentRow.Cells["ComplainInwardDetailsId"].Value)
                              && o.Field<decimal>("ComplainManagementId") == Convert.ToDecimal(dgv.DataGridView.CurrentRow.Cells["ComplainManagementId"].Value)
                              && o.Field<decimal>("ComplainManagementDetailsId") == Convert.ToDecimal(dgv.DataGridView.CurrentRow.Cells["ComplainManagementDetailsId"].Value)
                              select o);
                    if (sourceRows.Count() > 0)
                    {


                        // This tests whether any row in the table comes from ComplainInward, not
                        // just the current row. When both kinds of rows are present, both blocks
                        // run and the management values are written after the inward ones.
                        DataRow[] inwardRows = dtComplainManagementDetails.Select("TableName='ComplainInward'");
                        if (inwardRows.Length != 0)
                        {
                            DataTable dtUDF = (DataTable)BLLGlobalFunction.GetFieldValue("*", "ComplainInwardDetailsUDF", "ComplainInwardDetailsId = " + sourceRows.First()["ComplainInwardDetailsId"].ToString(), true);
                            if (dtUDF.Rows.Count > 0)
                            {
                                // Only UDF_ columns are copied. They go into every non-new grid
                                // row that shares the matched inward detail id, so an inward line
                                // shown on several rows gets the same values in each.
                                foreach (DataColumn col in dtUDF.Columns)
                                {
                                    if (col.ColumnName.StartsWith("UDF_"))
                                    {
                                        foreach (DataGridViewRow row in dgv.DataGridView.Rows)
                                        {
                                            if (Convert.ToDecimal(row.Cells["ComplainInwardDetailsId"].Value) == Convert.ToDecimal(sourceRows.First()["ComplainInwardDetailsId"]) && !row.IsNewRow)
                                            {
                                                this.CheckAndSetUDFValue(dtUDF, dtComplainManagementDetails, col, dgv, row.Index);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        DataRow[] managementRows = dtComplainManagementDetails.Select("TableName='ComplainManagement'");
                        if (managementRows.Length != 0)
                        {
                            DataTable dtUDF = (DataTable)BLLGlobalFunction.GetFieldValue("*", "ComplainManagementDetailsUDF", "ComplainManagementDetailsId = " + sourceRows.First()["ComplainManagementDetailsId"].ToString(), true);
                            if (dtUDF.Rows.Count > 0)
                            {
                                foreach (DataColumn col in dtUDF.Columns)
                                {
                                    if (col.ColumnName.StartsWith("UDF_"))
                                    {
                                        foreach (DataGridViewRow row in dgv.DataGridView.Rows)
                                        {
                                            if (Convert.ToDecimal(row.Cells["ComplainManagementDetailsId"].Value) == Convert.ToDecimal(sourceRows.First()["ComplainManagementDetailsId"]) && !row.IsNewRow)
                                            {
                                                this.CheckAndSetUDFValue(dtUDF, dtComplainManagementDetails, col, dgv, row.Index);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                }

                // Material branch: rows match on batch detail, detail, issue and item ids, with
                // Quantity above zero. The UDF values come from the first match's batch detail and
                // go to each grid row with the same ReturnableIssueBatchDetailsId.
                if (dgv.DataGridView.DataSource.ToString() == "VisitReportMaterialRequestDetails")
                {
                    var sourceRows = (from o in dtMaterialIssueDetails.AsEnumerable()
                              where o.Field<decimal>("ReturnableIssueBatchDetailsId") == Convert.ToDecimal(dgv.DataGridView.CurrentRow.Cells["ReturnableIssueBatchDetailsId"].Value)
                              && o.Field<decimal>("ReturnableIssueDetailsId") == Convert.ToDecimal(dgv.DataGridView.CurrentRow.Cells["ReturnableIssueDetailsId"].Value)
                              && o.Field<decimal>("ReturnableIssueId") == Convert.ToDecimal(dgv.DataGridView.CurrentRow.Cells["ReturnableIssueId"].Value)
                              && o.Field<decimal>("ItemMasterId") == Convert.ToDecimal(dgv.DataGridView.CurrentRow.Cells["ItemMasterId"].Value)
                              && o.Field<decimal>("Quantity") > 0
                              select o);
                    if (sourceRows.Count() > 0)
                    {


                        DataTable dtUDF = (DataTable)BLLGlobalFunction.GetFieldValue("*", "ReturnableIssueBatchDetailsUDF", "ReturnableIssueBatchDetailsId = " + sourceRows.First()["ReturnableIssueBatchDetailsId"].ToString(), true);
                        if (dtUDF.Rows.Count > 0)
                        {
                            foreach (DataColumn col in dtUDF.Columns)
                            {
                                if (col.ColumnName.StartsWith("UDF_"))
                                {
                                    foreach (DataGridViewRow row in dgv.DataGridView.Rows)
                                    {
                                        if (Convert.ToDecimal(row.Cells["ReturnableIssueBatchDetailsId"].Value) == Convert.ToDecimal(sourceRows.First()["ReturnableIssueBatchDetailsId"]) && !row.IsNewRow)
                                        {
                                            this.CheckAndSetUDFValue(dtUDF, dtMaterialIssueDetails, col, dgv, row.Index);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                if (dgv.DataGridView.DataSource.ToString() == "VisitReportEmployeeListDetails")
                {

                    foreach (DataGridViewRow row in dgv.DataGridView.Rows)
                    {
                        // Rows without a complaint management id are skipped. The UDF lookup uses
                        // the looped row's own detail id.
                        if (Convert.ToDecimal(row.Cells["ComplainManagementId"].Value) > 0)
                        {
                            // One query runs for each qualifying row, unlike the other branches,
                            // which query once for the current row's source.
                            DataTable dtUDF = (DataTable)BLLGlobalFunction.GetFieldValue("*", "ComplainManagementEmployeeListUDF", "ComplainManagementDetailsId = " + row.Cells["ComplainManagementDetailsId"].Value.ToString(), true);
                            if (dtUDF.Rows.Count > 0)
                            {
                                foreach (DataColumn col in dtUDF.Columns)
                                {
                                    if (col.ColumnName.StartsWith("UDF_") && !row.IsNewRow)
                                    {
                                        this.CheckAndSetUDFValue(dtUDF, dtEmployeeListDetails, col, dgv, row.Index);
                                    }
                                }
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
        #endregion

        #endregion
    }
}

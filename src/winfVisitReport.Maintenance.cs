using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VellaNo.Presentation.Windows.Controls;

namespace VellaNo.Presentation.Windows.ServiceManagement
{
    public sealed partial class winfVisitReport : tmpltTransaction
    {
        
        #region Mehtod
        /// <summary>
        /// Adds the current Area, Cause and Action picks to the three text boxes and to the
        /// pvdtVisitReportAreaCauseAction row for the current complaint row. The text boxes are
        /// updated before the table, so an error in the table step leaves the boxes already
        /// changed.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // A pick is skipped when it is empty or already occurs anywhere in the box. The
                // test is Contains, so a pick that is part of earlier text is also skipped: "Pump"
                // is not added after "Pump Motor".
                if (cboArea.Text != string.Empty && !this.txtArea.Text.Contains(cboArea.Text))
                {
                    // An empty box takes the pick with no leading line break. Otherwise the pick
                    // goes on a new line, so each pick has its own line.
                    if (this.txtArea.Text == string.Empty)
                    {
                        this.txtArea.AppendText(cboArea.Text);
                    }
                    else
                    {
                        this.txtArea.Text = this.txtArea.Text + Environment.NewLine + cboArea.Text;
                    }
                }
                if (cboAction.Text != string.Empty && !this.txtAction.Text.Contains(cboAction.Text))
                {
                    if (this.txtAction.Text == string.Empty)
                    {
                        this.txtAction.AppendText(cboAction.Text);
                    }
                    else
                    {
                        this.txtAction.Text = this.txtAction.Text + Environment.NewLine + cboAction.Text;
                    }
                }
                if (cboCause.Text != string.Empty && !this.txtCause.Text.Contains(cboCause.Text))
                {
                    if (this.txtCause.Text == string.Empty)
                    {
                        this.txtCause.AppendText(cboCause.Text);
                    }
                    else
                    {
                        this.txtCause.Text = this.txtCause.Text + Environment.NewLine + cboCause.Text;
                    }
                }

                // Without the table or its columns, only the text boxes change.
                if (pvdtVisitReportAreaCauseAction != null && pvdtVisitReportAreaCauseAction.Columns.Count > 0)
                {
                    // In Add mode rows are matched by ComplainInwardDetailsId, and in every other
                    // mode by VisitReportDetailsId. tabpgMaintainance_Enter reads rows back with
                    // the same keys, so both places must change together.
                    if (CurrentMode == Global.GlobalRepository.FormMode.Add)
                    {
                        // This reads CurrentRow of the complaint grid. With no current row the
                        // access throws, and the catch below logs it.
                        if (pvdtVisitReportAreaCauseAction.AsEnumerable().Where(a => Convert.ToDecimal(a["ComplainInwardDetailsId"]) == Convert.ToDecimal(dgvComplainManagementDetails.DataGridView.CurrentRow.Cells["ComplainInwardDetailsId"].Value)).Count() == 0)
                        {
                            // Values go in the table's column order: a leading 0, ReferenceId,
                            // ConsumptionMasterId, TableName, Area, Cause, Action,
                            // ComplainInwardDetailsId, VisitReportDetailsId. Reordering the
                            // table's columns would put these values into the wrong fields.
                            pvdtVisitReportAreaCauseAction.Rows.Add(0, dgvComplainManagementDetails.DataGridView.CurrentRow.Cells["ReferenceId"].Value, dgvComplainManagementDetails.DataGridView.CurrentRow.Cells["ConsumptionMasterId"].Value, dgvComplainManagementDetails.DataGridView.CurrentRow.Cells["TableName"].Value, cboArea.Text, cboCause.Text, cboAction.Text, dgvComplainManagementDetails.DataGridView.CurrentRow.Cells["ComplainInwardDetailsId"].Value, dgvComplainManagementDetails.DataGridView.CurrentRow.Cells["VisitReportDetailsId"].Value);
                        }
                        else if (pvdtVisitReportAreaCauseAction.AsEnumerable().Where(a => Convert.ToDecimal(a["ComplainInwardDetailsId"]) == Convert.ToDecimal(dgvComplainManagementDetails.DataGridView.CurrentRow.Cells["ComplainInwardDetailsId"].Value)).Count() > 0)
                        {
                            // Every row with the matching id is extended, not only the first one.
                            foreach (DataRow tmpRow in pvdtVisitReportAreaCauseAction.Rows)
                            {
                                if (Convert.ToDecimal(tmpRow["ComplainInwardDetailsId"]) == Convert.ToDecimal(dgvComplainManagementDetails.DataGridView.CurrentRow.Cells["ComplainInwardDetailsId"].Value))
                                {
                                    // A pick is added only when its text is not empty and not
                                    // already there, as in the text boxes above.
                                    if (cboArea.Text != string.Empty && !tmpRow["Area"].ToString().Contains(cboArea.Text))
                                        tmpRow["Area"] = tmpRow["Area"]?.ToString() + Environment.NewLine + cboArea.Text;
                                    if (cboCause.Text != string.Empty && !tmpRow["Cause"].ToString().Contains(cboCause.Text))
                                        tmpRow["Cause"] = tmpRow["Cause"]?.ToString() + Environment.NewLine + cboCause.Text;
                                    if (cboAction.Text != string.Empty && !tmpRow["Action"].ToString().Contains(cboAction.Text))
                                        tmpRow["Action"] = tmpRow["Action"]?.ToString() + Environment.NewLine + cboAction.Text;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Same steps as above, keyed by VisitReportDetailsId.
                        if (pvdtVisitReportAreaCauseAction.AsEnumerable().Where(a => Convert.ToDecimal(a["VisitReportDetailsId"]) == Convert.ToDecimal(dgvComplainManagementDetails.DataGridView.CurrentRow.Cells["VisitReportDetailsId"].Value)).Count() == 0)
                        {
                            pvdtVisitReportAreaCauseAction.Rows.Add(0, dgvComplainManagementDetails.DataGridView.CurrentRow.Cells["ReferenceId"].Value, dgvComplainManagementDetails.DataGridView.CurrentRow.Cells["ConsumptionMasterId"].Value, dgvComplainManagementDetails.DataGridView.CurrentRow.Cells["TableName"].Value, cboArea.Text, cboCause.Text, cboAction.Text, dgvComplainManagementDetails.DataGridView.CurrentRow.Cells["ComplainInwardDetailsId"].Value, dgvComplainManagementDetails.DataGridView.CurrentRow.Cells["VisitReportDetailsId"].Value);
                        }
                        else if (pvdtVisitReportAreaCauseAction.AsEnumerable().Where(a => Convert.ToDecimal(a["VisitReportDetailsId"]) == Convert.ToDecimal(dgvComplainManagementDetails.DataGridView.CurrentRow.Cells["VisitReportDetailsId"].Value)).Count() > 0)
                        {
                            foreach (DataRow tmpRow in pvdtVisitReportAreaCauseAction.Rows)
                            {
                                if (Convert.ToDecimal(tmpRow["VisitReportDetailsId"]) == Convert.ToDecimal(dgvComplainManagementDetails.DataGridView.CurrentRow.Cells["VisitReportDetailsId"].Value))
                                {
                                    // A pick is added only when its text is not empty and not
                                    // already there, as in the text boxes above.
                                    if (cboArea.Text != string.Empty && !tmpRow["Area"].ToString().Contains(cboArea.Text))
                                        tmpRow["Area"] = tmpRow["Area"]?.ToString() + Environment.NewLine + cboArea.Text;
                                    if (cboCause.Text != string.Empty && !tmpRow["Cause"].ToString().Contains(cboCause.Text))
                                        tmpRow["Cause"] = tmpRow["Cause"]?.ToString() + Environment.NewLine + cboCause.Text;
                                    if (cboAction.Text != string.Empty && !tmpRow["Action"].ToString().Contains(cboAction.Text))
                                        tmpRow["Action"] = tmpRow["Action"]?.ToString() + Environment.NewLine + cboAction.Text;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged rather than rethrown, so picks already appended stay in
                // place.
                ErrorHandler.LogError(ex, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        /// <summary>
        /// On each entry to the tab, the combos are unbound and the boxes emptied. The boxes are
        /// then refilled from the table rows for the current complaint row, so text typed into them
        /// is not kept across visits.
        /// </summary>
        private void tabpgMaintainance_Enter(object sender, EventArgs e)
        {
            try
            {
                // A combo is unbound only when it is bound and has items. Unbinding empties its
                // list.
                if(cboArea != null && cboArea.Items.Count > 0 && cboArea.DataSource != null)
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
                if (this.txtArea.Text != string.Empty)
                {
                    this.txtArea.Text = "";
                }
                if(this.txtCause.Text != string.Empty)
                {
                    this.txtCause.Text = "";
                }

                if (this.txtAction.Text != string.Empty)
                {
                    this.txtAction.Text = "";
                }

                // With no current row, or an inward detail id of 0 or less, the boxes stay empty.
                if (dgvComplainManagementDetails.DataGridView.CurrentRow != null && Convert.ToDecimal(dgvComplainManagementDetails.DataGridView.CurrentRow.Cells["ComplainInwardDetailsId"].Value) > 0)
                {
                    if (pvdtVisitReportAreaCauseAction != null && pvdtVisitReportAreaCauseAction.Rows.Count > 0)
                    {
                        if (CurrentMode == Global.GlobalRepository.FormMode.Add)
                        {
                            // The filter is built from the decimal id as text. Each matching row
                            // adds one more line to each box, in table order.
                            foreach (DataRow tmpRow in pvdtVisitReportAreaCauseAction.Select("ComplainInwardDetailsId = " + Convert.ToDecimal(dgvComplainManagementDetails.DataGridView.CurrentRow.Cells["ComplainInwardDetailsId"].Value).ToString()))
                            {
                                if (this.txtArea.Text == string.Empty)
                                {
                                    this.txtArea.AppendText(tmpRow["Area"].ToString());
                                }
                                else
                                {
                                    this.txtArea.Text = this.txtArea.Text + Environment.NewLine + tmpRow["Area"].ToString();
                                }
                                if (this.txtAction.Text == string.Empty)
                                {
                                    this.txtAction.AppendText(tmpRow["Action"].ToString());
                                }
                                else
                                {
                                    this.txtAction.Text = this.txtAction.Text + Environment.NewLine + tmpRow["Action"].ToString();
                                }
                                if (this.txtCause.Text == string.Empty)
                                {
                                    this.txtCause.AppendText(tmpRow["Cause"].ToString());
                                }
                                else
                                {
                                    this.txtCause.Text = this.txtCause.Text + Environment.NewLine + tmpRow["Cause"].ToString();
                                }
                            }
                        }
                        else
                        {
                            // Outside Add mode the key is VisitReportDetailsId, as in
                            // btnAdd_Click.
                            foreach (DataRow tmpRow in pvdtVisitReportAreaCauseAction.Select("VisitReportDetailsId = " + Convert.ToDecimal(dgvComplainManagementDetails.DataGridView.CurrentRow.Cells["VisitReportDetailsId"].Value).ToString()))
                            {
                                if (this.txtArea.Text == string.Empty)
                                {
                                    this.txtArea.AppendText(tmpRow["Area"].ToString());
                                }
                                else
                                {
                                    this.txtArea.Text = this.txtArea.Text + Environment.NewLine + tmpRow["Area"].ToString();
                                }
                                if (this.txtAction.Text == string.Empty)
                                {
                                    this.txtAction.AppendText(tmpRow["Action"].ToString());
                                }
                                else
                                {
                                    this.txtAction.Text = this.txtAction.Text + Environment.NewLine + tmpRow["Action"].ToString();
                                }
                                if (this.txtCause.Text == string.Empty)
                                {
                                    this.txtCause.AppendText(tmpRow["Cause"].ToString());
                                }
                                else
                                {
                                    this.txtCause.Text = this.txtCause.Text + Environment.NewLine + tmpRow["Cause"].ToString();
                                }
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
        #endregion
        #region Dispose
        /// <summary>
        /// Designer components are released only on an explicit Dispose call, not from the
        /// finalizer. The base class then releases the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }

   
}

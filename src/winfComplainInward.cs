/*
 * Sets up the complaint inward transaction form on top of the shared transaction template. The
 * constructor hides the template's currency, conversion, copy, view and transaction-type controls,
 * and allows zero gross and net amounts. It then builds the columns of the details, history and
 * material-request grids and gives two detail columns fixed dropdown choices. Finally it puts the
 * tabs in a set order and gives the area/cause/action table its columns. Every setup step runs
 * inside one try block, so an error is logged rather than thrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using VellaNo.Business.Entitites;
using VellaNo.Global;
using VellaNo.Presentation.Windows.Controls;

namespace VellaNo.Presentation.Windows.ServiceManagement
{
    /// <summary>
    /// Manage Inward complaints with details of issue
    /// </summary>
    public sealed partial class winfComplainInward : tmpltTransaction
    {
        #region Private Members

        Hashtable ocompanyAndYearId = new Hashtable();
        ComplainInward oComplainInward = new ComplainInward();
        ComplainInward oComplainInwardTraceInformation = new ComplainInward();
        Hashtable oCollectListOfTablesAndIds = new Hashtable();
        string strUserLock = string.Empty;
        string ColumnName = string.Empty;
        DataTable dtSearchResult = new DataTable();
        /// <summary>
        /// These three tables start as null. The constructor passes each one by ref to
        /// GenerateColumns, so that call may assign them.
        /// </summary>
        DataTable pvdtComplainInwardDetails;
        DataTable pvdtComplainInwardHistoryDetails;
        DataTable pvdtComplainInwardMaterialRequest;
        DataSet pvdsComplainInwardDetails;
        /// <summary>
        /// Unlike the table below, this one gets no columns in the code shown here.
        /// </summary>
        DataTable pvdtComplainAreaCauseAction = new DataTable();
        /// <summary>
        /// The constructor gives this table seven columns. Columns.Add(string) makes each of them a
        /// string column, so the ids are stored as text here.
        /// </summary>
        DataTable dtComplainAreaCauseAction = new DataTable();
        bool isArea = true;
        bool isUsed = false;
        bool checkMaterialRequisitionType;
        ComplainInwardAreaCauseAction oComplainInwardAreaCauseAction = new ComplainInwardAreaCauseAction();
        ComplainInwardAreaCauseAction oComplainInwardAreaCauseActionTraceInformation = new ComplainInwardAreaCauseAction();
        #endregion

        #region Controls

        private IContainer components;
        private CMDataGridViewDescriptive dgvComplainDetails;
        private TabPage tabpgComplainHistory;
        private TabPage tabpgComplainInwardMaterialRequest;
        private CMDataGridViewDescriptive dgvComplainHistory;
        private CMDataGridViewDescriptive dgvComplainMaterialRequest;
        private TableLayoutPanel tlPanComplainInwardMaterialRequest;
        private RadioButton rdoSuggestedSpares;
        private RadioButton rdoIssueToParty;
        private TabPage tabpgMaintainance;
        private TableLayoutPanel tlpnlCauseAndactionDetail;
        private CMButton btnAdd;
        private CMComboBox cboAction;
        private CMComboBox cboArea;
        private CMComboBox cboCause;
        private Label lblAction;
        private Label lblCause;
        private Label lblArea;
        private Label label3;
        private Label label2;
        private CMTextBox txtAction;
        private Label label1;
        private CMTextBox txtCause;
        private CMTextBox txtArea;
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="transactionCode">TransactionId of respecitve transaction</param>
        /// <param name="formMode">FormMode as Add/Update/Delete/View/Approve</param>
        /// <param name="formId">Unique number to identify current form</param>
        public winfComplainInward(GlobalRepository.FormMode formMode, int transactionCode, short formId)
            : base(formMode, transactionCode, formId)
        {
            // Any exception thrown during setup is caught and logged. The constructor then returns
            // normally, with only the steps before the failure completed.
            try
            {
                // This runs first so that the designer controls used below exist before they are
                // changed.
                this.InitializeComponent();
                // These lines hide the template's currency and conversion controls. They are
                // hidden, not removed, so the template code can still reach them.
                this.lblCurrency.Visible = false;
                this.cboCurrency.Visible = false;
                this.lblBranchConversion.Visible = false;
                this.txtBranchConversion.Visible = false;

                this.lblCompnayCurrency.Visible = false;
                this.txtCompanyConversion.Visible = false;
                this.lblBranchCurrency.Visible = false;
                this.lblCompnayCurrency.Visible = false;
                lblCompanyConversion.Visible = false;
                lblBaseCurrencyValue.Visible = false;
                btnCopy.Visible = false;
                lblTransactionType.Visible = false;
                txtTransactionType.Visible = false;
                // Zero gross and net amounts are accepted, and the applicable rate is switched
                // off.
                AllowGrossAmountZero = true;
                AllowNetAmountZero = true;
                ApplicableRate = false;
                btnView.Visible = false;
                // Users may drag columns into a new order in all three grids.
                this.dgvComplainDetails.DataGridView.AllowUserToOrderColumns = true;
                this.dgvComplainHistory.DataGridView.AllowUserToOrderColumns = true;
                this.dgvComplainMaterialRequest.DataGridView.AllowUserToOrderColumns = true;
                // The grid definition is looked up by form id and grid name. The next line casts
                // its PriorityValue column to a combo column. If that column is missing,
                // Columns["PriorityValue"] gives null, the DataSource assignment throws, and the
                // catch below handles it. The choices offered are Low, Medium and High.
                this.dgvComplainDetails.DataGridView.GenerateColumns(ref pvdtComplainInwardDetails, this.FormId, GlobalRepository.GridNames.ComplainInward_Details, "SerialNo", false, "", 0, null);
                ((CMDataGridViewCMComboBoxColumn)this.dgvComplainDetails.DataGridView.Columns["PriorityValue"]).DataSource = new object[] { TypeOfPriority.Low, TypeOfPriority.Medium, TypeOfPriority.High };
                // The history and material-request grids are built the same way, each from its own
                // grid name.
                this.dgvComplainHistory.DataGridView.GenerateColumns(ref pvdtComplainInwardHistoryDetails, this.FormId, GlobalRepository.GridNames.ComplainInward_HistoryDetails, "SerialNo", false, "", 0, null);
                this.dgvComplainMaterialRequest.DataGridView.GenerateColumns(ref pvdtComplainInwardMaterialRequest, this.FormId, GlobalRepository.GridNames.ComplainInward_MaterialRequestDetails, "SerialNo", false, "", 0, null);
                ((CMDataGridViewCMComboBoxColumn)this.dgvComplainDetails.DataGridView.Columns["ComplainType"]).DataSource = new object[] { ComplainType.Visit, ComplainType.Complain };
                // The template's tabs are cleared and then re-added in this array's order, which
                // becomes the display order. Any template tab not listed here, such as one for the
                // view button, is left off.
                this.tabctrlTransactionTabs.TabPages.Clear();
                this.tabctrlTransactionTabs.TabPages.AddRange(new TabPage[] { this.tabpgGeneralDetails, this.tabpgComplainHistory, this.tabpgComplainInwardMaterialRequest, this.tabpgTermsandCondition, this.tabpgMaintainance });
                // The column names set here are the keys that later code must use to read and
                // write rows in this table.
                dtComplainAreaCauseAction.Columns.Add("ComplainInwardAreaCauseActionId");
                dtComplainAreaCauseAction.Columns.Add("ReferenceId");
                dtComplainAreaCauseAction.Columns.Add("ConsumptionMasterId");
                dtComplainAreaCauseAction.Columns.Add("TableName");
                dtComplainAreaCauseAction.Columns.Add("Area");
                dtComplainAreaCauseAction.Columns.Add("Cause");
                dtComplainAreaCauseAction.Columns.Add("Action");
            }
            catch (Exception ex)
            {
                // The name of the executing assembly is passed along with the exception and the
                // form to the shared error handler.
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
        #endregion

    }
}

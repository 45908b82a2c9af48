using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VellaNo.Business.Entitites;
using VellaNo.Global;
using VellaNo.Presentation.Windows.Controls;

namespace VellaNo.Presentation.Windows.ServiceManagement
{
    public sealed partial class winfComplainInward : tmpltTransaction
    {

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(winfComplainInward));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            VellaNo.Presentation.Windows.Controls.CMStatusStripHelp cmStatusStripHelp1 = new VellaNo.Presentation.Windows.Controls.CMStatusStripHelp();
            VellaNo.Presentation.Windows.Controls.CMAutoFillComboBox cmAutoFillComboBox1 = new VellaNo.Presentation.Windows.Controls.CMAutoFillComboBox();
            VellaNo.Presentation.Windows.Controls.CMStatusStripHelp cmStatusStripHelp2 = new VellaNo.Presentation.Windows.Controls.CMStatusStripHelp();
            VellaNo.Presentation.Windows.Controls.ValidationOptions validationOptions1 = new VellaNo.Presentation.Windows.Controls.ValidationOptions();
            VellaNo.Presentation.Windows.Controls.CMAutoFillComboBox cmAutoFillComboBox2 = new VellaNo.Presentation.Windows.Controls.CMAutoFillComboBox();
            VellaNo.Presentation.Windows.Controls.CMStatusStripHelp cmStatusStripHelp3 = new VellaNo.Presentation.Windows.Controls.CMStatusStripHelp();
            VellaNo.Presentation.Windows.Controls.ValidationOptions validationOptions2 = new VellaNo.Presentation.Windows.Controls.ValidationOptions();
            VellaNo.Presentation.Windows.Controls.CMAutoFillComboBox cmAutoFillComboBox3 = new VellaNo.Presentation.Windows.Controls.CMAutoFillComboBox();
            VellaNo.Presentation.Windows.Controls.CMStatusStripHelp cmStatusStripHelp4 = new VellaNo.Presentation.Windows.Controls.CMStatusStripHelp();
            VellaNo.Presentation.Windows.Controls.ValidationOptions validationOptions3 = new VellaNo.Presentation.Windows.Controls.ValidationOptions();
            VellaNo.Presentation.Windows.Controls.CMAutoGenerateCode cmAutoGenerateCode2 = new VellaNo.Presentation.Windows.Controls.CMAutoGenerateCode();
            VellaNo.Presentation.Windows.Controls.CMSearch cmSearch2 = new VellaNo.Presentation.Windows.Controls.CMSearch();
            VellaNo.Presentation.Windows.Controls.CMStatusStripHelp cmStatusStripHelp5 = new VellaNo.Presentation.Windows.Controls.CMStatusStripHelp();
            VellaNo.Presentation.Windows.Controls.ValidationOptions validationOptions4 = new VellaNo.Presentation.Windows.Controls.ValidationOptions();
            VellaNo.Presentation.Windows.Controls.CMAutoGenerateCode cmAutoGenerateCode3 = new VellaNo.Presentation.Windows.Controls.CMAutoGenerateCode();
            VellaNo.Presentation.Windows.Controls.CMSearch cmSearch3 = new VellaNo.Presentation.Windows.Controls.CMSearch();
            VellaNo.Presentation.Windows.Controls.CMStatusStripHelp cmStatusStripHelp6 = new VellaNo.Presentation.Windows.Controls.CMStatusStripHelp();
            VellaNo.Presentation.Windows.Controls.ValidationOptions validationOptions5 = new VellaNo.Presentation.Windows.Controls.ValidationOptions();
            VellaNo.Presentation.Windows.Controls.CMAutoGenerateCode cmAutoGenerateCode4 = new VellaNo.Presentation.Windows.Controls.CMAutoGenerateCode();
            VellaNo.Presentation.Windows.Controls.CMSearch cmSearch4 = new VellaNo.Presentation.Windows.Controls.CMSearch();
            VellaNo.Presentation.Windows.Controls.CMStatusStripHelp cmStatusStripHelp7 = new VellaNo.Presentation.Windows.Controls.CMStatusStripHelp();
            VellaNo.Presentation.Windows.Controls.ValidationOptions validationOptions6 = new VellaNo.Presentation.Windows.Controls.ValidationOptions();
            this.dgvComplainDetails = new VellaNo.Presentation.Windows.Controls.CMDataGridViewDescriptive();
            this.tabpgComplainHistory = new System.Windows.Forms.TabPage();
            this.dgvComplainHistory = new VellaNo.Presentation.Windows.Controls.CMDataGridViewDescriptive();
            this.tabpgComplainInwardMaterialRequest = new System.Windows.Forms.TabPage();
            this.tlPanComplainInwardMaterialRequest = new System.Windows.Forms.TableLayoutPanel();
            this.rdoSuggestedSpares = new System.Windows.Forms.RadioButton();
            this.dgvComplainMaterialRequest = new VellaNo.Presentation.Windows.Controls.CMDataGridViewDescriptive();
            this.rdoIssueToParty = new System.Windows.Forms.RadioButton();
            this.tabpgMaintainance = new System.Windows.Forms.TabPage();
            this.tlpnlCauseAndactionDetail = new System.Windows.Forms.TableLayoutPanel();
            this.btnAdd = new VellaNo.Presentation.Windows.Controls.CMButton();
            this.cboAction = new VellaNo.Presentation.Windows.Controls.CMComboBox();
            this.cboArea = new VellaNo.Presentation.Windows.Controls.CMComboBox();
            this.cboCause = new VellaNo.Presentation.Windows.Controls.CMComboBox();
            this.lblAction = new System.Windows.Forms.Label();
            this.lblCause = new System.Windows.Forms.Label();
            this.lblArea = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtAction = new VellaNo.Presentation.Windows.Controls.CMTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCause = new VellaNo.Presentation.Windows.Controls.CMTextBox();
            this.txtArea = new VellaNo.Presentation.Windows.Controls.CMTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dtAuthorizedOrderIds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvdtRefranceForAutoInterBranch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvdtOldAdjustmentDetails)).BeginInit();
            this.tabctrlTransactionTabs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitHeader)).BeginInit();
            this.splitHeader.Panel2.SuspendLayout();
            this.splitHeader.SuspendLayout();
            this.tabpgGeneralDetails.SuspendLayout();
            this.tabpgTransportDetails.SuspendLayout();
            this.tabpgTransactionType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitAllControls)).BeginInit();
            this.splitAllControls.Panel1.SuspendLayout();
            this.splitAllControls.Panel2.SuspendLayout();
            this.splitAllControls.SuspendLayout();
            this.tabpgPaymentTerm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitcontMoreDetails)).BeginInit();
            this.splitcontMoreDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseDocumentLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseDocumentLevel.DataGridView)).BeginInit();
            this.dgvProvisionalExpenseDocumentLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseItemLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseItemLevel.DataGridView)).BeginInit();
            this.dgvProvisionalExpenseItemLevel.SuspendLayout();
            this.tlpnlOCRButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtEmailTracking)).BeginInit();
            this.panBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pvdtGridCriteria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvdtGridSchemaDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvdtUserWiseControlRights)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errpErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComplainDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComplainDetails.DataGridView)).BeginInit();
            this.dgvComplainDetails.SuspendLayout();
            this.tabpgComplainHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComplainHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComplainHistory.DataGridView)).BeginInit();
            this.dgvComplainHistory.SuspendLayout();
            this.tabpgComplainInwardMaterialRequest.SuspendLayout();
            this.tlPanComplainInwardMaterialRequest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComplainMaterialRequest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComplainMaterialRequest.DataGridView)).BeginInit();
            this.dgvComplainMaterialRequest.SuspendLayout();
            this.tabpgMaintainance.SuspendLayout();
            this.tlpnlCauseAndactionDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabctrlTransactionTabs
            // 
            this.tabctrlTransactionTabs.Controls.Add(this.tabpgComplainHistory);
            this.tabctrlTransactionTabs.Controls.Add(this.tabpgComplainInwardMaterialRequest);
            this.tabctrlTransactionTabs.Controls.Add(this.tabpgMaintainance);
            this.tabctrlTransactionTabs.Size = new System.Drawing.Size(934, 249);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgMaintainance, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgAdvanceTaxAdjustment, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgProvisionalExpense, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgEventDetails, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgFinanceEffect, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgTermsandCondition, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgPaymentTerm, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgItemSpecification, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgTransactionType, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgTransportDetails, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgComplainInwardMaterialRequest, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgComplainHistory, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgGeneralDetails, 0);
            // 
            // splitHeader
            // 
            this.splitHeader.Size = new System.Drawing.Size(934, 140);
            // 
            // tabpgGeneralDetails
            // 
            this.tabpgGeneralDetails.Controls.Add(this.dgvComplainDetails);
            this.tabpgGeneralDetails.Size = new System.Drawing.Size(926, 226);
            // 
            // tabpgTransportDetails
            // 
            this.tabpgTransportDetails.Size = new System.Drawing.Size(907, 260);
            // 
            // tabpgTransactionType
            // 
            this.tabpgTransactionType.Size = new System.Drawing.Size(907, 260);
            // 
            // tabpgTermsandCondition
            // 
            this.tabpgTermsandCondition.Size = new System.Drawing.Size(907, 260);
            // 
            // splitAllControls
            // 
            this.splitAllControls.Size = new System.Drawing.Size(934, 393);
            this.splitAllControls.SplitterDistance = 140;
            // 
            // txtTransactionType
            // 
            this.errpErrorProvider.SetIconPadding(this.txtTransactionType, 5);
            this.txtTransactionType.Location = new System.Drawing.Point(107, 17);
            // 
            // ttTaxStructure
            // 
            this.ttTaxStructure.Size = new System.Drawing.Size(907, 260);
            // 
            // ptPaymentTerms
            // 
            this.ptPaymentTerms.Size = new System.Drawing.Size(901, 254);
            // 
            // tabpgPaymentTerm
            // 
            this.tabpgPaymentTerm.Size = new System.Drawing.Size(907, 260);
            // 
            // tabpgItemSpecification
            // 
            this.tabpgItemSpecification.Size = new System.Drawing.Size(907, 260);
            // 
            // tabpgFinanceEffect
            // 
            this.tabpgFinanceEffect.Size = new System.Drawing.Size(907, 260);
            // 
            // splitcontMoreDetails
            // 
            this.splitcontMoreDetails.Size = new System.Drawing.Size(901, 254);
            this.splitcontMoreDetails.SplitterDistance = 181;
            // 
            // tabpgEventDetails
            // 
            this.tabpgEventDetails.Size = new System.Drawing.Size(907, 260);
            // 
            // dgvProvisionalExpenseDocumentLevel.DataGridView
            // 
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.AllowIssueItemWithZero = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.AllowUserToDeleteRows = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.AllowUserToOrderColumns = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(237)))), ((int)(((byte)(255)))));
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ApplicableFormId = ((short)(0));
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.AvailableStockColumnName = "";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.BatchDetailGrid = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.BatchSelectionCriteriaObj = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.CalculateDetailsTaxStructure = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.CarryForwardProvisionalExpense = true;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ClickOnColumnHeader = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(234)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Criteria = "";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.CurrentlySelectedItem = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.EnableHeadersVisualStyles = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.GridColor = System.Drawing.Color.White;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.GridSchemaDetails = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.GridType = VellaNo.Global.GlobalRepository.GridNames.None;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.HaveBatchDetailsTable = true;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ImportFilePath = "";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.IsLastRow = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.IsSkipFormulaofExecution = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Name = "";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ParentGrid = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("dgvProvisionalExpenseDocumentLevel.DataGridView.ParentGridNames")));
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.PreviousDocumentDetailTableName = "";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.SearchCondition = "";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.SelectedBatchInViewMode = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.SelectedBatchTableList = ((System.Collections.Hashtable)(resources.GetObject("dgvProvisionalExpenseDocumentLevel.DataGridView.SelectedBatchTableList")));
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ShowContextMenuStrip = false;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.Size = new System.Drawing.Size(903, 100);
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.StockType = VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock.Available;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.SubParentGrid = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.TabIndex = 0;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.UniqueIdColumnName = "FinancialEffectFormWiseDetailsId";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ValidateColumnName = "";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.Numeric;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.dgvProvisionalExpenseDocumentLevel.Size = new System.Drawing.Size(907, 106);
            // 
            // dgvProvisionalExpenseItemLevel.DataGridView
            // 
            this.dgvProvisionalExpenseItemLevel.DataGridView.AllowIssueItemWithZero = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.AllowUserToDeleteRows = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.AllowUserToOrderColumns = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(237)))), ((int)(((byte)(255)))));
            this.dgvProvisionalExpenseItemLevel.DataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ApplicableFormId = ((short)(0));
            this.dgvProvisionalExpenseItemLevel.DataGridView.AvailableStockColumnName = "";
            this.dgvProvisionalExpenseItemLevel.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvProvisionalExpenseItemLevel.DataGridView.BatchDetailGrid = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.BatchSelectionCriteriaObj = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProvisionalExpenseItemLevel.DataGridView.CalculateDetailsTaxStructure = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.CarryForwardProvisionalExpense = true;
            this.dgvProvisionalExpenseItemLevel.DataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ClickOnColumnHeader = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(234)))));
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvProvisionalExpenseItemLevel.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dgvProvisionalExpenseItemLevel.DataGridView.Criteria = "";
            this.dgvProvisionalExpenseItemLevel.DataGridView.CurrentlySelectedItem = null;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProvisionalExpenseItemLevel.DataGridView.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgvProvisionalExpenseItemLevel.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProvisionalExpenseItemLevel.DataGridView.EnableHeadersVisualStyles = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.GridColor = System.Drawing.Color.White;
            this.dgvProvisionalExpenseItemLevel.DataGridView.GridSchemaDetails = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.GridType = VellaNo.Global.GlobalRepository.GridNames.None;
            this.dgvProvisionalExpenseItemLevel.DataGridView.HaveBatchDetailsTable = true;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ImportFilePath = "";
            this.dgvProvisionalExpenseItemLevel.DataGridView.IsLastRow = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.IsSkipFormulaofExecution = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvProvisionalExpenseItemLevel.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvProvisionalExpenseItemLevel.DataGridView.Name = "";
            this.dgvProvisionalExpenseItemLevel.DataGridView.ParentGrid = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("dgvProvisionalExpenseItemLevel.DataGridView.ParentGridNames")));
            this.dgvProvisionalExpenseItemLevel.DataGridView.PreviousDocumentDetailTableName = "";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProvisionalExpenseItemLevel.DataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvProvisionalExpenseItemLevel.DataGridView.SearchCondition = "";
            this.dgvProvisionalExpenseItemLevel.DataGridView.SelectedBatchInViewMode = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.SelectedBatchTableList = ((System.Collections.Hashtable)(resources.GetObject("dgvProvisionalExpenseItemLevel.DataGridView.SelectedBatchTableList")));
            this.dgvProvisionalExpenseItemLevel.DataGridView.ShowContextMenuStrip = false;
            this.dgvProvisionalExpenseItemLevel.DataGridView.Size = new System.Drawing.Size(903, 126);
            this.dgvProvisionalExpenseItemLevel.DataGridView.StockType = VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock.Available;
            this.dgvProvisionalExpenseItemLevel.DataGridView.SubParentGrid = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.TabIndex = 0;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ValidateColumnName = "";
            this.dgvProvisionalExpenseItemLevel.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.Numeric;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.dgvProvisionalExpenseItemLevel.Size = new System.Drawing.Size(907, 150);
            // 
            // tabpgProvisionalExpense
            // 
            this.tabpgProvisionalExpense.Size = new System.Drawing.Size(907, 260);
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(406, -366);
            // 
            // tabpgAdvanceTaxAdjustment
            // 
            this.tabpgAdvanceTaxAdjustment.Size = new System.Drawing.Size(907, 260);
            // 
            // panBody
            // 
            this.panBody.Size = new System.Drawing.Size(934, 393);
            // 
            // dgvComplainDetails.DataGridView
            // 
            this.dgvComplainDetails.BarCodeSearch = false;
            this.dgvComplainDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgvComplainDetails.DataGridView.AllowIssueItemWithZero = false;
            this.dgvComplainDetails.DataGridView.AllowUserToOrderColumns = false;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(237)))), ((int)(((byte)(255)))));
            this.dgvComplainDetails.DataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvComplainDetails.DataGridView.ApplicableFormId = ((short)(0));
            this.dgvComplainDetails.DataGridView.AvailableStockColumnName = "";
            this.dgvComplainDetails.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvComplainDetails.DataGridView.BatchDetailGrid = null;
            this.dgvComplainDetails.DataGridView.BatchSelectionCriteriaObj = null;
            this.dgvComplainDetails.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvComplainDetails.DataGridView.CalculateDetailsTaxStructure = false;
            this.dgvComplainDetails.DataGridView.CarryForwardProvisionalExpense = true;
            this.dgvComplainDetails.DataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dgvComplainDetails.DataGridView.ClickOnColumnHeader = false;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(234)))));
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvComplainDetails.DataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvComplainDetails.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dgvComplainDetails.DataGridView.Criteria = "";
            this.dgvComplainDetails.DataGridView.CurrentlySelectedItem = null;
            this.dgvComplainDetails.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvComplainDetails.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvComplainDetails.DataGridView.GridSchemaDetails = null;
            this.dgvComplainDetails.DataGridView.GridType = VellaNo.Global.GlobalRepository.GridNames.None;
            this.dgvComplainDetails.DataGridView.HaveBatchDetailsTable = true;
            this.dgvComplainDetails.DataGridView.ImportFilePath = "";
            this.dgvComplainDetails.DataGridView.IsLastRow = false;
            this.dgvComplainDetails.DataGridView.IsSkipFormulaofExecution = false;
            this.dgvComplainDetails.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvComplainDetails.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvComplainDetails.DataGridView.Name = "";
            this.dgvComplainDetails.DataGridView.ParentGrid = null;
            this.dgvComplainDetails.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("dgvComplainDetails.DataGridView.ParentGridNames")));
            this.dgvComplainDetails.DataGridView.PreviousDocumentDetailTableName = "";
            this.dgvComplainDetails.DataGridView.SearchCondition = "";
            this.dgvComplainDetails.DataGridView.SelectedBatchInViewMode = null;
            this.dgvComplainDetails.DataGridView.SelectedBatchTableList = ((System.Collections.Hashtable)(resources.GetObject("dgvComplainDetails.DataGridView.SelectedBatchTableList")));
            this.dgvComplainDetails.DataGridView.Size = new System.Drawing.Size(916, 164);
            this.dgvComplainDetails.DataGridView.StockType = VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock.Available;
            this.dgvComplainDetails.DataGridView.SubParentGrid = null;
            this.dgvComplainDetails.DataGridView.TabIndex = 0;
            this.dgvComplainDetails.DataGridView.UniqueIdColumnName = "ComplainInwardDetailsId";
            this.dgvComplainDetails.DataGridView.ValidateColumnName = "";
            this.dgvComplainDetails.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.Numeric;
            this.dgvComplainDetails.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.dgvComplainDetails.DataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvComplainDetails_DataGridView_CellBeginEdit);
            this.dgvComplainDetails.DataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvComplainDetails_DataGridView_CellEndEdit);
            this.dgvComplainDetails.DataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvComplainDetails_DataGridView_CellValidating);
            this.dgvComplainDetails.DataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvComplainDetails_DataGridView_ColumnHeaderMouseClick);
            this.dgvComplainDetails.DataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvComplainDetails_DataGridView_RowEnter);
            this.dgvComplainDetails.DataGridView.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvComplainDetails_DataGridView_RowValidating);
            this.dgvComplainDetails.DataGridView.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvComplainDetails_DataGridView_UserDeletingRow);
            this.dgvComplainDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvComplainDetails.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.dgvComplainDetails.GridTitleAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dgvComplainDetails.GridTitleBackColor = System.Drawing.SystemColors.Control;
            this.dgvComplainDetails.GridTitleForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvComplainDetails.GridTitlePadding = new System.Windows.Forms.Padding(0);
            this.dgvComplainDetails.GridTitleText = "&Complain Inward Details";
            this.dgvComplainDetails.HelpTextBackColor = System.Drawing.SystemColors.Control;
            this.dgvComplainDetails.HelpTextForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvComplainDetails.Location = new System.Drawing.Point(3, 3);
            this.dgvComplainDetails.MinimumSize = new System.Drawing.Size(150, 50);
            this.dgvComplainDetails.Name = "dgvComplainDetails";
            this.dgvComplainDetails.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.dgvComplainDetails.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.dgvComplainDetails.SelectedRecordCount = "";
            this.dgvComplainDetails.SetSerachText = false;
            this.dgvComplainDetails.Size = new System.Drawing.Size(920, 220);
            this.dgvComplainDetails.SplitterDistance = 188;
            this.dgvComplainDetails.TabIndex = 0;
            // 
            // tabpgComplainHistory
            // 
            this.tabpgComplainHistory.Controls.Add(this.dgvComplainHistory);
            this.tabpgComplainHistory.Location = new System.Drawing.Point(4, 19);
            this.tabpgComplainHistory.Name = "tabpgComplainHistory";
            this.tabpgComplainHistory.Padding = new System.Windows.Forms.Padding(3);
            this.tabpgComplainHistory.Size = new System.Drawing.Size(907, 260);
            this.tabpgComplainHistory.TabIndex = 9;
            this.tabpgComplainHistory.Text = "Complain History";
            this.tabpgComplainHistory.UseVisualStyleBackColor = true;
            this.tabpgComplainHistory.Enter += new System.EventHandler(this.tabpgComplainHistory_Enter);
            // 
            // dgvComplainHistory.DataGridView
            // 
            this.dgvComplainHistory.BarCodeSearch = false;
            this.dgvComplainHistory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgvComplainHistory.DataGridView.AllowIssueItemWithZero = false;
            this.dgvComplainHistory.DataGridView.AllowUserToDeleteRows = false;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(237)))), ((int)(((byte)(255)))));
            this.dgvComplainHistory.DataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvComplainHistory.DataGridView.ApplicableFormId = ((short)(0));
            this.dgvComplainHistory.DataGridView.AvailableStockColumnName = "";
            this.dgvComplainHistory.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvComplainHistory.DataGridView.BatchDetailGrid = null;
            this.dgvComplainHistory.DataGridView.BatchSelectionCriteriaObj = null;
            this.dgvComplainHistory.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvComplainHistory.DataGridView.CalculateDetailsTaxStructure = false;
            this.dgvComplainHistory.DataGridView.CarryForwardProvisionalExpense = true;
            this.dgvComplainHistory.DataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dgvComplainHistory.DataGridView.ClickOnColumnHeader = false;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(234)))));
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvComplainHistory.DataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvComplainHistory.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dgvComplainHistory.DataGridView.Criteria = "";
            this.dgvComplainHistory.DataGridView.CurrentlySelectedItem = null;
            this.dgvComplainHistory.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvComplainHistory.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvComplainHistory.DataGridView.GridSchemaDetails = null;
            this.dgvComplainHistory.DataGridView.GridType = VellaNo.Global.GlobalRepository.GridNames.None;
            this.dgvComplainHistory.DataGridView.HaveBatchDetailsTable = true;
            this.dgvComplainHistory.DataGridView.ImportFilePath = "";
            this.dgvComplainHistory.DataGridView.IsLastRow = false;
            this.dgvComplainHistory.DataGridView.IsSkipFormulaofExecution = false;
            this.dgvComplainHistory.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvComplainHistory.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvComplainHistory.DataGridView.Name = "";
            this.dgvComplainHistory.DataGridView.ParentGrid = null;
            this.dgvComplainHistory.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("dgvComplainHistory.DataGridView.ParentGridNames")));
            this.dgvComplainHistory.DataGridView.PreviousDocumentDetailTableName = "";
            this.dgvComplainHistory.DataGridView.SearchCondition = "";
            this.dgvComplainHistory.DataGridView.SelectedBatchInViewMode = null;
            this.dgvComplainHistory.DataGridView.SelectedBatchTableList = ((System.Collections.Hashtable)(resources.GetObject("dgvComplainHistory.DataGridView.SelectedBatchTableList")));
            this.dgvComplainHistory.DataGridView.Size = new System.Drawing.Size(897, 180);
            this.dgvComplainHistory.DataGridView.StockType = VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock.Available;
            this.dgvComplainHistory.DataGridView.SubParentGrid = null;
            this.dgvComplainHistory.DataGridView.TabIndex = 0;
            this.dgvComplainHistory.DataGridView.ValidateColumnName = "";
            this.dgvComplainHistory.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.Numeric;
            this.dgvComplainHistory.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.dgvComplainHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvComplainHistory.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.dgvComplainHistory.GridTitleAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dgvComplainHistory.GridTitleBackColor = System.Drawing.SystemColors.Control;
            this.dgvComplainHistory.GridTitleForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvComplainHistory.GridTitlePadding = new System.Windows.Forms.Padding(0);
            this.dgvComplainHistory.GridTitleText = "Complain Inward &History Details";
            this.dgvComplainHistory.HelpTextBackColor = System.Drawing.SystemColors.Control;
            this.dgvComplainHistory.HelpTextForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvComplainHistory.Location = new System.Drawing.Point(3, 3);
            this.dgvComplainHistory.MinimumSize = new System.Drawing.Size(150, 50);
            this.dgvComplainHistory.Name = "dgvComplainHistory";
            this.dgvComplainHistory.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.dgvComplainHistory.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.dgvComplainHistory.SelectedRecordCount = "";
            this.dgvComplainHistory.SetSerachText = false;
            this.dgvComplainHistory.Size = new System.Drawing.Size(901, 254);
            this.dgvComplainHistory.SplitterDistance = 204;
            this.dgvComplainHistory.TabIndex = 0;
            // 
            // tabpgComplainInwardMaterialRequest
            // 
            this.tabpgComplainInwardMaterialRequest.Controls.Add(this.tlPanComplainInwardMaterialRequest);
            this.tabpgComplainInwardMaterialRequest.Location = new System.Drawing.Point(4, 19);
            this.tabpgComplainInwardMaterialRequest.Name = "tabpgComplainInwardMaterialRequest";
            this.tabpgComplainInwardMaterialRequest.Size = new System.Drawing.Size(907, 260);
            this.tabpgComplainInwardMaterialRequest.TabIndex = 10;
            this.tabpgComplainInwardMaterialRequest.Text = "Material Request";
            this.tabpgComplainInwardMaterialRequest.UseVisualStyleBackColor = true;
            this.tabpgComplainInwardMaterialRequest.Enter += new System.EventHandler(this.tabpgComplainInwardMaterialRequest_Enter);
            // 
            // tlPanComplainInwardMaterialRequest
            // 
            this.tlPanComplainInwardMaterialRequest.ColumnCount = 2;
            this.tlPanComplainInwardMaterialRequest.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.85097F));
            this.tlPanComplainInwardMaterialRequest.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 87.14902F));
            this.tlPanComplainInwardMaterialRequest.Controls.Add(this.rdoSuggestedSpares, 0, 0);
            this.tlPanComplainInwardMaterialRequest.Controls.Add(this.dgvComplainMaterialRequest, 0, 1);
            this.tlPanComplainInwardMaterialRequest.Controls.Add(this.rdoIssueToParty, 1, 0);
            this.tlPanComplainInwardMaterialRequest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlPanComplainInwardMaterialRequest.Location = new System.Drawing.Point(0, 0);
            this.tlPanComplainInwardMaterialRequest.Name = "tlPanComplainInwardMaterialRequest";
            this.tlPanComplainInwardMaterialRequest.RowCount = 2;
            this.tlPanComplainInwardMaterialRequest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.17391F));
            this.tlPanComplainInwardMaterialRequest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 87.82609F));
            this.tlPanComplainInwardMaterialRequest.Size = new System.Drawing.Size(907, 260);
            this.tlPanComplainInwardMaterialRequest.TabIndex = 2;
            // 
            // rdoSuggestedSpares
            // 
            this.rdoSuggestedSpares.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.rdoSuggestedSpares.AutoSize = true;
            this.rdoSuggestedSpares.Checked = true;
            this.rdoSuggestedSpares.Location = new System.Drawing.Point(3, 7);
            this.rdoSuggestedSpares.Name = "rdoSuggestedSpares";
            this.rdoSuggestedSpares.Size = new System.Drawing.Size(110, 17);
            this.rdoSuggestedSpares.TabIndex = 1;
            this.rdoSuggestedSpares.TabStop = true;
            this.rdoSuggestedSpares.Text = "Suggested Spares";
            this.rdoSuggestedSpares.UseVisualStyleBackColor = true;
            this.rdoSuggestedSpares.CheckedChanged += new System.EventHandler(this.rdoSuggestedSpares_CheckedChanged);
            // 
            // dgvComplainMaterialRequest.DataGridView
            // 
            this.dgvComplainMaterialRequest.BarCodeSearch = false;
            this.dgvComplainMaterialRequest.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlPanComplainInwardMaterialRequest.SetColumnSpan(this.dgvComplainMaterialRequest, 2);
            this.dgvComplainMaterialRequest.DataGridView.AllowIssueItemWithZero = false;
            this.dgvComplainMaterialRequest.DataGridView.AllowUserToOrderColumns = false;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(237)))), ((int)(((byte)(255)))));
            this.dgvComplainMaterialRequest.DataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvComplainMaterialRequest.DataGridView.ApplicableFormId = ((short)(0));
            this.dgvComplainMaterialRequest.DataGridView.AvailableStockColumnName = "";
            this.dgvComplainMaterialRequest.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvComplainMaterialRequest.DataGridView.BatchDetailGrid = null;
            this.dgvComplainMaterialRequest.DataGridView.BatchSelectionCriteriaObj = null;
            this.dgvComplainMaterialRequest.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvComplainMaterialRequest.DataGridView.CalculateDetailsTaxStructure = false;
            this.dgvComplainMaterialRequest.DataGridView.CarryForwardProvisionalExpense = true;
            this.dgvComplainMaterialRequest.DataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dgvComplainMaterialRequest.DataGridView.ClickOnColumnHeader = false;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(234)))));
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvComplainMaterialRequest.DataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.dgvComplainMaterialRequest.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dgvComplainMaterialRequest.DataGridView.Criteria = "";
            this.dgvComplainMaterialRequest.DataGridView.CurrentlySelectedItem = null;
            this.dgvComplainMaterialRequest.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvComplainMaterialRequest.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvComplainMaterialRequest.DataGridView.GridSchemaDetails = null;
            this.dgvComplainMaterialRequest.DataGridView.GridType = VellaNo.Global.GlobalRepository.GridNames.None;
            this.dgvComplainMaterialRequest.DataGridView.HaveBatchDetailsTable = true;
            this.dgvComplainMaterialRequest.DataGridView.ImportFilePath = "";
            this.dgvComplainMaterialRequest.DataGridView.IsLastRow = false;
            this.dgvComplainMaterialRequest.DataGridView.IsSkipFormulaofExecution = false;
            this.dgvComplainMaterialRequest.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvComplainMaterialRequest.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvComplainMaterialRequest.DataGridView.Name = "";
            this.dgvComplainMaterialRequest.DataGridView.ParentGrid = null;
            this.dgvComplainMaterialRequest.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("dgvComplainMaterialRequest.DataGridView.ParentGridNames")));
            this.dgvComplainMaterialRequest.DataGridView.PreviousDocumentDetailTableName = "";
            this.dgvComplainMaterialRequest.DataGridView.SearchCondition = "";
            this.dgvComplainMaterialRequest.DataGridView.SelectedBatchInViewMode = null;
            this.dgvComplainMaterialRequest.DataGridView.SelectedBatchTableList = ((System.Collections.Hashtable)(resources.GetObject("dgvComplainMaterialRequest.DataGridView.SelectedBatchTableList")));
            this.dgvComplainMaterialRequest.DataGridView.Size = new System.Drawing.Size(897, 164);
            this.dgvComplainMaterialRequest.DataGridView.StockType = VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock.Available;
            this.dgvComplainMaterialRequest.DataGridView.SubParentGrid = null;
            this.dgvComplainMaterialRequest.DataGridView.TabIndex = 0;
            this.dgvComplainMaterialRequest.DataGridView.UniqueIdColumnName = "ComplainInwardMaterialRequestId";
            this.dgvComplainMaterialRequest.DataGridView.ValidateColumnName = "";
            this.dgvComplainMaterialRequest.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.Numeric;
            this.dgvComplainMaterialRequest.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.dgvComplainMaterialRequest.DataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvComplainMaterialRequest_DataGridView_CellBeginEdit);
            this.dgvComplainMaterialRequest.DataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvComplainMaterialRequest_DataGridView_CellEndEdit);
            this.dgvComplainMaterialRequest.DataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvComplainMaterialRequest_DataGridView_RowEnter);
            this.dgvComplainMaterialRequest.DataGridView.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvComplainMaterialRequest_DataGridView_RowValidating);
            this.dgvComplainMaterialRequest.DataGridView.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvComplainMaterialRequest_DataGridView_UserDeletingRow);
            this.dgvComplainMaterialRequest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvComplainMaterialRequest.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.dgvComplainMaterialRequest.GridTitleAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dgvComplainMaterialRequest.GridTitleBackColor = System.Drawing.SystemColors.Control;
            this.dgvComplainMaterialRequest.GridTitleForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvComplainMaterialRequest.GridTitlePadding = new System.Windows.Forms.Padding(0);
            this.dgvComplainMaterialRequest.GridTitleText = "Complain Inward &Material Request";
            this.dgvComplainMaterialRequest.HelpTextBackColor = System.Drawing.SystemColors.Control;
            this.dgvComplainMaterialRequest.HelpTextForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvComplainMaterialRequest.Location = new System.Drawing.Point(3, 34);
            this.dgvComplainMaterialRequest.MinimumSize = new System.Drawing.Size(150, 50);
            this.dgvComplainMaterialRequest.Name = "dgvComplainMaterialRequest";
            this.dgvComplainMaterialRequest.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.dgvComplainMaterialRequest.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.dgvComplainMaterialRequest.SelectedRecordCount = "";
            this.dgvComplainMaterialRequest.SetSerachText = false;
            this.dgvComplainMaterialRequest.Size = new System.Drawing.Size(901, 223);
            this.dgvComplainMaterialRequest.SplitterDistance = 188;
            this.dgvComplainMaterialRequest.TabIndex = 0;
            // 
            // rdoIssueToParty
            // 
            this.rdoIssueToParty.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.rdoIssueToParty.AutoSize = true;
            this.rdoIssueToParty.Location = new System.Drawing.Point(119, 7);
            this.rdoIssueToParty.Name = "rdoIssueToParty";
            this.rdoIssueToParty.Size = new System.Drawing.Size(785, 17);
            this.rdoIssueToParty.TabIndex = 1;
            this.rdoIssueToParty.TabStop = true;
            this.rdoIssueToParty.Text = "Material To Be Issued To Party";
            this.rdoIssueToParty.UseVisualStyleBackColor = true;
            // 
            // tabpgMaintainance
            // 
            this.tabpgMaintainance.Controls.Add(this.tlpnlCauseAndactionDetail);
            this.tabpgMaintainance.Location = new System.Drawing.Point(4, 19);
            this.tabpgMaintainance.Name = "tabpgMaintainance";
            this.tabpgMaintainance.Padding = new System.Windows.Forms.Padding(3);
            this.tabpgMaintainance.Size = new System.Drawing.Size(926, 226);
            this.tabpgMaintainance.TabIndex = 11;
            this.tabpgMaintainance.Text = "Maintenance";
            this.tabpgMaintainance.UseVisualStyleBackColor = true;
            this.tabpgMaintainance.Enter += new System.EventHandler(this.tabpgMaintainance_Enter);
            // 
            // tlpnlCauseAndactionDetail
            // 
            this.tlpnlCauseAndactionDetail.AutoSize = true;
            this.tlpnlCauseAndactionDetail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpnlCauseAndactionDetail.ColumnCount = 8;
            this.tlpnlCauseAndactionDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpnlCauseAndactionDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpnlCauseAndactionDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpnlCauseAndactionDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpnlCauseAndactionDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpnlCauseAndactionDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpnlCauseAndactionDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpnlCauseAndactionDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpnlCauseAndactionDetail.Controls.Add(this.btnAdd, 6, 0);
            this.tlpnlCauseAndactionDetail.Controls.Add(this.cboAction, 5, 0);
            this.tlpnlCauseAndactionDetail.Controls.Add(this.cboArea, 1, 0);
            this.tlpnlCauseAndactionDetail.Controls.Add(this.cboCause, 3, 0);
            this.tlpnlCauseAndactionDetail.Controls.Add(this.lblAction, 4, 0);
            this.tlpnlCauseAndactionDetail.Controls.Add(this.lblCause, 2, 0);
            this.tlpnlCauseAndactionDetail.Controls.Add(this.lblArea, 0, 0);
            this.tlpnlCauseAndactionDetail.Controls.Add(this.label3, 0, 1);
            this.tlpnlCauseAndactionDetail.Controls.Add(this.label2, 2, 1);
            this.tlpnlCauseAndactionDetail.Controls.Add(this.txtAction, 5, 1);
            this.tlpnlCauseAndactionDetail.Controls.Add(this.label1, 4, 1);
            this.tlpnlCauseAndactionDetail.Controls.Add(this.txtCause, 3, 1);
            this.tlpnlCauseAndactionDetail.Controls.Add(this.txtArea, 1, 1);
            this.tlpnlCauseAndactionDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpnlCauseAndactionDetail.Location = new System.Drawing.Point(3, 3);
            this.tlpnlCauseAndactionDetail.Name = "tlpnlCauseAndactionDetail";
            this.tlpnlCauseAndactionDetail.RowCount = 3;
            this.tlpnlCauseAndactionDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpnlCauseAndactionDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpnlCauseAndactionDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpnlCauseAndactionDetail.Size = new System.Drawing.Size(920, 220);
            this.tlpnlCauseAndactionDetail.TabIndex = 1;
            // 
            // btnAdd
            // 
            this.btnAdd.AutoSize = true;
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(92)))), ((int)(((byte)(155)))));
            this.btnAdd.Condition = "";
            this.btnAdd.DatasourceForOtherInfo = null;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Location = new System.Drawing.Point(680, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(57, 25);
            cmStatusStripHelp1.Source = null;
            cmStatusStripHelp1.Text = "";
            this.btnAdd.StatusStripHelp = cmStatusStripHelp1;
            this.btnAdd.TabIndex = 6;
            this.btnAdd.TableName = VellaNo.Presentation.Windows.Controls.PresentationRepository.SearchFor.None;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // cboAction
            // 
            this.cboAction.AllowEmptyField = true;
            this.cboAction.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboAction.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmAutoFillComboBox1.Condition = "";
            cmAutoFillComboBox1.Distinct = false;
            cmAutoFillComboBox1.FirstRowText = "";
            cmAutoFillComboBox1.FormatForDisplayMember = "";
            cmAutoFillComboBox1.LoadEmptyRow = false;
            cmAutoFillComboBox1.OrderBy = "";
            this.cboAction.AutoFill = cmAutoFillComboBox1;
            this.cboAction.BackColor = System.Drawing.Color.White;
            this.cboAction.CodeOfSelectedIndexCM = "";
            this.cboAction.ControlSettings = false;
            this.cboAction.ControlWiseSettingId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cboAction.CurrentDataRow = null;
            this.cboAction.GotoNextControlWithEnterKey = true;
            this.cboAction.GoToNextItemOnSpace = false;
            this.cboAction.IsQueryBaseDropDown = false;
            this.cboAction.Location = new System.Drawing.Point(500, 3);
            this.cboAction.Name = "cboAction";
            this.cboAction.ReCalculateBasedOnDefaultValue = false;
            this.cboAction.SearchCondition = "";
            this.cboAction.ShowToolTip = false;
            this.cboAction.Size = new System.Drawing.Size(174, 21);
            this.cboAction.SqlQuery = "";
            cmStatusStripHelp2.Source = null;
            cmStatusStripHelp2.Text = "";
            this.cboAction.StatusStripHelp = cmStatusStripHelp2;
            this.cboAction.TabIndex = 5;
            this.cboAction.Tag = "Action";
            validationOptions1.Precision = ((short)(15));
            validationOptions1.RestictionKeysData = "";
            validationOptions1.Scale = ((short)(0));
            this.cboAction.TypeOfEntry = validationOptions1;
            this.cboAction.UserWiseDisabled = false;
            this.cboAction.ValueChangedOfControl = false;
            this.cboAction.WeighbridgeSetupId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cboAction.SelectedValueChanged += new System.EventHandler(this.cboAction_SelectedValueChanged);
            // 
            // cboArea
            // 
            this.cboArea.AllowEmptyField = true;
            this.cboArea.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboArea.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmAutoFillComboBox2.Condition = "";
            cmAutoFillComboBox2.Distinct = false;
            cmAutoFillComboBox2.FirstRowText = "";
            cmAutoFillComboBox2.FormatForDisplayMember = "";
            cmAutoFillComboBox2.LoadEmptyRow = false;
            cmAutoFillComboBox2.OrderBy = "";
            this.cboArea.AutoFill = cmAutoFillComboBox2;
            this.cboArea.BackColor = System.Drawing.Color.White;
            this.cboArea.CodeOfSelectedIndexCM = "";
            this.cboArea.ControlSettings = false;
            this.cboArea.ControlWiseSettingId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cboArea.CurrentDataRow = null;
            this.cboArea.GotoNextControlWithEnterKey = true;
            this.cboArea.GoToNextItemOnSpace = false;
            this.cboArea.IsQueryBaseDropDown = false;
            this.cboArea.Location = new System.Drawing.Point(38, 3);
            this.cboArea.Name = "cboArea";
            this.cboArea.ReCalculateBasedOnDefaultValue = false;
            this.cboArea.SearchCondition = "";
            this.cboArea.ShowToolTip = false;
            this.cboArea.Size = new System.Drawing.Size(182, 21);
            this.cboArea.SqlQuery = "";
            cmStatusStripHelp3.Source = null;
            cmStatusStripHelp3.Text = "";
            this.cboArea.StatusStripHelp = cmStatusStripHelp3;
            this.cboArea.TabIndex = 1;
            this.cboArea.Tag = "Area";
            validationOptions2.Precision = ((short)(15));
            validationOptions2.RestictionKeysData = "";
            validationOptions2.Scale = ((short)(0));
            this.cboArea.TypeOfEntry = validationOptions2;
            this.cboArea.UserWiseDisabled = false;
            this.cboArea.ValueChangedOfControl = false;
            this.cboArea.WeighbridgeSetupId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cboArea.SelectedValueChanged += new System.EventHandler(this.cboArea_SelectedValueChanged);
            // 
            // cboCause
            // 
            this.cboCause.AllowEmptyField = true;
            this.cboCause.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboCause.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cmAutoFillComboBox3.Condition = "";
            cmAutoFillComboBox3.Distinct = false;
            cmAutoFillComboBox3.FirstRowText = "";
            cmAutoFillComboBox3.FormatForDisplayMember = "";
            cmAutoFillComboBox3.LoadEmptyRow = false;
            cmAutoFillComboBox3.OrderBy = "";
            this.cboCause.AutoFill = cmAutoFillComboBox3;
            this.cboCause.BackColor = System.Drawing.Color.White;
            this.cboCause.CodeOfSelectedIndexCM = "";
            this.cboCause.ControlSettings = false;
            this.cboCause.ControlWiseSettingId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cboCause.CurrentDataRow = null;
            this.cboCause.GotoNextControlWithEnterKey = true;
            this.cboCause.GoToNextItemOnSpace = false;
            this.cboCause.IsQueryBaseDropDown = false;
            this.cboCause.Location = new System.Drawing.Point(269, 3);
            this.cboCause.Name = "cboCause";
            this.cboCause.ReCalculateBasedOnDefaultValue = false;
            this.cboCause.SearchCondition = "";
            this.cboCause.ShowToolTip = false;
            this.cboCause.Size = new System.Drawing.Size(174, 21);
            this.cboCause.SqlQuery = "";
            cmStatusStripHelp4.Source = null;
            cmStatusStripHelp4.Text = "";
            this.cboCause.StatusStripHelp = cmStatusStripHelp4;
            this.cboCause.TabIndex = 3;
            this.cboCause.Tag = "Cause";
            validationOptions3.Precision = ((short)(15));
            validationOptions3.RestictionKeysData = "";
            validationOptions3.Scale = ((short)(0));
            this.cboCause.TypeOfEntry = validationOptions3;
            this.cboCause.UserWiseDisabled = false;
            this.cboCause.ValueChangedOfControl = false;
            this.cboCause.WeighbridgeSetupId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cboCause.SelectedValueChanged += new System.EventHandler(this.cboCause_SelectedValueChanged);
            // 
            // lblAction
            // 
            this.lblAction.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAction.AutoSize = true;
            this.lblAction.Location = new System.Drawing.Point(457, 9);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(37, 13);
            this.lblAction.TabIndex = 4;
            this.lblAction.Text = "Action";
            // 
            // lblCause
            // 
            this.lblCause.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCause.AutoSize = true;
            this.lblCause.Location = new System.Drawing.Point(226, 9);
            this.lblCause.Name = "lblCause";
            this.lblCause.Size = new System.Drawing.Size(37, 13);
            this.lblCause.TabIndex = 2;
            this.lblCause.Text = "Cause";
            // 
            // lblArea
            // 
            this.lblArea.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblArea.AutoSize = true;
            this.lblArea.Location = new System.Drawing.Point(3, 9);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(29, 13);
            this.lblArea.TabIndex = 0;
            this.lblArea.Text = "Area";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "      ";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(226, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "      ";
            // 
            // txtAction
            // 
            this.txtAction.AllowAllWorkOrderProcess = false;
            this.txtAction.AllowBlankInNumeric = false;
            this.txtAction.ApplyRestriction = true;
            cmAutoGenerateCode2.Condition = "";
            this.txtAction.AutoGenerateCode = cmAutoGenerateCode2;
            this.txtAction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.txtAction.CodePrefix = "";
            this.txtAction.ConsiderReProcess = false;
            this.txtAction.ControlSettings = false;
            this.txtAction.ControlWiseSettingId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAction.DocumentDetailsId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAction.IsFirstProcess = false;
            this.txtAction.IsProcessIssueWorkOrderGrid = false;
            this.txtAction.IsSelectEquipmentOnlyIfSetForThisProcess = false;
            this.txtAction.ItemMasterIdForSearchBatchNo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAction.Location = new System.Drawing.Point(500, 34);
            this.txtAction.MRSAgainstWorkOrderId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAction.Multiline = true;
            this.txtAction.Name = "txtAction";
            this.txtAction.OtherBranchGodownMasterId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAction.ProcessMasterId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAction.ReCalculateBasedOnDefaultValue = false;
            this.txtAction.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            cmSearch2.AttendanceDate = null;
            cmSearch2.CompulsorySelection = true;
            cmSearch2.Condition = "";
            cmSearch2.EmployeeAccountMasterId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cmSearch2.ImportFilePath = "";
            cmSearch2.IsDailyAttendance = false;
            cmSearch2.IsMultiSelect = false;
            cmSearch2.IsOpenSearch = true;
            cmSearch2.SearchOnlyLastNode = true;
            cmSearch2.ShiftSetupId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAction.Search = cmSearch2;
            this.txtAction.SearchByEquipment = "";
            this.txtAction.SearchCriteria = "";
            this.txtAction.SearchForBatchNo = false;
            this.txtAction.SearchProcessAsPerWorkOrder = false;
            this.txtAction.ShowToolTip = false;
            this.txtAction.Size = new System.Drawing.Size(174, 83);
            this.txtAction.SqlQuery = "";
            cmStatusStripHelp5.Source = null;
            cmStatusStripHelp5.Text = "";
            this.txtAction.StatusStripHelp = cmStatusStripHelp5;
            this.txtAction.TabIndex = 9;
            this.txtAction.ToolTipText = "";
            validationOptions4.Precision = ((short)(15));
            validationOptions4.RestictionKeysData = "";
            validationOptions4.Scale = ((short)(0));
            this.txtAction.TypeOfEntry = validationOptions4;
            this.txtAction.UserWiseDisabled = false;
            this.txtAction.ValueChangedOfControl = false;
            this.txtAction.WeighbridgeSetupId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAction.WorkOrderDetailsId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAction.WorkOrderId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAction.WorkOrderRaisedDetailsId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(457, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "      ";
            // 
            // txtCause
            // 
            this.txtCause.AllowAllWorkOrderProcess = false;
            this.txtCause.AllowBlankInNumeric = false;
            this.txtCause.ApplyRestriction = true;
            cmAutoGenerateCode3.Condition = "";
            this.txtCause.AutoGenerateCode = cmAutoGenerateCode3;
            this.txtCause.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.txtCause.CodePrefix = "";
            this.txtCause.ConsiderReProcess = false;
            this.txtCause.ControlSettings = false;
            this.txtCause.ControlWiseSettingId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCause.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCause.DocumentDetailsId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCause.IsFirstProcess = false;
            this.txtCause.IsProcessIssueWorkOrderGrid = false;
            this.txtCause.IsSelectEquipmentOnlyIfSetForThisProcess = false;
            this.txtCause.ItemMasterIdForSearchBatchNo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCause.Location = new System.Drawing.Point(269, 34);
            this.txtCause.MRSAgainstWorkOrderId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCause.Multiline = true;
            this.txtCause.Name = "txtCause";
            this.txtCause.OtherBranchGodownMasterId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCause.ProcessMasterId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCause.ReCalculateBasedOnDefaultValue = false;
            this.txtCause.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            cmSearch3.AttendanceDate = null;
            cmSearch3.CompulsorySelection = true;
            cmSearch3.Condition = "";
            cmSearch3.EmployeeAccountMasterId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cmSearch3.ImportFilePath = "";
            cmSearch3.IsDailyAttendance = false;
            cmSearch3.IsMultiSelect = false;
            cmSearch3.IsOpenSearch = true;
            cmSearch3.SearchOnlyLastNode = true;
            cmSearch3.ShiftSetupId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCause.Search = cmSearch3;
            this.txtCause.SearchByEquipment = "";
            this.txtCause.SearchCriteria = "";
            this.txtCause.SearchForBatchNo = false;
            this.txtCause.SearchProcessAsPerWorkOrder = false;
            this.txtCause.ShowToolTip = false;
            this.txtCause.Size = new System.Drawing.Size(182, 83);
            this.txtCause.SqlQuery = "";
            cmStatusStripHelp6.Source = null;
            cmStatusStripHelp6.Text = "";
            this.txtCause.StatusStripHelp = cmStatusStripHelp6;
            this.txtCause.TabIndex = 8;
            this.txtCause.ToolTipText = "";
            validationOptions5.Precision = ((short)(15));
            validationOptions5.RestictionKeysData = "";
            validationOptions5.Scale = ((short)(0));
            this.txtCause.TypeOfEntry = validationOptions5;
            this.txtCause.UserWiseDisabled = false;
            this.txtCause.ValueChangedOfControl = false;
            this.txtCause.WeighbridgeSetupId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCause.WorkOrderDetailsId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCause.WorkOrderId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCause.WorkOrderRaisedDetailsId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // txtArea
            // 
            this.txtArea.AllowAllWorkOrderProcess = false;
            this.txtArea.AllowBlankInNumeric = false;
            this.txtArea.ApplyRestriction = true;
            cmAutoGenerateCode4.Condition = "";
            this.txtArea.AutoGenerateCode = cmAutoGenerateCode4;
            this.txtArea.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.txtArea.CodePrefix = "";
            this.txtArea.ConsiderReProcess = false;
            this.txtArea.ControlSettings = false;
            this.txtArea.ControlWiseSettingId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtArea.DocumentDetailsId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtArea.IsFirstProcess = false;
            this.txtArea.IsProcessIssueWorkOrderGrid = false;
            this.txtArea.IsSelectEquipmentOnlyIfSetForThisProcess = false;
            this.txtArea.ItemMasterIdForSearchBatchNo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtArea.Location = new System.Drawing.Point(38, 34);
            this.txtArea.MRSAgainstWorkOrderId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtArea.Multiline = true;
            this.txtArea.Name = "txtArea";
            this.txtArea.OtherBranchGodownMasterId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtArea.ProcessMasterId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtArea.ReCalculateBasedOnDefaultValue = false;
            this.txtArea.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            cmSearch4.AttendanceDate = null;
            cmSearch4.CompulsorySelection = true;
            cmSearch4.Condition = "";
            cmSearch4.EmployeeAccountMasterId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            cmSearch4.ImportFilePath = "";
            cmSearch4.IsDailyAttendance = false;
            cmSearch4.IsMultiSelect = false;
            cmSearch4.IsOpenSearch = true;
            cmSearch4.SearchOnlyLastNode = true;
            cmSearch4.ShiftSetupId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtArea.Search = cmSearch4;
            this.txtArea.SearchByEquipment = "";
            this.txtArea.SearchCriteria = "";
            this.txtArea.SearchForBatchNo = false;
            this.txtArea.SearchProcessAsPerWorkOrder = false;
            this.txtArea.ShowToolTip = false;
            this.txtArea.Size = new System.Drawing.Size(182, 83);
            this.txtArea.SqlQuery = "";
            cmStatusStripHelp7.Source = null;
            cmStatusStripHelp7.Text = "";
            this.txtArea.StatusStripHelp = cmStatusStripHelp7;
            this.txtArea.TabIndex = 7;
            this.txtArea.ToolTipText = "";
            validationOptions6.Precision = ((short)(15));
            validationOptions6.RestictionKeysData = "";
            validationOptions6.Scale = ((short)(0));
            this.txtArea.TypeOfEntry = validationOptions6;
            this.txtArea.UserWiseDisabled = false;
            this.txtArea.ValueChangedOfControl = false;
            this.txtArea.WeighbridgeSetupId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtArea.WorkOrderDetailsId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtArea.WorkOrderId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtArea.WorkOrderRaisedDetailsId = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // winfComplainInward
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(934, 461);
            this.Name = "winfComplainInward";
            this.ProjectName = "ServiceManagement";
            this.TableName = "ComplainInward";
            this.Text = "Complain Inward";
            ((System.ComponentModel.ISupportInitialize)(this.dtAuthorizedOrderIds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvdtRefranceForAutoInterBranch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvdtOldAdjustmentDetails)).EndInit();
            this.tabctrlTransactionTabs.ResumeLayout(false);
            this.splitHeader.Panel2.ResumeLayout(false);
            this.splitHeader.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitHeader)).EndInit();
            this.splitHeader.ResumeLayout(false);
            this.tabpgGeneralDetails.ResumeLayout(false);
            this.tabpgTransportDetails.ResumeLayout(false);
            this.tabpgTransactionType.ResumeLayout(false);
            this.splitAllControls.Panel1.ResumeLayout(false);
            this.splitAllControls.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitAllControls)).EndInit();
            this.splitAllControls.ResumeLayout(false);
            this.tabpgPaymentTerm.ResumeLayout(false);
            this.tabpgPaymentTerm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitcontMoreDetails)).EndInit();
            this.splitcontMoreDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseDocumentLevel.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseDocumentLevel)).EndInit();
            this.dgvProvisionalExpenseDocumentLevel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseItemLevel.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProvisionalExpenseItemLevel)).EndInit();
            this.dgvProvisionalExpenseItemLevel.ResumeLayout(false);
            this.tlpnlOCRButtons.ResumeLayout(false);
            this.tlpnlOCRButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtEmailTracking)).EndInit();
            this.panBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pvdtGridCriteria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvdtGridSchemaDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvdtUserWiseControlRights)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errpErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComplainDetails.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComplainDetails)).EndInit();
            this.dgvComplainDetails.ResumeLayout(false);
            this.tabpgComplainHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvComplainHistory.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComplainHistory)).EndInit();
            this.dgvComplainHistory.ResumeLayout(false);
            this.tabpgComplainInwardMaterialRequest.ResumeLayout(false);
            this.tlPanComplainInwardMaterialRequest.ResumeLayout(false);
            this.tlPanComplainInwardMaterialRequest.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComplainMaterialRequest.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComplainMaterialRequest)).EndInit();
            this.dgvComplainMaterialRequest.ResumeLayout(false);
            this.tabpgMaintainance.ResumeLayout(false);
            this.tabpgMaintainance.PerformLayout();
            this.tlpnlCauseAndactionDetail.ResumeLayout(false);
            this.tlpnlCauseAndactionDetail.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

namespace VellaNo.Presentation.Windows.ServiceManagement
{
    public sealed partial class winfVisitReport : VellaNo.Presentation.Windows.Controls.tmpltTransaction
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(winfVisitReport));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            VellaNo.Presentation.Windows.Controls.CMAutoGenerateCode cmAutoGenerateCode1 = new VellaNo.Presentation.Windows.Controls.CMAutoGenerateCode();
            VellaNo.Presentation.Windows.Controls.CMSearch cmSearch1 = new VellaNo.Presentation.Windows.Controls.CMSearch();
            VellaNo.Presentation.Windows.Controls.CMStatusStripHelp cmStatusStripHelp1 = new VellaNo.Presentation.Windows.Controls.CMStatusStripHelp();
            VellaNo.Presentation.Windows.Controls.ValidationOptions validationOptions1 = new VellaNo.Presentation.Windows.Controls.ValidationOptions();
            VellaNo.Presentation.Windows.Controls.CMAutoGenerateCode cmAutoGenerateCode2 = new VellaNo.Presentation.Windows.Controls.CMAutoGenerateCode();
            VellaNo.Presentation.Windows.Controls.CMSearch cmSearch2 = new VellaNo.Presentation.Windows.Controls.CMSearch();
            VellaNo.Presentation.Windows.Controls.CMStatusStripHelp cmStatusStripHelp2 = new VellaNo.Presentation.Windows.Controls.CMStatusStripHelp();
            VellaNo.Presentation.Windows.Controls.ValidationOptions validationOptions2 = new VellaNo.Presentation.Windows.Controls.ValidationOptions();
            VellaNo.Presentation.Windows.Controls.CMStatusStripHelp cmStatusStripHelp3 = new VellaNo.Presentation.Windows.Controls.CMStatusStripHelp();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            VellaNo.Presentation.Windows.Controls.CMStatusStripHelp cmStatusStripHelp4 = new VellaNo.Presentation.Windows.Controls.CMStatusStripHelp();
            VellaNo.Presentation.Windows.Controls.CMAutoFillComboBox cmAutoFillComboBox1 = new VellaNo.Presentation.Windows.Controls.CMAutoFillComboBox();
            VellaNo.Presentation.Windows.Controls.CMStatusStripHelp cmStatusStripHelp5 = new VellaNo.Presentation.Windows.Controls.CMStatusStripHelp();
            VellaNo.Presentation.Windows.Controls.ValidationOptions validationOptions3 = new VellaNo.Presentation.Windows.Controls.ValidationOptions();
            VellaNo.Presentation.Windows.Controls.CMAutoFillComboBox cmAutoFillComboBox2 = new VellaNo.Presentation.Windows.Controls.CMAutoFillComboBox();
            VellaNo.Presentation.Windows.Controls.CMStatusStripHelp cmStatusStripHelp6 = new VellaNo.Presentation.Windows.Controls.CMStatusStripHelp();
            VellaNo.Presentation.Windows.Controls.ValidationOptions validationOptions4 = new VellaNo.Presentation.Windows.Controls.ValidationOptions();
            VellaNo.Presentation.Windows.Controls.CMAutoFillComboBox cmAutoFillComboBox3 = new VellaNo.Presentation.Windows.Controls.CMAutoFillComboBox();
            VellaNo.Presentation.Windows.Controls.CMStatusStripHelp cmStatusStripHelp7 = new VellaNo.Presentation.Windows.Controls.CMStatusStripHelp();
            VellaNo.Presentation.Windows.Controls.ValidationOptions validationOptions5 = new VellaNo.Presentation.Windows.Controls.ValidationOptions();
            VellaNo.Presentation.Windows.Controls.CMAutoGenerateCode cmAutoGenerateCode3 = new VellaNo.Presentation.Windows.Controls.CMAutoGenerateCode();
            VellaNo.Presentation.Windows.Controls.CMSearch cmSearch3 = new VellaNo.Presentation.Windows.Controls.CMSearch();
            VellaNo.Presentation.Windows.Controls.CMStatusStripHelp cmStatusStripHelp8 = new VellaNo.Presentation.Windows.Controls.CMStatusStripHelp();
            VellaNo.Presentation.Windows.Controls.ValidationOptions validationOptions6 = new VellaNo.Presentation.Windows.Controls.ValidationOptions();
            VellaNo.Presentation.Windows.Controls.CMAutoGenerateCode cmAutoGenerateCode4 = new VellaNo.Presentation.Windows.Controls.CMAutoGenerateCode();
            VellaNo.Presentation.Windows.Controls.CMSearch cmSearch4 = new VellaNo.Presentation.Windows.Controls.CMSearch();
            VellaNo.Presentation.Windows.Controls.CMStatusStripHelp cmStatusStripHelp9 = new VellaNo.Presentation.Windows.Controls.CMStatusStripHelp();
            VellaNo.Presentation.Windows.Controls.ValidationOptions validationOptions7 = new VellaNo.Presentation.Windows.Controls.ValidationOptions();
            VellaNo.Presentation.Windows.Controls.CMAutoGenerateCode cmAutoGenerateCode5 = new VellaNo.Presentation.Windows.Controls.CMAutoGenerateCode();
            VellaNo.Presentation.Windows.Controls.CMSearch cmSearch5 = new VellaNo.Presentation.Windows.Controls.CMSearch();
            VellaNo.Presentation.Windows.Controls.CMStatusStripHelp cmStatusStripHelp10 = new VellaNo.Presentation.Windows.Controls.CMStatusStripHelp();
            VellaNo.Presentation.Windows.Controls.ValidationOptions validationOptions8 = new VellaNo.Presentation.Windows.Controls.ValidationOptions();
            this.tblComplainHeadar = new System.Windows.Forms.TableLayoutPanel();
            this.lblPartyName = new System.Windows.Forms.Label();
            this.txtPartyName = new VellaNo.Presentation.Windows.Controls.CMTextBox();
            this.lblComplainNo = new System.Windows.Forms.Label();
            this.txtComplainNo = new VellaNo.Presentation.Windows.Controls.CMTextBox();
            this.btnGetData = new VellaNo.Presentation.Windows.Controls.CMButton();
            this.tabpgMaterialUsed = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgvEmployeeListDetails = new VellaNo.Presentation.Windows.Controls.CMDataGridViewDescriptive();
            this.dgvMaterialIssueDetails = new VellaNo.Presentation.Windows.Controls.CMDataGridViewDescriptive();
            this.dgvComplainManagementDetails = new VellaNo.Presentation.Windows.Controls.CMDataGridViewDescriptive();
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
            this.tblComplainHeadar.SuspendLayout();
            this.tabpgMaterialUsed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmployeeListDetails.DataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmployeeListDetails)).BeginInit();
            this.dgvEmployeeListDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialIssueDetails.DataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialIssueDetails)).BeginInit();
            this.dgvMaterialIssueDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComplainManagementDetails.DataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComplainManagementDetails)).BeginInit();
            this.dgvComplainManagementDetails.SuspendLayout();
            this.tabpgMaintainance.SuspendLayout();
            this.tlpnlCauseAndactionDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabctrlTransactionTabs
            // 
            this.tabctrlTransactionTabs.Controls.Add(this.tabpgMaterialUsed);
            this.tabctrlTransactionTabs.Controls.Add(this.tabpgMaintainance);
            this.tabctrlTransactionTabs.Size = new System.Drawing.Size(923, 266);
            this.tabctrlTransactionTabs.SelectedIndexChanged += new System.EventHandler(this.tabctrlTransactionTabs_SelectedIndexChanged);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgMaintainance, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgAdvanceTaxAdjustment, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgMaterialUsed, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgProvisionalExpense, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgEventDetails, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgFinanceEffect, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgTermsandCondition, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgPaymentTerm, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgItemSpecification, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgTransactionType, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgTransportDetails, 0);
            this.tabctrlTransactionTabs.Controls.SetChildIndex(this.tabpgGeneralDetails, 0);
            // 
            // splitHeader
            // 
            // 
            // splitHeader.Panel2
            // 
            this.splitHeader.Panel2.Controls.Add(this.tblComplainHeadar);
            this.splitHeader.Size = new System.Drawing.Size(923, 123);
            // 
            // tabpgGeneralDetails
            // 
            this.tabpgGeneralDetails.Controls.Add(this.dgvComplainManagementDetails);
            this.tabpgGeneralDetails.Size = new System.Drawing.Size(915, 243);
            // 
            // tabpgTransportDetails
            // 
            this.tabpgTransportDetails.Size = new System.Drawing.Size(907, 279);
            // 
            // tabpgTransactionType
            // 
            this.tabpgTransactionType.Size = new System.Drawing.Size(907, 279);
            // 
            // tabpgTermsandCondition
            // 
            this.tabpgTermsandCondition.Size = new System.Drawing.Size(907, 279);
            // 
            // splitAllControls
            // 
            this.splitAllControls.Size = new System.Drawing.Size(923, 393);
            this.splitAllControls.SplitterDistance = 123;
            // 
            // lblTransactionType
            // 
            this.lblTransactionType.Visible = false;
            // 
            // txtTransactionType
            // 
            this.errpErrorProvider.SetIconPadding(this.txtTransactionType, 5);
            this.txtTransactionType.Visible = false;
            // 
            // ttTaxStructure
            // 
            this.ttTaxStructure.Size = new System.Drawing.Size(907, 279);
            // 
            // ptPaymentTerms
            // 
            this.ptPaymentTerms.Size = new System.Drawing.Size(901, 273);
            // 
            // tabpgPaymentTerm
            // 
            this.tabpgPaymentTerm.Size = new System.Drawing.Size(907, 279);
            // 
            // tabpgItemSpecification
            // 
            this.tabpgItemSpecification.Size = new System.Drawing.Size(907, 279);
            // 
            // tabpgFinanceEffect
            // 
            this.tabpgFinanceEffect.Size = new System.Drawing.Size(907, 279);
            // 
            // splitcontMoreDetails
            // 
            this.splitcontMoreDetails.Size = new System.Drawing.Size(901, 273);
            this.splitcontMoreDetails.SplitterDistance = 192;
            // 
            // tabpgEventDetails
            // 
            this.tabpgEventDetails.Size = new System.Drawing.Size(907, 279);
            // 
            // dgvProvisionalExpenseDocumentLevel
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
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] { 0, 0, 0, 0 });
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
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.GridType = VellaNo.Global.GlobalRepository.GridNames.IndentEntryGrid;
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
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.StockType = VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock.Item;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.SubParentGrid = null;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.TabIndex = 0;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.UniqueIdColumnName = "FinancialEffectFormWiseDetailsId";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ValidateColumnName = "";
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.All;
            this.dgvProvisionalExpenseDocumentLevel.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.dgvProvisionalExpenseDocumentLevel.Size = new System.Drawing.Size(907, 114);
            // 
            // dgvProvisionalExpenseItemLevel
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
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvProvisionalExpenseItemLevel.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] { 0, 0, 0, 0 });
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
            this.dgvProvisionalExpenseItemLevel.DataGridView.GridType = VellaNo.Global.GlobalRepository.GridNames.IndentEntryGrid;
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
            this.dgvProvisionalExpenseItemLevel.DataGridView.Size = new System.Drawing.Size(903, 137);
            this.dgvProvisionalExpenseItemLevel.DataGridView.StockType = VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock.Item;
            this.dgvProvisionalExpenseItemLevel.DataGridView.SubParentGrid = null;
            this.dgvProvisionalExpenseItemLevel.DataGridView.TabIndex = 0;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ValidateColumnName = "";
            this.dgvProvisionalExpenseItemLevel.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.All;
            this.dgvProvisionalExpenseItemLevel.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.dgvProvisionalExpenseItemLevel.Size = new System.Drawing.Size(907, 161);
            // 
            // tabpgProvisionalExpense
            // 
            this.tabpgProvisionalExpense.Size = new System.Drawing.Size(907, 279);
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(324, -225);
            // 
            // tabpgAdvanceTaxAdjustment
            // 
            this.tabpgAdvanceTaxAdjustment.Size = new System.Drawing.Size(907, 279);
            // 
            // panBody
            // 
            this.panBody.Size = new System.Drawing.Size(923, 393);
            // 
            // tblComplainHeadar
            // 
            this.tblComplainHeadar.ColumnCount = 4;
            this.tblComplainHeadar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblComplainHeadar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblComplainHeadar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblComplainHeadar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 274F));
            this.tblComplainHeadar.Controls.Add(this.lblPartyName, 0, 0);
            this.tblComplainHeadar.Controls.Add(this.txtPartyName, 1, 0);
            this.tblComplainHeadar.Controls.Add(this.lblComplainNo, 0, 1);
            this.tblComplainHeadar.Controls.Add(this.txtComplainNo, 1, 1);
            this.tblComplainHeadar.Controls.Add(this.btnGetData, 3, 1);
            this.tblComplainHeadar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblComplainHeadar.Location = new System.Drawing.Point(0, 0);
            this.tblComplainHeadar.Name = "tblComplainHeadar";
            this.tblComplainHeadar.RowCount = 3;
            this.tblComplainHeadar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblComplainHeadar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblComplainHeadar.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblComplainHeadar.Size = new System.Drawing.Size(572, 123);
            this.tblComplainHeadar.TabIndex = 15;
            // 
            // lblPartyName
            // 
            this.lblPartyName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPartyName.AutoSize = true;
            this.lblPartyName.Location = new System.Drawing.Point(3, 6);
            this.lblPartyName.Name = "lblPartyName";
            this.lblPartyName.Size = new System.Drawing.Size(70, 13);
            this.lblPartyName.TabIndex = 0;
            this.lblPartyName.Text = "&Party Name";
            // 
            // txtPartyName
            // 
            this.txtPartyName.AllowAllWorkOrderProcess = false;
            this.txtPartyName.AllowBlankInNumeric = false;
            this.txtPartyName.AllowEmptyField = false;
            this.txtPartyName.ApplyRestriction = true;
            cmAutoGenerateCode1.Condition = "";
            this.txtPartyName.AutoGenerateCode = cmAutoGenerateCode1;
            this.txtPartyName.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtPartyName.CodePrefix = "";
            this.tblComplainHeadar.SetColumnSpan(this.txtPartyName, 2);
            this.txtPartyName.ConsiderReProcess = false;
            this.txtPartyName.ControlSettings = false;
            this.txtPartyName.ControlWiseSettingId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPartyName.DocumentDetailsId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPartyName.IsFirstProcess = false;
            this.txtPartyName.IsProcessIssueWorkOrderGrid = false;
            this.txtPartyName.IsSelectEquipmentOnlyIfSetForThisProcess = false;
            this.txtPartyName.ItemMasterIdForSearchBatchNo = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPartyName.Location = new System.Drawing.Point(79, 3);
            this.txtPartyName.MaxLength = 50;
            this.txtPartyName.MRSAgainstWorkOrderId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPartyName.Name = "txtPartyName";
            this.txtPartyName.OtherBranchGodownMasterId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPartyName.ProcessMasterId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPartyName.ReCalculateBasedOnDefaultValue = false;
            cmSearch1.AttendanceDate = null;
            cmSearch1.CompulsorySelection = true;
            cmSearch1.Condition = "";
            cmSearch1.EmployeeAccountMasterId = new decimal(new int[] { 0, 0, 0, 0 });
            cmSearch1.ImportFilePath = "";
            cmSearch1.IsDailyAttendance = false;
            cmSearch1.IsMultiSelect = false;
            cmSearch1.IsOpenSearch = true;
            cmSearch1.SearchOnlyLastNode = true;
            cmSearch1.ShiftSetupId = new decimal(new int[] { 0, 0, 0, 0 });
            cmSearch1.Source = VellaNo.Presentation.Windows.Controls.PresentationRepository.SearchFor.Party;
            this.txtPartyName.Search = cmSearch1;
            this.txtPartyName.SearchByEquipment = "";
            this.txtPartyName.SearchCriteria = "";
            this.txtPartyName.SearchForBatchNo = false;
            this.txtPartyName.SearchProcessAsPerWorkOrder = false;
            this.txtPartyName.ShowToolTip = false;
            this.txtPartyName.Size = new System.Drawing.Size(234, 20);
            this.txtPartyName.SqlQuery = "";
            cmStatusStripHelp1.Source = null;
            cmStatusStripHelp1.Text = "";
            this.txtPartyName.StatusStripHelp = cmStatusStripHelp1;
            this.txtPartyName.TabIndex = 1;
            this.txtPartyName.ToolTipText = "";
            validationOptions1.Precision = ((short)(15));
            validationOptions1.RestictionKeysData = "";
            validationOptions1.Scale = ((short)(0));
            this.txtPartyName.TypeOfEntry = validationOptions1;
            this.txtPartyName.UserWiseDisabled = false;
            this.txtPartyName.ValueChangedOfControl = false;
            this.txtPartyName.WeighbridgeSetupId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPartyName.WorkOrderDetailsId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPartyName.WorkOrderId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPartyName.WorkOrderRaisedDetailsId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtPartyName.Validating += new System.ComponentModel.CancelEventHandler(this.txtPartyName_Validating);
            // 
            // lblComplainNo
            // 
            this.lblComplainNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblComplainNo.AutoSize = true;
            this.lblComplainNo.Location = new System.Drawing.Point(3, 35);
            this.lblComplainNo.Name = "lblComplainNo";
            this.lblComplainNo.Size = new System.Drawing.Size(70, 13);
            this.lblComplainNo.TabIndex = 2;
            this.lblComplainNo.Text = "Complain No.";
            // 
            // txtComplainNo
            // 
            this.txtComplainNo.AllowAllWorkOrderProcess = false;
            this.txtComplainNo.AllowBlankInNumeric = false;
            this.txtComplainNo.AllowEmptyField = false;
            this.txtComplainNo.ApplyRestriction = true;
            cmAutoGenerateCode2.Condition = "";
            this.txtComplainNo.AutoGenerateCode = cmAutoGenerateCode2;
            this.txtComplainNo.BackColor = System.Drawing.Color.LightSkyBlue;
            this.txtComplainNo.CodePrefix = "";
            this.tblComplainHeadar.SetColumnSpan(this.txtComplainNo, 2);
            this.txtComplainNo.CompulsorySelection = false;
            this.txtComplainNo.ConsiderReProcess = false;
            this.txtComplainNo.ControlSettings = false;
            this.txtComplainNo.ControlWiseSettingId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtComplainNo.DocumentDetailsId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtComplainNo.IsFirstProcess = false;
            this.txtComplainNo.IsProcessIssueWorkOrderGrid = false;
            this.txtComplainNo.IsSelectEquipmentOnlyIfSetForThisProcess = false;
            this.txtComplainNo.ItemMasterIdForSearchBatchNo = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtComplainNo.Location = new System.Drawing.Point(79, 29);
            this.txtComplainNo.MaxLength = 50;
            this.txtComplainNo.MRSAgainstWorkOrderId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtComplainNo.Name = "txtComplainNo";
            this.txtComplainNo.OtherBranchGodownMasterId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtComplainNo.ProcessMasterId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtComplainNo.ReCalculateBasedOnDefaultValue = false;
            cmSearch2.AttendanceDate = null;
            cmSearch2.CompulsorySelection = true;
            cmSearch2.Condition = "";
            cmSearch2.EmployeeAccountMasterId = new decimal(new int[] { 0, 0, 0, 0 });
            cmSearch2.ImportFilePath = "";
            cmSearch2.IsDailyAttendance = false;
            cmSearch2.IsMultiSelect = false;
            cmSearch2.IsOpenSearch = true;
            cmSearch2.SearchOnlyLastNode = true;
            cmSearch2.ShiftSetupId = new decimal(new int[] { 0, 0, 0, 0 });
            cmSearch2.Source = VellaNo.Presentation.Windows.Controls.PresentationRepository.SearchFor.ComplainManagement;
            this.txtComplainNo.Search = cmSearch2;
            this.txtComplainNo.SearchByEquipment = "";
            this.txtComplainNo.SearchCriteria = "";
            this.txtComplainNo.SearchForBatchNo = false;
            this.txtComplainNo.SearchProcessAsPerWorkOrder = false;
            this.txtComplainNo.ShowToolTip = false;
            this.txtComplainNo.Size = new System.Drawing.Size(234, 20);
            this.txtComplainNo.SqlQuery = "";
            cmStatusStripHelp2.Source = null;
            cmStatusStripHelp2.Text = "";
            this.txtComplainNo.StatusStripHelp = cmStatusStripHelp2;
            this.txtComplainNo.TabIndex = 3;
            this.txtComplainNo.ToolTipText = "";
            validationOptions2.Precision = ((short)(15));
            validationOptions2.RestictionKeysData = "";
            validationOptions2.Scale = ((short)(0));
            this.txtComplainNo.TypeOfEntry = validationOptions2;
            this.txtComplainNo.UserWiseDisabled = false;
            this.txtComplainNo.ValueChangedOfControl = false;
            this.txtComplainNo.WeighbridgeSetupId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtComplainNo.WorkOrderDetailsId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtComplainNo.WorkOrderId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtComplainNo.WorkOrderRaisedDetailsId = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // btnGetData
            // 
            this.btnGetData.AutoSize = true;
            this.btnGetData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(92)))), ((int)(((byte)(155)))));
            this.btnGetData.Condition = "";
            this.btnGetData.DatasourceForOtherInfo = null;
            this.btnGetData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetData.ForeColor = System.Drawing.Color.White;
            this.btnGetData.Location = new System.Drawing.Point(319, 29);
            this.btnGetData.Name = "btnGetData";
            this.btnGetData.Size = new System.Drawing.Size(72, 25);
            cmStatusStripHelp3.Source = null;
            cmStatusStripHelp3.Text = "";
            this.btnGetData.StatusStripHelp = cmStatusStripHelp3;
            this.btnGetData.TabIndex = 4;
            this.btnGetData.TableName = VellaNo.Presentation.Windows.Controls.PresentationRepository.SearchFor.Common;
            this.btnGetData.Text = "&Get Data";
            this.btnGetData.UseVisualStyleBackColor = true;
            this.btnGetData.Click += new System.EventHandler(this.btnGetData_Click);
            // 
            // tabpgMaterialUsed
            // 
            this.tabpgMaterialUsed.Controls.Add(this.splitContainer1);
            this.tabpgMaterialUsed.Location = new System.Drawing.Point(4, 19);
            this.tabpgMaterialUsed.Name = "tabpgMaterialUsed";
            this.tabpgMaterialUsed.Padding = new System.Windows.Forms.Padding(3);
            this.tabpgMaterialUsed.Size = new System.Drawing.Size(907, 279);
            this.tabpgMaterialUsed.TabIndex = 9;
            this.tabpgMaterialUsed.Text = "Material Used";
            this.tabpgMaterialUsed.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dgvEmployeeListDetails);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgvMaterialIssueDetails);
            this.splitContainer1.Size = new System.Drawing.Size(901, 273);
            this.splitContainer1.SplitterDistance = 298;
            this.splitContainer1.TabIndex = 0;
            // 
            // dgvEmployeeListDetails
            // 
            this.dgvEmployeeListDetails.BarCodeSearch = false;
            this.dgvEmployeeListDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgvEmployeeListDetails.DataGridView.AllowIssueItemWithZero = false;
            this.dgvEmployeeListDetails.DataGridView.AllowUserToAddRows = false;
            this.dgvEmployeeListDetails.DataGridView.AllowUserToDeleteRows = false;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(237)))), ((int)(((byte)(255)))));
            this.dgvEmployeeListDetails.DataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvEmployeeListDetails.DataGridView.ApplicableFormId = ((short)(0));
            this.dgvEmployeeListDetails.DataGridView.AvailableStockColumnName = "";
            this.dgvEmployeeListDetails.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvEmployeeListDetails.DataGridView.BatchDetailGrid = null;
            this.dgvEmployeeListDetails.DataGridView.BatchSelectionCriteriaObj = null;
            this.dgvEmployeeListDetails.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvEmployeeListDetails.DataGridView.CalculateDetailsTaxStructure = false;
            this.dgvEmployeeListDetails.DataGridView.CarryForwardProvisionalExpense = true;
            this.dgvEmployeeListDetails.DataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dgvEmployeeListDetails.DataGridView.ClickOnColumnHeader = false;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(234)))));
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvEmployeeListDetails.DataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvEmployeeListDetails.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] { 0, 0, 0, 0 });
            this.dgvEmployeeListDetails.DataGridView.Criteria = "";
            this.dgvEmployeeListDetails.DataGridView.CurrentlySelectedItem = null;
            this.dgvEmployeeListDetails.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEmployeeListDetails.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvEmployeeListDetails.DataGridView.GridNo = ((byte)(2));
            this.dgvEmployeeListDetails.DataGridView.GridSchemaDetails = null;
            this.dgvEmployeeListDetails.DataGridView.GridType = VellaNo.Global.GlobalRepository.GridNames.IndentEntryGrid;
            this.dgvEmployeeListDetails.DataGridView.HaveBatchDetailsTable = true;
            this.dgvEmployeeListDetails.DataGridView.ImportFilePath = "";
            this.dgvEmployeeListDetails.DataGridView.IsLastRow = false;
            this.dgvEmployeeListDetails.DataGridView.IsSkipFormulaofExecution = false;
            this.dgvEmployeeListDetails.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvEmployeeListDetails.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvEmployeeListDetails.DataGridView.Name = "";
            this.dgvEmployeeListDetails.DataGridView.ParentGrid = null;
            this.dgvEmployeeListDetails.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("dgvEmployeeListDetails.DataGridView.ParentGridNames")));
            this.dgvEmployeeListDetails.DataGridView.PreviousDocumentDetailTableName = "";
            this.dgvEmployeeListDetails.DataGridView.SearchCondition = "";
            this.dgvEmployeeListDetails.DataGridView.SelectedBatchInViewMode = null;
            this.dgvEmployeeListDetails.DataGridView.SelectedBatchTableList = ((System.Collections.Hashtable)(resources.GetObject("dgvEmployeeListDetails.DataGridView.SelectedBatchTableList")));
            this.dgvEmployeeListDetails.DataGridView.Size = new System.Drawing.Size(294, 199);
            this.dgvEmployeeListDetails.DataGridView.StockType = VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock.Item;
            this.dgvEmployeeListDetails.DataGridView.SubParentGrid = null;
            this.dgvEmployeeListDetails.DataGridView.TabIndex = 0;
            this.dgvEmployeeListDetails.DataGridView.ValidateColumnName = "";
            this.dgvEmployeeListDetails.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.All;
            this.dgvEmployeeListDetails.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.dgvEmployeeListDetails.DataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvEmployeeListDetails_DataGridView_CellBeginEdit);
            this.dgvEmployeeListDetails.DataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEmployeeListDetails_DataGridView_CellEndEdit);
            this.dgvEmployeeListDetails.DataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvEmployeeListDetails_DataGridView_CellValidating);
            this.dgvEmployeeListDetails.DataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEmployeeListDetails_DataGridView_CellValueChanged);
            this.dgvEmployeeListDetails.DataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEmployeeListDetails_DataGridView_RowEnter);
            this.dgvEmployeeListDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEmployeeListDetails.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.dgvEmployeeListDetails.GridTitleAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dgvEmployeeListDetails.GridTitleBackColor = System.Drawing.Color.Transparent;
            this.dgvEmployeeListDetails.GridTitleForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvEmployeeListDetails.GridTitlePadding = new System.Windows.Forms.Padding(0);
            this.dgvEmployeeListDetails.GridTitleText = "Employee List";
            this.dgvEmployeeListDetails.HelpTextBackColor = System.Drawing.Color.Transparent;
            this.dgvEmployeeListDetails.HelpTextForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvEmployeeListDetails.Location = new System.Drawing.Point(0, 0);
            this.dgvEmployeeListDetails.MinimumSize = new System.Drawing.Size(150, 50);
            this.dgvEmployeeListDetails.Name = "dgvEmployeeListDetails";
            this.dgvEmployeeListDetails.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.dgvEmployeeListDetails.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.dgvEmployeeListDetails.SelectedRecordCount = "";
            this.dgvEmployeeListDetails.SetSerachText = false;
            this.dgvEmployeeListDetails.Size = new System.Drawing.Size(298, 273);
            this.dgvEmployeeListDetails.SplitterDistance = 223;
            this.dgvEmployeeListDetails.TabIndex = 0;
            // 
            // dgvMaterialIssueDetails
            // 
            this.dgvMaterialIssueDetails.BarCodeSearch = false;
            this.dgvMaterialIssueDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgvMaterialIssueDetails.DataGridView.AllowIssueItemWithZero = false;
            this.dgvMaterialIssueDetails.DataGridView.AllowUserToAddRows = false;
            this.dgvMaterialIssueDetails.DataGridView.AllowUserToDeleteRows = false;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(237)))), ((int)(((byte)(255)))));
            this.dgvMaterialIssueDetails.DataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvMaterialIssueDetails.DataGridView.ApplicableFormId = ((short)(0));
            this.dgvMaterialIssueDetails.DataGridView.AvailableStockColumnName = "";
            this.dgvMaterialIssueDetails.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvMaterialIssueDetails.DataGridView.BatchDetailGrid = null;
            this.dgvMaterialIssueDetails.DataGridView.BatchSelectionCriteriaObj = null;
            this.dgvMaterialIssueDetails.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvMaterialIssueDetails.DataGridView.CalculateDetailsTaxStructure = false;
            this.dgvMaterialIssueDetails.DataGridView.CarryForwardProvisionalExpense = true;
            this.dgvMaterialIssueDetails.DataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dgvMaterialIssueDetails.DataGridView.ClickOnColumnHeader = false;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(234)))));
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMaterialIssueDetails.DataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvMaterialIssueDetails.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] { 0, 0, 0, 0 });
            this.dgvMaterialIssueDetails.DataGridView.Criteria = "";
            this.dgvMaterialIssueDetails.DataGridView.CurrentlySelectedItem = null;
            this.dgvMaterialIssueDetails.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMaterialIssueDetails.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvMaterialIssueDetails.DataGridView.GridNo = ((byte)(3));
            this.dgvMaterialIssueDetails.DataGridView.GridSchemaDetails = null;
            this.dgvMaterialIssueDetails.DataGridView.GridType = VellaNo.Global.GlobalRepository.GridNames.IndentEntryGrid;
            this.dgvMaterialIssueDetails.DataGridView.HaveBatchDetailsTable = true;
            this.dgvMaterialIssueDetails.DataGridView.ImportFilePath = "";
            this.dgvMaterialIssueDetails.DataGridView.IsLastRow = false;
            this.dgvMaterialIssueDetails.DataGridView.IsSkipFormulaofExecution = false;
            this.dgvMaterialIssueDetails.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvMaterialIssueDetails.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvMaterialIssueDetails.DataGridView.Name = "";
            this.dgvMaterialIssueDetails.DataGridView.ParentGrid = null;
            this.dgvMaterialIssueDetails.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("dgvMaterialIssueDetails.DataGridView.ParentGridNames")));
            this.dgvMaterialIssueDetails.DataGridView.PreviousDocumentDetailTableName = "";
            this.dgvMaterialIssueDetails.DataGridView.SearchCondition = "";
            this.dgvMaterialIssueDetails.DataGridView.SelectedBatchInViewMode = null;
            this.dgvMaterialIssueDetails.DataGridView.SelectedBatchTableList = ((System.Collections.Hashtable)(resources.GetObject("dgvMaterialIssueDetails.DataGridView.SelectedBatchTableList")));
            this.dgvMaterialIssueDetails.DataGridView.Size = new System.Drawing.Size(595, 199);
            this.dgvMaterialIssueDetails.DataGridView.StockType = VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock.Item;
            this.dgvMaterialIssueDetails.DataGridView.SubParentGrid = null;
            this.dgvMaterialIssueDetails.DataGridView.TabIndex = 0;
            this.dgvMaterialIssueDetails.DataGridView.UniqueIdColumnName = "VisitReportId";
            this.dgvMaterialIssueDetails.DataGridView.ValidateColumnName = "";
            this.dgvMaterialIssueDetails.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.All;
            this.dgvMaterialIssueDetails.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.dgvMaterialIssueDetails.DataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvMaterialIssueDetails_DataGridView_CellBeginEdit);
            this.dgvMaterialIssueDetails.DataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMaterialIssueDetails_DataGridView_CellEndEdit);
            this.dgvMaterialIssueDetails.DataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvMaterialIssueDetails_DataGridView_CellValidating);
            this.dgvMaterialIssueDetails.DataGridView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvMaterialIssueDetails_DataGridView_DataBindingComplete);
            this.dgvMaterialIssueDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMaterialIssueDetails.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.dgvMaterialIssueDetails.GridTitleAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dgvMaterialIssueDetails.GridTitleBackColor = System.Drawing.Color.Transparent;
            this.dgvMaterialIssueDetails.GridTitleForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvMaterialIssueDetails.GridTitlePadding = new System.Windows.Forms.Padding(0);
            this.dgvMaterialIssueDetails.GridTitleText = "Material Issued Details";
            this.dgvMaterialIssueDetails.HelpTextBackColor = System.Drawing.Color.Transparent;
            this.dgvMaterialIssueDetails.HelpTextForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvMaterialIssueDetails.Location = new System.Drawing.Point(0, 0);
            this.dgvMaterialIssueDetails.MinimumSize = new System.Drawing.Size(150, 50);
            this.dgvMaterialIssueDetails.Name = "dgvMaterialIssueDetails";
            this.dgvMaterialIssueDetails.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.dgvMaterialIssueDetails.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.dgvMaterialIssueDetails.SelectedRecordCount = "";
            this.dgvMaterialIssueDetails.SetSerachText = false;
            this.dgvMaterialIssueDetails.Size = new System.Drawing.Size(599, 273);
            this.dgvMaterialIssueDetails.SplitterDistance = 223;
            this.dgvMaterialIssueDetails.TabIndex = 0;
            // 
            // dgvComplainManagementDetails
            // 
            this.dgvComplainManagementDetails.BarCodeSearch = false;
            this.dgvComplainManagementDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgvComplainManagementDetails.DataGridView.AllowIssueItemWithZero = false;
            this.dgvComplainManagementDetails.DataGridView.AllowUserToAddRows = false;
            this.dgvComplainManagementDetails.DataGridView.AllowUserToDeleteRows = false;
            this.dgvComplainManagementDetails.DataGridView.AllowUserToOrderColumns = false;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(237)))), ((int)(((byte)(255)))));
            this.dgvComplainManagementDetails.DataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvComplainManagementDetails.DataGridView.AmountColumnName = "ItemAmount";
            this.dgvComplainManagementDetails.DataGridView.ApplicableFormId = ((short)(0));
            this.dgvComplainManagementDetails.DataGridView.AvailableStockColumnName = "";
            this.dgvComplainManagementDetails.DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dgvComplainManagementDetails.DataGridView.BatchDetailGrid = null;
            this.dgvComplainManagementDetails.DataGridView.BatchSelectionCriteriaObj = null;
            this.dgvComplainManagementDetails.DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvComplainManagementDetails.DataGridView.CalculateDetailsTaxStructure = false;
            this.dgvComplainManagementDetails.DataGridView.CarryForwardProvisionalExpense = true;
            this.dgvComplainManagementDetails.DataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dgvComplainManagementDetails.DataGridView.ClickOnColumnHeader = false;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(191)))), ((int)(((byte)(234)))));
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvComplainManagementDetails.DataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.dgvComplainManagementDetails.DataGridView.CostGroupMasterIdForBatch = new decimal(new int[] { 0, 0, 0, 0 });
            this.dgvComplainManagementDetails.DataGridView.Criteria = "";
            this.dgvComplainManagementDetails.DataGridView.CurrentlySelectedItem = null;
            this.dgvComplainManagementDetails.DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvComplainManagementDetails.DataGridView.GetSelectedCostCenterDataInBatch = false;
            this.dgvComplainManagementDetails.DataGridView.GridNo = ((byte)(1));
            this.dgvComplainManagementDetails.DataGridView.GridSchemaDetails = null;
            this.dgvComplainManagementDetails.DataGridView.GridType = VellaNo.Global.GlobalRepository.GridNames.IndentEntryGrid;
            this.dgvComplainManagementDetails.DataGridView.HaveBatchDetailsTable = true;
            this.dgvComplainManagementDetails.DataGridView.ImportFilePath = "";
            this.dgvComplainManagementDetails.DataGridView.IsLastRow = false;
            this.dgvComplainManagementDetails.DataGridView.IsSkipFormulaofExecution = false;
            this.dgvComplainManagementDetails.DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dgvComplainManagementDetails.DataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dgvComplainManagementDetails.DataGridView.Name = "";
            this.dgvComplainManagementDetails.DataGridView.ParentGrid = null;
            this.dgvComplainManagementDetails.DataGridView.ParentGridNames = ((System.Collections.Specialized.StringCollection)(resources.GetObject("dgvComplainManagementDetails.DataGridView.ParentGridNames")));
            this.dgvComplainManagementDetails.DataGridView.PreviousDocumentDetailTableName = "";
            this.dgvComplainManagementDetails.DataGridView.SearchCondition = "";
            this.dgvComplainManagementDetails.DataGridView.SelectedBatchInViewMode = null;
            this.dgvComplainManagementDetails.DataGridView.SelectedBatchTableList = ((System.Collections.Hashtable)(resources.GetObject("dgvComplainManagementDetails.DataGridView.SelectedBatchTableList")));
            this.dgvComplainManagementDetails.DataGridView.Size = new System.Drawing.Size(905, 181);
            this.dgvComplainManagementDetails.DataGridView.StockType = VellaNo.Presentation.Windows.Controls.CMDataGridView.TypeofStock.Item;
            this.dgvComplainManagementDetails.DataGridView.SubParentGrid = null;
            this.dgvComplainManagementDetails.DataGridView.TabIndex = 0;
            this.dgvComplainManagementDetails.DataGridView.ValidateColumnName = "Selection";
            this.dgvComplainManagementDetails.DataGridView.ValidateColumnTypeValue = VellaNo.Presentation.Windows.Controls.CMDataGridView.ValidateColumnType.All;
            this.dgvComplainManagementDetails.DataGridView.ValidateUnitOrAlternateUnitQuantity = true;
            this.dgvComplainManagementDetails.DataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvComplainManagementDetails_DataGridView_CellBeginEdit);
            this.dgvComplainManagementDetails.DataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvComplainManagementDetails_DataGridView_CellEndEdit);
            this.dgvComplainManagementDetails.DataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvComplainManagementDetails_DataGridView_CellValidating);
            this.dgvComplainManagementDetails.DataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvComplainManagementDetails_DataGridView_CellValueChanged);
            this.dgvComplainManagementDetails.DataGridView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvComplainManagementDetails_DataGridView_DataBindingComplete);
            this.dgvComplainManagementDetails.DataGridView.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvComplainManagementDetails_DataGridView_RowValidating);
            this.dgvComplainManagementDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvComplainManagementDetails.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.dgvComplainManagementDetails.GridTitleAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.dgvComplainManagementDetails.GridTitleBackColor = System.Drawing.Color.Transparent;
            this.dgvComplainManagementDetails.GridTitleForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvComplainManagementDetails.GridTitlePadding = new System.Windows.Forms.Padding(0);
            this.dgvComplainManagementDetails.GridTitleText = "Complain Managment Details";
            this.dgvComplainManagementDetails.HelpTextBackColor = System.Drawing.Color.Transparent;
            this.dgvComplainManagementDetails.HelpTextForeColor = System.Drawing.SystemColors.ControlText;
            this.dgvComplainManagementDetails.Location = new System.Drawing.Point(3, 3);
            this.dgvComplainManagementDetails.MinimumSize = new System.Drawing.Size(150, 50);
            this.dgvComplainManagementDetails.Name = "dgvComplainManagementDetails";
            this.dgvComplainManagementDetails.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.dgvComplainManagementDetails.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.dgvComplainManagementDetails.SelectedRecordCount = "";
            this.dgvComplainManagementDetails.SetSerachText = false;
            this.dgvComplainManagementDetails.Size = new System.Drawing.Size(909, 237);
            this.dgvComplainManagementDetails.SplitterDistance = 205;
            this.dgvComplainManagementDetails.TabIndex = 0;
            // 
            // tabpgMaintainance
            // 
            this.tabpgMaintainance.Controls.Add(this.tlpnlCauseAndactionDetail);
            this.tabpgMaintainance.Location = new System.Drawing.Point(4, 19);
            this.tabpgMaintainance.Name = "tabpgMaintainance";
            this.tabpgMaintainance.Padding = new System.Windows.Forms.Padding(3);
            this.tabpgMaintainance.Size = new System.Drawing.Size(915, 243);
            this.tabpgMaintainance.TabIndex = 10;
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
            this.tlpnlCauseAndactionDetail.Size = new System.Drawing.Size(909, 237);
            this.tlpnlCauseAndactionDetail.TabIndex = 2;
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
            cmStatusStripHelp4.Source = null;
            cmStatusStripHelp4.Text = "";
            this.btnAdd.StatusStripHelp = cmStatusStripHelp4;
            this.btnAdd.TabIndex = 6;
            this.btnAdd.TableName = VellaNo.Presentation.Windows.Controls.PresentationRepository.SearchFor.Common;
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
            this.cboAction.ControlWiseSettingId = new decimal(new int[] { 0, 0, 0, 0 });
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
            cmStatusStripHelp5.Source = null;
            cmStatusStripHelp5.Text = "";
            this.cboAction.StatusStripHelp = cmStatusStripHelp5;
            this.cboAction.TabIndex = 5;
            this.cboAction.Tag = "Action";
            validationOptions3.Precision = ((short)(15));
            validationOptions3.RestictionKeysData = "";
            validationOptions3.Scale = ((short)(0));
            this.cboAction.TypeOfEntry = validationOptions3;
            this.cboAction.UserWiseDisabled = false;
            this.cboAction.ValueChangedOfControl = false;
            this.cboAction.WeighbridgeSetupId = new decimal(new int[] { 0, 0, 0, 0 });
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
            this.cboArea.ControlWiseSettingId = new decimal(new int[] { 0, 0, 0, 0 });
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
            cmStatusStripHelp6.Source = null;
            cmStatusStripHelp6.Text = "";
            this.cboArea.StatusStripHelp = cmStatusStripHelp6;
            this.cboArea.TabIndex = 1;
            this.cboArea.Tag = "Area";
            validationOptions4.Precision = ((short)(15));
            validationOptions4.RestictionKeysData = "";
            validationOptions4.Scale = ((short)(0));
            this.cboArea.TypeOfEntry = validationOptions4;
            this.cboArea.UserWiseDisabled = false;
            this.cboArea.ValueChangedOfControl = false;
            this.cboArea.WeighbridgeSetupId = new decimal(new int[] { 0, 0, 0, 0 });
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
            this.cboCause.ControlWiseSettingId = new decimal(new int[] { 0, 0, 0, 0 });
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
            cmStatusStripHelp7.Source = null;
            cmStatusStripHelp7.Text = "";
            this.cboCause.StatusStripHelp = cmStatusStripHelp7;
            this.cboCause.TabIndex = 3;
            this.cboCause.Tag = "Cause";
            validationOptions5.Precision = ((short)(15));
            validationOptions5.RestictionKeysData = "";
            validationOptions5.Scale = ((short)(0));
            this.cboCause.TypeOfEntry = validationOptions5;
            this.cboCause.UserWiseDisabled = false;
            this.cboCause.ValueChangedOfControl = false;
            this.cboCause.WeighbridgeSetupId = new decimal(new int[] { 0, 0, 0, 0 });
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
            cmAutoGenerateCode3.Condition = "";
            this.txtAction.AutoGenerateCode = cmAutoGenerateCode3;
            this.txtAction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.txtAction.CodePrefix = "";
            this.txtAction.ConsiderReProcess = false;
            this.txtAction.ControlSettings = false;
            this.txtAction.ControlWiseSettingId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAction.DocumentDetailsId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtAction.IsFirstProcess = false;
            this.txtAction.IsProcessIssueWorkOrderGrid = false;
            this.txtAction.IsSelectEquipmentOnlyIfSetForThisProcess = false;
            this.txtAction.ItemMasterIdForSearchBatchNo = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtAction.Location = new System.Drawing.Point(500, 34);
            this.txtAction.MRSAgainstWorkOrderId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtAction.Multiline = true;
            this.txtAction.Name = "txtAction";
            this.txtAction.OtherBranchGodownMasterId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtAction.ProcessMasterId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtAction.ReCalculateBasedOnDefaultValue = false;
            this.txtAction.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            cmSearch3.AttendanceDate = null;
            cmSearch3.CompulsorySelection = true;
            cmSearch3.Condition = "";
            cmSearch3.EmployeeAccountMasterId = new decimal(new int[] { 0, 0, 0, 0 });
            cmSearch3.ImportFilePath = "";
            cmSearch3.IsDailyAttendance = false;
            cmSearch3.IsMultiSelect = false;
            cmSearch3.IsOpenSearch = true;
            cmSearch3.SearchOnlyLastNode = true;
            cmSearch3.ShiftSetupId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtAction.Search = cmSearch3;
            this.txtAction.SearchByEquipment = "";
            this.txtAction.SearchCriteria = "";
            this.txtAction.SearchForBatchNo = false;
            this.txtAction.SearchProcessAsPerWorkOrder = false;
            this.txtAction.ShowToolTip = false;
            this.txtAction.Size = new System.Drawing.Size(174, 83);
            this.txtAction.SqlQuery = "";
            cmStatusStripHelp8.Source = null;
            cmStatusStripHelp8.Text = "";
            this.txtAction.StatusStripHelp = cmStatusStripHelp8;
            this.txtAction.TabIndex = 9;
            this.txtAction.ToolTipText = "";
            validationOptions6.Precision = ((short)(15));
            validationOptions6.RestictionKeysData = "";
            validationOptions6.Scale = ((short)(0));
            this.txtAction.TypeOfEntry = validationOptions6;
            this.txtAction.UserWiseDisabled = false;
            this.txtAction.ValueChangedOfControl = false;
            this.txtAction.WeighbridgeSetupId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtAction.WorkOrderDetailsId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtAction.WorkOrderId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtAction.WorkOrderRaisedDetailsId = new decimal(new int[] { 0, 0, 0, 0 });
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
            cmAutoGenerateCode4.Condition = "";
            this.txtCause.AutoGenerateCode = cmAutoGenerateCode4;
            this.txtCause.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.txtCause.CodePrefix = "";
            this.txtCause.ConsiderReProcess = false;
            this.txtCause.ControlSettings = false;
            this.txtCause.ControlWiseSettingId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtCause.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCause.DocumentDetailsId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtCause.IsFirstProcess = false;
            this.txtCause.IsProcessIssueWorkOrderGrid = false;
            this.txtCause.IsSelectEquipmentOnlyIfSetForThisProcess = false;
            this.txtCause.ItemMasterIdForSearchBatchNo = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtCause.Location = new System.Drawing.Point(269, 34);
            this.txtCause.MRSAgainstWorkOrderId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtCause.Multiline = true;
            this.txtCause.Name = "txtCause";
            this.txtCause.OtherBranchGodownMasterId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtCause.ProcessMasterId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtCause.ReCalculateBasedOnDefaultValue = false;
            this.txtCause.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            cmSearch4.AttendanceDate = null;
            cmSearch4.CompulsorySelection = true;
            cmSearch4.Condition = "";
            cmSearch4.EmployeeAccountMasterId = new decimal(new int[] { 0, 0, 0, 0 });
            cmSearch4.ImportFilePath = "";
            cmSearch4.IsDailyAttendance = false;
            cmSearch4.IsMultiSelect = false;
            cmSearch4.IsOpenSearch = true;
            cmSearch4.SearchOnlyLastNode = true;
            cmSearch4.ShiftSetupId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtCause.Search = cmSearch4;
            this.txtCause.SearchByEquipment = "";
            this.txtCause.SearchCriteria = "";
            this.txtCause.SearchForBatchNo = false;
            this.txtCause.SearchProcessAsPerWorkOrder = false;
            this.txtCause.ShowToolTip = false;
            this.txtCause.Size = new System.Drawing.Size(182, 83);
            this.txtCause.SqlQuery = "";
            cmStatusStripHelp9.Source = null;
            cmStatusStripHelp9.Text = "";
            this.txtCause.StatusStripHelp = cmStatusStripHelp9;
            this.txtCause.TabIndex = 8;
            this.txtCause.ToolTipText = "";
            validationOptions7.Precision = ((short)(15));
            validationOptions7.RestictionKeysData = "";
            validationOptions7.Scale = ((short)(0));
            this.txtCause.TypeOfEntry = validationOptions7;
            this.txtCause.UserWiseDisabled = false;
            this.txtCause.ValueChangedOfControl = false;
            this.txtCause.WeighbridgeSetupId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtCause.WorkOrderDetailsId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtCause.WorkOrderId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtCause.WorkOrderRaisedDetailsId = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // txtArea
            // 
            this.txtArea.AllowAllWorkOrderProcess = false;
            this.txtArea.AllowBlankInNumeric = false;
            this.txtArea.ApplyRestriction = true;
            cmAutoGenerateCode5.Condition = "";
            this.txtArea.AutoGenerateCode = cmAutoGenerateCode5;
            this.txtArea.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.txtArea.CodePrefix = "";
            this.txtArea.ConsiderReProcess = false;
            this.txtArea.ControlSettings = false;
            this.txtArea.ControlWiseSettingId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtArea.DocumentDetailsId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtArea.IsFirstProcess = false;
            this.txtArea.IsProcessIssueWorkOrderGrid = false;
            this.txtArea.IsSelectEquipmentOnlyIfSetForThisProcess = false;
            this.txtArea.ItemMasterIdForSearchBatchNo = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtArea.Location = new System.Drawing.Point(38, 34);
            this.txtArea.MRSAgainstWorkOrderId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtArea.Multiline = true;
            this.txtArea.Name = "txtArea";
            this.txtArea.OtherBranchGodownMasterId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtArea.ProcessMasterId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtArea.ReCalculateBasedOnDefaultValue = false;
            this.txtArea.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            cmSearch5.AttendanceDate = null;
            cmSearch5.CompulsorySelection = true;
            cmSearch5.Condition = "";
            cmSearch5.EmployeeAccountMasterId = new decimal(new int[] { 0, 0, 0, 0 });
            cmSearch5.ImportFilePath = "";
            cmSearch5.IsDailyAttendance = false;
            cmSearch5.IsMultiSelect = false;
            cmSearch5.IsOpenSearch = true;
            cmSearch5.SearchOnlyLastNode = true;
            cmSearch5.ShiftSetupId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtArea.Search = cmSearch5;
            this.txtArea.SearchByEquipment = "";
            this.txtArea.SearchCriteria = "";
            this.txtArea.SearchForBatchNo = false;
            this.txtArea.SearchProcessAsPerWorkOrder = false;
            this.txtArea.ShowToolTip = false;
            this.txtArea.Size = new System.Drawing.Size(182, 83);
            this.txtArea.SqlQuery = "";
            cmStatusStripHelp10.Source = null;
            cmStatusStripHelp10.Text = "";
            this.txtArea.StatusStripHelp = cmStatusStripHelp10;
            this.txtArea.TabIndex = 7;
            this.txtArea.ToolTipText = "";
            validationOptions8.Precision = ((short)(15));
            validationOptions8.RestictionKeysData = "";
            validationOptions8.Scale = ((short)(0));
            this.txtArea.TypeOfEntry = validationOptions8;
            this.txtArea.UserWiseDisabled = false;
            this.txtArea.ValueChangedOfControl = false;
            this.txtArea.WeighbridgeSetupId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtArea.WorkOrderDetailsId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtArea.WorkOrderId = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtArea.WorkOrderRaisedDetailsId = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // winfVisitReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(923, 461);
            this.FormName = "VisitReport";
            this.Name = "winfVisitReport";
            this.TableName = "VisitReport";
            this.Text = "winfVisitReport";
            this.Load += new System.EventHandler(this.winfVisitReport_Load);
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
            this.tblComplainHeadar.ResumeLayout(false);
            this.tblComplainHeadar.PerformLayout();
            this.tabpgMaterialUsed.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmployeeListDetails.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmployeeListDetails)).EndInit();
            this.dgvEmployeeListDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialIssueDetails.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaterialIssueDetails)).EndInit();
            this.dgvMaterialIssueDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvComplainManagementDetails.DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComplainManagementDetails)).EndInit();
            this.dgvComplainManagementDetails.ResumeLayout(false);
            this.tabpgMaintainance.ResumeLayout(false);
            this.tabpgMaintainance.PerformLayout();
            this.tlpnlCauseAndactionDetail.ResumeLayout(false);
            this.tlpnlCauseAndactionDetail.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

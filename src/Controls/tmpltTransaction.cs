/*
 * Builds a document form entirely in code, loads its header lists, form-wise options and
 * document-level user-defined fields, and drives a document through Add, View, Edit and Delete by
 * calling virtual hooks that derived forms override. TransactionProperties holds the header
 * values. SyncTransactionProperties refreshes it from the header controls whenever a header combo
 * or the date changes, and again at the start of Save, View and CommonValidations. Save commits
 * and checks every grid, runs the mode's hooks and SaveEntry, and then calls View with the saved
 * number. View runs GetObject and RetrieveEntry, shows the header and locks it, and collects the
 * reasons that block Edit or Delete. CurrentMode controls which toolbar actions proceed. Every
 * toolbar click and the document-number Enter key go through Run, which logs and shows any
 * exception instead of letting it escape.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using VellaNo.Business.Entitites;
using VellaNo.Business.Logic;
using VellaNo.Global;

namespace VellaNo.Presentation.Windows.Controls
{
    /// <summary>
    /// The document template: header (company, branch, category, division, document and serial
    /// number, date), tabs, terms and the toolbar that drives a document through the hooks the
    /// forms override: New, Save (Add or Edit), View by document number, Edit, Delete, Options,
    /// Close.
    /// </summary>
    public class tmpltTransaction : Form
    {
        #region Controls

        /// <summary>
        /// Every control field below is created in BuildControls, which the constructor calls
        /// before LoadHeader or any hook touches them.
        /// </summary>
        protected Panel panBody;
        protected SplitContainer splitAllControls;
        protected SplitContainer splitHeader;
        protected SplitContainer splitcontMoreDetails;
        protected TableLayoutPanel tlpnlHeader;
        protected TableLayoutPanel tlpnlOCRButtons;
        protected TabControl tabctrlTransactionTabs;
        protected TabPage tabpgGeneralDetails;
        protected TabPage tabpgTransportDetails;
        protected TabPage tabpgTransactionType;
        protected TabPage tabpgPaymentTerm;
        protected TabPage tabpgItemSpecification;
        protected TabPage tabpgTermsandCondition;
        protected TabPage tabpgFinanceEffect;
        protected TabPage tabpgEventDetails;
        protected TabPage tabpgProvisionalExpense;
        protected TabPage tabpgAdvanceTaxAdjustment;
        protected ErrorProvider errpErrorProvider;
        protected UserControl ttTaxStructure;
        protected UserControl ptPaymentTerms;
        protected CMDataGridViewDescriptive dgvProvisionalExpenseDocumentLevel;
        protected CMDataGridViewDescriptive dgvProvisionalExpenseItemLevel;
        protected Button btnNew;
        protected Button btnSave;
        protected Button btnView;
        protected Button btnEdit;
        protected Button btnDelete;
        protected Button btnCopy;
        protected Button btnAmend;
        protected Button btnOptions;
        protected Button btnClose;
        protected Button btnTermsFromSource;
        protected CMComboBox cboCompany;
        protected CMComboBox cboBranch;
        protected CMComboBox cboCategory;
        protected CMComboBox cboDivision;
        protected CMComboBox cboCurrency;
        protected TextBox txtDocNo;
        protected TextBox txtSerialNo;
        protected DateTimePicker dtpDocDate;
        protected CMRichTextBox rchtxtTerms1;
        protected CMRichTextBox rchtxtTerms2;
        protected Label lblCurrency;
        protected Label lblBranchConversion;
        protected TextBox txtBranchConversion;
        protected Label lblCompnayCurrency;
        protected TextBox txtCompanyConversion;
        protected Label lblBranchCurrency;
        protected Label lblCompanyConversion;
        protected Label lblBaseCurrencyValue;
        protected Label lblTransactionType;
        protected TextBox txtTransactionType;
        protected Label lblDisableReason;
        protected FlowLayoutPanel flpLegend;
        /// <summary>
        /// These tables start empty rather than null, so a derived form can read them before it
        /// fills them.
        /// </summary>
        protected DataTable dtAuthorizedOrderIds = new DataTable();
        protected DataTable pvdtRefranceForAutoInterBranch = new DataTable();
        protected DataTable pvdtOldAdjustmentDetails = new DataTable();
        protected DataTable dtEmailTracking = new DataTable();
        protected DataTable pvdtGridCriteria = new DataTable();
        protected DataTable pvdtGridSchemaDetails = new DataTable();
        protected DataTable pvdtUserWiseControlRights = new DataTable();
        protected DataTable dtControlListMaster = new DataTable();

        #endregion

        /// <summary>
        /// Kept only so NewDocument can pass it to the constructor of the fresh form.
        /// </summary>
        readonly int transactionCode;
        /// <summary>
        /// Set once HeaderValidation passes when the tabs are entered in Add mode, so the check is
        /// not repeated on every later entry. A form made by NewDocument starts with it false.
        /// </summary>
        bool headerValidated;
        /// <summary>
        /// False until OnShown, so the tab Enter handler ignores the focus moves the window makes
        /// while it opens.
        /// </summary>
        bool shown;
        /// <summary>
        /// True only while a WM_CLOSE message is being handled, so that ValidateChildren skips
        /// validation during close.
        /// </summary>
        bool closing;
        /// <summary>
        /// Holds one reason per line. View resets it and SetDisableReason appends to it.
        /// </summary>
        string disableReasons = string.Empty;

        #region Constructor

        /// <summary>
        /// Builds the template for a form in the given mode.
        /// </summary>
        /// <param name="formMode">Mode the form opens in</param>
        /// <param name="transactionCode">Transaction code of the document</param>
        /// <param name="formId">Unique number of the form</param>
        public tmpltTransaction(GlobalRepository.FormMode formMode, int transactionCode, short formId)
        {
            // Fields are set before BuildControls and LoadHeader because hooks and header loading
            // read FormId, CurrentMode and YearId.
            this.transactionCode = transactionCode;
            FormId = formId;
            CurrentMode = formMode;
            YearId = SessionInformation.YearId;
            // BuildControls must run before LoadHeader, which binds the combos it creates.
            BuildControls();
            // If loading fails, the error is logged and shown, and the form stays open with
            // whatever loaded before the failure. SetButtons still runs afterwards.
            try
            {
                LoadHeader();
                TransactionFormWiseOptionData = BLLGlobalFunction.GetFormWiseOptions(formId);
                UserDefinedFields = BLLUserDefFields.Get(formId);
                // Only rows whose FieldLevel is Document are kept. Select returns a separate
                // array, so removing rows while looping over it does not disturb the loop.
                foreach (DataRow field in UserDefinedFields.Select("FieldLevel <> 'Document'"))
                {
                    UserDefinedFields.Rows.Remove(field);
                }
                // The id from StartLoginDetailsTransaction is later copied into each saved entity
                // by SaveCommonControls.
                LoginDetailsTransactionId = BLLGlobalFunction.StartLoginDetailsTransaction(formId);
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
            // Edit, Delete and Amend start disabled, and Save is enabled unless the form opens in
            // View mode.
            SetButtons();
        }

        #endregion

        #region Properties

        /// <summary>
        /// View, Edit and Delete change this value. Edit and Delete proceed only while it is View.
        /// </summary>
        public GlobalRepository.FormMode CurrentMode { get; protected set; }
        public short FormId { get; }
        public decimal TransactionId { get; set; }
        public decimal YearId { get; protected set; }
        public TransactionProperties TransactionProperties { get; } = new TransactionProperties();
        public DataTable UserDefinedFields { get; protected set; } = new DataTable();
        public DataSet UDFValues { get; set; } = new DataSet();
        /// <summary>
        /// Read by Save only in Add mode, where it adds a note that the number was already used.
        /// </summary>
        public bool DocumentNoExistsOrNot { get; set; }
        public bool DeletedNumber { get; protected set; }
        public object OtherInformation { get; set; }
        /// <summary>
        /// Shown by ShowLoginDetailsTransactionIdMessage as the name of the user holding the lock.
        /// </summary>
        public string OtherUserLock { get; set; } = string.Empty;
        public decimal LoginDetailsTransactionId { get; protected set; }
        /// <summary>
        /// Each key must be a Color and each value the legend text. SetColour casts every key to
        /// Color, so any other key type throws.
        /// </summary>
        public Hashtable SpecificColour { get; set; } = new Hashtable();
        public string ActiveGridColumnName { get; set; }
        public int ActiveGridNo { get; set; }
        public bool AllowGrossAmountZero { get; set; }
        public bool AllowNetAmountZero { get; set; }
        public bool ApplicableRate { get; set; }
        public bool ShowProvisionalExpenseOption { get; protected set; }
        public MultimediaExplorerParameters MultimediaExplorerParameters { get; } = new MultimediaExplorerParameters();
        public DataRow SetupRow { get; protected set; }
        /// <summary>
        /// Reloaded after the Options button runs SetOptions, so changed options take effect
        /// without reopening the form.
        /// </summary>
        public DataTable TransactionFormWiseOptionData { get; protected set; } = new DataTable();
        public string TableName { get; set; } = string.Empty;
        public string ProjectName { get; set; } = string.Empty;
        public string FormName { get; set; } = string.Empty;
        /// <summary>Reasons, one a line, why Edit or Delete is blocked for the document shown.</summary>
        public string DisableReasons { get { return disableReasons; } }

        #endregion

        #region Hooks

        /// <summary>
        /// By default every validation passes, but SaveEntry, GetObject and DeleteEntry return
        /// false. A form that overrides none of these cannot save or delete, and View reports every
        /// number as not found.
        /// </summary>
        protected virtual bool AddValidations() { return true; }
        protected virtual bool EditValidations() { return true; }
        protected virtual bool DeleteValidations() { return true; }
        protected virtual bool SaveEntry() { return false; }
        protected virtual bool GetObject() { return false; }
        protected virtual void RetrieveEntry() { }
        protected virtual void EditEntry() { }
        protected virtual bool DeleteEntry() { return false; }
        /// <summary>
        /// Called by View after RetrieveEntry and the header are shown. Overrides call
        /// SetDisableReason to block buttons.
        /// </summary>
        protected virtual void SetGeneralDisableControlReasons() { }
        /// <summary>
        /// Runs on Save in Add mode before AddValidations, and once on the first entry into the
        /// tabs in Add mode after the form is shown.
        /// </summary>
        protected virtual bool HeaderValidation() { return true; }
        protected virtual void SetDocumentId() { }
        /// <summary>
        /// Called after a successful save and again when the form closes.
        /// </summary>
        protected virtual void ClearLoginDetailsTransactionId() { }
        protected virtual void SetOptions() { }
        protected virtual void OpenTermsAndConditionView() { }
        protected virtual void SetItemLevelTaxStructure() { }
        protected virtual void RemoveItemLevelTaxStructure() { }

        /// <summary>
        /// The template's own checks: company, branch, category and division chosen, and a
        /// document date inside the financial year.
        /// </summary>
        protected virtual bool CommonValidations()
        {
            // Syncs first so the checks read what the controls hold now, not an older copy.
            SyncTransactionProperties();
            // An id of zero or less means no selection, because SyncTransactionProperties turns a
            // null SelectedValue into 0.
            if (TransactionProperties.CompanyMasterId <= 0 || TransactionProperties.BranchGodownMasterId <= 0 || TransactionProperties.CategoryMasterId <= 0 || TransactionProperties.DivisionMasterId <= 0)
            {
                ShowMessage(ResourceText("CanNotLeftBlank", "Company, Branch, Category and Division"), MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                return false;
            }
            // BLLGlobalFunction.DateInYear decides whether the picker's date falls in the form's
            // YearId.
            if (!BLLGlobalFunction.DateInYear(YearId, dtpDocDate.Value))
            {
                // ResourceText fills only <P1>, so the <P2> placeholder of this resource text is
                // replaced here.
                ShowMessage(ResourceText("MinNotValidation", "Document Date").Replace("<P2>", "the start of the financial year, nor after its end"), MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shows the colour legend of SpecificColour.
        /// </summary>
        protected virtual void SetColour()
        {
            // Clearing first keeps repeated Views from stacking a second legend beside the first.
            flpLegend.Controls.Clear();
            foreach (DictionaryEntry entry in SpecificColour)
            {
                flpLegend.Controls.Add(new Label { AutoSize = true, BackColor = (Color)entry.Key, Text = entry.Value.ToString(), Margin = new Padding(3) });
            }
        }

        #endregion

        #region Document lifecycle

        /// <summary>
        /// Opens a fresh copy of this form in Add mode in place of this one.
        /// </summary>
        public tmpltTransaction NewDocument()
        {
            // Creates the same runtime type through its (FormMode, int, short) constructor. A
            // derived form without such a public constructor fails here, and Run catches and
            // reports the exception. A form shown in View mode is therefore replaced by a new
            // instance in Add mode.
            tmpltTransaction form = (tmpltTransaction)Activator.CreateInstance(GetType(), GlobalRepository.FormMode.Add, transactionCode, FormId);
            form.MdiParent = MdiParent;
            form.WindowState = WindowState;
            // The new form is shown only if this one is visible. It takes the same MDI parent and
            // window state.
            if (Visible)
            {
                form.Show();
            }
            // Closing this form runs OnFormClosing, which clears its login-details transaction id.
            Close();
            return form;
        }

        /// <summary>
        /// Saves the document: Add runs HeaderValidation and AddValidations, Edit runs
        /// EditValidations; then CommonValidations and SaveEntry. The saved document is shown
        /// again by its number.
        /// </summary>
        public bool Save()
        {
            try
            {
                // Form.Validate checks the control that last had focus. If its validation is
                // cancelled, nothing is saved.
                if (!Validate())
                {
                    return false;
                }
                // Walks every CMDataGridView at any depth of the control tree, not only direct
                // children.
                foreach (CMDataGridView grid in Grids(this))
                {
                    // EndEdit commits the cell being typed in, and EndCurrentEdit pushes the
                    // current row into the bound data source, so the hooks see the last
                    // keystrokes.
                    grid.EndEdit();
                    if (grid.DataSource != null)
                    {
                        grid.BindingContext[grid.DataSource].EndCurrentEdit();
                    }
                    // Read-only grids are not row-validated. The first editable grid whose current
                    // row fails stops the save.
                    if (!grid.ReadOnly && !grid.ValidateCurrentRow())
                    {
                        return false;
                    }
                    // Blank rows are removed before the hooks run so that validation and SaveEntry
                    // do not see them.
                    grid.RemoveBlankRow();
                }
                SyncTransactionProperties();
                // The mode is captured once. Add takes HeaderValidation and then AddValidations,
                // and any other mode takes EditValidations, with short-circuiting so a failed
                // check skips the rest.
                bool adding = CurrentMode == GlobalRepository.FormMode.Add;
                if (adding && !(HeaderValidation() && AddValidations()))
                {
                    return false;
                }
                if (!adding && !EditValidations())
                {
                    return false;
                }
                // CommonValidations runs after the mode-specific checks, and SaveEntry runs only
                // when it passes.
                if (!CommonValidations() || !SaveEntry())
                {
                    // After a failed common check or save, each grid gets its blank row back so
                    // the user can keep typing.
                    foreach (CMDataGridView grid in Grids(this))
                    {
                        grid.KeepBlankRow();
                    }
                    return false;
                }
                ClearLoginDetailsTransactionId();
                // For example, "Document No 25 is saved." The sentence about a reused number is
                // added only in Add mode when DocumentNoExistsOrNot is true.
                ShowMessage("Document No " + TransactionProperties.DocumentNo + " is saved." + (adding && DocumentNoExistsOrNot ? " The number entered was already used, so the next one was given." : string.Empty), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                // Save's result is View's result, so a save followed by a failed lookup returns
                // false.
                return View(TransactionProperties.DocumentNo);
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
                return false;
            }
        }

        /// <summary>
        /// Shows a saved document by its number, read-only: GetObject, RetrieveEntry, then the
        /// disable reasons, the document id and the colours.
        /// </summary>
        public bool View(string documentNo)
        {
            try
            {
                // Syncs the header first, then overrides the number with the argument, which can
                // differ from txtDocNo, as when Save passes the saved number.
                SyncTransactionProperties();
                TransactionProperties.DocumentNo = documentNo.Trim();
                // The previous mode is restored if the lookup fails, so a failed lookup from Add
                // leaves the form in Add.
                GlobalRepository.FormMode previousMode = CurrentMode;
                // Set before GetObject so the hooks already see View mode while they load.
                CurrentMode = GlobalRepository.FormMode.View;
                if (!GetObject())
                {
                    CurrentMode = previousMode;
                    ShowMessage("Document No " + documentNo + " is not found.", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return false;
                }
                // Reasons are cleared and the buttons re-enabled before the hooks run, so
                // SetGeneralDisableControlReasons can turn them off again for this document.
                disableReasons = string.Empty;
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
                btnAmend.Enabled = true;
                RetrieveEntry();
                // The header is shown after RetrieveEntry, which can fill TransactionProperties,
                // and before the disable reasons are computed.
                ApplyTransactionProperties();
                SetGeneralDisableControlReasons();
                SetDocumentId();
                SetColour();
                // txtDocNo is not part of the header lock, so another number can be typed and
                // viewed.
                EnableHeader(false);
                btnSave.Enabled = false;
                lblDisableReason.Text = disableReasons;
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
                return false;
            }
        }

        /// <summary>
        /// Opens the document shown for editing: EditValidations, then EditEntry, which takes the
        /// locks and may turn Save off again.
        /// </summary>
        public void Edit()
        {
            try
            {
                // Edit proceeds only from View mode, when no reason has blocked Edit and
                // EditValidations passes.
                if (CurrentMode != GlobalRepository.FormMode.View || !btnEdit.Enabled || !EditValidations())
                {
                    return;
                }
                CurrentMode = GlobalRepository.FormMode.Edit;
                btnSave.Enabled = true;
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                // EditEntry runs after the buttons are set, so it can turn Save off again, for
                // example when another user holds the lock.
                EditEntry();
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Deletes the document shown after the user agrees: DeleteValidations, then DeleteEntry;
        /// a fresh document takes its place.
        /// </summary>
        public bool Delete()
        {
            try
            {
                // Delete proceeds only from View mode, when no reason has blocked Delete and
                // DeleteValidations passes.
                if (CurrentMode != GlobalRepository.FormMode.View || !btnDelete.Enabled || !DeleteValidations())
                {
                    return false;
                }
                // Any answer other than Yes leaves the document and the mode unchanged.
                if (ShowMessage("Delete Document No " + TransactionProperties.DocumentNo + "?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    return false;
                }
                // Delete mode lasts only while DeleteEntry runs. A failure returns the form to
                // View.
                CurrentMode = GlobalRepository.FormMode.Delete;
                if (!DeleteEntry())
                {
                    CurrentMode = GlobalRepository.FormMode.View;
                    return false;
                }
                ShowMessage("Document No " + TransactionProperties.DocumentNo + " is deleted.", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                // A fresh Add form replaces this one, and this form closes.
                NewDocument();
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
                return false;
            }
        }

        /// <summary>
        /// The document number has the focus first: typing a number and Enter shows that
        /// document, moving on to the details starts a new one (focus that the window itself moves
        /// while it opens does not count). The form's own header keeps 600 pixels on the right.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // ActiveControl is set before base.OnLoad so the document number has the focus when
            // the form appears.
            ActiveControl = txtDocNo;
            // With FixedPanel set to Panel2, the right panel keeps its width. At a split width of
            // 940, the distance becomes 340, leaving 600 pixels on the right. Any width below 600
            // plus Panel1MinSize falls back to Panel1MinSize.
            splitHeader.SplitterDistance = Math.Max(splitHeader.Panel1MinSize, splitHeader.Width - 600);
            base.OnLoad(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Set after base.OnShown, so focus changes during the Shown event still do not trigger
            // HeaderValidation.
            shown = true;
            txtDocNo.Focus();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            try
            {
                // Errors are logged without a dialog, and base.OnFormClosing runs either way, so a
                // failure here never stops the close.
                ClearLoginDetailsTransactionId();
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, false, this);
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// A document closes without checking its controls, as its Close button, which causes no
        /// validation, does: Mono's form validates every control it holds when it closes, even
        /// ones never entered, and stays open when one refuses.
        /// </summary>
        public override bool ValidateChildren()
        {
            // While WM_CLOSE is being handled, this returns true without validating anything.
            return closing || base.ValidateChildren();
        }

        protected override void WndProc(ref Message m)
        {
            // The flag is recomputed for every message, so it stays true only while WM_CLOSE
            // itself is processed, including any ValidateChildren that the message triggers.
            closing = m.Msg == 0x0010; // WM_CLOSE
            base.WndProc(ref m);
        }

        #endregion

        #region Methods the forms call

        /// <summary>
        /// Copies the header, terms and header UDFs into the document about to be saved.
        /// </summary>
        protected void SaveCommonControls(TransactionEntity entity)
        {
            // Syncs first so the entity gets the header as it stands at save time.
            SyncTransactionProperties();
            entity.DocumentNo = TransactionProperties.DocumentNo;
            entity.SerialNo = TransactionProperties.SerialNo;
            entity.DocumentDate = TransactionProperties.DocumentDate;
            entity.CompanyMasterId = TransactionProperties.CompanyMasterId;
            entity.BranchGodownMasterId = TransactionProperties.BranchGodownMasterId;
            entity.CategoryMasterId = TransactionProperties.CategoryMasterId;
            entity.DivisionMasterId = TransactionProperties.DivisionMasterId;
            entity.PartyAccountMasterId = TransactionProperties.PartyAccountMasterId;
            // YearId comes from the form, which took it from the session when it was built.
            entity.YearId = YearId;
            // Terms are stored as the rich boxes' RTF. RetrieveCommonControl accepts both RTF and
            // plain text back through SetRtf.
            entity.TermsAndCondition1 = rchtxtTerms1.RichTextBoxControl.Rtf;
            entity.TermsAndCondition2 = rchtxtTerms2.RichTextBoxControl.Rtf;
            entity.EntryUserMasterId = SessionInformation.UserMasterId;
            entity.LoginDetailsTransactionId = LoginDetailsTransactionId;
            // The table assigned here holds only the document-level rows that the constructor
            // kept.
            entity.UserDefinedFields = UserDefinedFields;
        }

        /// <summary>
        /// Shows the terms of a retrieved document.
        /// </summary>
        protected void RetrieveCommonControl(TransactionEntity entity)
        {
            // Empty or null terms clear the box, so nothing from a previous document remains.
            SetRtf(rchtxtTerms1.RichTextBoxControl, entity.TermsAndCondition1);
            SetRtf(rchtxtTerms2.RichTextBoxControl, entity.TermsAndCondition2);
        }

        /// <summary>
        /// Records why the document shown can't be changed: Delete is always blocked, editBlocked
        /// also blocks Edit, amendBlocked blocks Amend.
        /// </summary>
        protected void SetDisableReason(string reason, bool editBlocked, bool amendBlocked, bool show = true, string kind = "General", bool copyBlocked = false)
        {
            // Any reason disables Delete. Edit and Amend are disabled only when their flags ask
            // for it, and nothing here re-enables a button.
            btnDelete.Enabled = false;
            if (editBlocked)
            {
                btnEdit.Enabled = false;
            }
            if (amendBlocked)
            {
                btnAmend.Enabled = false;
            }
            // A reason already contained anywhere in the text is skipped. For example, "Paid" is
            // not added if "Partly Paid" is already there.
            if (!disableReasons.Contains(reason))
            {
                // The first reason is added without a leading newline, and each later one goes on
                // its own line.
                disableReasons += (disableReasons == string.Empty ? string.Empty : Environment.NewLine) + reason;
            }
            lblDisableReason.Text = disableReasons;
        }

        /// <summary>
        /// Shows a message and returns the user's answer.
        /// </summary>
        protected DialogResult ShowMessage(string message, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, bool log = false)
        {
            // Goes through ErrorHandler.ShowMessageBox with the form's Text as the caption, so
            // replacing that delegate changes every dialog of the form.
            return ErrorHandler.ShowMessageBox(this, message, Text, buttons, icon);
        }

        /// <summary>
        /// Tells the user who holds the lock in OtherUserLock.
        /// </summary>
        protected void ShowLoginDetailsTransactionIdMessage()
        {
            ShowMessage("This record is being changed by " + OtherUserLock + ". Try again when that user has finished.", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Loads the captions of the form's controls (ControlName, Caption).
        /// </summary>
        protected static void LoadControlListMaster(ref DataTable controlList, short formId)
        {
            // The filter is built from a short, so it contains only digits. The table is replaced
            // through the ref parameter.
            controlList = BLLGlobalFunction.GetFieldValue("ControlListMaster", "ControlName, Caption", "FormId = " + formId.ToString());
        }

        /// <summary>
        /// Shows the template's tabs: general details and terms.
        /// </summary>
        protected void SetTabPages()
        {
            // Clears all ten pages built in BuildControls and shows only these two. The other
            // pages remain constructed but detached.
            tabctrlTransactionTabs.TabPages.Clear();
            tabctrlTransactionTabs.TabPages.AddRange(new TabPage[] { tabpgGeneralDetails, tabpgTermsandCondition });
        }

        #endregion

        #region Template internals

        /// <summary>
        /// The search is depth-first. A grid is yielded before any grids nested inside it, and its
        /// own children are searched too.
        /// </summary>
        static System.Collections.Generic.IEnumerable<CMDataGridView> Grids(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is CMDataGridView)
                {
                    yield return (CMDataGridView)control;
                }
                foreach (CMDataGridView grid in Grids(control))
                {
                    yield return grid;
                }
            }
        }

        string ResourceText(string key, string p1)
        {
            // Only <P1> is filled here, and callers replace any other placeholder.
            return Resources.ResourceAccessor.GetString(key).Replace("<P1>", p1);
        }

        /// <summary>
        /// Shows saved terms in a rich text box: RTF as it is, plain text as text.
        /// </summary>
        internal static void SetRtf(RichTextBox box, string text)
        {
            // Null or empty text clears the box.
            if (string.IsNullOrEmpty(text))
            {
                box.Clear();
            }
            else if (text.StartsWith(@"{\rtf", StringComparison.Ordinal))
            {
                // Only text starting with {\rtf, compared case-sensitively, is parsed as RTF.
                box.Rtf = text;
            }
            else
            {
                // Anything else is shown as plain text, so it is never handed to the RTF parser.
                box.Text = text;
            }
        }

        /// <summary>
        /// Reads the header controls into TransactionProperties.
        /// </summary>
        void SyncTransactionProperties()
        {
            // The number and serial are trimmed, and the date loses its time part, so " 25 " and
            // "25" look up the same document.
            TransactionProperties.DocumentNo = txtDocNo.Text.Trim();
            TransactionProperties.SerialNo = txtSerialNo.Text.Trim();
            TransactionProperties.DocumentDate = dtpDocDate.Value.Date;
            // A combo with no selection gives null, which becomes 0m. CommonValidations treats 0
            // as blank.
            TransactionProperties.CompanyMasterId = Convert.ToDecimal(cboCompany.SelectedValue ?? 0m);
            TransactionProperties.BranchGodownMasterId = Convert.ToDecimal(cboBranch.SelectedValue ?? 0m);
            TransactionProperties.CategoryMasterId = Convert.ToDecimal(cboCategory.SelectedValue ?? 0m);
            TransactionProperties.DivisionMasterId = Convert.ToDecimal(cboDivision.SelectedValue ?? 0m);
        }

        /// <summary>
        /// Shows TransactionProperties in the header controls.
        /// </summary>
        void ApplyTransactionProperties()
        {
            txtDocNo.Text = TransactionProperties.DocumentNo;
            txtSerialNo.Text = TransactionProperties.SerialNo;
            // A date below the picker's MinDate, such as DateTime.MinValue, would throw when
            // assigned, so the picker keeps its date instead.
            if (TransactionProperties.DocumentDate >= dtpDocDate.MinDate)
            {
                dtpDocDate.Value = TransactionProperties.DocumentDate;
            }
            // The combos are set only when a company id is present, which leaves the header as it
            // was for a document without one.
            if (TransactionProperties.CompanyMasterId > 0)
            {
                cboCompany.SelectedValue = TransactionProperties.CompanyMasterId;
                cboBranch.SelectedValue = TransactionProperties.BranchGodownMasterId;
                cboCategory.SelectedValue = TransactionProperties.CategoryMasterId;
                cboDivision.SelectedValue = TransactionProperties.DivisionMasterId;
            }
        }

        /// <summary>
        /// txtDocNo is left out so it stays usable in every mode.
        /// </summary>
        void EnableHeader(bool enabled)
        {
            cboCompany.Enabled = enabled;
            cboBranch.Enabled = enabled;
            cboCategory.Enabled = enabled;
            cboDivision.Enabled = enabled;
            txtSerialNo.Enabled = enabled;
            dtpDocDate.Enabled = enabled;
        }

        void LoadHeader()
        {
            // Company and branch preselect the session's ids, while category and division pass 0
            // and keep whatever the binding selects.
            Bind(cboCompany, BLLGlobalFunction.GetFieldValue("CompanyMaster", "CompanyMasterId, CompanyName", ""), SessionInformation.CompanyMasterId);
            Bind(cboBranch, BLLGlobalFunction.GetFieldValue("BranchGodownMaster", "BranchGodownMasterId, BranchName", ""), SessionInformation.BranchGodownMasterId);
            Bind(cboCategory, BLLGlobalFunction.GetFieldValue("CategoryMaster", "CategoryMasterId, CategoryName", ""), 0m);
            Bind(cboDivision, BLLGlobalFunction.GetFieldValue("DivisionMaster", "DivisionMasterId, DivisionName", ""), 0m);
            dtpDocDate.Value = DateTime.Today;
            // Handlers are attached only after binding and the date are set, so this single
            // explicit sync records the starting header.
            SyncTransactionProperties();
            foreach (ComboBox combo in new ComboBox[] { cboCompany, cboBranch, cboCategory, cboDivision })
            {
                // Any later change of a header combo or the date refreshes TransactionProperties.
                combo.SelectedValueChanged += (sender, e) => SyncTransactionProperties();
            }
            dtpDocDate.ValueChanged += (sender, e) => SyncTransactionProperties();
        }

        static void Bind(ComboBox combo, DataTable rows, decimal selected)
        {
            // Column 0 must hold the id and column 1 the display text, matching the column order
            // asked of GetFieldValue.
            combo.DisplayMember = rows.Columns[1].ColumnName;
            combo.ValueMember = rows.Columns[0].ColumnName;
            combo.DataSource = rows;
            // A selected value of 0 or less leaves the binding's own selection in place.
            if (selected > 0)
            {
                combo.SelectedValue = selected;
            }
        }

        void SetButtons()
        {
            // Edit, Delete and Amend stay off until View enables them for a loaded document.
            bool viewing = CurrentMode == GlobalRepository.FormMode.View;
            btnEdit.Enabled = false;
            btnDelete.Enabled = false;
            btnAmend.Enabled = false;
            btnSave.Enabled = !viewing;
        }

        void BuildControls()
        {
            // Layout is suspended while everything is added and resumed without an immediate
            // layout pass. OnLoad then sets the header split.
            SuspendLayout();
            Text = "Transaction";
            ClientSize = new Size(940, 560);
            errpErrorProvider = new ErrorProvider();
            panBody = new Panel { Name = "panBody", Dock = DockStyle.Fill };
            // The top panel of 140 pixels holds the header, and the bottom panel holds the tabs.
            splitAllControls = new SplitContainer { Name = "splitAllControls", Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, SplitterDistance = 140 };
            splitHeader = new SplitContainer { Name = "splitHeader", Dock = DockStyle.Fill, Orientation = Orientation.Vertical, FixedPanel = FixedPanel.Panel2 };
            splitcontMoreDetails = new SplitContainer { Name = "splitcontMoreDetails", Dock = DockStyle.Fill };
            // TransactionTabs suppresses tab-change events until its handle exists.
            tabctrlTransactionTabs = new TransactionTabs { Name = "tabctrlTransactionTabs", Dock = DockStyle.Fill };
            tabpgGeneralDetails = new TabPage("General Details") { Name = "tabpgGeneralDetails" };
            tabpgTransportDetails = new TabPage("Transport Details") { Name = "tabpgTransportDetails" };
            tabpgTransactionType = new TabPage("Transaction Type") { Name = "tabpgTransactionType" };
            tabpgPaymentTerm = new TabPage("Payment Term") { Name = "tabpgPaymentTerm" };
            tabpgItemSpecification = new TabPage("Item Specification") { Name = "tabpgItemSpecification" };
            tabpgTermsandCondition = new TabPage("Terms and Conditions") { Name = "tabpgTermsandCondition" };
            tabpgFinanceEffect = new TabPage("Finance Effect") { Name = "tabpgFinanceEffect" };
            tabpgEventDetails = new TabPage("Event Details") { Name = "tabpgEventDetails" };
            tabpgProvisionalExpense = new TabPage("Provisional Expense") { Name = "tabpgProvisionalExpense" };
            tabpgAdvanceTaxAdjustment = new TabPage("Advance Tax Adjustment") { Name = "tabpgAdvanceTaxAdjustment" };
            ttTaxStructure = new UserControl { Name = "ttTaxStructure", Dock = DockStyle.Fill };
            ptPaymentTerms = new UserControl { Name = "ptPaymentTerms", Dock = DockStyle.Fill };
            dgvProvisionalExpenseDocumentLevel = new CMDataGridViewDescriptive { Name = "dgvProvisionalExpenseDocumentLevel", Dock = DockStyle.Top };
            dgvProvisionalExpenseItemLevel = new CMDataGridViewDescriptive { Name = "dgvProvisionalExpenseItemLevel", Dock = DockStyle.Fill };
            tabpgTransportDetails.Controls.Add(splitcontMoreDetails);
            tabpgItemSpecification.Controls.Add(ttTaxStructure);
            tabpgPaymentTerm.Controls.Add(ptPaymentTerms);
            tabpgProvisionalExpense.Controls.Add(dgvProvisionalExpenseItemLevel);
            tabpgProvisionalExpense.Controls.Add(dgvProvisionalExpenseDocumentLevel);
            // All ten pages are added here. SetTabPages can cut them down to two.
            tabctrlTransactionTabs.TabPages.AddRange(new TabPage[] { tabpgGeneralDetails, tabpgTransportDetails, tabpgTransactionType, tabpgPaymentTerm, tabpgItemSpecification, tabpgTermsandCondition, tabpgFinanceEffect, tabpgEventDetails, tabpgProvisionalExpense, tabpgAdvanceTaxAdjustment });
            tabctrlTransactionTabs.Enter += (sender, e) =>
            {
                // Only runs in Add mode after the form is shown, and keeps running on each entry
                // until HeaderValidation first passes.
                if (shown && CurrentMode == GlobalRepository.FormMode.Add && !headerValidated)
                {
                    headerValidated = HeaderValidation();
                }
            };

            rchtxtTerms1 = new CMRichTextBox { Name = "rchtxtTerms1", Dock = DockStyle.Fill };
            rchtxtTerms2 = new CMRichTextBox { Name = "rchtxtTerms2", Dock = DockStyle.Fill };
            btnTermsFromSource = new Button { Name = "btnTermsFromSource", Text = "Terms from source", Dock = DockStyle.Top };
            // Runs the hook through Run so an exception in it is logged and shown.
            btnTermsFromSource.Click += (sender, e) => Run(OpenTermsAndConditionView);
            // The two terms boxes share the page width equally.
            TableLayoutPanel terms = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 1 };
            terms.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            terms.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            terms.Controls.Add(rchtxtTerms1, 0, 0);
            terms.Controls.Add(rchtxtTerms2, 1, 0);
            tabpgTermsandCondition.Controls.Add(terms);
            // The button is added after the Fill table, so it is docked first and keeps the top
            // edge while the table fills the rest.
            tabpgTermsandCondition.Controls.Add(btnTermsFromSource);

            // The 25 header controls fill four columns, label then control, row by row. Rows
            // beyond the fifth are added by the default GrowStyle.
            tlpnlHeader = new TableLayoutPanel { Name = "tlpnlHeader", Dock = DockStyle.Fill, ColumnCount = 4, RowCount = 5 };
            cboCompany = HeaderCombo("cboCompany");
            cboBranch = HeaderCombo("cboBranch");
            cboCategory = HeaderCombo("cboCategory");
            cboDivision = HeaderCombo("cboDivision");
            cboCurrency = HeaderCombo("cboCurrency");
            txtDocNo = new TextBox { Name = "txtDocNo", Width = 140 };
            // Enter on a non-blank number shows that document. A blank Enter does nothing here,
            // and View trims the text.
            txtDocNo.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter && txtDocNo.Text.Trim() != string.Empty)
                {
                    e.Handled = true;
                    Run(() => View(txtDocNo.Text));
                }
            };
            txtSerialNo = new TextBox { Name = "txtSerialNo", Width = 140 };
            dtpDocDate = new DateTimePicker { Name = "dtpDocDate", Format = DateTimePickerFormat.Short, Width = 140 };
            lblCurrency = new Label { Text = "Currency", AutoSize = true };
            lblBranchConversion = new Label { Text = "Branch Conversion", AutoSize = true };
            txtBranchConversion = new TextBox();
            lblCompnayCurrency = new Label { Text = "Company Currency", AutoSize = true };
            txtCompanyConversion = new TextBox();
            lblBranchCurrency = new Label { Text = "Branch Currency", AutoSize = true };
            lblCompanyConversion = new Label { Text = "Company Conversion", AutoSize = true };
            lblBaseCurrencyValue = new Label { AutoSize = true };
            lblTransactionType = new Label { Text = "Transaction Type", AutoSize = true };
            txtTransactionType = new TextBox { Name = "txtTransactionType" };
            tlpnlHeader.Controls.AddRange(new Control[]
            {
                new Label { Text = "Company", AutoSize = true }, cboCompany, new Label { Text = "Branch", AutoSize = true }, cboBranch,
                new Label { Text = "Category", AutoSize = true }, cboCategory, new Label { Text = "Division", AutoSize = true }, cboDivision,
                new Label { Text = "Document No", AutoSize = true }, txtDocNo, new Label { Text = "Serial No", AutoSize = true }, txtSerialNo,
                new Label { Text = "Date", AutoSize = true }, dtpDocDate, lblTransactionType, txtTransactionType,
                lblCurrency, cboCurrency, lblBranchConversion, txtBranchConversion, lblCompnayCurrency, txtCompanyConversion,
                lblBranchCurrency, lblCompanyConversion, lblBaseCurrencyValue
            });
            splitHeader.Panel1.Controls.Add(tlpnlHeader);
            splitAllControls.Panel1.Controls.Add(splitHeader);
            splitAllControls.Panel2.Controls.Add(tabctrlTransactionTabs);
            panBody.Controls.Add(splitAllControls);

            // Buttons appear on the bar in the order ToolButton adds them.
            tlpnlOCRButtons = new TableLayoutPanel { Name = "tlpnlOCRButtons", Dock = DockStyle.Bottom, Height = 34, ColumnCount = 10, RowCount = 1 };
            // NewDocument's returned form is not used, because the button only needs the
            // replacement to happen.
            btnNew = ToolButton("btnNew", "&New", () => NewDocument());
            btnSave = ToolButton("btnSave", "&Save", () => Save());
            btnView = ToolButton("btnView", "&View", () => View(txtDocNo.Text));
            btnEdit = ToolButton("btnEdit", "&Edit", Edit);
            btnDelete = ToolButton("btnDelete", "&Delete", () => Delete());
            btnCopy = ToolButton("btnCopy", "Cop&y", () => { });
            btnAmend = ToolButton("btnAmend", "&Amend", () => { });
            // The options are reloaded after SetOptions so new choices are used at once.
            btnOptions = ToolButton("btnOptions", "&Options", () => { SetOptions(); TransactionFormWiseOptionData = BLLGlobalFunction.GetFormWiseOptions(FormId); });
            btnClose = ToolButton("btnClose", "&Close", Close);
            // Close checks nothing the user leaves for it (on Mono, neither may the bar it is on).
            btnClose.CausesValidation = false;
            // The bar itself also skips validation, so pressing Close is not blocked by a control
            // that refuses.
            tlpnlOCRButtons.CausesValidation = false;
            // Copy and Amend are hidden, and their click actions do nothing.
            btnCopy.Visible = false;
            btnAmend.Visible = false;
            lblDisableReason = new Label { Name = "lblDisableReason", Dock = DockStyle.Bottom, AutoSize = true, ForeColor = Color.DarkRed };
            flpLegend = new FlowLayoutPanel { Name = "flpLegend", Dock = DockStyle.Bottom, AutoSize = true };

            // Later-added bottom-docked controls are docked first, so the button bar sits lowest,
            // the reason label above it, the legend above that, and panBody fills the rest.
            Controls.Add(panBody);
            Controls.Add(flpLegend);
            Controls.Add(lblDisableReason);
            Controls.Add(tlpnlOCRButtons);
            ResumeLayout(false);
        }

        static CMComboBox HeaderCombo(string name)
        {
            // DropDownList lets the user pick only listed rows, so SelectedValue is an id from the
            // bound table or null.
            return new CMComboBox { Name = name, DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
        }

        Button ToolButton(string name, string text, Action action)
        {
            Button button = new Button { Name = name, Text = text, AutoSize = true };
            // Each click goes through Run, so a failing hook is logged and shown and the form
            // keeps running.
            button.Click += (sender, e) => Run(action);
            tlpnlOCRButtons.Controls.Add(button);
            return button;
        }

        void Run(Action action)
        {
            try
            {
                // Any exception from the action is logged with this assembly's name and shown to
                // the user. None reaches the message loop.
                action();
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }

        /// <summary>
        /// Tabs that report a change of tab only once they are on screen: Mono's TabControl also
        /// reports one for each page removed while a form is still being built.
        /// </summary>
        sealed class TransactionTabs : TabControl
        {
            protected override void OnSelectedIndexChanged(EventArgs e)
            {
                // Before the handle exists, index changes are swallowed, so page removals while
                // the form is built raise nothing.
                if (IsHandleCreated)
                {
                    base.OnSelectedIndexChanged(e);
                }
            }
        }

        #endregion
    }
}

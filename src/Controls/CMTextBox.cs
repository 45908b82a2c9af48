using System;
using System.Data;
using System.Windows.Forms;
using VellaNo.Business.Logic;

namespace VellaNo.Presentation.Windows.Controls
{
    /// <summary>
    /// Text box of the program. With a Search source, Enter (or leaving it after typing) lists the
    /// source's rows filtered by Search.Condition and the text typed; a pick sets Text and Tag
    /// (the id of the row picked).
    /// </summary>
    public class CMTextBox : TextBox
    {
        bool changedByUser;

        public CMSearch Search { get; set; } = new CMSearch();
        public ValidationOptions TypeOfEntry { get; set; } = new ValidationOptions();
        public CMStatusStripHelp StatusStripHelp { get; set; } = new CMStatusStripHelp();
        public CMAutoGenerateCode AutoGenerateCode { get; set; } = new CMAutoGenerateCode();
        public bool AllowAllWorkOrderProcess { get; set; }
        public bool AllowBlankInNumeric { get; set; }
        public bool AllowEmptyField { get; set; }
        public bool ApplyRestriction { get; set; }
        public bool CompulsorySelection { get; set; }
        public bool ConsiderReProcess { get; set; }
        public bool ControlSettings { get; set; }
        public bool IsFirstProcess { get; set; }
        public bool IsProcessIssueWorkOrderGrid { get; set; }
        public bool IsSelectEquipmentOnlyIfSetForThisProcess { get; set; }
        public bool ReCalculateBasedOnDefaultValue { get; set; }
        public bool SearchForBatchNo { get; set; }
        public bool SearchProcessAsPerWorkOrder { get; set; }
        public bool ShowToolTip { get; set; }
        public bool UserWiseDisabled { get; set; }
        public bool ValueChangedOfControl { get; set; }
        public string CodePrefix { get; set; } = string.Empty;
        public string SearchByEquipment { get; set; } = string.Empty;
        public string SearchCriteria { get; set; } = string.Empty;
        public string SqlQuery { get; set; } = string.Empty;
        public string ToolTipText { get; set; } = string.Empty;
        public decimal ControlWiseSettingId { get; set; }
        public decimal DocumentDetailsId { get; set; }
        public decimal ItemMasterIdForSearchBatchNo { get; set; }
        public decimal MRSAgainstWorkOrderId { get; set; }
        public decimal OtherBranchGodownMasterId { get; set; }
        public decimal ProcessMasterId { get; set; }
        public decimal WeighbridgeSetupId { get; set; }
        public decimal WorkOrderDetailsId { get; set; }
        public decimal WorkOrderId { get; set; }
        public decimal WorkOrderRaisedDetailsId { get; set; }

        /// <summary>
        /// Shows an error against the box (empty text clears it).
        /// </summary>
        public void SetError(string message)
        {
            ErrorMessage = message;
            ErrorHandler.ShowMessageBox(FindForm(), message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Last error set on the box.
        /// </summary>
        public string ErrorMessage { get; private set; }

        /// <summary>
        /// Lists the source's rows that match the text; one match, or the user's pick, sets
        /// Text and Tag. Returns false when nothing was picked.
        /// </summary>
        public bool RunSearch()
        {
            changedByUser = false;
            string query = CMSearchList.SourceQuery(Search);
            if (query == string.Empty)
            {
                return false;
            }
            DataRow row = CMSearchList.Pick(FindForm(), query, Search.Condition, Text);
            if (row == null)
            {
                Tag = null;
                return false;
            }
            Tag = Convert.ToDecimal(row[0]);
            Text = row[1].ToString();
            return true;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            changedByUser = Focused;
            base.OnTextChanged(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && Search.Source != PresentationRepository.SearchFor.None)
            {
                RunSearch();
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            if (changedByUser && Search.Source != PresentationRepository.SearchFor.None)
            {
                RunSearch();
            }
            base.OnValidating(e);
        }
    }

    /// <summary>
    /// Combo box of the program.
    /// </summary>
    public class CMComboBox : ComboBox
    {
        public CMAutoFillComboBox AutoFill { get; set; } = new CMAutoFillComboBox();
        public ValidationOptions TypeOfEntry { get; set; } = new ValidationOptions();
        public CMStatusStripHelp StatusStripHelp { get; set; } = new CMStatusStripHelp();
        public bool AllowEmptyField { get; set; }
        public bool ControlSettings { get; set; }
        public bool GotoNextControlWithEnterKey { get; set; }
        public bool GoToNextItemOnSpace { get; set; }
        public bool IsQueryBaseDropDown { get; set; }
        public bool ReCalculateBasedOnDefaultValue { get; set; }
        public bool ShowToolTip { get; set; }
        public bool UserWiseDisabled { get; set; }
        public bool ValueChangedOfControl { get; set; }
        public string CodeOfSelectedIndexCM { get; set; } = string.Empty;
        public string SearchCondition { get; set; } = string.Empty;
        public string SqlQuery { get; set; } = string.Empty;
        public decimal ControlWiseSettingId { get; set; }
        public decimal WeighbridgeSetupId { get; set; }
        public DataRow CurrentDataRow { get; set; }

        /// <summary>
        /// A new value member gives the selected item a new value, which is reported as on .NET
        /// (Mono's combo box does not report it).
        /// </summary>
        protected override void OnValueMemberChanged(EventArgs e)
        {
            base.OnValueMemberChanged(e);
            OnSelectedValueChanged(EventArgs.Empty);
        }
    }

    /// <summary>
    /// Button of the program.
    /// </summary>
    public class CMButton : Button
    {
        public string Condition { get; set; } = string.Empty;
        public object DatasourceForOtherInfo { get; set; }
        public CMStatusStripHelp StatusStripHelp { get; set; } = new CMStatusStripHelp();
        public PresentationRepository.SearchFor TableName { get; set; }
    }

    /// <summary>
    /// Rich text box with its toolbar area; RichTextBoxControl holds the text.
    /// </summary>
    public class CMRichTextBox : UserControl
    {
        public CMRichTextBox()
        {
            RichTextBoxControl = new RichTextBox { Dock = DockStyle.Fill };
            Controls.Add(RichTextBoxControl);
        }

        public RichTextBox RichTextBoxControl { get; }
    }

    /// <summary>
    /// The list a search shows, and the queries of the search sources.
    /// </summary>
    public static class CMSearchList
    {
        /// <summary>
        /// The SELECT of a search: the column's own query, else the source's. The first column is
        /// the id, the second the text shown; the query ends in a WHERE clause.
        /// </summary>
        public static string SourceQuery(CMSearch search)
        {
            if (!string.IsNullOrEmpty(search.Query))
            {
                return search.Query;
            }
            switch (search.Source)
            {
                case PresentationRepository.SearchFor.AccountMaster:
                case PresentationRepository.SearchFor.Party:
                    return "SELECT AM.AccountMasterId, AM.AccountName AS PartyName, AM.Address1 FROM AccountMaster AM WHERE AM.AccountType = 'Party'";
                case PresentationRepository.SearchFor.ComplainInward:
                    return "SELECT CID.ComplainInwardDetailsId, CID.ComplainNo, CI.DocumentNo AS ComplainInwardNo, IM.ItemName, AM.AccountName AS PartyName FROM ComplainInwardDetails CID INNER JOIN ComplainInward CI ON CI.ComplainInwardId = CID.ComplainInwardId INNER JOIN ItemMaster IM ON IM.ItemMasterId = CID.ItemMasterId INNER JOIN AccountMaster AM ON AM.AccountMasterId = CID.PartyAccountMasterId WHERE 1 = 1";
                case PresentationRepository.SearchFor.ComplainManagement:
                    return "SELECT DISTINCT CMD.ComplainManagementDetailsId, CMD.ComplainNo, CM.DocumentNo AS ComplainManagementNo, AM.AccountName AS PartyName FROM ComplainManagementDetails CMD INNER JOIN ComplainManagement CM ON CM.ComplainManagementId = CMD.ComplainManagementId INNER JOIN ComplainInwardDetails CID ON CID.ComplainInwardDetailsId = CMD.ComplainInwardDetailsId INNER JOIN AccountMaster AM ON AM.AccountMasterId = CID.PartyAccountMasterId INNER JOIN ComplainManagementEmployeeList CMEL ON CMEL.ComplainManagementDetailsId = CMD.ComplainManagementDetailsId LEFT JOIN AdminExecutiveMaster ADAM ON ADAM.BranchGodownMasterId = CM.BranchGodownMasterId WHERE 1 = 1";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Rows of the query matching the condition whose shown text contains the text typed; one
        /// row is taken as it is, several are listed for the user to pick from.
        /// </summary>
        public static DataRow Pick(IWin32Window owner, string query, string condition, string text)
        {
            DataTable rows = BLLGlobalFunction.Search(query, condition, text);
            if (rows.Rows.Count == 1)
            {
                return rows.Rows[0];
            }
            if (rows.Rows.Count == 0)
            {
                return null;
            }
            using (Form list = new Form { Text = "Search", Width = 600, Height = 400, StartPosition = FormStartPosition.CenterParent })
            {
                DataGridView grid = new DataGridView { Dock = DockStyle.Fill, DataSource = rows, ReadOnly = true, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AllowUserToAddRows = false, MultiSelect = false };
                grid.CellDoubleClick += (s, e) => list.DialogResult = DialogResult.OK;
                grid.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; list.DialogResult = DialogResult.OK; } };
                list.Controls.Add(grid);
                if (list.ShowDialog(owner) == DialogResult.OK && grid.CurrentRow != null)
                {
                    return rows.Rows[grid.CurrentRow.Index];
                }
            }
            return null;
        }
    }
}

using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using VellaNo.Business.Logic;

namespace VellaNo.Presentation.Windows.Controls
{
    /// <summary>
    /// Lists the form-wise options of a form and saves the values the user sets.
    /// </summary>
    public class winfOptions : Form
    {
        readonly DataTable options;
        readonly DataGridView dgvOptions;

        /// <summary>
        /// Options of the form with the given id.
        /// </summary>
        public winfOptions(object source, short formId, Form owner, int optionGroup, int optionType = 0)
            : this(source, formId, owner, optionGroup, new OptionArgument(), optionType)
        {
        }

        /// <summary>
        /// Options of the form with the given id, told what else the form shows.
        /// </summary>
        public winfOptions(object source, short formId, Form owner, int optionGroup, OptionArgument argument, int optionType)
        {
            Text = "Options";
            Width = 520;
            Height = 360;
            StartPosition = FormStartPosition.CenterParent;
            Owner = owner;
            options = BLLGlobalFunction.GetFormWiseOptions(formId);
            dgvOptions = new DataGridView { Name = "dgvOptions", Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false, DataSource = options };
            dgvOptions.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "OptionDetails", HeaderText = "Option", ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            dgvOptions.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "OptionValue", HeaderText = "Value", Width = 80 });
            Button btnOk = new Button { Name = "btnOk", Text = "&Save", Dock = DockStyle.Bottom };
            btnOk.Click += (sender, e) => SaveOptions();
            Controls.Add(dgvOptions);
            Controls.Add(btnOk);
        }

        /// <summary>
        /// Saves the values shown and closes.
        /// </summary>
        public void SaveOptions()
        {
            try
            {
                dgvOptions.EndEdit();
                BindingContext[options].EndCurrentEdit();
                BLLGlobalFunction.SaveFormWiseOptions(options);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                ErrorHandler.LogError(ex, Assembly.GetExecutingAssembly().GetName().Name, true, this);
            }
        }
    }

    /// <summary>
    /// Shows the terms saved on a source document and returns them on OK.
    /// </summary>
    public class winfTermsAndConditionView : Form
    {
        readonly RichTextBox rchTerms1 = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true };
        readonly RichTextBox rchTerms2 = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true };

        /// <summary>
        /// The terms of the document with the given id in the given table.
        /// </summary>
        public winfTermsAndConditionView(string tableName, decimal headerId)
        {
            Text = "Terms and Conditions";
            Width = 700;
            Height = 400;
            StartPosition = FormStartPosition.CenterParent;
            DataTable terms = BLLGlobalFunction.GetTermsAndCondition(tableName, headerId);
            if (terms.Rows.Count > 0)
            {
                tmpltTransaction.SetRtf(rchTerms1, terms.Rows[0]["TermsAndCondition1"].ToString());
                tmpltTransaction.SetRtf(rchTerms2, terms.Rows[0]["TermsAndCondition2"].ToString());
            }
            TableLayoutPanel panel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            panel.Controls.Add(rchTerms1, 0, 0);
            panel.Controls.Add(rchTerms2, 1, 0);
            Button btnOk = new Button { Name = "btnOk", Text = "&OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(panel);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
        }

        /// <summary>First terms text (RTF).</summary>
        public string TermsAndCondition1 { get { return rchTerms1.Rtf; } }

        /// <summary>Second terms text (RTF).</summary>
        public string TermsAndCondition2 { get { return rchTerms2.Rtf; } }
    }
}

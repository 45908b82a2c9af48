using System;
using System.Windows.Forms;
using VellaNo.Global;

namespace VellaNo.Presentation.Windows.ServiceManagement
{
    /// <summary>
    /// Main window: its menu opens each service document in Add mode.
    /// </summary>
    public class winfMain : Form
    {
        #region Form ids

        /// <summary>Form id of the complaint inward.</summary>
        public const short ComplainInwardFormId = 101;
        /// <summary>Form id of the complaint management.</summary>
        public const short ComplainManagementFormId = 102;
        /// <summary>Form id of the visit report.</summary>
        public const short VisitReportFormId = 103;

        #endregion

        /// <summary>
        /// The Service menu, with one entry per document.
        /// </summary>
        public ToolStripMenuItem mnuService;

        /// <summary>
        /// Builds the window and its menu.
        /// </summary>
        public winfMain()
        {
            Text = "Service Management - " + SessionInformation.UserName;
            IsMdiContainer = true;
            Size = new System.Drawing.Size(1200, 860);
            WindowState = FormWindowState.Maximized;
            MenuStrip menu = new MenuStrip();
            mnuService = new ToolStripMenuItem("&Service");
            menu.Items.Add(mnuService);
            MainMenuStrip = menu;
            Controls.Add(menu);
            AddEntry("Complaint &Inward", () => new winfComplainInward(GlobalRepository.FormMode.Add, 1, ComplainInwardFormId));
            AddEntry("Complaint &Management", () => new winfComplainManagement(GlobalRepository.FormMode.Add, 2, ComplainManagementFormId));
            AddEntry("&Visit Report", () => new winfVisitReport(GlobalRepository.FormMode.Add, 3, VisitReportFormId));
        }

        /// <summary>
        /// Adds a menu entry that opens a document form as a child of this window.
        /// </summary>
        void AddEntry(string text, Func<Form> open)
        {
            mnuService.DropDownItems.Add(text, null, (sender, e) =>
            {
                Form form = open();
                form.MdiParent = this;
                form.WindowState = FormWindowState.Maximized;
                form.Show();
            });
        }
    }
}

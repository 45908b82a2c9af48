using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VellaNo.Presentation.Windows.Controls;
using VellaNo.Presentation.Windows.ServiceManagement;

namespace ServiceManagement.Tests
{
    /// <summary>
    /// Drives the forms as a user does: opened from the main window's menu, cells typed into,
    /// tabs entered, buttons pressed. Messages are recorded and answered Yes.
    /// </summary>
    public abstract class FormTest : TestDatabase
    {
        protected readonly List<string> Messages = new List<string>();
        protected readonly winfMain Main;

        protected FormTest()
        {
            ErrorHandler.ShowMessageBox = (owner, text, caption, buttons, icon) => { Messages.Add(text); return DialogResult.Yes; };
            Main = new winfMain();
            Main.Show();
        }

        protected tmpltTransaction Open(string entry)
        {
            Main.mnuService.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == entry).PerformClick();
            return (tmpltTransaction)Main.MdiChildren.Last();
        }

        protected static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        protected static CMDataGridView Grid(Control form, string name)
        {
            return Find<CMDataGridViewDescriptive>(form, name).DataGridView;
        }

        /// <summary>
        /// Types text into a cell and leaves it, as the user does; True or False presses Space on a
        /// check box that shows the other state.
        /// </summary>
        protected static void Type(CMDataGridView grid, string column, int row, string text)
        {
            grid.Focus();
            grid.CurrentCell = grid[column, row];
            if (grid.CurrentCell is DataGridViewCheckBoxCell)
            {
                if (Convert.ToBoolean(grid.CurrentCell.EditedFormattedValue) != bool.Parse(text))
                {
                    Send(grid, 0x100, (int)Keys.Space, 0);
                }
            }
            else
            {
                grid.BeginEdit(true);
                if (grid.EditingControl != null)
                {
                    grid.EditingControl.Text = text;
                    grid.NotifyCurrentCellDirty(true);
                }
            }
            grid.EndEdit();
        }

        /// <summary>Clicks the middle of a cell with the left mouse button (the grid takes the focus).</summary>
        protected static void Click(CMDataGridView grid, string column, int row)
        {
            grid.Focus();
            Rectangle cell = grid.GetCellDisplayRectangle(grid[column, row].ColumnIndex, row, false);
            int point = (cell.Y + cell.Height / 2) << 16 | (cell.X + cell.Width / 2);
            Send(grid, 0x201, 1, point);
            Send(grid, 0x202, 0, point);
        }

        /// <summary>Clicks the middle of a control with the left mouse button.</summary>
        protected static void Click(Control control)
        {
            int point = (control.Height / 2) << 16 | (control.Width / 2);
            Send(control, 0x201, 1, point);
            Send(control, 0x202, 0, point);
        }

        /// <summary>Presses a key on a control, as the keyboard does.</summary>
        protected static void Press(Control control, Keys key)
        {
            Send(control, 0x100, (int)key, 0);
        }

        /// <summary>Hands a window message (key or mouse) to a control as the message loop does.</summary>
        static void Send(Control control, int message, int wParam, int lParam)
        {
            Message m = Message.Create(control.Handle, message, (IntPtr)wParam, (IntPtr)lParam);
            if (!control.PreProcessMessage(ref m))
            {
                typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { m });
            }
        }

        /// <summary>Brings a tab forward and gives it the focus, which raises its Enter.</summary>
        protected static void Enter(Control form, string tabPage)
        {
            TabControl tabs = Find<TabControl>(form, "tabctrlTransactionTabs");
            tabs.SelectedTab = tabs.TabPages[tabPage];
            tabs.SelectedTab.Focus();
            Application.DoEvents();
        }

        /// <summary>Runs what opens a dialog; when the dialog shows, looks at it and closes it with the result.</summary>
        protected static void Answer(Action open, Action<Form> onShown, DialogResult result)
        {
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (shown != null)
                    {
                        timer.Stop();
                        onShown(shown);
                        shown.DialogResult = result;
                    }
                };
                timer.Start();
                open();
            }
        }

        /// <summary>
        /// Saves a complaint on the invoiced purifier, with a request for 2 filter cartridges, from
        /// the complaint inward form; returns the form showing it.
        /// </summary>
        protected tmpltTransaction SaveComplaintInward()
        {
            tmpltTransaction form = Open("Complaint &Inward");
            CMDataGridView lines = Grid(form, "dgvComplainDetails");
            Type(lines, "PartyName", 0, "Acme");
            Type(lines, "ItemName", 0, "Water");
            Type(lines, "ComplainNo", 0, "CN");
            lines["PriorityValue", 0].Value = winfComplainInward.TypeOfPriority.High;
            lines["ExpectedScheduleDate", 0].Value = DateTime.Today.AddDays(2);
            Enter(form, "tabpgComplainInwardMaterialRequest");
            CMDataGridView requests = Grid(form, "dgvComplainMaterialRequest");
            Type(requests, "ItemName", 0, "Filter");
            Type(requests, "Quantity", 0, "2");
            Enter(form, "tabpgGeneralDetails");
            if (!form.Save())
            {
                throw new InvalidOperationException("complaint inward not saved: " + string.Join("; ", Messages));
            }
            return form;
        }

        public override void Dispose()
        {
            Main.Dispose();
            base.Dispose();
        }
    }
}

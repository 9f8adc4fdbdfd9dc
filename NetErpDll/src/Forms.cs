/*
 * Builds the windows that ErpDll opens, each laid out in code within its constructor. frmProgress
 * advances a bar on the thread that runs it, and frmHelp shows a query result in a read-only grid,
 * handing the first cell of the chosen row back through Pick once its modal loop ends.
 * frmOnlineMaster reads and writes through the ErpDll it is given, reloading its list after each
 * insert. frmReportViewer fills a window with the report viewer, and frmMaster opens either as an
 * MDI child or as a modal dialog.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace NetErpDll
{
    /// <summary>The progress window of long jobs such as Rebuild Database.</summary>
    internal class frmProgress : Form
    {
        private readonly ProgressBar bar = new ProgressBar();

        public frmProgress(int max)
        {
            Text = "Please wait";
            Name = "frmProgress";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 50);
            TopMost = true;
            // The minimum stays at the default of 0, so max is the number of steps to fill the
            // bar. ProgressBar throws for a negative maximum.
            bar.Maximum = max;
            bar.SetBounds(12, 14, 336, 22);
            Controls.Add(bar);
        }

        /// <summary>Advances the bar, starting again from the left once it is full.</summary>
        public void Step()
        {
            // With Maximum 3 the value runs 0, 1, 2, 3, 0 and so on. This must run on the window's
            // own thread, which is why ErpDll calls it through BeginInvoke.
            bar.Value = bar.Value >= bar.Maximum ? bar.Minimum : bar.Value + 1;
        }
    }

    /// <summary>A look-up: the rows in a grid; Enter or a double click picks one, Escape cancels.</summary>
    internal class frmHelp : Form
    {
        public readonly DataGridView grid = new DataGridView();
        /// <summary>
        /// Stays "" unless a row is chosen, so closing with Escape or the title bar makes Pick
        /// return "".
        /// </summary>
        private string picked = "";

        public frmHelp(string title, DataTable rows, ArrayList widths)
        {
            Text = title;
            Name = "frmHelp";
            // KeyPreview lets the form's KeyDown see Enter and Escape even while the grid has
            // focus.
            KeyPreview = true;
            StartPosition = FormStartPosition.CenterParent;
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.DataSource = rows;
            Controls.Add(grid);
            int width = 40;
            // The grid creates its columns only when binding completes, so captions and widths are
            // applied here. Grid column i is taken to be DataTable column i, and any width that is
            // not a number throws in Convert.ToInt32.
            grid.DataBindingComplete += (s, e) =>
            {
                for (int i = 0; i < grid.Columns.Count; i++)
                {
                    grid.Columns[i].HeaderText = rows.Columns[i].Caption;
                    if (widths != null && i < widths.Count) grid.Columns[i].Width = Convert.ToInt32(widths[i]);
                }
            };
            // The window is sized from the widths plus a 40-pixel margin, with 300 as the floor.
            // For example, widths 100 and 200 give 340, while no widths give 300.
            foreach (object w in widths ?? new ArrayList()) width += Convert.ToInt32(w);
            ClientSize = new Size(Math.Max(width, 300), 320);
            grid.CellDoubleClick += (s, e) => Choose();
            KeyDown += (s, e) =>
            {
                // Marking the key handled stops the grid from also moving to the next row on
                // Enter.
                if (e.KeyCode == Keys.Return) { Choose(); e.Handled = true; }
                else if (e.KeyCode == Keys.Escape) Close();
            };
        }

        public void Choose()
        {
            // With no rows CurrentRow is null and picked stays "". Otherwise the formatted text of
            // the first cell is kept.
            if (grid.CurrentRow != null && grid.CurrentRow.Index >= 0) picked = grid.CurrentRow.Cells[0].FormattedValue.ToString();
            Close();
        }

        public string Pick()
        {
            ShowDialog();
            // ShowDialog blocks until the window closes, so picked holds the final choice.
            return picked;
        }
    }

    /// <summary>Online master: the descriptions under one flag (titles, visit purposes, ...).</summary>
    internal class frmOnlineMaster : Form
    {
        public readonly ListBox lstItems = new ListBox();
        public readonly TextBox txtDescription = new TextBox();
        public readonly Button btnAdd = new Button();
        private readonly ErpDll lib;
        private readonly string flag;

        public frmOnlineMaster(ErpDll lib, string flag)
        {
            this.lib = lib;
            this.flag = flag;
            Text = "Online Master (" + flag + ")";
            Name = "frmOnlineMaster";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 300);
            lstItems.SetBounds(10, 10, 300, 240);
            txtDescription.SetBounds(10, 262, 210, 24);
            btnAdd.SetBounds(230, 260, 80, 28);
            btnAdd.Text = "Add";
            btnAdd.Click += (s, e) => Add();
            Controls.AddRange(new Control[] { lstItems, txtDescription, btnAdd });
            Fill();
        }

        private void Fill()
        {
            lstItems.Items.Clear();
            foreach (DataRow r in lib.Query("select Description from POS_Online_Mst where FLAG=@p0 order by ID", flag).Rows)
                lstItems.Items.Add(r[0].ToString());
        }

        public void Add()
        {
            // Blank or whitespace-only text is ignored; otherwise the trimmed text is stored.
            if (txtDescription.Text.Trim() == "") return;
            lib.AddOnlineMaster(flag, txtDescription.Text.Trim());
            txtDescription.Text = "";
            // The list is read again from the table, so the new entry shows in ID order together
            // with any others.
            Fill();
        }
    }

    /// <summary>The report window: the report viewer filling a modal window.</summary>
    internal class frmReportViewer : Form
    {
        public readonly CrystalReportViewer viewer = new CrystalReportViewer();

        public frmReportViewer(ReportDocument report)
        {
            Text = "Report Viewer";
            Name = "frmReportViewer";
            ClientSize = new Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;
            viewer.Dock = DockStyle.Fill;
            // The report is shown as given and is not disposed when the window closes.
            viewer.ReportSource = report;
            Controls.Add(viewer);
        }
    }

    /// <summary>A master window of the library, opened from the program's menus.</summary>
    internal class frmMaster : Form
    {
        public frmMaster(string title)
        {
            Text = title;
            Name = "frmMaster";
            ClientSize = new Size(520, 360);
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>Opens inside the main window when one is given, else as a dialog.</summary>
        public void Open(Form mdi)
        {
            // The dialog path blocks until closed, while the MDI path returns at once. Setting
            // MdiParent to a form that is not an MDI container throws ArgumentException.
            if (mdi == null) { ShowDialog(); return; }
            MdiParent = mdi;
            Show();
        }
    }
}

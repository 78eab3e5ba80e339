// Stand-in for Excel as the add-in's host: one workbook window with a sheet loaded from a CSV
// file, the ribbon tabs of the add-in and the sheet's right-click menu. It starts ValdaVan.dll as
// Excel starts an add-in (Initialize, ribbons, their Load) and adds nothing to the add-in's work.
// Usage: mono Host.exe [sheet.csv]
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Excel = Microsoft.Office.Interop.Excel;

namespace Host
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // As in Excel, an exception in an add-in's handler is shown and the host goes on.
            Application.ThreadException += (s, e) =>
            {
                if (new ThreadExceptionDialog(e.Exception).ShowDialog() == DialogResult.Abort) Application.Exit();
            };
            Application.Run(new WorkbookWindow(args.Length > 0 ? args[0] : "ornek.csv"));
        }
    }

    class WorkbookWindow : Form
    {
        readonly Excel.Application excel = new Excel.Application();
        readonly Excel.Worksheet sheet = new Excel.Worksheet("Sayfa1");
        readonly DataGridView grid = new SheetGrid();
        readonly FlowLayoutPanel ribbon = new FlowLayoutPanel();
        readonly ContextMenuStrip cellMenu = new ContextMenuStrip();

        public WorkbookWindow(string csvFile)
        {
            string[] lines = File.ReadAllLines(csvFile, Encoding.UTF8);
            // Each text line is one record here, so a quoted field holding a line break becomes
            // two rows, while Excel keeps it in one cell.
            for (int r = 0; r < lines.Length; r++)
            {
                string[] fields = SplitCsv(lines[r]);
                for (int c = 0; c < fields.Length; c++)
                    if (fields[c].Length > 0) sheet.Cells[r + 1, c + 1].Value = fields[c];
            }
            excel.ActiveWorkbook = new Excel.Workbook(Path.GetFullPath(csvFile), sheet);

            Text = Path.GetFileName(csvFile) + " - Excel";
            ClientSize = new Size(900, 560);
            ribbon.Dock = DockStyle.Top;
            ribbon.Height = 110;
            ribbon.BackColor = Color.FromArgb(240, 240, 240);
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            // Only 12 columns and at least 40 rows are shown, while an Excel sheet has 16384
            // columns and 1048576 rows.
            grid.ColumnCount = 12;
            grid.RowCount = Math.Max(lines.Length, 40);
            for (int c = 0; c < grid.ColumnCount; c++) grid.Columns[c].HeaderText = Excel.Worksheet.ColumnLetter(c + 1);
            for (int r = 0; r < grid.RowCount; r++) grid.Rows[r].HeaderCell.Value = (r + 1).ToString();
            grid.RowHeadersWidth = 60;
            grid.ContextMenuStrip = cellMenu;
            Controls.Add(grid);
            Controls.Add(ribbon);

            ShowSheet();
            sheet.Changed += (s, e) => { if (IsHandleCreated) BeginInvoke((Action)ShowSheet); };
            // Typed entries are also kept as strings, unlike Excel, which stores typed numbers as
            // numbers.
            grid.CellEndEdit += (s, e) => sheet.Cells[e.RowIndex + 1, e.ColumnIndex + 1].Value = Convert.ToString(grid[e.ColumnIndex, e.RowIndex].Value);
            grid.SelectionChanged += (s, e) => excel.ActiveWindow.RangeSelection = new Excel.Range(sheet,
                grid.SelectedCells.Cast<DataGridViewCell>().OrderBy(c => c.RowIndex).ThenBy(c => c.ColumnIndex)
                    .Select(c => Tuple.Create(c.RowIndex + 1, c.ColumnIndex + 1)).DefaultIfEmpty(Tuple.Create(1, 1)));
            cellMenu.Opening += (s, e) => ShowCellMenu();
            Load += (s, e) => StartAddIn();
        }

        void ShowSheet()
        {
            for (int r = 0; r < grid.RowCount; r++)
                for (int c = 0; c < grid.ColumnCount; c++)
                    if (!grid[c, r].IsInEditMode) grid[c, r].Value = sheet.Cells[r + 1, c + 1].Text;
        }

        void ShowCellMenu()
        {
            // The menu lists only the buttons the add-in put on the "Cell" bar, without Excel's
            // own items such as Copy and Paste.
            cellMenu.Items.Clear();
            foreach (var control in excel.CommandBars["Cell"].Controls.OfType<Microsoft.Office.Core.CommandBarButton>())
                cellMenu.Items.Add(control.Caption, null, (s, e) => control.Execute());
        }

        void StartAddIn()
        {
            excel.Hwnd = Handle.ToInt32();
            Assembly assembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ValdaVan.dll"));
            var addIn = (AddInBase)Activator.CreateInstance(assembly.GetTypes().First(t => typeof(AddInBase).IsAssignableFrom(t)));
            addIn.Initialize(new Microsoft.Office.Tools.Excel.ApplicationFactory(), excel);
            foreach (RibbonBase addInRibbon in addIn.CreateRibbonObjects())
            {
                foreach (RibbonTab tab in addInRibbon.Tabs) ShowTab(tab);
                addInRibbon.PerformLoad();
            }
        }

        void ShowTab(RibbonTab tab)
        {
            var tabLabel = new Label { AutoSize = false, Width = 110, Height = 100, TextAlign = ContentAlignment.TopLeft, Font = new Font(Font, FontStyle.Bold) };
            ribbon.Controls.Add(Bind(tab, tabLabel));
            foreach (RibbonGroup group in tab.Groups)
            {
                var box = new GroupBox { Height = 100, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
                var items = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = true, Height = 80 };
                foreach (RibbonControl item in group.Items)
                {
                    // Controls other than buttons show as bold labels, not as the controls Excel
                    // draws for them.
                    Control shown;
                    var button = item as RibbonButton;
                    if (button != null)
                    {
                        shown = new Button { AutoSize = true };
                        shown.Click += (s, e) => button.PerformClick();
                    }
                    else shown = new Label { AutoSize = true, Font = new Font(Font, FontStyle.Bold) };
                    items.Controls.Add(Bind(item, shown));
                }
                box.Controls.Add(items);
                ribbon.Controls.Add(Bind(group, box));
            }
        }

        /// <summary>Shows the ribbon control's Label, Visible and Enabled now and whenever they change.</summary>
        Control Bind(RibbonControl control, Control shown)
        {
            Action apply = () => { shown.Text = control.Label ?? ""; shown.Visible = control.Visible; shown.Enabled = control.Enabled; };
            apply();
            control.Changed += (s, e) => { if (IsHandleCreated) BeginInvoke(apply); };
            return shown;
        }

        static string[] SplitCsv(string line)
        {
            var fields = new List<string>();
            var field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (quoted && c == '"' && i + 1 < line.Length && line[i + 1] == '"') { field.Append('"'); i++; }
                else if (c == '"') quoted = !quoted;
                else if (c == ',' && !quoted) { fields.Add(field.ToString()); field.Clear(); }
                else field.Append(c);
            }
            fields.Add(field.ToString());
            return fields.ToArray();
        }
    }

    /// <summary>A sheet grid where, as in Excel, a right-click inside the selection keeps it.</summary>
    class SheetGrid : DataGridView
    {
        protected override void OnMouseDown(MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = HitTest(e.X, e.Y);
            if (e.Button != MouseButtons.Right || hit.Type != DataGridViewHitTestType.Cell || !this[hit.ColumnIndex, hit.RowIndex].Selected)
                base.OnMouseDown(e);
        }
    }
}

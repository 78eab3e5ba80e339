// Stand-in for Microsoft.Office.Interop.Excel, the host's object model. Only the members ValdaVan
// calls. The sheet holds real cells: Text and Value give what was typed or loaded, and UsedRange
// is computed from the filled cells.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        /// <summary>
        /// It can be set here so the host can fill it in, while Excel's Application.Hwnd is
        /// read-only.
        /// </summary>
        public int Hwnd { get; set; }
        public Window ActiveWindow { get; } = new Window();
        public Workbook ActiveWorkbook { get; set; }
        public Worksheet ActiveSheet { get { return ActiveWorkbook == null ? null : ActiveWorkbook.ActiveSheet; } }
        public Microsoft.Office.Core.CommandBars CommandBars { get; } = new Microsoft.Office.Core.CommandBars();
    }

    public class Window
    {
        /// <summary>The selected cells; the host sets it from its grid.</summary>
        public Range RangeSelection { get; set; }
    }

    public class Workbook
    {
        public Workbook(string fullName, Worksheet sheet)
        {
            FullName = fullName;
            ActiveSheet = sheet;
        }

        public string FullName { get; }
        public Worksheet ActiveSheet { get; set; }
    }

    public interface _Worksheet
    {
        /// <summary>A range by its address, such as "C4".</summary>
        Range this[object Cell1, object Cell2] { get; }
    }

    public class Worksheet : _Worksheet
    {
        internal const int MaxRows = 1048576;
        internal const int MaxColumns = 16384;
        readonly Dictionary<Tuple<int, int>, object> cells = new Dictionary<Tuple<int, int>, object>();

        public Worksheet(string name) { Name = name; }

        public string Name { get; set; }
        public event EventHandler Changed;

        public Range Cells { get { return new Range(this, 1, 1, MaxRows, MaxColumns, RangeUnit.Cells); } }
        public Range Columns { get { return new Range(this, 1, 1, MaxRows, MaxColumns, RangeUnit.Columns); } }

        /// <summary>
        /// Only cells holding a non-empty value count, while Excel's UsedRange also takes in cells
        /// that were only formatted.
        /// </summary>
        public Range UsedRange
        {
            get
            {
                var filled = cells.Where(c => !IsEmpty(c.Value)).Select(c => c.Key).ToList();
                if (filled.Count == 0) return new Range(this, 1, 1, 1, 1, RangeUnit.Cells);
                return new Range(this, filled.Min(k => k.Item1), filled.Min(k => k.Item2),
                    filled.Max(k => k.Item1), filled.Max(k => k.Item2), RangeUnit.Cells);
            }
        }

        /// <summary>
        /// Cell2 is ignored and Cell1 must be one cell address, while Excel's Range spans from
        /// Cell1 to Cell2 and takes blocks such as "A1:C4".
        /// </summary>
        public Range this[object Cell1, object Cell2]
        {
            get
            {
                var at = ParseAddress((string)Cell1);
                return new Range(this, at.Item1, at.Item2, at.Item1, at.Item2, RangeUnit.Cells);
            }
        }

        internal object GetValue(int row, int column)
        {
            object value;
            return cells.TryGetValue(Tuple.Create(row, column), out value) ? value : null;
        }

        internal void SetValue(int row, int column, object value)
        {
            cells[Tuple.Create(row, column)] = value;
            Changed?.Invoke(this, EventArgs.Empty);
        }

        static bool IsEmpty(object value)
        {
            return value == null || (value is string && ((string)value).Length == 0);
        }

        /// <summary>"C4" gives row 4, column 3.</summary>
        internal static Tuple<int, int> ParseAddress(string address)
        {
            string text = address.Replace("$", "").ToUpperInvariant();
            int column = 0, i = 0;
            for (; i < text.Length && char.IsLetter(text[i]); i++) column = column * 26 + (text[i] - 'A' + 1);
            // A bad address throws ArgumentException here, where Excel raises a COMException.
            if (column == 0 || i == text.Length) throw new ArgumentException("Not a cell address: " + address);
            return Tuple.Create(int.Parse(text.Substring(i)), column);
        }

        public static string ColumnLetter(int column)
        {
            string letters = "";
            for (; column > 0; column = (column - 1) / 26) letters = (char)('A' + (column - 1) % 26) + letters;
            return letters;
        }
    }

    public enum RangeUnit { Cells, Rows, Columns }

    /// <summary>A block of cells, or the cells a selection lists one by one.</summary>
    public class Range : IEnumerable
    {
        readonly Worksheet sheet;
        readonly int row1, column1, row2, column2;
        readonly RangeUnit unit;
        readonly List<Tuple<int, int>> listed;

        public Range(Worksheet sheet, int row1, int column1, int row2, int column2, RangeUnit unit)
        {
            this.sheet = sheet;
            this.row1 = row1; this.column1 = column1; this.row2 = row2; this.column2 = column2;
            this.unit = unit;
        }

        /// <summary>The given cells (row, column) in the given order, as a selection of several areas.</summary>
        public Range(Worksheet sheet, IEnumerable<Tuple<int, int>> cells)
            : this(sheet, 0, 0, 0, 0, RangeUnit.Cells)
        {
            listed = cells.ToList();
        }

        public int Row { get { return listed != null ? listed[0].Item1 : row1; } }
        public Range Cells { get { return listed != null ? this : new Range(sheet, row1, column1, row2, column2, RangeUnit.Cells); } }
        public Range Rows { get { return new Range(sheet, row1, column1, row2, column2, RangeUnit.Rows); } }
        public Range Columns { get { return new Range(sheet, row1, column1, row2, column2, RangeUnit.Columns); } }

        public int Count
        {
            get
            {
                if (listed != null) return listed.Count;
                if (unit == RangeUnit.Rows) return row2 - row1 + 1;
                if (unit == RangeUnit.Columns) return column2 - column1 + 1;
                return (row2 - row1 + 1) * (column2 - column1 + 1);
            }
        }

        /// <summary>With one index, the n-th row, column or cell; with two, the cell at that row and column.</summary>
        public Range this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                int a = Convert.ToInt32(RowIndex);
                if (ColumnIndex == null || ColumnIndex == Type.Missing)
                {
                    if (unit == RangeUnit.Columns) return new Range(sheet, row1, column1 + a - 1, row2, column1 + a - 1, RangeUnit.Cells);
                    if (unit == RangeUnit.Rows) return new Range(sheet, row1 + a - 1, column1, row1 + a - 1, column2, RangeUnit.Cells);
                    var cell = CellList().ElementAt(a - 1);
                    return new Range(sheet, cell.Item1, cell.Item2, cell.Item1, cell.Item2, RangeUnit.Cells);
                }
                int b = Convert.ToInt32(ColumnIndex);
                return new Range(sheet, row1 + a - 1, column1 + b - 1, row1 + a - 1, column1 + b - 1, RangeUnit.Cells);
            }
        }

        /// <summary>"$C:$C" for whole columns, "$C$4" for a cell, "$A$1:$C$4" for a block.</summary>
        public string Address
        {
            get
            {
                // A selection built from a cell list has zero corners, so it gives no real address
                // here, while Excel lists its areas separated by commas.
                if (row1 == 1 && row2 == Worksheet.MaxRows)
                    return "$" + Worksheet.ColumnLetter(column1) + ":$" + Worksheet.ColumnLetter(column2);
                string first = "$" + Worksheet.ColumnLetter(column1) + "$" + row1;
                return row1 == row2 && column1 == column2 ? first : first + ":$" + Worksheet.ColumnLetter(column2) + "$" + row2;
            }
        }

        public object Value
        {
            // This gives the first cell's value for any range, while Excel's Value on several
            // cells gives a two-dimensional array.
            get { var c = CellList().First(); return sheet.GetValue(c.Item1, c.Item2); }
            set { foreach (var c in CellList()) sheet.SetValue(c.Item1, c.Item2, value); }
        }

        /// <summary>The text the first cell shows.</summary>
        public object Text { get { return Convert.ToString(Value); } }

        IEnumerable<Tuple<int, int>> CellList()
        {
            if (listed != null) return listed;
            return Enumerable.Range(row1, row2 - row1 + 1)
                .SelectMany(r => Enumerable.Range(column1, column2 - column1 + 1).Select(c => Tuple.Create(r, c)));
        }

        public IEnumerator GetEnumerator()
        {
            foreach (var c in CellList())
                yield return new Range(sheet, c.Item1, c.Item2, c.Item1, c.Item2, RangeUnit.Cells);
        }
    }
}

// Stand-in for Microsoft.Office.Interop.Excel (Excel's object model), with only the members that
// the add-in calls: one sheet whose cells take Excel's default column width (48 points) and row
// height (15 points), its merged blocks, values and pictures. The sheet prints each change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPlacement { xlMoveAndSize = 1 }

    public enum XlReferenceStyle { xlA1 = 1 }

    public class Application
    {
        public Worksheet ActiveSheet { get; set; }

        /// <summary>
        /// Settable here so the host can move it. In Excel, ActiveCell is read-only, and a cell is
        /// made active with Range.Activate or Select.
        /// </summary>
        public Range ActiveCell { get; set; }
    }

    public class Worksheet
    {
        internal readonly List<Range> MergedBlocks = new List<Range>();
        internal readonly Dictionary<(int, int), object> Values = new Dictionary<(int, int), object>();

        public Shapes Shapes { get; } = new Shapes();

        public Range Cells => new Range(this, 1, 1, 1048576, 16384);

        public Range Range => Cells;
    }

    public class Range
    {
        private const double ColumnWidth = 48.0;
        private const double RowHeight = 15.0;

        private readonly Worksheet _sheet;
        private readonly int _lastRow;
        private readonly int _lastColumn;

        internal Range(Worksheet sheet, int row, int column, int lastRow, int lastColumn)
        {
            _sheet = sheet;
            Row = row;
            Column = column;
            _lastRow = lastRow;
            _lastColumn = lastColumn;
        }

        public int Row { get; }

        public int Column { get; }

        public double Left => (Column - 1) * ColumnWidth;

        public double Top => (Row - 1) * RowHeight;

        public double Width => (_lastColumn - Column + 1) * ColumnWidth;

        public double Height => (_lastRow - Row + 1) * RowHeight;

        public int Count => (_lastRow - Row + 1) * (_lastColumn - Column + 1);

        public Range Rows => new Range(_sheet, Row, Column, _lastRow, Column);

        public Range Columns => new Range(_sheet, Row, Column, Row, _lastColumn);

        public Range Cells => this;

        public Range MergeArea =>
            _sheet.MergedBlocks.FirstOrDefault(m => m.Overlaps(Row, Column, Row, Column)) ?? this;

        public RangeAddress Address => new RangeAddress(this);

        /// <summary>
        /// Reads and writes the top-left cell only. Excel's Value reads a multi-cell range as a
        /// two-dimensional array and, when set, fills every cell.
        /// </summary>
        public object Value
        {
            get { return _sheet.Values.TryGetValue((Row, Column), out object value) ? value : null; }
            set
            {
                _sheet.Values[(Row, Column)] = value;
                Console.WriteLine("value " + A1(false, false) + " = " + value);
            }
        }

        /// <summary>Cells[row, column], counted from this range's top-left cell.</summary>
        public Range this[int row, int column]
        {
            get
            {
                return new Range(_sheet, Row + row - 1, Column + column - 1, Row + row - 1, Column + column - 1);
            }
        }

        /// <summary>Range["A1", "D1"]: the block between two cell addresses.</summary>
        public Range this[string cell1, string cell2]
        {
            get
            {
                var first = Parse(cell1);
                var last = Parse(cell2);
                return new Range(_sheet, Math.Min(first.row, last.row), Math.Min(first.column, last.column),
                    Math.Max(first.row, last.row), Math.Max(first.column, last.column));
            }
        }

        /// <summary>With a missing column index, the index-th cell counted row by row.</summary>
        public Range get_Item(object RowIndex, object ColumnIndex)
        {
            int index = (int)RowIndex - 1;
            int columns = _lastColumn - Column + 1;
            return ColumnIndex is int column ? this[(int)RowIndex, column] : this[index / columns + 1, index % columns + 1];
        }

        public void Merge()
        {
            _sheet.MergedBlocks.RemoveAll(m => m.Overlaps(Row, Column, _lastRow, _lastColumn));
            _sheet.MergedBlocks.Add(this);
            Console.WriteLine("merged " + A1(false, false));
        }

        internal string A1(bool rowAbsolute, bool columnAbsolute)
        {
            string first = Name(Row, Column, rowAbsolute, columnAbsolute);
            return Count == 1 ? first : first + ":" + Name(_lastRow, _lastColumn, rowAbsolute, columnAbsolute);
        }

        private bool Overlaps(int row, int column, int lastRow, int lastColumn)
        {
            return Row <= lastRow && row <= _lastRow && Column <= lastColumn && column <= _lastColumn;
        }

        private static string Name(int row, int column, bool rowAbsolute, bool columnAbsolute)
        {
            string letters = "";
            for (; column > 0; column = (column - 1) / 26)
            {
                letters = (char)('A' + (column - 1) % 26) + letters;
            }
            return (columnAbsolute ? "$" : "") + letters + (rowAbsolute ? "$" : "") + row;
        }

        private static (int row, int column) Parse(string address)
        {
            var match = Regex.Match(address.ToUpperInvariant(), @"^\$?([A-Z]{1,3})\$?([1-9][0-9]*)$");
            if (!match.Success)
            {
                // Excel throws a COMException for a bad address. This stub throws FormatException,
                // which the host catches.
                throw new FormatException("not a cell address: " + address);
            }
            int column = match.Groups[1].Value.Aggregate(0, (n, c) => n * 26 + c - 'A' + 1);
            return (int.Parse(match.Groups[2].Value), column);
        }
    }

    /// <summary>Range.Address, read as a string ("$B$2") or with its arguments.</summary>
    public class RangeAddress
    {
        private readonly Range _range;

        internal RangeAddress(Range range)
        {
            _range = range;
        }

        /// <summary>
        /// ReferenceStyle, External and RelativeTo are ignored, so the result is always an A1
        /// reference. Excel gives R1C1 notation for xlR1C1.
        /// </summary>
        public string this[object RowAbsolute, object ColumnAbsolute, object ReferenceStyle, object External, object RelativeTo]
        {
            get { return _range.A1(RowAbsolute as bool? ?? true, ColumnAbsolute as bool? ?? true); }
        }

        public static implicit operator string(RangeAddress address)
        {
            return address._range.A1(true, true);
        }
    }

    /// <summary>The sheet's pictures, in the order they were added.</summary>
    public class Shapes : List<Shape>
    {
        public Shape AddPicture(string Filename, Core.MsoTriState LinkToFile, Core.MsoTriState SaveWithDocument,
            float Left, float Top, float Width, float Height)
        {
            // Width and Height are kept as given. Excel reads -1 as the picture's own size.
            var shape = new Shape { File = Filename, Left = Left, Top = Top, Width = Width, Height = Height };
            Add(shape);
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture,
                "picture {0} left {1:F2} top {2:F2} width {3:F2} height {4:F2}", Filename, Left, Top, Width, Height));
            return shape;
        }
    }

    public class Shape
    {
        public string File { get; set; }

        public float Left { get; set; }

        public float Top { get; set; }

        public float Width { get; set; }

        public float Height { get; set; }

        public XlPlacement Placement { get; set; }
    }
}

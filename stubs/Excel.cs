// Stand-in for Microsoft Excel and its interop assembly (Microsoft.Office.Interop.Excel): Excel is a
// host program that can't run here. It holds only the members that frmPaymentData calls, beside the
// interfaces that src/Helpers.cs declares, and reads the workbook (.xlsx, .xls) for real through the
// ExcelDataReader package; it writes nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ExcelDataReader;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        private readonly WorkbookCollection workbooks = new WorkbookCollection();

        public Workbooks Workbooks { get { return workbooks; } }

        public bool Visible { get; set; }

        public void Quit()
        {
        }
    }

    public interface _Workbook
    {
        Sheets Sheets { get; }

        void Close();
    }

    /// <summary>
    /// A workbook read whole when it is opened: a worksheet per sheet of the file.
    /// </summary>
    public class Workbook : _Workbook
    {
        private readonly SheetCollection sheets = new SheetCollection();

        internal Workbook(string fileName)
        {
            using (FileStream stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    List<object[]> rows = new List<object[]>();
                    while (reader.Read())
                    {
                        object[] values = new object[reader.FieldCount];
                        for (int i = 0; i < values.Length; i++)
                            values[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                        rows.Add(values);
                    }
                    sheets.Add(new Worksheet(reader.Name, rows));
                } while (reader.NextResult());
            }
        }

        public Sheets Sheets { get { return sheets; } }

        public void Close()
        {
        }
    }

    /// <summary>
    /// The cells of one sheet, rows and columns counted from 1 as in Excel.
    /// </summary>
    public class Worksheet
    {
        private readonly List<object[]> rows;

        internal Worksheet(string name, List<object[]> rows)
        {
            Name = name;
            this.rows = rows;
        }

        public string Name { get; private set; }

        public Range Cells { get { return new CellRange(this, 1, 1, int.MaxValue, int.MaxValue); } }

        /// <summary>
        /// Cell1 is an address such as "A2" or a range; with Cell2 the block spans both.
        /// </summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            CellRange first = Cell1 as CellRange ?? Address((string)Cell1);
            CellRange last = (Cell2 == null ? first : Cell2 as CellRange ?? Address((string)Cell2));
            return new CellRange(this, Math.Min(first.Top, last.Top), Math.Min(first.Left, last.Left), Math.Max(first.Bottom, last.Bottom), Math.Max(first.Right, last.Right));
        }

        private CellRange Address(string address)
        {
            int column = 0;
            int i = 0;
            for (; i < address.Length && char.IsLetter(address[i]); i++)
                column = column * 26 + char.ToUpperInvariant(address[i]) - 'A' + 1;
            int row = int.Parse(address.Substring(i));
            return new CellRange(this, row, column, row, column);
        }

        /// <summary>
        /// The last used cell: the last row and the last column that hold a value, A1 when none does.
        /// </summary>
        internal CellRange LastCell()
        {
            int lastRow = 1;
            int lastColumn = 1;
            for (int r = 0; r < rows.Count; r++)
            {
                for (int c = 0; c < rows[r].Length; c++)
                {
                    if (rows[r][c] == null) continue;
                    lastRow = Math.Max(lastRow, r + 1);
                    lastColumn = Math.Max(lastColumn, c + 1);
                }
            }
            return new CellRange(this, lastRow, lastColumn, lastRow, lastColumn);
        }

        internal object Value(int row, int column)
        {
            if (row > rows.Count || column > rows[row - 1].Length) return null;
            return rows[row - 1][column - 1];
        }
    }

    internal class CellRange : Range
    {
        private readonly Worksheet sheet;

        internal CellRange(Worksheet sheet, int top, int left, int bottom, int right)
        {
            this.sheet = sheet;
            Top = top;
            Left = left;
            Bottom = bottom;
            Right = right;
        }

        internal int Top { get; private set; }
        internal int Left { get; private set; }
        internal int Bottom { get; private set; }
        internal int Right { get; private set; }

        public Range SpecialCells(XlCellType Type, object Value)
        {
            if (Type != XlCellType.xlCellTypeLastCell) throw new NotSupportedException("Only xlCellTypeLastCell is read.");
            return sheet.LastCell();
        }

        /// <summary>
        /// A single cell's value, or for a block a 1-based object[rows, columns] as Excel gives it.
        /// </summary>
        public object Value2
        {
            get
            {
                if (Top == Bottom && Left == Right) return sheet.Value(Top, Left);
                object[,] values = (object[,])Array.CreateInstance(typeof(object), new int[] { Bottom - Top + 1, Right - Left + 1 }, new int[] { 1, 1 });
                for (int r = Top; r <= Bottom; r++)
                    for (int c = Left; c <= Right; c++)
                        values[r - Top + 1, c - Left + 1] = sheet.Value(r, c);
                return values;
            }
            set { throw new NotSupportedException("The workbook is read only."); }
        }

        public IEnumerator GetEnumerator()
        {
            for (int r = Top; r <= Bottom; r++)
                for (int c = Left; c <= Right; c++)
                    yield return new CellRange(sheet, r, c, r, c);
        }
    }

    internal class SheetCollection : Sheets
    {
        private readonly List<Worksheet> sheets = new List<Worksheet>();

        internal void Add(Worksheet sheet)
        {
            sheets.Add(sheet);
        }

        public int Count { get { return sheets.Count; } }

        /// <summary>
        /// Index is a 1-based number or a sheet's name.
        /// </summary>
        public object this[object Index]
        {
            get { return (Index is string ? sheets.First(s => s.Name == (string)Index) : sheets[Convert.ToInt32(Index) - 1]); }
        }

        public IEnumerator GetEnumerator()
        {
            return sheets.GetEnumerator();
        }
    }

    internal class WorkbookCollection : Workbooks
    {
        private readonly List<Workbook> workbooks = new List<Workbook>();

        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            Workbook workbook = new Workbook(Filename);
            workbooks.Add(workbook);
            return workbook;
        }

        public IEnumerator GetEnumerator()
        {
            return workbooks.GetEnumerator();
        }
    }
}

// Stand-in for the FlexCell grid (no registry serves it): a grid over a WinForms DataGridView that holds the cells, sizes and merged ranges the code sets, and saves them as XML.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace FlexCell
{
    public enum BorderStyleEnum
    {
        None,
        FixedSingle,
        Fixed3D
    }

    /// <summary>
    /// Row 0 is the column header band and column 0 the row header band, as in the code's use:
    /// Cell(0, c) is column c's header, Cell(r, 0) row r's header; the data cells start at (1, 1).
    /// </summary>
    public class Grid : UserControl
    {
        private readonly DataGridView view = new DataGridView();
        private readonly List<Rectangle> merges = new List<Rectangle>();
        private bool displayRowNumber;
        // The data rows wanted; a DataGridView holds rows only while it has columns.
        private int dataRows;

        public Grid()
        {
            view.Dock = DockStyle.Fill;
            view.AllowUserToAddRows = false;
            view.AllowUserToDeleteRows = false;
            view.SelectionMode = DataGridViewSelectionMode.CellSelect;
            view.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            view.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;
            Controls.Add(view);
        }

        public new BorderStyleEnum BorderStyle
        {
            get { return view.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyleEnum.None : view.BorderStyle == System.Windows.Forms.BorderStyle.Fixed3D ? BorderStyleEnum.Fixed3D : BorderStyleEnum.FixedSingle; }
            set { view.BorderStyle = value == BorderStyleEnum.None ? System.Windows.Forms.BorderStyle.None : value == BorderStyleEnum.Fixed3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public Color GridColor
        {
            get { return view.GridColor; }
            set { view.GridColor = value; }
        }

        public bool DisplayRowNumber
        {
            get { return displayRowNumber; }
            set { displayRowNumber = value; NumberRows(); }
        }

        public bool DisplayErrorMessage { get; set; }
        public bool ShowResizeTip { get; set; }
        public Image CheckedImage { get; set; }
        public Image UncheckedImage { get; set; }
        /// <summary>Kept only: this stand-in shows no messages of its own to translate.</summary>
        public string LanguageConfigFile { get; private set; }

        /// <summary>Row count, the header row included.</summary>
        public int Rows
        {
            get { return dataRows + 1; }
            set
            {
                dataRows = Math.Max(value - 1, 0);
                SyncRows();
                merges.RemoveAll(m => m.Bottom > Rows);
            }
        }

        /// <summary>Column count, the header column included.</summary>
        public int Cols
        {
            get { return view.ColumnCount + 1; }
            set
            {
                int count = Math.Max(value - 1, 0);
                while (view.ColumnCount < count)
                    view.Columns.Add(NewColumn());
                while (view.ColumnCount > count)
                    view.Columns.RemoveAt(view.ColumnCount - 1);
                SyncRows();
                merges.RemoveAll(m => m.Right > Cols);
            }
        }

        public int DefaultRowHeight => view.RowTemplate.Height;

        public Cell Cell(int row, int col) => new Cell(this, row, col);
        public Column Column(int col) => new Column(this, col);
        public Row Row(int row) => new Row(this, row);

        /// <summary>The selected block of data cells (the current cell when nothing is selected).</summary>
        public Range Selection
        {
            get
            {
                var cells = view.SelectedCells.Cast<DataGridViewCell>().ToList();
                if (cells.Count == 0 && view.CurrentCell != null)
                    cells.Add(view.CurrentCell);
                if (cells.Count == 0)
                    return new Range(this, 1, 1, 1, 1);
                return new Range(this, cells.Min(c => c.RowIndex) + 1, cells.Min(c => c.ColumnIndex) + 1,
                    cells.Max(c => c.RowIndex) + 1, cells.Max(c => c.ColumnIndex) + 1);
            }
        }

        public void LoadLanguageConfig(string path) => LanguageConfigFile = path;

        public string ExportToXMLString()
        {
            var root = new XElement("Grid", new XAttribute("Rows", Rows), new XAttribute("Cols", Cols));
            for (int c = 0; c < Cols; c++)
                root.Add(new XElement("Column", new XAttribute("Index", c), new XAttribute("Width", Column(c).Width)));
            for (int r = 0; r < Rows; r++)
                root.Add(new XElement("Row", new XAttribute("Index", r), new XAttribute("Height", Row(r).Height)));
            for (int r = 0; r < Rows; r++)
                for (int c = 0; c < Cols; c++)
                    if (Cell(r, c).Text.Length > 0)
                        root.Add(new XElement("Cell", new XAttribute("Row", r), new XAttribute("Col", c), Cell(r, c).Text));
            foreach (Rectangle m in merges)
                root.Add(new XElement("Merge", new XAttribute("Row1", m.Top), new XAttribute("Col1", m.Left),
                    new XAttribute("Row2", m.Bottom - 1), new XAttribute("Col2", m.Right - 1)));
            return root.ToString();
        }

        /// <summary>Replaces the grid with one saved by ExportToXMLString; false (grid unchanged) when the text is no such XML.</summary>
        public bool LoadFromXMLString(string xml)
        {
            XElement root;
            try
            {
                root = XElement.Parse(xml);
                if (root.Name != "Grid")
                    return false;
                int.Parse((string)root.Attribute("Rows"));
                int.Parse((string)root.Attribute("Cols"));
            }
            catch (Exception ex) when (ex is XmlException || ex is ArgumentNullException || ex is FormatException)
            {
                return false;
            }
            Rows = 1;
            Cols = 1;
            Rows = (int)root.Attribute("Rows");
            Cols = (int)root.Attribute("Cols");
            foreach (XElement e in root.Elements("Column"))
                Column((int)e.Attribute("Index")).Width = (short)(int)e.Attribute("Width");
            foreach (XElement e in root.Elements("Row"))
                Row((int)e.Attribute("Index")).Height = (int)e.Attribute("Height");
            foreach (XElement e in root.Elements("Cell"))
                Cell((int)e.Attribute("Row"), (int)e.Attribute("Col")).Text = e.Value;
            merges.Clear();
            foreach (XElement e in root.Elements("Merge"))
                new Range(this, (int)e.Attribute("Row1"), (int)e.Attribute("Col1"), (int)e.Attribute("Row2"), (int)e.Attribute("Col2")).Merge();
            return true;
        }

        internal string GetText(int row, int col)
        {
            object value = row == 0 && col == 0 ? view.TopLeftHeaderCell.Value
                : row == 0 ? view.Columns[col - 1].HeaderText
                : col == 0 ? view.Rows[row - 1].HeaderCell.Value
                : view[col - 1, row - 1].Value;
            return value?.ToString() ?? string.Empty;
        }

        internal void SetText(int row, int col, string text)
        {
            if (row == 0 && col == 0)
                view.TopLeftHeaderCell.Value = text;
            else if (row == 0)
                view.Columns[col - 1].HeaderText = text;
            else if (col == 0)
                view.Rows[row - 1].HeaderCell.Value = text;
            else
                view[col - 1, row - 1].Value = text;
        }

        internal int GetWidth(int col) => col == 0 ? view.RowHeadersWidth : view.Columns[col - 1].Width;

        internal void SetWidth(int col, int width)
        {
            if (col == 0)
                view.RowHeadersWidth = width;
            else
                view.Columns[col - 1].Width = width;
        }

        internal int GetHeight(int row) => row == 0 ? view.ColumnHeadersHeight : view.Rows[row - 1].Height;

        internal void SetHeight(int row, int height)
        {
            if (row == 0)
                view.ColumnHeadersHeight = height;
            else
                view.Rows[row - 1].Height = height;
        }

        internal bool IsMerged(Rectangle area) => merges.Any(m => m.IntersectsWith(area));

        internal void Merge(Rectangle area)
        {
            merges.RemoveAll(m => m.IntersectsWith(area));
            if (area.Width * area.Height > 1)
                merges.Add(area);
        }

        internal void Unmerge(Rectangle area) => merges.RemoveAll(m => m.IntersectsWith(area));

        internal void InsertRows(int at, int count)
        {
            dataRows += count;
            if (view.ColumnCount > 0)
                view.Rows.Insert(at - 1, count);
            Shift(true, at, count);
            NumberRows();
        }

        internal void InsertCols(int at, int count)
        {
            for (int i = 0; i < count; i++)
                view.Columns.Insert(at - 1, NewColumn());
            SyncRows();
            Shift(false, at, count);
        }

        internal void DeleteRows(int first, int last)
        {
            last = Math.Min(last, dataRows);
            if (last < first)
                return;
            dataRows -= last - first + 1;
            for (int r = last; r >= first; r--)
                view.Rows.RemoveAt(r - 1);
            Shift(true, first, -(last - first + 1));
            NumberRows();
        }

        internal void DeleteCols(int first, int last)
        {
            last = Math.Min(last, view.ColumnCount);
            if (last < first)
                return;
            for (int c = last; c >= first; c--)
                view.Columns.RemoveAt(c - 1);
            SyncRows();
            Shift(false, first, -(last - first + 1));
        }

        // Moves the merged ranges after rows (or columns) were inserted (count > 0) or deleted at
        // index; a range that the change cuts through is dropped.
        private void Shift(bool rows, int index, int count)
        {
            int end = count < 0 ? index - count : index + 1;
            for (int i = merges.Count - 1; i >= 0; i--)
            {
                Rectangle m = merges[i];
                int start = rows ? m.Top : m.Left, stop = rows ? m.Bottom : m.Right;
                if (start >= index)
                {
                    if (count < 0 && start < end)
                        merges.RemoveAt(i);
                    else
                        merges[i] = rows ? new Rectangle(m.X, m.Y + count, m.Width, m.Height) : new Rectangle(m.X + count, m.Y, m.Width, m.Height);
                }
                else if (stop > index)
                    merges.RemoveAt(i);
            }
        }

        private void SyncRows()
        {
            if (view.ColumnCount == 0)
                return;
            if (dataRows > view.RowCount)
                view.Rows.Add(dataRows - view.RowCount);
            while (view.RowCount > dataRows)
                view.Rows.RemoveAt(view.RowCount - 1);
            NumberRows();
        }

        private void NumberRows()
        {
            if (!displayRowNumber)
                return;
            for (int r = 0; r < view.RowCount; r++)
                view.Rows[r].HeaderCell.Value = (r + 1).ToString();
        }

        private static DataGridViewColumn NewColumn() => new DataGridViewTextBoxColumn { SortMode = DataGridViewColumnSortMode.NotSortable };
    }

    public class Cell
    {
        private readonly Grid grid;
        private readonly int row, col;

        internal Cell(Grid grid, int row, int col) { this.grid = grid; this.row = row; this.col = col; }

        public string Text
        {
            get { return grid.GetText(row, col); }
            set { grid.SetText(row, col, value); }
        }
    }

    public class Column
    {
        private readonly Grid grid;
        private readonly int col;

        internal Column(Grid grid, int col) { this.grid = grid; this.col = col; }

        public short Width
        {
            get { return (short)grid.GetWidth(col); }
            set { grid.SetWidth(col, value); }
        }
    }

    public class Row
    {
        private readonly Grid grid;
        private readonly int row;

        internal Row(Grid grid, int row) { this.grid = grid; this.row = row; }

        public int Height
        {
            get { return grid.GetHeight(row); }
            set { grid.SetHeight(row, value); }
        }
    }

    /// <summary>A block of data cells, from (FirstRow, FirstCol) to (LastRow, LastCol) inclusive.</summary>
    public class Range
    {
        private readonly Grid grid;

        internal Range(Grid grid, int firstRow, int firstCol, int lastRow, int lastCol)
        {
            this.grid = grid;
            FirstRow = firstRow;
            FirstCol = firstCol;
            LastRow = lastRow;
            LastCol = lastCol;
        }

        public int FirstRow { get; }
        public int FirstCol { get; }
        public int LastRow { get; }
        public int LastCol { get; }

        private Rectangle Area => new Rectangle(FirstCol, FirstRow, LastCol - FirstCol + 1, LastRow - FirstRow + 1);

        /// <summary>True when the block overlaps a merged range; false splits every merged range it touches.</summary>
        public bool MergeCells
        {
            get { return grid.IsMerged(Area); }
            set { if (value) Merge(); else grid.Unmerge(Area); }
        }

        /// <summary>Joins the block into one merged cell, replacing the merged ranges it overlaps.</summary>
        public void Merge() => grid.Merge(Area);

        /// <summary>Inserts as many empty rows as the block has, above it.</summary>
        public void InsertRows() => grid.InsertRows(FirstRow, LastRow - FirstRow + 1);

        /// <summary>Inserts as many empty columns as the block has, left of it.</summary>
        public void InsertCols() => grid.InsertCols(FirstCol, LastCol - FirstCol + 1);

        public void DeleteByRow() => grid.DeleteRows(FirstRow, LastRow);

        public void DeleteByCol() => grid.DeleteCols(FirstCol, LastCol);
    }
}

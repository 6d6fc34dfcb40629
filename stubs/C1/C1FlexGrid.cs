// Stands in for ComponentOne's C1FlexGrid (C1.Win.C1FlexGrid.C1FlexGrid): a grid of rows x
// columns with fixed rows and columns, unbound or bound to a DataTable, painted with GDI+ from
// its cell styles, with mouse selection and a tab-separated SaveExcel. Own code,
// written from the library's calls; only the members the library needs.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// Draws a spreadsheet-like grid from per-row value dictionaries keyed by Column, and treats
    /// the single cursor cell (or its row) as the whole selection. Data arrive through the indexer,
    /// SetData, AddItem or a bound DataView, whose ListChanged event refills the columns and rows.
    /// Each change calls Repaint, which invalidates only while Redraw is true and outside
    /// BeginInit/EndInit. OnPaint first recomputes the scroll bars, then lays out the shown rows
    /// and columns with Arrange, resolves each cell's layered style with Look, and paints each
    /// merged block once. FirstRow and FirstCol hold the scroll offsets shared by painting, hit
    /// testing, EnsureVisible and the scroll bars.
    /// </summary>
    public class C1FlexGrid : Control, ISupportInitialize
    {
        private readonly VScrollBar m_vsb = new VScrollBar();
        private readonly HScrollBar m_hsb = new HScrollBar();
        private int m_row = -1;
        private int m_col = -1;
        private int m_mouseRow = -1;
        private int m_mouseCol = -1;
        private int m_topOff;               // scrollable rows scrolled out of view
        private int m_leftOff;              // scrollable columns scrolled out of view
        private bool m_redraw = true;
        private bool m_initializing;
        private bool m_extendLastCol;
        private ScrollBars m_scrollBars = ScrollBars.Both;
        private SelectionModeEnum m_selectionMode;
        private AllowMergingEnum m_allowMerging;
        private string m_columnInfo;
        private object m_dataSource;
        private DataView m_view;

        public event EventHandler SelChange;
        public event ListChangedEventHandler AfterDataRefresh;

        public C1FlexGrid()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            Rows = new RowCollection(this);
            Cols = new ColumnCollection(this);
            Styles = new CellStyleCollection();
            Rows.Count = 1;
            Cols.Count = 1;
            m_vsb.Dock = DockStyle.Right;
            m_hsb.Dock = DockStyle.Bottom;
            m_vsb.Visible = m_hsb.Visible = false;
            m_vsb.Scroll += (s, e) => { FirstRow = m_vsb.Value; Repaint(); };
            m_hsb.Scroll += (s, e) => { FirstCol = m_hsb.Value; Repaint(); };
            Controls.Add(m_vsb);
            Controls.Add(m_hsb);
        }

        #region -- Settings --

        public RowCollection Rows { get; }
        public ColumnCollection Cols { get; }
        public CellStyleCollection Styles { get; }

        // Kept for the designer; this stand-in does no editing, dragging, resizing, sorting,
        // owner drawing, cell buttons or themes.
        public AllowDraggingEnum AllowDragging { get; set; }
        public bool AllowEditing { get; set; }
        public AllowResizingEnum AllowResizing { get; set; }
        public AllowSortingEnum AllowSorting { get; set; }
        public bool AutoResize { get; set; }
        public Util.BaseControls.BorderStyleEnum BorderStyle { get; set; }
        public DrawModeEnum DrawMode { get; set; }
        public FocusRectEnum FocusRect { get; set; }
        public KeyActionEnum KeyActionEnter { get; set; }
        public ShowButtonsEnum ShowButtons { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public string StyleInfo { get; set; }

        public bool ExtendLastCol
        {
            get { return m_extendLastCol; }
            set { m_extendLastCol = value; Repaint(); }
        }

        public ScrollBars ScrollBars
        {
            get { return m_scrollBars; }
            set { m_scrollBars = value; Repaint(); }
        }

        public SelectionModeEnum SelectionMode
        {
            get { return m_selectionMode; }
            set { m_selectionMode = value; Repaint(); }
        }

        /// <summary>While false the grid is not repainted; setting it back to true repaints it.</summary>
        public bool Redraw
        {
            get { return m_redraw; }
            set { m_redraw = value; Repaint(); }
        }

        /// <summary>
        /// "count,fixed,...,Columns:0{Name:"IP";Caption:"IP";}\t...": only the column count, the
        /// fixed column count and each column's Name and Caption are read.
        /// </summary>
        public string ColumnInfo
        {
            get { return m_columnInfo; }
            set
            {
                m_columnInfo = value;
                string[] parts = value.Split(new[] { "Columns:" }, StringSplitOptions.None);
                string[] numbers = parts[0].Split(',');
                Cols.Count = int.Parse(numbers[0]);
                Cols.Fixed = int.Parse(numbers[1]);
                if (parts.Length < 2)
                {
                    return;
                }
                foreach (Match col in Regex.Matches(parts[1], @"(\d+)\{([^}]*)\}"))
                {
                    Column column = Cols[int.Parse(col.Groups[1].Value)];
                    foreach (Match item in Regex.Matches(col.Groups[2].Value, "(\\w+):\"([^\"]*)\""))
                    {
                        if (item.Groups[1].Value == "Name")
                        {
                            column.Name = item.Groups[2].Value;
                        }
                        else if (item.Groups[1].Value == "Caption")
                        {
                            column.Caption = item.Groups[2].Value;
                        }
                    }
                }
            }
        }

        public void BeginInit()
        {
            m_initializing = true;
        }

        public void EndInit()
        {
            m_initializing = false;
            Repaint();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            Styles.Normal.BackColor = BackColor;
            base.OnBackColorChanged(e);
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            Styles.Normal.ForeColor = ForeColor;
            base.OnForeColorChanged(e);
        }

        #endregion

        #region -- Data --

        public object this[int row, int col]
        {
            get { return GetData(row, col); }
            set { SetData(row, col, value); }
        }

        private object GetData(int row, int col)
        {
            Rows[row].m_data.TryGetValue(Cols[col], out object value);
            return value;
        }

        /// <summary>
        /// Stores a value; below the fixed rows it is converted to the column's DataType (an empty
        /// string becomes null). A value that does not convert is stored as given and gives false.
        /// </summary>
        public bool SetData(int row, int col, object value)
        {
            Column column = Cols[col];
            bool converted = true;
            if (value == DBNull.Value)
            {
                value = null;
            }
            if (value != null && row >= Rows.Fixed && column.DataType != null && !column.DataType.IsInstanceOfType(value))
            {
                try
                {
                    value = value is string text && text.Length == 0 ? null : Convert.ChangeType(value, column.DataType);
                }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
                {
                    converted = false;
                }
            }
            Rows[row].m_data[column] = value;
            Repaint();
            return converted;
        }

        /// <summary>Adds a row holding items from column 0 on.</summary>
        public Row AddItem(object[] items)
        {
            Row row = Rows.Append();
            for (int c = 0; c < items.Length && c < Cols.Count; c++)
            {
                SetData(row.Index, c, items[c]);
            }
            Changed();
            return row;
        }

        /// <summary>Adds a row from tab-separated values.</summary>
        public Row AddItem(string item)
        {
            return AddItem(item.Split('\t'));
        }

        /// <summary>
        /// The first row from rowStart on (then from the first data row, if wrap) whose cell in col
        /// equals value, or holds it when fullMatch is false; -1 if none.
        /// </summary>
        public int FindRow(string value, int rowStart, int col, bool caseSensitive, bool fullMatch, bool wrap)
        {
            if (col < 0 || col >= Cols.Count || value == null)
            {
                return -1;
            }
            StringComparison cmp = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            int start = Math.Max(rowStart, 0);
            IEnumerable<int> order = Enumerable.Range(start, Math.Max(0, Rows.Count - start));
            if (wrap)
            {
                order = order.Concat(Enumerable.Range(Rows.Fixed, Math.Max(0, Math.Min(start, Rows.Count) - Rows.Fixed)));
            }
            foreach (int r in order)
            {
                string text = GetData(r, col)?.ToString() ?? "";
                if (fullMatch ? string.Equals(text, value, cmp) : text.IndexOf(value, cmp) >= 0)
                {
                    return r;
                }
            }
            return -1;
        }

        /// <summary>
        /// Binds to a DataTable (or DataView): after the fixed columns, one column per data column
        /// named after it, then one row per data row; refilled when the data change.
        /// </summary>
        public object DataSource
        {
            get { return m_dataSource; }
            set
            {
                if (m_view != null)
                {
                    m_view.ListChanged -= View_ListChanged;
                }
                m_dataSource = value;
                // Only a DataTable or DataView binds here. Any other source, such as an IList or a
                // BindingSource, is stored but leaves the rows and columns as they were, whereas
                // ComponentOne's grid binds those too. Setting null likewise keeps the old rows.
                m_view = value is DataTable table ? table.DefaultView : value as DataView;
                if (m_view == null)
                {
                    return;
                }
                m_view.ListChanged += View_ListChanged;
                FirstRow = Rows.Fixed;
                BindColumns();
                BindRows();
            }
        }

        private void View_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType.ToString().StartsWith("PropertyDescriptor"))
            {
                BindColumns();
            }
            BindRows();
        }

        private void BindColumns()
        {
            Cols.Count = Cols.Fixed;
            foreach (DataColumn dc in m_view.Table.Columns)
            {
                Column column = Cols.Add();
                column.Name = dc.ColumnName;
                column.Caption = dc.ColumnName;
                column.DataType = dc.DataType;
            }
        }

        private void BindRows()
        {
            Rows.Count = Rows.Fixed;
            foreach (DataRowView item in m_view)
            {
                AddItem(new object[Cols.Fixed].Concat(item.Row.ItemArray).ToArray());
            }
            AfterDataRefresh?.Invoke(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// Writes the cells as tab-separated text, which Excel opens; a text file has no sheets, so
        /// the sheet name is not used.
        /// </summary>
        public void SaveExcel(string fileName, string sheetName, FileFlags flags)
        {
            // ComponentOne's SaveExcel writes a real Excel workbook with the named sheet. Here the
            // flags only pick fixed cells, visibility and display formatting, and the file is
            // plain UTF-8 text with a byte-order mark.
            bool withFixed = (flags & FileFlags.IncludeFixedCells) != 0;
            bool visibleOnly = (flags & FileFlags.VisibleOnly) != 0;
            StringBuilder sb = new StringBuilder();
            for (int r = withFixed ? 0 : Rows.Fixed; r < Rows.Count; r++)
            {
                if (visibleOnly && !Rows[r].Visible)
                {
                    continue;
                }
                List<string> cells = new List<string>();
                for (int c = withFixed ? 0 : Cols.Fixed; c < Cols.Count; c++)
                {
                    if (!visibleOnly || Cols[c].Visible)
                    {
                        string text = (flags & FileFlags.AsDisplayed) != 0 ? GetDisplayText(r, c) : GetData(r, c)?.ToString() ?? "";
                        cells.Add(Regex.Replace(text, @"[\t\r\n]+", " "));
                    }
                }
                sb.Append(string.Join("\t", cells)).Append("\r\n");
            }
            File.WriteAllText(fileName, sb.ToString(), new UTF8Encoding(true));
        }

        /// <summary>The cell's text: its value, formatted with the column's Format below the fixed rows.</summary>
        private string GetDisplayText(int row, int col)
        {
            object value = GetData(row, col);
            string format = Cols[col].Format;
            if (value is IFormattable formattable && row >= Rows.Fixed && format.Length > 0)
            {
                return formattable.ToString(format, null);
            }
            return value?.ToString() ?? "";
        }

        public void AutoSizeCols()
        {
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                for (int c = 0; c < Cols.Count; c++)
                {
                    float width = 0;
                    for (int r = 0; r < Rows.Count; r++)
                    {
                        width = Math.Max(width, g.MeasureString(GetDisplayText(r, c), Look(r, c).Font).Width);
                    }
                    Cols[c].Width = (int)Math.Ceiling(width) + 6;
                }
            }
            Repaint();
        }

        #endregion

        #region -- Ranges and styles --

        public CellRange GetCellRange(int r1, int c1, int r2, int c2)
        {
            return new CellRange(this, r1, c1, r2, c2);
        }

        /// <summary>Which cells merge with neighbours of the same text: none, any (Free) or fixed ones only.</summary>
        public AllowMergingEnum AllowMerging
        {
            get { return m_allowMerging; }
            set { m_allowMerging = value; Repaint(); }
        }

        /// <summary>
        /// The block of cells merged with this one: along the row when the row allows merging,
        /// else down the column when the column does, over neighbours showing the same text.
        /// </summary>
        public CellRange GetMergedRange(int row, int col, bool clip)
        {
            // The clip argument is ignored here, whereas ComponentOne clips the returned range to
            // the visible cells when it is true. A block can therefore reach past the shown area;
            // OnPaint copes by skipping cells for which GetCellRect returns an empty rectangle.
            int c1 = col, c2 = col, r1 = row, r2 = row;
            if (Merges(row, col, row, col) && Rows[row].AllowMerging)
            {
                while (Merges(row, c1 - 1, row, col))
                {
                    c1--;
                }
                while (Merges(row, c2 + 1, row, col))
                {
                    c2++;
                }
            }
            if (c1 == c2 && Merges(row, col, row, col) && Cols[col].AllowMerging)
            {
                while (Merges(r1 - 1, col, row, col))
                {
                    r1--;
                }
                while (Merges(r2 + 1, col, row, col))
                {
                    r2++;
                }
            }
            return GetCellRange(r1, c1, r2, c2);
        }

        /// <summary>Whether cell (r, c) may merge with cell (row, col): same text, same fixed part.</summary>
        private bool Merges(int r, int c, int row, int col)
        {
            if (r < 0 || c < 0 || r >= Rows.Count || c >= Cols.Count || (r < Rows.Fixed) != (row < Rows.Fixed) || (c < Cols.Fixed) != (col < Cols.Fixed))
            {
                return false;
            }
            bool isFixed = r < Rows.Fixed || c < Cols.Fixed;
            string text = GetDisplayText(r, c);
            return (m_allowMerging == AllowMergingEnum.Free || (m_allowMerging == AllowMergingEnum.FixedOnly && isFixed))
                && text.Length > 0 && text == GetDisplayText(row, col);
        }

        internal CellStyle GetCellStyle(int row, int col)
        {
            if (row < 0 || col < 0 || row >= Rows.Count || col >= Cols.Count || Rows[row].m_cellStyles == null)
            {
                return null;
            }
            Rows[row].m_cellStyles.TryGetValue(Cols[col], out CellStyle style);
            return style;
        }

        internal void SetRangeStyle(CellRange range, CellStyle style)
        {
            for (int r = Math.Max(0, Math.Min(range.r1, range.r2)); r <= Math.Min(Rows.Count - 1, Math.Max(range.r1, range.r2)); r++)
            {
                Row row = Rows[r];
                if (row.m_cellStyles == null)
                {
                    row.m_cellStyles = new Dictionary<Column, CellStyle>();
                }
                for (int c = Math.Max(0, Math.Min(range.c1, range.c2)); c <= Math.Min(Cols.Count - 1, Math.Max(range.c1, range.c2)); c++)
                {
                    if (style == null)
                    {
                        row.m_cellStyles.Remove(Cols[c]);
                    }
                    else
                    {
                        row.m_cellStyles[Cols[c]] = style;
                    }
                }
            }
            Repaint();
        }

        /// <summary>
        /// The cell's look, layered bottom to top: Normal, Fixed (fixed cells), the column's style
        /// (not on fixed rows), the row's style (not on fixed columns), the cell's style, then
        /// Highlight on the selected cells and Focus on the cursor cell (instead of Highlight when
        /// Focus has a back colour of its own, so that its text keeps a readable colour).
        /// </summary>
        private CellStyle Look(int row, int col)
        {
            bool isFixed = row < Rows.Fixed || col < Cols.Fixed;
            List<CellStyle> layers = new List<CellStyle> { Styles.Normal };
            if (isFixed)
            {
                layers.Add(Styles.Fixed);
            }
            layers.Add(row < Rows.Fixed ? null : Cols[col].m_style);
            layers.Add(col < Cols.Fixed ? null : Rows[row].m_style);
            layers.Add(GetCellStyle(row, col));
            bool cursor = !isFixed && row == m_row && col == m_col;
            if (!isFixed && IsSelected(row, col) && !(cursor && Styles.Focus.Back.HasValue))
            {
                layers.Add(Styles.Highlight);
            }
            if (cursor)
            {
                layers.Add(Styles.Focus);
            }
            layers.RemoveAll(s => s == null);
            layers.Reverse();
            CellStyle look = new CellStyle(null, null);
            look.BackColor = layers.Select(s => s.Back).First(v => v.HasValue).Value;
            look.ForeColor = layers.Select(s => s.Fore).First(v => v.HasValue).Value;
            look.Font = layers.Select(s => s.Font).FirstOrDefault(f => f != null) ?? Font;
            look.WordWrap = layers.Select(s => s.Wrap).FirstOrDefault(v => v.HasValue) ?? false;
            Column column = Cols[col];
            object value = GetData(row, col);
            look.TextAlign = isFixed && column.m_alignFixed.HasValue ? column.m_alignFixed
                : layers.Select(s => s.TextAlign).FirstOrDefault(v => v.HasValue)
                ?? (value is string || value == null || row < Rows.Fixed ? TextAlignEnum.LeftCenter : TextAlignEnum.RightCenter);
            return look;
        }

        private bool IsSelected(int row, int col)
        {
            // Any mode but Cell highlights the whole cursor row, so ComponentOne's other modes,
            // which select columns or ranges of cells there, all act as row selection here.
            return m_row >= 0 && row == m_row && (m_selectionMode != SelectionModeEnum.Cell || col == m_col);
        }

        #endregion

        #region -- Cursor and selection --

        public int Row { get { return m_row; } set { SetCursor(value, m_col); } }
        public int Col { get { return m_col; } set { SetCursor(m_row, value); } }
        /// <summary>
        /// RowSel and ColSel always equal Row and Col here, so a selection never spans more than
        /// the cursor row or cell. In ComponentOne's grid they mark the far corner of an extended
        /// selection and can differ from the cursor.
        /// </summary>
        public int RowSel => m_row;
        public int ColSel => m_col;
        public int MouseRow => m_mouseRow;
        public int MouseCol => m_mouseCol;

        public void Select(int row, int col)
        {
            SetCursor(row, col);
        }

        /// <summary>
        /// The body is empty here, so no AfterRowColChange event is raised, whereas ComponentOne's
        /// grid raises that event from this method. Code that needs the change must override this
        /// method or listen to SelChange.
        /// </summary>
        protected virtual void OnAfterRowColChange(RangeEventArgs e)
        {
        }

        /// <summary>Moves the cursor cell, calling OnAfterRowColChange and raising SelChange when it changes.</summary>
        private void SetCursor(int row, int col)
        {
            row = Math.Min(Math.Max(row, -1), Rows.Count - 1);
            col = Math.Min(Math.Max(col, -1), Cols.Count - 1);
            if (row == m_row && col == m_col)
            {
                return;
            }
            CellRange oldRange = GetCellRange(m_row, m_col, m_row, m_col);
            m_row = row;
            m_col = col;
            EnsureVisible(row, col);
            Repaint();
            OnAfterRowColChange(new RangeEventArgs(oldRange, GetCellRange(row, col, row, col)));
            SelChange?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>After rows or columns change: keeps the cursor inside, on the first data cell if it had none.</summary>
        internal void Changed()
        {
            if (Cols == null)
            {
                return;
            }
            int row = Math.Min(m_row, Rows.Count - 1);
            int col = Math.Min(m_col, Cols.Count - 1);
            if (row < Rows.Fixed)
            {
                row = Rows.Count > Rows.Fixed ? Rows.Fixed : -1;
            }
            if (col < Cols.Fixed)
            {
                col = Cols.Count > Cols.Fixed ? Cols.Fixed : -1;
            }
            SetCursor(row, col);
            Repaint();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            TrackMouse(e.Location);
            if (e.Button == MouseButtons.Left && m_mouseRow >= Rows.Fixed && m_mouseCol >= Cols.Fixed)
            {
                SetCursor(m_mouseRow, m_mouseCol);
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            TrackMouse(e.Location);
            base.OnMouseMove(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            FirstRow = Math.Max(Rows.Fixed, FirstRow - e.Delta / 40);
            Repaint();
            base.OnMouseWheel(e);
        }

        private void TrackMouse(Point p)
        {
            Rectangle area = DataArea;
            m_mouseRow = Arrange(Rows, FirstRow, area.Height, false).Where(x => p.Y >= x.pos && p.Y < x.pos + x.size).Select(x => x.index).DefaultIfEmpty(-1).First();
            m_mouseCol = Arrange(Cols, FirstCol, area.Width, m_extendLastCol).Where(x => p.X >= x.pos && p.X < x.pos + x.size).Select(x => x.index).DefaultIfEmpty(-1).First();
        }

        /// <summary>From index, count visible items on in direction dir; stops at the last visible one.</summary>
        private static int Step<T>(RowColCollection<T> items, int index, int dir, int count) where T : RowCol
        {
            int result = index;
            for (int i = index + dir; i >= items.Fixed && i < items.Count && count > 0; i += dir)
            {
                if (items[i].Visible)
                {
                    result = i;
                    count--;
                }
            }
            return result;
        }

        #endregion

        #region -- Layout and painting --

        /// <summary>The first scrollable row shown.</summary>
        private int FirstRow
        {
            get { return Rows.Fixed + m_topOff; }
            set { m_topOff = Math.Max(0, value - Rows.Fixed); }
        }

        /// <summary>The first scrollable column shown.</summary>
        private int FirstCol
        {
            get { return Cols.Fixed + m_leftOff; }
            set { m_leftOff = Math.Max(0, value - Cols.Fixed); }
        }

        private Rectangle DataArea => new Rectangle(0, 0, ClientSize.Width - (m_vsb.Visible ? m_vsb.Width : 0),
            ClientSize.Height - (m_hsb.Visible ? m_hsb.Height : 0));

        /// <summary>
        /// The visible rows or columns that fall inside limit pixels: the fixed ones, then the
        /// scrollable ones from first on; with extendLast the last one reaches the edge.
        /// </summary>
        private static IEnumerable<(int index, int pos, int size)> Arrange<T>(RowColCollection<T> items, int first, int limit, bool extendLast) where T : RowCol
        {
            int last = Step(items, items.Count, -1, 1);
            int pos = 0;
            for (int i = 0; i < items.Count && pos < limit; i++)
            {
                if (i == items.Fixed && first > i)
                {
                    i = first;
                    if (i >= items.Count)
                    {
                        break;
                    }
                }
                if (!items[i].Visible)
                {
                    continue;
                }
                int size = items.SizeOf(i);
                if (extendLast && i == last && pos + size < limit)
                {
                    size = limit - pos;
                }
                yield return (i, pos, size);
                pos += size;
            }
        }

        /// <summary>The cell's rectangle in client coordinates (empty when it is not shown).</summary>
        public Rectangle GetCellRect(int row, int col)
        {
            Rectangle area = DataArea;
            foreach (var r in Arrange(Rows, FirstRow, area.Height, false).Where(x => x.index == row))
            {
                foreach (var c in Arrange(Cols, FirstCol, area.Width, m_extendLastCol).Where(x => x.index == col))
                {
                    return new Rectangle(c.pos, r.pos, c.size, r.size);
                }
            }
            return Rectangle.Empty;
        }

        internal void Repaint()
        {
            if (m_redraw && !m_initializing)
            {
                Invalidate();
            }
        }

        /// <summary>Scrolls so that the cell is shown whole (when the grid has a size).</summary>
        private void EnsureVisible(int row, int col)
        {
            Rectangle area = DataArea;
            FirstRow = Reveal(Rows, FirstRow, row, area.Height, false);
            FirstCol = Reveal(Cols, FirstCol, col, area.Width, m_extendLastCol);
        }

        private static int Reveal<T>(RowColCollection<T> items, int first, int index, int limit, bool extendLast) where T : RowCol
        {
            if (index < items.Fixed || limit <= 0)
            {
                return first;
            }
            if (index < first)
            {
                return index;
            }
            while (first < index && !Arrange(items, first, limit, extendLast).Any(x => x.index == index && x.pos + x.size <= limit))
            {
                first++;
            }
            return first;
        }

        /// <summary>The lowest first item that still leaves no empty space below the last one.</summary>
        private static int LastFirst<T>(RowColCollection<T> items, int limit) where T : RowCol
        {
            int used = items.Fixed > 0 ? Enumerable.Range(0, Math.Min(items.Fixed, items.Count)).Where(i => items[i].Visible).Sum(i => items.SizeOf(i)) : 0;
            int first = items.Count;
            while (first > items.Fixed && (!items[first - 1].Visible || used + items.SizeOf(first - 1) <= limit))
            {
                first--;
                used += items[first].Visible ? items.SizeOf(first) : 0;
            }
            return Math.Max(items.Fixed, Math.Min(first, items.Count - 1));
        }

        private void UpdateScrollBars()
        {
            Size client = ClientSize;
            bool vertical = (m_scrollBars & ScrollBars.Vertical) != 0 && LastFirst(Rows, client.Height) > Rows.Fixed;
            bool horizontal = (m_scrollBars & ScrollBars.Horizontal) != 0
                && LastFirst(Cols, client.Width - (vertical ? m_vsb.Width : 0)) > Cols.Fixed;
            m_vsb.Visible = vertical;
            m_hsb.Visible = horizontal;
            Rectangle area = DataArea;
            FirstRow = SetBar(m_vsb, Rows, FirstRow, area.Height);
            FirstCol = SetBar(m_hsb, Cols, FirstCol, area.Width);
        }

        private static int SetBar<T>(ScrollBar bar, RowColCollection<T> items, int first, int limit) where T : RowCol
        {
            int max = LastFirst(items, limit);
            first = bar.Visible ? Math.Max(items.Fixed, Math.Min(first, max)) : items.Fixed;
            bar.Minimum = items.Fixed;
            bar.Maximum = Math.Max(items.Fixed, items.Count - 1);
            bar.LargeChange = Math.Max(1, items.Count - max);
            bar.Value = Math.Min(first, Math.Max(bar.Minimum, bar.Maximum - bar.LargeChange + 1));
            return first;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            UpdateScrollBars();
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            Rectangle area = DataArea;
            HashSet<CellRange> merged = new HashSet<CellRange>();
            using (Pen line = new Pen(Color.FromArgb(208, 215, 229)))
            using (StringFormat sf = new StringFormat())
            {
                sf.Trimming = StringTrimming.EllipsisCharacter;
                foreach (var r in Arrange(Rows, FirstRow, area.Height, false).ToList())
                {
                    foreach (var c in Arrange(Cols, FirstCol, area.Width, m_extendLastCol))
                    {
                        Rectangle rc = new Rectangle(c.pos, r.pos, c.size, r.size);
                        CellRange range = GetMergedRange(r.index, c.index, false);
                        if (!range.IsSingleCell)
                        {
                            // A merged block is painted once, over the shown part of its cells.
                            if (!merged.Add(range))
                            {
                                continue;
                            }
                            for (int mr = range.r1; mr <= range.r2; mr++)
                            {
                                for (int mc = range.c1; mc <= range.c2; mc++)
                                {
                                    Rectangle part = GetCellRect(mr, mc);
                                    rc = part.IsEmpty ? rc : Rectangle.Union(rc, part);
                                }
                            }
                        }
                        CellStyle look = Look(r.index, c.index);
                        using (SolidBrush back = new SolidBrush(look.BackColor))
                        {
                            g.FillRectangle(back, rc);
                        }
                        g.DrawLine(line, rc.Left, rc.Bottom - 1, rc.Right - 1, rc.Bottom - 1);
                        g.DrawLine(line, rc.Right - 1, rc.Top, rc.Right - 1, rc.Bottom - 1);
                        string text = GetDisplayText(r.index, c.index);
                        if (text.Length == 0)
                        {
                            continue;
                        }
                        string align = look.TextAlign.ToString();
                        sf.Alignment = align.StartsWith("Left") ? StringAlignment.Near : align.StartsWith("Center") ? StringAlignment.Center : StringAlignment.Far;
                        sf.LineAlignment = align.EndsWith("Top") ? StringAlignment.Near : align.EndsWith("Bottom") ? StringAlignment.Far : StringAlignment.Center;
                        sf.FormatFlags = look.WordWrap ? 0 : StringFormatFlags.NoWrap;
                        using (SolidBrush fore = new SolidBrush(look.ForeColor))
                        {
                            g.DrawString(text, look.Font, fore, new RectangleF(rc.X + 2, rc.Y + 1, rc.Width - 4, rc.Height - 2), sf);
                        }
                    }
                }
            }
            base.OnPaint(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Repaint();
        }

        #endregion
    }
}

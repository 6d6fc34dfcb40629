// Stands in for ComponentOne's C1FlexGrid (C1.Win.C1FlexGrid): the rows, columns, cell styles,
// ranges, nodes and enums that ZENMETOR.Util uses. Own code, written from the library's calls;
// only the members the library needs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// Each of these enums holds only some of C1's members, so their numeric values need not match
    /// C1's; SelectionModeEnum, for one, lacks C1's CellRange and ListBox.
    /// </summary>
    public enum SelectionModeEnum { Cell, Row, RowRange }
    public enum TextAlignEnum { LeftCenter, CenterCenter, RightCenter, RightTop }
    public enum AllowDraggingEnum { None, Both }
    public enum AllowMergingEnum { None, Free, FixedOnly }
    public enum AllowResizingEnum { None, Both }
    public enum AllowSortingEnum { None, SingleColumn }
    public enum FocusRectEnum { None }
    public enum KeyActionEnum { None }
    public enum DrawModeEnum { Normal, OwnerDraw }
    public enum ShowButtonsEnum { AsNeeded }
    public enum VisualStyle { Office2007Silver }
    public enum NodeTypeEnum { Parent }
    public enum CellStyleEnum { GrandTotal, Subtotal0, Subtotal1, Subtotal2 }

    [Flags]
    public enum FileFlags { IncludeFixedCells = 1, VisibleOnly = 2, AsDisplayed = 4 }

    /// <summary>
    /// Has no Cancel property, unlike C1's RangeEventArgs, so a handler here cannot call off the
    /// selection or range change it is told about.
    /// </summary>
    public class RangeEventArgs : EventArgs
    {
        public RangeEventArgs(CellRange oldRange, CellRange newRange)
        {
            OldRange = oldRange;
            NewRange = newRange;
        }

        public CellRange OldRange { get; }
        public CellRange NewRange { get; }
    }

    /// <summary>
    /// A cell style. A value not set here is taken from the style it is based on; one set nowhere
    /// leaves the cell to the styles below it (column, row, Fixed, Normal).
    /// </summary>
    public class CellStyle
    {
        private Color? m_back;
        private Color? m_fore;
        private Font m_font;
        private bool? m_wrap;
        private TextAlignEnum? m_align;

        internal CellStyle(string name, CellStyle basedOn)
        {
            Name = name;
            BasedOn = basedOn;
        }

        public string Name { get; }
        internal CellStyle BasedOn { get; }

        public Color BackColor { get { return Back ?? Color.Empty; } set { m_back = value; } }
        public Color ForeColor { get { return Fore ?? Color.Empty; } set { m_fore = value; } }
        public Font Font { get { return m_font ?? BasedOn?.Font; } set { m_font = value; } }
        public bool WordWrap { get { return Wrap ?? false; } set { m_wrap = value; } }

        internal Color? Back => m_back ?? BasedOn?.Back;
        internal Color? Fore => m_fore ?? BasedOn?.Fore;
        internal bool? Wrap => m_wrap ?? BasedOn?.Wrap;
        /// <summary>
        /// TextAlign is internal here, while C1's CellStyle.TextAlign is public, so code outside
        /// this assembly can set alignment only through a row's or column's TextAlign.
        /// </summary>
        internal TextAlignEnum? TextAlign { get { return m_align ?? BasedOn?.TextAlign; } set { m_align = value; } }
    }

    public class CellStyleCollection
    {
        private readonly List<CellStyle> m_list = new List<CellStyle>();

        internal CellStyleCollection()
        {
            // Only Normal, Fixed, Highlight, Focus, Frozen and the four CellStyleEnum styles are
            // built; C1 also builds styles such as Alternate, Editor and EmptyArea, which give
            // null by name here.
            Normal = Add("Normal");
            Normal.BackColor = SystemColors.Window;
            Normal.ForeColor = SystemColors.WindowText;
            Fixed = Add("Fixed");
            Fixed.BackColor = SystemColors.Control;
            Fixed.ForeColor = SystemColors.ControlText;
            Highlight = Add("Highlight");
            Highlight.BackColor = SystemColors.Highlight;
            Highlight.ForeColor = SystemColors.HighlightText;
            Focus = Add("Focus");
            Frozen = Add("Frozen");
            foreach (CellStyleEnum e in Enum.GetValues(typeof(CellStyleEnum)))
            {
                Add(e.ToString());
            }
        }

        public CellStyle Normal { get; }
        public CellStyle Fixed { get; }
        public CellStyle Frozen { get; }
        public CellStyle Focus { get; }
        /// <summary>
        /// Internal here, while C1 exposes Styles.Highlight publicly.
        /// </summary>
        internal CellStyle Highlight { get; }

        public CellStyle this[string name] => m_list.Find(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
        public CellStyle this[CellStyleEnum style] => this[style.ToString()];

        public CellStyle Add(string name)
        {
            return Add(name, null);
        }

        /// <summary>Adds a style based on basedOn; a name already present returns that style.</summary>
        public CellStyle Add(string name, CellStyle basedOn)
        {
            CellStyle style = this[name];
            if (style == null)
            {
                style = new CellStyle(name, basedOn);
                m_list.Add(style);
            }
            return style;
        }

        public int IndexOf(CellStyle style)
        {
            return m_list.IndexOf(style);
        }
    }

    /// <summary>What rows and columns share: index, size, visibility and an own style.</summary>
    public abstract class RowCol
    {
        internal C1FlexGrid m_grid;
        internal int m_index;
        internal int m_size = -1;
        internal CellStyle m_style;
        private bool m_visible = true;

        public int Index => m_index;
        public bool AllowMerging { get; set; }

        public bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; m_grid.Repaint(); }
        }

        public CellStyle StyleNew => m_style ?? (m_style = new CellStyle(null, null));

        public TextAlignEnum TextAlign
        {
            get { return m_style?.TextAlign ?? TextAlignEnum.LeftCenter; }
            set { StyleNew.TextAlign = value; m_grid.Repaint(); }
        }
    }

    public class Row : RowCol
    {
        internal readonly Dictionary<Column, object> m_data = new Dictionary<Column, object>();
        internal Dictionary<Column, CellStyle> m_cellStyles;
        private Node m_node;

        public int Height
        {
            get { return m_size; }
            set { m_size = value; m_grid.Repaint(); }
        }

        public Node Node => m_node ?? (m_node = new Node(this));

        public object this[int col]
        {
            get { return m_grid[m_index, col]; }
            set { m_grid[m_index, col] = value; }
        }

        public object this[string colName]
        {
            get { return m_grid[m_index, m_grid.Cols.IndexOf(colName)]; }
            set { m_grid[m_index, m_grid.Cols.IndexOf(colName)] = value; }
        }
    }

    public class Column : RowCol
    {
        private string m_name = "";
        private string m_caption = "";
        private string m_format = "";
        internal TextAlignEnum? m_alignFixed;

        public string Name { get { return m_name; } set { m_name = value ?? ""; } }
        public Type DataType { get; set; }
        public string Format { get { return m_format; } set { m_format = value ?? ""; m_grid.Repaint(); } }
        public TextAlignEnum TextAlignFixed { get { return m_alignFixed ?? TextAlign; } set { m_alignFixed = value; m_grid.Repaint(); } }
        /// <summary>
        /// Internal here, while C1's Column.Width is public.
        /// </summary>
        internal int Width { get { return m_size; } set { m_size = value; } }

        /// <summary>The column's text in the first fixed row (kept aside when there is none).</summary>
        public string Caption
        {
            get { return HasHeader ? m_grid[0, m_index]?.ToString() ?? "" : m_caption; }
            set
            {
                m_caption = value ?? "";
                if (HasHeader)
                {
                    m_grid[0, m_index] = value;
                }
            }
        }

        private bool HasHeader => m_grid.Rows.Fixed > 0 && m_grid.Rows.Count > 0;
    }

    /// <summary>Rows or columns: a count that grows or shrinks, fixed ones first, a default size.</summary>
    public abstract class RowColCollection<T> : IEnumerable where T : RowCol
    {
        internal readonly List<T> m_list = new List<T>();
        internal readonly C1FlexGrid m_grid;
        private int m_defaultSize;
        private int m_fixed = 1;

        internal RowColCollection(C1FlexGrid grid, int defaultSize)
        {
            m_grid = grid;
            m_defaultSize = defaultSize;
        }

        internal abstract T Create();

        public int Count
        {
            get { return m_list.Count; }
            set
            {
                while (m_list.Count < value)
                {
                    Append();
                }
                if (m_list.Count > value)
                {
                    m_list.RemoveRange(value, m_list.Count - value);
                }
                m_grid.Changed();
            }
        }

        public int Fixed
        {
            get { return m_fixed; }
            set { m_fixed = value; m_grid.Changed(); }
        }

        public int MinSize { get; set; }

        public int DefaultSize
        {
            get { return m_defaultSize; }
            set { m_defaultSize = value; m_grid.Repaint(); }
        }

        public T this[int index] => m_list[index];

        public T Add()
        {
            T item = Append();
            m_grid.Changed();
            return item;
        }

        public void RemoveRange(int index, int count)
        {
            m_list.RemoveRange(index, count);
            for (int i = index; i < m_list.Count; i++)
            {
                m_list[i].m_index = i;
            }
            m_grid.Changed();
        }

        public IEnumerator GetEnumerator()
        {
            return m_list.GetEnumerator();
        }

        internal T Append()
        {
            T item = Create();
            item.m_grid = m_grid;
            item.m_index = m_list.Count;
            m_list.Add(item);
            return item;
        }

        internal int SizeOf(int index)
        {
            int size = m_list[index].m_size;
            return Math.Max(size < 0 ? m_defaultSize : size, MinSize);
        }
    }

    public class RowCollection : RowColCollection<Row>
    {
        internal RowCollection(C1FlexGrid grid) : base(grid, 20) { }

        internal override Row Create()
        {
            return new Row();
        }
    }

    public class ColumnCollection : RowColCollection<Column>
    {
        internal ColumnCollection(C1FlexGrid grid) : base(grid, 75) { }

        internal override Column Create()
        {
            return new Column();
        }

        /// <summary>Index of the column of that name (any case), or -1.</summary>
        public int IndexOf(string colName)
        {
            return m_list.FindIndex(c => string.Equals(c.Name, colName, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>A block of cells; a copy still points at its grid, so setting Style styles the grid's cells.</summary>
    public struct CellRange : IEquatable<CellRange>
    {
        public int r1;
        public int c1;
        public int r2;
        public int c2;
        private readonly C1FlexGrid m_grid;

        internal CellRange(C1FlexGrid grid, int row1, int col1, int row2, int col2)
        {
            m_grid = grid;
            r1 = row1;
            c1 = col1;
            r2 = row2;
            c2 = col2;
        }

        /// <summary>The style of the top-left cell; setting it styles every cell (null clears).</summary>
        public CellStyle Style
        {
            get { return m_grid?.GetCellStyle(r1, c1); }
            set { m_grid?.SetRangeStyle(this, value); }
        }

        /// <summary>The range's own style, made (based on the current one) when the cells have none.</summary>
        public CellStyle StyleNew
        {
            get
            {
                CellStyle style = Style;
                if (style == null || style.Name != null)
                {
                    style = new CellStyle(null, style);
                }
                Style = style;
                return style;
            }
        }

        public bool IsSingleCell => r1 == r2 && c1 == c2;
        public int RightCol => Math.Max(c1, c2);

        public bool IsValid => m_grid != null && Math.Min(r1, r2) >= 0 && Math.Min(c1, c2) >= 0
            && Math.Max(r1, r2) < m_grid.Rows.Count && Math.Max(c1, c2) < m_grid.Cols.Count;

        public bool Equals(CellRange other)
        {
            return m_grid == other.m_grid && r1 == other.r1 && c1 == other.c1 && r2 == other.r2 && c2 == other.c2;
        }

        public override bool Equals(object obj)
        {
            return obj is CellRange other && Equals(other);
        }

        public override int GetHashCode()
        {
            return ((r1 * 397 ^ c1) * 397 ^ r2) * 397 ^ c2;
        }
    }

    /// <summary>
    /// A row seen as an outline node. Rows become nodes only through C1's outline features
    /// (subtotals, IsNode), which the library never uses, so every row is a top-level leaf:
    /// no parent node and no children.
    /// </summary>
    public class Node
    {
        internal Node(Row row)
        {
            Row = row;
        }

        public Row Row { get; }
        public int Children => 0;

        public Node GetNode(NodeTypeEnum type)
        {
            return null;
        }
    }
}

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    /// <summary>
    /// Holds only XpThemes; C1's BorderStyleEnum also has members such as None, FixedSingle and
    /// Fixed3D.
    /// </summary>
    public enum BorderStyleEnum { XpThemes }
}

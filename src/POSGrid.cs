/*
 * Extends the C1FlexGrid control with loaders that fill rows from array lists of string arrays,
 * DataSets, DataTables, DataRow arrays, SQL text or an SqlCommand. Each loader first cuts the grid
 * back to its header row, then raises ChangedRowCount after that reset and again after every added
 * row. Column captions and number formats come from clsConfig lookups, either by column name in
 * ApplyStyles or by a placeholder format word in SetGrid_Format. Rows flagged in a HIDE column get
 * a named strikeout style created in initCustomStyles, and the row-change override swaps focus and
 * hide styles as the selection moves unless busepos is on. Smaller helpers search rows, walk tree
 * nodes, color ranges, collect merged ranges and append rows from DataRows by matching column
 * names.
 */
using C1.Win.C1FlexGrid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
    public class POSGrid : C1FlexGrid
    {
        //die Deklaration
        public delegate void POSGridRowCountChangedEventArgs(POSGrid _cPOSGrid, int _intRowCount);
        /// <summary>
        /// Subscribers receive the grid and its Rows.Count, which includes the fixed header row, so
        /// a freshly emptied grid reports 1 and a grid holding three data rows reports 4.
        /// </summary>
        public event POSGridRowCountChangedEventArgs ChangedRowCount;

        //die Methode, die das Ereignis auslöst
        public void OnChangedRowCount(POSGrid _cPOSGrid, int _intRowCount)
        {
            // With no subscribers the delegate is null, and invoking it would throw, so the event
            // is only raised when someone listens.
            if (ChangedRowCount != null)
            {
                ChangedRowCount(_cPOSGrid, _intRowCount);
            }
        }

        /// <summary>
        /// SetGrid_ColFormat builds a configuration key by prefixing the numeric value with "FM",
        /// e.g. Amount (102) looks up "FM102"; None (-1) skips the lookup and yields null.
        /// </summary>
        public enum GridFormatID : int
        {
            QTY = 100,
            UnitPrice = 101,
            Amount = 102,
            TAX = 103,
            Point = 104,
            Date = 105,
            ETC = 106,
            Weight = 107,
            TIME = 108,
            DATETIME = 109,
            Price = 110,
            POSQTY = 200,
            POSPrice = 201,
            POSWeight = 202,
            POSETC = 203,
            None = -1,
        }

        private object m_tagEx;
        private object m_Userdata2;
        private bool m_brightuse;
        private bool m_usepos;
        private bool m_autosize;
        /// <summary>
        /// The hide styles are created in initCustomStyles; the two focus variants are based on
        /// _hideStyle, so they keep its strikeout font and text color and change only the
        /// background.
        /// </summary>
        private CellStyle _hideStyle;
        private CellStyle _hideStyleFocus;
        private CellStyle _hideStyleFocusCell;
        private CellStyle _focus;
        /// <summary>
        /// Holds the last DataSet passed to FillGrid(DataSet), which getDataSet returns; it starts
        /// as an empty DataSet, so getDataSet returns a usable object even before any load.
        /// </summary>
        System.Data.DataSet m_ds = new System.Data.DataSet();
        public string currentCell;
        private System.ComponentModel.IContainer components;

        public POSGrid()
        {
            InitializeComponent();
            // Double buffering with all painting done in WM_PAINT reduces flicker when many cell
            // styles change during loads and row changes.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            this.UpdateStyles();
            this.MouseDown += new MouseEventHandler(POSGrid_MouseDown);

            // Runs after InitializeComponent so the custom styles derive their fonts from the
            // Arial 9 font set there.
            this.initCustomStyles();
        }


        /// <summary>
        /// Restyles the row being left and the row being entered, but only in Row or RowRange
        /// selection mode and never while busepos is on.
        /// </summary>
        protected override void OnAfterRowColChange(RangeEventArgs e)
        {
            base.OnAfterRowColChange(e);
            if (busepos) return;
            if (this.SelectionMode != SelectionModeEnum.RowRange && this.SelectionMode != SelectionModeEnum.Row)
                return;
            try
            {
                CellRange oldRange = e.OldRange;

                // A row index below 1 means the header row or no selection; in either case the
                // styles are left as they are.
                if (e.NewRange.r1 < 1 || e.OldRange.r1 < 1)
                    return;

                // IndexOf returns -1 when the grid has no HIDE column, which turns off every
                // hidden-row branch below.
                int idxHIDE = this.Cols.IndexOf("HIDE");

                bool _isHidden = false;

                //이전 줄
                CellRange rowToRestore = this.GetCellRange(oldRange.r1, this.Cols.Fixed, oldRange.r2,
                this.Cols.Count - 1);

                if (!oldRange.Equals(null))
                {
                    //Hide컬럼일때
                    if (idxHIDE >= 0)
                    {
                        // A hidden flag is "1" or "true" in any letter case; the null-conditional
                        // calls leave an empty cell counted as not hidden.
                        _isHidden = (this[oldRange.r1, idxHIDE]?.ToString() == "1"
                            || this[oldRange.r1, idxHIDE]?.ToString()?.ToLower() == "true");
                    }

                    // A hidden row being left returns to the plain HideStyle; otherwise only the
                    // old selection range drops its own style so it shows the normal look again.
                    if (idxHIDE >= 0 && _isHidden)
                    {
                        rowToRestore.Style = this.Styles["HideStyle"];
                    }
                    else if (oldRange.r1 > 0)
                    {
                        if (oldRange.Style != null)
                            oldRange.Style = null;
                    }
                }

                //현재 줄
                oldRange = e.NewRange;
                // Same full-width span, now for the rows that just received the selection.
                CellRange newcurrentRow = this.GetCellRange(oldRange.r1, this.Cols.Fixed, oldRange.r2,
                this.Cols.Count - 1);

                _isHidden = false;
                if (!oldRange.Equals(null))
                {
                    //Hide컬럼일때
                    if (idxHIDE >= 0)
                    {
                        _isHidden = this[oldRange.r1, idxHIDE] != null
                            && (this[oldRange.r1, idxHIDE].ToString() == "1"
                             || this[oldRange.r1, idxHIDE].ToString().ToLower() == "true");
                    }

                    // A hidden row gets the HideStyleFocus background across the row and the
                    // moccasin HideStyleFocusCell on the selected range, so it stays struck out
                    // while focused; a visible row just gets the Focus style.
                    if (_isHidden)
                    {
                        newcurrentRow.Style = _hideStyleFocus;
                        oldRange.Style = _hideStyleFocusCell;
                    }
                    else if (oldRange.r1 > 0)
                    {
                        oldRange.Style = _focus;
                    }
                }

            }
            catch { }

        }

        //Mouse Right Button Down시 폼에 Control 을 추가해준다.
        private void POSGrid_MouseDown(object sender, MouseEventArgs e)
        {
            // With only fixed rows there is nothing to search, so the right click is ignored.
            if (Rows.Count == Rows.Fixed) return;
            if (e.Button == MouseButtons.Right)
            {
                if (m_brightuse == true)   //우클릭 팝업 검색창이 올라온다. on/off기능
                {
                    // The popup opens only while BRightSearch is on; the grid that raised the
                    // click is passed to CFlex.Gs_FindGrid_Show.
                    CFlex.Gs_FindGrid_Show((POSGrid)sender);
                }
            }
        }


        [Category("POSProperty"), Description("Tag Extension")]
        public object TagEx
        {
            get
            {
                return m_tagEx;
            }
            set
            {
                m_tagEx = value;
            }
        }


        [Category("POSProperty"), Description("User Data 2")]
        public object UserData2
        {
            get
            {
                return m_Userdata2;
            }
            set
            {
                m_Userdata2 = value;
            }
        }


        /// <summary>
        /// The setter switches four permissions together: true blocks editing, resizing, sorting
        /// and dragging, false allows editing, resizing in both directions, single-column sorting
        /// and dragging. InitializeComponent already turns off resizing, sorting and dragging, so a
        /// new grid keeps them off until busepos is assigned false, even though the field starts
        /// false.
        /// </summary>
        [Category("POSProperty"), Description("Is this Grid use POS?"),  DefaultValue(false)]
        public bool busepos
        {
            get
            {
                return m_usepos;
            }
            set
            {
                m_usepos = value;
                if (m_usepos == true)
                {
                    base.AllowEditing = false;
                    base.AllowResizing = AllowResizingEnum.None;
                    base.AllowSorting = AllowSortingEnum.None;
                    base.AllowDragging = AllowDraggingEnum.None;
                }
                else
                {
                    base.AllowEditing = true;
                    base.AllowResizing = AllowResizingEnum.Both;
                    base.AllowSorting = AllowSortingEnum.SingleColumn;
                    base.AllowDragging = AllowDraggingEnum.Both;
                }

            }
        }


        [Category("POSProperty"), Description("Use Search PopUp with Right Click ")]
        public bool BRightSearch
        {
            get { return m_brightuse; }
            set { m_brightuse = value; }
        }

        [Category("POSProperty"), Description("Use AutoSizeCols ")]
        public bool UseAutoSizeCol
        {
            get { return m_autosize; }
            set { m_autosize = value; }
        }

        [Category("Export Options"), Description("Enable export to pdf or excel file")]
        public bool Export { get; set; }
        [Category("Export Options"), Description("Total Width In Percentage for Table")]
        public int WidthPercent { get; set; }

        [Category("Export Options"), Description("Row Number for the table")]
        public int RowNumber { get; set; }

        public bool IncludeFilter { get; set; }

        public string SheetName { get; set; }

        /// <summary>
        /// 그리드에 ArrayList 를 매칭시킨다.
        /// </summary>
        /// <param name="al"></param>
        public void FillGrid(ArrayList al)
        {
            // Setting Rows.Count to 1 keeps only the header row; every ArrayList item must be a
            // string[] in column order, or the cast throws.
            this.Rows.Count = 1;

            if (this.ChangedRowCount != null)
            {
                OnChangedRowCount(this, this.Rows.Count);
            }

            for (int i = 0; i < al.Count; i++)
            {
                string[] tmpdt = (string[])al[i];
                this.AddItem(tmpdt);

                if (this.ChangedRowCount != null)
                {
                    OnChangedRowCount(this, this.Rows.Count);
                }
            }

            /*   AMOUNT columns to double */
            for (int i = 0; i < this.Cols.Count; i++)
            {
                string cName = this.Cols[i].Name;

                // For the listed money and rate column names, each data row's text is replaced by
                // a double; text that does not parse becomes 0, e.g. "abc" becomes 0, and a null
                // cell throws inside the try and stays as it was.
                switch (cName)
                {
                    case "COST":
                    case "SAHETC":
                    case "DC_ALL":
                    case "VAT":
                    case "TIP_ALL":
                    case "DC_RATE":
                    case "TIP_RATE":
                    case "IVCONVERT":
                    case "ADDPOINT":
                    case "POINT":
                    case "USEPOINT":
                    case "DELIVERY_FEE":
                    case "DELIVERY_EMPCHARGE":
                    case "AMT":
                    case "BANK":
                    case "BIV_AMT":
                    case "CARD":
                    case "CMM13":
                    case "CMM15":
                    case "CMM23":
                    case "CMM25":
                    case "DC_AMT":
                    case "TAX":
                    case "TIP_AMT":
                    case "PAYRATE":
                    case "PRICE":
                    case "SPRICE":
                        foreach (Row itemRow in this.Rows)
                        {
                            // Index 0 is the header row, whose caption must not be turned into a
                            // number.
                            if (itemRow.Index > 0)
                            {
                                try
                                {
                                    double convAmount = 0;
                                    double.TryParse(itemRow[cName].ToString(), out convAmount);
                                    itemRow[cName] = convAmount;
                                }
                                catch { }
                            }
                        }
                        break;
                }
            }

        }

        /// <summary>
        /// 그리드에 DataSet 을 매칭시킨다.
        /// </summary>
        /// <param name="ds"></param>
        public void FillGrid(DataSet ds)
        {
            // Drawing is paused while columns and rows are rebuilt and resumes at the end, after
            // styles and sizes are settled.
            this.Redraw = false;
            m_ds = ds;
            this.Rows.Count = 1;
            if (this.ChangedRowCount != null)
            {
                OnChangedRowCount(this, this.Rows.Count);
            }
            // All existing columns are dropped and one is created per column of the first table,
            // named and captioned with the column name; any other tables in the DataSet are
            // ignored.
            this.Cols.Count = 0;
            for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
            {
                C1.Win.C1FlexGrid.Column _newCol = this.Cols.Add();
                _newCol.Name = ds.Tables[0].Columns[i].ColumnName;
                _newCol.Caption = ds.Tables[0].Columns[i].ColumnName;
                _newCol.TextAlignFixed = TextAlignEnum.CenterCenter;
            }

            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // ItemArray keeps the values' own types, so numbers arrive as numbers rather than
                // text, in the table's column order.
                this.AddItem(ds.Tables[0].Rows[i].ItemArray);
                if (this.ChangedRowCount != null)
                {
                    OnChangedRowCount(this, this.Rows.Count);
                }
            }

            // ApplyStyles depends on the column names just assigned; AutoSizeCols runs afterwards
            // so widths reflect the final captions and formats.
            this.ApplyStyles();
            this.AutoSizeCols();
            this.Redraw = true;
        }

        public void RefreshGrid(DataRow[] rows)
        {
            // Reloads only the rows and keeps the current columns, so each DataRow's values must
            // line up with the grid's column order.
            this.Rows.Count = 1;
            if (this.ChangedRowCount != null)
            {
                OnChangedRowCount(this, this.Rows.Count);
            }

            foreach (DataRow item in rows)
            {
                this.AddItem(item.ItemArray);
                if (this.ChangedRowCount != null)
                {
                    OnChangedRowCount(this, this.Rows.Count);
                }
            }
        }

        public DataSet getDataSet()
        {
            return m_ds;
        }

        public void ApplyStyles()
        {
            var strformat = "";

            //ArrayList숫자형 공통코드
            ArrayList _alglist = new ArrayList();
            // ArrayList숫자형 공통코드 시작
            ArrayList _al = new ArrayList();
            _alglist = clsConfig.getPairvals("FM");
            for (int i = 0; i < _alglist.Count; i++)
            {
                string[] strval = (string[])_alglist[i];
                _al.Add(strval[1]);
            }
            for (int i = 0; i < this.Cols.Count; i++)
            {
                string colNameHeader = this.Cols[i].Caption;
                string colName = this.Cols[i].Name;

                // A caption wrapped in square brackets, e.g. "[ID]", hides that column while
                // keeping its data.
                if (colNameHeader.StartsWith("[") & colNameHeader.EndsWith("]"))
                {
                    Cols[i].Visible = false;
                }
                // A caption wrapped in angle brackets is a message key: "<NAME>" becomes the text
                // clsConfig.getmsg returns for "NAME".
                if (colNameHeader.StartsWith("<") && colNameHeader.EndsWith(">"))
                {
                    colNameHeader = colNameHeader.Replace("<", "");
                    colNameHeader = colNameHeader.Replace(">", "");
                    this.Cols[i].Caption = clsConfig.getmsg(colNameHeader);
                }
                // Column names choose the styling: date names are centered, listed money names get
                // the configured format for code "102" plus right alignment and double type, and
                // rate and point names get right alignment and double type without a format.
                switch (colName)
                {
                    case "MARRIAGEDATE":
                    case "BIRTHDAY":
                    case "POSSERTDATE":
                    case "HDATE":
                    case "YYYYMM":
                    case "END_DATE":
                    case "ENTRYDATE":
                        this.Cols[i].TextAlign = TextAlignEnum.CenterCenter;
                        break;
                    case "COST":
                        this.Cols[i].TextAlign = TextAlignEnum.RightCenter;
                        this.Cols[i].DataType = typeof(double);
                        break;
                    case "AMT":
                    case "BANK":
                    case "BIV_AMT":
                    case "CARD":
                    case "CMM13":
                    case "CMM15":
                    case "CMM23":
                    case "CMM25":
                    case "DC_ALL":
                    case "DC_AMT":
                    case "DELIVERY_EMPCHARGE":
                    case "DELIVERY_FEE":
                    case "SAHETC":
                    case "TAX":
                    case "TIP_ALL":
                    case "TIP_AMT":
                    case "PAYRATE":
                        // strformat is filled by reference with the pattern for code "102", the
                        // same number as GridFormatID.Amount.
                        clsConfig.getformat("102", ref strformat);
                        this.Cols[i].Format = strformat;
                        this.Cols[i].TextAlign = TextAlignEnum.RightCenter;
                        this.Cols[i].DataType = typeof(double);
                        break;
                    case "PRICE":
                    case "SPRICE":
                    case "°،°ف":
                        clsConfig.getformat("102", ref strformat);
                        this.Cols[i].Format = strformat;
                        this.Cols[i].TextAlign = TextAlignEnum.RightCenter;
                        this.Cols[i].DataType = typeof(double);
                        break;
                    case "VAT":
                        this.Cols[i].TextAlign = TextAlignEnum.RightCenter;
                        this.Cols[i].DataType = typeof(double);
                        break;
                    case "DC_RATE":
                    case "TIP_RATE":
                        this.Cols[i].TextAlign = TextAlignEnum.RightCenter;
                        this.Cols[i].DataType = typeof(double);
                        break;
                    case "IVCONVERT":
                        this.Cols[i].TextAlign = TextAlignEnum.RightCenter;
                        this.Cols[i].DataType = typeof(double);
                        break;
                    case "ADDPOINT":
                    case "POINT":
                    case "USEPOINT":
                        this.Cols[i].TextAlign = TextAlignEnum.RightCenter;
                        this.Cols[i].DataType = typeof(double);
                        break;
                }
            }


        }


        /// <summary>
        /// DB에서 받아온 데이터 셋 값을 그리드에 매칭 시킨다.
        /// </summary>
        /// <param name="QueryStr"></param>
        public void FillGridList(string QueryStr)
        {
            DataTable dt = new DataTable();

            // 커서 모양을 변경한다.
            Cursor.Current = Cursors.WaitCursor;

            // Placeholder formats are resolved before the query runs, so the columns already show
            // configured number formats.
            this.SetGrid_Format();

            clsDBProcess.DBSelect(QueryStr, dt, true, true);
            // Binding the table replaces the rows directly; unlike the other loaders, this one
            // raises no ChangedRowCount and applies no HIDE styling.
            this.DataSource = dt;

            this.Redraw = true;
            // 커서 모양을 복원한다.
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// GRID 타이틀 값을 뿌려준다.
        /// </summary>
        /// <param name="titlecol"></param>
        public void FillGridTitle(params string[] titlecol)
        {
            for (int i = 0; i < titlecol.Length; i++)
            {
                // Titles go into header row 0 from column 0 onward; a grid with fewer columns than
                // titles cannot receive the extra ones.
                this[0, i] = titlecol[i];
            }
        }


        /// <summary>
        /// T_CODE 1에 저장된 포멧을 기준으로 그리드에 포멧을 셋팅하고, 컬럼을 보일지 감출지 설정 한다..
        /// </summary>
        /// <param name="hcol"></param>
        public void FillGridFormat(System.Collections.Generic.List<int> hcol)
        {
            //String Format
            this.SetGrid_Format();

            for (int i = 0; i < hcol.Count; i++)
            {
                // hcol holds column indexes, not names, and each must lie within the current
                // column count.
                this.Cols[hcol[i]].Visible = false;
            }
        }

        /// <summary>
        /// 그리드에 DB의 Query값을 넣어준다.(탭이 한개인 폼)
        /// </summary>
        /// <param name="QueryStr">Query 문</param>
        public void FillGridDT(string QueryStr)
        {
            DataTable dt = new DataTable();

            this.SetGrid_Format();

            // 커서 모양을 변경한다.
            Cursor.Show();
            Cursor.Current = Cursors.WaitCursor;


            clsDBProcess.DBSelect(QueryStr, dt);

            // The custom styles are set up again before the rows are rebuilt, so loaded rows and
            // later selection changes find them.
            this.initCustomStyles();

            this.Rows.Count = 1;
            if (ChangedRowCount != null)
            {
                OnChangedRowCount(this, this.Rows.Count);
            }
            this.Redraw = false;
           
            // Rows are added with their typed values; this loader neither numbers a NO column nor
            // styles HIDE rows.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                this.AddItem(dt.Rows[i].ItemArray);
                if (this.ChangedRowCount != null)
                {
                    OnChangedRowCount(this, this.Rows.Count);
                }
            }

            this.Redraw = true;
            // 커서 모양을 복원한다.
            Cursor.Current = Cursors.Default;

        }
        public void FillGrid(string QueryStr)
        {
            this.SetGrid_Format();

            // 커서 모양을 변경한다.
            Cursor.Show();
            Cursor.Current = Cursors.WaitCursor;

            ArrayList arr = new System.Collections.ArrayList();
            // A null or empty query leaves the grid's rows unchanged.
            if (string.IsNullOrEmpty(QueryStr) == true) return;
            // arr receives one string[] per result row, in the query's column order, which must
            // match the grid's columns.
            clsDBProcess.DBSelect(QueryStr, arr, true, false);

            initCustomStyles();

            this.Rows.Count = 1;
            if (ChangedRowCount != null)
            {
                OnChangedRowCount(this, this.Rows.Count);
            }

            this.Redraw = false;

            for (int i = 0; i < arr.Count; i++)
            {
                string[] tmpdt = (string[])arr[i];
                // Any NO column is overwritten with a 1-based sequence, e.g. the third result row
                // shows "3", whatever the query returned there.
                if (this.Cols.IndexOf("NO") > -1)
                {
                    tmpdt[this.Cols.IndexOf("NO")] = (i + 1).ToString();
                }

                this.AddItem(tmpdt);
                if (this.ChangedRowCount != null)
                {
                    OnChangedRowCount(this, this.Rows.Count);
                }

                // Only the exact text "1" marks a hidden row here, stricter than the "1" or "true"
                // test in OnAfterRowColChange; result i is painted at grid row i + 1 because row 0
                // is the header.
                if (this.Cols.IndexOf("HIDE") > -1 && tmpdt[this.Cols.IndexOf("HIDE")] == "1" //DB HIDE= 1이면,
               )
                {
                    CellRange newRow = this.GetCellRange(i + 1, 0, i + 1, tmpdt.GetLength(0) - 1);
                    newRow.Style = this.Styles["HideStyle"];
                }
            }

            this.Redraw = true;

            // 커서 모양을 복원한다.
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Same flow as the string overload, except the query and its parameters travel in the
        /// SqlCommand.
        /// </summary>
        public void FillGrid(System.Data.SqlClient.SqlCommand cmd)
        {
            this.SetGrid_Format();

            // 커서 모양을 변경한다.
            Cursor.Show();
            Cursor.Current = Cursors.WaitCursor;

            ArrayList arr = new System.Collections.ArrayList();
            if (string.IsNullOrEmpty(cmd.CommandText) == true) return;
            clsDBProcess.DBSelect(cmd, arr, false);

            initCustomStyles();

            this.Rows.Count = 1;
            if (ChangedRowCount != null)
            {
                OnChangedRowCount(this, this.Rows.Count);
            }

            this.Redraw = false;

            for (int i = 0; i < arr.Count; i++)
            {
                string[] tmpdt = (string[])arr[i];
                if (this.Cols.IndexOf("NO") > -1)
                {
                    tmpdt[this.Cols.IndexOf("NO")] = (i + 1).ToString();
                }

                this.AddItem(tmpdt);
                if (this.ChangedRowCount != null)
                {
                    OnChangedRowCount(this, this.Rows.Count);
                }

                if (this.Cols.IndexOf("HIDE") > -1 && tmpdt[this.Cols.IndexOf("HIDE")] == "1" //DB HIDE= 1이면,
               )
                {
                    CellRange newRow = this.GetCellRange(i + 1, 0, i + 1, tmpdt.GetLength(0) - 1);
                    newRow.Style = this.Styles["HideStyle"];
                }
            }

            this.Redraw = true;

            // 커서 모양을 복원한다.
            Cursor.Current = Cursors.Default;
        }


        //Key 키값 전체
        private void POSGrid_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Scans every data row for nodes whose parent sits on _node's row and appends them to _al;
        /// with ball true it recurses, so all descendants are gathered. Each level rescans the
        /// whole grid, and the result is in _al; the return value is always 0.
        /// </summary>
        public int GetChild(C1.Win.C1FlexGrid.Node _node, bool ball, ArrayList _al)
        {
            for (int i = 1; i < this.Rows.Count; i++)
            {
                if (this.Rows[i].Node.GetNode(NodeTypeEnum.Parent) != null)
                {
                    if (this.Rows[i].Node.GetNode(NodeTypeEnum.Parent).Row == _node.Row)
                    {
                        _al.Add(this.Rows[i].Node);
                        if (this.Rows[i].Node.Children != 0)
                        {
                            if (ball)
                                this.GetChild(this.Rows[i].Node, ball, _al);
                        }
                    }
                }
            }
            return 0;
        }

        public bool hasChild(C1.Win.C1FlexGrid.Node _node)
        {
            if (_node.Children != 0)
                return true;
            else
                return false;
        }

        public ArrayList FindRows(string _colname, string _value)
        {
            ArrayList _al = new ArrayList();
            int _idx = -1;
            // The search is case-insensitive, matches whole cell text and does not wrap, starting
            // at row 1 below the header.
            _idx = this.FindRow(_value,
                1, this.Cols.IndexOf(_colname), false, true, false);
            while (_idx != -1)
            {
                if (_idx != -1)
                {
                    _al.Add(this.Rows[_idx]);
                }
                // Restarting one row past the last hit, without wrap, lists each matching row once
                // in row order and ends when no later row matches.
                _idx = this.FindRow(_value,
                    _idx + 1, this.Cols.IndexOf(_colname), false, true, false);
            }
            return _al;
        }


        /// <summary>
        /// Every cell is converted to text, with DBNull becoming an empty string, so the ArrayList
        /// overload receives string[] rows; the grid's columns are not rebuilt.
        /// </summary>
        public void FillGrid(DataTable dt)
        {
            ArrayList tmpAL = new ArrayList();

            foreach (DataRow dr in dt.Rows)
            {
                string[] tmp = new string[dt.Columns.Count];

                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    tmp[i] = dr[i].ToString();
                }

                tmpAL.Add(tmp);
            }

            FillGrid(tmpAL);
        }

        private System.Drawing.Color ColorFromHex(string hexcolorcode, bool disableTransparentColor)
        {
            System.Drawing.Color rtnColor = Color.White;

            try
            {
                if (hexcolorcode.Length >= 6)
                {
                    // The hex text is read as an OLE color, whose lowest byte is red, so "0000FF"
                    // yields red; text shorter than 6 characters or not valid hex leaves the White
                    // default.
                    rtnColor = ColorTranslator.FromOle(Convert.ToInt32(hexcolorcode, 16));

                    int alpha = 0xff;
                    // With transparency allowed and at least 8 characters, alpha comes from the
                    // first two of the last eight; every caller in this class passes true, so
                    // alpha stays 255 there.
                    if (!disableTransparentColor && hexcolorcode.Length >= 8)
                        alpha = int.Parse(hexcolorcode.Substring(hexcolorcode.Length - 8, 2), System.Globalization.NumberStyles.HexNumber);
                    rtnColor = System.Drawing.Color.FromArgb(alpha, rtnColor);
                }
            }
            catch (Exception)
            {

            }
            return rtnColor;
        }

        public static void SetHeaderRowHeight(C1.Win.C1FlexGrid.C1FlexGrid grid, decimal multipier, bool wordWrap)
        {
            if (grid.Rows.Count > 0 && grid.Rows.Fixed > 0)
            {
                // The header height is the default row size times the multiplier, truncated, e.g.
                // 18 × 1.5 = 27.
                grid.Rows[0].Height = (int)(grid.Rows.DefaultSize * multipier);
                grid.Styles.Fixed.WordWrap = wordWrap;
            }
        }

        private static string ColorTo32BitHexCode(System.Drawing.Color color)
        {
            // Alpha is forced to 255 and the OLE value is printed as 8 uppercase hex digits in
            // blue-green-red order, e.g. red gives "000000FF", which ColorFromHex reads back as
            // red.
            int rgb = ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, color));

            return string.Format("{0:X8}", rgb);
        }

        public void InitSubTotalStyle(bool isPOS)
        {
            try
            {
                // Only grids outside POS mode are recolored; each style takes its back and fore
                // colors from a consecutive pair of codes from CO102 to CO111.
                if (!isPOS)
                {

                    // Frozen(= Head) Cell Style
                    CellStyle cs = this.Styles.Frozen;
                    cs.BackColor = ColorFromHex(clsConfig.codevals("CO102", 1), true);
                    cs.ForeColor = ColorFromHex(clsConfig.codevals("CO103", 1), true);

                    // Grand Total code
                    CellStyle csGrandTotalPOS = this.Styles[CellStyleEnum.GrandTotal];
                    csGrandTotalPOS.BackColor = ColorFromHex(clsConfig.codevals("CO104", 1), true);
                    csGrandTotalPOS.ForeColor = ColorFromHex(clsConfig.codevals("CO105", 1), true);
                    // The grand total and Subtotal0 rows get a bold copy of the grid font;
                    // Subtotal1 and Subtotal2 keep the regular weight.
                    csGrandTotalPOS.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);

                    CellStyle csGrandTotal = this.Styles[CellStyleEnum.Subtotal0];
                    csGrandTotal.BackColor = ColorFromHex(clsConfig.codevals("CO106", 1), true);
                    csGrandTotal.ForeColor = ColorFromHex(clsConfig.codevals("CO107", 1), true);
                    csGrandTotal.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);

                    // SubTotal1 code
                    CellStyle csSubTotal1POS = this.Styles[CellStyleEnum.Subtotal1];
                    csSubTotal1POS.BackColor = ColorFromHex(clsConfig.codevals("CO108", 1), true);
                    csSubTotal1POS.ForeColor = ColorFromHex(clsConfig.codevals("CO109", 1), true);

                    CellStyle csSubTotal1 = this.Styles[CellStyleEnum.Subtotal2];
                    csSubTotal1.BackColor = ColorFromHex(clsConfig.codevals("CO110", 1), true);
                    csSubTotal1.ForeColor = ColorFromHex(clsConfig.codevals("CO111", 1), true);
                }
            }
            catch (Exception)
            {

            }
        }

        void initCustomStyles()
        {
            // HideStyle shows struck-out dark goldenrod text on the normal background; the loaders
            // and the selection handler look it up by this name.
            _hideStyle = this.Styles.Add("HideStyle");
            _hideStyle.Font = new System.Drawing.Font(this.Font, FontStyle.Strikeout);
            _hideStyle.ForeColor = System.Drawing.Color.DarkGoldenrod;
            _hideStyle.BackColor = this.Styles.Normal.BackColor;

            // This is the grid's built-in Focus style changed in place, so every focused cell
            // turns moccasin, not only those set in OnAfterRowColChange.
            _focus = this.Styles.Focus;
            _focus.BackColor = Color.Moccasin;

            // Both focus variants are based on HideStyle, so a focused hidden row keeps its
            // strikeout and only its background changes.
            _hideStyleFocus = this.Styles.Add("HideStyleFocus", _hideStyle);
            _hideStyleFocus.BackColor = Color.FromArgb(255, 234, 236, 245);

            _hideStyleFocusCell = this.Styles.Add("HideStyleFocusCell", _hideStyle);
            _hideStyleFocusCell.BackColor = Color.Moccasin;
        }

        //AfterDataRefresh 이후에 사라진 스타일을 잡아준다.
        //이유는 모름....
        private void POSGrid_AfterDataRefresh(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // Each missing hide style is added back under its own name so later
            // Styles["HideStyle"] lookups and row restyling still find it.
            if (this.Styles.IndexOf(_hideStyle) < 0)
            {
                this.Styles.Add(_hideStyle.Name, _hideStyle);
            }
            if (this.Styles.IndexOf(_hideStyleFocus) < 0)
            {
                this.Styles.Add(_hideStyleFocus.Name, _hideStyleFocus);
            }
        }

        private void SetGrid_Format()
        {
            for (int i = 0; i < this.Cols.Count; i++)
            {
                // Before this runs, a column's Format holds a placeholder word; "QTY" or "AMT" in
                // any case is replaced by the .NET pattern matching the configured FM100 or FM102
                // pattern.
                string strcName = this.Cols[i].Format.ToUpper();

                switch (strcName)
                {
                    case "QTY":

                        switch (clsConfig.codevals("FM100", 1))
                        {
                            case "#,##0.00":
                                // "#,##0.00" becomes "N2", e.g. 1234.5 shows as 1,234.50; a
                                // configured pattern not listed leaves the placeholder unchanged.
                                this.Cols[i].Format = "N2";
                                break;
                            case "#,###":
                            case "#,##0":
                                this.Cols[i].Format = "N0";
                                break;
                        }

                        break;
                    case "AMT":
                        switch (clsConfig.codevals("FM102", 1))
                        {
                            case "#,##0":
                                this.Cols[i].Format = "N0";
                                break;
                            case "#,##0.00":
                                this.Cols[i].Format = "N2";
                                break;
                        }

                        break;
                    default:

                        break;
                }
            }


        }

        /// <summary>
        /// ENUM을 사용하도록 기존 소스 유지를 위해 string을 리턴합니다.
        /// </summary>
        /// <param name="fID"></param>
        /// <returns></returns>
        public string SetGrid_ColFormat(GridFormatID fID)
        {
            // Returns the configured pattern, e.g. QTY looks up "FM100"; None returns null without
            // a lookup.
            if (fID == GridFormatID.None)
                return null;
            return clsConfig.codevals($"FM{(int)fID}", 1);
        }

        public void Grid_RowColor(int sCol, int endRow, int startCol)
        {
            // 커서 모양을 변경한다.
            Cursor.Current = Cursors.WaitCursor;

            this.Redraw = false;

            // Rows 1 to endRow inclusive are checked; each row whose sCol cell is non-blank after
            // trimming gets a WhiteSmoke background from startCol to the last column.
            for (int i = 1; i <= endRow; i++)
            {
                if ((this[i, sCol]?.ToString() ?? string.Empty).Trim() != string.Empty)
                {
                    CellRange newRow = this.GetCellRange(i, startCol, i, this.Cols.Count - 1);
                    // StyleNew gives the range its own style, so the shared styles of other rows
                    // keep their colors.
                    newRow.StyleNew.BackColor = Color.WhiteSmoke;
                }
            }

            this.Redraw = true;

            // 커서 모양을 복원한다.
            Cursor.Current = Cursors.Default;
        }

        public void Grid_ColColor(int startCol, int endCol, int startRow, int endRow)
        {
            // 커서 모양을 변경한다.
            Cursor.Current = Cursors.WaitCursor;

            this.Redraw = false;

            // Colors one rectangle with inclusive corners, regardless of cell contents.
            CellRange newRow = this.GetCellRange(startRow, startCol, endRow, endCol);
            newRow.StyleNew.BackColor = Color.WhiteSmoke;

            this.Redraw = true;

            // 커서 모양을 복원한다.
            Cursor.Current = Cursors.Default;
        }

        public List<CellRange> GetMergedRanges(bool onlyFixed = false)
        {
            var list = new List<CellRange>();
            for (int r = 0; r < Rows.Count; r++)
            {
                // With onlyFixed, the scan stops at the first row past the fixed rows.
                if (onlyFixed && r >= Rows.Fixed)
                    break;
                if (Rows[r].Visible)
                    for (int c = 0; c < Cols.Count;
                   c++)
                    {
                        if (Cols[c].Visible)
                        {
                            CellRange rg = this.GetMergedRange(r, c, false);
                            if (!rg.IsSingleCell && rg.IsValid)
                            {
                                list.Add(rg);
                                // Jumping to the range's right column makes the loop's c++
                                // continue just past the merge, so each horizontal merge is
                                // recorded once per row.
                                c = rg.RightCol; // skip this range
                            }
                        }
                    }
            }
            // A merge spanning several rows is found once per row, and Distinct drops those
            // repeats.
            return list.Distinct().ToList();
        }

        /// <summary>
        /// Excute function with Action to Set Columns in grid
        /// </summary>
        /// <param name="act"></param>
        /// <returns></returns>
        public bool SetColumn(System.Action act)
        {
            // Runs the caller's column setup; any exception is logged with its message and
            // reported as false instead of propagating.
            try
            {
                act();
                return true;
            }
            catch (Exception ex)
            {
                clsUtil.writeerrlog(ex.Message, true);
                return false;
            }
        }

        public bool CreateNewRow(System.Data.DataRow row)
        {
            try
            {
                // Only columns named in both the DataRow's table and the grid are copied; other
                // columns on either side are ignored.
                var colsTable = row.Table.Columns.Cast<System.Data.DataColumn>().Select(m => m.ColumnName).ToList();
                var cols = this.Cols.Cast<C1.Win.C1FlexGrid.Column>().Select(m => m.Name).Where(m => colsTable.Contains(m)).ToList();

                // With no shared column names, no row is appended and false is returned.
                if (cols.Count == 0)
                    return false;

                var gridrow = this.Rows.Add();

                foreach (var col in cols)
                {
                    if (!string.IsNullOrWhiteSpace(col))
                        gridrow[col] = row[col].ToString();
                }
                return true;
            }
            catch (Exception ex)
            {
                clsUtil.writeerrlog(ex.Message, true);
                return false;
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the state the rest of the class relies on: a single fixed header row, whole-row
        /// selection so the focus restyling in OnAfterRowColChange is active, locked resizing,
        /// sorting and dragging, and the AfterDataRefresh handler that restores the hide styles.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(POSGrid));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.AllowDragging = AllowDraggingEnum.None;
            this.AllowResizing = AllowResizingEnum.None;
            this.AllowSorting = AllowSortingEnum.None;
            this.BackColor = System.Drawing.Color.White;
            this.ColumnInfo = "1,0,0,0,0,100,Columns:";
            this.ExtendLastCol = true;
            this.FocusRect = FocusRectEnum.None;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyActionEnter = KeyActionEnum.None;
            this.Rows.Count = 1;
            this.Rows.DefaultSize = 18;
            this.Rows.MinSize = 30;
            this.SelectionMode = SelectionModeEnum.Row;
            this.StyleInfo = resources.GetString("$this.StyleInfo");
            this.AfterDataRefresh += new System.ComponentModel.ListChangedEventHandler(this.POSGrid_AfterDataRefresh);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSGrid_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

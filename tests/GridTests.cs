/*
 * Exercises POSGrid, a C1FlexGrid subclass, against ITEM, TAB and EMPLOYEE rows the test database
 * is expected to hold. It covers filling from SQL, a DataSet, a DataTable and ArrayLists, format
 * markers and styles, merged-range listing, CFlex row flags and numbering, the right-click find
 * and export to a tab-separated file. Grid builds a grid whose column names are set before
 * filling, and Values reads one column below the fixed header row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;
using ZENMETOR.FrmSub;
using ZENMETOR.Util;

namespace ZENMETOR.Util.Tests
{
    /// <summary>
    /// Sharing one xUnit collection keeps these tests from running in parallel with the other
    /// Library tests, which touch the same configuration, database and files.
    /// </summary>
    [Collection("Library")]
    public class GridTests
    {
        // A grid with named columns, as a screen sets one up before filling it.
        private static POSGrid Grid(params string[] names)
        {
            var grid = new POSGrid();
            // The column count has to be set before the names can be written by index.
            grid.Cols.Count = names.Length;
            for (int i = 0; i < names.Length; i++)
            {
                grid.Cols[i].Name = names[i];
            }
            return grid;
        }

        private static object[] Values(POSGrid grid, int col)
        {
            // Row 0 is the fixed header, so reading starts at 1 and takes Rows.Count - 1 rows;
            // with a header and two items Rows.Count is 3 and rows 1 and 2 are read.
            return Enumerable.Range(1, grid.Rows.Count - 1).Select(r => grid[r, col]).ToArray();
        }

        [Fact]
        public void FillGridDTHoldsTheQueryRowsAndTurnsFormatMarkersIntoFormats()
        {
            var grid = Grid("ITEM_CODE", "NAME1", "PRICE", "QTY");
            // The "AMT" and "qty" markers are expected to be swapped for real .NET formats by the
            // fill, as checked at the end.
            grid.Cols[2].Format = "AMT";
            grid.Cols[3].Format = "qty";
            var counts = new List<int>();
            // The handler records the count passed with each event, so the order of the reported
            // row counts can be asserted.
            grid.ChangedRowCount += (g, n) => counts.Add(n);
            grid.FillGridDT("SELECT ITEM_CODE, NAME1, PRICE, 2 FROM ITEM ORDER BY ITEM_CODE");

            // Three events for two items: the reported count grows from the header row alone to
            // header plus two data rows.
            Assert.Equal(new[] { 1, 2, 3 }, counts);
            Assert.Equal(new object[] { "I001", "I002" }, Values(grid, 0));
            Assert.Equal(new object[] { "Burger", "Coffee" }, Values(grid, 1));
            Assert.Equal(new[] { 10m, 3m }, Values(grid, 2).Select(Convert.ToDecimal));
            Assert.Equal("N2", grid.Cols[2].Format);
            Assert.Equal("N0", grid.Cols[3].Format);
        }

        [Fact]
        public void QueryFillNumbersRowsAndKeepsHiddenRowsStruckThroughFocusMoves()
        {
            var grid = Grid("NO", "TAB_CODE", "NAME", "HIDE");
            // The NO column is filled with 'x' by the query, yet the grid is expected to number
            // it, and a 1 in HIDE marks T02's row as hidden.
            grid.FillGrid("SELECT 'x', TAB_CODE, NAME, CASE WHEN TAB_CODE = 'T02' THEN 1 ELSE 0 END FROM TAB WHERE TAB_CODE IN ('T01', 'T02') ORDER BY TAB_CODE");
            Assert.Equal(new object[] { "1", "2" }, Values(grid, 0));
            Assert.Equal(new object[] { "Table 1", "Table 2" }, Values(grid, 2));
            // The visible row keeps no cell style, while the hidden row's NAME cell gets
            // HideStyle.
            Assert.Null(grid.GetCellRange(1, 2, 1, 2).Style);
            Assert.Equal("HideStyle", grid.GetCellRange(2, 2, 2, 2).Style.Name);

            // Moving focus to the hidden row switches it to the focus variant of the style and
            // strikes out its NO cell; moving away restores HideStyle.
            grid.Row = 2;
            Assert.Equal("HideStyleFocus", grid.GetCellRange(2, 2, 2, 2).Style.Name);
            Assert.True(grid.GetCellRange(2, 0, 2, 0).Style.Font.Strikeout);
            grid.Row = 1;
            Assert.Equal("HideStyle", grid.GetCellRange(2, 2, 2, 2).Style.Name);
            Assert.Same(grid.Styles.Focus, grid.GetCellRange(1, 0, 1, 0).Style);
        }

        [Fact]
        public void DataSetFillNamesColumnsAndAppliesConfiguredStyles()
        {
            var ds = new DataSet();
            // DBSelect returns 0 when the query fills the DataSet; the aliases drive the column
            // rules checked below.
            Assert.Equal(0, clsDBProcess.DBSelect("SELECT ITEM_CODE AS \"[CODE]\", NAME1 AS \"<1099>\", PRICE, DINEINPRICE AS HDATE FROM ITEM ORDER BY ITEM_CODE", ds));
            var grid = new POSGrid();
            grid.FillGrid(ds);

            Assert.Equal(new[] { "[CODE]", "<1099>", "PRICE", "HDATE" }, grid.Cols.Cast<Column>().Select(c => c.Name));
            // The bracketed alias makes its column hidden, while the angle-bracket alias is
            // expected to get the caption "Save".
            Assert.Equal(new[] { false, true, true, true }, grid.Cols.Cast<Column>().Select(c => c.Visible));
            Assert.Equal("Save", grid.Cols[1].Caption);
            Assert.Equal(new object[] { "Burger", "Coffee" }, Values(grid, 1));
            // PRICE gets the amount format, a double type and right alignment, HDATE is centred,
            // and the hidden column's header is centred too.
            Assert.Equal("#,##0.00", grid.Cols[2].Format);
            Assert.Equal(typeof(double), grid.Cols[2].DataType);
            Assert.Equal(TextAlignEnum.RightCenter, grid.Cols[2].TextAlign);
            Assert.Equal(TextAlignEnum.CenterCenter, grid.Cols[3].TextAlign);
            Assert.Equal(TextAlignEnum.CenterCenter, grid.Cols[0].TextAlignFixed);
            // The grid keeps the DataSet it was filled from and hands back that same instance.
            Assert.Same(ds, grid.getDataSet());
        }

        [Fact]
        public void TableFillTurnsAmountsToNumbersAndFindRowsMatchesWholeText()
        {
            var dt = new DataTable();
            clsDBProcess.DBSelect("SELECT ITEM_CODE, NAME1, PRICE FROM ITEM ORDER BY ITEM_CODE", dt);
            var grid = Grid("ITEM_CODE", "NAME1", "PRICE");
            grid.FillGrid(dt);
            // Amount cells come back as doubles, not as the decimals the query returns.
            Assert.Equal(new object[] { 10.0, 3.0 }, Values(grid, 2));
            // FindRows ignores case ("coffee" finds "Coffee" on row 2) but needs the whole text,
            // so "Coff" finds nothing.
            Assert.Equal(new[] { 2 }, grid.FindRows("NAME1", "coffee").Cast<Row>().Select(r => r.Index));
            Assert.Empty(grid.FindRows("NAME1", "Coff"));

            // Each string array is one row, and refilling replaces the earlier rows; "abc" cannot
            // be read as an amount and becomes 0.0.
            grid.FillGrid(new ArrayList { new[] { "I009", "Tea", "abc" } });
            Assert.Equal(new object[] { 0.0 }, Values(grid, 2));
        }

        [Fact]
        public void ColoursAndFormatsComeFromTheBaseCodes()
        {
            var grid = Grid("CODE", "NAME");
            grid.InitSubTotalStyle(false);
            // CO102 '804000' and CO104 '404040' are read in OLE (BGR) order.
            Assert.Equal(Color.FromArgb(0, 0x40, 0x80), grid.Styles.Frozen.BackColor);
            Assert.Equal(Color.FromArgb(255, 255, 255), grid.Styles.Frozen.ForeColor);
            Assert.Equal(Color.FromArgb(0x40, 0x40, 0x40), grid.Styles[CellStyleEnum.GrandTotal].BackColor);
            Assert.True(grid.Styles[CellStyleEnum.Subtotal0].Font.Bold);
            var pos = new POSGrid();
            // With true the frozen back colour is left unset instead of coming from the base
            // codes.
            pos.InitSubTotalStyle(true);
            Assert.Equal(Color.Empty, pos.Styles.Frozen.BackColor);

            // Weight maps to three decimals; None yields no format at all.
            Assert.Equal("#,##0.000", grid.SetGrid_ColFormat(POSGrid.GridFormatID.Weight));
            Assert.Null(grid.SetGrid_ColFormat(POSGrid.GridFormatID.None));

            grid.FillGrid(new ArrayList { new[] { "A", "x" }, new[] { " ", "y" }, new[] { "C", "z" } });
            // The expected result gives rows 1 and 3 WhiteSmoke on column 1, leaves row 2 unstyled
            // and puts no style on column 0.
            grid.Grid_RowColor(0, 3, 1);
            Assert.Equal(new[] { Color.WhiteSmoke, Color.Empty, Color.WhiteSmoke }, new[] { 1, 2, 3 }.Select(r => grid.GetCellRange(r, 1, r, 1).Style?.BackColor ?? Color.Empty));
            Assert.Null(grid.GetCellRange(1, 0, 1, 0).Style);
        }

        [Fact]
        public void MergedRangesListEachBlockOnceAndOnlyFixedOnesOnRequest()
        {
            var grid = new POSGrid { AllowMerging = AllowMergingEnum.Free };
            grid.Cols.Count = 3;
            // The header row repeats "Sales" over columns 0 and 1 so the two cells can merge.
            grid.FillGridTitle("Sales", "Sales", "Tax");
            grid.FillGrid(new ArrayList { new[] { "A", "A", "1" }, new[] { "B", "C", "1" }, new[] { "B", "D", "1" } });
            // Only rows 0 and 1 and column 2 may merge, so "B" over "B" in column 0 stays split,
            // while the three "1" cells in column 2 form one block from row 1 to row 3.
            grid.Rows[0].AllowMerging = grid.Rows[1].AllowMerging = true;
            grid.Cols[2].AllowMerging = true;

            CellRange header = grid.GetCellRange(0, 0, 0, 1);
            // Each merged block appears once, as a whole range, even though it covers several
            // cells.
            Assert.Equal(new[] { header, grid.GetCellRange(1, 0, 1, 1), grid.GetCellRange(1, 2, 3, 2) }, grid.GetMergedRanges());
            Assert.Equal(new[] { header }, grid.GetMergedRanges(onlyFixed: true));
        }

        [Fact]
        public void FlexFlagsFollowInsertUpdateDeleteRules()
        {
            var grid = Grid("FLAG", "NO");
            grid.Rows.Count = 5;
            // Each inner array is the sequence of flags set on one row, in order.
            var steps = new[]
            {
                new[] { CFlex.E_FLAG.INSERT, CFlex.E_FLAG.UPDATE },
                new[] { CFlex.E_FLAG.LOADED, CFlex.E_FLAG.UPDATE, CFlex.E_FLAG.INSERT },
                new[] { CFlex.E_FLAG.LOADED, CFlex.E_FLAG.DELETE, CFlex.E_FLAG.INSERT },
                new[] { CFlex.E_FLAG.INSERT, CFlex.E_FLAG.DELETE },
            };
            for (int r = 0; r < steps.Length; r++)
            {
                foreach (CFlex.E_FLAG flag in steps[r])
                {
                    CFlex.Gs_Flex_Set(grid, r + 1, 0, flag);
                }
            }
            // Traced per row: INSERT then UPDATE stays INSERT, LOADED then UPDATE or DELETE
            // followed by INSERT ends as UPDATE, and INSERT then DELETE ends as NOUSE.
            Assert.Equal("INSERT UPDATE UPDATE NOUSE", string.Join(" ", Values(grid, 0).Select(CFlex.Gf_Get_FlexEnum)));
            // The enum is also looked up from a plain integer stored in a cell.
            Assert.Equal(CFlex.E_FLAG.NOUSE, CFlex.Gf_Get_FlexEnum(2));
            // Empty input (null, false, "") reads as "0", true as "1", and other values as their
            // text; Gf_Get_Text turns null into "".
            Assert.Equal(new[] { "0", "1", "0", "0", "7" }, new object[] { null, true, false, "", 7 }.Select(CFlex.Gf_Get_Value));
            Assert.Equal(new[] { "", "7" }, new object[] { null, 7 }.Select(CFlex.Gf_Get_Text));

            grid.Rows[2].Visible = false;
            // With false the hidden row 2 gets no number and the visible rows after it continue
            // the count; with true hidden rows are numbered too.
            CFlex.Gs_Write_No(grid, 1, false);
            Assert.Equal(new object[] { "1", null, "2", "3" }, Values(grid, 1));
            CFlex.Gs_Write_No(grid, 1, true);
            Assert.Equal(new object[] { "1", "2", "3", "4" }, Values(grid, 1));
        }

        [Fact]
        public void RightClickFindOpensOnlyWhenEnabledAndRestoresTheSelectionMode()
        {
            var grid = Grid("EMPLOYEE_CODE", "NAME");
            grid.Dock = DockStyle.Fill;
            grid.SelectionMode = SelectionModeEnum.Cell;
            grid.FillGridDT("SELECT EMPLOYEE_CODE, NAME FROM EMPLOYEE ORDER BY EMPLOYEE_CODE");
            var seen = new List<string>();
            Ui.Host(grid, () =>
            {
                // The click lands 3 pixels inside the NAME cell of row 2.
                Rectangle cell = grid.GetCellRect(2, 1);
                // The same click is tried with the find enabled and then disabled, so the list
                // shows how often the dialog opened.
                foreach (bool enabled in new[] { true, false })
                {
                    grid.BRightSearch = enabled;
                    Ui.OnDialog<F_HELP_GRID>(() => Ui.Invoke(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, cell.X + 3, cell.Y + 3, 0)), f =>
                    {
                        // Row and selection mode are captured while the find dialog is still open.
                        seen.Add(grid.Row + " " + grid.SelectionMode);
                        f.Close();
                    });
                }
            });
            // The find opens once, on the clicked row, with whole rows selected; without BRightSearch none opens.
            Assert.Equal(new[] { "2 Row" }, seen);
            // Once the dialog closes, the grid is back to its earlier cell selection.
            Assert.Equal(SelectionModeEnum.Cell, grid.SelectionMode);
        }

        [Fact]
        public void GridToExcelWritesTheShownCellsAsDisplayed()
        {
            var grid = new POSGrid();
            grid.FillGridList("SELECT ITEM_CODE, NAME1, PRICE FROM ITEM ORDER BY ITEM_CODE");
            // The expected file has no ITEM_CODE column after column 0 is passed here.
            grid.FillGridFormat(new List<int> { 0 });
            grid.Cols[2].Format = grid.SetGrid_ColFormat(POSGrid.GridFormatID.Amount);
            string file = Path.Combine(Application.StartupPath, "Items.xls");
            // Writing "old" first lets the assertion show the export replaced the file.
            File.WriteAllText(file, "old");

            // Opening the file needs a desktop; without one the library says so in a message.
            Ui.OnDialog<F_BAS_MESSAGE>(() => clsUtil.gridtoExcel(grid, "Items"), f => f.Close());
            // The header uses column names and prices appear with the Amount format's two
            // decimals, joined by tabs.
            Assert.Equal(new[] { "NAME1\tPRICE", "Burger\t10.00", "Coffee\t3.00" }, File.ReadAllLines(file));
        }
    }
}

/*
 * Helpers for POSGrid grids: opening a help dialog on the cell under the mouse, keeping a per-row
 * state column of E_FLAG values, turning cell objects into text or number strings, and writing
 * running sequence numbers. Gs_Flex_Set reads the current state through Gf_Get_FlexEnum before
 * applying a requested change. Because of that, a cell holding nothing or any non-E_FLAG value
 * starts out as NOUSE. The two converters follow the same null rules as the edit-box helpers but
 * differ on blank text.
 */
using C1.Win.C1FlexGrid;
using ZENMETOR.FrmSub;
using ZENMETOR.Properties;
using ZENMETOR.Util;
using System.Windows.Forms;

namespace ZENMETOR.Util
{
    public class CFlex
    {
        /// <summary>
        /// Row state values written into a grid cell by Gs_Flex_Set; the numeric values 0 to 4 are
        /// what the cell holds when boxed.
        /// </summary>
        public enum E_FLAG
        {
            LOADED = 0,
            INSERT = 1,
            UPDATE = 2,
            DELETE = 3,
            NOUSE = 4
        }
        public static object g_objBefore;

        /// <summary>
        /// Grid의 Row와 Col를 기준으로 도움말창을 보여준다.
        /// </summary>
        /// <param name="objGrid"></param>
        public static void Gs_FindGrid_Show(POSGrid objGrid)
        {
            // Saved so the grid's own selection mode can be put back after the modal dialog
            // closes.
            C1.Win.C1FlexGrid.SelectionModeEnum selectionMode = objGrid.SelectionMode;

            // Moves the current cell to where the mouse is, so the dialog, which is handed the
            // grid, works on the clicked cell rather than the previously selected one.
            objGrid.Row = objGrid.MouseRow;
            objGrid.Col = objGrid.MouseCol;

            // Whole-row selection is forced only while the dialog is open.
            objGrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;


            // ShowDialog blocks until the form closes; the using block then disposes it before the
            // selection mode is restored.
            using (F_HELP_GRID objF_HELP_GRID = new F_HELP_GRID(objGrid))
            {
                objF_HELP_GRID.ShowDialog();
            }

            objGrid.SelectionMode = selectionMode;
        }

        /// <summary>
        /// Grid의 지정된 Col를 E_FLAG로 수정함.(기본값이 DB에 없는경우라면 INSERT로 수정, 기본값이 DB에 있는경우라면 UPDATE로 수정) 
        /// </summary>
        /// <param name="objGrid"></param>
        /// <param name="Row">행</param>
        /// <param name="Col">열</param>
        /// <param name="Flag">E_FLAG</param>
        public static void Gs_Flex_Set(POSGrid objGrid, int Row, int Col, CFlex.E_FLAG Flag)
        {
            // Current state of the cell; a null or non-E_FLAG value is read as NOUSE by
            // Gf_Get_FlexEnum below.
            object objCol = objGrid[Row, Col];

            switch (Flag)
            {
                // LOADED and NOUSE requests overwrite the cell whatever it held; INSERT, UPDATE
                // and DELETE requests depend on the current state.
                case CFlex.E_FLAG.LOADED:
                    objCol = CFlex.E_FLAG.LOADED;
                    break;
                case CFlex.E_FLAG.INSERT:
                    // An INSERT request turns an empty or NOUSE cell into INSERT and a DELETE row
                    // back into UPDATE, while LOADED, INSERT and UPDATE rows keep their state.
                    switch (Gf_Get_FlexEnum(objCol))
                    {
                        case CFlex.E_FLAG.LOADED:
                            objCol = CFlex.E_FLAG.LOADED;
                            break;
                        case CFlex.E_FLAG.INSERT:
                            objCol = CFlex.E_FLAG.INSERT;
                            break;
                        case CFlex.E_FLAG.UPDATE:
                            objCol = CFlex.E_FLAG.UPDATE;
                            break;
                        case CFlex.E_FLAG.DELETE:
                            objCol = CFlex.E_FLAG.UPDATE;
                            break;
                        case CFlex.E_FLAG.NOUSE:
                            objCol = CFlex.E_FLAG.INSERT;
                            break;
                        default:
                            objCol = CFlex.E_FLAG.INSERT;
                            break;
                    }
                    break;
                case CFlex.E_FLAG.UPDATE:
                    // An UPDATE request keeps an INSERT row as INSERT, so a row added and then
                    // edited still ends as INSERT; LOADED, DELETE and NOUSE rows become UPDATE.
                    switch (Gf_Get_FlexEnum(objCol))
                    {
                        case CFlex.E_FLAG.LOADED:
                            objCol = CFlex.E_FLAG.UPDATE;
                            break;
                        case CFlex.E_FLAG.INSERT:
                            objCol = CFlex.E_FLAG.INSERT;
                            break;
                        case CFlex.E_FLAG.UPDATE:
                            objCol = CFlex.E_FLAG.UPDATE;
                            break;
                        case CFlex.E_FLAG.DELETE:
                            objCol = CFlex.E_FLAG.UPDATE;
                            break;
                        case CFlex.E_FLAG.NOUSE:
                            objCol = CFlex.E_FLAG.UPDATE;
                            break;
                        default:
                            objCol = CFlex.E_FLAG.INSERT;
                            break;
                    }
                    break;
                case CFlex.E_FLAG.DELETE:
                    // A DELETE request marks LOADED and UPDATE rows as DELETE, but an INSERT row
                    // becomes NOUSE, so a row added and then deleted ends with no INSERT or DELETE
                    // state.
                    switch (Gf_Get_FlexEnum(objCol))
                    {
                        case CFlex.E_FLAG.LOADED:
                            objCol = CFlex.E_FLAG.DELETE;
                            break;
                        case CFlex.E_FLAG.INSERT:
                            objCol = CFlex.E_FLAG.NOUSE;
                            break;
                        case CFlex.E_FLAG.UPDATE:
                            objCol = CFlex.E_FLAG.DELETE;
                            break;
                        case CFlex.E_FLAG.DELETE:
                            objCol = CFlex.E_FLAG.DELETE;
                            break;
                        case CFlex.E_FLAG.NOUSE:
                            objCol = CFlex.E_FLAG.NOUSE;
                            break;
                        default:
                            objCol = CFlex.E_FLAG.INSERT;
                            break;
                    }
                    break;
                case CFlex.E_FLAG.NOUSE:
                    objCol = CFlex.E_FLAG.NOUSE;
                    break;
            }

            // The cell always ends up holding a boxed E_FLAG, which Gf_Get_FlexEnum reads back on
            // the next call.
            objGrid[Row, Col] = objCol;
        }

        /// <summary>
        /// object타입의 Grid의 Cell의 값을 CFlex.E_FLAG로 리턴함.
        /// </summary>
        /// <param name="objCol">object</param>
        /// <returns></returns>
        public static CFlex.E_FLAG Gf_Get_FlexEnum(object objCol)
        {
            // The type must match exactly, so an int 1 or the text "INSERT" is not read as INSERT
            // and gives NOUSE.
            if (objCol == null || objCol.GetType() != typeof(CFlex.E_FLAG))
            {
                return CFlex.E_FLAG.NOUSE;
            }
            else
            {
                return (CFlex.E_FLAG)objCol;
            }
        }

        /// <summary>
        /// object타입의 Grid의 Cell의 값을 String으로 리턴함.
        /// </summary>
        /// <param name="objCol">object</param>
        /// <returns></returns>
        public static string Gf_Get_Text(object objCol)
        {
            // Null becomes empty text; any other value, including a bool or an E_FLAG, uses its
            // ToString text.
            if (objCol == null)
            {
                return "";
            }
            else
            {
                return objCol.ToString();
            }
        }

        /// <summary>
        /// object타입의 Grid의 Cell의 값을 String으로 리턴함.(단, 널값일경우 "0"으로 리턴)
        /// </summary>
        /// <param name="objCol"></param>
        /// <returns></returns>
        public static string Gf_Get_Value(object objCol)
        {
            if (objCol == null)
            {
                return "0";
            }
            else
            {
                // Unlike the edit-box version, the bool test comes first, and the blank test below
                // does not trim, so " " is returned as " " rather than "0".
                if (objCol.GetType() == typeof(bool))
                {
                    if ((bool)objCol)
                    {
                        return "1";
                    }
                    else
                    {
                        return "0";
                    }
                }
                else
                {
                    // Only a value whose text is exactly empty maps to "0".
                    if (objCol.ToString() == "")
                    {
                        return "0";
                    }
                    else
                    {
                        return objCol.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// 지정된 그리드에 숨겨지지 않은 데이터에 대해 SEQ를 부여함.(MAX값은 자동으로 계산됨) 
        /// </summary>
        /// <param name="objGrid"></param>
        /// <param name="Col">열</param>
        /// <param name="Hidden">숨김표시를 무시하고 순서대로 ROW를 증가시킬지 적용여부</param>
        public static void Gs_Write_No(POSGrid objGrid, int Col, bool Hidden)
        {
            // Counts only the rows that get numbered, so the sequence has no gaps.
            int nCount = 0;

            // Starts after the fixed header rows so headers are never numbered.
            for (int nRow = objGrid.Rows.Fixed; nRow < objGrid.Rows.Count; nRow++)
            {
                // With Hidden true every data row is numbered; with false, hidden rows are skipped
                // and keep their old value, e.g. visible, hidden, visible gives 1, unchanged, 2.
                if (objGrid.Rows[nRow].Visible || Hidden)
                {
                    nCount += 1;
                    // The number is stored as text, not as an int.
                    objGrid.SetData(nRow, Col, nCount.ToString());
                }
            }
        }
    }
}

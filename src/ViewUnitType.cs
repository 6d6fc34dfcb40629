/*
 * Lists the items that a table map view can show for each table.
 */
namespace ZENMETOR.Util
{
    /// <summary>
    /// 테이블맵 보기에서 항목 셋팅
    /// </summary>
    public enum ViewUnitType
    {
        /// <summary>
        /// TABLE_NAME is 0, and each later member is one higher.
        /// </summary>
        TABLE_NAME,
        TABLE_NO,
        IN_TIME,
        ELAPS_TIME,
        MENU_NAME,
        EMPLOYEE,
        CUSTOMERCNT,
        AMOUNT,
        PARTIAL_PAY,
        SPLIT_INFO,
        LAST_ORDER_TIME,
        ESTIMATED_TIME_TO_CLEAR_TABLE
    }
}

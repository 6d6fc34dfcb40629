/*
 * Lists the keys of a numeric keypad: a blank key, the digits, double zero, clear and confirm.
 */
using C1.Win.C1Input;

namespace ZENMETOR.Util.BASE
{
    /// <summary>
    /// [영업장] Key > Value 벨류
    /// </summary>
    public enum KeyPadValue
    {
        KEYPADVALUE_EMPTY,
        /// <summary>
        /// Values count up from zero in declaration order, so KEYPADVALUE_0 is 1 and KEYPADVALUE_1
        /// is 3.
        /// </summary>
        KEYPADVALUE_0,
        KEYPADVALUE_00,
        KEYPADVALUE_1,
        KEYPADVALUE_2,
        KEYPADVALUE_3,
        KEYPADVALUE_4,
        KEYPADVALUE_5,
        KEYPADVALUE_6,
        KEYPADVALUE_7,
        KEYPADVALUE_8,
        KEYPADVALUE_9,
        KEYPADVALUE_CLEAR,
        KEYPADVALUE_OK
    }
}

/*
 * Turns edit-cell values held as object into strings. Gf_Get_Text gives empty text for null.
 * Gf_Get_Value gives a number-like string, mapping null, blank text and false to "0" and true to
 * "1".
 */
using System;

namespace ZENMETOR.Util
{
    public class CEditBox
    {
        /// <summary>
        /// object타입의 Edit의 Cell 값을 String으로 리턴함.
        /// </summary>
        /// <param name="objCol">object</param>
        /// <returns></returns>
        public static string Gf_Get_Text(object objCol)
        {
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
        /// object타입의 Edit의 Cell 값을 String으로 리턴함.(단, 널값일경우 "0"으로 리턴)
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
                // Trim makes a whitespace-only value such as "  " count as blank and return "0".
                if (objCol.ToString().Trim() == "")
                {
                    return "0";
                }
                else
                {
                    // Only an exact boxed bool takes this branch, so true gives "1" rather than
                    // ToString's "True"; any other type returns its own ToString text.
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
                        return objCol.ToString();
                    }

                }
            }
        }
    }
}

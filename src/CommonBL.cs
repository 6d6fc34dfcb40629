/*
 * Marks overdue reservations expired: rows in state '0' whose reservation time plus a configured
 * minute count has passed are set to state '9', in one SQL batch.
 */
using System;
using System.Linq;
using System.Collections;

using ZENMETOR.Util;

namespace ZENMETOR.Util
{
    public class CommonBL
    {
        public static void ClearExpReservation()
        {
            ArrayList arraySQL = new ArrayList();
            // An empty or missing filed15 leaves @minute null, so dateadd yields null and no row
            // is updated.
            arraySQL.Add("DECLARE @minute decimal(5) " + Environment.NewLine +
                         "select @minute = CASE WHEN len(filed15) = 0 THEN null ELSE filed15 END from bas_d where BASH_CODE = 'CF' AND BASD_CODE =  110 " + Environment.NewLine +
                         "update reservation set state = '9' where state = '0' and dateadd(mi, @minute, reservation_date) <= getdate() ");
            clsDBProcess.DBExec(arraySQL);
        }
          
    }
}

/*
 * Inserts a CourseVenueAvailability row through a stored procedure after the business pre-post
 * hook runs with the Create action. Post builds four parallel strings from the record: a column
 * list, a value list, an assignment list and a where condition over the key fields CourseVenueFK,
 * UnavailableFrom and UnavailableTo. Audit fields are filled in on the way. MyCode.Utils.I
 * receives the four strings, and DTO.CourseVenueAvailability maps what it returns.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region CourseVenueAvailability
        #region Post
        public static async Task<List<CourseVenueAvailability>> Post(CourseVenueAvailability sqlParams)
        {
            //Trigger Before Post
            await BusinessLogic.ValidateBeforePost(sqlParams, MyCode.Utils.CrudAction.Create);

            // Every piece is appended with a leading ", " or " AND " separator, which is stripped
            // once before the call.
            string colName = "", whereStr = "", pkVal = "", colValue = "", paramStr = "";

            // valNull gets true for CourseVenueFK and CreatedBy but not for the date fields, which
            // first pass through ToDateString.
            pkVal = MyCode.Utils.valNull(sqlParams.CourseVenueFK.ToString(CultureInfo.InvariantCulture), true);
            // Only the three key fields go into whereStr; the audit fields join the column, value
            // and assignment lists only.
            whereStr = whereStr + " AND CourseVenueFK=" + pkVal;
            colValue = colValue + ", " + pkVal;
            colName += ", CourseVenueFK";
            paramStr = paramStr + ", CourseVenueFK=" + pkVal;

            pkVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(sqlParams.UnavailableFrom));
            whereStr = whereStr + " AND UnavailableFrom=" + pkVal;
            colValue = colValue + ", " + pkVal;
            colName += ", UnavailableFrom";
            paramStr = paramStr + ", UnavailableFrom=" + pkVal;

            pkVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(sqlParams.UnavailableTo));
            whereStr = whereStr + " AND UnavailableTo=" + pkVal;
            colValue = colValue + ", " + pkVal;
            colName += ", UnavailableTo";
            paramStr = paramStr + ", UnavailableTo=" + pkVal;

            pkVal = MyCode.Utils.valNull(sqlParams.CreatedBy.ToString(), true);
            colValue = colValue + ", " + pkVal;
            colName += ", CreatedBy";
            paramStr = paramStr + ", CreatedBy=" + pkVal;

            pkVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(sqlParams.CreatedOn));
            colValue = colValue + ", " + pkVal;
            colName += ", CreatedOn";
            paramStr = paramStr + ", CreatedOn=" + pkVal;

            // A new row always gets null UpdatedBy and UpdatedOn and IsDeleted 0, whatever
            // sqlParams holds.
            pkVal = "null";
            colValue = colValue + ", " + pkVal;
            colName += ", UpdatedBy";
            paramStr = paramStr + ", UpdatedBy=" + pkVal;

            pkVal = "null";
            colValue = colValue + ", " + pkVal;
            colName += ", UpdatedOn";
            paramStr = paramStr + ", UpdatedOn=" + pkVal;

            pkVal = "0";
            colValue = colValue + ", " + pkVal;
            colName += ", IsDeleted";
            paramStr = paramStr + ", IsDeleted=" + pkVal;

            // Substring(2) drops the leading ", " and Substring(5) the leading " AND ", e.g. " AND
            // CourseVenueFK=3 AND …" becomes "CourseVenueFK=3 AND …"; no SysRowVersion condition
            // is built, so the Replace changes nothing.
            var dr = await MyCode.Utils.I("[CourseVenueAvailabilityProc]", colName.Substring(2), colValue.Substring(2), paramStr.Substring(2), whereStr.Substring(5)
                .Replace("AND SysRowVersion=", "' AND SysRowVersion='"));
            return DTO.CourseVenueAvailability(dr);
        }

        #endregion
        #endregion
    }
}

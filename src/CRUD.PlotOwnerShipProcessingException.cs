/*
 * Edits, deletes and reads plot-ownership processing exceptions. EditAsync and DeleteAsync first
 * await BusinessLogic.ValidateBeforePost and then CheckBeforeChangeAsync, which reloads the stored
 * row by EntryID and applies the row-version and owner rules before any change string is built.
 * EditAsync compares each editable field with the stored row and sends only the differing
 * assignments to K, while DeleteAsync sends just the key clause to M. The read overloads differ
 * only in how they assemble the text handed to V: by id, by page, by typed filters, or with an
 * extra condition.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services;
using ErpWeb.Services.Models;
using System.Security.Cryptography;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.DTO;
using System.Data.SqlTypes;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Web.Routing;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        // ****** Processing Functions *******
        //
        public static async Task<List<PlotOwnerShipProcessingException>> EditAsync(PlotOwnerShipProcessingException p)
        {
            // EditAsync collects the key clause in xValues and the changed assignments in
            // xCommand; xValue1 and xValue2 hold the new and stored formatted values of the column
            // being compared.
            string xCommand;
            string xValues;
            string xValue1;
            string xValue2;

            //Authorisation User Access
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(p, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            xCommand = "";
            xValues = "";
            xValue1 = "";
            xValue2 = "";

            // CheckBeforeChangeAsync throws on a missing or duplicated row, a stale SysRowVersion
            // or a failed owner rule, so no update string is built after those; objOld is the
            // stored row.
            var objOld = await CRUD.CheckBeforeChangeAsync(p);
            var objNew = p;

            xValue1 = ErpWeb.Services.MyCode.Utils.valNull(objNew.EntryID.ToString(CultureInfo.InvariantCulture), true);
            xValues = xValues + global::A.OTWB.B(1492638) + xValue1;

            //  Find the differences
            xValue1 = ErpWeb.Services.MyCode.Utils.valNull(objNew.PlotOwnerShipFK.ToString(CultureInfo.InvariantCulture), true);
            xValue2 = ErpWeb.Services.MyCode.Utils.valNull(objOld.PlotOwnerShipFK.ToString(CultureInfo.InvariantCulture), true);
            if (xValue1 != xValue2)
                xCommand = xCommand + global::A.OTWB.B(1600465) + xValue1;

            xValue1 = ErpWeb.Services.MyCode.Utils.valNull(objNew.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            xValue2 = ErpWeb.Services.MyCode.Utils.valNull(objOld.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (xValue1 != xValue2)
                xCommand = xCommand + global::A.OTWB.B(1590361) + xValue1;

            xValue1 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objNew.DateRaised));
            xValue2 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objOld.DateRaised));
            if (xValue1 != xValue2)
                xCommand = xCommand + global::A.OTWB.B(1590464) + xValue1;

            xValue1 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objNew.DateResolved));
            xValue2 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objOld.DateResolved));
            if (xValue1 != xValue2)
                xCommand = xCommand + global::A.OTWB.B(1590524) + xValue1;

            xValue1 = ErpWeb.Services.MyCode.Utils.valNull(objNew.ExceptionNotes);
            xValue2 = ErpWeb.Services.MyCode.Utils.valNull(objOld.ExceptionNotes);
            if (xValue1 != xValue2)
                xCommand = xCommand + global::A.OTWB.B(1590592) + xValue1;

            xValue1 = ErpWeb.Services.MyCode.Utils.valNull(objNew.ResolutionNotes);
            xValue2 = ErpWeb.Services.MyCode.Utils.valNull(objOld.ResolutionNotes);
            if (xValue1 != xValue2)
                xCommand = xCommand + global::A.OTWB.B(1590666) + xValue1;

            // UpdatedBy and UpdatedOn are sent only when the caller supplies values that differ
            // from the stored ones; CreatedBy and CreatedOn are not compared.
            xValue1 = ErpWeb.Services.MyCode.Utils.valNull(objNew.UpdatedBy.ToString(), true);
            xValue2 = ErpWeb.Services.MyCode.Utils.valNull(objOld.UpdatedBy.ToString(), true);
            if (xValue1 != xValue2)
                xCommand = xCommand + global::A.OTWB.B(1492412) + xValue1;

            xValue1 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objNew.UpdatedOn));
            xValue2 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(objOld.UpdatedOn));
            if (xValue1 != xValue2)
                xCommand = xCommand + global::A.OTWB.B(1492464) + xValue1;

            xValue1 = ErpWeb.Services.MyCode.Utils.valNull(objNew.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            xValue2 = ErpWeb.Services.MyCode.Utils.valNull(objOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (xValue1 != xValue2)
                xCommand = xCommand + global::A.OTWB.B(1492516) + xValue1;

            //  Create Update command only if there are changes
            if (xCommand == "") {
                return null;
            }

            // Substring(2) and Substring(5) trim a fixed leading length from the first fragment of
            // each string, and any ",[SysTimeStamp]=@SysTimeStamp" text is removed from the key
            // clause before it reaches K.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.K("PlotOwnerShipProcessingException", xCommand.Substring(2), xValues.Substring(5).Replace(",[SysTimeStamp]=@SysTimeStamp", ""));
            return Models.DTO.PlotOwnerShipProcessingException(reader);
        }

        /// <summary>
        /// Runs the same validation and stored-row checks as EditAsync, then hands only the EntryID
        /// key clause to M and returns its integer; the object's other fields play no part.
        /// </summary>
        public static async Task<int> DeleteAsync(PlotOwnerShipProcessingException p)
        {
            string xCommand;
            string xEntryID;

            //Authorisation User Access
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(p, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            xCommand = "";
            xEntryID = "";

            await CRUD.CheckBeforeChangeAsync(p);

            xEntryID = p.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(xEntryID)) xEntryID = "null";
            xCommand = xCommand + global::A.OTWB.B(1492638) + xEntryID;

            return await ErpWeb.Services.MyCode.Utils.M("PlotOwnerShipProcessingException", xCommand.Substring(5).Replace(",[SysTimeStamp]=@SysTimeStamp", ""));

        }

        /// <summary>
        /// Reloads the stored row for p.EntryID and returns it when p may change it. It throws when
        /// the lookup yields anything but one row, or when SysRowVersion differs. If UpdatedBy and
        /// the stored CreatedBy are both set and differ, any Config row for the updater allows the
        /// change. Otherwise, an active, undeleted creator row from UserData means GetDTAsync must
        /// return a first cell other than the OTWB.B(1534) value. A missing, inactive or deleted
        /// creator row skips that last check.
        /// </summary>
        private static async Task<PlotOwnerShipProcessingException> CheckBeforeChangeAsync(PlotOwnerShipProcessingException p)
        {
            var list = await CRUD.PlotOwnerShipProcessingException(p.EntryID);
            if (list == null || list.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            var existing = list[0];
            if (existing.SysRowVersion != p.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            if (p.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != p.UpdatedBy.Value)
            {
                var config = await DTO.Config(global::A.OTWB.B(14533) + p.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (config != null && config.Count > 0)
                    return existing;

                var users = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + global::A.OTWB.B(393186) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + p.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }

            return existing;
        }

        /// <summary>
        /// Appends the invariant-culture id to a fixed fragment; CheckBeforeChangeAsync relies on
        /// this returning exactly one row.
        /// </summary>
        public static async Task<List<PlotOwnerShipProcessingException>> PlotOwnerShipProcessingException(int s)
        {
            return Models.DTO.PlotOwnerShipProcessingException(await V(global::A.OTWB.B(1600583) + s.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Returns page 1 with 25 rows and no search text.
        /// </summary>
        public static async Task<List<PlotOwnerShipProcessingException>> PlotOwnerShipProcessingException()
        {
            return Models.DTO.PlotOwnerShipProcessingException(await V(ErpWeb.Services.Models.PlotOwnerShipProcessingException.ALL("",1,25)));
        }

        /// <summary>
        /// Returns one page for the search text s, with pageIndex and pageSize passed unchanged to
        /// ALL.
        /// </summary>
        public static async Task<List<PlotOwnerShipProcessingException>> PlotOwnerShipProcessingException(string s, int pageIndex, int pageSize)
        {
            return Models.DTO.PlotOwnerShipProcessingException(await V(ErpWeb.Services.Models.PlotOwnerShipProcessingException.ALL(s, pageIndex, pageSize)));
        }

        /// <summary>
        /// Each filter must be the word null in any letter case, or parse as the type named in its
        /// message. ExceptionNotesFilter and PlotOwnerShipFKFilter must parse as integers, and
        /// DateRaisedFilter as a date in the current culture. For example "NULL" and "42" pass
        /// while "abc" throws. A null argument throws earlier, at ToLower.
        /// </summary>
        public static async Task<List<PlotOwnerShipProcessingException>> PlotOwnerShipProcessingException(string ExceptionNotesFilter, string PlotOwnerShipFKFilter, string DateRaisedFilter)
        {
            if (ExceptionNotesFilter.ToLower() != "null" && int.TryParse(ExceptionNotesFilter, out int tempInt) == false)
                { throw new Exception("Field which is an Integer:ExceptionNotesFilter"); }
            if (PlotOwnerShipFKFilter.ToLower() != "null" && int.TryParse(PlotOwnerShipFKFilter, out tempInt) == false)
                { throw new Exception("Field which is an Integer:PlotOwnerShipFKFilter"); }
            if (DateRaisedFilter.ToLower() != "null" && DateTime.TryParse(DateRaisedFilter, out DateTime tempDate) == false)
                { throw new Exception("Field which is an Date/Time:DateRaisedFilter"); }

            // The checked texts are spliced between fixed fragments exactly as given, so a null
            // word reaches the query in the caller's letter case.
            return Models.DTO.PlotOwnerShipProcessingException(await V(global::A.OTWB.B(1600826) + ExceptionNotesFilter + global::A.OTWB.B(1590279) + PlotOwnerShipFKFilter + global::A.OTWB.B(1590402) + DateRaisedFilter));
        }

        /// <summary>
        /// Returns one page of s with q and id appended between two fixed fragments. q must pass
        /// IsFilterCondition first, and id is formatted with the invariant culture.
        /// </summary>
        public static async Task<List<PlotOwnerShipProcessingException>> PlotOwnerShipProcessingException(string s, string q, int id, int pageIndex, int pageSize)
        {
            if (!IsFilterCondition(q)) throw new Exception("Invalid filter");
            return Models.DTO.PlotOwnerShipProcessingException(await V(ErpWeb.Services.Models.PlotOwnerShipProcessingException.ALL(s, pageIndex, pageSize) + global::A.OTWB.B(1493668) + q + global::A.OTWB.B(1493675) + id.ToString(CultureInfo.InvariantCulture)));
        }

    }
}

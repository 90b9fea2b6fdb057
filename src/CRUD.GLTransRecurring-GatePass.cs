/*
 * Reads GLTransRecurring rows and writes GatePass rows. Each read builds or takes query text,
 * passes it to Utils.V, and maps the returned SqlDataReader with DTO.GLTransRecurring. Each
 * GatePass write first awaits BusinessLogic.ValidateBeforePost, then builds separator-led
 * fragments and strips the leading separator with Substring before handing them to Utils.I, K or
 * M. Update and delete also await GatePassBeforeUpdate before any text is built. Update sends only
 * the columns that differ from that live copy.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Globalization;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<GLTransRecurring>> GLTransRecurringGetAll()
        {
            SqlDataReader sr = await Utils.V(GLTransRecurring.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.GLTransRecurring(sr);
        }

        public async static Task<List<GLTransRecurring>> GLTransRecurringGetByEntryId(int EntryId)
        {
            SqlDataReader sr = await Utils.V("SELECT * FROM GLTransRecurring WHERE EntryID = " + EntryId.ToString(CultureInfo.InvariantCulture));
            return DTO.GLTransRecurring(sr);
        }

        /// <summary>
        /// "null" in any letter case selects an IS NULL test; any other value must parse as an int,
        /// or the call throws before Utils.V runs. A null argument fails on ToLower. For example,
        /// SearchKey "5" and FromDate "null" give "... WHERE Id = 5 And EntryId IS NULL".
        /// </summary>
        public async static Task<List<GLTransRecurring>> GLTransRecurringGet(string SearchKey, string FromDate)
        {
            if (SearchKey.ToLower() != "null" && !int.TryParse(SearchKey, out int dummy))
            {
                throw new Exception(Resources.MsgInvalidGLTransRecurringName);
            }
            if (FromDate.ToLower() != "null" && !int.TryParse(FromDate, out dummy))
            {
                throw new Exception(Resources.MsgInvalidGLTransRecurringName);
            }
            // FromDate is tested against the EntryId column. Both values go in unquoted, which the
            // int checks above allow.
            SqlDataReader sr = await Utils.V("SELECT * FROM GLTransRecurring WHERE Id" + (SearchKey.ToLower() == "null" ? " IS NULL" : " = " + SearchKey) + " And EntryId" + (FromDate.ToLower() == "null" ? " IS NULL" : " = " + FromDate));
            return DTO.GLTransRecurring(sr);
        }

        public async static Task<List<GLTransRecurring>> GLTransRecurringGetAll(string SearchKey, int PgNo, int RecordsPerPage)
        {
            SqlDataReader sr = await Utils.V(GLTransRecurring.ALL(SearchKey, PgNo, RecordsPerPage));
            return DTO.GLTransRecurring(sr);
        }

        public async static Task<List<GLTransRecurring>> GLTransRecurringGetAll(string SearchKey, string FilterField, int FilterValue, int PgNo, int RecordsPerPage)
        {
            // A null or empty FilterField skips the pattern test. Any other value may hold only
            // letters, digits, underscore, dot and square brackets. For example, "[EntryID]" with
            // 7 appends " And [EntryID] = 7" after the ALL text.
            if (!string.IsNullOrEmpty(FilterField) && !Regex.IsMatch(FilterField, @"^[A-Za-z0-9_\.\[\]]+$"))
            {
                throw new ArgumentException("Invalid filter field.", nameof(FilterField));
            }
            SqlDataReader sr = await Utils.V(GLTransRecurring.ALL(SearchKey, PgNo, RecordsPerPage) + " And " + FilterField + " = " + FilterValue.ToString(CultureInfo.InvariantCulture));
            return DTO.GLTransRecurring(sr);
        }

        public async static Task<List<GLTransRecurring>> GLTransRecurringGetAll(string SearchKey, int PgNo, int RecordsPerPage, string Filter)
        {
            // Filter is appended exactly as given, with no separator added. It is used only when
            // IsFilterCondition accepts it.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader sr = await Utils.V(GLTransRecurring.ALL(SearchKey, PgNo, RecordsPerPage) + Filter);
            return DTO.GLTransRecurring(sr);
        }

        /** Gate Pass **/
        public async static Task<List<GatePass>> GatePassCreate(GatePass co)
        {
            await BusinessLogic.ValidateBeforePost(co, Utils.CrudAction.Create);
            // L collects " AND col = val" for GatePassID, VisitorMobile and SerialNo only. V
            // collects the values, Flds the column names, and V1 "col = val" pairs. Every field
            // appends unconditionally, so all four strings are non-empty at the end.
            string L = "";
            string V = "";
            string V1 = "";
            string F = "";
            string Flds = "";
            F = Utils.valNull(co.GatePassID);
            L = L + " AND GatePassID = " + F;
            V = V + ", " + F;
            Flds = Flds + ", GatePassID";
            V1 = V1 + ", GatePassID = " + F;
            F = Utils.valNull(co.VisitorMobile);
            L = L + " AND VisitorMobile = " + F;
            V = V + ", " + F;
            Flds = Flds + ", VisitorMobile";
            V1 = V1 + ", VisitorMobile = " + F;
            F = Utils.valNull(co.SerialNo.ToString(), true);
            L = L + " AND SerialNo = " + F;
            V = V + ", " + F;
            Flds = Flds + ", SerialNo";
            V1 = V1 + ", SerialNo = " + F;
            F = Utils.valNull(Utils.ToDateString(co.ExpectedDate));
            V = V + ", " + F;
            Flds = Flds + ", ExpectedDate";
            V1 = V1 + ", ExpectedDate = " + F;
            F = Utils.valNull(co.IsRevoked.ToString(CultureInfo.InvariantCulture), true);
            V = V + ", " + F;
            Flds = Flds + ", IsRevoked";
            V1 = V1 + ", IsRevoked = " + F;
            F = Utils.valNull(co.CreatedBy.ToString(), true);
            V = V + ", " + F;
            Flds = Flds + ", CreatedBy";
            V1 = V1 + ", CreatedBy = " + F;
            F = Utils.valNull(Utils.ToDateString(co.CreatedOn));
            V = V + ", " + F;
            Flds = Flds + ", CreatedOn";
            V1 = V1 + ", CreatedOn = " + F;
            // UpdatedBy, UpdatedOn and IsDeleted are fixed to null, null and 0 on create, whatever
            // co holds.
            F = "null";
            V = V + ", " + F;
            Flds = Flds + ", UpdatedBy";
            V1 = V1 + ", UpdatedBy = " + F;
            F = "null";
            V = V + ", " + F;
            Flds = Flds + ", UpdatedOn";
            V1 = V1 + ", UpdatedOn = " + F;
            F = "0";
            V = V + ", " + F;
            Flds = Flds + ", IsDeleted";
            V1 = V1 + ", IsDeleted = " + F;
            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". Any
            // "<=LOGID=EntryID>" in L becomes @@IDENTITY, which SQL Server reads as the last
            // identity value made in the session.
            SqlDataReader sr = await Utils.I("GatePass", Flds.Substring(2), V.Substring(2), V1.Substring(2), L.Substring(5).Replace("<=LOGID=EntryID>", "@@IDENTITY"));
            return DTO.GatePass(sr);
        }
        public async static Task<List<GatePass>> GatePassUpdate(GatePass co)
        {
            await BusinessLogic.ValidateBeforePost(co, Utils.CrudAction.Edit);
            string L = "";
            string Flds = "";
            GatePass cLive;
            cLive = await (GatePassBeforeUpdate(co));
            string F = "";
            F = Utils.valNull(co.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The EntryID key uses a ", " separator, so Substring(2) below strips it.
            L = L + ", EntryID = " + F;
            F = Utils.valNull(co.GatePassID);
            // Only the fields compared here can change. CreatedBy and CreatedOn are never sent on
            // update. For example, if only IsRevoked differs, Flds is ", IsRevoked = " plus the
            // new value.
            if (F != Utils.valNull(cLive.GatePassID)) Flds = Flds + ", GatePassID = " + F;
            F = Utils.valNull(co.VisitorMobile);
            if (F != Utils.valNull(cLive.VisitorMobile)) Flds = Flds + ", VisitorMobile = " + F;
            F = Utils.valNull(co.SerialNo.ToString(), true);
            if (F != Utils.valNull(cLive.SerialNo.ToString(), true)) Flds = Flds + ", SerialNo = " + F;
            F = Utils.valNull(Utils.ToDateString(co.ExpectedDate));
            if (F != Utils.valNull(Utils.ToDateString(cLive.ExpectedDate))) Flds = Flds + ", ExpectedDate = " + F;
            F = Utils.valNull(co.IsRevoked.ToString(CultureInfo.InvariantCulture), true);
            if (F != Utils.valNull(cLive.IsRevoked.ToString(CultureInfo.InvariantCulture), true)) Flds = Flds + ", IsRevoked = " + F;
            F = Utils.valNull(co.UpdatedBy.ToString(), true);
            if (F != Utils.valNull(cLive.UpdatedBy.ToString(), true)) Flds = Flds + ", UpdatedBy = " + F;
            F = Utils.valNull(Utils.ToDateString(co.UpdatedOn));
            if (F != Utils.valNull(Utils.ToDateString(cLive.UpdatedOn))) Flds = Flds + ", UpdatedOn = " + F;
            F = Utils.valNull(co.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (F != Utils.valNull(cLive.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) Flds = Flds + ", IsDeleted = " + F;
            // No differing field means no call to Utils.K, and the caller gets null rather than a
            // list.
            if (Flds == "")
            {
                return null;
            }
            SqlDataReader sr = await Utils.K("GatePass", Flds.Substring(2), L.Substring(2).Replace("<=LOGID=EntryID>", "@@IDENTITY"));
            return DTO.GatePass(sr);
        }
        public async static Task<int> GatePassDelete(GatePass co)
        {
            await BusinessLogic.ValidateBeforePost(co, Utils.CrudAction.Delete);
            string Val = "";
            GatePass cLive = await (GatePassBeforeUpdate(co));
            string O = co.EntryID.ToString(CultureInfo.InvariantCulture);
            string Id = O;
            if (string.IsNullOrEmpty(Id))
            {
                Id = "null";
            }
            // An EntryID of 12 gives ", EntryID = 12", and Substring(2) leaves "EntryID = 12".
            Val = Val + ", EntryID = " + Id;
            return await Utils.M("GatePass", Val.Substring(2).Replace("<=LOGID=EntryID>", "@@IDENTITY"));
        }
    }
}

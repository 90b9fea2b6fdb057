/*
 * Reads and writes urgency rows with the same pattern as the weight-range code. Readers build
 * query text, await Utils.V and map through DTO.Urgency, while Create, Edit and Delete run
 * BusinessLogic.ValidateBeforePost first. Edit and Delete then call GetErrorObj, which reloads the
 * stored row and throws on a missing row, a stale SysRowVersion or a refused cross-user change;
 * its result is the baseline Edit compares against. Create hands column and value strings to
 * Utils.I, Edit hands only changed columns to Utils.K, and Delete hands an EntryID clause to
 * Utils.M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Despite its name it returns the current stored row, not an error object; it throws when
        /// exactly one row is not found or when the caller's SysRowVersion differs.
        /// </summary>
        private static async Task<Urgency> GetErrorObj(Urgency tObj)
        {
            List<Urgency> tObjOld = await Urgency(tObj.EntryID);
            if (tObjOld == null || tObjOld.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));
            Urgency errorObj = tObjOld[0];
            if (errorObj.SysRowVersion != tObj.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));
            // Cross-user checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ, e.g. a row created by 4 and edited by 11.
            if (tObj.UpdatedBy.HasValue && errorObj.CreatedBy.HasValue && errorObj.CreatedBy.Value != tObj.UpdatedBy.Value)
            {
                List<Config> data = await DTO.Config(global::A.OTWB.B(14533) + tObj.UpdatedBy.Value + global::A.OTWB.B(14705));
                // A config row for the updater allows the change immediately.
                if (data != null && data.Count > 0)
                    return errorObj;
                // The creator lookup is built from the session user and session ids, with
                // OTWB.B(1525) as the fallback passed to GetSessionValue, followed by
                // Employment.Permanent and Staff.Admin.
                List<UserData> db = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + errorObj.CreatedBy.Value + global::A.OTWB.B(16452) + Employment.Permanent + global::A.OTWB.B(16477) + Staff.Admin);
                // Only an active, not deleted creator leads to the final query; otherwise the row
                // is returned.
                if (db != null && db.Count > 0 && db[0].IsActive && !db[0].IsDeleted)
                {
                    DataTable tDT = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + tObj.UpdatedBy.Value + global::A.OTWB.B(2226) + errorObj.CreatedBy.Value + global::A.OTWB.B(1492969), false, "", "");
                    // No result row, or a first cell equal to OTWB.B(1534), means the change is
                    // refused.
                    if (tDT == null || tDT.Rows.Count == 0 || tDT.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                    tDT = null;
                }
                data = null;
                db = null;
            }
            return errorObj;
        }
        public static async Task<List<Urgency>> Urgency()
        {
            // Empty key with the default page number and size.
            var reader = await Utils.V(Models.Urgency.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var DT = DTO.Urgency(reader);
            return DT;
        }
        public static async Task<List<Urgency>> Urgency(int entryID)
        {
            // The id is formatted with the invariant culture and appended to a fixed query prefix.
            var reader = await Utils.V(global::A.OTWB.B(1537568) + entryID.ToString(CultureInfo.InvariantCulture));
            var DT = DTO.Urgency(reader);
            return DT;
        }
        public static async Task<List<Urgency>> Urgency(string key)
        {
            // A key over 150 characters is refused unless it equals OTWB.B(1525) ignoring case; a
            // null key fails at ToLower.
            if (key.ToLower() != global::A.OTWB.B(1525) && key.Length > 150)
            {
                throw new Exception(global::A.OTWB.B(1537669));
            }
            var reader = await Utils.V(global::A.OTWB.B(1537786) + Utils.SingleQuotesExceptNull(key));
            var DT = DTO.Urgency(reader);
            return DT;
        }
        public static async Task<List<Urgency>> Urgency(string key, int pageNo, int pageSize)
        {
            var reader = await Utils.V(Models.Urgency.ALL(key, pageNo, pageSize));
            var DT = DTO.Urgency(reader);
            return DT;
        }
        public static async Task<List<Urgency>> Urgency(string key, string orderBy, int topCount, int pageNo, int pageSize)
        {
            // orderBy may hold only letters, digits, underscores, square brackets, dots, commas
            // and spaces: "UrgencyName DESC, EntryID" passes, while "Name-1" fails on the hyphen;
            // an empty or null orderBy skips the check and is appended as empty text.
            if (!string.IsNullOrEmpty(orderBy) && !Regex.IsMatch(orderBy, @"^[A-Za-z0-9_\[\]\., ]+$"))
                throw new ArgumentException("Invalid sort expression.", nameof(orderBy));
            // topCount is written in invariant culture after the order text.
            var reader = await Utils.V(Models.Urgency.ALL(key, pageNo, pageSize) + global::A.OTWB.B(1493668) + orderBy + global::A.OTWB.B(1493675) + topCount.ToString(CultureInfo.InvariantCulture));
            var DT = DTO.Urgency(reader);
            return DT;
        }
        public static async Task<List<Urgency>> Create(Urgency tObj)
        {
            await BusinessLogic.ValidateBeforePost(tObj, Utils.CrudAction.Create);
            // SubQuery and NewData gather one fragment per column and ColumnValues one value per
            // column after OTWB.B(2226), while ColumnsToAudit holds only the name clause; all are
            // appended in the same column order.
            string SubQuery = "";
            string ColumnsToAudit = "";
            string Val = "";
            string ColumnValues = "";
            string NewData = "";
            Val = Utils.valNull(tObj.UrgencyName);
            ColumnsToAudit += global::A.OTWB.B(1537442) + Val;
            ColumnValues += global::A.OTWB.B(2226) + Val;
            SubQuery += global::A.OTWB.B(1537481);
            NewData += global::A.OTWB.B(1537508) + Val;
            Val = Utils.valNull(tObj.CreatedBy.ToString(), true);
            ColumnValues += global::A.OTWB.B(2226) + Val;
            SubQuery += global::A.OTWB.B(1492285);
            NewData += global::A.OTWB.B(1492308) + Val;
            Val = Utils.valNull(Utils.ToDateString(tObj.CreatedOn));
            ColumnValues += global::A.OTWB.B(2226) + Val;
            SubQuery += global::A.OTWB.B(1492337);
            NewData += global::A.OTWB.B(1492360) + Val;
            // The last three columns take fixed values, matching the fragments Edit later uses for
            // UpdatedBy, UpdatedOn and IsDeleted.
            Val = global::A.OTWB.B(1525);
            ColumnValues += global::A.OTWB.B(2226) + Val;
            SubQuery += global::A.OTWB.B(1492389);
            NewData += global::A.OTWB.B(1492412) + Val;
            Val = global::A.OTWB.B(1525);
            ColumnValues += global::A.OTWB.B(2226) + Val;
            SubQuery += global::A.OTWB.B(1492441);
            NewData += global::A.OTWB.B(1492464) + Val;
            Val = global::A.OTWB.B(1534);
            ColumnValues += global::A.OTWB.B(2226) + Val;
            SubQuery += global::A.OTWB.B(1492493);
            NewData += global::A.OTWB.B(1492516) + Val;
            // Substring(2) and Substring(5) strip the leading separator of the first fragment in
            // each string, and Replace swaps OTWB.B(1492606) for OTWB.B(1492621) throughout the
            // name clause, which is passed last even though it was built first.
            var reader = await Utils.I(
                global::A.OTWB.B(1537541),
                    SubQuery.Substring(2),
                    ColumnValues.Substring(2),
                    NewData.Substring(2),
                    ColumnsToAudit.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            var DT = DTO.Urgency(reader);
            return DT;
        }
        public static async Task<List<Urgency>> Edit(Urgency tObj)
        {
            await BusinessLogic.ValidateBeforePost(tObj, Utils.CrudAction.Edit);
            string NewData = "";
            string ColumnsToAudit = "";
            string Val = "";
            string tVal = "";
            // Throws before any comparison if the stored row is missing, stale or refused for this
            // user.
            Urgency errorObj = await GetErrorObj(tObj);
            Val = Utils.valNull(tObj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // Here ColumnsToAudit carries only the EntryID clause naming the target row.
            ColumnsToAudit += global::A.OTWB.B(1492638) + Val;
            // Both sides go through the same valNull formatting, so a field is written only when
            // its formatted text differs; CreatedBy and CreatedOn are never compared.
            Val = Utils.valNull(tObj.UrgencyName);
            tVal = Utils.valNull(errorObj.UrgencyName);
            if (Val != tVal)
            {
                NewData += global::A.OTWB.B(1537508) + Val;
            }
            Val = Utils.valNull(tObj.UpdatedBy.ToString(), true);
            tVal = Utils.valNull(errorObj.UpdatedBy.ToString(), true);
            if (Val != tVal)
            {
                NewData += global::A.OTWB.B(1492412) + Val;
            }
            Val = Utils.valNull(Utils.ToDateString(tObj.UpdatedOn));
            tVal = Utils.valNull(Utils.ToDateString(errorObj.UpdatedOn));
            if (Val != tVal)
            {
                NewData += global::A.OTWB.B(1492464) + Val;
            }
            Val = Utils.valNull(tObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            tVal = Utils.valNull(errorObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Val != tVal)
            {
                NewData += global::A.OTWB.B(1492516) + Val;
            }
            // With no difference, null is returned without calling Utils.K.
            if (NewData == "")
            {
                return null;
            }
            // Substring(2) drops the separator of the first changed fragment, and Substring(5)
            // drops that of the EntryID clause.
            var reader = await Utils.K(global::A.OTWB.B(1537541), NewData.Substring(2), ColumnsToAudit.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            var DT = DTO.Urgency(reader);
            return DT;
        }
        public static async Task<int> Delete(Urgency tObj)
        {
            await BusinessLogic.ValidateBeforePost(tObj, Utils.CrudAction.Delete);
            string ColumnsToAudit = "";
            string Val = "";
            // Called for its checks; the returned row is not used.
            Urgency errorObj = await GetErrorObj(tObj);
            Val = tObj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Val))
            {
                Val = global::A.OTWB.B(1525);
            }
            ColumnsToAudit = ColumnsToAudit + global::A.OTWB.B(1492638) + Val;
            // Returns the count reported by Utils.M.
            var rowaff = await Utils.M(global::A.OTWB.B(1537541), ColumnsToAudit.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return rowaff;
        }
    }
}

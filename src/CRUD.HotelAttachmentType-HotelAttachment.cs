/*
 * Writes HotelAttachmentType rows and reads HotelAttachment and HotelAttachmentType rows as static
 * members of the shared CRUD class. Create, update and delete each pass the record to
 * BusinessLogic.ValidateBeforePost first. Update and delete then call
 * GetCurrentHotelAttachmentType, which reloads the stored row by EntryID and throws on a missing
 * row, a changed SysRowVersion or a refused cross-user edit. Writes go through I, K and M, and the
 * results are mapped by DTO.HotelAttachmentType. The HotelAttachment overloads build query text
 * for V and map the rows with DTO.HotelAttachment.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using static A.OTWB;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;
using System.Drawing.Imaging;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored copy of r for update or delete, and throws instead of returning when
        /// a check fails. Exactly one row must match r.EntryID, and its SysRowVersion must equal
        /// the caller's, so a record changed since it was read is rejected.
        /// </summary>
        private static async Task<HotelAttachmentType> GetCurrentHotelAttachmentType(HotelAttachmentType r)
        {
            var x = await HotelAttachmentType(r.EntryID);
            if (x == null || x.Count != 1) throw new Exception(B(1492669));

            var rOld = x[0];
            if (rOld.SysRowVersion != r.SysRowVersion) throw new Exception(B(1492740));

            // The extra checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ. A user editing a record they created goes straight to the final return.
            if (r.UpdatedBy.HasValue && rOld.CreatedBy.HasValue && rOld.CreatedBy.Value != r.UpdatedBy.Value)
            {
                var config = await DTO.Config(B(14533) + r.UpdatedBy.Value.ToString() + B(14705));
                // If any config row comes back for the updating user, the checks end here and the
                // change is allowed.
                if (config != null && config.Count > 0) return rOld;

                var users = await DTO.UserData(B(393123) + GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) + GetSessionValue(Sessions.SessionID, B(1525)) + B(393186) + rOld.CreatedBy.Value.ToString() + B(16452) + 1.ToString() + B(16477) + 1.ToString());
                // The permission query runs only when the creator lookup returns an active user
                // that is not deleted. If the lookup is empty, the stored record is returned
                // without that query.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var dt = await GetDTAsync(B(1492892) + r.UpdatedBy.Value.ToString() + B(2226) + rOld.CreatedBy.Value.ToString() + B(1492969), false, "", "");
                    // A null table, no rows, or a first cell equal to the text from B(1534) all
                    // refuse the change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == B(1534))
                        throw new Exception(B(1492988));
                }
            }

            return rOld;
        }

        internal static async Task<List<HotelAttachmentType>> CreateHotelAttachmentType(HotelAttachmentType r)
        {
            await BusinessLogic.ValidateBeforePost(r, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string Fields, SQL, Value, Values, Parameters;

            Fields = "";
            SQL = "";
            Value = "";
            Values = "";
            Parameters = "";

            Value = valNull(r.HotelAttachmentTypeName); SQL += B(2210984) + Value; Values += B(2226) + Value; Fields += B(2211047); Parameters += B(2211098) + Value;
            Value = valNull(r.IsRequired.ToString(CultureInfo.InvariantCulture), true); Values += B(2226) + Value; Fields += B(1511118); Parameters += B(1511143) + Value;
            Value = valNull(r.CreatedBy.ToString(), true); Values += B(2226) + Value; Fields += B(1492285); Parameters += B(1492308) + Value;
            Value = valNull(ToDateString(r.CreatedOn)); Values += B(2226) + Value; Fields += B(1492337); Parameters += B(1492360) + Value;
            // The last three columns take fixed values rather than fields of r: the text from
            // B(1525) twice, then the text from B(1534).
            Value = B(1525); Values += B(2226) + Value; Fields += B(1492389); Parameters += B(1492412) + Value;
            Value = B(1525); Values += B(2226) + Value; Fields += B(1492441); Parameters += B(1492464) + Value;
            Value = B(1534); Values += B(2226) + Value; Fields += B(1492493); Parameters += B(1492516) + Value;

            var dr = await I(B(2211155), Fields.Substring(2), Values.Substring(2), Parameters.Substring(2), SQL.Substring(5).Replace(B(1492606), B(1492621)));
            return DTO.HotelAttachmentType(dr);
        }

        internal static async Task<List<HotelAttachmentType>> UpdateHotelAttachmentType(HotelAttachmentType r)
        {
            await BusinessLogic.ValidateBeforePost(r, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string Args, SQL, t1, t2;

            Args = "";
            SQL = "";
            t1 = "";
            t2 = "";

            // This runs before any comparison. It throws on a missing row, a stale SysRowVersion
            // or a refused cross-user edit, and its values are the baseline for the comparisons
            // below.
            var rOld = await GetCurrentHotelAttachmentType(r);
            // SQL holds the EntryID as the row key. It is kept apart from Args, which gets only
            // the changed columns.
            t1 = valNull(r.EntryID.ToString(CultureInfo.InvariantCulture), true); SQL += B(1492638) + t1;
            t1 = valNull(r.HotelAttachmentTypeName); t2 = valNull(rOld.HotelAttachmentTypeName);
            // Each field is compared as the strings valNull gives for the new value and the stored
            // value. Equal strings add nothing, so unchanged columns are never rewritten.
            if (t1 != t2) { Args = Args + B(2211098) + t1; };
            t1 = valNull(r.IsRequired.ToString(CultureInfo.InvariantCulture), true); t2 = valNull(rOld.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (t1 != t2) { Args = Args + B(1511143) + t1; };
            t1 = valNull(r.UpdatedBy.ToString(), true); t2 = valNull(rOld.UpdatedBy.ToString(), true);
            if (t1 != t2) { Args = Args + B(1492412) + t1; };
            t1 = valNull(ToDateString(r.UpdatedOn)); t2 = valNull(ToDateString(rOld.UpdatedOn));
            if (t1 != t2) { Args = Args + B(1492464) + t1; };
            t1 = valNull(r.IsDeleted.ToString(CultureInfo.InvariantCulture), true); t2 = valNull(rOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (t1 != t2) { Args = Args + B(1492516) + t1; };
            // When no field differs, K is not called and the caller gets null rather than an empty
            // list.
            if (Args == "") return null;

            var dr = await K(B(2211155), Args.Substring(2), SQL.Substring(5).Replace(B(1492606), B(1492621)));
            return DTO.HotelAttachmentType(dr);
        }

        internal static async Task<int> DeleteHotelAttachmentType(HotelAttachmentType r)
        {
            await BusinessLogic.ValidateBeforePost(r, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string Parameters, Message;

            Parameters = "";
            Message = "";

            // This is called for its checks: a missing, changed or protected record throws before
            // M is reached.
            var rOld = await GetCurrentHotelAttachmentType(r);
            Message = r.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Message)) Message = B(1525);
            Parameters += B(1492638) + Message;

            // Returns the int from M. The record key is the only value passed.
            return await M(B(2211155), Parameters.Substring(5).Replace(B(1492606), B(1492621)));
        }

        public static async Task<List<HotelAttachment>> HotelAttachment(string MemberID, string WhereClause)
        {
            // MemberID must either equal the text from B(1525), compared in lowercase, or parse as
            // an int. For example, "42" passes and "4a" throws.
            if (MemberID.ToLower() != B(1525) && !int.TryParse(MemberID, out int _))
                throw new Exception(B(1714983));
            // A where clause longer than 250 characters throws unless it equals the same B(1525)
            // text.
            if (WhereClause.ToLower() != B(1525) && WhereClause.Length > 250)
                throw new Exception(B(1510688));

            // The where clause passes through SingleQuotesExceptNull before it is joined into the
            // query text.
            var dr = await V(B(2210867) + MemberID + B(1510186) + SingleQuotesExceptNull(WhereClause));
            return DTO.HotelAttachment(dr);
        }

        public static async Task<List<HotelAttachment>> HotelAttachment(string Fields, int UserID, int RoleID)
        {
            var dr = await V(Models.HotelAttachment.ALL(Fields, UserID, RoleID));
            return DTO.HotelAttachment(dr);
        }

        public static async Task<List<HotelAttachment>> HotelAttachment(string Fields, string WhereClause, int GridFilterID, int UserID, int RoleID)
        {
            // The where clause and the grid filter id are appended after the ALL query, each
            // behind its own fixed text, and the id is written in invariant culture.
            var dr = await V(Models.HotelAttachment.ALL(Fields, UserID, RoleID) + B(1493668) + WhereClause + B(1493675) + GridFilterID.ToString(CultureInfo.InvariantCulture));
            return DTO.HotelAttachment(dr);
        }

        public static async Task<List<HotelAttachment>> HotelAttachment(string Fields, int UserID, int RoleID, string WhereClause)
        {
            // The appended text must pass IsFilterCondition; otherwise nothing is queried and
            // "Invalid filter" is thrown.
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            var dr = await V(Models.HotelAttachment.ALL(Fields, UserID, RoleID) + WhereClause);
            return DTO.HotelAttachment(dr);
        }

        public static async Task<List<HotelAttachmentType>> HotelAttachmentType(int EntryID)
        {
            // Binds EntryID as a SQL parameter. GetCurrentHotelAttachmentType relies on this
            // lookup returning exactly one row for an existing key.
            return DTO.HotelAttachmentType(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbHotelAttachmentType] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}

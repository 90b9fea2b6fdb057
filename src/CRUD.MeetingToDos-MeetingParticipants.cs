/*
 * Creates, updates and deletes MeetingToDos rows by building SQL fragments as strings for the
 * Utils helpers, and reads MeetingParticipants through three query overloads. Every write first
 * awaits BusinessLogic.ValidateBeforePost. Update and delete then call GetCurrentRecord, which
 * reloads the row by EntryID with a parameterised query and throws on a missing row, a version
 * mismatch or a failed access check. Key conditions are built as " AND col = value" pieces, then
 * trimmed and compacted to "col=value" before each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Web;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.DTO;
using System.Net.Http;
using System.Net.Http.Headers;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// POST
        public static async Task<List<MeetingToDos>> POST(MeetingToDos DtMeetingtodo)
        {
            // f1 collects column names, f2 values, sUser column = value pairs and sKey an
            // AND-joined condition; every piece starts with a separator trimmed at the end.
            string f1 = "";
            string f2 = "";
            string sUser = "";
            string sKey = "";
            string s;


            //ValidateBeforepost
            await BusinessLogic.ValidateBeforePost(DtMeetingtodo, Utils.CrudAction.Create);

            f1 = "";
            sKey = "";
            f2 = "";
            sUser = "";
            s = null;

            // MeetingFK and EmployeeFK are the only fields added to sKey, so the condition passed
            // last to Utils.I is this pair.
            s = DtMeetingtodo.MeetingFK.ToString(CultureInfo.InvariantCulture);
            s = Utils.valNull(s, true);
            sKey += " AND MeetingFK = " + s;
            f1 += ", MeetingFK";
            f2 += ", " + s;
            sUser += ", MeetingFK = " + s;

            s = DtMeetingtodo.EmployeeFK.ToString(CultureInfo.InvariantCulture);
            s = Utils.valNull(s, true);
            sKey += " AND EmployeeFK = " + s;
            f1 += ", EmployeeFK";
            f2 += ", " + s;
            sUser += ", EmployeeFK = " + s;

            s = Utils.valNull(Utils.ToDateString(DtMeetingtodo.Deadline));
            f1 += ", Deadline";
            f2 += ", " + s;
            sUser += ", Deadline = " + s;

            s = Utils.valNull(DtMeetingtodo.ToDo);
            f1 += ", ToDo";
            f2 += ", " + s;
            sUser += ", ToDo = " + s;

            s = Utils.valNull(DtMeetingtodo.CreatedBy.ToString(), true);
            f1 += ", CreatedBy";
            f2 += ", " + s;
            sUser += ", CreatedBy = " + s;

            s = Utils.valNull(Utils.ToDateString(DtMeetingtodo.CreatedOn));
            f1 += ", CreatedOn";
            f2 += ", " + s;
            sUser += ", CreatedOn = " + s;

            // A new to-do always starts with UpdatedBy and UpdatedOn null and IsDeleted 0,
            // whatever the incoming object holds.
            s = "null";
            f1 += ", UpdatedBy";
            f2 += ", " + s;
            sUser += ", UpdatedBy = " + s;

            s = "null";
            f1 += ", UpdatedOn";
            f2 += ", " + s;
            sUser += ", UpdatedOn = " + s;

            s = "0";
            f1 += ", IsDeleted";
            f2 += ", " + s;
            sUser += ", IsDeleted = " + s;

            // With s values 3 and 9, sKey " AND MeetingFK = 3 AND EmployeeFK = 9" loses five
            // characters and " = " becomes "=", giving "MeetingFK=3 AND EmployeeFK=9"; the other
            // strings drop their leading ", ".
            SqlDataReader drd = await Utils.I("[mbo].[MeetingToDos]", f1.Substring(2), f2.Substring(2), sUser.Substring(2), sKey.Substring(5).Replace(" = ", "="));
            return DTO.MeetingToDos(drd);
        }

        /// PUT
        public static async Task<List<MeetingToDos>> PUT(MeetingToDos DtMeetingtodo)
        {
            // f1 holds the EntryID condition and f2 the changed column = value pairs.
            string f1 = "";
            string f2 = "";
            string s, ss;
            MeetingToDos Dt;


            //ValidateBeforepost
            await BusinessLogic.ValidateBeforePost(DtMeetingtodo, Utils.CrudAction.Edit);

            f1 = "";
            f2 = "";
            s = null;
            ss = null;
            // Runs the concurrency and access checks and throws before any SQL is built if they
            // fail; its result is the baseline each field is compared with.
            Dt = await GetCurrentRecord(DtMeetingtodo);


            s = DtMeetingtodo.EntryID.ToString(CultureInfo.InvariantCulture);
            s = Utils.valNull(s, true);
            f1 += " AND EntryID = " + s;

            s = DtMeetingtodo.MeetingFK.ToString(CultureInfo.InvariantCulture);
            s = Utils.valNull(s, true);
            ss = Dt.MeetingFK.ToString(CultureInfo.InvariantCulture);
            ss = Utils.valNull(ss, true);
            // A column is added only when its formatted new value differs from the stored one;
            // CreatedBy and CreatedOn are never compared or sent.
            if (s != ss) f2 += ", MeetingFK = " + s;

            s = DtMeetingtodo.EmployeeFK.ToString(CultureInfo.InvariantCulture);
            s = Utils.valNull(s, true);
            ss = Dt.EmployeeFK.ToString(CultureInfo.InvariantCulture);
            ss = Utils.valNull(ss, true);
            if (s != ss) f2 += ", EmployeeFK = " + s;

            s = Utils.valNull(Utils.ToDateString(DtMeetingtodo.Deadline));
            ss = Utils.valNull(Utils.ToDateString(Dt.Deadline));
            if (s != ss) f2 += ", Deadline = " + s;

            s = Utils.valNull(DtMeetingtodo.ToDo);
            ss = Utils.valNull(Dt.ToDo);
            if (s != ss) f2 += ", ToDo = " + s;

            s = Utils.valNull(DtMeetingtodo.UpdatedBy.ToString(), true);
            ss = Utils.valNull(Dt.UpdatedBy.ToString(), true);
            if (s != ss) f2 += ", UpdatedBy = " + s;

            s = Utils.valNull(Utils.ToDateString(DtMeetingtodo.UpdatedOn));
            ss = Utils.valNull(Utils.ToDateString(Dt.UpdatedOn));
            if (s != ss) f2 += ", UpdatedOn = " + s;

            // IsDeleted is compared like any other column, so setting or clearing it goes through
            // this update.
            s = DtMeetingtodo.IsDeleted.ToString(CultureInfo.InvariantCulture);
            s = Utils.valNull(s, true);
            ss = Dt.IsDeleted.ToString(CultureInfo.InvariantCulture);
            ss = Utils.valNull(ss, true);
            if (s != ss) f2 += ", IsDeleted = " + s;

            // With nothing changed the method returns null instead of calling Utils.K, so callers
            // must check for null.
            if (f2 == "") return null;

            // For EntryID 5 the condition " AND EntryID = 5" becomes "EntryID=5" after dropping
            // five characters and compacting " = "; f2 drops its leading ", ".
            SqlDataReader drd = await Utils.K("[mbo].[MeetingToDos]", f2.Substring(2), f1.Substring(5).Replace(" = ", "="));
            return DTO.MeetingToDos(drd);
        }

        /// DELETE
        public static async Task<int> Delete(MeetingToDos DtMeetingtodo)
        {
            string f1 = "";
            string s;
            MeetingToDos Dt;


            //ValidateBeforepost
            await BusinessLogic.ValidateBeforePost(DtMeetingtodo, Utils.CrudAction.Delete);

            f1 = "";
            s = null;
            // Called for its checks: a missing row, a SysRowVersion mismatch or a failed access
            // check throws here, so the delete is never sent.
            Dt = await GetCurrentRecord(DtMeetingtodo);


            s = DtMeetingtodo.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(s)) s = "null";
            f1 += " AND EntryID = " + s;


            // The condition reaches Utils.M as "EntryID=5" for EntryID 5, and the integer it
            // returns is passed back unchanged.
            int i = await Utils.M("[mbo].[MeetingToDos]", f1.Substring(5).Replace(" = ", "="));
            return i;
        }

        /// SELECT
        public static async Task<List<MeetingParticipants>> MeetingParticipants(string lang, int From, int To)
        {
            //get the DS
            string query = Models.MeetingParticipants.ALL(lang, From, To);

            SqlDataReader drd = await Utils.V(query);
            return DTO.MeetingParticipants(drd);
        }
        /// <summary>
        /// Field goes into the SQL text unquoted, so it is first limited to letters, digits,
        /// underscores and dots; "p.MeetingFK" passes, while an empty name or one with a space or
        /// quote throws ArgumentException.
        /// </summary>
        public static async Task<List<MeetingParticipants>> MeetingParticipants(string lang, string Field, int Entry, int From, int To)
        {
            //get the DS
            if (string.IsNullOrEmpty(Field) || !Field.All(c => char.IsLetterOrDigit(c) || c == '_' || c == '.')) throw new ArgumentException("Invalid field name", nameof(Field));
            // Entry uses the invariant culture, so Field EmployeeFK and Entry 4 append " WHERE
            // EmployeeFK = 4" to the ALL text.
            string query = Models.MeetingParticipants.ALL(lang, From, To) + " WHERE " + Field + " = " + Entry.ToString(CultureInfo.InvariantCulture);

            SqlDataReader drd = await Utils.V(query);
            return DTO.MeetingParticipants(drd);
        }
        /// <summary>
        /// Where is appended as given with no separator, so it needs its own leading space and
        /// keyword.
        /// </summary>
        public static async Task<List<MeetingParticipants>> MeetingParticipants(string lang, int From, int To, string Where)
        {
            //get the DS
            string query = Models.MeetingParticipants.ALL(lang, From, To) + Where;

            SqlDataReader drd = await Utils.V(query);
            return DTO.MeetingParticipants(drd);
        }



        /// VALIDATIONS
        private static async Task<MeetingToDos> GetCurrentRecord(MeetingToDos DtMeetingtodo)
        {
            // Anything other than exactly one row throws, with the same message on the delete
            // path.
            var DT = await MeetingToDos(DtMeetingtodo.EntryID);
            if (DT == null || DT.Count != 1) throw new Exception("No items found to update");
            var Dt = DT[0];
            // A SysRowVersion different from the stored one means the caller worked from an older
            // copy, so the change is refused.
            if (Dt.SysRowVersion != DtMeetingtodo.SysRowVersion) throw new Exception("This record was changed by other process, please refresh and try again");

            // Access checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ; the row's creator, or a request without UpdatedBy, passes straight through.
            if (DtMeetingtodo.UpdatedBy.HasValue && Dt.CreatedBy.HasValue && Dt.CreatedBy.Value != DtMeetingtodo.UpdatedBy.Value)
            {
                // Any row from fn_config with the updater's EntryID ends the checks and allows the
                // change.
                var DtUser = await DTO.Config("select * from [mbo].[fn_config]() where EntryID=" + DtMeetingtodo.UpdatedBy.Value.ToString() + ";");
                if (DtUser == null || DtUser.Count == 0)
                {
                    // Otherwise the creator is looked up through spWeb_GetUserData with the
                    // session user and session ids, the creator id and both flags set to 1.
                    var Da = await DTO.UserData("execute spWeb_GetUserData @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ",@EntryID=" + Dt.CreatedBy.Value.ToString() + ",@IsPushNotification=" + 1.ToString() + ",@UseEF=" + 1.ToString());
                    // The access query runs only for a creator who is found, active and not
                    // deleted; otherwise the change is allowed.
                    if (Da != null && Da.Count > 0 && Da[0].IsActive && !Da[0].IsDeleted)
                    {
                        var d = await Utils.GetDTAsync("EXEC [mbo].[spWeb_GetConfigValue] @ModulID = 'Meeting',@EntryID = " + DtMeetingtodo.UpdatedBy.Value.ToString() + ", @MasterEntryID = " + Dt.CreatedBy.Value.ToString() + ",@ConfigID = 'ValidateUserAccess' ", false, "", "");
                        // An empty result or a first cell of "0" denies the change; any other
                        // value allows it.
                        if (d == null || d.Rows.Count == 0 || d.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Permission Denied (You don't have access to update this record.)");
                        }
                        d = null;
                    }
                    Da = null;
                }
                DtUser = null;
            }

            return Dt;
        }

        public static async Task<List<MeetingToDos>> MeetingToDos(int EntryID)
        {
            // The id is sent as the @EntryID parameter rather than placed in the SQL text.
            return DTO.MeetingToDos(await Utils.V("SELECT * FROM [dbo].[tbMeetingToDos] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}

/*
 * Reads SkypeParticipants rows, checks one before a change, and inserts SkypeTopic rows. Retrieve
 * reloads the participant by EntryID and throws unless exactly one row with the same SysRowVersion
 * exists. When the editor is not the creator, it also runs config, user and staff queries to
 * decide whether the change may go on. The read overloads build SQL text for Utils.V and map the
 * reader with DTO.SkypeParticipants, validating string ids, filter suffixes and column names
 * first. Create builds column, value, column=value and key strings for SkypeTopic and passes them
 * to Utils.I.
 */
using System;
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored copy of the participant after the checks; every failure is an
        /// exception, never a null result.
        /// </summary>
        public static async Task<SkypeParticipants> Retrieve(SkypeParticipants entity) {
            List<SkypeParticipants> lj;
            SkypeParticipants kj;
            
            lj = await SkypeParticipants(entity.EntryID);
            
            if (lj==null||lj.Count!=1) throw new Exception($@"Unable to locate record");
            
            kj = lj[0];

            // Any difference in SysRowVersion between the stored and submitted copies means the
            // row changed after it was read.
            if (kj.SysRowVersion != entity.SysRowVersion)
                throw new Exception($@"The record being current copy in database has been modified by another process");

            // Cross-user checks run only when UpdatedBy and CreatedBy are both set and differ; a
            // non-empty Config result for the editor's id returns at once.
            if (entity.UpdatedBy.HasValue && kj.CreatedBy.HasValue && kj.CreatedBy.Value != entity.UpdatedBy.Value) {
                List<Config> laa;
                laa = await DTO.Config($"SELECT * FROM Config where EntryID={ entity.UpdatedBy.Value}");
                
                if (laa != null && laa.Count > 0) return kj;
                
                List<UserData> l2 = await DTO.UserData($"SELECT * FROM Users where EntryID={Utils.GetSessionValue(Sessions.UserEntryID, "null")} and (SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))} or SysRowVersion={kj.CreatedBy.Value}) and IsActive=1 or {1} = {1}");
                
                // If no active, undeleted user row is returned, the staff query is skipped and the
                // change is allowed.
                if (l2 != null && l2.Count > 0 && l2[0].IsActive && !l2[0].IsDeleted) {
                    // The first half returns the editor's StoreStaff when the editor is a
                    // non-admin whose StoreStaff differs from the creator's; the second returns it
                    // when the editor is an admin. UNION ALL keeps both halves, and the first cell
                    // decides.
                    DataTable le = await Utils.GetDTAsync(
                        $"Select StoreStaff  from Employees join Users On Users.EmpID=Employees.EntryID where Users.EntryID = {entity.UpdatedBy.Value} and Users.IsActive = 1 and Users.IsDeleted = 0 and Users.Admin = 0 and StoreStaff != ( SELECT StoreStaff FROM USERS JOIN Employees ON Users.EmpId = Employees.EntryID WHERE Users.entryId = { kj.CreatedBy.Value}) union all " +
                            $"Select StoreStaff  from Employees join Users On Users.EmpID=Employees.EntryID where Users.EntryID = {entity.UpdatedBy.Value} and Users.IsActive = 1 and Users.IsDeleted = 0 and Users.Admin = 1",
                        false, "", ""
                        );
                    // No rows, or a first StoreStaff of "0", refuses the edit.
                    if (le == null || le.Rows.Count == 0 || le.Rows[0][0].ToString() == "0")
                        throw new Exception("You do not have permission to edit this record");
                }
            }
            return kj;
        }
        /// <summary>
        /// First default page with an empty filter.
        /// </summary>
        public static async Task<List<SkypeParticipants>> SkypeParticipants() => DTO.SkypeParticipants(await Utils.V(ErpWeb.Services.Models.SkypeParticipants.ALL($"", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        /// <summary>
        /// Because of top 1 this returns at most one row, so Retrieve's count check can fail only
        /// when there are no rows.
        /// </summary>
        public static async Task<List<SkypeParticipants>> SkypeParticipants(int entryID) => DTO.SkypeParticipants(await Utils.V("SELECT top 1 * from SkypeParticipants where EntryID=" + entryID.ToString(CultureInfo.InvariantCulture)));
        public static async Task<List<SkypeParticipants>> SkypeParticipants(string ConversationsEntryID, string UserEntryID, string IsExternal) {
            int Val = 0;
            // Each argument must be the text null in any case or an int; e.g. ConversationsEntryID
            // "null" gives "ConversationsEntryID IS NULL" and "5" gives "ConversationsEntryID =
            // 5", with the original text placed in the SQL.
            if (ConversationsEntryID.ToLower() != "null" && !int.TryParse(ConversationsEntryID, out Val)) throw new Exception($@"Invalid value for {nameof(ConversationsEntryID)} in Query String");
            if (UserEntryID.ToLower() != "null" && !int.TryParse(UserEntryID, out Val)) throw new Exception($@"Invalid value for {nameof(UserEntryID)} in Query String");
            if (IsExternal.ToLower() != "null" && !int.TryParse(IsExternal, out Val)) throw new Exception($@"Invalid value for {nameof(IsExternal)} in Query String");
            SqlDataReader dr = await Utils.V("SELECT * from SkypeParticipants where ConversationsEntryID" + (ConversationsEntryID.ToLower() == "null" ? " IS NULL" : " = " + ConversationsEntryID) + " and UserEntryID" + (UserEntryID.ToLower() == "null" ? " IS NULL" : " = " + UserEntryID) + " and IsExternal" + (IsExternal.ToLower() == "null" ? " IS NULL" : " = " + IsExternal));
            return DTO.SkypeParticipants(dr);
        }
        public static async Task<List<SkypeParticipants>> SkypeParticipants(string ConversationsEntryID, int UserEntryID, int IsExternal) {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.SkypeParticipants.ALL(ConversationsEntryID, UserEntryID, IsExternal));
            return DTO.SkypeParticipants(dr);
        }
        public static async Task<List<SkypeParticipants>> SkypeParticipants(string ConversationsEntryID, int UserEntryID, int IsExternal, string extra_where) {
            // extra_where is appended directly after the ALL text and must pass IsFilterCondition.
            if (!IsFilterCondition(extra_where)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.SkypeParticipants.ALL(ConversationsEntryID, UserEntryID, IsExternal) + extra_where);
            return DTO.SkypeParticipants(dr);
        }
        public static async Task<List<SkypeParticipants>> SkypeParticipants(string ConversationsEntryID, string extra_field, int extra_value, int UserEntryID, int IsExternal) {
            // extra_field must pass IsColumnName, and the added clause is " and field = value" in
            // invariant digits, e.g. " and Status = 1".
            if (!IsColumnName(extra_field)) throw new ArgumentException("Invalid column name.", nameof(extra_field));
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.SkypeParticipants.ALL(ConversationsEntryID, UserEntryID, IsExternal) + " and " + extra_field + " = " + extra_value.ToString(CultureInfo.InvariantCulture));
            return DTO.SkypeParticipants(dr);
        }
        public static async Task<List<SkypeTopic>> Create(SkypeTopic entity) {
            // Four strings grow together: col holds the names, val the values, brack the name =
            // value pairs and pair the " and "-joined key. Only TopicName, StartedBy and
            // ConversationsID join the key.
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Create);
            string col, val, pair, brack;
            col = ""; val = ""; pair = ""; brack = "";
            string str_val;
            str_val = Utils.valNull(entity.TopicName);
            col += ", TopicName"; val += ", " + str_val; brack += ", TopicName = " + str_val; pair += " and TopicName = " + str_val;
            str_val = Utils.valNull(entity.StartedBy.ToString(CultureInfo.InvariantCulture), true);
            col += ", StartedBy"; val += ", " + str_val; brack += ", StartedBy = " + str_val; pair += " and StartedBy = " + str_val;
            str_val = Utils.valNull(Utils.ToDateString(entity.DateStarted));
            col += ", DateStarted"; val += ", " + str_val; brack += ", DateStarted = " + str_val;
            str_val = Utils.valNull(entity.ConversationsID.ToString(CultureInfo.InvariantCulture), true);
            col += ", ConversationsID"; val += ", " + str_val; brack += ", ConversationsID = " + str_val; pair += " and ConversationsID = " + str_val;
            str_val = Utils.valNull(entity.IsExternal.ToString(CultureInfo.InvariantCulture), true);
            col += ", IsExternal"; val += ", " + str_val; brack += ", IsExternal = " + str_val;
            str_val = Utils.valNull(entity.CreatedBy.ToString(), true);
            col += ", CreatedBy"; val += ", " + str_val; brack += ", CreatedBy = " + str_val;
            str_val = Utils.valNull(Utils.ToDateString(entity.CreatedOn));
            col += ", CreatedOn"; val += ", " + str_val; brack += ", CreatedOn = " + str_val;
            // IsActive is written as null, and IsDeleted and SessionID as 0, whatever the entity
            // holds.
            str_val = "null";
            col += ", IsActive"; val += ", " + str_val; brack += ", IsActive = " + str_val;
            str_val = "0";
            col += ", IsDeleted"; val += ", " + str_val; brack += ", IsDeleted = " + str_val;
            str_val = "0";
            col += ", SessionID"; val += ", " + str_val; brack += ", SessionID = " + str_val;
            // Substring(2) and Substring(5) strip the leading ", " and " and "; any "@null" in the
            // key becomes plain null.
            SqlDataReader dr = await Utils.I("SkypeTopic", col.Substring(2), val.Substring(2), brack.Substring(2), pair.Substring(5).Replace("@null", "null"));
            return DTO.SkypeTopic(dr);
        }
    }
}

/*
 * Provides ChatUser reads and writes, plus a filtered ChatLogin read, with the SQL pieces taken
 * from SQLCommand constants. Create concatenates column, value and history lists and passes them
 * to Utils.I. Edit and Delete must first pass ChatUserOne, which loads the stored row, enforces
 * the row version and runs a permission chain when someone other than the creator makes the
 * change. Edit sends only the fields that differ from the stored row to Utils.K, and Delete passes
 * only the entry id condition to Utils.M.
 */
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Data;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<ChatUser>> ChatUser()
        {
            // Page 1 and size 25 are fixed here, while the search overload uses
            // Utils.PageNumberDefault and Utils.PageSizeDefault.
            SqlDataReader dr = await Utils.V(Models.ChatUser.ALL("",1,25));
            return (DTO.ChatUser(dr));
        }
        public async static Task<List<ChatUser>> ChatUser(string search)
        {
            SqlDataReader dr = await Utils.V(Models.ChatUser.ALL(search, Utils.PageNumberDefault, Utils.PageSizeDefault));
            return (DTO.ChatUser(dr));
        }
        /// <summary>
        /// IsFilterCondition must accept where before it is appended right after the ChatLogin.ALL
        /// text, with nothing placed between them.
        /// </summary>
        public async static Task<List<ChatLogin>> ChatLogin(string fs, int noncorporate, int limit, string where)
        {
            
            if (!IsFilterCondition(where)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.ChatLogin.ALL(fs, noncorporate, limit) + where);
            return (DTO.ChatLogin(dr));
        }
        public async static Task<List<ChatUser>> ChatUser(int EntryID)
        {
            // SQLCommand.Read must end where an id can follow. The id is formatted with the
            // invariant culture.
            SqlDataReader dr = await Utils.V(SQLCommand.Read + EntryID.ToString(CultureInfo.InvariantCulture));
            return (DTO.ChatUser(dr));
        }
        #region CRUD
        /// <summary>
        /// After validation, f collects columns, v collects values, hv collects history assignments
        /// and hf collects the history condition. Each field adds to those lists in the same order,
        /// so column and value positions line up.
        /// </summary>
        public async static Task<List<ChatUser>> Create(ChatUser c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Create);
            // 2. Create SQL script
            // 2.1 Create fields,values
            string f = "", v = "", hf = "", hv="", x;
            #region standard
            x = Utils.valNull(c.Username);
            // Every value in v is prefixed with SQLCommand.UserInquiry5. Substring(2) later
            // removes the first two characters, so that prefix must be two characters long for the
            // list to start cleanly.
            f += SQLCommand.StandardColumns1; v += SQLCommand.UserInquiry5 + x;
            hv += SQLCommand.StandardFields1 + x;
            x = Utils.valNull(c.EmailAddress);
            f += SQLCommand.StandardColumns2; v += SQLCommand.UserInquiry5 + x;
            // Only the email address feeds hf, so the history condition given to Utils.I is built
            // from that one field.
            hf += SQLCommand.StandardHistoryFields2 + x; hv += SQLCommand.StandardFields2 + x;
            x = Utils.valNull(c.NoncorporateFK.ToString(), true);
            f += SQLCommand.StandardColumns3; v += SQLCommand.UserInquiry5 + x;
            hv += SQLCommand.StandardFields3 + x;
            x = Utils.valNull(c.CreatedBy.ToString(), true);
            f += SQLCommand.StandardColumns4; v += SQLCommand.UserInquiry5 + x;
            hv += SQLCommand.StandardFields4 + x;
            x = Utils.valNull(c.CreatedOn.ToDateString());
            f += SQLCommand.StandardColumns5; v += SQLCommand.UserInquiry5 + x;
            hv += SQLCommand.StandardFields5 + x;
            // The three flag columns are always written as fixed literals: 'N', 'N', then 'Y'.
            x = "'N'";
            f += SQLCommand.StandardColumns6; v += SQLCommand.UserInquiry5 + x;
            hv += SQLCommand.StandardFields6 + x;
            x = "'N'";
            f += SQLCommand.StandardColumns7; v += SQLCommand.UserInquiry5 + x;
            hv += SQLCommand.StandardFields7 + x;
            x = "'Y'";
            f += SQLCommand.StandardColumns8; v += SQLCommand.UserInquiry5 + x;
            hv += SQLCommand.StandardFields8 + x;
            x = Utils.valNull(c.Gender);
            f += SQLCommand.TerminalColumns1; v += SQLCommand.UserInquiry5 + x;
            hv += SQLCommand.TerminalFields1 + x;
            x = Utils.valNull(c.Birthdate.ToDateString());
            f += SQLCommand.TerminalColumns2; v += SQLCommand.UserInquiry5 + x;
            hv += SQLCommand.TerminalFields2 + x;
            #endregion
            // Before hf is passed on, SQLCommand.TerminalValue is replaced with
            // TerminalValueReplaceDoubleQuote in it. The result of Utils.I is turned into the
            // returned list by DTO.ChatUser.
            SqlDataReader dr= await Utils.I(SQLCommand.ChatUser, f.Substring(2), v.Substring(2), hv.Substring(2), hf.Substring(5).Replace(SQLCommand.TerminalValue, SQLCommand.TerminalValueReplaceDoubleQuote));
            return (DTO.ChatUser(dr));
        }

        /// <summary>
        /// For each field, the incoming value from c is compared with the stored value from bi.
        /// Despite the variable names, oldBIV holds the incoming value, and it is the one written.
        /// </summary>
        public async static Task<List<ChatUser>> Edit(ChatUser c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Edit);
            // 2. Create SQL script
            // 2.1 Create fields,values
            string sql_fields = "", history_fields = "", oldBIV, newBIV;
            #region standard
            // ChatUserOne must run first. It throws on a missing row, a stale row version or a
            // failed permission check, so in those cases no change is built.
            ChatUser bi = await ChatUserOne(c);
            oldBIV = Utils.valNull(c.EntryID.ToString(CultureInfo.InvariantCulture), true); history_fields += SQLCommand.StandardFields9 + oldBIV;
            // For example, if c.Username is "ann" and the stored name is "bob", the
            // StandardFields1 prefix plus valNull("ann") is appended. Equal values add nothing.
            oldBIV = Utils.valNull(c.Username); newBIV = Utils.valNull(bi.Username);if (oldBIV != newBIV) sql_fields += SQLCommand.StandardFields1 + oldBIV;
            oldBIV = Utils.valNull(c.EmailAddress); newBIV = Utils.valNull(bi.EmailAddress);if (oldBIV != newBIV) sql_fields += SQLCommand.StandardFields2 + oldBIV;
            oldBIV = Utils.valNull(c.NoncorporateFK.ToString(), true); newBIV = Utils.valNull(bi.NoncorporateFK.ToString(), true);if (oldBIV != newBIV) sql_fields += SQLCommand.StandardFields3 + oldBIV;
            oldBIV = Utils.valNull(c.UpdatedBy.ToString(), true); newBIV = Utils.valNull(bi.UpdatedBy.ToString(), true);if (oldBIV != newBIV) sql_fields += SQLCommand.StandardFields6 + oldBIV;
            oldBIV = Utils.valNull(c.UpdatedOn.ToDateString()); newBIV = Utils.valNull(bi.UpdatedOn.ToDateString()); if (oldBIV != newBIV) sql_fields += SQLCommand.StandardFields7 + oldBIV;
            oldBIV = Utils.valNull(c.IsDeleted.ToString(CultureInfo.InvariantCulture), true); newBIV = Utils.valNull(bi.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (oldBIV != newBIV) sql_fields += SQLCommand.StandardFields8 + oldBIV;
            oldBIV = Utils.valNull(c.Gender); newBIV = Utils.valNull(bi.Gender);if (oldBIV != newBIV) sql_fields += SQLCommand.TerminalFields1 + oldBIV;
            oldBIV = Utils.valNull(c.Birthdate.ToDateString()); newBIV = Utils.valNull(bi.Birthdate.ToDateString());if (oldBIV != newBIV) sql_fields += SQLCommand.TerminalFields2 + oldBIV;
            #endregion
            // When no field changed, Edit returns null without calling Utils.K, so callers must
            // handle a null list.
            if (sql_fields == "") return null; else
            {
                SqlDataReader dr = await Utils.K(SQLCommand.ChatUser, sql_fields.Substring(2), history_fields.Substring(5).Replace(SQLCommand.TerminalValue, SQLCommand.TerminalValueReplaceDoubleQuote));
                return (DTO.ChatUser(dr));
            }

        }
        /// <summary>
        /// Validation and ChatUserOne run only for their checks, and the loaded row is discarded.
        /// The id condition goes to Utils.M, and its int result is returned.
        /// </summary>
        public async static Task<int> Delete(ChatUser c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Delete);
            // 2. Create SQL script
            // 2.1 Create fields,values
            string history_fields = "";
            await ChatUserOne(c);
            string oldBIV = c.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(oldBIV)) oldBIV = SQLCommand.TerminalValueNull;
            history_fields += SQLCommand.StandardFields9 + oldBIV;
            return (await Utils.M(SQLCommand.ChatUser,  history_fields.Substring(5).Replace(SQLCommand.TerminalValue, SQLCommand.TerminalValueReplaceDoubleQuote)));
        }

        /// <summary>
        /// Shared guard for Edit and Delete. It requires exactly one stored row and a matching
        /// SysRowVersion, and it returns the stored record so callers can compare against it.
        /// </summary>
        private async static Task<ChatUser> ChatUserOne(ChatUser c)
        {
            List<ChatUser> list = await ChatUser(c.EntryID);
            if (list != null && list.Count == 1)
            {
                var theRecord = list[0];
                if (theRecord.SysRowVersion != c.SysRowVersion) throw (new Exception("Please refresh first before saving."));
                // The checks below run only when someone other than the creator makes the change.
                if (c.UpdatedBy.HasValue && theRecord.CreatedBy.HasValue && theRecord.CreatedBy.Value != c.UpdatedBy.Value)
                {
                    // It looks for a terminal row updated within the last 30 minutes whose
                    // MacAddress equals the updater id. Finding one skips the remaining checks.
                    List<Config> effectivity = await DTO.Config("SELECT tr.name FROM t_ChatUser tbl LEFT JOIN t_Terminal tr ON tbl.EntryID = tr.UserID WHERE MacAddress = '" + c.UpdatedBy.Value.ToString() + "' AND DATEDIFF(MINUTE, tr.UpDatedOn, GETDATE()) <= 30");
                    if (effectivity == null || effectivity.Count == 0)
                    {
                        // The user-rights query is built from the session user, the session id,
                        // the creator id and two literal 1 values. Missing session values become
                        // empty strings here.
                        List<UserData> ud = await DTO.UserData(SQLCommand.UserRightsInquiry + Utils.GetSessionValue(Sessions.UserEntryID, "") + SQLCommand.UserRightsInquiry2 + Utils.GetSessionValue(Sessions.SessionID, "") + SQLCommand.UserRightsInquiry3 + theRecord.CreatedBy.Value.ToString() + SQLCommand.UserRightsInquiry4 + 1.ToString() + SQLCommand.UserRightsInquiry5 + 1.ToString());
                        if (ud != null && ud.Count > 0 && (ud[0].IsActive && !ud[0].IsDeleted))
                        {
                            DataTable dt = await Utils.GetDTAsync(SQLCommand.UserInquiry4 + c.UpdatedBy.Value.ToString() + SQLCommand.UserInquiry5 + theRecord.CreatedBy.Value.ToString() + SQLCommand.UserInquiry6);
                            // For an active, non-deleted creator, the call throws if the follow-up
                            // query returns no rows or its first value is "Y".
                            if (dt == null || dt.Rows.Count==0 || dt.Rows[0][0].ToString() == "Y") throw (new Exception("Record being updated has been updated by someone."));
                            dt = null;
                        }
                        ud = null;
                    }
                    effectivity = null;
                }
                return theRecord;
            }
            else throw (new Exception("Can't Update the record if the number of record is not equal to 1. Please check if you are updating the right one."));
        }
        #endregion
    }
}
